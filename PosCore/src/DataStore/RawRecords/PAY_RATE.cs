/*
 * Typed read-only view of one BinaryDataSet row, reading each column from the set at access time
 * through the stored row index.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAY_RATE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 PayRateID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 RateIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public Int32 JobCodeID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// RegularPay and OvertimePay come back as Decimal straight from the set. No rounding or
        /// arithmetic is applied here.
        /// </summary>
        public Decimal RegularPay
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }

        public Decimal OvertimePay
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        /// <summary>
        /// Columns 7 and 8 are not exposed, so the two DateTime columns are read from ordinals 9
        /// and 10.
        /// </summary>
        public DateTime EffectiveFrom
        {
            get { return m_bds.GetDateTime(m_row, 9); }
        }

        public DateTime EffectiveTo
        {
            get { return m_bds.GetDateTime(m_row, 10); }
        }
        
        /// <summary>
        /// Stores the set and row unchecked, so an invalid row only surfaces on property access.
        /// </summary>
        public PAY_RATE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
