/*
 * Exposes columns 0 to 5 of one BinaryDataSet row as int and long properties read on demand. TaxID
 * has the same int type as TAX.TaxID, and RepeatTaxBrkPtID is another int, read from column 5.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAX_BREAKPOINT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaxBrkPtID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int TaxID => m_bds.GetInt32(m_row, 2);
        public int BrkPtIndex => m_bds.GetInt32(m_row, 3);
        public int Breakpoint => m_bds.GetInt32(m_row, 4);
        public int RepeatTaxBrkPtID => m_bds.GetInt32(m_row, 5);

        public TAX_BREAKPOINT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
