/*
 * Caches database records for DataStoreClient so repeated reads can skip the data store. There are
 * three sets of dictionaries, indexed by record id, by string key and by object number. Each set
 * is split per (record type, rvc) pair. A set of "complete" pairs tells which of them hold a full
 * table. Separate lazily filled caches hold per-master definitions, per-definition prices, screen
 * lookups, required condiments, master-id-to-object-number mappings and offline financial calendar
 * history. All shared state is guarded by _cacheLock, mostly through Monitor.TryEnter, so a thread
 * that finds the lock busy skips the cache and reads or returns uncached data instead of waiting.
 * ReadAllMenuItemDefinitions shows the full cycle: serve from the cache if the pair is complete,
 * otherwise read raw rows, pick one definition per slot, add each by id and mark the pair
 * complete; ClearCaches and CheckSpecialCaches empty the caches again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayAppParams;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.ErrorUtils;
using Elmetor.HandlerCommon;
using Elmetor.Ops;

using Elmetor.PosCore.Text;
using Elmetor.PosCore.Services.ConnectionService;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region DbMenuItemDefinition

        /// <summary>
        /// Returns one definition per (master object number, sequence) slot for revCtrID, served
        /// from the id cache when a full read for this rvc was already recorded, otherwise built
        /// from raw rows and then cached.
        /// </summary>
        public List<DbMenuItemDefinition> ReadAllMenuItemDefinitions(Int32 revCtrID)
        {
            // Non-null only when caching is on, the lock was free and SetCacheComplete already ran
            // for this type and rvc; a complete but empty cache gives an empty list here, not
            // null.
            List<DbRecordBase> newwaycachedrecords = ReadAllRecords(typeof(DbMenuItemDefinition), revCtrID);
            if (newwaycachedrecords != null)
            {
                List<DbMenuItemDefinition> lst = new List<DbMenuItemDefinition>(newwaycachedrecords.Count);
                // Each cached record is cast to DbMenuItemDefinition; the order follows the id
                // dictionary's enumeration, not the object number and sequence order that the
                // uncached path below produces.
                foreach (DbMenuItemDefinition def in newwaycachedrecords)
                {
                    lst.Add(def);
                }
                return lst;
            }

            List<DbMenuItemDefinition> listOfAllChannelDefinitions = ReadAllRawMenuItemDefinitions(revCtrID);
            List<DbMenuItemDefinition> finalmenuitemdefinitions = new List<DbMenuItemDefinition>();

            // A failed raw read returns null without caching anything or marking the rvc complete,
            // so the next call reads again.
            if (listOfAllChannelDefinitions == null)
            {
                return null;
            }

            // Sort definitions by object number and sequence
            SortedList<Int32, SortedList<Int64, List<DbMenuItemDefinition>>> sortedDefinitions = new SortedList<Int32, SortedList<Int64, List<DbMenuItemDefinition>>>();
            // Groups by master object number, then by sequence number, both in ascending order;
            // for example two rows for master object 100 at sequence 1 from different hierarchy
            // levels end up in the same inner list and compete below.
            foreach (DbMenuItemDefinition definition in listOfAllChannelDefinitions)
            {
                // Definitions whose master fails validation are dropped entirely and never reach
                // the result or the cache.
                DbMenuItemMaster miMaster = ValidateMenuItemMaster(definition.MenuItemMasterID);
                if (miMaster != null)
                {
                    // The master's object number is stored on the definition itself, so the cached
                    // record carries it too.
                    definition.MiMasterObjNum = miMaster.ObjectNumber;
                    if (!sortedDefinitions.ContainsKey(miMaster.ObjectNumber))
                    {
                        sortedDefinitions.Add(miMaster.ObjectNumber, new SortedList<Int64, List<DbMenuItemDefinition>>());
                    }
                    if (!sortedDefinitions[miMaster.ObjectNumber].ContainsKey(definition.SequenceNum))
                    {
                        sortedDefinitions[miMaster.ObjectNumber].Add(definition.SequenceNum, new List<DbMenuItemDefinition>());
                    }

                    sortedDefinitions[miMaster.ObjectNumber][definition.SequenceNum].Add(definition);
                }
            }

            // Candidates are matched against these ancestor ids in the order GetAncestors returns
            // them; that order decides which definition wins a slot.
            IList<Int64> hierstruc_ids = GetAncestors(revCtrID);

            // Iterate through each item -> sequence -> definition and pick the right definition for the ancestry level
            lock (_cacheLock)
            {
            // _cacheLock is held for the whole selection, so the AddCachedObjectById and
            // SetCacheComplete calls below succeed on their TryEnter, because Monitor is reentrant
            // for the owning thread; other threads' TryEnter calls fail meanwhile and bypass the
            // cache.
            foreach (Int32 objectNumber in sortedDefinitions.Keys)
            {
                SortedList<Int64, List<DbMenuItemDefinition>> defsBySeq = sortedDefinitions[objectNumber];
                foreach (Int64 seq in defsBySeq.Keys)
                {
                    List<DbMenuItemDefinition> finalCandidates = defsBySeq[seq];

                    // A lone candidate is taken without checking its HierStrucID against the
                    // ancestry.
                    if (finalCandidates.Count == 1)
                    {
                        finalmenuitemdefinitions.Add(finalCandidates[0]);
                        AddCachedObjectById(typeof(DbMenuItemDefinition), revCtrID, finalCandidates[0].MenuItemDefID, finalCandidates[0]);
                    }
                    else
                    {
                        // Example: ancestors [7, 3, 1] and candidates at HierStrucID 1 and 3; at i
                        // = 0 nothing matches, at i = 1 the candidate at 3 is taken and the search
                        // stops. If no candidate matches any ancestor, the slot is left out of the
                        // result.
                        for (int i = 0; i < hierstruc_ids.Count; i++)
                        {
                            for (int j = 0; j < finalCandidates.Count; j++)
                            {
                                if (finalCandidates[j].HierStrucID.Value == hierstruc_ids[i])
                                {
                                    finalmenuitemdefinitions.Add(finalCandidates[j]);
                                    AddCachedObjectById(typeof(DbMenuItemDefinition), revCtrID, finalCandidates[j].MenuItemDefID, finalCandidates[j]);
                                    // Pushing i to the end stops the outer loop and the break
                                    // stops the inner one, so at most one definition per slot is
                                    // added.
                                    i = hierstruc_ids.Count;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Marking the pair complete after all adds lets later calls take the cached path
            // above; with caching off, both this call and the adds do nothing.
            SetCacheComplete(typeof(DbMenuItemDefinition), revCtrID);
            }

            return finalmenuitemdefinitions;
        }

        /// <summary>
        /// Reads all menu item master
        /// </summary>
        public List<DbMenuItemMaster> ReadAllMenuItemMasters()
        {
            // Each call reads fresh master rows; caching here only refreshes the
            // id-to-object-number map.
            List<DbMenuItemMaster> menuItemMasterList = ReadAllRawMenuItemMasters();
            if (menuItemMasterList == null)
                return null;

            // TryEnter means a busy lock leaves the map as it was, while the freshly read list is
            // still returned.
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    // The map is rebuilt from scratch, so masters that are no longer in the table
                    // drop out of it.
                    _MasterIDToObjNum.Clear();
                    for (Int32 i = 0; i < menuItemMasterList.Count; i++)
                    {
                        // For duplicate master ids, the first row read keeps its object number.
                        if (!_MasterIDToObjNum.ContainsKey(menuItemMasterList[i].MenuItemMasterID.Value))
                        {
                            _MasterIDToObjNum.Add(menuItemMasterList[i].MenuItemMasterID.Value, menuItemMasterList[i].ObjectNumber);
                        }
                    }
                        

                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }

            return menuItemMasterList;
        }
        

        public void ClearFinancialCalendarOfflineCache()
        {
            // With caching off nothing is cleared; unlike most methods here, this one waits for
            // the lock.
            if (m_EnableDbCache)
            {
                lock (_cacheLock)
                {
                    _finCalendarHistOfflineCache.Clear();
                }
            }
        }

        /// <summary>
        /// Returns offline financial calendar history rows, taken from the in-memory list when it
        /// holds any rows, otherwise read directly from the data store.
        /// </summary>
        public List<DbFinancialCalendarHist> ReadAllFinancialCalendarHistOfflineData()
        {
            List<DbFinancialCalendarHist> finCalHistOffList = new List<DbFinancialCalendarHist>();
            BinaryDataSet binaryOfflineDataSetObject = null;
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();

            // A non-empty cache returns the shared field itself, so callers get the same list
            // instance. An empty table leaves the cache empty and causes a fresh read on every
            // call.
            if (_finCalendarHistOfflineCache.Count > 0)
            {
                return _finCalendarHistOfflineCache;
            }

            // The filter is created with no conditions set before it is passed to
            // ReadRecordsDirect.
            binaryOfflineDataSetObject = m_DbDataStore.ReadRecordsDirect("FINANCIAL_CALENDAR_HIST_OFF", filter);

            // Each row is copied field by field into a new record; EntryType is cast from its
            // stored integer to the enum.
            for (int i = 0; i < binaryOfflineDataSetObject.Rows; i++)
            {
                DbFinancialCalendarHist finCalHistOffData = new DbFinancialCalendarHist();
                finCalHistOffData.FinCalendarHistID = new DbKey.FinCalendarHistID(binaryOfflineDataSetObject.GetInt32(i, "FinCalendarHistID"));
                finCalHistOffData.HierStrucID = new DbKey.HierStrucID(binaryOfflineDataSetObject.GetInt64(i, "HierStrucID"));
                finCalHistOffData.EndDate = binaryOfflineDataSetObject.GetDateTime(i, "EndDate");
                finCalHistOffData.EntryType = (FinancialCalendarEntryType)binaryOfflineDataSetObject.GetInt32(i, "EntryType");
                finCalHistOffData.EntryValue = binaryOfflineDataSetObject.GetInt32(i, "EntryValue");

                finCalHistOffList.Add(finCalHistOffData);
            }

            // The cache is filled only if the lock is free right now; it takes the same record
            // references, while the caller gets the local list.
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    _finCalendarHistOfflineCache.Clear();
                    _finCalendarHistOfflineCache.AddRange(finCalHistOffList);
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }

            return finCalHistOffList;
        }

        #endregion

        #region Caching Implementation
        /*
         Because of the fact that sometimes users can complete a query in 2 different ways
         (i.e. Read MenuItemDefinition by id or by MenuItemMasterObjNum), we have a multiple
         dictionaries to cover each of the major search options and for each rvc that we read from
         Each subdictionary is protected by TryEnter using the _cacheLock object.

         When caching an item we first populate the cache on demand PER table PER rvc.
         After that we can populate cache directly by id/key/objectnum.  Adding an item that is
         already cached will just overwrite whatever is in the cache

        */
        
        private DbRecordBase FindCachedObjectById(Type recordType, int rvcId, Int64 id)
        {
            // Returns null when caching is off, the lock is busy, no dictionary exists for this
            // type and rvc, or the id isn't in it.
            if (m_EnableDbCache)
            {
                if (m_LogCacheAccess)
                {
                    LogUtils.Log(ELogLevel.INFO, String.Format("CACHE: Find By id {0} for {1} for rvc {2}", id, recordType.ToString(), rvcId));
                }

                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        Dictionary<Int64, DbRecordBase> cached_obj_dictionary = null;
                        if (_dbIDCache.TryGetValue(new CacheRecordType(recordType, rvcId), out cached_obj_dictionary))
                        {
                            // The counter goes up when the per-type dictionary exists, even if the
                            // id lookup then misses, so it counts dictionary hits rather than
                            // record hits.
                            m_CacheHitCount++;
                            DbRecordBase cachedRec = null;
                            if (cached_obj_dictionary.TryGetValue(id, out cachedRec))
                            {
                                return cachedRec;
                            }
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup as FindCachedObjectById, but against the string-key index; the same null
        /// cases apply.
        /// </summary>
        private DbRecordBase FindCachedObjectByKey(Type recordType, int rvcId, String key)
        {
            if (m_EnableDbCache)
            {
                if (m_LogCacheAccess)
                {
                    LogUtils.Log(ELogLevel.INFO, String.Format("CACHE: Find By key {0} for {1} for rvc {2}", key, recordType.ToString(), rvcId));
                }

                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        Dictionary<string, DbRecordBase> cached_obj_dictionary = null;
                        if (_dbKeyCache.TryGetValue(new CacheRecordType(recordType, rvcId), out cached_obj_dictionary))
                        {
                            m_CacheHitCount++;
                            DbRecordBase cachedRec = null;
                            if (cached_obj_dictionary.TryGetValue(key, out cachedRec))
                            {
                                return cachedRec;
                            }
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup against the object-number index; m_CacheHitCount likewise counts dictionary
        /// hits.
        /// </summary>
        private DbRecordBase FindCachedObjectByObjectNumber(Type recordType, int rvcId, int objectNumber)
        {
            if (m_EnableDbCache)
            {
                if (m_LogCacheAccess)
                {
                    LogUtils.Log(ELogLevel.INFO, String.Format("CACHE: Find By obj# {0} for {1} for rvc {2}", objectNumber, recordType.ToString(), rvcId));
                }

                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        Dictionary<int, DbRecordBase> cached_obj_dictionary = null;
                        if (_dbObjectNumCache.TryGetValue(new CacheRecordType(recordType, rvcId), out cached_obj_dictionary))
                        {
                            m_CacheHitCount++;
                            DbRecordBase cachedRec = null;
                            if (cached_obj_dictionary.TryGetValue(objectNumber, out cachedRec))
                            {
                                return cachedRec;
                            }
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Upserts item into the inner dictionary for recordType, creating that inner dictionary on
        /// first use; an existing entry for the key is replaced. Callers must already hold
        /// _cacheLock.
        /// </summary>
        private void AddCachedObject<T1, T2>(T1 container, T2 recordType, Int32 key, DbRecordBase item) 
            where T1 : Dictionary<T2, Dictionary<Int32, DbRecordBase>>
        {
            if (container.ContainsKey(recordType))
            {
                if (container[recordType].ContainsKey(key))
                {
                    container[recordType][key] = item;
                }
                else
                {
                    container[recordType].Add(key, item);
                }
            }
            else
            {
                container.Add(recordType, new Dictionary<Int32, DbRecordBase>());
                container[recordType].Add(key, item);
            }

        }

        /// <summary>
        /// Int64-keyed variant used for the id index; the compiler picks the overload whose inner
        /// key type matches the container passed in.
        /// </summary>
        private void AddCachedObject<T1, T2>(T1 container, T2 recordType, Int64 key, DbRecordBase item)
            where T1 : Dictionary<T2, Dictionary<Int64, DbRecordBase>>
        {
            if (container.ContainsKey(recordType))
            {
                if (container[recordType].ContainsKey(key))
                {
                    container[recordType][key] = item;
                }
                else
                {
                    container[recordType].Add(key, item);
                }
            }
            else
            {
                container.Add(recordType, new Dictionary<Int64, DbRecordBase>());
                container[recordType].Add(key, item);
            }

        }

        /// <summary>
        /// String-keyed variant used for the key index; same upsert rules as the other two.
        /// </summary>
        private void AddCachedObject<T1, T2>(T1 container, T2 recordType, String key, DbRecordBase item)
            where T1 : Dictionary<T2, Dictionary<String, DbRecordBase>>
        {
            if (container.ContainsKey(recordType))
            {
                if (container[recordType].ContainsKey(key))
                {
                    container[recordType][key] = item;
                }
                else
                {
                    container[recordType].Add(key, item);
                }
            }
            else
            {
                container.Add(recordType, new Dictionary<String, DbRecordBase>());
                container[recordType].Add(key, item);
            }

        }

        /// <summary>
        /// Adds item to the id index for (recordType, revCtrID), and also to the object-number and
        /// key indexes when the record supports them, so all three lookups can find it.
        /// </summary>
        public void AddCachedObjectById(Type recordType, int revCtrID, Int64 id, DbRecordBase item)
        {
            Boolean EnableCaching = true;

            // DbStringTable records are not cached at all unless _LiveDatabaseReads is set.
            if (recordType == typeof(DbStringTable) && !_LiveDatabaseReads)
                EnableCaching = false;
            if (m_EnableDbCache && EnableCaching)
            {
                if (m_LogCacheAccess)
                {
                    LogUtils.Log(ELogLevel.INFO, String.Format("CACHE: Adding id {0} to {1} for rvc {2}", id, recordType.ToString(), revCtrID));
                }

                // If the lock is busy, the item is silently not cached; callers still hold their
                // own reference.
                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        CacheRecordType key = new CacheRecordType(recordType, revCtrID);
                        AddCachedObject(_dbIDCache, key, id, item);
                        if (item.SupportsObjectNumber())
                        {
                            // All three indexes share the same (type, rvc) key, so one record can
                            // be reached by id, object number or key.
                            AddCachedObject(_dbObjectNumCache, key, item.GetObjectNumber(), item);
                        }
                        // For DbStringTable the check here repeats the one above, which already
                        // let the call through only when _LiveDatabaseReads is set.
                        if (item.SupportsKey() && KeyCacheAllowed(recordType))
                        {
                            AddCachedObject(_dbKeyCache, key, item.GetKey(), item);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
        }

        /// <summary>
        /// False only for DbStringTable while _LiveDatabaseReads is unset; every other type may use
        /// the key index.
        /// </summary>
        private bool KeyCacheAllowed(Type recordType)
        {
            if (recordType == typeof(DbStringTable) && !_LiveDatabaseReads)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Adds to the key index only; the id and object-number indexes are left untouched, so
        /// ReadAllRecords falls back to this index only when the other two have no dictionary for
        /// the pair.
        /// </summary>
        private void AddCachedObjectByKey(Type recordType, int revCtrID, String key, DbRecordBase item)
        {
            if (m_EnableDbCache && KeyCacheAllowed(recordType))
            {
                if (m_LogCacheAccess)
                {
                    LogUtils.Log(ELogLevel.INFO, String.Format("CACHE: Adding cached object by key {0} to {1} for rvc {2}", key, recordType.ToString(), revCtrID));
                }

                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        CacheRecordType cachetype = new CacheRecordType(recordType, revCtrID);
                        AddCachedObject(_dbKeyCache, cachetype, key, item);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
        }



        /// <summary>
        /// Returns a snapshot of cached records for a pair marked complete, or null when caching is
        /// off, the lock is busy or the pair isn't complete; callers treat null as "read from the
        /// database".
        /// </summary>
        private List<DbRecordBase> ReadAllRecords(Type recordType, Int32 revCtrID)
        {
            if (m_EnableDbCache)
            {
                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        CacheRecordType key = new CacheRecordType(recordType, revCtrID);
                        if (_completeCacheList.Contains(key))
                        {
                            // The id index is preferred, then object numbers, then keys. ToList
                            // makes a new list, while the records in it stay shared with the
                            // cache.
                            if (_dbIDCache.ContainsKey(key))
                            {
                                return _dbIDCache[key].Values.ToList<DbRecordBase>();
                            }
                            else if (_dbObjectNumCache.ContainsKey(key))
                            {
                                return _dbObjectNumCache[key].Values.ToList<DbRecordBase>();
                            }
                            else if (_dbKeyCache.ContainsKey(key))
                            {
                                return _dbKeyCache[key].Values.ToList<DbRecordBase>();
                            }
                            else
                            {
                                // Complete but with no index dictionary means the full table was
                                // read and held nothing, which differs from the null "not cached"
                                // result.
                                return new List<DbRecordBase>();
                            }
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }

            return null;
        }

        internal void PopulateCacheIfNotAlreadyInCache(Type recordType, int revCtrID)
        {
            // Builds the same (type, rvc) key that SetCacheComplete and ReadAllRecords use.
            CacheRecordType key = new CacheRecordType(recordType , revCtrID);

            if (!RecordsCached(key))
            {
                ReadAllRecords(recordType, revCtrID);
            }
        }

        /// <summary>
        /// Reports whether the pair is marked complete; false also comes back when caching is off
        /// or the lock is busy, so false does not prove the data is uncached.
        /// </summary>
        internal Boolean RecordsCached(CacheRecordType cacheKey)
        {
            if (m_EnableDbCache)
            {
                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        return _completeCacheList.Contains(cacheKey);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the pair as holding the full table; repeat calls add no duplicate, and a busy lock
        /// leaves it unmarked.
        /// </summary>
        private void SetCacheComplete(Type recordType, int rvcId)
        {
            if (m_EnableDbCache)
            {
                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        CacheRecordType key = new CacheRecordType(recordType, rvcId);
                        if (!_completeCacheList.Contains(key))
                        {
                            _completeCacheList.Add(key);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
        }
        #endregion

        #region API
        /// <summary>
        /// Empties every cache while keeping the outer dictionaries. If results is given, it first
        /// appends a localized message with the total cached id entries and the number of (type,
        /// rvc) dictionaries. With a busy lock, nothing is cleared and no message is added.
        /// </summary>
        public void ClearCaches(IList<String> results)
        {
            if(m_EnableDbCache)
            {
                if (System.Threading.Monitor.TryEnter(_cacheLock))
                {
                    try
                    {
                        Int32 count = 0;
                        // Example: two pairs holding 3 and 5 records give count 8 and
                        // _dbIDCache.Count 2 for the message.
                        foreach (var caches in _dbIDCache.Values)
                        {
                            count += caches.Count;
                        }
                        if (results != null)
                        {
                            results.Add(String.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.CACHE_CLEARED), count, _dbIDCache.Count));
                        }
                        // Only the inner dictionaries are emptied; the (type, rvc) entries stay as
                        // empty dictionaries.
                        foreach (var caches in _dbIDCache.Values)
                        {
                            caches.Clear();
                        }
                        foreach (var caches in _dbObjectNumCache.Values)
                        {
                            caches.Clear();
                        }
                        foreach (var caches in _dbKeyCache.Values)
                        {
                            caches.Clear();
                        }

                        // Clearing the completeness set makes ReadAllRecords return null for every
                        // pair until a full read marks it again.
                        _completeCacheList.Clear();
                        _MasterDefsCache.Clear();
                        _SluCache.Clear();
                        _ReqCondByMiClassCache.Clear();
                        _DefsPriceCache.Clear();

                        _MasterIDToObjNum.Clear();

                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_cacheLock);
                    }
                }
            }
        }

        public void ClearBinaryDataSets()
        {
            Int32 count = 0;
            foreach (var caches in _dbIDCache)
            {
                count += caches.Value.Count;
            }
        }

        /// <summary>
        /// Clears only those lazily filled caches whose record type reports that args references
        /// its file; the id, key and object-number indexes are not touched here. It waits for the
        /// lock rather than using TryEnter.
        /// </summary>
        private void CheckSpecialCaches(String args)
        {
            if (m_EnableDbCache)
            {
                lock (_cacheLock)
                {
                    if (DbMenuItemDefinition.ReferencesFile(args))
                    {
                        _MasterDefsCache.Clear();
                    }
                    if (DbScreenLookup.ReferencesFile(args))
                    {
                        _SluCache.Clear();
                    }
                    if (DbRequiredCondiment.ReferencesFile(args))
                    {
                        _ReqCondByMiClassCache.Clear();
                    }
                    if (DbMenuItemPrice.ReferencesFile(args))
                    {
                        _DefsPriceCache.Clear();
                    }
                    if (DbMenuItemMaster.ReferencesFile(args))
                    {
                        _MasterIDToObjNum.Clear();
                    }

                }
            }
        }

        /// <summary>
        /// Reads all available menu item defs across all EVs in the revision control. 
        /// The cache is reused when reading defs as appropriate.
        /// </summary>
        public List<DbMenuItemDefinition> ReadMenuItemDefsByMaster(Int32 revCtrID, DbKey.MenuItemMasterID menuItemMasterID)
        {
            // The key combines revCtrID and the master id through FormatRvcKey; SeedMasterDefCache
            // uses the same key format, so seeded entries are found here.
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    String key = FormatRvcKey(revCtrID, menuItemMasterID.Value);

                    if (!_MasterDefsCache.ContainsKey(key))
                    {
                        // The raw read runs while the lock is held, so other threads bypass the
                        // cache until it returns. Whatever comes back, null included, is stored
                        // and returned until the cache is cleared.
                        List<DbMenuItemDefinition> defs = ReadRawMenuItemDefsByMaster(revCtrID, menuItemMasterID);
                        _MasterDefsCache.Add(key, defs);
                    }

                    // The cached list instance itself is returned, so all callers share it.
                    return _MasterDefsCache[key];
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }
            else
            {
                return ReadRawMenuItemDefsByMaster(revCtrID, menuItemMasterID);
            }
        }

        public List<DbMenuItemPrice> ReadMenuItemPricesByDefCached(Int32 revCtrID, DbKey.MenuItemDefID menuItemDefID)
        {
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    // Same lazy pattern as ReadMenuItemDefsByMaster, keyed on revCtrID and the
                    // definition id, and returning the shared cached list.
                    String key = FormatRvcKey(revCtrID, menuItemDefID.Value);

                    if (!_DefsPriceCache.ContainsKey(key))
                    {
                        List<DbMenuItemPrice> defs = ReadMenuItemPricesByDef(revCtrID, menuItemDefID);
                        _DefsPriceCache.Add(key, defs);
                    }
                    return _DefsPriceCache[key];
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }
            else
            {
                return ReadMenuItemPricesByDef(revCtrID, menuItemDefID);
            }
        }

        public List<DbScreenLookup> ReadAllScreenLookupsCached(Int32 revCtrID, Int32 sluType, Int32 wsDeviceType)
        {
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    // wsDeviceType is not part of the key, so the list cached by the first call
                    // for a (revCtrID, sluType) pair is returned to later calls whatever
                    // wsDeviceType they pass.
                    String key = FormatRvcKey(revCtrID, sluType);

                    if (!_SluCache.ContainsKey(key))
                    {
                        List<DbScreenLookup> def = ReadAllScreenLookups(revCtrID, sluType, wsDeviceType);
                        _SluCache.Add(key, def);
                    }
                    
                    return _SluCache[key];
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }
            else
            {
                return ReadAllScreenLookups(revCtrID, sluType, wsDeviceType);
            }
        }

        public List<DbRequiredCondiment> ReadRequiredCondimentsByMiClassIDCached(Int32 revCtrID, MenuItemClassID menuItemClassID)
        {
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    // Same lazy pattern, keyed on revCtrID and the menu item class id.
                    String key = FormatRvcKey(revCtrID, menuItemClassID.Value);

                    if (!_ReqCondByMiClassCache.ContainsKey(key))
                    {
                        List<DbRequiredCondiment> def = ReadRequiredCondimentsByMiClassID(revCtrID, menuItemClassID);
                        _ReqCondByMiClassCache.Add(key, def);
                    }

                    return _ReqCondByMiClassCache[key];
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }
            else
            {
                return ReadRequiredCondimentsByMiClassID(revCtrID, menuItemClassID);
            }
        }

        public Int32 ReadMenuItemMasterObjNumByIDCached(DbKey.MenuItemMasterID menuItemMasterID)
        {
            if (m_EnableDbCache && System.Threading.Monitor.TryEnter(_cacheLock))
            {
                try
                {
                    // The map is keyed by master id alone, with no rvc, matching what
                    // ReadAllMenuItemMasters fills.
                    Int64 key = menuItemMasterID.Value;

                    if (!_MasterIDToObjNum.ContainsKey(key))
                    {
                        DbMenuItemMaster master = ReadMenuItemMasterByID(menuItemMasterID);
                        if (master == null)
                        {
                            // A missing master returns -1 and isn't cached, so each later lookup
                            // for it reads again.
                            return -1;
                        }
                        _MasterIDToObjNum.Add(key, master.ObjectNumber);
                    }

                    return  _MasterIDToObjNum[key];
                }
                finally
                {
                    System.Threading.Monitor.Exit(_cacheLock);
                }
            }
            else
            {
                // Without caching, or with the lock busy, every call reads the master row and
                // applies the same -1 rule.
                DbMenuItemMaster obj = ReadMenuItemMasterByID(menuItemMasterID);
                if (obj == null)
                {
                    return -1;
                }
                return obj.ObjectNumber;
            }
        }

        /// <summary>
        /// Rebuilds the menu item definition cache by master for the given RevCtrID.
        /// </summary>
        public void SeedMasterDefCache(Int32 revCtrID)
        {
            // Blocks on the lock for the whole rebuild; nested TryEnter calls made by
            // ReadAllMenuItemDefinitions on this thread still succeed because Monitor is
            // reentrant.
            lock (_cacheLock)
            {
                LogUtils.LogDetailFlow(String.Format("Started seeding of Menu Item Definition cache for RevCtrID {0}", revCtrID), LOG_ZONE_INDEX.LOG_ZONE_INDEX_DATA_ACCESS_LAYER);
                // This clear and the adds below run under _cacheLock, like the other
                // accesses to _MasterDefsCache.
                _MasterDefsCache.Clear();
                // Seeds from the per-slot definitions chosen by ancestry, grouping them under each
                // master's FormatRvcKey key.
                foreach (DbMenuItemDefinition def in ReadAllMenuItemDefinitions(revCtrID))
                {
                    // Definitions whose master fails validation are skipped, including any served
                    // from the id cache.
                    if (ValidateMenuItemMaster(def.MenuItemMasterID) != null)
                    {
                        String key = FormatRvcKey(revCtrID, def.MenuItemMasterID.Value);
                        if (!_MasterDefsCache.ContainsKey(key))
                        {
                            _MasterDefsCache[key] = new List<DbMenuItemDefinition>();
                        }
                        _MasterDefsCache[key].Add(def);
                    }
                }
                LogUtils.LogDetailFlow(String.Format("Completed seeding of Menu Item Definition cache for RevCtrID {0}", revCtrID), LOG_ZONE_INDEX.LOG_ZONE_INDEX_DATA_ACCESS_LAYER);
            }
        }

        #endregion

    }
}
