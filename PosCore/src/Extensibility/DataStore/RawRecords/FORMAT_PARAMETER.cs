/*
 * Presents one format-parameter row of a binary data set as a read-only record of sixteen typed
 * columns. Values come from row m_row of the shared set at each access. Most properties are ints,
 * with one long and one string.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the FORMAT_PARAMETER Simphony table.
    /// </summary>
    internal class FORMAT_PARAMETER
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int FmtParamID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int LineFeedsBeforeOrder { get { return m_bds.GetInt32(m_row, 2); } }
        public int LinesFirst { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// LineFeedsBeforeFirst is read with GetInt64 and returned as a long, while the other line
        /// counts around it are ints.
        /// </summary>
        public long LineFeedsBeforeFirst { get { return m_bds.GetInt64(m_row, 4); } }
        public int LinesOther { get { return m_bds.GetInt32(m_row, 5); } }
        public int LineFeedsBeforeOther { get { return m_bds.GetInt32(m_row, 6); } }
        public int MinimumLines { get { return m_bds.GetInt32(m_row, 7); } }
        public int InformationLines { get { return m_bds.GetInt32(m_row, 8); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 9); } }
        public int ScreenSort { get { return m_bds.GetInt32(m_row, 10); } }
        public int ReceiptSort { get { return m_bds.GetInt32(m_row, 11); } }
        public int CheckSort { get { return m_bds.GetInt32(m_row, 12); } }
        public int HelpSort { get { return m_bds.GetInt32(m_row, 13); } }
        /// <summary>
        /// Columns 14 and 15 have no property, so the index jumps from 13 to 16. A new column must
        /// use its real position.
        /// </summary>
        public int InvoiceThreshold { get { return m_bds.GetInt32(m_row, 16); } }
        public int CustInfoThreshold { get { return m_bds.GetInt32(m_row, 17); } }

        public FORMAT_PARAMETER(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
