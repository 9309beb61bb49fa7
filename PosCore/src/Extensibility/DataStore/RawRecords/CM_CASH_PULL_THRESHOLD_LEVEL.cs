/*
 * Wraps one row of a BinaryDataSet as a read-only cash pull threshold level record, reading
 * columns 0 to 6 each time a getter is called.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_CASH_PULL_THRESHOLD_LEVEL
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCashPullThresholdLevelID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 4); }}
        /// <summary>
        /// Int64 reference held in column 5; returned as a number only, with no lookup of the
        /// record it names.
        /// </summary>
        public System.Int64 CmCashPullThresholdID { get { return m_bds.GetInt64(m_row, 5); }}
        public System.Decimal Amount { get { return m_bds.GetDecimal(m_row, 6); }}

        public CM_CASH_PULL_THRESHOLD_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
