/*
 * Keeps discount itemizer records in a list built from raw rows and looks them up by ID or by
 * DscntItmzrIndex. Each lookup is a linear scan that returns the first match, and the Exists and
 * conversion methods build on the two Find methods.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class DiscountItemizerList : List<DbDiscountItemizer>
    {       
        /// <summary>
        /// Appends to whatever the list already holds, so a second call adds duplicates; a null
        /// list throws at the foreach.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<DISCOUNT_ITEMIZER> list)
        {
            foreach (var r in list)
            {
                DbDiscountItemizer dbItem = new DbDiscountItemizer();
                dbItem.Read(ds, r);
                Add(dbItem);
            }
        }

        public DbDiscountItemizer FindByID(DbKey.DscntItmzrID id)
        {
            foreach (var item in this)
            {
                if (item.DscntItmzrID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public DbDiscountItemizer FindByIndex(short index)
        {
            foreach (var item in this)
            {
                if (item.DscntItmzrIndex == index)
                {
                    return item;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.DscntItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// Returns 0 when no record has this ID, which looks the same as an item at index 0, so
        /// check ExistsByID first if 0 is a valid index.
        /// </summary>
        public short IdToIndex(DbKey.DscntItmzrID id)
        {
            var rec = FindByID(id);
            if (rec != null)
            {
                return rec.DscntItmzrIndex;
            }

            return 0;
        }

        public DbKey.DscntItmzrID IndexToId(short index)
        {
            var rec = FindByIndex(index);
            if (rec != null)
            {
                return rec.DscntItmzrID;
            }

            return new DbKey.DscntItmzrID(0);
        }
    }
}
