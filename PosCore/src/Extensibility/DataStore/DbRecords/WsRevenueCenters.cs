/*
 * Lists a workstation's revenue center touchscreen assignments and looks them up by assignment ID,
 * by touchscreen index or by revenue center. Initialize appends one entry per raw row, each
 * reading itself from the data store. Every lookup is a linear scan that returns the first match,
 * and misses return a newly constructed key, null or 0 instead of throwing.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class WsRevenueCenters : List<DbRevCtrTouchscreen>
    {
        /// <summary>
        /// Picks the entry with the lowest WkstaRvcTscrnIndex among those with a valid RevCtrID;
        /// ties keep the earlier entry. Example: indexes 3 (valid), 1 (invalid) and 2 (valid) give
        /// the RevCtrID of index 2. An empty list or no valid entry gives a default-constructed
        /// RevCtrID.
        /// </summary>
        public DbKey.RevCtrID DefaultRevCtrID
        {
            get
            {
                DbRevCtrTouchscreen defaultRvc      = null;

                foreach (DbRevCtrTouchscreen e in this)
                {
                    if (!e.RevCtrID.Valid)
                    {
                        continue;
                    }

                    if (defaultRvc == null)
                    {
                        defaultRvc = e;
                    }
                    else if (e.WkstaRvcTscrnIndex < defaultRvc.WkstaRvcTscrnIndex)
                    {
                        defaultRvc = e;
                    }
                }

                if (defaultRvc == null)
                {
                    return new DbKey.RevCtrID();
                }

                return defaultRvc.RevCtrID;
            }
        }

        /// <summary>
        /// Unlike DefaultRevCtrID, this does not check validity: the matched entry's RevCtrID is
        /// returned as stored.
        /// </summary>
        public DbKey.RevCtrID GetRvcByIndex(short oneBasedIndex)
        {
            DbRevCtrTouchscreen t = FindByIndex(oneBasedIndex);
            if (t == null)
            {
                return new DbKey.RevCtrID();
            }
            return t.RevCtrID;
        }

        #region Has RevCtrID? (for workstations)
        public bool IsRvcInList(DbKey.RevCtrID rvcId)
        {
            foreach (DbRevCtrTouchscreen rvc in this)
            {
                if (rvc.RevCtrID == rvcId)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Appends without clearing, so a second call adds a second copy of each row.
        /// </summary>
        internal void Initialize(DataStoreClient ds, List<RawRecords.WORKSTATION_REV_CTR_TOUCHSCRN> list)
        {
            foreach (RawRecords.WORKSTATION_REV_CTR_TOUCHSCRN rawRecord in list)
            {
                DbRevCtrTouchscreen rvc = new DbRevCtrTouchscreen();
                rvc.Read(ds, rawRecord);
                this.Add(rvc);
            }
        }
        #endregion

        public DbRevCtrTouchscreen FindByID(DbKey.WkstaRvcTouchscrnID id)
        {
            foreach (DbRevCtrTouchscreen rvc in this)
            {
                if (rvc.WkstaRvcTouchscrnID == id)
                {
                    return rvc;
                }
            }

            return null;
        }

        public DbRevCtrTouchscreen FindByIndex(short index)
        {
            foreach (DbRevCtrTouchscreen rvc in this)
            {
                if (rvc.WkstaRvcTscrnIndex == index)
                {
                    return rvc;
                }
            }

            return null;
        }

        public bool ExistsByID(DbKey.WkstaRvcTouchscrnID id)
        {
            return this.FindByID(id) != null;
        }

        public bool ExistsByIndex(short index)
        {
            return this.FindByIndex(index) != null;
        }

        /// <summary>
        /// Returns 0 when no entry has the ID.
        /// </summary>
        public short IdToIndex(DbKey.WkstaRvcTouchscrnID id)
        {
            DbRevCtrTouchscreen rvc = FindByID(id);
            if (rvc != null)
            {
                return rvc.WkstaRvcTscrnIndex;
            }

            return 0;
        }

        /// <summary>
        /// Returns an ID key built from 0 when no entry has the index.
        /// </summary>
        public DbKey.WkstaRvcTouchscrnID IndexToId(short index)
        {
            DbRevCtrTouchscreen rvc = FindByIndex(index);
            if (rvc != null)
            {
                return rvc.WkstaRvcTouchscrnID;
            }

            return new DbKey.WkstaRvcTouchscrnID(0);
        }
    }
}
