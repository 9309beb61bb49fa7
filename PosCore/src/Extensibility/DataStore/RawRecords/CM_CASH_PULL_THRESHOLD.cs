/*
 * Wraps one row of a BinaryDataSet as a read-only cash pull threshold record; getters read columns
 * 0 to 4 on demand, and ChitQuantity comes back as an Int16 through GetInt16.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_CASH_PULL_THRESHOLD
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCashPullThresholdID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int16 ChitQuantity { get { return m_bds.GetInt16(m_row, 4); }}

        public CM_CASH_PULL_THRESHOLD(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
