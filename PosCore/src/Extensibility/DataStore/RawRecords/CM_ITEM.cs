/*
 * Wraps one row of a BinaryDataSet as a read-only item record: the constructor stores the set and
 * row, and getters read columns 0 to 5 whenever called.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_ITEM
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmItemID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 4); }}
        public System.Int32 CurrencyObjNum { get { return m_bds.GetInt32(m_row, 5); }}

        public CM_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
