/*
 * Reads one BinaryDataSet row that holds a TaxID, a breakpoint index, a breakpoint value and a
 * repeat reference, each fetched by ordinal at access time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAX_BREAKPOINT
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int TaxBrkPtID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int TaxID { get { return m_bds.GetInt32(m_row, 2); } }
        public int BrkPtIndex { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// An Int32, not a decimal, unlike the money columns in TAX.
        /// </summary>
        public int Breakpoint { get { return m_bds.GetInt32(m_row, 4); } }
        public int RepeatTaxBrkPtID { get { return m_bds.GetInt32(m_row, 5); } }
        public TAX_BREAKPOINT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
