/*
 * Exposes one BinaryDataSet row through typed getters. Each property reads its column by fixed
 * ordinal on every access, so nothing is held beyond the set and the row index.
 */
using System;
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// The IDs here are Int64, except DscntID, TillDetailID and TillSessionID, which are read
        /// as Int32.
        /// </summary>
        public Int64 DscntDtlID { get { return m_bds.GetInt64(m_row,0); } }
        public Int64 CheckDetailID { get { return m_bds.GetInt64(m_row,1); } }
        public int DscntID { get { return m_bds.GetInt32(m_row,2); } }
        public string OptionBits { get { return m_bds.GetString(m_row,3); } }
        public Int64 EmployeeID { get { return m_bds.GetInt64(m_row,4); } }
        public decimal Percentage { get { return m_bds.GetDecimal(m_row,5); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row,6); } }
        public int PrivilegeLevel { get { return m_bds.GetInt32(m_row,7); } }
        /// <summary>
        /// TempAllocation, and TaxRates at ordinal 11, come back as raw strings that this class
        /// does not parse.
        /// </summary>
        public string TempAllocation { get { return m_bds.GetString(m_row,8); } }
        public int TillDetailID { get { return m_bds.GetInt32(m_row,9); } }
        public decimal InclusiveTax { get { return m_bds.GetDecimal(m_row,10); } }
        public string TaxRates { get { return m_bds.GetString(m_row,11); } }
        public int TillSessionID { get { return m_bds.GetInt32(m_row,12); } }
        /// <summary>
        /// CouponTotal is the last column read, at ordinal 13, as a decimal.
        /// </summary>
        public decimal CouponTotal { get { return m_bds.GetDecimal(m_row,13); } }

        public DISCOUNT_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
