/*
 * Views one row of a BinaryDataSet through get-only properties that read fixed columns on each
 * access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_OCCUPANCY_LIMIT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long OccupancyLimitID { get { return m_bds.GetInt64(m_row, 0); } }
        public long ReservationPeriodID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// HierStrucID is column 2 here, following ReservationPeriodID; the two time columns and
        /// MaxOccupancy are read as 16-bit values.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public short TimeBegin { get { return m_bds.GetInt16(m_row, 3); } }
        public short TimeEnd { get { return m_bds.GetInt16(m_row, 4); } }
        public short MaxOccupancy { get { return m_bds.GetInt16(m_row, 5); } }

        public GMS_OCCUPANCY_LIMIT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
