/*
 * Turns one BinaryDataSet row into fourteen typed read-only properties, each fetched from the set
 * when accessed.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_PRICE
    {
        private BinaryDataSet m_bds;
        /// <summary>
        /// Declared without an access modifier, which in C# makes it private, the same as the set
        /// field above.
        /// </summary>
        int m_row;

        public Int64 MenuItemPriceID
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

        public Int32 SequenceNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public Int32 MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// Price and PrepCost are decimals from columns 6 and 7, returned as stored with no
        /// rounding applied in this class.
        /// </summary>
        public decimal Price
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        public decimal PrepCost
        {
            get { return m_bds.GetDecimal(m_row, 7); }
        }

        public Int32 RecipeNameID
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        /// <summary>
        /// Columns 9 to 11 and 13 have no accessor, so the remaining properties read columns 12,
        /// 14, 15, 16 and 17.
        /// </summary>
        public Int32 PriceGroupID
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        public Int32 TaxClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        public Int32 ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }

        public Int64 PosRef
        {
            get { return m_bds.GetInt64(m_row, 16); }
        }

        public Int32 ServiceChargeGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }

        public MENU_ITEM_PRICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
