/*
 * Wraps one row of a BinaryDataSet as a read-only item behavior record, reading columns 0 to 4 on
 * demand; ObjectNumber is column 3 here, after CmItemID.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_ITEM_BEHAVIOR
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmItemBehaviorID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmItemID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 3); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 4); }}

        public CM_ITEM_BEHAVIOR(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
