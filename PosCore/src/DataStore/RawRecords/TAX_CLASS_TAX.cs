/*
 * Reads one row of a tax-class-to-tax table out of a shared BinaryDataSet and exposes its columns
 * as typed, read-only properties. The constructor keeps the data set reference and row index. Each
 * getter then calls into the data set every time it is read, using the Tax_Class_Tax enum member
 * cast to int as the column index, so nothing is cached in the wrapper. If the enum's values are
 * reordered, every property reads a different column.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAX_CLASS_TAX
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TaxClassTaxID
        {
            get
            {
                return m_bds.GetInt32(m_row, (int)Tax_Class_Tax.TaxClassTaxID);
            }
        }

        public long HierStrucID
        {
            get
            {
                return m_bds.GetInt64(m_row, (int)Tax_Class_Tax.HierStrucID);
            }
        }

        public int TaxClassID
        {
            get
            {
                return m_bds.GetInt32(m_row, (int)Tax_Class_Tax.TaxClassID);
            }

        }

        public short TaxIndex
        {
            get
            {
                // TaxIndex is read with the 16-bit accessor, narrower than the 32-bit ID columns
                // above, so the property type and accessor must change together.
                return m_bds.GetInt16(m_row, (int)Tax_Class_Tax.TaxIndex);
            }

        }

        public TAX_CLASS_TAX(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
