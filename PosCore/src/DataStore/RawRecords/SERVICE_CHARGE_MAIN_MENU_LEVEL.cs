/*
 * Exposes one BinaryDataSet row that pairs an SvcChgID with a menu level index. Each column is
 * read by ordinal on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE_MAIN_MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SvcChgMainMenuLvlID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int SvcChgID { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// Read here as Int32, whereas SUB_MENU_LEVEL.MenuLvlIndex is read as Int16.
        /// </summary>
        public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 3); } }
        public SERVICE_CHARGE_MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
