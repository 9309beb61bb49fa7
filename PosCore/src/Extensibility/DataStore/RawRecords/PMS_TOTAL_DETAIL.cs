/*
 * Exposes the four contiguous columns, 0 to 3, of one BinaryDataSet row as read-only properties,
 * each read from the dataset on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PMS_TOTAL_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PMS_TOTAL_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
        
        public long PmsTtlDtlID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public short PmsTtlIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }
        /// <summary>
        /// Read through GetDecimal, which keeps decimal precision for the amount.
        /// </summary>
        public decimal Total
        {
            get { return m_bds.GetDecimal(m_row, 3); }
        }
    }
}
