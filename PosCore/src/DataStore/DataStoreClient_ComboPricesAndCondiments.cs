/*
 * Reads combo prices, required condiments, menu levels and condiment sets from the data store and
 * turns raw table rows into Db* objects kept in a per-type object cache. Each reader first hands
 * off to its interceptor delegate when one is set. Otherwise it tries the cache, and only then
 * builds a filter and sort list, logs the request and reads the store, using either the direct or
 * the standard read depending on _LiveDatabaseReads. Rows are matched to cached objects by key, so
 * repeated reads under the same revenue center return the same instances, and new rows are wrapped
 * and added to the cache. Every store read opens with AllocateResult and ends with
 * ProcessOperationComplete, and reports success, failure or an exception in between.
 */
using System;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>Database store client</summary>
    public partial class DataStoreClient
    {
        #region -- ReadAllComboGroupMenuItemPrices --

        /// <summary>
        ///  Obtain the combo group menu item prices
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <returns></returns>
        public List<DbComboGroupMenuItemPrice> ReadAllComboGroupMenuItemPrices(int revCtrID)
        {
            //interceptor
            if (ReadAllComboGroupMenuItemPricesInterceptor != null)
            {
                // When an interceptor is set, its result is returned as is. The cache, logging,
                // store read and result reporting below are all skipped.
                return ReadAllComboGroupMenuItemPricesInterceptor(revCtrID);
            }

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbComboGroupMenuItemPrice), revCtrID);
            // A non-null list lets the call be answered without touching the store. A null list
            // means the full read below runs.
            if (cachedObjs != null)
            {
                // Copying into a new typed list means a caller who adds or removes items changes
                // only its own list, not cachedObjs. The objects themselves stay shared with the
                // cache.
                List<DbComboGroupMenuItemPrice> results = new List<DbComboGroupMenuItemPrice>(cachedObjs.Count);
                // The typed foreach variable casts each element to DbComboGroupMenuItemPrice, so
                // every entry cached under this type key has to be one.
                foreach (DbComboGroupMenuItemPrice o in cachedObjs)
                {
                    results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            // details carries the record type, function name and arguments to LogAccessor and to
            // the ProcessOperation calls, which use it to report on this read.
            details.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
            details.Function = "ReadAllComboGroupMenuItemPrices";

            // The filter stays empty, so every COMBO_GROUP_DETAIL_PRICE row under the hierarchy
            // structure of revCtrID is requested.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);

            // The store is read by hierarchy structure rather than by revenue center, so the id is
            // converted here. The cache calls below still key on revCtrID.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // Each constant is appended only when it is non-empty, with OnBeforeRead ahead of
            // OnAfterRead. If both are empty, the store gets no sort columns.
            if (Constants._DataStore_OnBeforeRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnBeforeRead);
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            // Logging happens before the read, so the request is recorded even if the read then
            // throws.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            // The list is created outside the try, so the rows gathered before an exception can
            // still be returned from the catch.
            List<DbComboGroupMenuItemPrice> result = new List<DbComboGroupMenuItemPrice>();
            try
            {
                BinaryDataSet bds = null;
                // When _LiveDatabaseReads is set, the Direct read is used. Otherwise the regular
                // ReadRecords path runs, with the same table, hierarchy, filter and sort.
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_DETAIL_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_DETAIL_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                // A null result is replaced by an empty data set for the same table, so the column
                // lookup and loop run over zero rows instead of failing. The method then returns
                // an empty list and still marks the cache complete.
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_DETAIL_PRICE_TABLENAME);
                }
                // The key column index is looked up by name once and reused for every row.
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_DETAIL_PRICE_FIELDNAME_ComboGroupDetailPriceID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    // The primary key is read as a 64-bit value and becomes the cache key, which
                    // lets fresh rows be matched with objects cached earlier.
                    long recordKey = bds.GetInt64(iRow, colID);
                    // Reusing a cached instance keeps one object per key and revenue center. For
                    // example, if key 42 was cached by an earlier read, row 42 adds that same
                    // object and no new wrapper is built.
                    DbComboGroupMenuItemPrice obj = FindCachedObjectById(typeof(DbComboGroupMenuItemPrice), (int)revCtrID, recordKey) as DbComboGroupMenuItemPrice;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        // Only rows not yet cached are parsed into a raw record and wrapped. The
                        // new object is cached under the same type, revCtrID and key used in the
                        // lookup above.
                        COMBO_GROUP_DETAIL_PRICE rec = new COMBO_GROUP_DETAIL_PRICE(bds, iRow);
                        obj = DbComboGroupMenuItemPrice.Create(this, rec.ComboGroupDetailPriceID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbComboGroupMenuItemPrice), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                // The exception is reported through details and the partial list is returned. The
                // finally block still runs ProcessOperationComplete before that return, and
                // objects cached from earlier rows stay in the cache.
                ProcessOperationException(details, x);
                return result;
            }
            finally
            {
                // This runs on success, on exception and on the early return alike, closing the
                // operation that AllocateResult opened.
                ProcessOperationComplete(details);
            }
            // Marking the cache complete for this revenue center lets later ReadAllRecords calls
            // return the cached list instead of going to the store. It is reached only when the
            // read did not throw, as the catch above returns early.
            SetCacheComplete(typeof(DbComboGroupMenuItemPrice), (int)revCtrID);
            return result;
        }

        #endregion ReadAllComboGroupMenuItemPrices

        #region -- ReadComboSidePriceByID --

        /// <summary>
        ///  Obtain the combo side price
        /// </summary>
        /// <param name="comboGroupPriceID"></param>
        /// <returns></returns>
        public DbComboSidePrice ReadComboSidePriceByID(DbKey.ComboGroupPriceID comboGroupPriceID)
        {
            //interceptor
            if (ReadComboSidePriceByIDInterceptor != null)
            {
                // When the interceptor is set, its result is returned without any caching, logging
                // or store access.
                return ReadComboSidePriceByIDInterceptor(comboGroupPriceID);
            }

            //Non-Revision Controlled Cache Metrics
            int revCtrID1 = 0;

            //Cache Hit
            DbComboSidePrice bo = FindCachedObjectById(typeof(DbComboSidePrice), revCtrID1, (int)comboGroupPriceID) as DbComboSidePrice;
            // Single-record lookups cache under revenue center 0. They therefore find only objects
            // cached with 0, not those cached by ReadComboSidePriceBySideID or
            // ReadAllComboSidePrices under another revCtrID. A hit returns at once, with no
            // logging or store access.
            if (bo != null)
            {
                return bo;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbComboSidePrice;
            details.Function = "ReadComboSidePriceByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            // The key is logged as a long, while the filter below matches it as Int32 on
            // ComboGroupPriceID.
            details.Arguments.Add("comboGroupPriceID", (long)comboGroupPriceID);
            // The filter holds only the key. ReadOneRecord gets no hierarchy id and no sort order,
            // so sortOrder goes unused in this method.
            filter.Add(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_FIELDNAME_ComboGroupPriceID, TypeCode.Int32, (int)comboGroupPriceID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            try
            {
                BinaryDataSet bds = null;
                // _LiveDatabaseReads picks the direct single-record read over the standard one, in
                // the same way as in the list readers.
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadOneRecordDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, filter);
                else bds = m_DbDataStore.ReadOneRecord(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, filter);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME);
                }
                // Only row 0 is used, and any further rows are ignored. An empty set leaves bo
                // null.
                if (bds.Rows > 0)
                {
                    COMBO_GROUP_PRICE rec = new COMBO_GROUP_PRICE(bds, 0);
                    bo = DbComboSidePrice.Create(this, rec.ComboGroupPriceID, rec);
                    // The object is cached under revenue center 0 and its own ComboGroupPriceID,
                    // matching the key used by the lookup at the top.
                    AddCachedObjectById(typeof(DbComboSidePrice), revCtrID1, rec.ComboGroupPriceID, bo);
                }

                // A missing row is reported as ObjectNotFound against the COMBO_GROUP_PRICE raw
                // file, and null is returned to the caller.
                if (bo == null)
                {
                    ProcessOperationFailure(details, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_PRICE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception x)
            {
                // After an exception, bo is returned as last assigned. That is null if the throw
                // came before Create, otherwise the new object.
                ProcessOperationException(details, x);
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            return bo;
        }

        #endregion ReadComboSidePriceByID

        #region -- ReadComboSidePriceBySideID --

        /// <summary>
        ///  obtain the combo side price's by id
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <param name="comboSideid"></param>
        /// <returns></returns>
        public List<DbComboSidePrice> ReadComboSidePriceBySideID(int revCtrID, DbKey.ComboSideID comboSideid)
        {
            //interceptor
            if (ReadComboSidePriceBySideIDInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadComboSidePriceBySideIDInterceptor(revCtrID, comboSideid);
            }

            // The predicate is used only on the cache path. The store path filters on ComboSideID
            // instead, so both paths select the rows of the same side.
            Func<DbComboSidePrice, bool> predicate = (x) =>
            {
                return x.ComboSideID == comboSideid;
            };

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbComboSidePrice), revCtrID);
            // A cached list for revCtrID is filtered in memory. For example, cached prices with
            // side ids 10, 10 and 12 give two results for side 10 and no store read. The as cast
            // skips entries of any other type instead of throwing.
            if (cachedObjs != null)
            {
                List<DbComboSidePrice> results = new List<DbComboSidePrice>();
                foreach (DbRecordBase rb in cachedObjs)
                {
                    DbComboSidePrice o = rb as DbComboSidePrice;
                    if (o != null && predicate(o))
                        results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbComboSidePrice;
            details.Function = "ReadComboSidePriceBySideID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);
            details.Arguments.Add("comboSideid", (long)comboSideid);
            // The filter matches ComboSideID as Int32, so only this side's COMBO_GROUP_PRICE rows
            // come back from the store.
            filter.Add(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_FIELDNAME_ComboSideID, TypeCode.Int32, (int)comboSideid);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (Constants._DataStore_OnBeforeRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnBeforeRead);
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            List<DbComboSidePrice> result = new List<DbComboSidePrice>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME);
                }
                // The cache key is ComboGroupPriceID, not the side id. Objects cached here are
                // therefore found again by ReadAllComboSidePrices under the same revCtrID.
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_FIELDNAME_ComboGroupPriceID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    long recordKey = bds.GetInt64(iRow, colID);
                    DbComboSidePrice obj = FindCachedObjectById(typeof(DbComboSidePrice), (int)revCtrID, recordKey) as DbComboSidePrice;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        COMBO_GROUP_PRICE rec = new COMBO_GROUP_PRICE(bds, iRow);
                        obj = DbComboSidePrice.Create(this, rec.ComboGroupPriceID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbComboSidePrice), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                // Unlike the unfiltered readers, the catch does not return. Control falls through
                // to return whatever rows were gathered.
                ProcessOperationException(details, x);
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            // The cache is not marked complete here, because only one side's rows were read.
            // Marking it would let ReadAllComboSidePrices return just this side's prices.
            return result;
        }

        #endregion ReadComboSidePriceBySideID

        #region -- ReadAllComboSidePrices --

        /// <summary>
        ///  Obtain the combo side price's
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <returns></returns>
        public List<DbComboSidePrice> ReadAllComboSidePrices(int revCtrID)
        {
            //interceptor
            if (ReadAllComboSidePricesInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadAllComboSidePricesInterceptor(revCtrID);
            }

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbComboSidePrice), revCtrID);
            // The same cached list also serves ReadComboSidePriceBySideID. The typed foreach casts
            // every entry to DbComboSidePrice.
            if (cachedObjs != null)
            {
                List<DbComboSidePrice> results = new List<DbComboSidePrice>(cachedObjs.Count);
                foreach (DbComboSidePrice o in cachedObjs)
                {
                    results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbComboSidePrice;
            details.Function = "ReadAllComboSidePrices";

            // With an empty filter, all COMBO_GROUP_PRICE rows for the hierarchy are read, unlike
            // the ComboSideID filter in ReadComboSidePriceBySideID.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (Constants._DataStore_OnBeforeRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnBeforeRead);
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            List<DbComboSidePrice> result = new List<DbComboSidePrice>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME, hierStrucID, filter, sortOrder);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_TABLENAME);
                }
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.COMBO_GROUP_PRICE_FIELDNAME_ComboGroupPriceID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    long recordKey = bds.GetInt64(iRow, colID);
                    // Objects cached earlier by ReadComboSidePriceBySideID under this revCtrID are
                    // reused here rather than wrapped again.
                    DbComboSidePrice obj = FindCachedObjectById(typeof(DbComboSidePrice), (int)revCtrID, recordKey) as DbComboSidePrice;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        COMBO_GROUP_PRICE rec = new COMBO_GROUP_PRICE(bds, iRow);
                        obj = DbComboSidePrice.Create(this, rec.ComboGroupPriceID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbComboSidePrice), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(details, x);
                // The early return skips SetCacheComplete, so after a failed read the type stays
                // incomplete and the next call goes back to the store.
                return result;
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            // Marking DbComboSidePrice complete for revCtrID lets both this method and
            // ReadComboSidePriceBySideID answer from the cache from now on.
            SetCacheComplete(typeof(DbComboSidePrice), (int)revCtrID);
            return result;
        }

        #endregion ReadAllComboSidePrices

        #region -- ReadRequiredCondimentsByMiClassID --

        /// <summary>
        ///  Obtain collection of required condiment's by class id
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <param name="menuItemClassID"></param>
        /// <returns></returns>
        public List<DbRequiredCondiment> ReadRequiredCondimentsByMiClassID(int revCtrID, DbKey.MenuItemClassID menuItemClassID)
        {
            //interceptor
            if (ReadRequiredCondimentsByMiClassIDInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadRequiredCondimentsByMiClassIDInterceptor(revCtrID, menuItemClassID);
            }

            // The predicate compares MenuItemClassID, mirroring the store filter below, so the
            // cache path and the store path return the same class's rows.
            Func<DbRequiredCondiment, bool> predicate = (x) =>
            {
                return x.MenuItemClassID == menuItemClassID;
            };

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbRequiredCondiment), revCtrID);
            // A cached list for revCtrID is filtered in memory, and the as cast skips entries of
            // any other type.
            if (cachedObjs != null)
            {
                List<DbRequiredCondiment> results = new List<DbRequiredCondiment>();
                foreach (DbRecordBase rb in cachedObjs)
                {
                    DbRequiredCondiment o = rb as DbRequiredCondiment;
                    if (o != null && predicate(o))
                        results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbRequiredCondiment;
            details.Function = "ReadRequiredCondimentsByMiClassID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);
            details.Arguments.Add("menuItemClassID", (long)menuItemClassID);
            // The filter matches MenuItemClassID as Int32, limiting the REQUIRED_CONDIMENT rows
            // read for this hierarchy.
            filter.Add(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_FIELDNAME_MenuItemClassID, TypeCode.Int32, (int)menuItemClassID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (Constants._DataStore_OnBeforeRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnBeforeRead);
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            List<DbRequiredCondiment> result = new List<DbRequiredCondiment>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME, hierStrucID, filter, sortOrder);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME);
                }
                // Rows are keyed by ReqdCndmntID. Objects cached here are therefore shared with
                // ReadAllRequiredCondiments for the same revCtrID.
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_FIELDNAME_ReqdCndmntID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    long recordKey = bds.GetInt64(iRow, colID);
                    DbRequiredCondiment obj = FindCachedObjectById(typeof(DbRequiredCondiment), (int)revCtrID, recordKey) as DbRequiredCondiment;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        REQUIRED_CONDIMENT rec = new REQUIRED_CONDIMENT(bds, iRow);
                        obj = DbRequiredCondiment.Create(this, rec.ReqdCndmntID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbRequiredCondiment), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                // The catch falls through to return the partial list, and no cache completion is
                // recorded for this filtered read.
                ProcessOperationException(details, x);
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            return result;
        }

        #endregion ReadRequiredCondimentsByMiClassID

        #region -- ReadAllRequiredCondiments --

        /// <summary>
        ///  Obtain the collection of required's condiments
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <returns></returns>
        public List<DbRequiredCondiment> ReadAllRequiredCondiments(int revCtrID)
        {
            //interceptor
            if (ReadAllRequiredCondimentsInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadAllRequiredCondimentsInterceptor(revCtrID);
            }

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbRequiredCondiment), revCtrID);
            // The same cached list backs ReadRequiredCondimentsByMiClassID. Here every entry is
            // cast to DbRequiredCondiment by the typed foreach.
            if (cachedObjs != null)
            {
                List<DbRequiredCondiment> results = new List<DbRequiredCondiment>(cachedObjs.Count);
                foreach (DbRequiredCondiment o in cachedObjs)
                {
                    results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbRequiredCondiment;
            details.Function = "ReadAllRequiredCondiments";

            // The filter stays empty, so every REQUIRED_CONDIMENT row under the hierarchy of
            // revCtrID is read.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (Constants._DataStore_OnBeforeRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnBeforeRead);
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            List<DbRequiredCondiment> result = new List<DbRequiredCondiment>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME, hierStrucID, filter, sortOrder);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_TABLENAME);
                }
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.REQUIRED_CONDIMENT_FIELDNAME_ReqdCndmntID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    long recordKey = bds.GetInt64(iRow, colID);
                    DbRequiredCondiment obj = FindCachedObjectById(typeof(DbRequiredCondiment), (int)revCtrID, recordKey) as DbRequiredCondiment;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        REQUIRED_CONDIMENT rec = new REQUIRED_CONDIMENT(bds, iRow);
                        obj = DbRequiredCondiment.Create(this, rec.ReqdCndmntID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbRequiredCondiment), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(details, x);
                // The early return leaves the type incomplete for this revenue center, so the next
                // call reads from the store again.
                return result;
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            // Once this completes, ReadRequiredCondimentsByMiClassID can answer for revCtrID from
            // memory as well.
            SetCacheComplete(typeof(DbRequiredCondiment), (int)revCtrID);
            return result;
        }

        #endregion ReadAllRequiredCondiments

        #region -- ReadMenuLevels --

        /// <summary>
        ///  Obtain the collection of menu levels
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <returns></returns>
        public List<DbMenuLevel> ReadMenuLevels(int revCtrID)
        {
            //interceptor
            if (ReadMenuLevelsInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadMenuLevelsInterceptor(revCtrID);
            }

            //cache hit
            List<DbRecordBase> cachedObjs = this.ReadAllRecords(typeof(DbMenuLevel), revCtrID);
            if (cachedObjs != null)
            {
                List<DbMenuLevel> results = new List<DbMenuLevel>(cachedObjs.Count);
                foreach (DbMenuLevel o in cachedObjs)
                {
                    results.Add(o);
                }
                return results;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbMenuLevel;
            details.Function = "ReadMenuLevels";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The literal is non-empty, so this branch always runs and menu levels are always
            // sorted by ObjectNumber first. OnAfterRead follows when it is non-empty. Unlike the
            // other list readers, OnBeforeRead is not used here.
            if ("ObjectNumber".Length > 0)
            {
                sortOrder.Add("ObjectNumber");
            }
            if (Constants._DataStore_OnAfterRead.Length > 0)
            {
                sortOrder.Add(Constants._DataStore_OnAfterRead);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            List<DbMenuLevel> result = new List<DbMenuLevel>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadRecordsDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.MENU_LEVEL_TABLENAME, hierStrucID, filter, sortOrder);
                else bds = m_DbDataStore.ReadRecords(Elmetor.PosCore.DataStore.RawRecords.Constants.MENU_LEVEL_TABLENAME, hierStrucID, filter, sortOrder);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.MENU_LEVEL_TABLENAME);
                }
                // Rows are keyed by MenuLevelID for the cache lookup and insert in the loop.
                int colID = bds.GetColIndexByName(Elmetor.PosCore.DataStore.RawRecords.Constants.MENU_LEVEL_FIELDNAME_MenuLevelID);
                for (int iRow = 0; iRow < bds.Rows; iRow++)
                {
                    long recordKey = bds.GetInt64(iRow, colID);
                    DbMenuLevel obj = FindCachedObjectById(typeof(DbMenuLevel), (int)revCtrID, recordKey) as DbMenuLevel;
                    if (obj != null)
                    {
                        result.Add(obj);
                    }
                    else
                    {
                        MENU_LEVEL rec = new MENU_LEVEL(bds, iRow);
                        obj = DbMenuLevel.Create(this, rec.MenuLevelID, rec);
                        result.Add(obj);
                        AddCachedObjectById(typeof(DbMenuLevel), (int)revCtrID, recordKey, obj);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(details, x);
                // The early return skips marking DbMenuLevel complete, so a failed read is retried
                // against the store on the next call.
                return result;
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            // Later ReadMenuLevels calls for revCtrID return copies of this cached list, in the
            // order in which the objects were cached.
            SetCacheComplete(typeof(DbMenuLevel), (int)revCtrID);
            return result;
        }

        #endregion ReadMenuLevels

        #region -- ReadCondimentSetByID --

        /// <summary>
        ///  Obtain the condiment's set
        /// </summary>
        /// <param name="condimentSetID"></param>
        /// <returns></returns>
        public DbCondimentSet ReadCondimentSetByID(DbKey.CondimentSetID condimentSetID)
        {
            //interceptor
            if (ReadCondimentSetByIDInterceptor != null)
            {
                // When the interceptor is set, its result is returned directly, and neither the
                // cache nor the store is consulted.
                return ReadCondimentSetByIDInterceptor(condimentSetID);
            }

            //Non-Revision Controlled Cache Metrics
            int revCtrID1 = 0;

            //Cache Hit
            DbCondimentSet bo = FindCachedObjectById(typeof(DbCondimentSet), revCtrID1, (long)condimentSetID) as DbCondimentSet;
            // Condiment sets are cached under revenue center 0 with a long key. A hit returns the
            // cached object at once.
            if (bo != null)
            {
                return bo;
            }

            //collect details about this transaction
            DataStoreResult details = AllocateResult();
            details.DbRecordType = DbRecordType.DbCondimentSet;
            details.Function = "ReadCondimentSetByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();

            details.Arguments.Add("condimentSetID", (long)condimentSetID);
            // The filter matches the key as Int64, whereas ReadComboSidePriceByID matches its key
            // as Int32.
            filter.Add(Elmetor.PosCore.DataStore.RawRecords.Constants.CONDIMENT_SET_FIELDNAME_CondimentSetID, TypeCode.Int64, (long)condimentSetID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(details);
            }
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) bds = m_DbDataStore.ReadOneRecordDirect(Elmetor.PosCore.DataStore.RawRecords.Constants.CONDIMENT_SET_TABLENAME, filter);
                else bds = m_DbDataStore.ReadOneRecord(Elmetor.PosCore.DataStore.RawRecords.Constants.CONDIMENT_SET_TABLENAME, filter);
                if (bds == null)
                {
                   bds = m_DbDataStore.EmptyBDS(Elmetor.PosCore.DataStore.RawRecords.Constants.CONDIMENT_SET_TABLENAME);
                }
                // Only the first row is wrapped and cached, under revenue center 0 and the
                // record's own CondimentSetID.
                if (bds.Rows > 0)
                {
                    CONDIMENT_SET rec = new CONDIMENT_SET(bds, 0);
                    bo = DbCondimentSet.Create(this, rec.CondimentSetID, rec);
                    AddCachedObjectById(typeof(DbCondimentSet), revCtrID1, rec.CondimentSetID, bo);
                }

                if (bo == null)
                {
                    // No matching row is reported as ObjectNotFound for the CONDIMENT_SET raw
                    // file, and the method returns null.
                    ProcessOperationFailure(details, DataStoreStatus.ObjectNotFound, null, RawFileType.CONDIMENT_SET);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception x)
            {
                // The exception is reported through details. bo stays as last assigned, normally
                // null, and is returned after ProcessOperationComplete runs.
                ProcessOperationException(details, x);
            }
            finally
            {
                ProcessOperationComplete(details);
            }
            return bo;
        }

        #endregion ReadCondimentSetByID

    }
}
