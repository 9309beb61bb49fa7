/*
 * Exposes one row of the KDS theme-to-client table as read-only properties. Each property pulls
 * its column from a shared BinaryDataSet on demand, using the row index fixed at construction.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_THEME_KDS_CLIENT table.
    /// </summary>
    internal class KDS_THEME_KDS_CLIENT
    {
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public long KdsThemeKdsClientID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long KdsThemeID { get { return m_bds.GetInt64(m_row, 2); } }
        public long KdsClientID { get { return m_bds.GetInt64(m_row, 3); } }
        public int KdsToolbarStyleObjNum { get { return m_bds.GetInt32(m_row, 4); } }
        public int KdsBumpbarStyleObjNum { get { return m_bds.GetInt32(m_row, 5); } }
        public int NumberOfPanels { get { return m_bds.GetInt32(m_row, 6); } }
        /// <summary>
        /// Panel layout and serpentine mode types are 16-bit columns read with GetInt16.
        /// </summary>
        public short PanelLayoutType { get { return m_bds.GetInt16(m_row, 7); } }
        public short SerpentineModeType { get { return m_bds.GetInt16(m_row, 8); } }
        /// <summary>
        /// The panel proportion, chit column and chit row settings come back as raw strings, and
        /// this class does no parsing of them.
        /// </summary>
        public string PanelProportions { get { return m_bds.GetString(m_row, 9); } }
        public string PanelChitColumns { get { return m_bds.GetString(m_row, 10); } }
        public string PanelChitRows { get { return m_bds.GetString(m_row, 11); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_THEME_KDS_CLIENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
