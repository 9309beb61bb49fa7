/*
 * Exposes one BinaryDataSet row as ten typed read-only properties, each reading its column from
 * the set when accessed.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_MASTER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// MenuItemMasterID is Int32, matching MENU_ITEM_DEFINITION.MenuItemMasterID, which is also
        /// Int32.
        /// </summary>
        public Int32 MenuItemMasterID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public Int32 ReportGroup
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// Status is returned as the raw string from column 5; no interpretation is applied here.
        /// </summary>
        public string Status
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        public Int32 RecipeLinkID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        
        /// <summary>
        /// Columns 7 through 10 have no accessor, so the three group object numbers read columns
        /// 11, 12 and 13.
        /// </summary>
        public Int32 FamGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }

        public Int32 MajGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        public Int32 MasterGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }

        public MENU_ITEM_MASTER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
