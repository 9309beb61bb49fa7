/*
 * Reads five typed values from one BinaryDataSet row: the ID at column 0, then columns 3 to 6,
 * with columns 1 and 2 left without an accessor.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_MENU_LEVEL_ENTRY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuItemMenuLevelEntryID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// MenuItemDefID is Int64 here, the same type as MENU_ITEM_DEFINITION.MenuItemDefID, so the
        /// two values compare without conversion.
        /// </summary>
        public Int64 MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public Int32 MenuLvlEntryIndex
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int32 MenuLevelObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public MENU_ITEM_MENU_LEVEL_ENTRY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
