/*
 * Gives typed, read-only access to one row of the KDS layout style table held in a BinaryDataSet.
 * The constructor stores the dataset and a row index. Each property then calls the matching
 * BinaryDataSet getter with that row and a fixed column ordinal every time it is read, so nothing
 * is copied or cached. The record is only as valid as the row index passed in, and the constructor
 * checks neither value.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_LAYOUT_STYLE table.
    /// </summary>
    internal class KDS_LAYOUT_STYLE
    {
        /// <summary>
        /// Shared dataset that every accessor reads from; this record keeps a reference to it and
        /// holds no copy of its values.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        /// <summary>
        /// Column ordinals run 0 to 20 in property order here. Each getter's type must match how
        /// that column is stored in the dataset.
        /// </summary>
        public long KdsLayoutStyleID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public int StyleType { get { return m_bds.GetInt32(m_row, 4); } }
        public int PanelColor { get { return m_bds.GetInt32(m_row, 5); } }
        public int SelectedColor { get { return m_bds.GetInt32(m_row, 6); } }
        public int ActiveColor { get { return m_bds.GetInt32(m_row, 7); } }
        public int Alert1Color { get { return m_bds.GetInt32(m_row, 8); } }
        public int Alert2Color { get { return m_bds.GetInt32(m_row, 9); } }
        /// <summary>
        /// Font name and font size columns are both read as 32-bit integers.
        /// </summary>
        public int TitleFontName { get { return m_bds.GetInt32(m_row, 10); } }
        public int TitleFontSize { get { return m_bds.GetInt32(m_row, 11); } }
        public bool TitleFontBold { get { return m_bds.GetBoolean(m_row, 12); } }
        public int ElementFontName { get { return m_bds.GetInt32(m_row, 13); } }
        public int ElementFontSize { get { return m_bds.GetInt32(m_row, 14); } }
        public bool ElementFontBold { get { return m_bds.GetBoolean(m_row, 15); } }
        public int GridColor { get { return m_bds.GetInt32(m_row, 16); } }
        public int VoidColor { get { return m_bds.GetInt32(m_row, 17); } }
        public int AppItemColor { get { return m_bds.GetInt32(m_row, 18); } }
        /// <summary>
        /// OptionBits is returned as the stored string with no parsing in this class.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 19); } }
        public int LangID { get { return m_bds.GetInt32(m_row, 20); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_LAYOUT_STYLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
