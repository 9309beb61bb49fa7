using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Sql;

using Elmetor.DataStore;
using Elmetor.SystemServices;
using Elmetor.EGatewayHandlerCommon;

using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.LinkRecords;
using Elmetor.PosCore.DataStore.Accessors;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        //*********************************************************************
        //  Read a COMBO_SIDE from a DataStore.COMBO_SIDE bin/idx file
        //  Access method wrapper for the Get of an object into a collection in c#
        //*********************************************************************
        public DbComboSide ReadComboSideByID(int revCtrID, DbKey.ComboSideID comboSideID)
        {
            // When this hook is set, it replaces the whole read, so no cache lookup, logging or
            // store access happens. The first argument passed is 0, not revCtrID.
            if (ReadComboSideByIDInterceptor != null)
            {
                return ReadComboSideByIDInterceptor(0, comboSideID);
            }
            // Use the cached value if it exists
            DbComboSide value = FindCachedObjectById(typeof(DbComboSide), revCtrID, (int)comboSideID) as DbComboSide;
            if (value != null)
                return value;

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboSide;
            logEntry.Function = "ReadComboSideByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("comboSideID", (Int64)comboSideID);

            // create a filter that only returns a record that matches this key
            filter.Add("ComboSideID", System.TypeCode.Int32, (Int32)comboSideID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            try
            {
                // Use the filter when reading the data
                BinaryDataSet tableDataSet = null;
                // _LiveDatabaseReads chooses the Direct call, which goes to the live database.
                // Otherwise the store's ordinary read path is used. Both take the same table name
                // and filter.
                if (_LiveDatabaseReads)
                {
                    tableDataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_SIDE", filter);
                }
                else
                {
                    tableDataSet = m_DbDataStore.ReadOneRecord("COMBO_SIDE", filter);
                }

                // A null result is swapped for an empty data set of the same table. That way the
                // Rows check below runs the same way for "nothing found" as for an empty result.
                if (tableDataSet == null)  // Not Found by DSClient Filter make an empty one
                {
                    tableDataSet = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }

                // Only row 0 is used. If the store returns more than one row for this filter, the
                // extra rows are ignored.
                if (tableDataSet.Rows > 0)
                {
                    // We now have the data read in from the data store
                    // Create a raw data object
                    COMBO_SIDE record_row = new COMBO_SIDE(tableDataSet, 0);

                    // Create a Db wrapper for it and return that to the caller
                    value = DbComboSide.Create(this, record_row.ComboSideID, record_row);

                    // The cache key is the ID read back from the row, not the argument. A later
                    // call with the same ID and revCtrID then gets this same instance.
                    AddCachedObjectById(typeof(DbComboSide), revCtrID, record_row.ComboSideID, value);
                }

                // No row and no exception leaves value null. That is logged as ObjectNotFound, and
                // the caller gets null.
                if (value == null)
                    ProcessOperationFailure(logEntry, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_SIDE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Exceptions are recorded here and not rethrown. The caller sees a null return,
                // the same as for a record that was not found.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                // This runs on every path once the log entry exists, including after a failure or
                // an exception.
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return value;
        }

        //*********************************************************************
        //  Read a collection of COMBO_SIDE objects from a DataStore.COMBO_SIDE bin/idx file
        //  Access method wrapper for the Get of an object array into a collection in c#
        //*********************************************************************
        public List<DbComboSide> ReadComboSidesByComboId(int revCtrID, DbKey.ComboID comboId)
        {
            // The hook replaces the whole read and receives the caller's revCtrID unchanged.
            if (ReadComboSidesByComboIdInterceptor != null)
            {
                return ReadComboSidesByComboIdInterceptor(revCtrID, comboId);
            }
            // The comparison is done on Int32 values, matching the Int32 filter sent to the store
            // below.
            var filterClosure = new Func<DbComboSide, bool>(x => (Int32)x.ComboID == (Int32)comboId);
            // If the cache for this type and revenue center returns a set, the answer comes from
            // it alone. A combo with no cached sides gives an empty list, and the store is not
            // queried.
            var cachedObjects = ReadAllRecords(typeof(DbComboSide), revCtrID);
            if (cachedObjects != null)
            {
                List<DbComboSide> cached = new List<DbComboSide>();
                foreach (DbRecordBase baseObj in cachedObjects)
                {
                    // Entries of another type are skipped instead of throwing, because the cast
                    // uses "as".
                    DbComboSide obj = baseObj as DbComboSide;
                    if (obj != null && filterClosure(obj))
                    {
                        cached.Add(obj);
                    }
                }
                return cached;
            }

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboSide;
            logEntry.Function = "ReadComboSidesByComboId";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("revCtrID", (Int64)revCtrID);
            logEntry.Arguments.Add("comboId", (Int64)comboId);

            // create a filter that returns the records that matches this key

            filter.Add("ComboID", System.TypeCode.Int32, (Int32)comboId);
            // Multi-record reads are scoped by the hierarchy ID mapped from the revenue center.
            // By-ID reads are not scoped this way.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            // The list is created before the try block. If an exception stops the loop partway,
            // the rows added so far are still returned.
            List<DbComboSide> collection = new List<DbComboSide>();

            try
            {
                // Find out how many records there are
                // This interface must have a filter, but you could use a filter with no non-zero values in the filter criteria
                // to bring back everything in the file...

                BinaryDataSet records = null;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("COMBO_SIDE", hierStrucID, filter, extraParams);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("COMBO_SIDE", hierStrucID, filter, extraParams);
                }

                if (records == null)  // Not Found by DSClient Filter make an empty one
                {
                    records = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }

                // The key column is looked up by name once, before the loop. Each row's ID is read
                // as Int64 even though the filter uses Int32.
                int keyColIdx = records.GetColIndexByName("ComboSideID");
                for (int i = 0; i < records.Rows; ++i)
                {
                    // An object that is already cached is reused. This keeps one instance per ID
                    // for each revenue center, even across different query paths.
                    long id = records.GetInt64(i, keyColIdx);
                    // Use the cached value if it exists
                    DbComboSide value = FindCachedObjectById(typeof(DbComboSide), revCtrID, id) as DbComboSide;
                    if (value != null)
                        collection.Add(value);
                    else
                    {
                        // We now have the data read in from the data store
                        // Create a raw data object
                        COMBO_SIDE record_row = new COMBO_SIDE(records, i);

                        // Create a Db wrapper for it and return that to the caller
                        value = DbComboSide.Create(this, record_row.ComboSideID, record_row);
                        collection.Add(value);
                        // Only rows not already cached are added. Rows that were cached before
                        // keep their existing instance.
                        AddCachedObjectById(typeof(DbComboSide), revCtrID, id, value);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The caller gets whatever rows were
                // collected before it.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return collection;
        }

        //*********************************************************************
        //  Read a COMBO_SIDE from a DataStore.COMBO_SIDE bin/idx file
        //  Access method wrapper for the Get of an object into a collection in c#
        //*********************************************************************
        public List<DbComboSide> ReadAllComboSides(int revCtrID)
        {
            // The hook takes the place of both the cache and the store for the full list.
            if (ReadAllComboSidesInterceptor != null)
            {
                return ReadAllComboSidesInterceptor(revCtrID);
            }
            // Check the Cache
            var cachedObjs = ReadAllRecords(typeof(DbComboSide), revCtrID);
            if (cachedObjs != null)
            {
                List<DbComboSide> collection2 = new List<DbComboSide>(cachedObjs.Count);
                // The foreach casts each element to DbComboSide. An element of another type would
                // throw InvalidCastException here, unlike the "as" checks in the filtered reads.
                foreach (DbComboSide value2 in cachedObjs)
                {
                    collection2.Add(value2);
                }
                return collection2;
            }

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboSide;
            logEntry.Function = "ReadAllComboSides";
            // The filter is left empty, so the whole table within the hierarchy scope is returned.
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("revCtrID", (Int64)revCtrID);

            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            List<DbComboSide> collection = new List<DbComboSide>();

            try
            {
                // Find out how many records there are
                // This interface must have a filter, but you could use a filter with no non-zero values in the filter criteria
                // to bring back everything in the file...

                BinaryDataSet records = null;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("COMBO_SIDE", hierStrucID, filter, extraParams);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("COMBO_SIDE", hierStrucID, filter, extraParams);
                }

                if (records == null)  // Not Found by DSClient Filter make an empty one
                {
                    records = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }

                // Rows that are already cached keep their existing instance. New rows are created
                // and added to the cache.
                int keyColIdx = records.GetColIndexByName("ComboSideID");
                for (int i = 0; i < records.Rows; ++i)
                {
                    long id = records.GetInt64(i, keyColIdx);
                    // Use the cached value if it exists
                    DbComboSide value = FindCachedObjectById(typeof(DbComboSide), revCtrID, id) as DbComboSide;
                    if (value != null)
                        collection.Add(value);
                    else
                    {
                        // We now have the data read in from the data store
                        // Create a raw data object
                        COMBO_SIDE record_row = new COMBO_SIDE(records, i);

                        // Create a Db wrapper for it and return that to the caller
                        value = DbComboSide.Create(this, record_row.ComboSideID, record_row);
                        collection.Add(value);
                        AddCachedObjectById(typeof(DbComboSide), revCtrID, id, value);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // After an exception, the rows collected so far are returned.
                ProcessOperationException(logEntry, ex);
                return collection;
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Set cache as complete
            SetCacheComplete(typeof(DbComboSide), revCtrID);

            // Report what happened
            return collection;
        }

        //*********************************************************************
        //  Read a COMBO_GROUP_DETAIL from a DataStore.COMBO_GROUP_DETAIL bin/idx file
        //  Access method wrapper for the Get of an object into a collection in c#
        //*********************************************************************
        public DbComboGroupMenuItem ReadComboGroupMenuItemByID(int revCtrID, DbKey.ComboGroupDetailID comboGroupDetailID)
        {
            if (ReadComboGroupMenuItemByIDInterceptor != null)
            {
                // The hook replaces the whole read. It is passed 0 as the revenue center.
                return ReadComboGroupMenuItemByIDInterceptor(0, comboGroupDetailID);
            }
            // Use the cached value if it exists
            DbComboGroupMenuItem value = FindCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, (int)comboGroupDetailID) as DbComboGroupMenuItem;
            if (value != null)
                return value;

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboGroupMenuItem;
            logEntry.Function = "ReadComboGroupMenuItemByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("comboGroupDetailID", (Int64)comboGroupDetailID);

            // create a filter that only returns a record that matches this key
            filter.Add("ComboGroupDetailID", System.TypeCode.Int32, (Int32)comboGroupDetailID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            try
            {
                // Use the filter when reading the data
                BinaryDataSet tableDataSet = null;
                if (_LiveDatabaseReads)
                {
                    tableDataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP_DETAIL", filter);
                }
                else
                {
                    tableDataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL", filter);
                }

                // A null result becomes an empty data set, so the Rows check below treats "not
                // found" the same way.
                if (tableDataSet == null)  // Not Found by DSClient Filter make an empty one
                {
                    tableDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
                }

                // Only the first returned row is wrapped.
                if (tableDataSet.Rows > 0)
                {
                    // We now have the data read in from the data store
                    // Create a raw data object
                    COMBO_GROUP_DETAIL record_row = new COMBO_GROUP_DETAIL(tableDataSet, 0);

                    // Create a Db wrapper for it and return that to the caller
                    value = DbComboGroupMenuItem.Create(this, record_row.ComboGroupDetailID, record_row);

                    AddCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, record_row.ComboGroupDetailID, value);
                }

                // When no row was found and nothing threw, this is recorded as ObjectNotFound and
                // null is returned.
                if (value == null)
                    ProcessOperationFailure(logEntry, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_DETAIL);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller gets null.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return value;
        }

        //*********************************************************************
        //  Read a collection of COMBO_GROUP_DETAIL objects from a DataStore.COMBO_GROUP_DETAIL bin/idx file
        //  Access method wrapper for the Get of an object array into a collection in c#
        //*********************************************************************
        public List<DbComboGroupMenuItem> ReadComboGroupMenuItemsByGroup(int revCtrID, DbKey.ComboGroupID comboGroupId)
        {
            if (ReadComboGroupMenuItemsByGroupInterceptor != null)
            {
                return ReadComboGroupMenuItemsByGroupInterceptor(revCtrID, comboGroupId);
            }
            // Menu items are matched to the group by comparing Int32 values.
            var filterClosure = new Func<DbComboGroupMenuItem, bool>(x => (Int32)x.ComboGroupID == (Int32)comboGroupId);
            // If the cache returns a set for this type and revenue center, the result comes only
            // from it. A group with no cached items yields an empty list.
            var cachedObjects = ReadAllRecords(typeof(DbComboGroupMenuItem), revCtrID);
            if (cachedObjects != null)
            {
                List<DbComboGroupMenuItem> cached = new List<DbComboGroupMenuItem>();
                foreach (DbRecordBase baseObj in cachedObjects)
                {
                    DbComboGroupMenuItem obj = baseObj as DbComboGroupMenuItem;
                    if (obj != null && filterClosure(obj))
                    {
                        cached.Add(obj);
                    }
                }
                return cached;
            }

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboGroupMenuItem;
            logEntry.Function = "ReadComboGroupMenuItemsByGroup";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("revCtrID", (Int64)revCtrID);
            logEntry.Arguments.Add("comboGroupId", (Int64)comboGroupId);

            // create a filter that returns the records that matches this key

            filter.Add("ComboGroupID", System.TypeCode.Int32, (Int32)comboGroupId);
            // The read is scoped by the hierarchy ID derived from the revenue center.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            // The list is created before the try block, so a partial result survives an exception.
            List<DbComboGroupMenuItem> collection = new List<DbComboGroupMenuItem>();

            try
            {
                // Find out how many records there are
                // This interface must have a filter, but you could use a filter with no non-zero values in the filter criteria
                // to bring back everything in the file...

                BinaryDataSet records = null;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL", hierStrucID, filter, extraParams);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL", hierStrucID, filter, extraParams);
                }

                if (records == null)  // Not Found by DSClient Filter make an empty one
                {
                    records = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
                }

                int keyColIdx = records.GetColIndexByName("ComboGroupDetailID");
                for (int i = 0; i < records.Rows; ++i)
                {
                    long id = records.GetInt64(i, keyColIdx);
                    // Use the cached value if it exists
                    DbComboGroupMenuItem value = FindCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, id) as DbComboGroupMenuItem;
                    if (value != null)
                        collection.Add(value);
                    else
                    {
                        // We now have the data read in from the data store
                        // Create a raw data object
                        COMBO_GROUP_DETAIL record_row = new COMBO_GROUP_DETAIL(records, i);

                        // Create a Db wrapper for it and return that to the caller
                        value = DbComboGroupMenuItem.Create(this, record_row.ComboGroupDetailID, record_row);
                        collection.Add(value);
                        AddCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, id, value);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The rows gathered before it are returned.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return collection;
        }

        //*********************************************************************
        //  Read a COMBO_GROUP_DETAIL from a DataStore.COMBO_GROUP_DETAIL bin/idx file
        //  Access method wrapper for the Get of an object into a collection in c#
        //*********************************************************************
        public List<DbComboGroupMenuItem> ReadAllComboGroupMenuItems(int revCtrID)
        {
            if (ReadAllComboGroupMenuItemsInterceptor != null)
            {
                return ReadAllComboGroupMenuItemsInterceptor(revCtrID);
            }
            // Check the Cache
            var cachedObjs = ReadAllRecords(typeof(DbComboGroupMenuItem), revCtrID);
            if (cachedObjs != null)
            {
                List<DbComboGroupMenuItem> collection2 = new List<DbComboGroupMenuItem>(cachedObjs.Count);
                // The explicit element type makes the foreach cast every entry. A foreign type
                // would throw InvalidCastException here.
                foreach (DbComboGroupMenuItem value2 in cachedObjs)
                {
                    collection2.Add(value2);
                }
                return collection2;
            }

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboGroupMenuItem;
            logEntry.Function = "ReadAllComboGroupMenuItems";
            // An empty filter returns every row within the hierarchy scope.
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("revCtrID", (Int64)revCtrID);

            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            List<DbComboGroupMenuItem> collection = new List<DbComboGroupMenuItem>();

            try
            {
                // Find out how many records there are
                // This interface must have a filter, but you could use a filter with no non-zero values in the filter criteria
                // to bring back everything in the file...

                BinaryDataSet records = null;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL", hierStrucID, filter, extraParams);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL", hierStrucID, filter, extraParams);
                }

                if (records == null)  // Not Found by DSClient Filter make an empty one
                {
                    records = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
                }

                // Rows that are already cached keep their existing instance, and only new rows are
                // added to the cache.
                int keyColIdx = records.GetColIndexByName("ComboGroupDetailID");
                for (int i = 0; i < records.Rows; ++i)
                {
                    long id = records.GetInt64(i, keyColIdx);
                    // Use the cached value if it exists
                    DbComboGroupMenuItem value = FindCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, id) as DbComboGroupMenuItem;
                    if (value != null)
                        collection.Add(value);
                    else
                    {
                        // We now have the data read in from the data store
                        // Create a raw data object
                        COMBO_GROUP_DETAIL record_row = new COMBO_GROUP_DETAIL(records, i);

                        // Create a Db wrapper for it and return that to the caller
                        value = DbComboGroupMenuItem.Create(this, record_row.ComboGroupDetailID, record_row);
                        collection.Add(value);
                        AddCachedObjectById(typeof(DbComboGroupMenuItem), revCtrID, id, value);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(logEntry, ex);
                return collection;
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Set cache as complete
            SetCacheComplete(typeof(DbComboGroupMenuItem), revCtrID);

            // Report what happened
            return collection;
        }

        //*********************************************************************
        //  Read a COMBO_GROUP_DETAIL_PRICE from a DataStore.COMBO_GROUP_DETAIL_PRICE bin/idx file
        //  Access method wrapper for the Get of an object into a collection in c#
        //*********************************************************************
        public DbComboGroupMenuItemPrice ReadComboGroupMenuItemPriceByID(int revCtrID, DbKey.ComboGroupDetailPriceID comboGroupDetailPriceID)
        {
            if (ReadComboGroupMenuItemPriceByIDInterceptor != null)
            {
                // The hook replaces the whole read. It receives 0 in place of revCtrID.
                return ReadComboGroupMenuItemPriceByIDInterceptor(0, comboGroupDetailPriceID);
            }
            // Use the cached value if it exists
            DbComboGroupMenuItemPrice value = FindCachedObjectById(typeof(DbComboGroupMenuItemPrice), revCtrID, (int)comboGroupDetailPriceID) as DbComboGroupMenuItemPrice;
            if (value != null)
                return value;

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
            logEntry.Function = "ReadComboGroupMenuItemPriceByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("comboGroupDetailPriceID", (Int64)comboGroupDetailPriceID);

            // create a filter that only returns a record that matches this key
            filter.Add("ComboGroupDetailPriceID", System.TypeCode.Int32, (Int32)comboGroupDetailPriceID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            try
            {
                // Use the filter when reading the data
                BinaryDataSet tableDataSet = null;
                if (_LiveDatabaseReads)
                {
                    tableDataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP_DETAIL_PRICE", filter);
                }
                else
                {
                    tableDataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL_PRICE", filter);
                }

                // A null result becomes an empty data set, so the row check below still works.
                if (tableDataSet == null)  // Not Found by DSClient Filter make an empty one
                {
                    tableDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL_PRICE");
                }

                // Only row 0 is wrapped and cached.
                if (tableDataSet.Rows > 0)
                {
                    // We now have the data read in from the data store
                    // Create a raw data object
                    COMBO_GROUP_DETAIL_PRICE record_row = new COMBO_GROUP_DETAIL_PRICE(tableDataSet, 0);

                    // Create a Db wrapper for it and return that to the caller
                    value = DbComboGroupMenuItemPrice.Create(this, record_row.ComboGroupDetailPriceID, record_row);

                    AddCachedObjectById(typeof(DbComboGroupMenuItemPrice), revCtrID, record_row.ComboGroupDetailPriceID, value);
                }

                // Nothing found and nothing thrown means ObjectNotFound is logged and null is
                // returned.
                if (value == null)
                    ProcessOperationFailure(logEntry, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_DETAIL_PRICE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Exceptions end here, and the caller sees null.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return value;
        }

        //*********************************************************************
        //  Read a collection of COMBO_GROUP_DETAIL_PRICE objects from a DataStore.COMBO_GROUP_DETAIL_PRICE bin/idx file
        //  Access method wrapper for the Get of an object array into a collection in c#
        //*********************************************************************
        public List<DbComboGroupMenuItemPrice> ReadComboGroupMenuItemPriceByDetailID(int revCtrID, DbKey.ComboGroupDetailID comboGroupDetailId)
        {
            if (ReadComboGroupMenuItemPriceByDetailIDInterceptor != null)
            {
                return ReadComboGroupMenuItemPriceByDetailIDInterceptor(revCtrID, comboGroupDetailId);
            }
            // Prices are matched to the detail ID by comparing Int32 values.
            var filterClosure = new Func<DbComboGroupMenuItemPrice, bool>(x => (Int32)x.ComboGroupDetailID == (Int32)comboGroupDetailId);
            // If the cache returns a set, the answer comes only from it. Nothing is logged, and an
            // empty list is possible.
            var cachedObjects = ReadAllRecords(typeof(DbComboGroupMenuItemPrice), revCtrID);
            if (cachedObjects != null)
            {
                List<DbComboGroupMenuItemPrice> cached = new List<DbComboGroupMenuItemPrice>();
                foreach (DbRecordBase baseObj in cachedObjects)
                {
                    DbComboGroupMenuItemPrice obj = baseObj as DbComboGroupMenuItemPrice;
                    if (obj != null && filterClosure(obj))
                    {
                        cached.Add(obj);
                    }
                }
                return cached;
            }

            // Accessor Log objects if turned on
            DataStoreResult logEntry = AllocateResult();
            logEntry.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
            logEntry.Function = "ReadComboGroupMenuItemPriceByDetailID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> extraParams = new List<String>();
            logEntry.Arguments.Add("revCtrID", (Int64)revCtrID);
            logEntry.Arguments.Add("comboGroupDetailId", (Int64)comboGroupDetailId);

            // create a filter that returns the records that matches this key

            filter.Add("ComboGroupDetailID", System.TypeCode.Int32, (Int32)comboGroupDetailId);
            // The store read is scoped by the hierarchy ID derived from the revenue center.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(logEntry);

            // The list is created before the try block, so the rows added before an exception are
            // still returned.
            List<DbComboGroupMenuItemPrice> collection = new List<DbComboGroupMenuItemPrice>();

            try
            {
                // Find out how many records there are
                // This interface must have a filter, but you could use a filter with no non-zero values in the filter criteria
                // to bring back everything in the file...

                BinaryDataSet records = null;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL_PRICE", hierStrucID, filter, extraParams);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL_PRICE", hierStrucID, filter, extraParams);
                }

                if (records == null)  // Not Found by DSClient Filter make an empty one
                {
                    records = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL_PRICE");
                }

                int keyColIdx = records.GetColIndexByName("ComboGroupDetailPriceID");
                for (int i = 0; i < records.Rows; ++i)
                {
                    long id = records.GetInt64(i, keyColIdx);
                    // Use the cached value if it exists
                    DbComboGroupMenuItemPrice value = FindCachedObjectById(typeof(DbComboGroupMenuItemPrice), revCtrID, id) as DbComboGroupMenuItemPrice;
                    if (value != null)
                        collection.Add(value);
                    else
                    {
                        // We now have the data read in from the data store
                        // Create a raw data object
                        COMBO_GROUP_DETAIL_PRICE record_row = new COMBO_GROUP_DETAIL_PRICE(records, i);

                        // Create a Db wrapper for it and return that to the caller
                        value = DbComboGroupMenuItemPrice.Create(this, record_row.ComboGroupDetailPriceID, record_row);
                        collection.Add(value);
                        AddCachedObjectById(typeof(DbComboGroupMenuItemPrice), revCtrID, id, value);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The partial list is returned.
                ProcessOperationException(logEntry, ex);
            }
            finally
            {
                ProcessOperationComplete(logEntry);
            }

            // Report what happened
            return collection;
        }

    }
}
