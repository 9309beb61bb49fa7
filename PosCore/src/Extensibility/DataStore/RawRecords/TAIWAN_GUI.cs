/*
 * Reads columns 0 to 3 of one BinaryDataSet row through typed properties evaluated on each get.
 * Prefix is returned as a raw string and Threshold as a short.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAIWAN_GUI
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaiwanGuiID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public string Prefix => m_bds.GetString(m_row, 2);
        public short Threshold => m_bds.GetInt16(m_row, 3);

        public TAIWAN_GUI(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
