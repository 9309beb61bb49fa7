/*
 * Reads one BinaryDataSet row through typed properties on columns 0 to 5, 9 and 10; columns 6 to 8
 * are skipped. PrefixID, NameID and SuffixID are three separate long columns, each read
 * independently.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SUB_MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SubMenuLvlID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        /// <summary>
        /// MenuLvlIndex is a short here but an int in SERVICE_CHARGE_MAIN_MENU_LEVEL and
        /// SERVICE_CHARGE_SUB_MENU_LEVEL.
        /// </summary>
        public short MenuLvlIndex => m_bds.GetInt16(m_row, 2);
        public long PrefixID => m_bds.GetInt64(m_row, 3);
        public long NameID => m_bds.GetInt64(m_row, 4);
        public long SuffixID => m_bds.GetInt64(m_row, 5);
        public short EntryType => m_bds.GetInt16(m_row, 9);
        public string OptionBits => m_bds.GetString(m_row, 10);

        public SUB_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
