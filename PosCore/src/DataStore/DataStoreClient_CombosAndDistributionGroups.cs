/*
 * Loads distribution groups, their order-device links, combo meals and combo groups from the data
 * store and wraps each row in a Db record object. Every public reader first hands off to an
 * optional interceptor delegate. Otherwise it checks the per-revenue-center object cache, builds a
 * filter and optional sort index, and reads either directly from the database or through the
 * normal store path, depending on `_LiveDatabaseReads`. Each store access is bracketed by
 * `AllocateResult`, an optional `LogAccessor`, and one of the `ProcessOperation*` calls, with
 * `ProcessOperationComplete` always last. The read-all methods mark a cache partition complete
 * only after a read that raised no exception, so later calls can skip the store.
 */
namespace Elmetor.PosCore.DataStore
{
    using Elmetor.DataStore;
    using Elmetor.EGatewayHandlerCommon;
    using Elmetor.ExceptionLogger;
    using Elmetor.GeneralUtilities;
    using Elmetor.PosCore;
    using Elmetor.PosCore.DataDict;
    using Elmetor.PosCore.DataStore.DbRecords;
    using Elmetor.PosCore.DataStore.RawRecords;
    using Elmetor.PosCore.Paths;
    using Elmetor.PosCore.TypeSrc;
    using Elmetor.PosCore.TypeSrc.Attributes;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns every distribution group whose HierStrucID column equals `hierStrucID`, reusing
        /// cached objects where their IDs are already known. The result is never null; a missing
        /// table result or a handled exception yields an empty or partial list.
        /// </summary>
        public List<DbDistributionGroup> ReadDistributionGroups(DbKey.HierStrucID hierStrucID)
        {
            // A non-null interceptor replaces the whole read, so no cache, logging or store access
            // happens on that path.
            if (this.ReadDistributionGroupsInterceptor != null)
            {
                return this.ReadDistributionGroupsInterceptor(hierStrucID);
            }
            // The cache partition key is fixed at 0 rather than derived from a revenue center, so
            // groups read here share one partition regardless of which `hierStrucID` was asked
            // for.
            int hierStrucIDnLocal = 0;
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbDistributionGroup;
            accessorResult.Function = "ReadDistributionGroups";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes1 = new List<string>();
            // The same ID is recorded twice: once in the result arguments for logging and
            // diagnostics, and once as the Int64 filter the store applies to the HierStrucID
            // column.
            accessorResult.Arguments.Add("hierStrucID", (long)hierStrucID);
            filter.Add("HierStrucID", TypeCode.Int64, (long)hierStrucID);
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            List<DbDistributionGroup> workList = new List<DbDistributionGroup>();
            try
            {
                BinaryDataSet bds;
                // With live reads on, the `Direct` variant is used; otherwise the ordinary
                // `ReadRecords` path serves the request. Both take the same table name and filter.
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadRecordsDirect("DISTRIBUTION_GROUP", filter);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("DISTRIBUTION_GROUP", filter);
                }
                // A null data set is replaced with an empty one for the same table, so the column
                // lookup and loop below run safely with zero rows instead of dereferencing null.
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("DISTRIBUTION_GROUP");
                }
                // The ID column position is resolved once by name and reused for every row, so
                // each row costs only an indexed read.
                int staticIdIndex = bds.GetColIndexByName("DistributionGroupID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    // When an object with this ID is already cached in partition 0, that instance
                    // is returned instead of a new one. Callers therefore share one object per ID,
                    // and the raw row is not parsed again.
                    DbDistributionGroup record = this.FindCachedObjectById(typeof(DbDistributionGroup), hierStrucIDnLocal, objectId) as DbDistributionGroup;
                    if (record != null)
                    {
                        workList.Add(record);
                        continue;
                    }
                    DISTRIBUTION_GROUP rawRecord = new DISTRIBUTION_GROUP(bds, i);
                    record = DbDistributionGroup.Create(this, rawRecord.DistributionGroupID, rawRecord);
                    workList.Add(record);
                    // Newly built records go into the cache under the same partition and ID used
                    // for the lookup above, so a later read of the same row finds them.
                    this.AddCachedObjectById(typeof(DbDistributionGroup), hierStrucIDnLocal, objectId, record);
                }
                // Success is reported only after every row has been converted; an exception from
                // any row skips this and goes to the catch.
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // If `ProcessOperationException` returns normally, execution continues to the
                // return below with whatever records were added before the failure.
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            // `finally` has already called `ProcessOperationComplete` by this point, whether the
            // read succeeded or failed.
            return workList;
        }

        /// <summary>
        /// Returns all distribution groups for a revenue center, sorted by ObjectNumber. It serves
        /// them from the cache when that partition was previously marked complete, and otherwise
        /// loads them and marks it complete.
        /// </summary>
        public List<DbDistributionGroup> ReadDistributionGroupsRvc(int revCtrID)
        {
            if (this.ReadDistributionGroupsRvcInterceptor != null)
            {
                return this.ReadDistributionGroupsRvcInterceptor(revCtrID);
            }
            // `ReadAllRecords` returns non-null only for a partition already flagged complete by
            // `SetCacheComplete`. Example: after one successful call for revenue center 7, a
            // second call for 7 returns a fresh list from the cache without touching the store.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbDistributionGroup), revCtrID);
            if (cachedList != null)
            {
                List<DbDistributionGroup> results = new List<DbDistributionGroup>(cachedList.Count);
                // The foreach casts every cached entry to `DbDistributionGroup`, so this path
                // relies on the partition holding only that type. A new list is returned so
                // callers can modify it without altering the cache.
                foreach (DbDistributionGroup item in cachedList)
                {
                    results.Add(item);
                }
                return results;
            }
            // These two flags are constant expressions. The first evaluates to true and the second
            // to false, so the index list below always ends up as just "ObjectNumber".
            bool _IsObjectNumberSorted = "ObjectNumber".Length != 0;
            bool _IsNameRankSorted = "" != "";
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbDistributionGroup;
            accessorResult.Function = "ReadDistributionGroupsRvc";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            // The revenue center is mapped to its hierarchy-structure ID for the store query. The
            // cache, however, stays keyed by `revCtrID` itself.
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            // Adding "ObjectNumber" to `indexes` asks the store to return rows ordered by that
            // column, and the result list keeps that order.
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            List<DbDistributionGroup> workList = new List<DbDistributionGroup>();
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    // No column filter is added here, so `filter` is empty. The hierarchy ID
                    // passed alongside it scopes the read to this revenue center.
                    bds = this.m_DbDataStore.ReadRecordsDirect("DISTRIBUTION_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("DISTRIBUTION_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("DISTRIBUTION_GROUP");
                }
                int staticIdIndex = bds.GetColIndexByName("DistributionGroupID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    // Each row is checked against the revenue-center partition, so objects already
                    // loaded by a single-ID read are reused rather than duplicated.
                    DbDistributionGroup record = this.FindCachedObjectById(typeof(DbDistributionGroup), revCtrID, objectId) as DbDistributionGroup;
                    if (record != null)
                    {
                        workList.Add(record);
                        continue;
                    }
                    DISTRIBUTION_GROUP rawRecord = new DISTRIBUTION_GROUP(bds, i);
                    record = DbDistributionGroup.Create(this, rawRecord.DistributionGroupID, rawRecord);
                    workList.Add(record);
                    // New records are cached under `revCtrID` and the row's DistributionGroupID.
                    this.AddCachedObjectById(typeof(DbDistributionGroup), revCtrID, objectId, record);
                }
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // Returning from `catch` still runs the `finally` block, but it bypasses
                // `SetCacheComplete`. A failed or partial load is therefore never marked complete,
                // and the next call reads the store again.
                this.ProcessOperationException(accessorResult, exception);
                return workList;
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            // Reached only after the try block finished without an exception. From here on,
            // `ReadAllRecords` serves this type and revenue center from the cache.
            this.SetCacheComplete(typeof(DbDistributionGroup), revCtrID);
            return workList;
        }

        /// <summary>
        /// Returns the order-device rows linked to one distribution group. This reader has no
        /// cache, so each call goes to the store and builds new objects for every row.
        /// </summary>
        public List<DbDistributionGrpOrdDvcs> ReadDistributionGrpOrdDvcList(int distributionGroupID)
        {
            if (this.ReadDistributionGrpOrdDvcListInterceptor != null)
            {
                return this.ReadDistributionGrpOrdDvcListInterceptor(distributionGroupID);
            }
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbDistributionGrpOrdDvcs;
            accessorResult.Function = "ReadDistributionGrpOrdDvcList";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("distributionGroupID", distributionGroupID);
            filter.Add("DistributionGroupID", TypeCode.Int32, distributionGroupID);
            // Hierarchy ID 0 is passed, so the read is narrowed only by the DistributionGroupID
            // filter, not by any revenue-center scope.
            long hierStrucIDnLocal = 0L;
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            List<DbDistributionGrpOrdDvcs> workList = new List<DbDistributionGrpOrdDvcs>();
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadRecordsDirect("DISTRIBUTION_GRP_ORDER_DEVICES", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("DISTRIBUTION_GRP_ORDER_DEVICES", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("DISTRIBUTION_GRP_ORDER_DEVICES");
                }
                // The ID column is looked up by DistributionGroupID, which is the filtered key
                // shared by all returned rows rather than a per-row identity.
                int staticIdIndex = bds.GetColIndexByName("DistributionGroupID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    // Each row is wrapped without a cache lookup or insert, so repeated calls
                    // return distinct object instances for the same data.
                    DISTRIBUTION_GRP_ORDER_DEVICES rawRecord = new DISTRIBUTION_GRP_ORDER_DEVICES(bds, i);
                    DbDistributionGrpOrdDvcs record = DbDistributionGrpOrdDvcs.Create(this, rawRecord.DistributionGroupID, rawRecord);
                    workList.Add(record);
                }
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return workList;
        }

        /// <summary>
        /// Returns the combo with the given ID, or null when it is neither cached nor in the store,
        /// or when the read throws and the exception is handled.
        /// </summary>
        public DbCombo ReadComboMealByID(int revCtrID, DbKey.ComboID comboID)
        {
            if (this.ReadComboMealByIDInterceptor != null)
            {
                return this.ReadComboMealByIDInterceptor(0, comboID);
            }
            // The cache is checked first in the `revCtrID` partition. A hit returns immediately,
            // with no result allocation, logging or store call.
            DbCombo cachedRecord = this.FindCachedObjectById(typeof(DbCombo), revCtrID, (int)comboID) as DbCombo;
            if (cachedRecord != null)
            {
                return cachedRecord;
            }
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbCombo;
            accessorResult.Function = "ReadComboMealByID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("comboID", (int)comboID);
            // The store query filters only on ComboID and passes no hierarchy ID. The revenue
            // center is used here only as the cache partition for the record that is found.
            filter.Add("ComboID", TypeCode.Int32, (int)comboID);
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            DbCombo record = null;
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    // `ReadOneRecord` asks for a single record; only row 0 of the returned set is
                    // used.
                    bds = this.m_DbDataStore.ReadOneRecordDirect("COMBO", filter);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadOneRecord("COMBO", filter);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO");
                }
                // When the row exists, it is wrapped and cached by its ComboID, so the next call
                // with the same ID and revenue center returns from the cache check above.
                if (bds.Rows > 0)
                {
                    COMBO rawRecord = new COMBO(bds, 0);
                    record = DbCombo.Create(this, rawRecord.ComboID, rawRecord);
                    this.AddCachedObjectById(typeof(DbCombo), revCtrID, rawRecord.ComboID, record);
                }
                // An empty result is reported as `ObjectNotFound` through
                // `ProcessOperationFailure` instead of success, and the method still returns null.
                if (record == null)
                {
                    this.ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return record;
        }

        /// <summary>
        /// Looks up a combo by its object number within a revenue center, checking the
        /// object-number cache before querying the store. Null is returned when nothing matches.
        /// </summary>
        public DbCombo ReadComboMealByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadComboMealByNumInterceptor != null)
            {
                return this.ReadComboMealByNumInterceptor(revCtrID, objectNumber);
            }
            // Object number 0 returns null at once, before any cache lookup, logging or store
            // access; it is never treated as a real combo.
            if (objectNumber == 0)
            {
                return null;
            }
            // The cache here is searched by object number rather than ID, using the same
            // revenue-center partition as the ID readers.
            DbCombo cachedRecord = this.FindCachedObjectByObjectNumber(typeof(DbCombo), revCtrID, objectNumber) as DbCombo;
            if (cachedRecord != null)
            {
                return (cachedRecord as DbCombo);
            }
            // The sort flags are fixed, so `indexes` always contains exactly "ObjectNumber",
            // matching the column used in the filter below.
            bool _IsObjectNumberSorted = true;
            bool _IsNameRankSorted = false;
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbCombo;
            accessorResult.Function = "ReadComboMealByNum";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            accessorResult.Arguments.Add("objectNumber", objectNumber);
            // Rows are filtered on ObjectNumber and scoped by the revenue center's hierarchy ID.
            // If several rows matched, only the first, row 0, would be used.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            DbCombo record = null;
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadOneRecordDirect("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadOneRecord("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO");
                }
                // The found record is cached under its ComboID, not under the object number. It is
                // therefore available to `ReadComboMealByID` and the read-all methods for the same
                // revenue center.
                if (bds.Rows > 0)
                {
                    COMBO rawRecord = new COMBO(bds, 0);
                    record = DbCombo.Create(this, rawRecord.ComboID, rawRecord);
                    this.AddCachedObjectById(typeof(DbCombo), revCtrID, rawRecord.ComboID, record);
                }
                if (record == null)
                {
                    this.ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return record;
        }

        /// <summary>
        /// Returns all combos for a revenue center, ordered by ObjectNumber. A complete cache
        /// partition answers directly; otherwise a store read fills the cache and then marks it
        /// complete.
        /// </summary>
        public List<DbCombo> ReadAllComboMeals(int revCtrID)
        {
            if (this.ReadAllComboMealsInterceptor != null)
            {
                return this.ReadAllComboMealsInterceptor(revCtrID);
            }
            // A non-null result means an earlier successful full read already flagged this type
            // and revenue center complete.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbCombo), revCtrID);
            if (cachedList != null)
            {
                List<DbCombo> results = new List<DbCombo>(cachedList.Count);
                foreach (DbCombo item in cachedList)
                {
                    results.Add(item);
                }
                return results;
            }
            // Constant flags again: the first is true and the second false, so the only sort index
            // is "ObjectNumber".
            bool _IsObjectNumberSorted = "ObjectNumber".Length != 0;
            bool _IsNameRankSorted = "" != "";
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbCombo;
            accessorResult.Function = "ReadAllComboMeals";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            List<DbCombo> workList = new List<DbCombo>();
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadRecordsDirect("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO");
                }
                int staticIdIndex = bds.GetColIndexByName("ComboID");
                // Rows already cached by an earlier ID or number lookup are reused, so the list
                // mixes existing instances with newly created ones while keeping the store's row
                // order.
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    DbCombo record = this.FindCachedObjectById(typeof(DbCombo), revCtrID, objectId) as DbCombo;
                    if (record != null)
                    {
                        workList.Add(record);
                        continue;
                    }
                    COMBO rawRecord = new COMBO(bds, i);
                    record = DbCombo.Create(this, rawRecord.ComboID, rawRecord);
                    workList.Add(record);
                    this.AddCachedObjectById(typeof(DbCombo), revCtrID, objectId, record);
                }
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // A handled exception returns the rows built so far and skips `SetCacheComplete`
                // below, so the partition stays incomplete and will be reloaded.
                this.ProcessOperationException(accessorResult, exception);
                return workList;
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            // Runs only when the try block raised no exception. Later calls then take the
            // `ReadAllRecords` path above.
            this.SetCacheComplete(typeof(DbCombo), revCtrID);
            return workList;
        }

        /// <summary>
        /// Returns the combos whose MenuItemMasterObjNum equals the given value. It filters the
        /// cached set when the partition is complete, and otherwise queries the store with the same
        /// condition.
        /// </summary>
        public List<DbCombo> ReadComboDefsByMaster(int revCtrID, int menuItemMasterObjNum)
        {
            if (this.ReadComboDefsByMasterInterceptor != null)
            {
                return this.ReadComboDefsByMasterInterceptor(revCtrID, menuItemMasterObjNum);
            }
            // This predicate is applied only on the cache path. The store path expresses the same
            // condition as a `DataStoreFilter` on the MenuItemMasterObjNum column.
            Func<DbCombo, bool> where = delegate (DbCombo x) {
                return x.MenuItemMasterObjNum == menuItemMasterObjNum;
            };
            // Example: if the complete cache holds combos with master numbers 10, 12 and 10, a
            // call with 10 returns the first and third, in cache order.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbCombo), revCtrID);
            if (cachedList != null)
            {
                List<DbCombo> results = new List<DbCombo>();
                foreach (DbRecordBase rec in cachedList)
                {
                    DbCombo item = rec as DbCombo;
                    if ((item != null) && where(item))
                    {
                        results.Add(item);
                    }
                }
                return results;
            }
            bool _IsObjectNumberSorted = "ObjectNumber".Length != 0;
            bool _IsNameRankSorted = "" != "";
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbCombo;
            accessorResult.Function = "ReadComboDefsByMaster";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            accessorResult.Arguments.Add("menuItemMasterObjNum", menuItemMasterObjNum);
            // The store returns only combos for this master number within the revenue center's
            // hierarchy, ordered by ObjectNumber.
            filter.Add("MenuItemMasterObjNum", TypeCode.Int32, menuItemMasterObjNum);
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            // Unlike `ReadAllComboMeals`, this method never calls `SetCacheComplete`, because the
            // list holds only the matching subset. Found records are still cached by ID for later
            // single lookups.
            List<DbCombo> workList = new List<DbCombo>();
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadRecordsDirect("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("COMBO", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO");
                }
                // The ComboID column supplies the key for the per-row cache lookup and insert
                // below.
                int staticIdIndex = bds.GetColIndexByName("ComboID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    DbCombo record = this.FindCachedObjectById(typeof(DbCombo), revCtrID, objectId) as DbCombo;
                    if (record != null)
                    {
                        workList.Add(record);
                        continue;
                    }
                    COMBO rawRecord = new COMBO(bds, i);
                    record = DbCombo.Create(this, rawRecord.ComboID, rawRecord);
                    workList.Add(record);
                    this.AddCachedObjectById(typeof(DbCombo), revCtrID, objectId, record);
                }
                // Whether this succeeds or a handled exception occurs, the list built so far is
                // returned and the cache partition's completeness flag is left unchanged.
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return workList;
        }

        /// <summary>
        /// Returns the combo group with the given ID, cached per revenue center, or null when it is
        /// not found or the read throws and the exception is handled.
        /// </summary>
        public DbComboGroup ReadComboGroupByID(int revCtrID, DbKey.ComboGroupID comboGroupID)
        {
            if (this.ReadComboGroupByIDInterceptor != null)
            {
                return this.ReadComboGroupByIDInterceptor(0, comboGroupID);
            }
            // A cache hit in the `revCtrID` partition returns immediately without allocating a
            // result or logging.
            DbComboGroup cachedRecord = this.FindCachedObjectById(typeof(DbComboGroup), revCtrID, (int)comboGroupID) as DbComboGroup;
            if (cachedRecord != null)
            {
                return cachedRecord;
            }
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbComboGroup;
            accessorResult.Function = "ReadComboGroupByID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("comboGroupID", (int)comboGroupID);
            // The filter is on ComboGroupID alone, with no hierarchy scope, so the ID identifies
            // the row by itself.
            filter.Add("ComboGroupID", TypeCode.Int32, (int)comboGroupID);
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            DbComboGroup record = null;
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP", filter);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP", filter);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                // Only row 0 is used. It is wrapped and cached under its ComboGroupID so repeated
                // lookups hit the cache.
                if (bds.Rows > 0)
                {
                    COMBO_GROUP rawRecord = new COMBO_GROUP(bds, 0);
                    record = DbComboGroup.Create(this, rawRecord.ComboGroupID, rawRecord);
                    this.AddCachedObjectById(typeof(DbComboGroup), revCtrID, rawRecord.ComboGroupID, record);
                }
                // No row leads to an `ObjectNotFound` failure report and a null return, rather
                // than an exception to the caller.
                if (record == null)
                {
                    this.ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return record;
        }

        /// <summary>
        /// Finds a combo group by object number within a revenue center, using the object-number
        /// cache first and then a sorted, filtered store read.
        /// </summary>
        public DbComboGroup ReadComboGroupByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadComboGroupByNumInterceptor != null)
            {
                return this.ReadComboGroupByNumInterceptor(revCtrID, objectNumber);
            }
            // Object number 0 short-circuits to null, so no cache lookup, logging or store read
            // happens for it.
            if (objectNumber == 0)
            {
                return null;
            }
            // The cache lookup uses object number, while the record is inserted into the cache
            // below by ComboGroupID.
            DbComboGroup cachedRecord = this.FindCachedObjectByObjectNumber(typeof(DbComboGroup), revCtrID, objectNumber) as DbComboGroup;
            if (cachedRecord != null)
            {
                return (cachedRecord as DbComboGroup);
            }
            bool _IsObjectNumberSorted = true;
            bool _IsNameRankSorted = false;
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbComboGroup;
            accessorResult.Function = "ReadComboGroupByNum";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            accessorResult.Arguments.Add("objectNumber", objectNumber);
            // The ObjectNumber filter is combined with the revenue center's hierarchy ID. The
            // fixed "ObjectNumber" index orders any matches, and only the first is kept.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            DbComboGroup record = null;
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                // Caching by ComboGroupID makes a record found by number also reachable through
                // `ReadComboGroupByID` for the same revenue center.
                if (bds.Rows > 0)
                {
                    COMBO_GROUP rawRecord = new COMBO_GROUP(bds, 0);
                    record = DbComboGroup.Create(this, rawRecord.ComboGroupID, rawRecord);
                    this.AddCachedObjectById(typeof(DbComboGroup), revCtrID, rawRecord.ComboGroupID, record);
                }
                if (record == null)
                {
                    this.ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            return record;
        }

        /// <summary>
        /// Returns all combo groups for a revenue center in ObjectNumber order. A complete cache
        /// partition answers directly; otherwise a store read fills the cache and marks it
        /// complete.
        /// </summary>
        public List<DbComboGroup> ReadAllComboGroups(int revCtrID)
        {
            if (this.ReadAllComboGroupsInterceptor != null)
            {
                return this.ReadAllComboGroupsInterceptor(revCtrID);
            }
            // The cached entries are cast to `DbComboGroup` one by one and copied into a new list,
            // so the caller never receives the cache's own list.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbComboGroup), revCtrID);
            if (cachedList != null)
            {
                List<DbComboGroup> results = new List<DbComboGroup>(cachedList.Count);
                foreach (DbComboGroup item in cachedList)
                {
                    results.Add(item);
                }
                return results;
            }
            bool _IsObjectNumberSorted = "ObjectNumber".Length != 0;
            bool _IsNameRankSorted = "" != "";
            DataStoreResult accessorResult = this.AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbComboGroup;
            accessorResult.Function = "ReadAllComboGroups";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> indexes = new List<string>();
            accessorResult.Arguments.Add("revCtrID", revCtrID);
            long hierStrucIDnLocal = this.RevCtrID_To_HierStrucID(revCtrID);
            if (_IsObjectNumberSorted)
            {
                indexes.Add("ObjectNumber");
            }
            if (_IsNameRankSorted)
            {
                indexes.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(accessorResult);
            }
            List<DbComboGroup> workList = new List<DbComboGroup>();
            try
            {
                BinaryDataSet bds;
                if (this._LiveDatabaseReads)
                {
                    bds = this.m_DbDataStore.ReadRecordsDirect("COMBO_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                else
                {
                    bds = this.m_DbDataStore.ReadRecords("COMBO_GROUP", hierStrucIDnLocal, filter, indexes);
                }
                if (bds == null)
                {
                    bds = this.m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                // The ComboGroupID column is resolved once and used to key every cache lookup and
                // insert in the loop.
                int staticIdIndex = bds.GetColIndexByName("ComboGroupID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long objectId = bds.GetInt64(i, staticIdIndex);
                    DbComboGroup record = this.FindCachedObjectById(typeof(DbComboGroup), revCtrID, objectId) as DbComboGroup;
                    if (record != null)
                    {
                        workList.Add(record);
                        continue;
                    }
                    COMBO_GROUP rawRecord = new COMBO_GROUP(bds, i);
                    record = DbComboGroup.Create(this, rawRecord.ComboGroupID, rawRecord);
                    workList.Add(record);
                    this.AddCachedObjectById(typeof(DbComboGroup), revCtrID, objectId, record);
                }
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // On a handled exception the partial list is returned, and `SetCacheComplete` is
                // skipped so the next call retries the store.
                this.ProcessOperationException(accessorResult, exception);
                return workList;
            }
            finally
            {
                this.ProcessOperationComplete(accessorResult);
            }
            // Executes only after an exception-free load; from then on this type and revenue
            // center are answered from the cache.
            this.SetCacheComplete(typeof(DbComboGroup), revCtrID);
            return workList;
        }
    }
}
