/*
 * Maps columns 0 to 3 of one BinaryDataSet row to properties that read on every get. SvcChgID has
 * the same int type as SERVICE_CHARGE.SvcChgID, and OrdDvcIndex is an int.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_ORDER_DEVICE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SvcChgOrdDvcID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int SvcChgID => m_bds.GetInt32(m_row, 2);
        public int OrdDvcIndex => m_bds.GetInt32(m_row, 3);

        public SERVICE_CHARGE_ORDER_DEVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
