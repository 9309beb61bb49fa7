/*
 * Wraps one row of a BinaryDataSet as a read-only cash count threshold record; the constructor
 * only stores the set and row, and each getter reads its fixed column, 0 to 7, whenever it is
 * called.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_CASH_COUNT_THRESHOLD
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCashCountThresholdID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        /// <summary>
        /// MinThreshold and MaxThreshold are two independent decimal columns; nothing here checks
        /// that the minimum does not exceed the maximum.
        /// </summary>
        public System.Decimal MinThreshold { get { return m_bds.GetDecimal(m_row, 4); }}
        public System.Decimal MaxThreshold { get { return m_bds.GetDecimal(m_row, 5); }}
        public System.Int32 MaxCountAttempts { get { return m_bds.GetInt32(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}

        public CM_CASH_COUNT_THRESHOLD(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
