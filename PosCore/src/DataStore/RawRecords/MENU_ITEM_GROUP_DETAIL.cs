/*
 * Maps one BinaryDataSet row to eight typed properties over columns 0 to 7, going back to the set
 * on every read.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_GROUP_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int32 MenuItemGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// MenuItemGroupID here is Int32, the same type as MENU_ITEM_GROUP.MenuItemGroupID, so the
        /// two values compare directly.
        /// </summary>
        public Int32 MenuItemGroupID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int32 GroupType
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public bool Exclude
        {
            get { return m_bds.GetBoolean(m_row, 4); }
        }
 
        /// <summary>
        /// StartObjectNumber and EndObjectNumber are two separate Int32 columns, 5 and 6; this
        /// class does not check that the start is not above the end.
        /// </summary>
        public Int32 StartObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
 
        public Int32 EndObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
 
        public decimal PromotionPrice
        {
            get { return m_bds.GetDecimal(m_row, 7); }
        }

        public MENU_ITEM_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

    }
}
