/*
 * Presents one BinaryDataSet row as get-only properties read from fixed columns on access.
 * DiningTableID at column 3 and MergeableTableObjNum at column 4 are both read as 32-bit integers,
 * while the two identifiers before them are 64-bit.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_TBL_MERGEABLE_ASSIGN
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long MergeableAssignID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public int DiningTableID { get { return m_bds.GetInt32(m_row, 3); } }
        public int MergeableTableObjNum { get { return m_bds.GetInt32(m_row, 4); } }

        public GMS_TBL_MERGEABLE_ASSIGN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
