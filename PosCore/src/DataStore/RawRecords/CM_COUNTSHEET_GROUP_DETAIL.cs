/*
 * Presents one row of a BinaryDataSet as typed, read-only properties. Each getter reads a fixed
 * column position, 0 to 7, of the row given at construction. Nothing is copied or cached. Every
 * property access calls back into the data set, so the wrapper holds only the data set reference
 * and the row index.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_COUNTSHEET_GROUP_DETAIL
    {
        public const string TableName = "CM_COUNTSHEET_GROUP_DETAIL";

        internal static class Column
        {
            /// <summary>
            /// Key column name. The matching CmCountsheetGroupDetailID property reads this column
            /// by position 0, not by this name.
            /// </summary>
            public const string CmCountsheetGroupDetailID = "CmCountsheetGroupDetailID";
        }

        public long CmCountsheetGroupDetailID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long CmCountsheetGroupID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long CmItemUnitID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public int SortOrder
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_COUNTSHEET_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
