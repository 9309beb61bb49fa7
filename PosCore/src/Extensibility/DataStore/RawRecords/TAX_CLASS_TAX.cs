/*
 * Exposes one BinaryDataSet row through properties on columns 0 to 2 and 5, skipping columns 3 and
 * 4. TaxIndex is a short, matching TAX.TaxIndex.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAX_CLASS_TAX
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaxClassTaxID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int TaxClassID => m_bds.GetInt32(m_row, 2);
        public short TaxIndex => m_bds.GetInt16(m_row, 5);

        public TAX_CLASS_TAX(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
