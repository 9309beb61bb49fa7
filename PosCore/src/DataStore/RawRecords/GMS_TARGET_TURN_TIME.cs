/*
 * Wraps one BinaryDataSet row as get-only properties that read fixed columns of the stored row on
 * every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_TARGET_TURN_TIME
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long TargetTurnTimeID { get { return m_bds.GetInt64(m_row, 0); } }
        public long ReservationPeriodID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// HierStrucID is column 2, after ReservationPeriodID; the time range, CoverCnt and Minutes
        /// are 16-bit columns 3 to 6.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public short TimeBegin { get { return m_bds.GetInt16(m_row, 3); } }
        public short TimeEnd { get { return m_bds.GetInt16(m_row, 4); } }
        public short CoverCnt { get { return m_bds.GetInt16(m_row, 5); } }
        public short Minutes { get { return m_bds.GetInt16(m_row, 6); } }

        public GMS_TARGET_TURN_TIME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
