/*
 * Wraps a single BinaryDataSet row as typed getters over columns 0 to 8, reading the set again on
 * each access rather than keeping copies of the values.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_ITEM_DEFAULT_CONDIMENT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuItemDefaultCondID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int16 DefLevelOverride
        {
            get { return m_bds.GetInt16(m_row, 1); }
        }

        public Int16 SortGroup
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public Int16 PriceLevelOverride
        {
            get { return m_bds.GetInt16(m_row, 3); }
        }

        /// <summary>
        /// Column 4 has no accessor, so the ordinals jump from 3 to 5 here; each index must match
        /// the set's column layout, since a shifted ordinal would read a neighbouring column.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        
        public Int64 MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }
        
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public int CondimentSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        public MENU_ITEM_DEFAULT_CONDIMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

    }
}
