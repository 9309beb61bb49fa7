/*
 * Wraps one BinaryDataSet row with properties on columns 0 to 6 and 10 to 12, skipping columns 7
 * to 9. Each get calls the data set; for example, new TAX(bds, 3).Percentage calls
 * bds.GetDecimal(3, 5).
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAX
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaxID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public short TaxIndex => m_bds.GetInt16(m_row, 2);
        public long NameID => m_bds.GetInt64(m_row, 3);
        public short TaxType => m_bds.GetInt16(m_row, 4);
        /// <summary>
        /// Percentage and Amount are independent decimal columns, and TaxType is not consulted when
        /// either is read.
        /// </summary>
        public decimal Percentage => m_bds.GetDecimal(m_row, 5);
        public decimal Amount => m_bds.GetDecimal(m_row, 6);
        public int ChangeSetObjNum => m_bds.GetInt32(m_row, 10);
        public int ReportGroup => m_bds.GetInt32(m_row, 11);
        public string TaxCodes => m_bds.GetString(m_row, 12);

        public TAX(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
