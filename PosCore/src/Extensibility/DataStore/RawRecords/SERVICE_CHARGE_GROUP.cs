/*
 * Reads one row of a BinaryDataSet through four properties on columns 0 to 3. ServiceChargeGroupID
 * and ObjectNumber are int, while HierStrucID and NameID are long.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int ServiceChargeGroupID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ObjectNumber => m_bds.GetInt32(m_row, 2);
        public long NameID => m_bds.GetInt64(m_row, 3);

        public SERVICE_CHARGE_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
