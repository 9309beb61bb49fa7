/*
 * Reads help screens, DbRevCtrTouchscreen records, workstations, WS_HEU_ALG_CONFIG rows and tender
 * media from the data store, and turns rows into cached Db record objects. Each reader first hands
 * off to its interceptor delegate when one is set. Otherwise it tries the type's cache, and only
 * on a miss does it allocate a DataStoreResult, build filters, read a BinaryDataSet, wrap rows in
 * raw record classes and call the type's Create factory. New objects go back into the cache, so
 * later lookups of the same record return the same instance. Each store read ends in a finally
 * block that calls ProcessOperationComplete, with success, not-found or exception status recorded
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Logs;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region ReadHelpScreenByID
        /// <summary>
        /// In this method, the database retrieval code is isolated so that it can be replaced for testing.
        /// </summary>
        public DbHelpScreen ReadHelpScreenByID(HlpScrnID hlpScrnID)
        {
            // Stays null unless the cache or the store yields a record, so a null return tells the
            // caller that nothing was found or that the read failed.
            DbHelpScreen dbHelpScreen;
            // For unit testing
            if (ReadHelpScreenByIDInterceptor != null)
            {
                // The interceptor is checked before the cache, so when it is set it replaces the
                // whole method: no cache lookup, logging, store read or status processing happens.
                return ReadHelpScreenByIDInterceptor((HlpScrnID)hlpScrnID);
            }

            // Each reader in this file uses cache slot 0 for its type, so the ID, number and
            // read-all methods of one type share a single set of cached objects.
            int cacheIndex = 0;

            // A hit returns at once without allocating a DataStoreResult, so cached reads leave no
            // accessor log entry and no operation status.
            dbHelpScreen = FindCachedObjectById(typeof(DbHelpScreen), cacheIndex, (int)hlpScrnID) as DbHelpScreen;
            if (dbHelpScreen != null)
            {
                return dbHelpScreen;
            }

            DataStoreResult accessorResult;
            // The result object carries the record type, function name and arguments. LogAccessor
            // and the failure, exception and completion calls below receive it.
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbHelpScreen;
            accessorResult.Function = "ReadHelpScreenByID";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            // The ID enum is cast to int and then widened to Int64 for the logged argument, while
            // the filter below passes the same value as Int32.
            accessorResult.Arguments.Add("hlpScrnID", (Int64)(int)hlpScrnID);
    
            // This is a single equality filter on the key column. Unlike the by-number readers,
            // this read passes no hierarchy ID or column list to the store.
            filters.Add("HlpScrnID", TypeCode.Int32, (int)hlpScrnID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            try
            {
                BinaryDataSet bdsHELP_SCREEN = null;

                // _LiveDatabaseReads chooses between the Direct and the plain read call. Both get
                // the same table name and filters here.
                if (_LiveDatabaseReads)
                {
                    bdsHELP_SCREEN = m_DbDataStore.ReadOneRecordDirect(@"HELP_SCREEN", filters);
                }
                else
                {
                    bdsHELP_SCREEN = m_DbDataStore.ReadOneRecord(@"HELP_SCREEN", filters);
                }
                // A null set is replaced by an empty HELP_SCREEN set, so the code below handles a
                // missing result like zero rows and only the Rows count decides.
                if (bdsHELP_SCREEN == null)
                {
                    bdsHELP_SCREEN = m_DbDataStore.EmptyBDS(@"HELP_SCREEN");
                }

                // Only row 0 is wrapped, and any further rows in the set are ignored.
                if (bdsHELP_SCREEN.Rows > 0)
                {
                    HELP_SCREEN rawHelpScreen = new HELP_SCREEN(bdsHELP_SCREEN, 0);

                    dbHelpScreen = DbHelpScreen.Create(this, rawHelpScreen.HlpScrnID, rawHelpScreen);

                    // The object is cached under the ID read from the row, so the next
                    // ReadHelpScreenByID for that help screen is served from the cache.
                    AddCachedObjectById(typeof(DbHelpScreen), cacheIndex, rawHelpScreen.HlpScrnID, dbHelpScreen);
                }
                

                // A null here means zero rows, so the result is marked ObjectNotFound.
                // ProcessOperationSuccess, in the other branch, is called without the result
                // object.
                if (dbHelpScreen == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.HELP_SCREEN);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The exception is recorded in the result and not rethrown. The method then
                // returns whatever dbHelpScreen holds, which is null unless Create had already
                // returned.
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                // This runs on every path after AllocateResult, including the not-found and
                // exception paths.
                ProcessOperationComplete(accessorResult);
            }
            return dbHelpScreen;

        }
        #endregion ReadHelpScreenByID

        #region ReadHelpScreenByNum

        /// <summary>
        /// This method may be totally unnecessary as all the objects are read at once. I don't think this method will get called.
        /// </summary>
        public DbHelpScreen ReadHelpScreenByNum(int objectNumber)
        {
            // For unit testing
            if (ReadHelpScreenByNumInterceptor != null)
            {
                // As in the ID reader, a set interceptor bypasses everything below, including the
                // zero check.
                return ReadHelpScreenByNumInterceptor((int)objectNumber);
            }

            DbHelpScreen hlpScrn;

            // Object number 0 returns null at once, with no cache lookup, logging, store read or
            // status recorded.
            if (objectNumber == 0)
                return null;

            int cacheIndex = 0;
            // The cache is searched by object number here, but a record read below is added
            // through AddCachedObjectById under its HlpScrnID, which also serves later
            // ReadHelpScreenByID calls.
            hlpScrn = FindCachedObjectByObjectNumber(typeof(DbHelpScreen), cacheIndex, objectNumber) as DbHelpScreen;
            if (hlpScrn != null)
            {
                return hlpScrn;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbHelpScreen;
            accessorResult.Function = "ReadHelpScreenByNum";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            accessorResult.Arguments.Add("objectNumber", (Int64)objectNumber);

            filters.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The by-number read is scoped to the hierarchy held in m_PropertyHierStrucID, which
            // goes to the store together with the filter and the column list.
            var hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                columnNamesToSelect.Add("ObjectNumber");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            hlpScrn = null;

            try
            {
                BinaryDataSet bdsHELP_SCREEN = null;

                // These overloads take the hierarchy ID and the column list in addition to the
                // table name and filters used by the ID reader.
                if (_LiveDatabaseReads)
                {
                    bdsHELP_SCREEN = m_DbDataStore.ReadOneRecordDirect(@"HELP_SCREEN", hierStrucID, filters,
                        columnNamesToSelect);
                }
                else
                {
                    bdsHELP_SCREEN = m_DbDataStore.ReadOneRecord(@"HELP_SCREEN", hierStrucID, filters,
                        columnNamesToSelect);
                }
                if (bdsHELP_SCREEN == null)
                {
                    bdsHELP_SCREEN = m_DbDataStore.EmptyBDS(@"HELP_SCREEN");
                }

                // As with the ID read, only the first row is turned into a DbHelpScreen.
                if (bdsHELP_SCREEN.Rows > 0)
                {
                    HELP_SCREEN rawHelpScreen = new HELP_SCREEN(bdsHELP_SCREEN, 0);

                    hlpScrn = DbHelpScreen.Create(this, rawHelpScreen.HlpScrnID, rawHelpScreen);

                    AddCachedObjectById(typeof(DbHelpScreen), cacheIndex, rawHelpScreen.HlpScrnID, hlpScrn);
                }

                // No matching row for the number gives ObjectNotFound and a null return. Not-found
                // results are never cached, so a repeat call reads the store again.
                if (hlpScrn == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.HELP_SCREEN);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return hlpScrn;
        }
        #endregion ReadHelpScreenByNum

        #region ReadAllRevCtrTouchscreens
        /// <summary>
        /// Returns all DbRevCtrTouchscreen records. The list comes from the cache when
        /// ReadAllRecords supplies one, and otherwise from a full read of
        /// WORKSTATION_REV_CTR_TOUCHSCRN.
        /// </summary>
        public List<DbRevCtrTouchscreen> ReadAllRevCtrTouchscreens()
        {
            // For unit testing
            if (ReadAllRevCtrTouchscreensInterceptor != null)
            {
                return ReadAllRevCtrTouchscreensInterceptor();
            }

            int cacheIndex = 0;
            List<DbRecordBase> cachedRecords;
            // A non-null list is taken as the full set and returned. Null sends the method on to
            // the store.
            cachedRecords = ReadAllRecords(typeof(DbRevCtrTouchscreen), cacheIndex);
            if (cachedRecords != null)
            {
                // The list from the cache is a different type. This should be inexpensive because of the way .Net generics work.
                List<DbRevCtrTouchscreen> returnedRecords2 = new List<DbRevCtrTouchscreen>(cachedRecords.Count);
                // The cached list must hold only DbRevCtrTouchscreen objects. The foreach casts
                // each element, and an InvalidCastException would escape because no try block
                // covers this loop.
                foreach (DbRevCtrTouchscreen record in cachedRecords)
                {
                    returnedRecords2.Add(record);
                }
                // A new list is returned, so callers may add or remove items without altering the
                // cached list.
                return returnedRecords2;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbRevCtrTouchscreen;
            accessorResult.Function = "ReadAllRevCtrTouchscreens";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            // The filter stays empty, so the store call receives only the table name, the property
            // hierarchy ID and the column list.
            long hierStrucID = m_PropertyHierStrucID;

            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            var lstResultReadAllRevCtrTouchscreens = new List<DbRevCtrTouchscreen>();
            try
            {
                BinaryDataSet bdsWORKSTATION_REV_CTR_TOUCHSCRN = null;
                if (_LiveDatabaseReads)
                {
                    bdsWORKSTATION_REV_CTR_TOUCHSCRN =
                        m_DbDataStore.ReadRecordsDirect(@"WORKSTATION_REV_CTR_TOUCHSCRN", hierStrucID, filters,
                            columnNamesToSelect);
                }
                else
                {
                    bdsWORKSTATION_REV_CTR_TOUCHSCRN = m_DbDataStore.ReadRecords(@"WORKSTATION_REV_CTR_TOUCHSCRN",
                        hierStrucID, filters, columnNamesToSelect);
                }
                if (bdsWORKSTATION_REV_CTR_TOUCHSCRN == null)
                {
                    bdsWORKSTATION_REV_CTR_TOUCHSCRN = m_DbDataStore.EmptyBDS(@"WORKSTATION_REV_CTR_TOUCHSCRN");
                }
                // The key column index is found once by name and reused for each row.
                int colIndexOfKeyField = bdsWORKSTATION_REV_CTR_TOUCHSCRN.GetColIndexByName("WkstaRvcTouchscrnID");

                for (int rowIndex = 0; rowIndex < bdsWORKSTATION_REV_CTR_TOUCHSCRN.Rows; rowIndex++)
                {
                    // The key is read for each row before any object is built. Rows whose record
                    // is already cached are not wrapped again.
                    long currentKeyValue = bdsWORKSTATION_REV_CTR_TOUCHSCRN.GetInt64(rowIndex, colIndexOfKeyField);
                    var currentRecord =
                        FindCachedObjectById(typeof(DbRevCtrTouchscreen), cacheIndex, currentKeyValue);
                    DbRevCtrTouchscreen returnedRecord = currentRecord as DbRevCtrTouchscreen;
                    // A record that is already cached, for example from an earlier ID read, is
                    // returned as that same instance and is not rebuilt from the row.
                    if (returnedRecord != null)
                    {
                        lstResultReadAllRevCtrTouchscreens.Add(returnedRecord);
                    }
                    else
                    {
                        // New rows are wrapped at their own row index, unlike the single-record
                        // readers, which always use row 0.
                        WORKSTATION_REV_CTR_TOUCHSCRN rawRevCtrTouchscreen = new WORKSTATION_REV_CTR_TOUCHSCRN(
                            bdsWORKSTATION_REV_CTR_TOUCHSCRN,
                            rowIndex);
                        returnedRecord = DbRevCtrTouchscreen.Create(this, rawRevCtrTouchscreen.WkstaRvcTouchscrnID,
                            rawRevCtrTouchscreen);
                        lstResultReadAllRevCtrTouchscreens.Add(returnedRecord);
                        // Cached under the key read from the row. For example, a row with key 7 is
                        // found by the next FindCachedObjectById for 7 in slot 0.
                        AddCachedObjectById(typeof(DbRevCtrTouchscreen), cacheIndex, currentKeyValue, returnedRecord);
                    }
                }
                // Success is recorded even when the table has no rows. An empty table gives an
                // empty list, not ObjectNotFound.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(accessorResult, e);
                // The finally block still calls ProcessOperationComplete before this return. The
                // caller gets the rows built before the failure, and those records stay in the
                // cache.
                return lstResultReadAllRevCtrTouchscreens;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            // The set is marked complete only after a read that did not throw; the catch above returns
            // early. Later calls then return the cached list through ReadAllRecords without reading
            // the store again.
            SetCacheComplete(typeof(DbRevCtrTouchscreen), cacheIndex);
            return lstResultReadAllRevCtrTouchscreens;
        }
        #endregion ReadAllRevCtrTouchscreens


        #region ReadWorkstationByID
        /// <summary>
        /// In this method, the database retrieval code is isolated so that it can be replaced for testing.
        /// </summary>
        public DbWorkstation ReadWorkstationByID(WorkstationID workstationID)
        {
            DbWorkstation dbWorkstation;
            // For unit testing
            if (ReadWorkstationByIDInterceptor != null)
            {
                // The interceptor receives the enum unchanged, and nothing below runs when it is
                // set.
                return ReadWorkstationByIDInterceptor((WorkstationID)workstationID);
            }

            int cacheIndex = 0;

            // This uses the same cache slot 0 as ReadWorkstationByNum and ReadAllWorkstations, so
            // a workstation loaded by any of them is returned here without a store read.
            dbWorkstation = FindCachedObjectById(typeof(DbWorkstation), cacheIndex, (int)workstationID) as DbWorkstation;
            if (dbWorkstation != null)
            {
                return dbWorkstation;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbWorkstation;
            accessorResult.Function = "ReadWorkstationByID";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            // The value is logged as Int64 after passing through int, which is the same int value
            // the filter below uses.
            accessorResult.Arguments.Add("workstationID", (Int64)(int)workstationID);
    
            filters.Add("WorkstationID", TypeCode.Int32, (int)workstationID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            try
            {
                BinaryDataSet bdsWORKSTATION = null;

                if (_LiveDatabaseReads)
                {
                    // Unlike ReadWorkstationByNum, this call passes no hierarchy ID, so the store
                    // receives only the table name and the WorkstationID filter.
                    bdsWORKSTATION = m_DbDataStore.ReadOneRecordDirect(@"WORKSTATION", filters);
                }
                else
                {
                    bdsWORKSTATION = m_DbDataStore.ReadOneRecord(@"WORKSTATION", filters);
                }
                if (bdsWORKSTATION == null)
                {
                    bdsWORKSTATION = m_DbDataStore.EmptyBDS(@"WORKSTATION");
                }

                // Zero rows, including the empty set that replaces a null read, leave
                // dbWorkstation null and lead to ObjectNotFound.
                if (bdsWORKSTATION.Rows > 0)
                {
                    WORKSTATION rawWorkstation = new WORKSTATION(bdsWORKSTATION, 0);

                    dbWorkstation = DbWorkstation.Create(this, rawWorkstation.WorkstationID, rawWorkstation);

                    AddCachedObjectById(typeof(DbWorkstation), cacheIndex, rawWorkstation.WorkstationID, dbWorkstation);
                }
                

                if (dbWorkstation == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.WORKSTATION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The exception is recorded and not rethrown. Callers get null unless Create had
                // already returned before the failure.
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return dbWorkstation;

        }
        #endregion ReadWorkstationByID

        #region ReadWorkstationByNum

        /// <summary>
        /// This method may be totally unnecessary as all the objects are read at once. I don't think this method will get called.
        /// </summary>
        public DbWorkstation ReadWorkstationByNum(int objectNumber)
        {
            // For unit testing
            if (ReadWorkstationByNumInterceptor != null)
            {
                return ReadWorkstationByNumInterceptor((int)objectNumber);
            }

            DbWorkstation wsta;

            // Zero is treated as no workstation and returns before any logging or store read.
            if (objectNumber == 0)
                return null;

            int cacheIndex = 0;
            wsta = FindCachedObjectByObjectNumber(typeof(DbWorkstation), cacheIndex, objectNumber) as DbWorkstation;
            if (wsta != null)
            {
                return wsta;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbWorkstation;
            accessorResult.Function = "ReadWorkstationByNum";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            accessorResult.Arguments.Add("objectNumber", (Int64)objectNumber);

            filters.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The hierarchy comes from the client's m_PropertyHierStrucID field, not from a
            // parameter.
            var hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                columnNamesToSelect.Add("ObjectNumber");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            wsta = null;

            try
            {
                BinaryDataSet bdsWORKSTATION = null;

                if (_LiveDatabaseReads)
                {
                    // Here the hierarchy ID and the ObjectNumber column list go to the store along
                    // with the ObjectNumber filter.
                    bdsWORKSTATION = m_DbDataStore.ReadOneRecordDirect(@"WORKSTATION", hierStrucID, filters, columnNamesToSelect);
                }
                else
                {
                    bdsWORKSTATION = m_DbDataStore.ReadOneRecord(@"WORKSTATION", hierStrucID, filters, columnNamesToSelect);
                }
                if (bdsWORKSTATION == null)
                {
                    bdsWORKSTATION = m_DbDataStore.EmptyBDS(@"WORKSTATION");
                }

                if (bdsWORKSTATION.Rows > 0)
                {
                    WORKSTATION rawWorkstation = new WORKSTATION(bdsWORKSTATION, 0);

                    wsta = DbWorkstation.Create(this, rawWorkstation.WorkstationID, rawWorkstation);

                    // The workstation is added by WorkstationID, so the next ReadWorkstationByID
                    // for it is a cache hit.
                    AddCachedObjectById(typeof(DbWorkstation), cacheIndex, rawWorkstation.WorkstationID, wsta);
                }
                

                // No row for the number gives ObjectNotFound and a null return. Nothing is cached
                // in that case.
                if (wsta == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.WORKSTATION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return wsta;
        }
        #endregion ReadWorkstationByNum

        #region ReadAllWorkstations
        /// <summary>
        /// Returns every workstation for the property hierarchy. It serves the cached full set when
        /// ReadAllRecords gives one, and otherwise reads the WORKSTATION table.
        /// </summary>
        public List<DbWorkstation> ReadAllWorkstations()
        {
            // For unit testing
            if (ReadAllWorkstationsInterceptor != null)
            {
                return ReadAllWorkstationsInterceptor();
            }

            int cacheIndex = 0;
            List<DbRecordBase> cachedRecords;
            // A non-null list returns before any result is allocated or logged.
            cachedRecords = ReadAllRecords(typeof(DbWorkstation), cacheIndex);
            if (cachedRecords != null)
            {
                // The list from the cache is a different type. This should be inexpensive because of the way .Net generics work.
                List<DbWorkstation> returnedRecords2 = new List<DbWorkstation>(cachedRecords.Count);
                // Each cached element is cast by the foreach, so the cached set must hold only
                // DbWorkstation objects.
                foreach (DbWorkstation record in cachedRecords)
                {
                    returnedRecords2.Add(record);
                }
                return returnedRecords2;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbWorkstation;
            accessorResult.Function = "ReadAllWorkstations";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;

            // The column list names ObjectNumber for the store read, the same column the by-number
            // reader selects.
            if ("ObjectNumber".Length > 0)
                columnNamesToSelect.Add("ObjectNumber");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            var lstResultReadAllWorkstations = new List<DbWorkstation>();
            try
            {
                BinaryDataSet bdsWORKSTATION = null;
                if (_LiveDatabaseReads)
                {
                    bdsWORKSTATION = m_DbDataStore.ReadRecordsDirect(@"WORKSTATION", hierStrucID, filters, columnNamesToSelect);
                }
                else
                {
                    bdsWORKSTATION = m_DbDataStore.ReadRecords(@"WORKSTATION", hierStrucID, filters, columnNamesToSelect);
                }
                if (bdsWORKSTATION == null)
                {
                    bdsWORKSTATION = m_DbDataStore.EmptyBDS(@"WORKSTATION");
                }
                int colIndexOfKeyField = bdsWORKSTATION.GetColIndexByName("WorkstationID");

                for (int rowIndex = 0; rowIndex < bdsWORKSTATION.Rows; rowIndex++)
                {
                    long currentKeyValue = bdsWORKSTATION.GetInt64(rowIndex, colIndexOfKeyField);
                    var currentRecord = FindCachedObjectById(typeof(DbWorkstation), cacheIndex, currentKeyValue);
                    DbWorkstation returnedRecord = currentRecord as DbWorkstation;
                    // An existing instance wins over the row: a cached workstation is returned as
                    // it is, and its fields are not refreshed from the row values just read.
                    if (returnedRecord != null)
                    {
                        lstResultReadAllWorkstations.Add(returnedRecord);
                    }
                    else
                    {
                        WORKSTATION rawWorkstation = new WORKSTATION(bdsWORKSTATION, rowIndex);
                        returnedRecord = DbWorkstation.Create(this, rawWorkstation.WorkstationID, rawWorkstation);
                        lstResultReadAllWorkstations.Add(returnedRecord);
                        // Keyed by the Int64 read from the row. ReadWorkstationByID looks up the
                        // same slot with the enum cast to int.
                        AddCachedObjectById(typeof(DbWorkstation), cacheIndex, currentKeyValue, returnedRecord);
                    }
                }
                // Reached after every row has been added to both the list and the cache.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(accessorResult, e);
                // The workstations built before the exception are returned and stay cached, and
                // ProcessOperationComplete in the finally block still runs.
                return lstResultReadAllWorkstations;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            // Reached only when the read did not throw, as the catch above returns early.
            SetCacheComplete(typeof(DbWorkstation), cacheIndex);
            return lstResultReadAllWorkstations;
        }
        #endregion ReadAllWorkstations


        #region ReadPropertyWSConfig
        /// <summary>
        /// In this method, the database retrieval code is isolated so that it can be replaced for testing.
        /// </summary>
        public DbWsHeuAlgConfig ReadPropertyWSConfig(Int64 hierStrucID, long workstationID, string configName)
        {
            // Unlike the other readers, this one takes the hierarchy ID from the caller, and its
            // cache entry uses a composed string key rather than a record ID.
            DbWsHeuAlgConfig dbWsHeuAlgConfig;
            // For unit testing
            if (ReadPropertyWSConfigInterceptor != null)
            {
                // The interceptor receives the same three arguments unchanged, and no cache lookup
                // follows.
                return ReadPropertyWSConfigInterceptor(hierStrucID, workstationID,
                    configName);
            }

            int cacheIndex = 0;

            // The cache key joins all three arguments, so each workstation and name has its own
            // entry.
            string cacheKey = hierStrucID + "_" + workstationID + "_" + configName;
            // For example, hierStrucID 3, workstationID 14 and configName "Tips" give the key
            // "3_14_Tips", and a second call with those values returns the cached object. A null
            // configName adds nothing, giving "3_14_".
            dbWsHeuAlgConfig = FindCachedObjectByKey(typeof(DbWsHeuAlgConfig), cacheIndex, cacheKey) as DbWsHeuAlgConfig;
            if (dbWsHeuAlgConfig != null)
            {
                return dbWsHeuAlgConfig;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbWsHeuAlgConfig;
            accessorResult.Function = "ReadPropertyWSConfig";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            // All three arguments are logged as given, with no casts.
            accessorResult.Arguments.Add("hierStrucID", hierStrucID);
            accessorResult.Arguments.Add("workstationID", workstationID);
            accessorResult.Arguments.Add("configName", configName);
    
            // There is one equality filter per argument, so the returned row must match the
            // hierarchy, the workstation and the name.
            filters.Add("HierStrucID", TypeCode.Int32, hierStrucID);
            filters.Add("WorkstationID", TypeCode.Int32, workstationID);
            filters.Add("ConfigName", TypeCode.String, configName);

            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            try
            {
                BinaryDataSet bdsWS_HEU_ALG_CONFIG = null;

                if (_LiveDatabaseReads)
                {
                    // The caller's hierStrucID, not m_PropertyHierStrucID, goes to the store.
                    bdsWS_HEU_ALG_CONFIG = m_DbDataStore.ReadOneRecordDirect(@"WS_HEU_ALG_CONFIG", hierStrucID,
                        filters,
                        columnNamesToSelect);
                }
                else
                {
                    bdsWS_HEU_ALG_CONFIG = m_DbDataStore.ReadOneRecord(@"WS_HEU_ALG_CONFIG", hierStrucID, filters,
                        columnNamesToSelect);
                }
                if (bdsWS_HEU_ALG_CONFIG == null)
                {
                    bdsWS_HEU_ALG_CONFIG = m_DbDataStore.EmptyBDS(@"WS_HEU_ALG_CONFIG");
                }

                // Only the first matching row is used.
                if (bdsWS_HEU_ALG_CONFIG.Rows > 0)
                {
                    WS_HEU_ALG_CONFIG rawWsHeuAlgConfig = new WS_HEU_ALG_CONFIG(bdsWS_HEU_ALG_CONFIG, 0);

                    // Create gets the row's ConfigID as its ID, while the cache entry below uses
                    // the composed string key.
                    dbWsHeuAlgConfig = DbWsHeuAlgConfig.Create(this, rawWsHeuAlgConfig.ConfigID, rawWsHeuAlgConfig);

                    // The record is added under the same key the lookup above uses.
                    AddCachedObjectByKey(typeof(DbWsHeuAlgConfig), cacheIndex, cacheKey,
                        dbWsHeuAlgConfig);
                }


                // Not-found results are not cached, so each call with the same arguments reads the
                // store again.
                if (dbWsHeuAlgConfig == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.WS_HEU_ALG_CONFIG);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The exception is recorded and swallowed, and the method returns null unless
                // Create had already returned.
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return dbWsHeuAlgConfig;

        }

        #endregion ReadPropertyWSConfig

        #region ReadTenderMediaByID
        /// <summary>
        /// In this method, the database retrieval code is isolated so that it can be replaced for testing.
        /// </summary>
        public DbTenderMedia ReadTenderMediaByID(TendMedID tendMedID)
        {
            DbTenderMedia dbTenderMedia;
            // For unit testing
            if (ReadTenderMediaByIDInterceptor != null)
            {
                return ReadTenderMediaByIDInterceptor((TendMedID)tendMedID);
            }

            int cacheIndex = 0;

            // This shares slot 0 with ReadTenderMediaByNum and ReadTenderMediaByNlu, so an
            // instance cached by either of them is returned here.
            dbTenderMedia = FindCachedObjectById(typeof(DbTenderMedia), cacheIndex, (int)tendMedID) as DbTenderMedia;
            if (dbTenderMedia != null)
            {
                return dbTenderMedia;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbTenderMedia;
            accessorResult.Function = "ReadTenderMediaByID";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            accessorResult.Arguments.Add("tendMedID", (Int64)(int)tendMedID);
    
            // This is a single Int32 equality filter on TendMedID. No hierarchy ID or column list
            // is passed in this read.
            filters.Add("TendMedID", TypeCode.Int32, (int)tendMedID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            try
            {
                BinaryDataSet bdsTENDER_MEDIA = null;

                if (_LiveDatabaseReads)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadOneRecordDirect(@"TENDER_MEDIA", filters);
                }
                else
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadOneRecord(@"TENDER_MEDIA", filters);
                }
                if (bdsTENDER_MEDIA == null)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.EmptyBDS(@"TENDER_MEDIA");
                }

                if (bdsTENDER_MEDIA.Rows > 0)
                {
                    TENDER_MEDIA rawTenderMedia = new TENDER_MEDIA(bdsTENDER_MEDIA, 0);

                    dbTenderMedia = DbTenderMedia.Create(this, rawTenderMedia.TendMedID, rawTenderMedia);

                    // Cached by TendMedID, so ReadTenderMediaByNlu reuses this same instance when
                    // its rows include that key.
                    AddCachedObjectById(typeof(DbTenderMedia), cacheIndex, rawTenderMedia.TendMedID, dbTenderMedia);
                }
                

                if (dbTenderMedia == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.TENDER_MEDIA);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The failure is recorded and not rethrown, so callers see null unless Create had
                // already returned.
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return dbTenderMedia;

        }
        #endregion ReadTenderMediaByID

        #region ReadTenderMediaByNum

        /// <summary>
        /// This method may be totally unnecessary as all the objects are read at once. I don't think this method will get called.
        /// </summary>
        public DbTenderMedia ReadTenderMediaByNum(int objectNumber)
        {
            // For unit testing
            if (ReadTenderMediaByNumInterceptor != null)
            {
                return ReadTenderMediaByNumInterceptor((int)objectNumber);
            }

            DbTenderMedia tendM;

            // Object number 0 returns null before any cache lookup, logging or store read.
            if (objectNumber == 0)
                return null;

            int cacheIndex = 0;
            tendM = FindCachedObjectByObjectNumber(typeof(DbTenderMedia), cacheIndex, objectNumber) as DbTenderMedia;
            if (tendM != null)
            {
                return tendM;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbTenderMedia;
            accessorResult.Function = "ReadTenderMediaByNum";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            accessorResult.Arguments.Add("objectNumber", (Int64)objectNumber);

            filters.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The read is scoped to m_PropertyHierStrucID, as in the other by-number readers.
            var hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                columnNamesToSelect.Add("ObjectNumber");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            tendM = null;

            try
            {
                BinaryDataSet bdsTENDER_MEDIA = null;

                if (_LiveDatabaseReads)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadOneRecordDirect(@"TENDER_MEDIA", hierStrucID, filters, columnNamesToSelect);
                }
                else
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadOneRecord(@"TENDER_MEDIA", hierStrucID, filters, columnNamesToSelect);
                }
                if (bdsTENDER_MEDIA == null)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.EmptyBDS(@"TENDER_MEDIA");
                }

                if (bdsTENDER_MEDIA.Rows > 0)
                {
                    TENDER_MEDIA rawTenderMedia = new TENDER_MEDIA(bdsTENDER_MEDIA, 0);

                    tendM = DbTenderMedia.Create(this, rawTenderMedia.TendMedID, rawTenderMedia);

                    // The record is added by TendMedID, which ReadTenderMediaByID and the Nlu loop
                    // look up.
                    AddCachedObjectById(typeof(DbTenderMedia), cacheIndex, rawTenderMedia.TendMedID, tendM);
                }
                

                // Zero rows give ObjectNotFound and a null return, and nothing is cached.
                if (tendM == null)
                {
                    ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null,
                        RawFileType.TENDER_MEDIA);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return tendM;
        }
        #endregion ReadTenderMediaByNum

        #region ReadTenderMediaByNlu
        /// <summary>
        /// Returns tender media whose Nlu equals the argument. It filters the cached full set when
        /// ReadAllRecords gives one, and otherwise reads the matching rows from the store.
        /// </summary>
        public List<DbTenderMedia> ReadTenderMediaByNlu(int nlu)
        {
            // For unit testing
            if (ReadTenderMediaByNluInterceptor != null)
            {
                return ReadTenderMediaByNluInterceptor(nlu);
            }


            int cacheIndex = 0;
            // The predicate is used only on the cached path. The store path applies the same test
            // through the Nlu filter below.
            Func<DbTenderMedia, bool> AllQuery = delegate(DbTenderMedia x) { return x.Nlu == nlu; };
            List<DbRecordBase> cachedRecords;
            // The cache is used only when ReadAllRecords gives a list for DbTenderMedia. This
            // method never calls SetCacheComplete, so its filtered reads are not marked as a full
            // set.
            cachedRecords = ReadAllRecords(typeof(DbTenderMedia), cacheIndex);
            if (cachedRecords != null)
            {
                // The list from the cache is a different type. This should be inexpensive because of the way .Net generics work.
                List<DbTenderMedia> returnedRecords2 = new List<DbTenderMedia>();
                foreach (DbRecordBase record in cachedRecords)
                {
                    // This uses "as" rather than a foreach cast, so objects of another type are
                    // skipped instead of throwing. For example, cached records with Nlu 1, 4 and
                    // 1, read with nlu 1, give a list of two.
                    DbTenderMedia castRecord = record as DbTenderMedia;
                    if (castRecord != null && AllQuery(castRecord))
                        returnedRecords2.Add(castRecord);
                }
                return returnedRecords2;
            }

            DataStoreResult accessorResult;
            accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbTenderMedia;
            accessorResult.Function = "ReadTenderMediaByNlu";
            var filters = new DataStoreFilter();
            var columnNamesToSelect = new List<string>();
            accessorResult.Arguments.Add("nlu", (Int64)nlu);

            // The Nlu filter on the store path matches the AllQuery test used on the cached path.
            filters.Add("Nlu", TypeCode.Int32, nlu);
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                columnNamesToSelect.Add("ObjectNumber");
            if ("".Length > 0)
                columnNamesToSelect.Add("");
            if (m_AccessorLoggingLevel > 0) LogAccessor(accessorResult);

            // The list is created before the try, so the same list is returned after success and
            // after an exception.
            var lstResultReadTenderMediaByNlu = new List<DbTenderMedia>();
            try
            {
                BinaryDataSet bdsTENDER_MEDIA = null;
                if (_LiveDatabaseReads)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadRecordsDirect(@"TENDER_MEDIA", hierStrucID, filters, columnNamesToSelect);
                }
                else
                {
                    bdsTENDER_MEDIA = m_DbDataStore.ReadRecords(@"TENDER_MEDIA", hierStrucID, filters, columnNamesToSelect);
                }
                if (bdsTENDER_MEDIA == null)
                {
                    bdsTENDER_MEDIA = m_DbDataStore.EmptyBDS(@"TENDER_MEDIA");
                }
                int colIndexOfKeyField = bdsTENDER_MEDIA.GetColIndexByName("TendMedID");

                for (int rowIndex = 0; rowIndex < bdsTENDER_MEDIA.Rows; rowIndex++)
                {
                    // Each row's TendMedID is checked against the cache first, so a tender media
                    // already read by ID or number is returned as that instance.
                    long currentKeyValue = bdsTENDER_MEDIA.GetInt64(rowIndex, colIndexOfKeyField);
                    var currentRecord = FindCachedObjectById(typeof(DbTenderMedia), cacheIndex, currentKeyValue);
                    DbTenderMedia returnedRecord = currentRecord as DbTenderMedia;
                    if (returnedRecord != null)
                    {
                        lstResultReadTenderMediaByNlu.Add(returnedRecord);
                    }
                    else
                    {
                        TENDER_MEDIA rawTenderMedia = new TENDER_MEDIA(bdsTENDER_MEDIA, rowIndex);
                        returnedRecord = DbTenderMedia.Create(this, rawTenderMedia.TendMedID, rawTenderMedia);
                        lstResultReadTenderMediaByNlu.Add(returnedRecord);
                        AddCachedObjectById(typeof(DbTenderMedia), cacheIndex, currentKeyValue, returnedRecord);
                    }
                }
                // No matching rows is still success and gives an empty list.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // Unlike the read-all methods, this catch does not return. Control runs through
                // the finally block and then returns the rows built before the exception.
                ProcessOperationException(accessorResult, e);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            return lstResultReadTenderMediaByNlu;
        }
        #endregion ReadTenderMediaByNlu


    }
}
