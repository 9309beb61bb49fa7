/*
 * Wraps one row of a BinaryDataSet as get-only properties, each reading a fixed column of the
 * stored row index when accessed; nothing is read in the constructor.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_ACCEPTANCE_LIMIT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long AcceptanceLimitID { get { return m_bds.GetInt64(m_row, 0); } }
        public long ReservationPeriodID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// HierStrucID sits at column 2 in this layout, after ReservationPeriodID, not at column 1
        /// as in most sibling records.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public short TimeBegin { get { return m_bds.GetInt16(m_row, 3); } }
        public short TimeEnd { get { return m_bds.GetInt16(m_row, 4); } }
        public short RepeatCycle { get { return m_bds.GetInt16(m_row, 5); } }
        public short MaxAcceptance { get { return m_bds.GetInt16(m_row, 6); } }

        public GMS_ACCEPTANCE_LIMIT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
