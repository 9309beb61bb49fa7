/*
 * Reads CmReceptacle, CM item unit, countsheet and countsheet page records for a revCtrID and
 * returns them as Db objects, checking the object cache before going to the database. Each read
 * first hands the whole call to its interceptor delegate if one is set. Otherwise it tries the
 * cache, then builds a DataStoreResult, a DataStoreFilter and an index list and asks m_DbDataStore
 * for rows. Rows are wrapped in raw record classes, turned into Db objects through Create, and
 * cached by primary key so later reads return the same instance. Each database read ends in
 * exactly one of ProcessOperationSuccess, Failure or Exception, followed by
 * ProcessOperationComplete in a finally block.
 */
using Elmetor.DataStore;
using Elmetor.DataTable;
using Elmetor.DataTable.DatabaseUtilities;
using Elmetor.EGatewayDB;
using Elmetor.EGatewayDB.Sql.CommonClasses;
using Elmetor.EGatewayDB.Sql.DataBase;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Enterprise.Common.Threading;
using Elmetor.Ops;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.Security;
using Elmetor.Security.Encryption;
using Elmetor.SecurityServer;
using Elmetor.SecurityServer.Sec5002;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Direct, read-only, client-side access to database records.
    /// </summary>
    public partial class DataStoreClient
    {
        private const string INDEXWILDCARD = "";

        //----------------------------------------------------------------------------------
        public ReadCmReceptacleByNumInterceptor ReadCmReceptacleByNumInterceptor;

        /// <summary>
        /// Returns a CmReceptacle object of the specifed RevCtrID and ObjectNumber identifier.
        /// </summary>
        public DbCmReceptacle ReadCmReceptacleByNum(int revCtrID, int objectNumber)
        {
            // A set interceptor replaces the whole method, so the cache, logging and result
            // bookkeeping below are all skipped and its return value goes straight to the caller.
            if (ReadCmReceptacleByNumInterceptor != null)
            {
                return ReadCmReceptacleByNumInterceptor(revCtrID, objectNumber);
            }

            // Object number 0 returns null at once, before any result is allocated, so no
            // ObjectNotFound failure is recorded for it.
            if (objectNumber == 0)
            {
                return null;
            } 

            // The cache is searched by object number here, but a fresh read below stores its
            // object by CmReceptacleID through AddCachedObjectById.
            Object objGet = FindCachedObjectByObjectNumber(typeof(DbCmReceptacle), revCtrID, objectNumber);
            DbCmReceptacle dbCmReceptacleGot = objGet as DbCmReceptacle;
            if (dbCmReceptacleGot != null)
            {
                return dbCmReceptacleGot as DbCmReceptacle;
            }

            // From here the read is reported through dataStoreResult, which LogAccessor and every
            // ProcessOperation call receive. Example: ReadCmReceptacleByNum(5, 12) with a cache
            // miss filters ObjectNumber = 12 under the hierarchy id mapped from 5, wraps row 0 if
            // one comes back, and caches it under its CmReceptacleID.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCmReceptacle;
            dataStoreResult.Function = "ReadCmReceptacleByNum";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            // These arguments are stored on the result only, for logging and failure reporting;
            // the filter on the following lines is what narrows the read.
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("objectNumber", objectNumber);
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The by-number and list reads scope the table read by this hierarchy id, not by
            // revCtrID directly; the by-ID reads further down pass no such id.
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            // Logging happens before the read, so an accessor is logged even when the read then
            // throws.
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            DbCmReceptacle dbReceptacle = null;

            try
            {
                BinaryDataSet recordset = null;
                // The flag picks the Direct or the plain variant of the same read; both take the
                // same table name, hierarchy id, filter and indexes.
                if (_LiveDatabaseReads)
                {
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                // A null recordset is swapped for an empty one, so the row check below needs no
                // null test and a missing table reads as "no rows".
                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_RECEPTACLE");

                // Only row 0 is used even if the filter matched more than one row.
                if (recordset.Rows > 0)
                {
                    var rawDbCmReceptacle = new CM_RECEPTACLE(recordset, 0);
                    dbReceptacle = DbCmReceptacle.Create(this, rawDbCmReceptacle.CmReceptacleID, rawDbCmReceptacle);
                    // The cache key is the record's primary key read from the row, not the object
                    // number that was asked for.
                    AddCachedObjectById(typeof(DbCmReceptacle), revCtrID, rawDbCmReceptacle.CmReceptacleID, dbReceptacle);
                }

                // No matching row, or a row that yields a null from Create, is reported as
                // ObjectNotFound; the caller then gets null.
                if (dbReceptacle == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // A thrown exception goes to ProcessOperationException instead of the caller; the
                // method still returns whatever dbReceptacle held at that point, which is null if
                // the failure came before Create.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Complete runs after every success, failure and exception path, so each allocated
                // result is finished exactly once.
                ProcessOperationComplete(dataStoreResult);
            }

            // Returns null on the zero, not-found and early exception paths.
            return dbReceptacle;
        }

        /// <summary>
        /// When set, this delegate takes over ReadCmReceptaclesByType entirely and receives the
        /// same revCtrID and type.
        /// </summary>
        public ReadCmReceptaclesByTypeInterceptor ReadCmReceptaclesByTypeInterceptor;

        /// <summary>
        /// Returns a List of CmReceptacle objects of the specifed RevCtrID and byte type identifier.
        /// </summary>
        public List<DbCmReceptacle> ReadCmReceptaclesByType(int revCtrID, byte type)
        {
            // Same interceptor rule as the by-number read: a set delegate skips every step below.
            if (ReadCmReceptaclesByTypeInterceptor != null)
            {
                return ReadCmReceptaclesByTypeInterceptor(revCtrID, type);
            }

            // Used only on the cached path; the database path filters with CmReceptacleType in the
            // DataStoreFilter.
            Func<DbCmReceptacle, bool> predicate =
                x => x.CmReceptacleType == type;

            // If ReadAllRecords yields a list, the result is built from it in memory by the
            // predicate and no result object, logging or database read takes place.
            List<DbRecordBase> dbRecordBaseList = ReadAllRecords(typeof(DbCmReceptacle), revCtrID);
            if (dbRecordBaseList != null)
            {
                List<DbCmReceptacle> dbCmReceptacleList = new List<DbCmReceptacle>();
                foreach (DbRecordBase dbRecordBase in dbRecordBaseList)
                {
                    DbCmReceptacle dbCmReceptacle = dbRecordBase as DbCmReceptacle;
                    // Entries that are not DbCmReceptacle are skipped rather than causing a
                    // failure.
                    if (dbCmReceptacle != null && predicate(dbCmReceptacle))
                    {
                        dbCmReceptacleList.Add(dbCmReceptacle);
                    }
                }
                // This may be empty when no cached receptacle has the requested type; an empty
                // list here is still returned without reading the database.
                return dbCmReceptacleList;
            }

            // Database path, taken only when ReadAllRecords returned null.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCmReceptacle;
            dataStoreResult.Function = "ReadCmReceptaclesByType";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("type", type);
            // The byte type becomes a Byte-typed filter, so only rows whose CmReceptacleType
            // equals it are returned.
            dataStoreFilter.Add("CmReceptacleType", TypeCode.Byte, type);
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            // The list lives outside the try, so after an exception the caller still gets the rows
            // that were added before it.
            List<DbCmReceptacle> list = new List<DbCmReceptacle>();

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    recordset = m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadRecords("CM_RECEPTACLE", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_RECEPTACLE");

                // The primary key column index is looked up once, before the loop, and reused for
                // every row.
                var colIndexOfPkey = recordset.GetColIndexByName("CmReceptacleID");

                // Example: three rows where row 1's key is already cached give a list of three
                // objects in row order; row 1 reuses the cached instance while rows 0 and 2 are
                // built and then cached.
                for (Int32 iRow = 0; iRow < recordset.Rows; iRow++)
                {
                    Int64 primaryKey = recordset.GetInt64(iRow, colIndexOfPkey);
                    // Reusing a cached object keeps a single instance for each primary key, so two
                    // reads of the same receptacle return the same object.
                    DbCmReceptacle dbObject = FindCachedObjectById(typeof(DbCmReceptacle), revCtrID, primaryKey) as DbCmReceptacle;
                    if (dbObject != null)
                    {
                        list.Add(dbObject);
                    }
                    else
                    {
                        var rawDbCmReceptacle = new CM_RECEPTACLE(recordset, iRow);
                        dbObject = DbCmReceptacle.Create(this, rawDbCmReceptacle.CmReceptacleID, rawDbCmReceptacle);
                        list.Add(dbObject);
                        AddCachedObjectById(typeof(DbCmReceptacle), revCtrID, primaryKey, dbObject);
                    }
                }

                // Zero rows still count as success here; the list reads never report
                // ObjectNotFound.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Unlike ReadAllCountsheets, this method never marks the cache complete, so the next
            // call reads the database again unless ReadAllRecords already returns a list.
            return list;
        }

        /// <summary>
        /// Returns a CmItemUnit object of the specifed RevCtrID and ObjectNumber identifier.
        /// </summary>
        public DbCmItemItem ReadCmItemUnitByNum(int revCtrID, int objectNumber)
        {
            // A set ReadCmItemUnitByNumInterceptor replaces everything below and receives revCtrID
            // and objectNumber unchanged.
            if (ReadCmItemUnitByNumInterceptor != null)
            {
                return ReadCmItemUnitByNumInterceptor(revCtrID, objectNumber);
            }

            // Zero returns null with no result allocated and nothing logged.
            if (objectNumber == 0)
            {
                return null;
            }

            // Cache hit by object number returns at once; on a miss the object read below is
            // cached by CmItemUnitID.
            Object objGet = FindCachedObjectByObjectNumber(typeof(DbCmItemItem), revCtrID, objectNumber);
            DbCmItemItem dbCmItemItemGot = objGet as DbCmItemItem;
            if (dbCmItemItemGot != null)
            {
                return dbCmItemItemGot as DbCmItemItem;
            }

            // Same sequence as ReadCmReceptacleByNum, but against the CM_ITEM_UNITS table and the
            // DbCmItemItem type.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCmItemItem;
            dataStoreResult.Function = "ReadCmItemUnitByNum";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("objectNumber", objectNumber);
            // Example: objectNumber 7 filters ObjectNumber = 7 as an Int32 within the hierarchy id
            // from RevCtrID_To_HierStrucID.
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            DbCmItemItem dbItemUnit = null;

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    // Only the table name differs from the receptacle read; the filter and index
                    // arguments are the same.
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_UNITS", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_ITEM_UNITS", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");

                // Only the first row is wrapped; other matching rows are ignored.
                if (recordset.Rows > 0)
                {
                    var rawDbCmItemUnit = new CM_ITEM_UNITS(recordset, 0);
                    dbItemUnit = DbCmItemItem.Create(this, rawDbCmItemUnit.CmItemUnitID, rawDbCmItemUnit);
                    // The cache key is the unit's CmItemUnitID, which ReadCmItemUnitByID also uses
                    // for its cache lookup.
                    AddCachedObjectById(typeof(DbCmItemItem), revCtrID, rawDbCmItemUnit.CmItemUnitID, dbItemUnit);
                }

                // An empty result is reported as ObjectNotFound with the CM_ITEM_UNITS raw file
                // type, and null is returned.
                if (dbItemUnit == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_UNITS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Null for object number 0, no match, or an exception raised before Create.
            return dbItemUnit;
        }

        /// <summary>
        /// Returns a CmItemUnit object of the specifed CmItemUnitID identifier.
        /// </summary>
        public DbCmItemItem ReadCmItemUnitByID(int revCtrID, CmItemUnitID cmItemUnitID)
        {
            // The interceptor receives 0 as its first argument, not revCtrID, together with the
            // ID.
            if (ReadCmItemUnitByIDInterceptor != null)
            {
                return ReadCmItemUnitByIDInterceptor(0, cmItemUnitID);
            }

            // The cache lookup uses revCtrID with the ID cast to long, the same key that the
            // by-number and list reads use when they store units.
            DbCmItemItem dbItemUnit = FindCachedObjectById(typeof(DbCmItemItem), revCtrID, (long)cmItemUnitID) as DbCmItemItem;
            if (dbItemUnit != null)
            {
                return dbItemUnit;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCmItemItem;
            dataStoreResult.Function = "ReadCmItemUnitByID";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            // The recorded arguments hold only the ID; revCtrID is not recorded for this read.
            dataStoreResult.Arguments.Add("cmItemUnitID", (long)cmItemUnitID);
            // The filter matches the Int64 primary key alone, with no hierarchy id or index list,
            // so the row is found whatever revCtrID was passed.
            dataStoreFilter.Add("CmItemUnitID", TypeCode.Int64, (long)cmItemUnitID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    // This overload takes only the table and the filter, unlike the by-number
                    // reads.
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_UNITS", dataStoreFilter);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_ITEM_UNITS", dataStoreFilter);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");

                if (recordset.Rows > 0)
                {
                    var rawDbCmItemUnit = new CM_ITEM_UNITS(recordset, 0);
                    dbItemUnit = DbCmItemItem.Create(this, rawDbCmItemUnit.CmItemUnitID, rawDbCmItemUnit);
                    // Although the read is not scoped by revCtrID, the cached object is stored
                    // under the revCtrID that was passed in.
                    AddCachedObjectById(typeof(DbCmItemItem), revCtrID, rawDbCmItemUnit.CmItemUnitID, dbItemUnit);
                }

                if (dbItemUnit == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_UNITS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Null when no row matches or an exception was handled before Create.
            return dbItemUnit;
        }

        /// <summary>
        /// Returns a List of CmItemUnit objects of the specifed RevCtrID belonging to the given CmItemID.
        /// </summary>
        public List<DbCmItemItem> ReadAllCmItemUnitsByItem(int revCtrID, CmItemID cmItemId)
        {
            // A set interceptor gets revCtrID and cmItemId and replaces everything below.
            if (ReadAllCmItemUnitsByItemInterceptor != null)
            {
                return ReadAllCmItemUnitsByItemInterceptor(revCtrID, cmItemId);
            }

            // IDs are compared as long values, so the match is on the numeric ID alone.
            Func<DbCmItemItem, bool> predicate =
                x => (long)x.CmItemID == (long)cmItemId;

            // A non-null ReadAllRecords list is filtered in memory, so an item with no cached
            // units gives an empty list and no database read.
            List<DbRecordBase> dbRecordBaseList = ReadAllRecords(typeof(DbCmItemItem), revCtrID);
            if (dbRecordBaseList != null)
            {
                List<DbCmItemItem> dbCmItemItemList = new List<DbCmItemItem>();
                foreach (DbRecordBase dbRecordBase in dbRecordBaseList)
                {
                    DbCmItemItem dbCmItemItem = dbRecordBase as DbCmItemItem;
                    if (dbCmItemItem != null && predicate(dbCmItemItem))
                    {
                        dbCmItemItemList.Add(dbCmItemItem);
                    }
                }
                return dbCmItemItemList;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCmItemItem;
            dataStoreResult.Function = "ReadAllCmItemUnitsByItem";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("cmItemId", (long)cmItemId);
            // The database path filters by the parent CmItemID as an Int64, which may match
            // several unit rows.
            dataStoreFilter.Add("CmItemID", TypeCode.Int64, (long)cmItemId);
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            // Rows added before any exception stay in this list and are returned.
            List<DbCmItemItem> list = new List<DbCmItemItem>();

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    recordset = m_DbDataStore.ReadRecordsDirect("CM_ITEM_UNITS", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadRecords("CM_ITEM_UNITS", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");

                // CmItemUnitID is the key used for both the cache lookup and the cache insert in
                // the loop.
                var colIndexOfPkey = recordset.GetColIndexByName("CmItemUnitID");

                // Each row is either reused from the cache or created and cached, so repeated
                // calls return the same unit instances.
                for (Int32 iRow = 0; iRow < recordset.Rows; iRow++)
                {
                    Int64 primaryKey = recordset.GetInt64(iRow, colIndexOfPkey);
                    DbCmItemItem dbObject = FindCachedObjectById(typeof(DbCmItemItem), revCtrID, primaryKey) as DbCmItemItem;
                    if (dbObject != null)
                    {
                        list.Add(dbObject);
                    }
                    else
                    {
                        var rawDbCmItemUnit = new CM_ITEM_UNITS(recordset, iRow);
                        dbObject = DbCmItemItem.Create(this, rawDbCmItemUnit.CmItemUnitID, rawDbCmItemUnit);
                        list.Add(dbObject);
                        AddCachedObjectById(typeof(DbCmItemItem), revCtrID, primaryKey, dbObject);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // An item with no units gives an empty list and a success result, not ObjectNotFound.
            return list;
        }

        /// <summary>
        /// Returns a Countsheet object of the specifed CmCountSheetID identifier.
        /// </summary>
        public DbCountsheet ReadCountsheetByID(int revCtrID, CmCountSheetID cmCountSheetID)
        {
            // The countsheet ID interceptor receives 0 as its first argument, like the item unit
            // ID read.
            if (ReadCountsheetByIDInterceptor != null)
            {
                return ReadCountsheetByIDInterceptor(0, cmCountSheetID);
            }

            // Cache hit by CmCountSheetID returns straight away with no logging or result.
            DbCountsheet dbCountsheet = FindCachedObjectById(typeof(DbCountsheet), revCtrID, (long)cmCountSheetID) as DbCountsheet;
            if (dbCountsheet != null)
            {
                return dbCountsheet;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCountsheet;
            dataStoreResult.Function = "ReadCountsheetByID";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreResult.Arguments.Add("cmCountSheetID", (long)cmCountSheetID);
            // The filter matches only the Int64 countsheet ID; no hierarchy id or index list goes
            // with it.
            dataStoreFilter.Add("CmCountSheetID", TypeCode.Int64, (long)cmCountSheetID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    // Only table and filter are passed, as in ReadCmItemUnitByID.
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET", dataStoreFilter);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_COUNTSHEET", dataStoreFilter);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_COUNTSHEET");

                if (recordset.Rows > 0)
                {
                    var rawDbCountsheet = new CM_COUNTSHEET(recordset, 0);
                    dbCountsheet = DbCountsheet.Create(this, rawDbCountsheet.CmCountSheetID, rawDbCountsheet);
                    // Stored under the passed revCtrID and the row's CmCountSheetID, the same key
                    // the lookup at the top of the method uses.
                    AddCachedObjectById(typeof(DbCountsheet), revCtrID, rawDbCountsheet.CmCountSheetID, dbCountsheet);
                }

                if (dbCountsheet == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Null when no row matched or an exception was handled first.
            return dbCountsheet;
        }

        /// <summary>
        /// Returns a Countsheet object of the specifed RevCtrID and ObjectNumber identifier.
        /// </summary>
        public DbCountsheet ReadCountsheetByNum(int revCtrID, int objectNumber)
        {
            // A set interceptor receives revCtrID and objectNumber and replaces the method.
            if (ReadCountsheetByNumInterceptor != null)
            {
                return ReadCountsheetByNumInterceptor(revCtrID, objectNumber);
            }

            // A zero object number yields null without touching the cache or the database.
            if (objectNumber == 0)
            {
                return null;
            }

            Object objGet = FindCachedObjectByObjectNumber(typeof(DbCountsheet), revCtrID, objectNumber);
            DbCountsheet dbCountsheetGot = objGet as DbCountsheet;
            if (dbCountsheetGot != null)
            {
                return dbCountsheetGot as DbCountsheet;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCountsheet;
            dataStoreResult.Function = "ReadCountsheetByNum";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("objectNumber", objectNumber);
            // Filters by ObjectNumber as an Int32 inside the hierarchy id derived from revCtrID.
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            DbCountsheet dbCountsheet = null;

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_COUNTSHEET", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_COUNTSHEET");

                if (recordset.Rows > 0)
                {
                    var rawDbCountsheet = new CM_COUNTSHEET(recordset, 0);
                    // Only row 0 becomes a DbCountsheet; it is cached by CmCountSheetID, so
                    // ReadCountsheetByID with that ID can then return it from the cache.
                    dbCountsheet = DbCountsheet.Create(this, rawDbCountsheet.CmCountSheetID, rawDbCountsheet);
                    AddCachedObjectById(typeof(DbCountsheet), revCtrID, rawDbCountsheet.CmCountSheetID, dbCountsheet);
                }

                if (dbCountsheet == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Null for zero, for no match, or after a handled exception that came before Create.
            return dbCountsheet;
        }

        /// <summary>
        /// Returns a List of all Countsheet objects of the specifed RevCtrID.
        /// </summary>
        public List<DbCountsheet> ReadAllCountsheets(int revCtrID)
        {
            // A set interceptor receives only revCtrID and replaces the method.
            if (ReadAllCountsheetsInterceptor != null)
            {
                return ReadAllCountsheetsInterceptor(revCtrID);
            }

            List<DbRecordBase> dbRecordBaseList = ReadAllRecords(typeof(DbCountsheet), revCtrID);
            if (dbRecordBaseList != null)
            {
                // The new list is sized to the cached count, and elements are copied in the order
                // ReadAllRecords returned them.
                List<DbCountsheet> dbCountsheetList = new List<DbCountsheet>(dbRecordBaseList.Count);
                foreach (DbCountsheet dbCountsheet in dbRecordBaseList)
                {
                    dbCountsheetList.Add(dbCountsheet);
                }
                return dbCountsheetList;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCountsheet;
            dataStoreResult.Function = "ReadAllCountsheets";
            // The filter stays empty, so every CM_COUNTSHEET row under the hierarchy id is read.
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            List<String> dataStoreIndexes = new List<String>();
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            Int64 ibmstrucID = RevCtrID_To_HierStrucID(revCtrID);
            // NOTE: Index Attribute to ElementList equivalancy
            if ("ObjectNumber".Length > 0) dataStoreIndexes.Add("ObjectNumber");
            if (INDEXWILDCARD.Length > 0) dataStoreIndexes.Add(INDEXWILDCARD);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);
            List<DbCountsheet> list = new List<DbCountsheet>();
            // Set only at the end of the try, after ProcessOperationSuccess, so it stays false
            // whenever the read or the row loop throws.
            bool readSucceeded = false;

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    recordset = m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }
                else
                {
                    recordset = m_DbDataStore.ReadRecords("CM_COUNTSHEET", ibmstrucID, dataStoreFilter, dataStoreIndexes);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_COUNTSHEET");

                // The countsheet primary key column is resolved once and reused for every row.
                var colIndexOfPkey = recordset.GetColIndexByName("CmCountSheetID");

                for (Int32 iRow = 0; iRow < recordset.Rows; iRow++)
                {
                    Int64 primaryKey = recordset.GetInt64(iRow, colIndexOfPkey);
                    DbCountsheet dbObject = FindCachedObjectById(typeof(DbCountsheet), revCtrID, primaryKey) as DbCountsheet;
                    if (dbObject != null)
                    {
                        list.Add(dbObject);
                    }
                    else
                    {
                        var rawDbCountsheet = new CM_COUNTSHEET(recordset, iRow);
                        dbObject = DbCountsheet.Create(this, rawDbCountsheet.CmCountSheetID, rawDbCountsheet);
                        list.Add(dbObject);
                        AddCachedObjectById(typeof(DbCountsheet), revCtrID, primaryKey, dbObject);
                    }
                }

                ProcessOperationSuccess();
                // Reaching this line means every row was added to the list and, where needed, to
                // the cache.
                readSucceeded = true;
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Marking the cache complete for this revenue center lets later calls take the
            // ReadAllRecords branch above instead of reading again. This happens only when the
            // read finished without an exception, so a partial or empty list is never marked complete.
            if (readSucceeded)
                SetCacheComplete(typeof(DbCountsheet), revCtrID);
            // Zero countsheets still give an empty list with a success result, and that empty
            // result is marked complete like any other clean read.
            return list;
        }

        /// <summary>
        /// Returns a CountsheetPage object of the specifed CmCountsheetPageID identifier.
        /// </summary>
        public DbCountsheetPage ReadCountsheetPageByID(int revCtrID, CmCountsheetPageID cmCountsheetPageID)
        {
            // The page interceptor receives 0 in place of revCtrID, together with the page ID.
            if (ReadCountsheetPageByIDInterceptor != null)
            {
                return ReadCountsheetPageByIDInterceptor(0, cmCountsheetPageID);
            }

            DbCountsheetPage dbCountsheetPage = FindCachedObjectById(typeof(DbCountsheetPage), revCtrID, (long)cmCountsheetPageID) as DbCountsheetPage;
            if (dbCountsheetPage != null)
            {
                return dbCountsheetPage;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbCountsheetPage;
            dataStoreResult.Function = "ReadCountsheetPageByID";
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreResult.Arguments.Add("cmCountsheetPageID", (long)cmCountsheetPageID);
            // The page is found by its Int64 CmCountsheetPageID alone; the read is not scoped by
            // hierarchy id.
            dataStoreFilter.Add("CmCountsheetPageID", TypeCode.Int64, (long)cmCountsheetPageID);
            if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

            try
            {
                BinaryDataSet recordset = null;
                if (_LiveDatabaseReads)
                {
                    // Same Direct or plain choice as the other reads, using the table-and-filter
                    // overload.
                    recordset = m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_PAGE", dataStoreFilter);
                }
                else
                {
                    recordset = m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_PAGE", dataStoreFilter);
                }

                if (recordset == null)
                    recordset = m_DbDataStore.EmptyBDS("CM_COUNTSHEET_PAGE");

                if (recordset.Rows > 0)
                {
                    var rawDbCountsheetPage = new CM_COUNTSHEET_PAGE(recordset, 0);
                    dbCountsheetPage = DbCountsheetPage.Create(this, rawDbCountsheetPage.CmCountsheetPageID, rawDbCountsheetPage);
                    // Cached under the passed revCtrID and the page's own ID, matching the lookup
                    // at the top of this method.
                    AddCachedObjectById(typeof(DbCountsheetPage), revCtrID, rawDbCountsheetPage.CmCountsheetPageID, dbCountsheetPage);
                }

                if (dbCountsheetPage == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_PAGE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }

            // Null when no page matched or an exception was handled before Create.
            return dbCountsheetPage;
        }

        /// <summary>
        /// Each public delegate, when set, takes over the read method of the same name; the ID
        /// variants receive 0 as their first argument, and the others receive the caller's
        /// arguments unchanged.
        /// </summary>
        public ReadCmItemUnitByNumInterceptor ReadCmItemUnitByNumInterceptor;
        public ReadCmItemUnitByIDInterceptor ReadCmItemUnitByIDInterceptor;
        public ReadAllCmItemUnitsByItemInterceptor ReadAllCmItemUnitsByItemInterceptor;
        public ReadCountsheetByIDInterceptor ReadCountsheetByIDInterceptor;
        public ReadCountsheetByNumInterceptor ReadCountsheetByNumInterceptor;
        public ReadAllCountsheetsInterceptor ReadAllCountsheetsInterceptor;
        public ReadCountsheetPageByIDInterceptor ReadCountsheetPageByIDInterceptor;
    }
}
