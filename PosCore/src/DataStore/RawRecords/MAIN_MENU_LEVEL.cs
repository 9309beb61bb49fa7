/*
 * Reads one main menu level row from a BinaryDataSet through properties that look up their column
 * by ordinal on each access. The class also exposes some column names as string constants.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the MAIN_MENU_LEVEL table.
    /// </summary>
    internal class MAIN_MENU_LEVEL
    {
        /// <summary>
        /// Column names as plain strings. The accessors below use ordinals instead, so a change to
        /// the table layout must be kept in step in both places.
        /// </summary>
        public const string MainMenuLvlIDName = "MainMenuLvlID";
        public const string MenuLvlIndexName = "MenuLvlIndex";
        public const string RevisionIDName = "RevisionID";

        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public int MainMenuLvlID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// MenuLvlIndex is a 16-bit column read with GetInt16.
        /// </summary>
        public short MenuLvlIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long PrefixID { get { return m_bds.GetInt64(m_row, 3); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 4); } }
        public long SuffixID { get { return m_bds.GetInt64(m_row, 5); } }
        /// <summary>
        /// EntryType comes from column 9, directly after SuffixID at column 5.
        /// </summary>
        public short EntryType { get { return m_bds.GetInt16(m_row, 9); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 10); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
