/*
 * Exposes one BinaryDataSet row as get-only properties that read fixed columns of the stored row
 * on every access. The key column here is ReservationPeriodID at index 0, with HierStrucID at
 * index 1.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_RESERVATION_PERIOD
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long ReservationPeriodID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long EffectivityID { get { return m_bds.GetInt64(m_row, 2); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 4); } }

        public GMS_RESERVATION_PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
