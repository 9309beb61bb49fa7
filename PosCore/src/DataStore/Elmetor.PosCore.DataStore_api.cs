/*
 * Adds cache-first read accessors to DataStoreClient that turn rows of the FAMILY_GROUP,
 * NETVUPOINT_CONFIG, REPORT_GROUP, REVENUE_CENTER_GROUP and JOB_CODE tables into Db* record
 * objects. Each accessor first defers to its interceptor if one is set. Otherwise it checks the
 * client's object cache, and only on a miss reads from m_DbDataStore, using the Direct read
 * variants when _LiveDatabaseReads is true. Store reads are bracketed by a DataStoreResult from
 * AllocateResult. That result carries the function name and arguments, goes to LogAccessor when
 * logging is on, is passed to a success, failure or exception handler, and is handed to
 * ProcessOperationComplete in a finally block. Rows become records through the raw record
 * constructors and the Create factories, and new records are cached under their ID so later ID
 * lookups and read-all passes reuse the same instances.
 */
using system = global::System;
using linq = global::System.Linq;
using global::Elmetor.PosCore.DataStore.DbRecords;
using global::Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore {
    public partial class DataStoreClient {
        /// <summary>
        /// Looks up a family group by object number in three stages: the interceptor, then the
        /// object-number cache, then a single-row read of FAMILY_GROUP filtered on ObjectNumber.
        /// Returns null for an objectNumber of 0, when no row matches, or when the read throws
        /// before a record is built. In the not-found and exception cases the outcome goes to
        /// ProcessOperationFailure or ProcessOperationException.
        /// </summary>
        public DbFamilyGroup ReadFamilyGroupByNum(
            int objectNumber)
        {
            // A set interceptor replaces the whole method. Its return value is passed straight
            // back and neither the cache nor the store is touched, so this method caches and logs
            // nothing for such calls.
            if (this.ReadFamilyGroupByNumInterceptor != null) {
                return this.ReadFamilyGroupByNumInterceptor(objectNumber);
            }

            // The same 0 is passed to every cache lookup, AddCachedObjectById call and
            // SetCacheComplete call in this file, so the accessors here find each other's objects.
            const int index = 0; // Default index.

            // Zero is rejected before any cache lookup, result allocation or logging.
            // ReadFamilyGroupByNum(0) therefore returns null without adding anything to the
            // operation results.
            if (objectNumber == 0) {
                return null;
            }

            // Search for cached object.
            DbFamilyGroup foundByNum0 = this.FindCachedObjectByObjectNumber(typeof(DbFamilyGroup), index, objectNumber) as DbFamilyGroup;
            // A cache hit returns early, so no DataStoreResult is allocated and
            // ProcessOperationComplete is not called for it.
            if (foundByNum0 != null) {
                return foundByNum0;
            }

            // From here on this result object passes through LogAccessor, one of the Process calls
            // and then ProcessOperationComplete. Function and DbRecordType identify the call in
            // those reports.
            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbFamilyGroup;
            operationResult.Function = "ReadFamilyGroupByNum";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            // After the two checks below, this list holds exactly one entry, "ObjectNumber". If
            // several rows share the number, the store is asked for them ordered by that column,
            // and only the first is used.
            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("objectNumber", objectNumber);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("ObjectNumber", system.TypeCode.Int32, objectNumber);

            // Choose PropertyHierStruc.
            long propertyHier0 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            // Logging happens before the read, so the logged result holds the function, record
            // type and argument but not yet the outcome.
            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            // Stays null unless a row is found and Create returns. It is returned as-is after a
            // caught exception.
            DbFamilyGroup operationValue = null;

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetByNum0 = null;
                // _LiveDatabaseReads picks between the Direct and non-Direct read methods of
                // m_DbDataStore. Both receive the same table name, hierarchy ID, filter and
                // ordering.
                if (this._LiveDatabaseReads) {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecordDirect("FAMILY_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                } else {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecord("FAMILY_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                }
                // A null data set is replaced by the EmptyBDS set for the same table, so the Rows
                // check below runs on an object instead of throwing NullReferenceException.
                if (dataSetByNum0 == null) {
                    dataSetByNum0 = this.m_DbDataStore.EmptyBDS("FAMILY_GROUP");
                }

                // Only row 0 is turned into a record, and any further matching rows are ignored. A
                // null answer from the store, once replaced, falls through to the not-found branch
                // here when that set has no rows.
                if (dataSetByNum0.Rows > 0) {
                    FAMILY_GROUP familyGroupByNum0 = new FAMILY_GROUP(dataSetByNum0, 0);
                    
                    // The record is created and cached under the FamGrpID read from the row, not
                    // under the object number. A later ReadAllFamilyGroups pass looks rows up by
                    // FamGrpID, so it reuses this instance instead of building a second one.
                    operationValue = DbFamilyGroup.Create(this, familyGroupByNum0.FamGrpID, familyGroupByNum0);
                    this.AddCachedObjectById(typeof(DbFamilyGroup), index, familyGroupByNum0.FamGrpID, operationValue);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (operationValue == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.FAMILY_GROUP);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                // Any exception thrown inside the try is caught here, including one from the read,
                // the FAMILY_GROUP constructor, Create, AddCachedObjectById or the Process calls.
                // The method then continues to the return below.
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                // Runs on the success, not-found and exception paths alike, after the matching
                // Process call.
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return operationValue;
        }

        /// <summary>
        /// Returns every FAMILY_GROUP row for the current property hierarchy as DbFamilyGroup
        /// objects, with ObjectNumber as the ordering column. A cached set is returned without
        /// touching the store. Otherwise each row is matched against the ID cache so existing
        /// instances are reused, and the type is marked complete only after a read with no
        /// exception.
        /// </summary>
        public system.Collections.Generic.List<DbFamilyGroup> ReadAllFamilyGroups()
        {
            // As in the single-record readers, a set interceptor bypasses the cache lookups, the
            // store read and SetCacheComplete.
            if (this.ReadAllFamilyGroupsInterceptor != null) {
                return this.ReadAllFamilyGroupsInterceptor();
            }

            const int index = 0; // Default Index.

            // If data is cached, return now.
            system.Collections.Generic.List<DbRecordBase> cachedObjects = this.ReadAllRecords(typeof(DbFamilyGroup), index);
            // A non-null list from ReadAllRecords is taken as the full cached set. It is copied
            // into a new typed list, so changes a caller makes to the returned list do not alter
            // the list ReadAllRecords handed back. The record objects themselves are shared.
            if (cachedObjects != null) {
                system.Collections.Generic.List<DbFamilyGroup> cachedRecords = new system.Collections.Generic.List<DbFamilyGroup>(cachedObjects.Count);
                // The foreach casts each DbRecordBase element to DbFamilyGroup, so an element of
                // any other type would throw InvalidCastException here.
                foreach (DbFamilyGroup record in cachedObjects) {
                    cachedRecords.Add(record);
                }

                return cachedRecords;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbFamilyGroup;
            operationResult.Function = "ReadAllFamilyGroups";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            // Ends as a single "ObjectNumber" entry, so the store is asked to return the rows
            // sorted by object number, and the list below keeps that row order.
            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Choose PropertyHierStruc.
            long propertyHier1 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            // Filled row by row inside the try. If an exception is thrown part way through, the
            // caller gets the records built up to that row.
            system.Collections.Generic.List<DbFamilyGroup> dbFamilyGroups1 = new system.Collections.Generic.List<DbFamilyGroup>();

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetAll1 = null;
                if (this._LiveDatabaseReads) {
                    dataSetAll1 = this.m_DbDataStore.ReadRecordsDirect("FAMILY_GROUP", propertyHier1, dataStoreFilter, orderByClauses);
                } else {
                    dataSetAll1 = this.m_DbDataStore.ReadRecords("FAMILY_GROUP", propertyHier1, dataStoreFilter, orderByClauses);
                }
                // With the null case replaced, GetColIndexByName and the loop always have a data
                // set to work on. With zero rows the loop does nothing, but the empty list is
                // still returned and the cache is still marked complete.
                if (dataSetAll1 == null) {
                    dataSetAll1 = this.m_DbDataStore.EmptyBDS("FAMILY_GROUP");
                }

                // The key column index is resolved once by name and reused for every row.
                int keyColIndex1 = dataSetAll1.GetColIndexByName("FamGrpID");
                for (int i = 0; i < dataSetAll1.Rows; i++) {
                    // FamGrpID is read as a 64-bit value and serves as the cache lookup key and,
                    // on a miss, as the key under which the new record is stored.
                    long key = dataSetAll1.GetInt64(i, keyColIndex1);
                    // Reusing cached instances keeps one object per ID. Example: with rows
                    // carrying IDs 5, 7 and 9 and only 7 cached, records are created and cached
                    // for 5 and 9, the cached 7 is reused, and the list holds three objects in row
                    // order.
                    DbFamilyGroup found = this.FindCachedObjectById(typeof(DbFamilyGroup), index, key) as DbFamilyGroup;

                    // If object is not in cache, create and add it.
                    if (found == null) {
                        FAMILY_GROUP familyGroupAll1 = new FAMILY_GROUP(dataSetAll1, i);

                        found = DbFamilyGroup.Create(this, familyGroupAll1.FamGrpID, familyGroupAll1);
                        dbFamilyGroups1.Add(found);
                        this.AddCachedObjectById(typeof(DbFamilyGroup), index, key, found);
                    } else {
                        dbFamilyGroups1.Add(found);
                    }
                }

                // ProcessOperationSuccess is not given operationResult; the result object is next
                // seen by ProcessOperationComplete in the finally block.
                this.ProcessOperationSuccess();
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
                // On an exception the partial list is returned and SetCacheComplete is skipped, so
                // a failed read does not mark the type as completely cached. The finally block
                // still runs before this return completes.
                return dbFamilyGroups1;
            }
            finally {
                // Runs before either return; on the exception path it follows
                // ProcessOperationException.
                this.ProcessOperationComplete(operationResult);
            }

            // Mark cache as complete for this object type and layout index.
            this.SetCacheComplete(typeof(DbFamilyGroup), index);
            // Reached only when the try finished without an exception, which is also the only path
            // that called SetCacheComplete just above.
            return dbFamilyGroups1;
        }

        /// <summary>
        /// Follows the same read-all flow as ReadAllFamilyGroups for NETVUPOINT_CONFIG, keyed by
        /// NetvupointConfigId. Unlike the other read-all methods here, it sets no ordering column.
        /// </summary>
        public system.Collections.Generic.List<DbNetvupointConfig> ReadAllNetvupointConfig()
        {
            if (this.ReadAllNetvupointConfigInterceptor != null) {
                return this.ReadAllNetvupointConfigInterceptor();
            }

            const int index = 0; // Default Index.

            // If data is cached, return now.
            system.Collections.Generic.List<DbRecordBase> cachedObjects = this.ReadAllRecords(typeof(DbNetvupointConfig), index);
            if (cachedObjects != null) {
                system.Collections.Generic.List<DbNetvupointConfig> cachedRecords = new system.Collections.Generic.List<DbNetvupointConfig>(cachedObjects.Count);
                foreach (DbNetvupointConfig record in cachedObjects) {
                    cachedRecords.Add(record);
                }

                return cachedRecords;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbNetvupointConfig;
            operationResult.Function = "ReadAllNetvupointConfig";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            // Both checks below test an empty string, so this list stays empty and the store
            // receives no ordering column. Rows come back in the order the store returns them.
            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Choose PropertyHierStruc.
            long propertyHier1 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("".Length > 0) {
                orderByClauses.Add("");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            system.Collections.Generic.List<DbNetvupointConfig> dbNetvupointConfigs1 = new system.Collections.Generic.List<DbNetvupointConfig>();

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetAll1 = null;
                if (this._LiveDatabaseReads) {
                    dataSetAll1 = this.m_DbDataStore.ReadRecordsDirect("NETVUPOINT_CONFIG", propertyHier1, dataStoreFilter, orderByClauses);
                } else {
                    dataSetAll1 = this.m_DbDataStore.ReadRecords("NETVUPOINT_CONFIG", propertyHier1, dataStoreFilter, orderByClauses);
                }
                if (dataSetAll1 == null) {
                    dataSetAll1 = this.m_DbDataStore.EmptyBDS("NETVUPOINT_CONFIG");
                }

                // The key column here is NetvupointConfigId. Its Int64 value is the cache key and
                // also the ID passed, through the raw record, to Create.
                int keyColIndex1 = dataSetAll1.GetColIndexByName("NetvupointConfigId");
                for (int i = 0; i < dataSetAll1.Rows; i++) {
                    long key = dataSetAll1.GetInt64(i, keyColIndex1);
                    DbNetvupointConfig found = this.FindCachedObjectById(typeof(DbNetvupointConfig), index, key) as DbNetvupointConfig;

                    // If object is not in cache, create and add it.
                    if (found == null) {
                        NETVUPOINT_CONFIG netvupointConfigAll1 = new NETVUPOINT_CONFIG(dataSetAll1, i);

                        // A record built here is cached under the same key it was looked up by, so
                        // a second call that misses the full-set cache still finds this object per
                        // row.
                        found = DbNetvupointConfig.Create(this, netvupointConfigAll1.NetvupointConfigId, netvupointConfigAll1);
                        dbNetvupointConfigs1.Add(found);
                        this.AddCachedObjectById(typeof(DbNetvupointConfig), index, key, found);
                    } else {
                        dbNetvupointConfigs1.Add(found);
                    }
                }

                this.ProcessOperationSuccess();
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
                // As in ReadAllFamilyGroups, the records built so far are returned and the type is
                // not marked complete.
                return dbNetvupointConfigs1;
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Mark cache as complete for this object type and layout index.
            this.SetCacheComplete(typeof(DbNetvupointConfig), index);
            return dbNetvupointConfigs1;
        }

        /// <summary>
        /// Reads one report group by its ID. Unlike the by-number readers, it has no zero check and
        /// passes no property hierarchy or ordering: the store is called with only the table name
        /// and a filter on RptGrpID.
        /// </summary>
        public DbReportGroup ReadReportGroupByID(
            DbKey.RptGrpID rptGrpID)
        {
            if (this.ReadReportGroupByIDInterceptor != null) {
                return this.ReadReportGroupByIDInterceptor(rptGrpID);
            }

            const int index = 0; // Default index.

            // Search for cached object.
            DbReportGroup foundById = this.FindCachedObjectById(typeof(DbReportGroup), index, (int)rptGrpID) as DbReportGroup;
            // On a miss, foundById stays null and is reused below to hold the record read from the
            // store, so it doubles as the return value.
            if (foundById != null) {
                return foundById;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbReportGroup;
            operationResult.Function = "ReadReportGroupByID";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("rptGrpID", (long)rptGrpID);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("RptGrpID", system.TypeCode.Int32, (int)rptGrpID);

            // The logged argument holds rptGrpID converted to long, while the filter and the cache
            // lookup use an int conversion of the same value.
            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetById = null;
                if (this._LiveDatabaseReads) {
                    // This two-argument overload receives no propertyHier and no orderByClauses,
                    // unlike the ReadOneRecord calls in the by-number readers.
                    dataSetById = this.m_DbDataStore.ReadOneRecordDirect("REPORT_GROUP", dataStoreFilter);
                } else {
                    dataSetById = this.m_DbDataStore.ReadOneRecord("REPORT_GROUP", dataStoreFilter);
                }
                if (dataSetById == null) {
                    dataSetById = this.m_DbDataStore.EmptyBDS("REPORT_GROUP");
                }

                // A row count of zero leaves foundById null from the cache miss, which sends the
                // method into the not-found branch.
                if (dataSetById.Rows > 0) {
                    REPORT_GROUP reportGroupById = new REPORT_GROUP(dataSetById, 0);
                    
                    // Create and the cache key take RptGrpID from the row returned by the store
                    // rather than from the rptGrpID argument.
                    foundById = DbReportGroup.Create(this, reportGroupById.RptGrpID, reportGroupById);
                    this.AddCachedObjectById(typeof(DbReportGroup), index, reportGroupById.RptGrpID, foundById);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (foundById == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.REPORT_GROUP);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return foundById;
        }

        /// <summary>
        /// Follows the same flow as ReadFamilyGroupByNum for REPORT_GROUP. Zero returns null;
        /// otherwise the method checks the object-number cache, then makes a single
        /// ObjectNumber-filtered read ordered by ObjectNumber and caches the result under RptGrpID.
        /// </summary>
        public DbReportGroup ReadReportGroupByNum(
            int objectNumber)
        {
            if (this.ReadReportGroupByNumInterceptor != null) {
                return this.ReadReportGroupByNumInterceptor(objectNumber);
            }

            const int index = 0; // Default index.

            // Example: ReadReportGroupByNum(0) returns null at once. ReadReportGroupByNum(12) with
            // nothing cached reads REPORT_GROUP rows where ObjectNumber is 12 and builds a record
            // from the first one.
            if (objectNumber == 0) {
                return null;
            }

            // Search for cached object.
            DbReportGroup foundByNum0 = this.FindCachedObjectByObjectNumber(typeof(DbReportGroup), index, objectNumber) as DbReportGroup;
            if (foundByNum0 != null) {
                return foundByNum0;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbReportGroup;
            operationResult.Function = "ReadReportGroupByNum";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("objectNumber", objectNumber);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("ObjectNumber", system.TypeCode.Int32, objectNumber);

            // Choose PropertyHierStruc.
            long propertyHier0 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            DbReportGroup operationValue = null;

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetByNum0 = null;
                if (this._LiveDatabaseReads) {
                    // The hierarchy ID is taken from m_PropertyHierStrucID at call time, so it
                    // limits the read to the client's current property hierarchy.
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecordDirect("REPORT_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                } else {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecord("REPORT_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                }
                if (dataSetByNum0 == null) {
                    dataSetByNum0 = this.m_DbDataStore.EmptyBDS("REPORT_GROUP");
                }

                if (dataSetByNum0.Rows > 0) {
                    REPORT_GROUP reportGroupByNum0 = new REPORT_GROUP(dataSetByNum0, 0);
                    
                    // Cached by RptGrpID, the same key ReadReportGroupByID searches under when it
                    // checks the cache.
                    operationValue = DbReportGroup.Create(this, reportGroupByNum0.RptGrpID, reportGroupByNum0);
                    this.AddCachedObjectById(typeof(DbReportGroup), index, reportGroupByNum0.RptGrpID, operationValue);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (operationValue == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.REPORT_GROUP);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                // After a caught exception, operationValue is returned as it stood: null unless
                // Create had already returned before the failure.
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return operationValue;
        }

        /// <summary>
        /// ID reader for REVENUE_CENTER_GROUP with the same shape as ReadReportGroupByID. It checks
        /// the cache by RvcGroupID, then makes a single-row read filtered on RvcGroupID with no
        /// hierarchy or ordering. It returns null when nothing matches or the read throws.
        /// </summary>
        public DbRevenueCenterGroup ReadRevenueCenterGroupByID(
            DbKey.RvcGroupID rvcGroupID)
        {
            if (this.ReadRevenueCenterGroupByIDInterceptor != null) {
                return this.ReadRevenueCenterGroupByIDInterceptor(rvcGroupID);
            }

            const int index = 0; // Default index.

            // Search for cached object.
            DbRevenueCenterGroup foundById = this.FindCachedObjectById(typeof(DbRevenueCenterGroup), index, (int)rvcGroupID) as DbRevenueCenterGroup;
            if (foundById != null) {
                return foundById;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbRevenueCenterGroup;
            operationResult.Function = "ReadRevenueCenterGroupByID";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("rvcGroupID", (long)rvcGroupID);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("RvcGroupID", system.TypeCode.Int32, (int)rvcGroupID);

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetById = null;
                if (this._LiveDatabaseReads) {
                    // Whichever variant _LiveDatabaseReads selects, only the table name and the
                    // RvcGroupID filter are passed.
                    dataSetById = this.m_DbDataStore.ReadOneRecordDirect("REVENUE_CENTER_GROUP", dataStoreFilter);
                } else {
                    dataSetById = this.m_DbDataStore.ReadOneRecord("REVENUE_CENTER_GROUP", dataStoreFilter);
                }
                if (dataSetById == null) {
                    dataSetById = this.m_DbDataStore.EmptyBDS("REVENUE_CENTER_GROUP");
                }

                // If the store answers with several rows, the first one is used. With none,
                // foundById stays null from the cache miss and the not-found branch runs.
                if (dataSetById.Rows > 0) {
                    REVENUE_CENTER_GROUP revenueCenterGroupById = new REVENUE_CENTER_GROUP(dataSetById, 0);
                    
                    foundById = DbRevenueCenterGroup.Create(this, revenueCenterGroupById.RvcGroupID, revenueCenterGroupById);
                    // Caching under the row's RvcGroupID means the next call for this ID returns
                    // at the cache check above and allocates no DataStoreResult.
                    this.AddCachedObjectById(typeof(DbRevenueCenterGroup), index, revenueCenterGroupById.RvcGroupID, foundById);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (foundById == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.REVENUE_CENTER_GROUP);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return foundById;
        }

        /// <summary>
        /// By-number reader for REVENUE_CENTER_GROUP with the same steps as ReadFamilyGroupByNum.
        /// The record it finds is cached under its RvcGroupID, not under objectNumber.
        /// </summary>
        public DbRevenueCenterGroup ReadRevenueCenterGroupByNum(
            int objectNumber)
        {
            if (this.ReadRevenueCenterGroupByNumInterceptor != null) {
                return this.ReadRevenueCenterGroupByNumInterceptor(objectNumber);
            }

            const int index = 0; // Default index.

            // A zero object number gets null without a cache lookup or store read, before any
            // result object exists.
            if (objectNumber == 0) {
                return null;
            }

            // Search for cached object.
            DbRevenueCenterGroup foundByNum0 = this.FindCachedObjectByObjectNumber(typeof(DbRevenueCenterGroup), index, objectNumber) as DbRevenueCenterGroup;
            if (foundByNum0 != null) {
                return foundByNum0;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbRevenueCenterGroup;
            operationResult.Function = "ReadRevenueCenterGroupByNum";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("objectNumber", objectNumber);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("ObjectNumber", system.TypeCode.Int32, objectNumber);

            // Choose PropertyHierStruc.
            long propertyHier0 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            DbRevenueCenterGroup operationValue = null;

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetByNum0 = null;
                if (this._LiveDatabaseReads) {
                    // The hierarchy ID and the single ObjectNumber ordering entry are passed here,
                    // as in the other by-number reads.
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecordDirect("REVENUE_CENTER_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                } else {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecord("REVENUE_CENTER_GROUP", propertyHier0, dataStoreFilter, orderByClauses);
                }
                if (dataSetByNum0 == null) {
                    dataSetByNum0 = this.m_DbDataStore.EmptyBDS("REVENUE_CENTER_GROUP");
                }

                if (dataSetByNum0.Rows > 0) {
                    REVENUE_CENTER_GROUP revenueCenterGroupByNum0 = new REVENUE_CENTER_GROUP(dataSetByNum0, 0);
                    
                    // The ID handed to Create comes from the row, so the record carries its
                    // RvcGroupID even though the caller supplied only the object number.
                    operationValue = DbRevenueCenterGroup.Create(this, revenueCenterGroupByNum0.RvcGroupID, revenueCenterGroupByNum0);
                    this.AddCachedObjectById(typeof(DbRevenueCenterGroup), index, revenueCenterGroupByNum0.RvcGroupID, operationValue);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (operationValue == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.REVENUE_CENTER_GROUP);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return operationValue;
        }

        /// <summary>
        /// ID reader for JOB_CODE, filtered and cached on JobCodeID, with the same not-found and
        /// exception handling as ReadReportGroupByID.
        /// </summary>
        public DbJobCode ReadJobCodeByID(
            DbKey.JobCodeID jobCodeID)
        {
            if (this.ReadJobCodeByIDInterceptor != null) {
                return this.ReadJobCodeByIDInterceptor(jobCodeID);
            }

            const int index = 0; // Default index.

            // Search for cached object.
            DbJobCode foundById = this.FindCachedObjectById(typeof(DbJobCode), index, (int)jobCodeID) as DbJobCode;
            if (foundById != null) {
                return foundById;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbJobCode;
            operationResult.Function = "ReadJobCodeByID";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("jobCodeID", (long)jobCodeID);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("JobCodeID", system.TypeCode.Int32, (int)jobCodeID);

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetById = null;
                if (this._LiveDatabaseReads) {
                    // Only the table name and the JobCodeID filter reach the store; no hierarchy
                    // ID or ordering is applied to this read.
                    dataSetById = this.m_DbDataStore.ReadOneRecordDirect("JOB_CODE", dataStoreFilter);
                } else {
                    dataSetById = this.m_DbDataStore.ReadOneRecord("JOB_CODE", dataStoreFilter);
                }
                if (dataSetById == null) {
                    dataSetById = this.m_DbDataStore.EmptyBDS("JOB_CODE");
                }

                if (dataSetById.Rows > 0) {
                    JOB_CODE jobCodeById = new JOB_CODE(dataSetById, 0);
                    
                    foundById = DbJobCode.Create(this, jobCodeById.JobCodeID, jobCodeById);
                    // Stored under the row's JobCodeID. ReadAllJobCodes looks rows up under this
                    // ID too, so it will reuse this instance.
                    this.AddCachedObjectById(typeof(DbJobCode), index, jobCodeById.JobCodeID, foundById);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (foundById == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.JOB_CODE);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return foundById;
        }

        /// <summary>
        /// By-number reader for JOB_CODE with the same steps as ReadFamilyGroupByNum. The record is
        /// cached under JobCodeID.
        /// </summary>
        public DbJobCode ReadJobCodeByNum(
            int objectNumber)
        {
            if (this.ReadJobCodeByNumInterceptor != null) {
                return this.ReadJobCodeByNumInterceptor(objectNumber);
            }

            const int index = 0; // Default index.

            if (objectNumber == 0) {
                return null;
            }

            // Search for cached object.
            DbJobCode foundByNum0 = this.FindCachedObjectByObjectNumber(typeof(DbJobCode), index, objectNumber) as DbJobCode;
            if (foundByNum0 != null) {
                return foundByNum0;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbJobCode;
            operationResult.Function = "ReadJobCodeByNum";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Pass arguments along for logging and debug reporting.
            operationResult.Arguments.Add("objectNumber", objectNumber);

            // Add local variables to filter for SQL transaction.
            dataStoreFilter.Add("ObjectNumber", system.TypeCode.Int32, objectNumber);

            // Choose PropertyHierStruc.
            long propertyHier0 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            DbJobCode operationValue = null;

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetByNum0 = null;
                if (this._LiveDatabaseReads) {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecordDirect("JOB_CODE", propertyHier0, dataStoreFilter, orderByClauses);
                } else {
                    dataSetByNum0 = this.m_DbDataStore.ReadOneRecord("JOB_CODE", propertyHier0, dataStoreFilter, orderByClauses);
                }
                if (dataSetByNum0 == null) {
                    dataSetByNum0 = this.m_DbDataStore.EmptyBDS("JOB_CODE");
                }

                if (dataSetByNum0.Rows > 0) {
                    JOB_CODE jobCodeByNum0 = new JOB_CODE(dataSetByNum0, 0);
                    
                    // Only row 0 of the result is used. Example: if two job code rows both had
                    // object number 4, the one the store lists first under ObjectNumber ordering
                    // is returned and cached.
                    operationValue = DbJobCode.Create(this, jobCodeByNum0.JobCodeID, jobCodeByNum0);
                    this.AddCachedObjectById(typeof(DbJobCode), index, jobCodeByNum0.JobCodeID, operationValue);
                }

                // If record is not found, raise ObjectNotFound fault.
                if (operationValue == null) {
                    this.ProcessOperationFailure(operationResult, DataStore.DataStoreStatus.ObjectNotFound, null, DataStore.RawFileType.JOB_CODE);
                }
                else {
                    this.ProcessOperationSuccess();
                }
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Return requested value.
            return operationValue;
        }

        /// <summary>
        /// Read-all for JOB_CODE with ObjectNumber ordering, matching rows to the cache by
        /// JobCodeID. Job codes already loaded by ReadJobCodeByID or ReadJobCodeByNum appear in the
        /// list as those same objects.
        /// </summary>
        public system.Collections.Generic.List<DbJobCode> ReadAllJobCodes()
        {
            if (this.ReadAllJobCodesInterceptor != null) {
                return this.ReadAllJobCodesInterceptor();
            }

            const int index = 0; // Default Index.

            // If data is cached, return now.
            system.Collections.Generic.List<DbRecordBase> cachedObjects = this.ReadAllRecords(typeof(DbJobCode), index);
            // A non-null cached list is copied element by element with a cast to DbJobCode, and
            // the store is not read.
            if (cachedObjects != null) {
                system.Collections.Generic.List<DbJobCode> cachedRecords = new system.Collections.Generic.List<DbJobCode>(cachedObjects.Count);
                foreach (DbJobCode record in cachedObjects) {
                    cachedRecords.Add(record);
                }

                return cachedRecords;
            }

            DataStoreResult operationResult = this.AllocateResult();
            operationResult.DbRecordType = DataStore.DbRecordType.DbJobCode;
            operationResult.Function = "ReadAllJobCodes";

            // Prepare to retrieve table from database.
            Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();

            system.Collections.Generic.List<string> orderByClauses = new system.Collections.Generic.List<string>();

            // Choose PropertyHierStruc.
            long propertyHier1 = this.m_PropertyHierStrucID;

            // Set OrderBy criteria
            if ("ObjectNumber".Length > 0) {
                orderByClauses.Add("ObjectNumber");
            }
            if ("".Length > 0) {
                orderByClauses.Add("");
            }

            if (m_AccessorLoggingLevel > 0) {
                this.LogAccessor(operationResult);
            }

            system.Collections.Generic.List<DbJobCode> dbJobCodes1 = new system.Collections.Generic.List<DbJobCode>();

            try {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet dataSetAll1 = null;
                if (this._LiveDatabaseReads) {
                    dataSetAll1 = this.m_DbDataStore.ReadRecordsDirect("JOB_CODE", propertyHier1, dataStoreFilter, orderByClauses);
                } else {
                    dataSetAll1 = this.m_DbDataStore.ReadRecords("JOB_CODE", propertyHier1, dataStoreFilter, orderByClauses);
                }
                if (dataSetAll1 == null) {
                    dataSetAll1 = this.m_DbDataStore.EmptyBDS("JOB_CODE");
                }

                // Rows are keyed by the JobCodeID column, read as Int64 for each row.
                int keyColIndex1 = dataSetAll1.GetColIndexByName("JobCodeID");
                for (int i = 0; i < dataSetAll1.Rows; i++) {
                    long key = dataSetAll1.GetInt64(i, keyColIndex1);
                    // A hit adds the existing object to the list; a miss builds a JOB_CODE from
                    // row i, creates the record and caches it under the same key.
                    DbJobCode found = this.FindCachedObjectById(typeof(DbJobCode), index, key) as DbJobCode;

                    // If object is not in cache, create and add it.
                    if (found == null) {
                        JOB_CODE jobCodeAll1 = new JOB_CODE(dataSetAll1, i);

                        found = DbJobCode.Create(this, jobCodeAll1.JobCodeID, jobCodeAll1);
                        dbJobCodes1.Add(found);
                        this.AddCachedObjectById(typeof(DbJobCode), index, key, found);
                    } else {
                        dbJobCodes1.Add(found);
                    }
                }

                this.ProcessOperationSuccess();
            }
            catch (system.Exception exception) {
                this.ProcessOperationException(operationResult, exception);
                // The partial list is returned and the JOB_CODE type is not marked complete.
                return dbJobCodes1;
            }
            finally {
                this.ProcessOperationComplete(operationResult);
            }

            // Mark cache as complete for this object type and layout index.
            this.SetCacheComplete(typeof(DbJobCode), index);
            // Returned after SetCacheComplete, and only when the try finished without an
            // exception.
            return dbJobCodes1;
        }
    }
}
