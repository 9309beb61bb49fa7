/*
 * Maps one BinaryDataSet row to typed sub menu level fields, read by ordinal on every access. It
 * also provides constants holding three column names.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SUB_MENU_LEVEL
    {
        public const string MenuLvlIndexName = "MenuLvlIndex";
        /// <summary>
        /// RevisionID has a name constant but no property in this class.
        /// </summary>
        public const string RevisionIDName = "RevisionID";
        public const string SubMenuLvlIDName = "SubMenuLvlID";

        private BinaryDataSet m_bds;
        private int m_row;
        public int SubMenuLvlID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// Read as Int16, while the service charge menu level records read MenuLvlIndex as Int32.
        /// </summary>
        public short MenuLvlIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long PrefixID { get { return m_bds.GetInt64(m_row, 3); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 4); } }
        public long SuffixID { get { return m_bds.GetInt64(m_row, 5); } }
        /// <summary>
        /// Ordinal 9, because ordinals 6 to 8 have no property.
        /// </summary>
        public short EntryType { get { return m_bds.GetInt16(m_row, 9); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 10); } }
        public SUB_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
