/*
 * Wraps one BinaryDataSet row with four getters; only columns 0, 4, 5 and 6 are read, and columns
 * 1 to 3 have no accessor.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_MASTER_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuItemMasterGroupID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

       /// <summary>
       /// HierStrucID comes last here, at column 6, unlike MENU_ITEM_MASTER, where it is column 1.
       /// </summary>
       public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 6); }           
        }

        public MENU_ITEM_MASTER_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
