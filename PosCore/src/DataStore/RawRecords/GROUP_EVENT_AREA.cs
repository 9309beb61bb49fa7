/*
 * Wraps one BinaryDataSet row as four get-only properties, each reading its fixed column for the
 * stored row when accessed; the constructor only stores the data set and row index.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_AREA
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventAreaID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }

        public GROUP_EVENT_AREA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
