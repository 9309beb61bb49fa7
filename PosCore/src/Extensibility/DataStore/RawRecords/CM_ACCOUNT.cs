/*
 * Wraps one row of a BinaryDataSet as a read-only account record: the constructor stores the set
 * and row, and each getter reads its fixed column, 0 to 5, on demand, with OptionBits returned as
 * a raw string.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_ACCOUNT
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmAccountID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 4); }}
        public System.String ReferenceCode { get { return m_bds.GetString(m_row, 5); }}

        public CM_ACCOUNT(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
