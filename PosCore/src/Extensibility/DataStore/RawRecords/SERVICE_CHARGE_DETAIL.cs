/*
 * Gives typed access to one row of a BinaryDataSet over columns 0 to 11, reading the data set on
 * every property get. The identifiers use mixed widths: CheckDetailID and EmployeeID are long,
 * while SvcChgID, VoidReasonID and the till columns are int.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_CHARGE_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long SvcChgDtlID => m_bds.GetInt64(m_row, 0);
        public long CheckDetailID => m_bds.GetInt64(m_row, 1);
        public int SvcChgID => m_bds.GetInt32(m_row, 2);
        public string OptionBits => m_bds.GetString(m_row, 3);
        public decimal Percentage => m_bds.GetDecimal(m_row, 4);
        public long EmployeeID => m_bds.GetInt64(m_row, 5);
        public string PrintOptionBits => m_bds.GetString(m_row, 6);
        public int PrivilegeLevel => m_bds.GetInt32(m_row, 7);
        public int VoidReasonID => m_bds.GetInt32(m_row, 8);
        public int TillDetailID => m_bds.GetInt32(m_row, 9);
        /// <summary>
        /// TaxRates comes back as the raw column 10 string, with no parsing.
        /// </summary>
        public string TaxRates => m_bds.GetString(m_row, 10);
        public int TillSessionID => m_bds.GetInt32(m_row, 11);

        public SERVICE_CHARGE_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
