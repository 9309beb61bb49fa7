/*
 * Wraps one row of a BinaryDataSet as a read-only record of item links, reading columns 0 to 6 on
 * demand; its ID property is named CmItemItemsID, and POSObjType is a raw byte from column 5.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_ITEM_POS_ITEMS
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmItemItemsID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmItemID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 3); }}
        public System.Int32 POSObjNum { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Byte POSObjType { get { return m_bds.GetByte(m_row, 5); }}
        public System.Int64 CmItemBehaviorID { get { return m_bds.GetInt64(m_row, 6); }}

        public CM_ITEM_POS_ITEMS(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
