/*
 * Exposes one BinaryDataSet row through properties on columns 0 to 3, 6 and 7, skipping columns 4
 * and 5. ServingPeriodID is an int, the same type as SERVING_PERIOD.ServingPeriodID.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVING_PERIOD_TOUCHSCREEN
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SrvPerTouchscrnID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ServingPeriodID => m_bds.GetInt32(m_row, 2);
        public int DeviceType => m_bds.GetInt32(m_row, 3);
        /// <summary>
        /// TouchscreenObjNum and OrderingTsObjNum are separate int columns, each read
        /// independently.
        /// </summary>
        public int TouchscreenObjNum => m_bds.GetInt32(m_row, 6);
        public int OrderingTsObjNum => m_bds.GetInt32(m_row, 7);

        public SERVING_PERIOD_TOUCHSCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
