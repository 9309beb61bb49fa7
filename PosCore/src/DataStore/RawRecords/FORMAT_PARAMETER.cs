/*
 * Exposes one row of a BinaryDataSet as typed, get-only properties keyed by fixed column index.
 * The constructor only stores the data set and row index, and each property calls the matching
 * typed getter on every access, so nothing is read until a property is used.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class FORMAT_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int FmtParamID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int LineFeedsBeforeOrder { get { return m_bds.GetInt32(m_row, 2); } }
        public int LinesFirst { get { return m_bds.GetInt32(m_row, 3); } }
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
        /// Column indexes jump from 13 to 16 here, and columns 14 and 15 of the row are not exposed
        /// by this class. A property added for them must use those indexes, not renumber the ones
        /// below.
        /// </summary>
        public int InvoiceThreshold { get { return m_bds.GetInt32(m_row, 16); } }
        public int CustInfoThreshold { get { return m_bds.GetInt32(m_row, 17); } }

        public FORMAT_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
