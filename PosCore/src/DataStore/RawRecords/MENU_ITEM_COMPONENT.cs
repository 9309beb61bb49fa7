/*
 * Exposes one row of a BinaryDataSet as typed, read-only properties, each bound to a fixed column
 * ordinal from 0 to 5. The record holds only the set and a row index, so every property read goes
 * back to the set and nothing is cached here.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_COMPONENT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuItemComponentID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int64 ObjectNumber
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public int MenuItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public int MenuItemDefSeqNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public MENU_ITEM_COMPONENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

    }
}
