/*
 * Reads one BinaryDataSet row through eight typed getters on contiguous columns 0 to 7, fetching
 * from the set on each access.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int32 MenuItemGroupID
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

        public string MenuItemGroupComment
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        public Int32 Threshold
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int32 TaxClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        /// <summary>
        /// GroupType at column 7 is a plain Int32 with no mapping to named values in this class.
        /// </summary>
        public Int32 GroupType
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        /// <summary>
        /// The set and row are stored as given, with no range or null check, so errors appear only
        /// when a property is read.
        /// </summary>
        public MENU_ITEM_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
        
    }
}
