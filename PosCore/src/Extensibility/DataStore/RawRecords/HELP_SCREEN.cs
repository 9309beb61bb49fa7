/*
 * Presents one help-screen row of a binary data set as a read-only record of seven typed columns.
 * Each getter reads row m_row of the shared set when called.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the HELP_SCREEN Simphony table.
    /// </summary>
    internal class HELP_SCREEN
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int HlpScrnID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Columns 4 and 5 have no property, so ScreenType is read from column 6, through GetInt16
        /// as a short.
        /// </summary>
        public short ScreenType { get { return m_bds.GetInt16(m_row, 6); } }
        public string Address { get { return m_bds.GetString(m_row, 7); } }
        public long HtmlID { get { return m_bds.GetInt64(m_row, 8); } }

        public HELP_SCREEN(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
