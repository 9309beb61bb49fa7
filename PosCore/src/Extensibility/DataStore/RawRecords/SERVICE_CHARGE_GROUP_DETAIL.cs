/*
 * Exposes columns 0 to 3 of one BinaryDataSet row as properties that are read on each get.
 * ServiceChargeGroupID is an int, the same type as SERVICE_CHARGE_GROUP.ServiceChargeGroupID, and
 * ServiceChargeObjNum is an int object number.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_GROUP_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int ServiceChargeGroupDetailID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ServiceChargeGroupID => m_bds.GetInt32(m_row, 2);
        public int ServiceChargeObjNum => m_bds.GetInt32(m_row, 3);

        public SERVICE_CHARGE_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
