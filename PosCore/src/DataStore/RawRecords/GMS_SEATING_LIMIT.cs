/*
 * Wraps one BinaryDataSet row as get-only properties read from fixed column indexes each time they
 * are accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SEATING_LIMIT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long SeatingLimitID { get { return m_bds.GetInt64(m_row, 0); } }
        public long ReservationPeriodID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// HierStrucID comes from column 2, after ReservationPeriodID; the time range, Capacity and
        /// Quantity are all read as 16-bit values.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public short TimeBegin { get { return m_bds.GetInt16(m_row, 3); } }
        public short TimeEnd { get { return m_bds.GetInt16(m_row, 4); } }
        public short Capacity { get { return m_bds.GetInt16(m_row, 5); } }
        public short Quantity { get { return m_bds.GetInt16(m_row, 6); } }

        public GMS_SEATING_LIMIT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
