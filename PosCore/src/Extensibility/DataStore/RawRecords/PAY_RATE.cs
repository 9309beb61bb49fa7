/*
 * Provides a typed accessor for one BinaryDataSet row. The key columns read as integers, the pay
 * columns as decimal and the effective range as DateTime. Each value is fetched from the dataset
 * whenever its getter runs.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PAY_RATE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PAY_RATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long PayRateID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int RateIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int JobCodeID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        /// <summary>
        /// Read with GetDecimal, so pay amounts keep decimal precision and never pass through
        /// floating point here.
        /// </summary>
        public decimal RegularPay
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }
        public decimal OvertimePay
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }
        /// <summary>
        /// Ordinals jump from 6 to 9, so columns 7 and 8 are not exposed.
        /// </summary>
        public DateTime EffectiveFrom
        {
            get { return m_bds.GetDateTime(m_row, 9); }
        }
        public DateTime EffectiveTo
        {
            get { return m_bds.GetDateTime(m_row, 10); }
        }
    }
}
