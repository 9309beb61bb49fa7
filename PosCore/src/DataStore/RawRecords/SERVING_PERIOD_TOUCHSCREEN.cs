/*
 * Exposes one BinaryDataSet row that links a ServingPeriodID and a device type to two touchscreen
 * object numbers. Each value is read by ordinal at access time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVING_PERIOD_TOUCHSCREEN
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SrvPerTouchscrnID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// The same Int32 type as SERVING_PERIOD.ServingPeriodID.
        /// </summary>
        public int ServingPeriodID { get { return m_bds.GetInt32(m_row, 2); } }
        public int DeviceType { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Ordinal 6, because ordinals 4 and 5 are not exposed.
        /// </summary>
        public int TouchscreenObjNum { get { return m_bds.GetInt32(m_row, 6); } }
        public int OrderingTsObjNum { get { return m_bds.GetInt32(m_row, 7); } }
        public SERVING_PERIOD_TOUCHSCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
