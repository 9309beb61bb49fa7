/*
 * Reads one BinaryDataSet row through properties on columns 0 to 3 and 6, skipping columns 4 and
 * 5. All three option bit properties return raw strings, and this class does no parsing.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAX_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaxParamID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public string OptionBits => m_bds.GetString(m_row, 2);
        public string ForeignOptionBits => m_bds.GetString(m_row, 3);
        public string VatPrintOptionBits => m_bds.GetString(m_row, 6);

        public TAX_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
