/*
 * Keeps sales itemizer records built from raw SALES_ITEMIZER rows and searches them by SlsItmzrID
 * or SlsItmzrIndex; both Find methods scan from the start and return the first match or null, and
 * the other methods call them.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class SalesItemizerList : List<DbSalesItemizer>
    {       
        /// <summary>
        /// Items are only appended, so repeat calls leave earlier records in place and can add
        /// duplicates that the first-match lookups then hide.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<SALES_ITEMIZER> list)
        {
            foreach (var r in list)
            {
                DbSalesItemizer dbItem = new DbSalesItemizer();
                dbItem.Read(ds, r);
                Add(dbItem);
            }
        }

        public DbSalesItemizer FindByID(DbKey.SlsItmzrID id)
        {
            foreach (var item in this)
            {
                if (item.SlsItmzrID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public DbSalesItemizer FindByIndex(short index)
        {
            foreach (var item in this)
            {
                if (item.SlsItmzrIndex == index)
                {
                    return item;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.SlsItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// For example, if no record has the given ID the result is 0, the same as for a record
        /// whose SlsItmzrIndex is 0.
        /// </summary>
        public short IdToIndex(DbKey.SlsItmzrID id)
        {
            var rec = FindByID(id);
            if (rec != null)
            {
                return rec.SlsItmzrIndex;
            }

            return 0;
        }

        public DbKey.SlsItmzrID IndexToId(short index)
        {
            var rec = FindByIndex(index);
            if (rec != null)
            {
                return rec.SlsItmzrID;
            }

            return new DbKey.SlsItmzrID(0);
        }
    }
}
