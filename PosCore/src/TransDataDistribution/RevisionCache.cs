using Elmetor.TotalsPosting;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.TransDataDistribution
{
    /// <summary>
    /// This cache reduces the delay between knowledge of a revision,
    /// and the actual delivery of revision's content.
    /// Uses a timestamp type LRU method.
    /// </summary>
    public class RevisionCache
    {
        private int mTargetSize;
        /// <summary>
        /// Mirrors mEntries.Count after each change under the lock; TrimCache reads it unlocked to
        /// decide whether to trim.
        /// </summary>
        private int mCurrentSize;
        Dictionary<long, RevisionCacheEntry> mEntries;
        private Object mMyLock;
        /// <summary>
        /// LastUsed holds UTC ticks from the last add or overwrite; reads through GetCacheEntry do
        /// not refresh it.
        /// </summary>
        protected class RevisionCacheEntry
        {
            public long LastUsed{get;set;}
            public long RevisionNumber{get;set;}
            public CGwNotification entry {get; set; }
        }
        /// <summary>
        /// Sorts ascending by LastUsed, oldest first, whatever the name says, so the front of the
        /// sorted list is what gets evicted.
        /// </summary>
        protected class SortDateTicksDecendingHelper : IComparer<RevisionCacheEntry>
        {
            public int Compare(RevisionCacheEntry x, RevisionCacheEntry y)
            {
                if (x.LastUsed < y.LastUsed)
                    return -1;
                else if (x.LastUsed > y.LastUsed)
                    return 1;
                return 0;
            }
        }


        /// <summary>
        /// targetSize is not enforced on add; the cache can grow past it until TrimCache is called.
        /// </summary>
        public RevisionCache(int targetSize)
        {
            mTargetSize = targetSize;
            mEntries = new Dictionary<long, RevisionCacheEntry>();
            mMyLock = new Object();
        }

        public int TargetSize
        {
            get { return mTargetSize; }
        }

        public int CurrentSize
        {
            get { return mCurrentSize; }
        }

        public void AddCacheEntry(long revisionNumber, CGwNotification entry)
        {
            RevisionCacheEntry record = null;
            lock (mMyLock)
            {
                // Adding an existing revision again replaces its notification and refreshes its
                // timestamp instead of throwing.
                mEntries.TryGetValue(revisionNumber, out record);
                if (record != null)
                {
                    mEntries[revisionNumber].entry = entry;
                    mEntries[revisionNumber].LastUsed = DateTime.UtcNow.Ticks;
                    mCurrentSize = mEntries.Count;
                }
                else
                {
                    record = new RevisionCacheEntry();
                    record.RevisionNumber = revisionNumber;
                    record.entry = entry;
                    record.LastUsed = DateTime.UtcNow.Ticks;
                    mEntries.Add(revisionNumber, record);
                    mCurrentSize = mEntries.Count;

                }
            }
        }

        public CGwNotification GetCacheEntry(long revisionNumber)
        {
            CGwNotification cachedEntry = null;
            RevisionCacheEntry record = null;
            // Only the lookup is locked; the entry's notification is read after the lock is
            // released.
            lock (mMyLock)
            {
                mEntries.TryGetValue(revisionNumber, out record);
            }
            if(record!=null)
               cachedEntry = record.entry;
            return cachedEntry;
        }
        /// <summary>
        /// Removes the least recently used entries until the cache is back at its target size,
        /// and returns the trimmed amount as a percentage of the target size.
        /// There is ALWAYS a risk that when needed and requested though serialized,
        /// they've ceased to exist. If the original notification had a payload,
        /// there's an issue, in that we wont be able to regurgitate full notification
        /// back out to polling client.
        /// </summary>
        public int TrimCache()
        {
            int trimPercent = 0;
            List<RevisionCacheEntry> sortedRecords = new List<RevisionCacheEntry>();
            SortDateTicksDecendingHelper helper = new SortDateTicksDecendingHelper();
            // Checked before taking the lock, so entries added concurrently may be missed until
            // the next call.
            if (mCurrentSize > TargetSize)
            {
                lock (mMyLock)
                {
                    int i = 0;
                    int remove = 0;
                    remove = mCurrentSize - TargetSize;
                    // Trim amount as a percentage of the target: 150 entries with a target of 100
                    // removes 50 and returns 50. A target of 0 divides by zero here.
                    trimPercent = (int)(((decimal)remove / (decimal)TargetSize) * 100);
                    foreach (KeyValuePair<long, RevisionCacheEntry> kv in mEntries)
                    {
                        sortedRecords.Add(kv.Value);
                    }
                    sortedRecords.Sort(helper);
                    // Removes the `remove` oldest entries, i.e. indices 0 through remove-1 of the
                    // oldest-first list.
                    for (i = 0; i <= (remove-1); i++)
                    {
                        RemoveCachedItem(sortedRecords[i].RevisionNumber);
                    }
                    mCurrentSize = mEntries.Count;
                }
            }
            return trimPercent;
        }

        public void ClearCache()
        {
            lock (mMyLock)
            {
                mEntries.Clear();
                mCurrentSize = 0;
            }
        }

        private void RemoveCachedItem(long revisionNumber)
        {
            mEntries.Remove(revisionNumber);
        }
    }
}
