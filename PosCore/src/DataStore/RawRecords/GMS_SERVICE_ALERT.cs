/*
 * Wraps one BinaryDataSet row as get-only properties, each reading a fixed column for the stored
 * row when accessed. Its column layout matches GMS_CHECK_ALERT column for column, including a
 * 16-bit AlertTime and a 32-bit AlertColor.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SERVICE_ALERT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long ServiceAlertID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public short AlertTime { get { return m_bds.GetInt16(m_row, 4); } }
        public int AlertColor { get { return m_bds.GetInt32(m_row, 5); } }

        public GMS_SERVICE_ALERT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
