/*
 * Maps menu level indexes to the name, prefix and suffix strings of main or sub menu levels. Each
 * Initialize overload wraps a row's three string numbers in DbStringEntry objects bound to the
 * data store, and the indexer hands back a blank descriptor for any unknown level.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class MenuLevelDefinitions
    {
        private SortedList<int, MenuLevelDescriptor> m_Data = new SortedList<int, MenuLevelDescriptor>();

        internal void Initialize(DataStoreClient ds, DbRevenueCenterDescriptor record, List<RawRecords.MAIN_MENU_LEVEL> list)
        {
            foreach(var entry in list)
            {
                MenuLevelDescriptor desc            = new MenuLevelDescriptor();
                desc.Name                           = new DbStringEntry(ds, entry.NameID);
                desc.Prefix                         = new DbStringEntry(ds, entry.PrefixID);
                desc.Suffix                         = new DbStringEntry(ds, entry.SuffixID);
                // SortedList.Add throws ArgumentException on a repeated MenuLvlIndex, including
                // when both overloads fill one instance with overlapping indexes.
                this.m_Data.Add(entry.MenuLvlIndex, desc);
            }
        }

        internal void Initialize(DataStoreClient ds, DbRevenueCenterDescriptor record, List<RawRecords.SUB_MENU_LEVEL> list)
        {
            foreach(var entry in list)
            {
                MenuLevelDescriptor desc = new MenuLevelDescriptor();
                desc.Name                    = new DbStringEntry(ds, entry.NameID);
                desc.Prefix                  = new DbStringEntry(ds, entry.PrefixID);
                desc.Suffix                  = new DbStringEntry(ds, entry.SuffixID);
                this.m_Data.Add(entry.MenuLvlIndex, desc);
            }
        }

        public MenuLevelDescriptor this[int i]
        {
            get
            {
                if (m_Data.ContainsKey(i))
                {
                    return m_Data[i];
                }
                else
                {
                    // A fresh descriptor whose unbound entries return empty text, so callers need
                    // no null check and cannot alter stored data through it.
                    return new MenuLevelDescriptor();
                }
            }
        }
    }
}
