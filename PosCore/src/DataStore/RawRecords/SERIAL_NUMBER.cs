/*
 * Reads one BinaryDataSet row as typed minimum, maximum and current values, each fetched by
 * ordinal at access time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERIAL_NUMBER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SerNumID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int SerialIndex { get { return m_bds.GetInt32(m_row, 2); } }
        public long MinVal { get { return m_bds.GetInt64(m_row, 3); } }
        public long MaxVal { get { return m_bds.GetInt64(m_row, 4); } }
        /// <summary>
        /// This class does not compare CurVal with MinVal or MaxVal.
        /// </summary>
        public long CurVal { get { return m_bds.GetInt64(m_row, 5); } }
        public SERIAL_NUMBER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
