/*
 * Keeps number lookup records built from raw NUMBER_LOOKUP rows and finds them by NluID or
 * NluIndex with a linear scan that stops at the first match; the Exists and conversion methods are
 * thin layers over the two Find methods.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class NumberLookupList : List<DbNumberLookup>
    {        
        /// <summary>
        /// Each raw row becomes a new record filled by Read and appended after any existing items;
        /// calling it again does not clear the list.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<NUMBER_LOOKUP> list)
        {
            foreach (var r in list)
            {
                DbNumberLookup dbItem = new DbNumberLookup();
                dbItem.Read(ds, r);
                Add(dbItem);
            }
        }

        public DbNumberLookup FindByID(DbKey.NluID id)
        {
            foreach (var item in this)
            {
                if (item.NluID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public DbNumberLookup FindByIndex(short index)
        {
            foreach (var item in this)
            {
                if (item.NluIndex == index)
                {
                    return item;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.NluID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        public short IdToIndex(DbKey.NluID id)
        {
            var rec = FindByID(id);
            if (rec != null)
            {
                return rec.NluIndex;
            }

            return 0;
        }

        /// <summary>
        /// A missing index yields an NluID built from 0 rather than null, so a 0 key stands for not
        /// found here.
        /// </summary>
        public DbKey.NluID IndexToId(short index)
        {
            var rec = FindByIndex(index);
            if (rec != null)
            {
                return rec.NluID;
            }

            return new DbKey.NluID(0);
        }
    }
}
