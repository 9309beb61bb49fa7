/*
 * Reads columns 0 to 3 of one BinaryDataSet row through typed properties. SvcChgID is an int, the
 * same type as SERVICE_CHARGE.SvcChgID, and MenuLvlIndex is read as an int.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_MAIN_MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SvcChgMainMenuLvlID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int SvcChgID => m_bds.GetInt32(m_row, 2);
        public int MenuLvlIndex => m_bds.GetInt32(m_row, 3);

        public SERVICE_CHARGE_MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
