/*
 * Reads one BinaryDataSet row through typed properties on columns 0, 1, 2 and 5; columns 3 and 4
 * are not exposed. SvcChgItmzrIndex is a short, like the index in SERVICE_CHARGE_ITEMIZER.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHG_ITMZR_SERVICE_CHG
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SvcChgItmzrSvcChgID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int SvcChgID => m_bds.GetInt32(m_row, 2);
        public short SvcChgItmzrIndex => m_bds.GetInt16(m_row, 5);

        public SERVICE_CHG_ITMZR_SERVICE_CHG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
