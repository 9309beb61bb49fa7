/*
 * Reads menu-item records (menu-level entries, default condiments and item definitions) for a
 * revenue center, turning rows from m_DbDataStore into typed Db record objects. Most methods try
 * three sources in order: a registered interceptor delegate, then the in-memory cache
 * (ReadAllRecords for lists, FindCachedObjectById for one id), and only then the store. Store
 * reads choose the direct or normal read by _LiveDatabaseReads and reuse any object already cached
 * under the same type, revenue center and id. Each store read is wrapped by AllocateResult,
 * ProcessOperationSuccess or ProcessOperationException, and ProcessOperationComplete in a finally
 * block. The two cached read-all methods call SetCacheComplete after a read that did not throw,
 * while ReadAllRawMenuItemDefinitions neither reads nor fills the cache.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.EGatewayHandlerCommon;
using System.Data;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.DataStore;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns every menu-level entry for the revenue center, from the interceptor, the cache
        /// or a full table read. The type and revenue-center key used here for caching is the same
        /// one SetCacheComplete marks at the end, so a completed read changes the path of the next
        /// call.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry> ReadAllMenuItemMenuLevelEntries(int revCtrID)
        {
            // A set interceptor answers the whole call: no cache lookup, logging or result
            // bookkeeping happens.
            if (ReadAllMenuItemMenuLevelEntriesInterceptor != null)
            {
                return ReadAllMenuItemMenuLevelEntriesInterceptor(revCtrID);
            }
            // Only a null return leads to the store read below. Any non-null list, even an empty
            // one, is taken as the full answer.
            List<DbRecordBase> records = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry), revCtrID);
            if (records != null)
            {
                // The capacity is preset to the cached count. The foreach casts every element to
                // the entry type, so an element of another type would throw here rather than be
                // skipped.
                List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry> outRecords = new List<DbRecords.DbMenuItemMenuLevelEntry>(records.Count);
                foreach (DbRecords.DbMenuItemMenuLevelEntry record in records)
                {
                    outRecords.Add(record);
                }
                return outRecords;
            }
            // The result object holds the record type, function name and arguments. It is what
            // LogAccessor and the ProcessOperation calls receive.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemMenuLevelEntry;
            result.Function = "ReadAllMenuItemMenuLevelEntries";
            // The filter stays empty, so the read is limited only by the hierarchy scope below and
            // returns the whole table for it.
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            // The store read is scoped by the hierarchy structure id derived from the revenue
            // center, not by revCtrID itself.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            // Accessor logging happens only when the logging level is above zero. It happens
            // before the read, so a call that later fails is still logged.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // The list is created before the try so the catch can return whatever was built before
            // a failure. For example, if row 3 of 5 throws, rows 0, 1 and 2 have been added and
            // the caller gets 3 records.
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry>();
            try
            {
                BinaryDataSet records2 = null;
                // Both branches take the same table name, scope, filter and extra tables and
                // differ only in which store method reads them.
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_MENU_LEVEL_ENTRY", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_MENU_LEVEL_ENTRY", hierStrucID, filter, additionalTables);
                // A null data set is swapped for an empty one for the table, so the column lookup
                // and the row loop still run and yield an empty list instead of a null reference.
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_MENU_LEVEL_ENTRY");
                // The id column index is looked up once and reused for every row.
                int MenuItemMenuLevelEntryIDOrd = records2.GetColIndexByName("MenuItemMenuLevelEntryID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    // The id is read from the row before any object is built, so the cache check
                    // below costs no conversion on a hit.
                    long id = records2.GetInt64(i, MenuItemMenuLevelEntryIDOrd);
                    // A cache hit reuses the existing object, so callers asking for the same id
                    // get the same instance.
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry), revCtrID, id) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry;
                    if (outRecord != null)
                    {
                        outRecords2.Add(outRecord);
                    } else
                    {
                        // Only on a cache miss is the raw row wrapped and a new record created.
                        // Adding it to the cache lets later reads by id return it.
                        Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY(records2, i);
                        outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry.Create(this, record.MenuItemMenuLevelEntryID, record);
                        outRecords2.Add(outRecord);
                        AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry), revCtrID, id, outRecord);
                    }
                }
                // Success is reported only after every row has been converted.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // The exception goes to ProcessOperationException and the partly filled list is
                // returned. The finally block still runs.
                ProcessOperationException(result, e);
                return outRecords2;
            }
            finally
            {
                // The finally block closes the result on every exit, including the early return in
                // the catch.
                ProcessOperationComplete(result);
            }
            // This call marks the whole type as cached for this revenue center. The next call then
            // returns through ReadAllRecords without a store read. It is reached only when the
            // read did not throw, as the catch above returns early.
            SetCacheComplete(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMenuLevelEntry), revCtrID);
            return outRecords2;
        }

        /// <summary>
        /// Returns the default condiments whose MenuItemDefID matches. The cached path applies
        /// filterFunc in memory and the store path applies the same test as a column filter.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> ReadMenuItemDefaultCondimentsByMiDef(int revCtrID, DbKey.MenuItemDefID menuItemDefID)
        {
            if (ReadMenuItemDefaultCondimentsByMiDefInterceptor != null)
            {
                return ReadMenuItemDefaultCondimentsByMiDefInterceptor(revCtrID, menuItemDefID);
            }
            // Both sides are compared as long, matching the Int64 column filter added for the
            // store read.
            Func<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment, bool> filterFunc = (x) => (long)x.MenuItemDefID == (long)menuItemDefID;
            // When the cache returns a list, the full condiment set for the revenue center is
            // scanned in memory and the store is not read.
            List<DbRecordBase> records = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID);
            if (records != null)
            {
                List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> outRecords = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment>();
                foreach (var record in records)
                {
                    // The as cast skips elements of another type instead of throwing, unlike the
                    // cast in the read-all methods.
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment dbRecord = record as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment;
                    if (dbRecord != null && filterFunc(dbRecord))
                    {
                        outRecords.Add(dbRecord);
                    }
                }
                return outRecords;
            }
            // This point is reached only when ReadAllRecords returned null.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefaultCondiment;
            result.Function = "ReadMenuItemDefaultCondimentsByMiDef";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            result.Arguments.Add("menuItemDefID", (Int64)menuItemDefID);
            // The filter limits the store read to rows with this MenuItemDefID, stored as Int64.
            filter.Add("MenuItemDefID", System.TypeCode.Int64, (Int64)menuItemDefID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment>();
            try
            {
                BinaryDataSet records2 = null;
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_DEFAULT_CONDIMENT", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_DEFAULT_CONDIMENT", hierStrucID, filter, additionalTables);
                // A null data set becomes an empty one, so a lookup with no matches returns an
                // empty list.
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFAULT_CONDIMENT");
                int MenuItemDefaultCondIDOrd = records2.GetColIndexByName("MenuItemDefaultCondID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    long id = records2.GetInt64(i, MenuItemDefaultCondIDOrd);
                    // Rows found here are keyed by the same type and revenue center as
                    // ReadAllMenuItemMenuItemDefaultCondiments uses, so both methods return the
                    // same condiment instances.
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID, id) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment;
                    if (outRecord != null)
                    {
                        outRecords2.Add(outRecord);
                    } else
                    {
                        Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT(records2, i);
                        outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment.Create(this, record.MenuItemDefaultCondID, record);
                        outRecords2.Add(outRecord);
                        // Filtered reads put their rows only into the per-id cache. They do not
                        // call SetCacheComplete.
                        AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID, id, outRecord);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // There is no early return here. Control falls through to the return below, so a
                // failed read still returns the rows converted before the exception.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return outRecords2;
        }
        /// <summary>
        /// Returns every default condiment for the revenue center in the same way
        /// ReadAllMenuItemMenuLevelEntries does for menu-level entries, including the early return
        /// on failure and the SetCacheComplete call after a read that did not throw.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> ReadAllMenuItemMenuItemDefaultCondiments(int revCtrID)
        {
            if (ReadAllMenuItemMenuItemDefaultCondimentsInterceptor != null)
            {
                return ReadAllMenuItemMenuItemDefaultCondimentsInterceptor(revCtrID);
            }
            List<DbRecordBase> records = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID);
            if (records != null)
            {
                List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> outRecords = new List<DbRecords.DbMenuItemDefaultCondiment>(records.Count);
                // Each cached element is cast to the condiment type. An element of another type
                // would throw InvalidCastException.
                foreach (DbRecords.DbMenuItemDefaultCondiment record in records)
                {
                    outRecords.Add(record);
                }
                return outRecords;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefaultCondiment;
            result.Function = "ReadAllMenuItemMenuItemDefaultCondiments";
            // An empty filter reads every condiment row within the hierarchy scope.
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment>();
            try
            {
                BinaryDataSet records2 = null;
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_DEFAULT_CONDIMENT", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_DEFAULT_CONDIMENT", hierStrucID, filter, additionalTables);
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFAULT_CONDIMENT");
                int MenuItemDefaultCondIDOrd = records2.GetColIndexByName("MenuItemDefaultCondID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    long id = records2.GetInt64(i, MenuItemDefaultCondIDOrd);
                    // Objects already cached, for example by a by-definition lookup, are reused
                    // rather than rebuilt.
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID, id) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment;
                    if (outRecord != null)
                    {
                        outRecords2.Add(outRecord);
                    } else
                    {
                        Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT(records2, i);
                        outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment.Create(this, record.MenuItemDefaultCondID, record);
                        outRecords2.Add(outRecord);
                        AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID, id, outRecord);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
                // Returning here skips SetCacheComplete, so a failed read does not mark the
                // condiment type as cached.
                return outRecords2;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Marks the condiment type as cached for this revenue center.
            // ReadMenuItemDefaultCondimentsByMiDef takes its in-memory path only when
            // ReadAllRecords returns a list.
            SetCacheComplete(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefaultCondiment), revCtrID);
            return outRecords2;
        }

        /// <summary>
        /// Returns the menu item definitions with the given MenuItemMasterID. It follows the same
        /// cache-first, filter-on-miss path as the other filtered reads.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> ReadRawMenuItemDefsByMaster(int revCtrID, DbKey.MenuItemMasterID menuItemMasterID)
        {
            if (ReadRawMenuItemDefsByMasterInterceptor != null)
            {
                return ReadRawMenuItemDefsByMasterInterceptor(revCtrID, menuItemMasterID);
            }
            // The master id is compared as int on both sides, matching the Int32 column filter
            // below.
            Func<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition, bool> filterFunc = (x) => (int)x.MenuItemMasterID == (int)menuItemMasterID;
            List<DbRecordBase> records = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID);
            if (records != null)
            {
                List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> outRecords = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition>();
                foreach (var record in records)
                {
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition dbRecord = record as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition;
                    if (dbRecord != null && filterFunc(dbRecord))
                    {
                        outRecords.Add(dbRecord);
                    }
                }
                return outRecords;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefinition;
            result.Function = "ReadRawMenuItemDefsByMaster";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            // The argument is converted to Int32 and then widened to Int64 for the result's
            // argument list. A master id of 42 is recorded as 42L.
            result.Arguments.Add("menuItemMasterID", (Int64)(Int32)menuItemMasterID);
            // The store filter uses Int32 for MenuItemMasterID, while definition ids elsewhere in
            // this class are filtered as Int64.
            filter.Add("MenuItemMasterID", System.TypeCode.Int32, (Int32)menuItemMasterID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition>();
            try
            {
                BinaryDataSet records2 = null;
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFINITION");
                int MenuItemDefIDOrd = records2.GetColIndexByName("MenuItemDefID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    // The definition id comes from the MenuItemDefID column and keys both the
                    // cache lookup and the cache insert.
                    long id = records2.GetInt64(i, MenuItemDefIDOrd);
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, id) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition;
                    if (outRecord != null)
                    {
                        outRecords2.Add(outRecord);
                    } else
                    {
                        Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION(records2, i);
                        outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition.Create(this, record.MenuItemDefID, record);
                        outRecords2.Add(outRecord);
                        AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, id, outRecord);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // No early return: a failure still ends with the rows converted so far being
                // returned.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return outRecords2;
        }

        /// <summary>
        /// Returns one menu item definition by id, or null. The per-id cache is checked first, then
        /// a single-record store read filtered only on MenuItemDefID.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition ReadMenuItemDefinitionByID(int revCtrID, DbKey.MenuItemDefID menuItemDefID)
        {
            if (ReadMenuItemDefinitionByIDInterceptor != null)
            {
                return ReadMenuItemDefinitionByIDInterceptor(0, menuItemDefID);
            }
            // A cache hit is returned at once, with no logging or result bookkeeping.
            Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, (Int64)menuItemDefID) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition;
            if (outRecord != null)
            {
                return outRecord;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefinition;
            result.Function = "ReadMenuItemDefinitionByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            // Only menuItemDefID is recorded as an argument and used as a filter. This read passes
            // no hierarchy scope to the store.
            result.Arguments.Add("menuItemDefID", (Int64)menuItemDefID);
            filter.Add("MenuItemDefID", System.TypeCode.Int64, (Int64)menuItemDefID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet records;
                if (_LiveDatabaseReads)
                    records = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_DEFINITION", filter);
                else
                    records = m_DbDataStore.ReadOneRecord("MENU_ITEM_DEFINITION", filter);
                // A null data set becomes an empty one, so a missing row leads to the not-found
                // branch rather than a null reference.
                if (records == null) records = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFINITION");
                // Only the first row is used. With zero rows outRecord stays null.
                if (records.Rows > 0)
                {
                    var record = new MENU_ITEM_DEFINITION(records, 0);
                    outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition.Create(this, record.MenuItemDefID, record);
                    // The new object is cached under the caller's revCtrID and the id read from
                    // the record, so the next call with the same pair hits the cache above.
                    AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, record.MenuItemDefID, outRecord);
                }
                // A null outRecord is reported as ObjectNotFound for the MENU_ITEM_DEFINITION raw
                // file type. The caller then receives null.
                if (outRecord == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_DEFINITION);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Null comes back when no row was found, or when an exception was thrown before a
            // record was created.
            return outRecord;
        }

        /// <summary>
        /// Returns every menu item definition for the revenue center without the cache. There is no
        /// ReadAllRecords check, no FindCachedObjectById, no AddCachedObjectById and no
        /// SetCacheComplete. Each call reads the store and creates new objects that are separate
        /// from any cached ones with the same id.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> ReadAllRawMenuItemDefinitions(int revCtrID)
        {
            if (ReadAllRawMenuItemDefinitionsInterceptor != null)
            {
                return ReadAllRawMenuItemDefinitionsInterceptor(revCtrID);
            }
            // Without a cache check, every call reaches this result allocation and the logging
            // below.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefinition;
            result.Function = "ReadAllRawMenuItemDefinitions";
            // An empty filter reads every definition row within the hierarchy scope.
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition>();
            try
            {
                BinaryDataSet records2 = null;
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFINITION");
                int MenuItemDefIDOrd = records2.GetColIndexByName("MenuItemDefID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    long id = records2.GetInt64(i, MenuItemDefIDOrd);
                    // Each row becomes a new record, even if an object with the same id is already
                    // cached.
                    Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION(records2, i);
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition.Create(this, record.MenuItemDefID, record);
                    outRecords2.Add(outRecord);
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // On failure the rows built so far are returned, and the finally block still
                // closes the result.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return outRecords2;
        }

        /// <summary>
        /// Returns the menu item definitions whose SluIndex matches, from the cache when
        /// ReadAllRecords supplies a list, otherwise from a filtered store read.
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> ReadMenuItemDefsBySluIndex(int revCtrID, int sluIndex)
        {
            if (ReadMenuItemDefsBySluIndexInterceptor != null)
            {
                return ReadMenuItemDefsBySluIndexInterceptor(revCtrID, sluIndex);
            }
            // SluIndex is compared as int, matching the Int32 column filter used for the store
            // read.
            Func<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition, bool> filterFunc = (x) => x.SluIndex == sluIndex;
            List<DbRecordBase> records = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID);
            if (records != null)
            {
                List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> outRecords = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition>();
                foreach (var record in records)
                {
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition dbRecord = record as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition;
                    if (dbRecord != null && filterFunc(dbRecord))
                    {
                        outRecords.Add(dbRecord);
                    }
                }
                return outRecords;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemDefinition;
            result.Function = "ReadMenuItemDefsBySluIndex";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> additionalTables = new List<String>();
            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            // The argument is widened to Int64 for the result's argument list, while the filter
            // below keeps the Int32 value.
            result.Arguments.Add("sluIndex", (Int64)sluIndex);
            // The filter limits the store read to rows with this SluIndex, so only matching
            // definitions are converted and cached.
            filter.Add("SluIndex", System.TypeCode.Int32, (Int32)sluIndex);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if ("" != "")
            {
                additionalTables.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition> outRecords2 = new List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition>();
            try
            {
                BinaryDataSet records2 = null;
                if (_LiveDatabaseReads)
                    records2 = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                else
                    records2 = m_DbDataStore.ReadRecords("MENU_ITEM_DEFINITION", hierStrucID, filter, additionalTables);
                if (records2 == null) records2 = m_DbDataStore.EmptyBDS("MENU_ITEM_DEFINITION");
                int MenuItemDefIDOrd = records2.GetColIndexByName("MenuItemDefID");
                for (int i = 0; i < records2.Rows; ++i)
                {
                    long id = records2.GetInt64(i, MenuItemDefIDOrd);
                    // Definitions already cached by another read, such as
                    // ReadMenuItemDefinitionByID or ReadRawMenuItemDefsByMaster, are reused as the
                    // same instances.
                    Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition outRecord = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, id) as Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition;
                    if (outRecord != null)
                    {
                        outRecords2.Add(outRecord);
                    } else
                    {
                        Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION record = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_DEFINITION(records2, i);
                        outRecord = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition.Create(this, record.MenuItemDefID, record);
                        outRecords2.Add(outRecord);
                        // New definitions enter the per-id cache shared by the cached definition
                        // reads in this class.
                        AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition), revCtrID, id, outRecord);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // As in the other filtered reads, there is no early return, so the rows converted
                // before the failure are returned below.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return outRecords2;
        }

    }
}
