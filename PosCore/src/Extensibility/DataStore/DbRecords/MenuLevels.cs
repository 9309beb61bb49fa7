/*
 * Records which of the eight menu levels are selected for a tender, discount or service charge as
 * a bit set. Every Initialize overload sets one bit per row's MenuLvlIndex, and CheckBit reads it
 * back with the same index. Bits are only ever set, so calling several overloads on one instance
 * yields the union of their levels.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class MenuLevels
    {
        public const int NumMenuLevels = 8;   // 1 - 8 [1-based]

        private Bits m_Data;

        //member functions
        public MenuLevels()
        {
            // The set starts with no level selected; only the Initialize overloads set bits.
            m_Data = new Bits(NumMenuLevels);
        }

        internal void Initialize(DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_MAIN_MENU_LEVEL> list)
        {
            foreach(var entry in list)
            {
                // Duplicate rows for a level just set the same bit again. Example: rows with
                // indexes 2 and 5 make CheckBit(2) and CheckBit(5) true and the rest false.
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbTenderMedia record, List<TENDER_MEDIA_SUB_MENU_LEVEL> list)
        {
            foreach(var entry in list)
            {
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbDiscount record, List<DISCOUNT_MAIN_MENU_LEVEL> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbDiscount record, List<DISCOUNT_SUB_MENU_LEVEL> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHARGE_MAIN_MENU_LEVEL> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHARGE_SUB_MENU_LEVEL> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.MenuLvlIndex);
            }
        }

        public bool CheckBit(int index)
        {
            return m_Data.CheckBit(index);
        }
    }
}
