/*
 * A typed view of the first four columns of one BinaryDataSet row, each read by ordinal whenever
 * its property is accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// Has the same Int32 type as ServiceChargeGroupID in SERVICE_CHARGE_GROUP_DETAIL.
        /// </summary>
        public int ServiceChargeGroupID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public SERVICE_CHARGE_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
