/*
 * Wraps one row of a BinaryDataSet as a read-only threshold class record, reading columns 0 to 6
 * on each access. Its own MinThreshold and MaxThreshold at columns 5 and 6 are returned as stored,
 * with no lookup of the record whose ID sits in column 3.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_CASH_COUNT_THRSHLD_CLS
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCashCountThresholdClassID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 CmCashCountThresholdID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int32 CmItemObjNum { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Decimal MinThreshold { get { return m_bds.GetDecimal(m_row, 5); }}
        public System.Decimal MaxThreshold { get { return m_bds.GetDecimal(m_row, 6); }}

        public CM_CASH_COUNT_THRSHLD_CLS(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
