/*
 * Keeps service charge itemizer records built from raw SERVICE_CHARGE_ITEMIZER rows and finds them
 * by SvcChgItmzrID or by the short SvcChgItmzrIndex. Exists and the ID/index conversions each run
 * one linear Find, so a conversion after an Exists check scans the list twice.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Elmetor.PosCore.DataStore.RawRecords;

    public class ServiceChargeItemizerList : List<DbServiceChargeItemizer>
    {
        
        /// <summary>
        /// Appends one record per raw row after any existing ones; an empty input list leaves the
        /// list unchanged.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<SERVICE_CHARGE_ITEMIZER> list)
        {
            foreach (var r in list)
            {
                DbServiceChargeItemizer dbItem = new DbServiceChargeItemizer();
                dbItem.Read(ds, r);
                Add(dbItem);
            }
        }

        public DbServiceChargeItemizer FindByID(DbKey.SvcChgItmzrID id)
        {
            foreach (var item in this)
            {
                if (item.SvcChgItmzrID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public DbServiceChargeItemizer FindByIndex(short index)
        {
            foreach (var item in this)
            {
                if (item.SvcChgItmzrIndex == index)
                {
                    return item;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.SvcChgItmzrID id)
        {
            return (FindByID(id) != null);
        }

        public bool ExistsByIndex(short index)
        {
            return (FindByIndex(index) != null);
        }

        /// <summary>
        /// A miss returns 0 rather than throwing, so a 0 result may mean either no match or an item
        /// at index 0.
        /// </summary>
        public short IdToIndex(DbKey.SvcChgItmzrID id)
        {
            var rec = FindByID(id);
            if (rec != null)
            {
                return rec.SvcChgItmzrIndex;
            }

            return 0;
        }

        public DbKey.SvcChgItmzrID IndexToId(short index)
        {
            var rec = FindByIndex(index);
            if (rec != null)
            {
                return rec.SvcChgItmzrID;
            }

            return new DbKey.SvcChgItmzrID(0);
        }
    }
}
