/*
 * A read-only typed view over one row of a BinaryDataSet, with six properties mapped to column
 * positions 0 to 5. Each getter looks the value up again in the data set on every call. The
 * instance stores only the data set reference and the row index.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_COUNTSHEET_PAGE
    {
        public const string TableName = "CM_COUNTSHEET_PAGE";

        internal static class Column
        {
            public const string CmCountsheetPageID = "CmCountsheetPageID";
        }

        public long CmCountsheetPageID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long CmCountsheetID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        /// <summary>
        /// Positions 3 and 5 are read as 32-bit integers and the rest as 64-bit. Changing a
        /// column's width means changing the Get call here too.
        /// </summary>
        public int SortOrder
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_COUNTSHEET_PAGE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
