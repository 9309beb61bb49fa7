/*
 * Maps one BinaryDataSet row to seven typed properties on columns 0 to 6, reading the set each
 * time a property is used.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_PRODUCTION_ITEM
    {
        private BinaryDataSet m_bds;
        /// <summary>
        /// Has no access modifier and is therefore private in C#.
        /// </summary>
        int m_row;

        public Int64 MenuItemProdItemID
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

        public Int32 ProductionItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// ProductionCount is a decimal, so fractional counts pass through unchanged; the object
        /// and sequence numbers beside it are Int32.
        /// </summary>
        public decimal ProductionCount
        {
            get { return m_bds.GetDecimal(m_row, 4); }
        }

        public Int32 MenuItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int32 MenuItemDefSeqNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public MENU_ITEM_PRODUCTION_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
