/*
 * Reads one allocation row from a BinaryDataSet through properties that map to columns 0 to 7 in
 * order, fetching each value from the data set at access time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_ALLOC_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long DscntAllocDtlID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// DscntDetailLink and ItemDetailLink are plain ints; the record does not resolve them to
        /// other rows.
        /// </summary>
        public int DscntDetailLink
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public int ItemDetailLink
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public short SubItem
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        /// <summary>
        /// IncludesMITax is read independently of InclusiveTax in column 7, and this class does not
        /// relate the flag to the amounts.
        /// </summary>
        public bool IncludesMITax
        {
            get { return m_bds.GetBoolean(m_row, 5); }
        }

        public decimal Amount
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        public decimal InclusiveTax
        {
            get { return m_bds.GetDecimal(m_row, 7); }
        }

        public DISCOUNT_ALLOC_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
