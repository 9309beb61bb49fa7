/*
 * Reads one BinaryDataSet row whose columns 0 through 11 are all exposed in order, as typed IDs,
 * option strings, a percentage and tax-rate text. Each value is fetched at access time.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public long SvcChgDtlID { get { return m_bds.GetInt64(m_row, 0); } }
        public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// An Int32, while this record's own ID columns are Int64; it has the same type as
        /// SERVICE_CHARGE.SvcChgID.
        /// </summary>
        public int SvcChgID { get { return m_bds.GetInt32(m_row, 2); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
        public decimal Percentage { get { return m_bds.GetDecimal(m_row, 4); } }
        public long EmployeeID { get { return m_bds.GetInt64(m_row, 5); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 6); } }
        public int PrivilegeLevel { get { return m_bds.GetInt32(m_row, 7); } }
        public int VoidReasonID { get { return m_bds.GetInt32(m_row, 8); } }
        public int TillDetailID { get { return m_bds.GetInt32(m_row, 9); } }
        /// <summary>
        /// Returned as raw text, which this class does not parse.
        /// </summary>
        public string TaxRates { get { return m_bds.GetString(m_row, 10); } }
        public int TillSessionID { get { return m_bds.GetInt32(m_row, 11); } }
        public SERVICE_CHARGE_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
