/*
 * Wraps one row of a BinaryDataSet and exposes columns 0 to 13, in order, as typed properties. The
 * object keeps only the data set and row number and reads the column afresh on each property
 * access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long DscntDtlID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int DscntID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 3); }
        }

        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public decimal Percentage
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }

        public string PrintOptionBits
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        public int PrivilegeLevel
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        /// <summary>
        /// TempAllocation and TaxRates are returned as stored strings, and any structure inside
        /// them is not parsed here.
        /// </summary>
        public string TempAllocation
        {
            get { return m_bds.GetString(m_row, 8); }
        }

        /// <summary>
        /// TillDetailID and TillSessionID are read as int while the other IDs here are long, so
        /// their getters use GetInt32 rather than GetInt64.
        /// </summary>
        public int TillDetailID
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        public decimal InclusiveTax
        {
            get { return m_bds.GetDecimal(m_row, 10); }
        }

        public string TaxRates
        {
            get { return m_bds.GetString(m_row, 11); }
        }

        public int TillSessionID
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        /// <summary>
        /// CouponTotal is read separately from Percentage, and this class does no arithmetic
        /// between the amount columns.
        /// </summary>
        public decimal CouponTotal
        {
            get { return m_bds.GetDecimal(m_row, 13); }
        }

        public DISCOUNT_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
