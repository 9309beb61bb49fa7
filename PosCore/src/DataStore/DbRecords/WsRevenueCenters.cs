/*
 * Holds a workstation's revenue-center touchscreen rows and looks them up by row ID or by
 * WkstaRvcTscrnIndex. Every lookup is a linear scan that returns the first match. When nothing
 * matches, the conversion helpers return a default or zero value rather than null or an exception.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class WsRevenueCenters : List< DbRevCtrTouchscreen>
    {
        /// <summary>
        /// Returns a default RevCtrID when no row has this index; the index is compared as-is with
        /// WkstaRvcTscrnIndex.
        /// </summary>
        public DbKey.RevCtrID GetRvcByIndex(short oneBasedIndex)
        {
            DbRevCtrTouchscreen wsRvc = FindByIndex(oneBasedIndex);
            if (wsRvc == null)
                return new DbKey.RevCtrID();

            return wsRvc.RevCtrID;
        }


        public bool IsRvcInList(DbKey.RevCtrID rvcId)
        {
            foreach (DbRevCtrTouchscreen b in this)
            {
                if (b.RevCtrID == rvcId)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Appends one row per raw record in list order; duplicate records in the input are all
        /// kept.
        /// </summary>
        internal
        void Initialize(DataStoreClient ds, System.Collections.Generic.List<WORKSTATION_REV_CTR_TOUCHSCRN> list)
        {
            foreach (WORKSTATION_REV_CTR_TOUCHSCRN r in list)
            {
                DbRevCtrTouchscreen rp = new DbRevCtrTouchscreen();
                rp.Read(ds, r);
                this.Add(rp);
            }
        }
        public DbRevCtrTouchscreen FindByID(DbKey.WkstaRvcTouchscrnID id)
        {
            foreach (DbRevCtrTouchscreen r in this)
            {
                if (r.WkstaRvcTouchscrnID == id)
                {
                    return r;
                }
            }
            return null;
        }
        public DbRevCtrTouchscreen FindByIndex(short index)
        {
            foreach (DbRevCtrTouchscreen r in this)
            {
                if (r.WkstaRvcTscrnIndex == index)
                {
                    return r;
                }
            }
            return null;
        }

        public bool ExistsByID(DbKey.WkstaRvcTouchscrnID id)
        {
            return FindByID(id) != null;
        }
        public bool ExistsByIndex(short index)
        {
            return FindByIndex(index) != null;
        }

        /// <summary>
        /// Returns 0 when no row has this ID; IndexToId likewise returns ID 0 for an unknown index.
        /// </summary>
        public short IdToIndex(DbKey.WkstaRvcTouchscrnID id)
        {
            DbRevCtrTouchscreen r = FindByID(id);
            if (r != null)
            {
                return r.WkstaRvcTscrnIndex;
            }
            return 0;
        }

        public DbKey.WkstaRvcTouchscrnID IndexToId(short index)
        {
            DbRevCtrTouchscreen r = FindByIndex(index);
            if (r != null)
            {
                return r.WkstaRvcTouchscrnID;
            }
            return new DbKey.WkstaRvcTouchscrnID(0);
        }
    }
}
