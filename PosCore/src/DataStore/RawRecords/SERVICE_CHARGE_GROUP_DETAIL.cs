/*
 * Reads one BinaryDataSet row on demand as typed fields that hold a group ID and a service charge
 * object number.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE_GROUP_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int ServiceChargeGroupDetailID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ServiceChargeGroupID { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// An object number, not the SvcChgID that the other service charge records carry.
        /// </summary>
        public int ServiceChargeObjNum { get { return m_bds.GetInt32(m_row, 3); } }
        public SERVICE_CHARGE_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
