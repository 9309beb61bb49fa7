/*
 * Wraps one BinaryDataSet row with four typed properties over columns 0 to 3, read on demand.
 * SvcChgItmzrIndex is read as a short through GetInt16.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SvcChgItmzrID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public short SvcChgItmzrIndex => m_bds.GetInt16(m_row, 2);
        public long NameID => m_bds.GetInt64(m_row, 3);

        public SERVICE_CHARGE_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
