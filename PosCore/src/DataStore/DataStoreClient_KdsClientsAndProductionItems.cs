/*
 * Loads KDS clients, production items, menu item production item links, KDS client production item
 * links, KDS controllers and KDS layout styles from the data store into typed Db record objects,
 * using one object cache keyed by record type, revCtrID and record ID. Each method first defers to
 * its interceptor delegate if one is set, then tries the cache, and only then reads from
 * m_DbDataStore. List reads turn each row into a raw record and then a Db record, reusing any
 * object already cached under the same key, and mark the type complete only after a read that did
 * not throw. Every database read is bracketed by AllocateResult, optional LogAccessor and
 * ProcessOperationComplete.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Base;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.LogManager;
using Elmetor.PosCore.ServicesController;

namespace Elmetor.PosCore.DataStore
{
    //
    // DataStore Client for
    //  DbKdsClient, DbProductionItem, DbMenuItemProductionItem, DbKdsClientProductionItem, DbKdsController, DbKdsLayoutStyle
    //
    public partial class DataStoreClient
    {
        #region "====== Method: ReadAllKdsClients"
        /// <summary>
        /// Returns every KDS client row for the property hierarchy node, ordered by ObjectNumber.
        /// The returned list is always a new List object, so callers may add or remove entries
        /// without changing the cache, but the record objects in it are shared with the cache and
        /// with every other caller.
        /// </summary>
        public List<DbKdsClient> ReadAllKdsClients()
        {
            // A set interceptor replaces the whole method: no cache lookup, logging, result
            // bookkeeping or cache update happens, and whatever it returns goes straight to the
            // caller.
            if (this.ReadAllKdsClientsInterceptor != null)
                return ReadAllKdsClientsInterceptor();

            // Zero serves only as the cache key for this type; the database read below uses the
            // property hierarchy node instead.
            int revCtrID = 0; // kds_client does not require RevCtr

            // Here a non-null list is taken as the answer and no database read happens; a null
            // list sends the call on to the read below.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbKdsClient), revCtrID);
            if (cachedList != null)
            {
                // Copying into a typed list casts each element, so the foreach throws
                // InvalidCastException if the cache slot holds an object of another type.
                // Presetting the capacity to the cached count avoids resizing during the copy.
                List<DbKdsClient> resultList = new List<DbKdsClient>(cachedList.Count);
                foreach (DbKdsClient record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            // The result object is only set up on the database path, so a cache hit writes no log
            // entry and makes none of the ProcessOperation calls.
            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsClient;

            result.Function = "ReadAllKdsClients";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            // Property-level records are read at the property's hierarchy node rather than one
            // mapped from a revenue center.
            Int64 hierStrucID = this.m_PropertyHierStrucID;

            // With "ObjectNumber" first and an empty second key, ordering ends up as the single
            // entry ["ObjectNumber"]; the length checks let either slot stay empty without adding
            // a blank column name to the ordering.
            string strOrderFirst = "ObjectNumber";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            // Logging happens after Function and any Arguments are filled in, so the log entry
            // describes the full request.
            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            // Declared before the try so the catch block can return whatever rows were converted
            // before a failure.
            var DbKdsClientList = new List<DbKdsClient>();
            try
            {
                BinaryDataSet dataRecords = null;
                // _LiveDatabaseReads picks the Direct variant of the read; both calls take the
                // same file type, hierarchy node, filter and ordering.
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.KDS_CLIENT.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.KDS_CLIENT.ToString(), hierStrucID, filter, ordering);
                }
                // A null read is replaced by an empty dataset of the same file type so the column
                // lookup and row count below still work; the loop then runs zero times, an empty
                // list is returned and the type is still marked complete.
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_CLIENT.ToString());
                }

                // The key column index is looked up once by name and reused for every row.
                int KeyColumn = dataRecords.GetColIndexByName("KdsClientID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    // An object cached earlier under this key is reused as it is, so each key maps
                    // to one object across calls; the current column values of this row are not
                    // applied to that object.
                    DbKdsClient DbKdsClientRecord = FindCachedObjectById(typeof(DbKdsClient), revCtrID, keyValue) as DbKdsClient;
                    if (DbKdsClientRecord != null)
                    {
                        DbKdsClientList.Add(DbKdsClientRecord);
                        continue;
                    }

                    // The raw record wraps row i of the dataset; Create then builds the typed
                    // record using the client ID taken from the raw record, and keyValue is used
                    // only for the cache lookups.
                    KDS_CLIENT rawDbKdsClientRecord = new KDS_CLIENT(dataRecords, i);
                    DbKdsClientRecord = DbKdsClient.Create(this, rawDbKdsClientRecord.KdsClientID, rawDbKdsClientRecord);
                    DbKdsClientList.Add(DbKdsClientRecord);
                    // Caching each new object at once means that if a later row throws, the
                    // objects built so far stay cached and the next call reuses them instead of
                    // building new ones.
                    AddCachedObjectById(typeof(DbKdsClient), revCtrID, keyValue, DbKdsClientRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is recorded against result and the partly filled list is returned;
                // the finally block still runs, but SetCacheComplete is skipped, so the next call
                // goes back to the database.
                ProcessOperationException(result, ex);
                return DbKdsClientList;
            }
            finally
            {
                // Runs on every path out of the try, including the early return in the catch
                // block.
                ProcessOperationComplete(result);
            }
            // The cache for this type is marked complete only after the loop, so the early return
            // at the top of the method serves the full list only once a database read has run.
            // This line is not reached after an exception, since the catch block returns early.
            SetCacheComplete(typeof(DbKdsClient), revCtrID);
            return DbKdsClientList;
        }
        #endregion
        #region "====== Method: ReadAllProductionItem"
        /// <summary>
        /// Follows the same flow as ReadAllKdsClients but is scoped to one revenue center: revCtrID
        /// is both part of the cache key and, through RevCtrID_To_HierStrucID, the source of the
        /// hierarchy node the read uses. Each revCtrID value has its own cache slot and completion
        /// mark, so loading one revenue center does not satisfy a call for another.
        /// </summary>
        public List<DbProductionItem> ReadAllProductionItem(int revCtrID)
        {
            // The interceptor receives the same revCtrID, and bypasses the cache for every revenue
            // center.
            if (this.ReadAllProductionItemInterceptor != null)
                return ReadAllProductionItemInterceptor(revCtrID);

            // The cache check is per revCtrID, so a completed list for revCtrID 3 does not answer
            // a call for revCtrID 5.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbProductionItem), revCtrID);
            if (cachedList != null)
            {
                List<DbProductionItem> resultList = new List<DbProductionItem>(cachedList.Count);
                foreach (DbProductionItem record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbProductionItem;

            result.Function = "ReadAllProductionItem";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            // Recorded so the logged request and any failure report show which revenue center was
            // asked for.
            result.Arguments.Add("revCtrID", revCtrID);
            // For example, calls for revCtrID 3 and 5 each read at the node
            // RevCtrID_To_HierStrucID returns for that value, and their objects are cached under
            // keys 3 and 5.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            string strOrderFirst = "ObjectNumber";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbProductionItemList = new List<DbProductionItem>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                // An empty dataset here gives an empty list that is still cached as complete for
                // this revCtrID.
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.PRODUCTION_ITEM.ToString());
                }

                int KeyColumn = dataRecords.GetColIndexByName("ProductionItemID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    // The lookup includes revCtrID, so a ProductionItemID read for two revenue
                    // centers is held under two separate cache keys.
                    DbProductionItem DbProductionItemRecord = FindCachedObjectById(typeof(DbProductionItem), revCtrID, keyValue) as DbProductionItem;
                    if (DbProductionItemRecord != null)
                    {
                        DbProductionItemList.Add(DbProductionItemRecord);
                        continue;
                    }

                    PRODUCTION_ITEM rawDbProductionItemRecord = new PRODUCTION_ITEM(dataRecords, i);
                    DbProductionItemRecord = DbProductionItem.Create(this, rawDbProductionItemRecord.ProductionItemID, rawDbProductionItemRecord);
                    DbProductionItemList.Add(DbProductionItemRecord);
                    // Cached under the same revCtrID used for the lookup above, keeping the lookup
                    // and store keys in step.
                    AddCachedObjectById(typeof(DbProductionItem), revCtrID, keyValue, DbProductionItemRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return DbProductionItemList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // The list for this revenue center is marked complete here, only after a read that did
            // not throw, so the cache check at the top can answer later calls.
            SetCacheComplete(typeof(DbProductionItem), revCtrID);
            return DbProductionItemList;
        }
        #endregion
        #region "====== Method: ReadAllMenuItemProductionItem"
        /// <summary>
        /// Reads the menu item production item rows with an empty filter into the cache slot for
        /// revCtrID 0, which is also the slot ReadAllMenuItemProductionItemByRvc uses when it is
        /// called with revCtrID 0.
        /// </summary>
        public List<DbMenuItemProductionItem> ReadAllMenuItemProductionItem()
        {
            if (this.ReadAllMenuItemProductionItemInterceptor != null)
                return ReadAllMenuItemProductionItemInterceptor();

            int revCtrID = 0; // menu_item_production_item does not require RevCtr

            // Because revCtrID is 0, a completed list left here by
            // ReadAllMenuItemProductionItemByRvc(0) would also answer this call, and the reverse.
            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbMenuItemProductionItem), revCtrID);
            if (cachedList != null)
            {
                List<DbMenuItemProductionItem> resultList = new List<DbMenuItemProductionItem>(cachedList.Count);
                foreach (DbMenuItemProductionItem record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbMenuItemProductionItem;

            result.Function = "ReadAllMenuItemProductionItem";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            Int64 hierStrucID = this.m_PropertyHierStrucID;

            string strOrderFirst = "";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbMenuItemProductionItemList = new List<DbMenuItemProductionItem>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString(), filter);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString(), filter);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString());
                }

                // The key column is MenuItemProdItemID, the same field the raw record passes to
                // Create below.
                int KeyColumn = dataRecords.GetColIndexByName("MenuItemProdItemID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    DbMenuItemProductionItem DbMenuItemProductionItemRecord = FindCachedObjectById(typeof(DbMenuItemProductionItem), revCtrID, keyValue) as DbMenuItemProductionItem;
                    if (DbMenuItemProductionItemRecord != null)
                    {
                        DbMenuItemProductionItemList.Add(DbMenuItemProductionItemRecord);
                        continue;
                    }

                    MENU_ITEM_PRODUCTION_ITEM rawDbMenuItemProductionItemRecord = new MENU_ITEM_PRODUCTION_ITEM(dataRecords, i);
                    DbMenuItemProductionItemRecord = DbMenuItemProductionItem.Create(this, rawDbMenuItemProductionItemRecord.MenuItemProdItemID, rawDbMenuItemProductionItemRecord);
                    DbMenuItemProductionItemList.Add(DbMenuItemProductionItemRecord);
                    // Objects are stored under revCtrID 0, so a later per-revenue-center read with
                    // another revCtrID looks them up under a different key.
                    AddCachedObjectById(typeof(DbMenuItemProductionItem), revCtrID, keyValue, DbMenuItemProductionItemRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return DbMenuItemProductionItemList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Marks slot 0 complete, so later calls for this type with revCtrID 0 are answered
            // from the cache.
            SetCacheComplete(typeof(DbMenuItemProductionItem), revCtrID);
            return DbMenuItemProductionItemList;
        }
        #endregion
        #region "====== Method: ReadAllMenuItemProductionItemByRvc"
        /// <summary>
        /// Same flow as ReadAllProductionItem but for menu item production item rows, ordered by
        /// MenuItemObjNum and read at the hierarchy node mapped from revCtrID. The same row read
        /// here for revCtrID 2 and by ReadAllMenuItemProductionItem is cached under the two keys 2
        /// and 0.
        /// </summary>
        public List<DbMenuItemProductionItem> ReadAllMenuItemProductionItemByRvc(int revCtrID)
        {
            if (this.ReadAllMenuItemProductionItemByRvcInterceptor != null)
                return ReadAllMenuItemProductionItemByRvcInterceptor(revCtrID);

            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbMenuItemProductionItem), revCtrID);
            if (cachedList != null)
            {
                List<DbMenuItemProductionItem> resultList = new List<DbMenuItemProductionItem>(cachedList.Count);
                foreach (DbMenuItemProductionItem record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbMenuItemProductionItem;

            result.Function = "ReadAllMenuItemProductionItemByRvc";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            // Added before LogAccessor runs, so the log entry includes the requested revenue
            // center.
            result.Arguments.Add("revCtrID", revCtrID);
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Ordering becomes the single entry ["MenuItemObjNum"], since the second key is empty.
            string strOrderFirst = "MenuItemObjNum";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbMenuItemProductionItemList = new List<DbMenuItemProductionItem>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_PRODUCTION_ITEM.ToString());
                }

                // Key values come from MenuItemProdItemID whichever revenue center is read, so
                // only revCtrID separates the cache entries.
                int KeyColumn = dataRecords.GetColIndexByName("MenuItemProdItemID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    DbMenuItemProductionItem DbMenuItemProductionItemRecord = FindCachedObjectById(typeof(DbMenuItemProductionItem), revCtrID, keyValue) as DbMenuItemProductionItem;
                    if (DbMenuItemProductionItemRecord != null)
                    {
                        DbMenuItemProductionItemList.Add(DbMenuItemProductionItemRecord);
                        continue;
                    }

                    MENU_ITEM_PRODUCTION_ITEM rawDbMenuItemProductionItemRecord = new MENU_ITEM_PRODUCTION_ITEM(dataRecords, i);
                    DbMenuItemProductionItemRecord = DbMenuItemProductionItem.Create(this, rawDbMenuItemProductionItemRecord.MenuItemProdItemID, rawDbMenuItemProductionItemRecord);
                    DbMenuItemProductionItemList.Add(DbMenuItemProductionItemRecord);
                    AddCachedObjectById(typeof(DbMenuItemProductionItem), revCtrID, keyValue, DbMenuItemProductionItemRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return DbMenuItemProductionItemList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Completion is recorded for this revCtrID only, so each revenue center needs its own
            // first read.
            SetCacheComplete(typeof(DbMenuItemProductionItem), revCtrID);
            return DbMenuItemProductionItemList;
        }
        #endregion
        #region "====== Method: ReadAllKdsClientProductionItem"
        /// <summary>
        /// Reads every KDS client production item row at the property hierarchy node and caches the
        /// objects under revCtrID 0, keyed by KdsClientProdItemID.
        /// </summary>
        public List<DbKdsClientProductionItem> ReadAllKdsClientProductionItem()
        {
            if (this.ReadAllKdsClientProductionItemInterceptor != null)
                return ReadAllKdsClientProductionItemInterceptor();

            int revCtrID = 0; // kds_client_production_item does not require RevCtr

            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbKdsClientProductionItem), revCtrID);
            if (cachedList != null)
            {
                List<DbKdsClientProductionItem> resultList = new List<DbKdsClientProductionItem>(cachedList.Count);
                foreach (DbKdsClientProductionItem record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsClientProductionItem;

            result.Function = "ReadAllKdsClientProductionItem";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            Int64 hierStrucID = this.m_PropertyHierStrucID;

            // Both ordering slots are empty, so ordering stays an empty list and no sort column is
            // sent with the read.
            string strOrderFirst = "";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbKdsClientProductionItemList = new List<DbKdsClientProductionItem>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.KDS_CLIENT_PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.KDS_CLIENT_PRODUCTION_ITEM.ToString(), hierStrucID, filter, ordering);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_CLIENT_PRODUCTION_ITEM.ToString());
                }

                int KeyColumn = dataRecords.GetColIndexByName("KdsClientProdItemID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    // A cached object for this key is returned in place of one built from the row,
                    // so repeated reads keep the same instances.
                    DbKdsClientProductionItem DbKdsClientProductionItemRecord = FindCachedObjectById(typeof(DbKdsClientProductionItem), revCtrID, keyValue) as DbKdsClientProductionItem;
                    if (DbKdsClientProductionItemRecord != null)
                    {
                        DbKdsClientProductionItemList.Add(DbKdsClientProductionItemRecord);
                        continue;
                    }

                    KDS_CLIENT_PRODUCTION_ITEM rawDbKdsClientProductionItemRecord = new KDS_CLIENT_PRODUCTION_ITEM(dataRecords, i);
                    DbKdsClientProductionItemRecord = DbKdsClientProductionItem.Create(this, rawDbKdsClientProductionItemRecord.KdsClientProdItemID, rawDbKdsClientProductionItemRecord);
                    DbKdsClientProductionItemList.Add(DbKdsClientProductionItemRecord);
                    AddCachedObjectById(typeof(DbKdsClientProductionItem), revCtrID, keyValue, DbKdsClientProductionItemRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // The objects cached before the failure stay cached, so a retry reuses them for
                // rows with matching keys.
                return DbKdsClientProductionItemList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Only reached when the whole loop finished, so the cache never records a partly read
            // table as complete.
            SetCacheComplete(typeof(DbKdsClientProductionItem), revCtrID);
            return DbKdsClientProductionItemList;
        }
        #endregion
        #region "====== Method: ReadKdsControllerByID"
        /// <summary>
        /// Returns the controller with the given ID, or null when it is not found or the read
        /// fails. A cache hit returns at once without logging; otherwise one record is read through
        /// a KdsControllerID filter and, if found, cached under revCtrID 0, the same slot
        /// ReadAllKdsControllers reads from. This method never calls SetCacheComplete, so a
        /// single-record read does not stop the next list read from going to the database.
        /// </summary>
        public DbKdsController ReadKdsControllerByID(DbRecords.DbKey.KdsControllerID kdsControllerID)
        {
            if (this.ReadKdsControllerByIDInterceptor != null)
                return ReadKdsControllerByIDInterceptor(kdsControllerID);

            int revCtrID = 0; // kds_controller does not require RevCtr

            // The lookup uses revCtrID 0, so a controller already loaded by ReadAllKdsControllers
            // is returned from the cache here.
            DbKdsController cachedResult = FindCachedObjectById(typeof(DbKdsController), revCtrID, kdsControllerID) as DbKdsController;
            if (cachedResult != null)
            {
                return cachedResult;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsController;

            result.Function = "ReadKdsControllerByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            result.Arguments.Add("kdsControllerID", kdsControllerID);
            // The ID is converted to Int64 so the filter value matches the TypeCode.Int64 declared
            // alongside it.
            filter.Add("KdsControllerID", TypeCode.Int64, (Int64)kdsControllerID);
            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            DbKdsController DbKdsControllerObj = null;
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    // Only one record is requested, and only row 0 of the result is used below.
                    dataRecords = this.m_DbDataStore.ReadOneRecordDirect(RawFileType.KDS_CONTROLLER.ToString(), filter);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadOneRecord(RawFileType.KDS_CONTROLLER.ToString(), filter);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_CONTROLLER.ToString());
                }

                // process the returned records
                if (dataRecords.Rows > 0)
                {
                    // create Raw DB record instance, passing the BDS
                    KDS_CONTROLLER rawDbKdsControllerRecord = new KDS_CONTROLLER(dataRecords, 0);
                    // create DB record instance, passing the Raw DB record instance
                    DbKdsControllerObj = DbKdsController.Create(this, rawDbKdsControllerRecord.KdsControllerID, rawDbKdsControllerRecord);
                    // Cached under the ID read back from the row, which the filter makes equal to
                    // the requested ID.
                    AddCachedObjectById(typeof(DbKdsController), revCtrID, rawDbKdsControllerRecord.KdsControllerID, DbKdsControllerObj);
                }

                // A missing record is reported as a failure with ObjectNotFound and the method
                // returns null rather than throwing.
                if (DbKdsControllerObj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_CONTROLLER);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is recorded and execution falls through to return
                // DbKdsControllerObj, which is null unless the failure came after Create.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return DbKdsControllerObj;

        }
        #endregion
        #region "====== Method: ReadAllKdsControllers"
        /// <summary>
        /// Reads every KDS controller at the property hierarchy node, ordered by ObjectNumber, into
        /// the revCtrID 0 slot that ReadKdsControllerByID also uses, so both methods hand out the
        /// same object for a given ID once it is cached.
        /// </summary>
        public List<DbKdsController> ReadAllKdsControllers()
        {
            if (this.ReadAllKdsControllersInterceptor != null)
                return ReadAllKdsControllersInterceptor();

            int revCtrID = 0; // kds_controller does not require RevCtr

            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbKdsController), revCtrID);
            if (cachedList != null)
            {
                List<DbKdsController> resultList = new List<DbKdsController>(cachedList.Count);
                foreach (DbKdsController record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsController;

            result.Function = "ReadAllKdsControllers";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            Int64 hierStrucID = this.m_PropertyHierStrucID;

            string strOrderFirst = "ObjectNumber";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbKdsControllerList = new List<DbKdsController>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.KDS_CONTROLLER.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.KDS_CONTROLLER.ToString(), hierStrucID, filter, ordering);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_CONTROLLER.ToString());
                }

                int KeyColumn = dataRecords.GetColIndexByName("KdsControllerID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    // Controllers already loaded by ReadKdsControllerByID are picked up here
                    // instead of being rebuilt from their rows.
                    DbKdsController DbKdsControllerRecord = FindCachedObjectById(typeof(DbKdsController), revCtrID, keyValue) as DbKdsController;
                    if (DbKdsControllerRecord != null)
                    {
                        DbKdsControllerList.Add(DbKdsControllerRecord);
                        continue;
                    }

                    KDS_CONTROLLER rawDbKdsControllerRecord = new KDS_CONTROLLER(dataRecords, i);
                    DbKdsControllerRecord = DbKdsController.Create(this, rawDbKdsControllerRecord.KdsControllerID, rawDbKdsControllerRecord);
                    DbKdsControllerList.Add(DbKdsControllerRecord);
                    AddCachedObjectById(typeof(DbKdsController), revCtrID, keyValue, DbKdsControllerRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return DbKdsControllerList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // After this, ReadAllRecords can answer later list calls, and ReadKdsControllerByID
            // finds every listed controller in the cache.
            SetCacheComplete(typeof(DbKdsController), revCtrID);
            return DbKdsControllerList;
        }
        #endregion
        #region "====== Method: ReadKdsLayoutStyleByID"
        /// <summary>
        /// Returns the layout style with the given ID or null, by the same steps as
        /// ReadKdsControllerByID: cache first, then a one-record read through a KdsLayoutStyleID
        /// filter, caching the result under revCtrID 0 where ReadAllKdsLayoutStyles will reuse it.
        /// </summary>
        public DbKdsLayoutStyle ReadKdsLayoutStyleByID(DbRecords.DbKey.KdsLayoutStyleID kdsLayoutStyleID)
        {
            if (this.ReadKdsLayoutStyleByIDInterceptor != null)
                return ReadKdsLayoutStyleByIDInterceptor(kdsLayoutStyleID);

            int revCtrID = 0; // kds_layout_style does not require RevCtr

            DbKdsLayoutStyle cachedResult = FindCachedObjectById(typeof(DbKdsLayoutStyle), revCtrID, kdsLayoutStyleID) as DbKdsLayoutStyle;
            if (cachedResult != null)
            {
                return cachedResult;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsLayoutStyle;

            result.Function = "ReadKdsLayoutStyleByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            result.Arguments.Add("kdsLayoutStyleID", kdsLayoutStyleID);
            // The ID is converted to Int64 to match the TypeCode.Int64 given for the filter
            // column.
            filter.Add("KdsLayoutStyleID", TypeCode.Int64, (Int64)kdsLayoutStyleID);
            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            DbKdsLayoutStyle DbKdsLayoutStyleObj = null;
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadOneRecordDirect(RawFileType.KDS_LAYOUT_STYLE.ToString(), filter);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadOneRecord(RawFileType.KDS_LAYOUT_STYLE.ToString(), filter);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_LAYOUT_STYLE.ToString());
                }

                // process the returned records
                if (dataRecords.Rows > 0)
                {
                    // create Raw DB record instance, passing the BDS
                    KDS_LAYOUT_STYLE rawDbKdsLayoutStyleRecord = new KDS_LAYOUT_STYLE(dataRecords, 0);
                    // create DB record instance, passing the Raw DB record instance
                    DbKdsLayoutStyleObj = DbKdsLayoutStyle.Create(this, rawDbKdsLayoutStyleRecord.KdsLayoutStyleID, rawDbKdsLayoutStyleRecord);
                    // Storing the found style lets later by-ID calls and the list read below
                    // return this same object.
                    AddCachedObjectById(typeof(DbKdsLayoutStyle), revCtrID, rawDbKdsLayoutStyleRecord.KdsLayoutStyleID, DbKdsLayoutStyleObj);
                }

                // Not found is reported through ProcessOperationFailure with ObjectNotFound, and
                // the caller gets null.
                if (DbKdsLayoutStyleObj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_LAYOUT_STYLE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return DbKdsLayoutStyleObj;

        }
        #endregion
        #region "====== Method: ReadAllKdsLayoutStyles"
        /// <summary>
        /// Reads every KDS layout style at the property hierarchy node, ordered by ObjectNumber,
        /// reusing any style already cached by ReadKdsLayoutStyleByID and caching the rest under
        /// revCtrID 0.
        /// </summary>
        public List<DbKdsLayoutStyle> ReadAllKdsLayoutStyles()
        {
            if (this.ReadAllKdsLayoutStylesInterceptor != null)
                return ReadAllKdsLayoutStylesInterceptor();

            int revCtrID = 0; // kds_layout_style does not require RevCtr

            List<DbRecordBase> cachedList = this.ReadAllRecords(typeof(DbKdsLayoutStyle), revCtrID);
            if (cachedList != null)
            {
                List<DbKdsLayoutStyle> resultList = new List<DbKdsLayoutStyle>(cachedList.Count);
                foreach (DbKdsLayoutStyle record in cachedList)
                {
                    resultList.Add(record);
                }
                return resultList;
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbKdsLayoutStyle;

            result.Function = "ReadAllKdsLayoutStyles";

            DataStoreFilter filter = new DataStoreFilter();
            List<String> ordering = new List<String>();
            Int64 hierStrucID = this.m_PropertyHierStrucID;

            string strOrderFirst = "ObjectNumber";
            if (strOrderFirst.Length > 0)
            {
                ordering.Add(strOrderFirst);
            }
            string strOrderSecond = "";
            if (strOrderSecond.Length > 0)
            {
                ordering.Add(strOrderSecond);
            }

            if (m_AccessorLoggingLevel > 0) // if logging enabled
            {
                this.LogAccessor(result);
            }

            var DbKdsLayoutStyleList = new List<DbKdsLayoutStyle>();
            try
            {
                BinaryDataSet dataRecords = null;
                if (this._LiveDatabaseReads)
                {
                    dataRecords = this.m_DbDataStore.ReadRecordsDirect(RawFileType.KDS_LAYOUT_STYLE.ToString(), hierStrucID, filter, ordering);
                }
                else
                {
                    dataRecords = this.m_DbDataStore.ReadRecords(RawFileType.KDS_LAYOUT_STYLE.ToString(), hierStrucID, filter, ordering);
                }
                if (dataRecords == null)
                {
                    dataRecords = m_DbDataStore.EmptyBDS(RawFileType.KDS_LAYOUT_STYLE.ToString());
                }

                int KeyColumn = dataRecords.GetColIndexByName("KdsLayoutStyleID");
                // process each DB record
                for (int i = 0; i < dataRecords.Rows; ++i)
                {
                    // read one DB record
                    Int64 keyValue = dataRecords.GetInt64(i, KeyColumn);
                    // A style loaded earlier by ID is added to the list as the same instance
                    // rather than a new one built from the row.
                    DbKdsLayoutStyle DbKdsLayoutStyleRecord = FindCachedObjectById(typeof(DbKdsLayoutStyle), revCtrID, keyValue) as DbKdsLayoutStyle;
                    if (DbKdsLayoutStyleRecord != null)
                    {
                        DbKdsLayoutStyleList.Add(DbKdsLayoutStyleRecord);
                        continue;
                    }

                    KDS_LAYOUT_STYLE rawDbKdsLayoutStyleRecord = new KDS_LAYOUT_STYLE(dataRecords, i);
                    DbKdsLayoutStyleRecord = DbKdsLayoutStyle.Create(this, rawDbKdsLayoutStyleRecord.KdsLayoutStyleID, rawDbKdsLayoutStyleRecord);
                    DbKdsLayoutStyleList.Add(DbKdsLayoutStyleRecord);
                    AddCachedObjectById(typeof(DbKdsLayoutStyle), revCtrID, keyValue, DbKdsLayoutStyleRecord);
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return DbKdsLayoutStyleList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Marks the layout style list complete only after a read that did not throw, so a
            // failed read is retried on the next call.
            SetCacheComplete(typeof(DbKdsLayoutStyle), revCtrID);
            return DbKdsLayoutStyleList;
        }
        #endregion
    }
}
