/*
 * Reads string-number, string-table, main-menu-level, sub-menu-level and custom-report records for
 * PosCore through the data store client, with a per-type, per-revision object cache in front of
 * the store. Every method first hands the call to its interceptor delegate if one is set, and then
 * tries the cache. Only on a cache miss does it allocate a DataStoreResult trace, build a filter
 * and sort order, and read a BinaryDataSet from m_DbDataStore (the Direct variant when
 * _LiveDatabaseReads is true). Each row becomes a record through the raw-record class and the
 * record's Create factory, and is then added to the cache. The read-all methods also call
 * SetCacheComplete, but only after a read that threw no exception.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using System.Diagnostics;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.POS;
using Elmetor.Prd;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region Read Interface Operational Methods

		#region ReadAllStringNumber

        /// <summary>
        /// <para>This method returns all 'DbStringNumber' records for PosCore.</para>
        /// </summary>
        /// <returns>List&lt;DbStringNumber&gt;</returns>
        public List<DbStringNumber> ReadAllStringNumber()
        {
            // A set interceptor replaces the whole method: the cache, the store, the trace and the
            // logging are all skipped, and its result is returned as is.
            if (ReadAllStringNumberInterceptor != null)
            {
                return ReadAllStringNumberInterceptor();
            }

            // String numbers are not scoped by revenue center, so cache slot 0 is used both for
            // the whole-list lookup and for the per-record entries.
            const int functionRevCtrID = 0;

            // A non-null list from the cache ends the call without touching the store. An empty
            // list still counts as a hit, so it returns an empty result.
            List<DbRecordBase> listCache = this.ReadAllRecords(typeof(DbStringNumber), functionRevCtrID);
            if (listCache != null)
            {
                List<DbStringNumber> list = new List<DbStringNumber>(listCache.Count);
                // The typed foreach variable performs an explicit cast on each cached element. An
                // element of another type would throw InvalidCastException here, and this happens
                // outside the try block below.
                foreach (DbStringNumber record in listCache)
                {
                    list.Add(record);
                }
                return list;
            }

            #region Op Trace Init
            // The trace object is created only after the cache misses, so cache hits leave no
            // operation trace and produce no accessor log.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbStringNumber;
            info.Function = "ReadAllStringNumber";
            #endregion Op Trace Init

            #region Op Start
            // The filter is left empty, so every STRING_NUMBERS row is requested. Unlike the
            // revenue-center methods, no hierarchy ID or sort order is passed.
            DataStoreFilter filter = new DataStoreFilter();

            // Accessor logging happens once per store access, before the read, and only when the
            // logging level is above zero.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbStringNumber> returnList = new List<DbStringNumber>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                // When _LiveDatabaseReads is true, the Direct read is used; otherwise the regular
                // ReadRecords path is used. Both take the same file name and filter.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.STRING_NUMBERS.ToString(), filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.STRING_NUMBERS.ToString(), filter);
                }
                // A null data set is replaced by an empty one for the same file type. The column
                // lookup and the zero-row loop then run normally, and the call ends as a success
                // with an empty list.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.STRING_NUMBERS.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // The ID column index is resolved once by name and then reused for every row.
                int idColIndex = bds.GetColIndexByName(STRING_NUMBERS.StringNumberIDName);

                // Each row is first looked up in the cache by its ID. This means an object that is
                // already cached keeps its identity, and only rows with no cached object are
                // parsed. For example, with 3 rows where the second is cached, the list gets 3
                // entries, but only rows one and three are created and cached.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbStringNumber record = this.FindCachedObjectById(typeof(DbStringNumber), functionRevCtrID, (long)recordId) as DbStringNumber;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.STRING_NUMBERS rawData = new RawRecords.STRING_NUMBERS(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbStringNumber.Create(this, rawData.StringNumberID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbStringNumber), functionRevCtrID, recordId, record);
                    }
                }
                #endregion id column index

                // Success is reported only after every row has been turned into a record.
                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // On an exception, the records built so far are returned. For example, a failure
                // while parsing the third of five rows gives a two-item list. The early return
                // also skips SetCacheComplete, so the next call reads the store again.
                ProcessOperationException(info, e);
                return returnList;
            }
            finally
            {
                // The finally block closes the trace on both paths, including the early return
                // from the catch block.
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // The type is marked complete for slot 0 only after a read with no exception. This is
            // what lets a later call be answered from the cache, through ReadAllRecords, at the
            // start of this method.
            this.SetCacheComplete(typeof(DbStringNumber), functionRevCtrID);

            // The list contains one record per store row, in the order the store returned them.
            return returnList;
        }

		#endregion ReadAllStringNumber


        #region ReadStringEntriesInternal

        /// <summary>
        /// <para>This interface method returns an internal list of translations for multi-language database strings.</para>
        ///
        /// </summary>
        /// <param name="stringNumberID">
        /// Specifies the StringNumberID value used to select entries from the internal
        /// STRING_TABLE data source.
        /// </param>
        /// <returns>List&lt;DbStringTable&gt;</returns>
        public List<DbStringTable> ReadStringEntriesInternal(StringNumberID stringNumberID)
        {
            // When set, the interceptor receives the StringNumberID and its result is returned
            // without any cache or store access.
            if (ReadStringEntriesInternalInterceptor != null)
            {
                return ReadStringEntriesInternalInterceptor(stringNumberID);
            }

            // Records read here are cached in slot 0, the same slot ReadAllStringNumber uses for
            // its own record type. This is separate from the revCtrID slots that
            // ReadAllStringEntries uses for DbStringTable.
            const int functionRevCtrID = 0;

            #region Op Trace Init
            // There is no whole-list cache check here, so every call that reaches this point goes
            // to the store. Only the per-row cache lookup below can reuse objects.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbStringTable;
            info.Function = "ReadStringEntriesInternal";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();

            // The ID is recorded as a trace argument and used as an Int64 filter on the
            // StringNumberID column. Only the entries of that one string number are selected.
            info.Arguments.Add( "stringNumberID", (Int64)stringNumberID);
            filter.Add("StringNumberID", TypeCode.Int64, (Int64)stringNumberID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbStringTable> returnList = new List<DbStringTable>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                // The Direct read and the regular read get the same file name and the same
                // StringNumberID filter. No hierarchy ID or sort order is given.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.STRING_TABLE.ToString(), filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.STRING_TABLE.ToString(), filter);
                }
                // A null data set becomes an empty STRING_TABLE set, so a string number with no
                // entries returns an empty list and still counts as a success.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.STRING_TABLE.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // Rows are keyed by the StringID column, not by StringNumberID. Each entry is
                // therefore cached under its own ID, even though all of them share the filtered
                // string number.
                int idColIndex = bds.GetColIndexByName(STRING_TABLE.StringIDName);

                // A row whose StringID is already cached in slot 0 reuses that object. Other rows
                // are parsed into STRING_TABLE raw records and cached, so a second call for the
                // same string number creates no new objects.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbStringTable record = this.FindCachedObjectById(typeof(DbStringTable), functionRevCtrID, (long)recordId) as DbStringTable;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.STRING_TABLE rawData = new RawRecords.STRING_TABLE(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbStringTable.Create(this, rawData.StringID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbStringTable), functionRevCtrID, recordId, record);
                    }
                }
                #endregion id column index

                // Success is reported after all the filtered rows have been converted.
                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // Unlike the read-all methods, the catch block does not return early. Control
                // still falls through to the final return, so a failure yields whatever entries
                // were built before it.
                ProcessOperationException(info, e);
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // SetCacheComplete is never called here, because the rows cover only one string number
            // and do not form the full table.
            return returnList;
        }

        #endregion ReadStringEntriesInternal


        #region ReadAllStringEntries

        /// <summary>
        /// <para>This method returns all 'DbStringTable' records for PosCore.</para>
        /// </summary>
        /// <param name="revCtrID">Integer</param>
        /// <returns>List&lt;DbStringTable&gt;</returns>
        public List<DbStringTable> ReadAllStringEntries(int revCtrID)
        {
            // A set interceptor receives revCtrID and fully replaces the cache and store read.
            if (ReadAllStringEntriesInterceptor != null)
            {
                return ReadAllStringEntriesInterceptor(revCtrID);
            }

            // Both the whole-list cache and every per-record cache entry below are keyed by
            // revCtrID, so each revenue center keeps its own set of string-table objects.
            List<DbRecordBase> listCache = this.ReadAllRecords(typeof(DbStringTable), revCtrID);
            if (listCache != null)
            {
                List<DbStringTable> list = new List<DbStringTable>(listCache.Count);
                foreach (DbStringTable record in listCache)
                {
                    list.Add(record);
                }
                return list;
            }

            #region Op Trace Init
            // The trace is built only on a cache miss. The function name and record type identify
            // the call in the operation log.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbStringTable;
            info.Function = "ReadAllStringEntries";
            #endregion Op Trace Init

            #region Op Start
            // The filter stays empty, so scoping comes only from the hierarchy ID passed to the
            // store read.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            info.Arguments.Add( "revCtrID", (Int64)revCtrID);

            // revCtrID is mapped to a hierarchy-structure ID by RevCtrID_To_HierStrucID. That ID
            // is what the store read receives, while revCtrID itself keys the cache.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The sort is by StringNumberID and then RevisionID. A column is added only when its
            // name is non-empty, so an empty name drops that sort key without ending up as an
            // empty column in the sort list.
            if (STRING_TABLE.StringNumberIDName.Length > 0)
            {
                orderBy.Add(STRING_TABLE.StringNumberIDName);
            }
            if (STRING_TABLE.RevisionIDName.Length > 0)
            {
                orderBy.Add(STRING_TABLE.RevisionIDName);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbStringTable> returnList = new List<DbStringTable>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                // Both read paths receive the hierarchy ID, the empty filter and the sort list.
                // The rows come back in that order, and the returned list keeps that order.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.STRING_TABLE.ToString(), hierStrucID, filter, orderBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.STRING_TABLE.ToString(), hierStrucID, filter, orderBy);
                }
                // A null result becomes an empty STRING_TABLE set, which leads to an empty list.
                // That empty list is still marked as a complete cache entry below.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.STRING_TABLE.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // Each row's StringID is read and used as the cache key within the revCtrID slot.
                int idColIndex = bds.GetColIndexByName(STRING_TABLE.StringIDName);

                // Cached objects for the same revenue center are reused. Missing rows are parsed,
                // created through DbStringTable.Create, and stored under revCtrID for later ID
                // lookups.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbStringTable record = this.FindCachedObjectById(typeof(DbStringTable), revCtrID, (long)recordId) as DbStringTable;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.STRING_TABLE rawData = new RawRecords.STRING_TABLE(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbStringTable.Create(this, rawData.StringID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbStringTable), revCtrID, recordId, record);
                    }
                }
                #endregion id column index

                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // On a failure, the entries built so far are returned, and the cache is not marked
                // complete for this revenue center, so a later call retries the store.
                ProcessOperationException(info, e);
                return returnList;
            }
            finally
            {
                // The trace is completed in every case, after both the success path and the catch
                // return.
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // Once this is set for revCtrID, later calls with the same revCtrID are answered by
            // ReadAllRecords without reading the store.
            this.SetCacheComplete(typeof(DbStringTable), revCtrID);

            return returnList;
        }

		#endregion ReadAllStringEntries


        #region ReadMainMenuLevels

        /// <summary>
        /// <para>This method returns all 'DbMainMenuLevel' records for PosCore.</para>
        /// </summary>
        /// <param name="revCtrID">Integer</param>
        /// <returns>List&lt;DbMainMenuLevel&gt;</returns>
        public List<DbMainMenuLevel> ReadMainMenuLevels(int revCtrID)
        {
            // When set, the interceptor receives revCtrID and its list is returned unchanged.
            if (ReadMainMenuLevelsInterceptor != null)
            {
                return ReadMainMenuLevelsInterceptor(revCtrID);
            }

            // The whole-list cache is checked per revenue center. A hit is copied into a new typed
            // list, so callers do not share the list object returned by ReadAllRecords.
            List<DbRecordBase> listCache = this.ReadAllRecords(typeof(DbMainMenuLevel), revCtrID);
            if (listCache != null)
            {
                List<DbMainMenuLevel> list = new List<DbMainMenuLevel>(listCache.Count);
                foreach (DbMainMenuLevel record in listCache)
                {
                    list.Add(record);
                }
                return list;
            }

            #region Op Trace Init
            // The trace records DbMainMenuLevel as the record type and is allocated only when the
            // cache has no full list.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbMainMenuLevel;
            info.Function = "ReadMainMenuLevels";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            // Only revCtrID is recorded as an argument. The hierarchy ID derived below is not
            // added to the trace.
            info.Arguments.Add( "revCtrID", (Int64)revCtrID);

            // The store is scoped by the hierarchy ID mapped from revCtrID, while the cache stays
            // keyed by revCtrID itself.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Levels are sorted by menu level index and then by revision, each only if its column
            // name is non-empty.
            if (MAIN_MENU_LEVEL.MenuLvlIndexName.Length > 0)
            {
                orderBy.Add(MAIN_MENU_LEVEL.MenuLvlIndexName);
            }
            if (MAIN_MENU_LEVEL.RevisionIDName.Length > 0)
            {
                orderBy.Add(MAIN_MENU_LEVEL.RevisionIDName);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbMainMenuLevel> returnList = new List<DbMainMenuLevel>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                // The two read paths differ only in whether the Direct store call is used. Both
                // receive the hierarchy ID, the empty filter and the sort list.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.MAIN_MENU_LEVEL.ToString(), hierStrucID, filter, orderBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.MAIN_MENU_LEVEL.ToString(), hierStrucID, filter, orderBy);
                }
                // When the store returns no data set, an empty MAIN_MENU_LEVEL set stands in,
                // which yields an empty, successful and cache-complete result.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MAIN_MENU_LEVEL.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // MainMenuLvlID is the per-row key. It is read as Int64 for the cache even though
                // ReadMainMenuLevelByID filters it as Int32.
                int idColIndex = bds.GetColIndexByName(MAIN_MENU_LEVEL.MainMenuLvlIDName);

                // For each row, an object already cached for revCtrID is reused; otherwise a
                // MAIN_MENU_LEVEL raw record is parsed from row i, wrapped by
                // DbMainMenuLevel.Create and cached. Objects that ReadMainMenuLevelByID has
                // already cached are therefore shared.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbMainMenuLevel record = this.FindCachedObjectById(typeof(DbMainMenuLevel), revCtrID, (long)recordId) as DbMainMenuLevel;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.MAIN_MENU_LEVEL rawData = new RawRecords.MAIN_MENU_LEVEL(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbMainMenuLevel.Create(this, rawData.MainMenuLvlID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbMainMenuLevel), revCtrID, recordId, record);
                    }
                }
                #endregion id column index

                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // An exception returns the partially built list and leaves the revenue center's
                // list uncached as a complete set.
                ProcessOperationException(info, e);
                return returnList;
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // Marking the type complete for revCtrID makes the cache check at the top of this
            // method return early on the next call.
            this.SetCacheComplete(typeof(DbMainMenuLevel), revCtrID);

            return returnList;
        }

		#endregion ReadMainMenuLevels


        #region ReadMainMenuLevelByID

        /// <summary>
        /// Selects database records from the MAIN_MENU_LEVEL data source using the primary identifier.
        /// </summary>
        /// <param name="revCtrID">An integer which specifies the operation revision used for the cache.</param>
        /// <param name="mainMenuLvlID">
        /// Specifies the identifier key used to select a database record
        /// from the internal MAIN_MENU_LEVEL data source.
        /// </param>
        /// <returns>DbMainMenuLevel</returns>
        public DbMainMenuLevel ReadMainMenuLevelByID(int revCtrID, MainMenuLvlID mainMenuLvlID)
        {
            // The interceptor is called with a zero Int16 as its first argument and the level ID,
            // so it does not see the caller's revCtrID.
            if (ReadMainMenuLevelByIDInterceptor != null)
            {
                return ReadMainMenuLevelByIDInterceptor((Int16)0, mainMenuLvlID);
            }

            // Attempt to retrieve the record from the virtual cache.
            DbMainMenuLevel record = this.FindCachedObjectById(typeof(DbMainMenuLevel), revCtrID, (int)mainMenuLvlID) as DbMainMenuLevel;

            if (record != null)
            {
                return record;
            }

            #region Op Trace Init
            // The trace is allocated only after a cache miss.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbMainMenuLevel;
            info.Function = "ReadMainMenuLevelByID";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            // The ID is logged widened to Int64 but filtered as Int32 on the MainMenuLvlID column.
            // No hierarchy ID is passed, so the store read does not depend on revCtrID, even
            // though the cache slot does.
            info.Arguments.Add( "mainMenuLvlID", (Int64)(Int32)mainMenuLvlID);
            filter.Add("MainMenuLvlID", TypeCode.Int32, (Int32)mainMenuLvlID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            try
            {
                #region ReadOneRecord
                BinaryDataSet bds = null;
                // ReadOneRecord is used because at most one level is expected for a primary ID.
                // The Direct variant is chosen when _LiveDatabaseReads is true.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.MAIN_MENU_LEVEL.ToString(), filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(RawFileType.MAIN_MENU_LEVEL.ToString(), filter);
                }
                // A null data set becomes an empty one, so a missing level is handled like a
                // zero-row read.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MAIN_MENU_LEVEL.ToString());
                }
                #endregion ReadOneRecord

                #region Parse Result
                // Only row 0 is used. The cache key is taken from the parsed MainMenuLvlID, not
                // from the argument, and the record is stored in the revCtrID slot.
                if (bds.Rows > 0)
                {
                    // Construct the raw data object.
                    RawRecords.MAIN_MENU_LEVEL rawData = new RawRecords.MAIN_MENU_LEVEL(bds, 0);

                    // Create the database object, associating it with this datastore client.
                    record = DbMainMenuLevel.Create(this, rawData.MainMenuLvlID, rawData);

                    // Add the new record to the cache.
                    this.AddCachedObjectById(typeof(DbMainMenuLevel), revCtrID, (long)rawData.MainMenuLvlID, record);
                }

                // Determine if the record was found.
                if (record == null)
                {
                    ProcessOperationFailure(info, DataStoreStatus.ObjectNotFound, null, RawFileType.MAIN_MENU_LEVEL);
                }
                else
                {
                    ProcessOperationSuccess();
                }
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // If reading or parsing throws, the exception is reported and record may still be
                // null. The method then returns null instead of propagating the exception.
                ProcessOperationException(info, e);
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // The result is the newly created level, or null when the level is not found or an
            // exception was thrown.
            return record;
        }

		#endregion ReadMainMenuLevelByID


        #region ReadSubMenuLevels

        /// <summary>
        /// <para>This method returns all 'DbSubMenuLevel' records for PosCore.</para>
        /// </summary>
        /// <param name="revCtrID">Integer</param>
        /// <returns>List&lt;DbSubMenuLevel&gt;</returns>
        public List<DbSubMenuLevel> ReadSubMenuLevels(int revCtrID)
        {
            // A set interceptor takes revCtrID and supplies the entire result, bypassing all of
            // the cache and store logic.
            if (ReadSubMenuLevelsInterceptor != null)
            {
                return ReadSubMenuLevelsInterceptor(revCtrID);
            }

            // A complete cached set for this revenue center is copied into a new DbSubMenuLevel
            // list and returned without a store read.
            List<DbRecordBase> listCache = this.ReadAllRecords(typeof(DbSubMenuLevel), revCtrID);
            if (listCache != null)
            {
                List<DbSubMenuLevel> list = new List<DbSubMenuLevel>(listCache.Count);
                foreach (DbSubMenuLevel record in listCache)
                {
                    list.Add(record);
                }
                return list;
            }

            #region Op Trace Init
            // The trace is initialised only on the store path and names this function for the
            // operation log.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbSubMenuLevel;
            info.Function = "ReadSubMenuLevels";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            info.Arguments.Add( "revCtrID", (Int64)revCtrID);

            // The hierarchy ID derived from revCtrID scopes the SUB_MENU_LEVEL read. Cache entries
            // remain keyed by revCtrID.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Sub-levels are ordered by menu level index and then by revision, with each key added
            // only when its column name is non-empty.
            if (SUB_MENU_LEVEL.MenuLvlIndexName.Length > 0)
            {
                orderBy.Add(SUB_MENU_LEVEL.MenuLvlIndexName);
            }
            if (SUB_MENU_LEVEL.RevisionIDName.Length > 0)
            {
                orderBy.Add(SUB_MENU_LEVEL.RevisionIDName);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbSubMenuLevel> returnList = new List<DbSubMenuLevel>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                // Both store calls use the same hierarchy ID, empty filter and sort list, and
                // differ only in the Direct variant.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.SUB_MENU_LEVEL.ToString(), hierStrucID, filter, orderBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.SUB_MENU_LEVEL.ToString(), hierStrucID, filter, orderBy);
                }
                // A null result becomes an empty SUB_MENU_LEVEL set, so the method returns an
                // empty list and still marks the cache complete.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.SUB_MENU_LEVEL.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // The SubMenuLvlID column is located once and supplies each row's cache key.
                int idColIndex = bds.GetColIndexByName(SUB_MENU_LEVEL.SubMenuLvlIDName);

                // Existing cached sub-levels for revCtrID are reused, including any created by
                // ReadSubMenuLevelByID. New rows are parsed from row i, created, and cached under
                // their ID.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbSubMenuLevel record = this.FindCachedObjectById(typeof(DbSubMenuLevel), revCtrID, (long)recordId) as DbSubMenuLevel;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.SUB_MENU_LEVEL rawData = new RawRecords.SUB_MENU_LEVEL(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbSubMenuLevel.Create(this, rawData.SubMenuLvlID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbSubMenuLevel), revCtrID, recordId, record);
                    }
                }
                #endregion id column index

                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // An exception returns the records built before it and skips SetCacheComplete, so
                // the incomplete set is not treated as the full list.
                ProcessOperationException(info, e);
                return returnList;
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // After a clean read, the set is flagged complete for revCtrID, so later calls return
            // from the cache.
            this.SetCacheComplete(typeof(DbSubMenuLevel), revCtrID);

            return returnList;
        }

		#endregion ReadSubMenuLevels


        #region ReadSubMenuLevelByID

        /// <summary>
        /// Selects database records from the SUB_MENU_LEVEL data source using the primary identifier.
        /// </summary>
        /// <param name="revCtrID">An integer which specifies the operation revision used for the cache.</param>
        /// <param name="subMenuLvlID">
        /// Specifies the identifier key used to select a database record
        /// from the internal SUB_MENU_LEVEL data source.
        /// </param>
        /// <returns>DbSubMenuLevel</returns>
        public DbSubMenuLevel ReadSubMenuLevelByID(int revCtrID, SubMenuLvlID subMenuLvlID)
        {
            // The interceptor receives a zero Int16 in place of revCtrID together with the
            // sub-level ID.
            if (ReadSubMenuLevelByIDInterceptor != null)
            {
                return ReadSubMenuLevelByIDInterceptor((Int16)0, subMenuLvlID);
            }

            // Attempt to retrieve the record from the virtual cache.
            DbSubMenuLevel record = this.FindCachedObjectById(typeof(DbSubMenuLevel), revCtrID, (int)subMenuLvlID) as DbSubMenuLevel;

            if (record != null)
            {
                return record;
            }

            #region Op Trace Init
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbSubMenuLevel;
            info.Function = "ReadSubMenuLevelByID";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            // The ID is logged as Int64 and filtered as Int32 on SubMenuLvlID. No hierarchy ID is
            // used, so the same row is read whatever revCtrID is.
            info.Arguments.Add( "subMenuLvlID", (Int64)(Int32)subMenuLvlID);
            filter.Add("SubMenuLvlID", TypeCode.Int32, (Int32)subMenuLvlID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            try
            {
                #region ReadOneRecord
                BinaryDataSet bds = null;
                // A single-record read is used, with the Direct variant when _LiveDatabaseReads is
                // true.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.SUB_MENU_LEVEL.ToString(), filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(RawFileType.SUB_MENU_LEVEL.ToString(), filter);
                }
                // A null data set is replaced by an empty one, which leads to the ObjectNotFound
                // branch below.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.SUB_MENU_LEVEL.ToString());
                }
                #endregion ReadOneRecord

                #region Parse Result
                // The first row is parsed, wrapped by DbSubMenuLevel.Create, and cached under its
                // own parsed SubMenuLvlID in the revCtrID slot.
                if (bds.Rows > 0)
                {
                    // Construct the raw data object.
                    RawRecords.SUB_MENU_LEVEL rawData = new RawRecords.SUB_MENU_LEVEL(bds, 0);

                    // Create the database object, associating it with this datastore client.
                    record = DbSubMenuLevel.Create(this, rawData.SubMenuLvlID, rawData);

                    // Add the new record to the cache.
                    this.AddCachedObjectById(typeof(DbSubMenuLevel), revCtrID, (long)rawData.SubMenuLvlID, record);
                }

                // Determine if the record was found.
                if (record == null)
                {
                    ProcessOperationFailure(info, DataStoreStatus.ObjectNotFound, null, RawFileType.SUB_MENU_LEVEL);
                }
                else
                {
                    ProcessOperationSuccess();
                }
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // An exception is recorded and not rethrown, so callers see null unless the record
                // was already created before the failure.
                ProcessOperationException(info, e);
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // The return value is the sub-level that was found, or null.
            return record;
        }

		#endregion ReadSubMenuLevelByID


        #region ReadCustomReportByNum

        /// <summary>
        /// Selects database records from the CUSTOM_REPORT data source using an external identifier.
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <param name="objectNumber">
        /// Specifies the external identifier key used to select a database record from the internal
        /// CUSTOM_REPORT data source.
        /// </param>
        /// <returns>DbCustomReport</returns>
        public DbCustomReport ReadCustomReportByNum(int revCtrID, int objectNumber)
        {
            // A set interceptor receives both revCtrID and the object number and supplies the
            // result.
            if (ReadCustomReportByNumInterceptor != null)
            {
                return ReadCustomReportByNumInterceptor(revCtrID, objectNumber);
            }

            // Object number 0 returns null straight away, without a cache lookup, trace, log or
            // store read.
            if (objectNumber == 0)
            {
                return null;
            }

            // Attempt to retrieve the record from the virtual cache.
            DbCustomReport record = this.FindCachedObjectByObjectNumber(typeof(DbCustomReport), revCtrID, objectNumber) as DbCustomReport;

            if (record != null)
            {
                return record as DbCustomReport;
            }

            #region Op Trace Init
            // The trace is allocated only on a cache miss and records both arguments.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbCustomReport;
            info.Function = "ReadCustomReportByNum";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            info.Arguments.Add( "revCtrID", (Int64)revCtrID);
            info.Arguments.Add( "objectNumber", (Int64)objectNumber);
            // The filter selects by ObjectNumber as Int32, while the store read is also scoped by
            // the hierarchy ID mapped from revCtrID.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The sort is by object number and then by revision. ReadOneRecord takes the first row
            // in that order, so when several revisions share an object number, the lowest revision
            // in sort order is the one returned.
            if (CUSTOM_REPORT.ObjectNumberName.Length > 0)
            {
                orderBy.Add(CUSTOM_REPORT.ObjectNumberName);
            }
            if (CUSTOM_REPORT.RevisionIDName.Length > 0)
            {
                orderBy.Add(CUSTOM_REPORT.RevisionIDName);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            try
            {
                #region ReadOneRecord
                BinaryDataSet bds = null;
                // The single-record read receives the hierarchy ID, the filter and the sort list,
                // using the Direct variant when _LiveDatabaseReads is true.
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.CUSTOM_REPORT.ToString(), hierStrucID, filter, orderBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(RawFileType.CUSTOM_REPORT.ToString(), hierStrucID, filter, orderBy);
                }
                // A null data set becomes an empty CUSTOM_REPORT set, which is then reported as
                // ObjectNotFound.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.CUSTOM_REPORT.ToString());
                }
                #endregion ReadOneRecord

                #region Parse Result
                // The new report is cached by its CustomReportID through AddCachedObjectById, even
                // though this method looks it up by object number.
                if (bds.Rows > 0)
                {
                    // Construct the raw data object.
                    RawRecords.CUSTOM_REPORT rawData = new RawRecords.CUSTOM_REPORT(bds, 0);

                    // Create the database object, associating it with this datastore client.
                    record = DbCustomReport.Create(this, rawData.CustomReportID, rawData);

                    // Add the new record to the cache.
                    this.AddCachedObjectById(typeof(DbCustomReport), revCtrID, (long)rawData.CustomReportID, record);
                }

                // Determine if the record was found.
                if (record == null)
                {
                    ProcessOperationFailure(info, DataStoreStatus.ObjectNotFound, null, RawFileType.CUSTOM_REPORT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // Exceptions are recorded and swallowed, so the method returns null or the record
                // built before the failure.
                ProcessOperationException(info, e);
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            return record;
        }

		#endregion ReadCustomReportByNum


        #region ReadAllCustomReports

        /// <summary>
        /// <para>This method returns all 'DbCustomReport' records for PosCore.</para>
        /// </summary>
        /// <param name="revCtrID">Integer</param>
        /// <returns>List&lt;DbCustomReport&gt;</returns>
        public List<DbCustomReport> ReadAllCustomReports(int revCtrID)
        {
            // A set interceptor receives revCtrID and its list replaces the whole read.
            if (ReadAllCustomReportsInterceptor != null)
            {
                return ReadAllCustomReportsInterceptor(revCtrID);
            }

            // A complete cached set for revCtrID is copied into a new typed list and returned
            // without a store read.
            List<DbRecordBase> listCache = this.ReadAllRecords(typeof(DbCustomReport), revCtrID);
            if (listCache != null)
            {
                List<DbCustomReport> list = new List<DbCustomReport>(listCache.Count);
                foreach (DbCustomReport record in listCache)
                {
                    list.Add(record);
                }
                return list;
            }

            #region Op Trace Init
            // The trace is created only when the cache has no complete set.
            DataStoreResult info = this.AllocateResult();
            info.DbRecordType = DbRecordType.DbCustomReport;
            info.Function = "ReadAllCustomReports";
            #endregion Op Trace Init

            #region Op Start
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            info.Arguments.Add( "revCtrID", (Int64)revCtrID);

            // The hierarchy ID mapped from revCtrID scopes the CUSTOM_REPORT read, with an empty
            // filter, so every report in that hierarchy is requested.
            Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The sort is by object number and then by revision, using the same keys as
            // ReadCustomReportByNum, with empty column names skipped.
            if (CUSTOM_REPORT.ObjectNumberName.Length > 0)
            {
                orderBy.Add(CUSTOM_REPORT.ObjectNumberName);
            }
            if (CUSTOM_REPORT.RevisionIDName.Length > 0)
            {
                orderBy.Add(CUSTOM_REPORT.RevisionIDName);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(info);
            }
            List<DbCustomReport> returnList = new List<DbCustomReport>();
            try
            {
                #region ReadRecords
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads == true)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(RawFileType.CUSTOM_REPORT.ToString(), hierStrucID, filter, orderBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(RawFileType.CUSTOM_REPORT.ToString(), hierStrucID, filter, orderBy);
                }
                // A null data set becomes an empty CUSTOM_REPORT set, giving an empty list that is
                // still marked complete.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.CUSTOM_REPORT.ToString());
                }
                #endregion ReadRecords

                #region Parse Results
                #region id column index
                // Rows are keyed by CustomReportID, which is the key ReadCustomReportByNum also
                // uses when it caches a report.
                int idColIndex = bds.GetColIndexByName(CUSTOM_REPORT.CustomReportIDName);

                // Reports already cached for revCtrID, including those cached by
                // ReadCustomReportByNum, are reused. The other rows are parsed, created through
                // DbCustomReport.Create, and cached.
                for (int i = 0; i < bds.Rows; i++)
                {
                    // Get the record id.
                    Int64 recordId = (Int64)bds.GetInt64(i, idColIndex);

                    // Attempt to retrieve the record from the virtual cache.
                    DbCustomReport record = this.FindCachedObjectById(typeof(DbCustomReport), revCtrID, (long)recordId) as DbCustomReport;

                    // If the record was found it is added to the list.
                    if (record != null)
                    {
                        returnList.Add(record);
                    }
                    else
                    {
                        // Construct the raw data object.
                        RawRecords.CUSTOM_REPORT rawData = new RawRecords.CUSTOM_REPORT(bds, i);

                        // Create the database object, associating it with this datastore client.
                        record = DbCustomReport.Create(this, rawData.CustomReportID, rawData);

                        // Add the new record to the return list.
                        returnList.Add(record);

                        // Add the new record to the object cache.
                        this.AddCachedObjectById(typeof(DbCustomReport), revCtrID, recordId, record);
                    }
                }
                #endregion id column index

                ProcessOperationSuccess();
                #endregion Parse Result
            }
            catch (Exception e)
            {
                // On an exception, the partial list is returned and the revenue center's report
                // set is not marked complete.
                ProcessOperationException(info, e);
                return returnList;
            }
            finally
            {
                ProcessOperationComplete(info);
            }
            #endregion Op Complete

            // Marking the type complete for revCtrID lets later calls be served from the cache.
            this.SetCacheComplete(typeof(DbCustomReport), revCtrID);

            return returnList;
        }

		#endregion ReadAllCustomReports


		#endregion Read Interface Operational Methods
    }
}
