/*
 * Wraps one BinaryDataSet row as get-only properties read from fixed columns on access.
 * GroupEventTypeID comes last, at column 4, after the ObjectNumber and NameID columns that
 * GROUP_EVENT_TYPE keeps at 2 and 3.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_SUB_TYPE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventSubTypeID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public long GroupEventTypeID { get { return m_bds.GetInt64(m_row, 4); } }

        public GROUP_EVENT_SUB_TYPE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
