/*
 * Wraps one row of a BinaryDataSet as a read-only parameter record; the constructor stores the set
 * and row, and each getter reads its fixed column, 0 to 9, on every call.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_PARAMETER
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CMParameterID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int32 ChangeOrderReportsCount { get { return m_bds.GetInt32(m_row, 3); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 4); }}
        public System.Int32 ReceptacleBalancingItemObjNum { get { return m_bds.GetInt32(m_row, 5); }}
        public System.Int32 CashPullWarningFrequencyID { get { return m_bds.GetInt32(m_row, 6); }}
        public System.Int32 PaidInPaidOutChitCount { get { return m_bds.GetInt32(m_row, 7); }}
        /// <summary>
        /// Returned as a raw Int32 with no mapping to named values; callers decide what each number
        /// means.
        /// </summary>
        public System.Int32 CountingMethod { get { return m_bds.GetInt32(m_row, 8); }}
        public System.Int32 ServerBankingTemplateObjNum { get { return m_bds.GetInt32(m_row, 9); }}

        public CM_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
