/*
 * Gives typed, read-only access to one CM_PAR_LEVEL row of a BinaryDataSet, columns 0 to 4. Each
 * column is read by position on demand.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_PAR_LEVEL
    {
        public const string TableName = "CM_PAR_LEVEL";

        internal static class Column
        {
            public const string CmParLevelID = "CmParLevelID";
        }

        public long CmParLevelID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// CmItemObjNum is a 32-bit value, the same type as CM_ITEM.ObjectNumber, whereas
        /// CM_ITEM.CmItemID is 64-bit.
        /// </summary>
        public int CmItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// Stores the data set and row without validation. A wrong row index is not checked here.
        /// </summary>
        public CM_PAR_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
