/*
 * Reads acceptance-limit, occupancy-limit, seating-limit, target-turn-time and dining-table-class
 * records for a revenue center, and turns raw rows into shared Db* objects. Every read goes to an
 * interceptor delegate first when one is set, then to the per-type, per-revCtrID object cache, and
 * only then to m_DbDataStore. Store rows are wrapped in a raw record type, passed to the Db type's
 * Create, and added to the cache so later lookups reuse the same instance. Each store access uses
 * the same sequence: AllocateResult, optional LogAccessor, then ProcessOperationSuccess, Failure
 * or Exception, with ProcessOperationComplete in a finally block. The ReadAll methods call
 * SetCacheComplete only after a full scan with no exception.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region TMS_ACCEPTANCE_LIMIT
        /// <summary>
        /// Returns every acceptance-limit record for the revenue center. It serves the list from
        /// the cache when ReadAllRecords supplies one, otherwise it reads the table scoped by
        /// hierarchy and merges each row with any object already cached under the same ID.
        /// </summary>
        public List<DbTMSAcceptanceLimit> ReadAllGMSAcceptanceLimit(
            int revCtrID
        )
        {
            // When an interceptor is installed, its result is returned as is, and neither the
            // cache nor the store is touched.
            if(ReadAllGMSAcceptanceLimitInterceptor != null)
            {
                return ReadAllGMSAcceptanceLimitInterceptor(
                    revCtrID
                );
            }

            // A non-null list here means the cache can answer the whole request, so the store is
            // not queried.
            List<DbRecordBase> found = ReadAllRecords(
                typeof(DbTMSAcceptanceLimit),
                revCtrID
            );

            if(found != null)
            {
                List<DbTMSAcceptanceLimit> recList = new List<DbTMSAcceptanceLimit>(found.Count);
                // The foreach casts each cached DbRecordBase to the concrete type, so an entry of
                // another type would throw InvalidCastException instead of being skipped.
                foreach(DbTMSAcceptanceLimit r in found)
                {
                    recList.Add(r);
                }
                return recList;
            }


            // The result object goes along with the whole store operation. The success, exception
            // and complete handlers all receive it or run alongside it.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSAcceptanceLimit;
            result.Function = "ReadAllGMSAcceptanceLimit";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            // The argument is recorded widened to Int64 only for the operation record and logging.
            // The actual read is scoped by hierStrucID, not by revCtrID.
            result.Arguments.Add("revCtrID", (Int64)revCtrID);


            // The store reads rows by hierarchy-structure ID. The revenue-center ID is converted
            // here, while the cache stays keyed by revCtrID.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            string filterColumn = "";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            // LogAccessor runs only when m_AccessorLoggingLevel is above zero. A level of 0 or
            // below skips logging.
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // The list is declared outside the try so the catch block can return whatever rows
            // were collected before a failure.
            List<DbTMSAcceptanceLimit> recList2 = new List<DbTMSAcceptanceLimit>();
            try
            {
                // read GMS_ACCEPTANCE_LIMIT
                BinaryDataSet rawBDS = null;
                // _LiveDatabaseReads selects the Direct read. Otherwise the ordinary ReadRecords
                // call is made, with the same table, hierarchy, filter and index arguments.
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadRecordsDirect("GMS_ACCEPTANCE_LIMIT", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadRecords("GMS_ACCEPTANCE_LIMIT", hierStrucID, filterHint, indexHint);
                }
                // A null read is replaced with an empty data set, so the loop below needs no null
                // check and simply runs zero times.
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_ACCEPTANCE_LIMIT");
                }

                // The column index is looked up once, before the loop, and then reused for every
                // row.
                int idxAcceptanceLimitId = rawBDS.GetColIndexByName("AcceptanceLimitID");

                for(int i = 0; i < rawBDS.Rows; i++)
                {
                    long id = rawBDS.GetInt64(i, idxAcceptanceLimitId);
                    // A cached instance for this ID takes priority over the row just read. For
                    // rows with IDs 5 and 9 where only 5 is cached, 5 returns the existing object
                    // and 9 is built and cached, and list order follows row order.
                    DbTMSAcceptanceLimit rec = FindCachedObjectById (
                        typeof(DbTMSAcceptanceLimit),
                        revCtrID,
                        id
                    ) as DbTMSAcceptanceLimit;

                    if(rec != null)
                    {
                        recList2.Add(rec);
                    }
                    else
                    {
                        // The raw record wraps row i of the data set. Create builds the Db object
                        // from it, using the row's own AcceptanceLimitID.
                        GMS_ACCEPTANCE_LIMIT rr = new GMS_ACCEPTANCE_LIMIT(rawBDS, i);
                        rec = DbTMSAcceptanceLimit.Create(
                            this,
                            rr.AcceptanceLimitID,
                            rr
                        );
                        recList2.Add(rec);
                        // Caching the new object by ID lets later ByID-style lookups and repeat
                        // scans return this same instance.
                        AddCachedObjectById (
                            typeof(DbTMSAcceptanceLimit),
                            revCtrID,
                            id,
                            rec
                        );
                    }
                }

                // This point is reached only when every row was converted without an exception.
                ProcessOperationSuccess();
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // A failure part-way through returns the rows collected so far. Objects already
                // added to the cache stay there, but SetCacheComplete is skipped.
                return recList2;
            }

            finally
            {
                // The finally block runs on both the normal path and the early return from catch,
                // so every allocated result is completed exactly once.
                ProcessOperationComplete(result);
            }

            // This marks the cache as complete for this type and revCtrID only after a successful
            // scan, even when the scan found zero rows.
            SetCacheComplete(
                typeof(DbTMSAcceptanceLimit),
                revCtrID
            );
            return recList2;
        }
        #endregion

        #region TMS_OCCUPANCY_LIMIT
        /// <summary>
        /// Looks up one occupancy limit by ID, from the cache first and then by a single-record
        /// store read filtered on OccupancyLimitID. It returns null when neither source has it.
        /// </summary>
        public DbTMSOccupancyLimit ReadGMSOccupancyLimitByID(
            int revCtrID,
            DbKey.OccupancyLimitID occupancyLimitID
        )
        {
            if(ReadGMSOccupancyLimitByIDInterceptor != null)
            {
                return ReadGMSOccupancyLimitByIDInterceptor(
                    0,
                    occupancyLimitID
                );
            }
            // The cache key combines the type, revCtrID and the ID, so the same ID under a
            // different revCtrID is a separate entry.
            DbTMSOccupancyLimit found = FindCachedObjectById(
                typeof(DbTMSOccupancyLimit),
                revCtrID,
                occupancyLimitID
            ) as DbTMSOccupancyLimit;
            if(found != null)
            {
                return found;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSOccupancyLimit;
            result.Function = "ReadGMSOccupancyLimitByID";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            // The ID is recorded as Int64 both in the operation arguments and in the filter below.
            result.Arguments.Add("occupancyLimitID", (Int64)occupancyLimitID);

            
            // This filter on the ID column is the only selection criterion. No hierarchy ID is
            // passed to ReadOneRecord below.
            filterHint.Add("OccupancyLimitID", TypeCode.Int64, (Int64)occupancyLimitID);
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            
            try
            {
                // read GMS_OCCUPANCY_LIMIT
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    // ReadOneRecordDirect and ReadOneRecord take only the table name and the
                    // filter.
                    rawBDS = m_DbDataStore.ReadOneRecordDirect("GMS_OCCUPANCY_LIMIT", filterHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadOneRecord("GMS_OCCUPANCY_LIMIT", filterHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_OCCUPANCY_LIMIT");
                }


                
                // Only row 0 is used. If the read returns more rows, the rest are ignored.
                if(rawBDS.Rows > 0)
                {
                    GMS_OCCUPANCY_LIMIT rr = new GMS_OCCUPANCY_LIMIT(rawBDS, 0);
                    found = DbTMSOccupancyLimit.Create(
                        this,
                        rr.OccupancyLimitID,
                        rr
                    );
                    // The object is cached under the ID taken from the row, not the ID argument.
                    // In practice these match because the filter selected on that value.
                    AddCachedObjectById(
                        typeof(DbTMSOccupancyLimit),
                        revCtrID,
                        rr.OccupancyLimitID,
                        found
                    );
                }
                
                // found is still null from the cache miss when no row came back. That case is
                // reported as ObjectNotFound instead of as an exception.
                if(found == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_OCCUPANCY_LIMIT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }

            catch (Exception ex)
            {
                // After an exception, found is returned as it stood, which is null if the failure
                // happened before Create.
                ProcessOperationException(result, ex);
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            return found;
        }
        /// <summary>
        /// Returns every occupancy-limit record for the revenue center, with the same cache-first,
        /// hierarchy-scoped scan and per-row cache merge as the other ReadAll methods in this
        /// class.
        /// </summary>
        public List<DbTMSOccupancyLimit> ReadAllGMSOccupancyLimit(
            int revCtrID
        )
        {
            if(ReadAllGMSOccupancyLimitInterceptor != null)
            {
                return ReadAllGMSOccupancyLimitInterceptor(
                    revCtrID
                );
            }

            List<DbRecordBase> found = ReadAllRecords(
                typeof(DbTMSOccupancyLimit),
                revCtrID
            );

            if(found != null)
            {
                List<DbTMSOccupancyLimit> recList = new List<DbTMSOccupancyLimit>(found.Count);
                // Each cached entry must be a DbTMSOccupancyLimit, because the foreach cast throws
                // on anything else.
                foreach(DbTMSOccupancyLimit r in found)
                {
                    recList.Add(r);
                }
                return recList;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSOccupancyLimit;
            result.Function = "ReadAllGMSOccupancyLimit";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("revCtrID", (Int64)revCtrID);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            string filterColumn = "";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // Rows are collected here, outside the try, so a failure part-way through still
            // returns the objects built so far.
            List<DbTMSOccupancyLimit> recList2 = new List<DbTMSOccupancyLimit>();
            try
            {
                // read GMS_OCCUPANCY_LIMIT
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadRecordsDirect("GMS_OCCUPANCY_LIMIT", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadRecords("GMS_OCCUPANCY_LIMIT", hierStrucID, filterHint, indexHint);
                }
                // An empty data set stands in for a null read, so a table with no rows gives an
                // empty list and is still marked complete.
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_OCCUPANCY_LIMIT");
                }

                int idxOccupancyLimitId = rawBDS.GetColIndexByName("OccupancyLimitID");

                // Each row's OccupancyLimitID is checked against the cache before a new object is
                // created, so existing references stay shared.
                for(int i = 0; i < rawBDS.Rows; i++)
                {
                    long id = rawBDS.GetInt64(i, idxOccupancyLimitId);
                    DbTMSOccupancyLimit rec = FindCachedObjectById (
                        typeof(DbTMSOccupancyLimit),
                        revCtrID,
                        id
                    ) as DbTMSOccupancyLimit;

                    if(rec != null)
                    {
                        recList2.Add(rec);
                    }
                    else
                    {
                        GMS_OCCUPANCY_LIMIT rr = new GMS_OCCUPANCY_LIMIT(rawBDS, i);
                        rec = DbTMSOccupancyLimit.Create(
                            this,
                            rr.OccupancyLimitID,
                            rr
                        );
                        recList2.Add(rec);
                        AddCachedObjectById (
                            typeof(DbTMSOccupancyLimit),
                            revCtrID,
                            id,
                            rec
                        );
                    }
                }

                ProcessOperationSuccess();
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // This return skips SetCacheComplete, while the finally block still completes the
                // result.
                return recList2;
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            // The cache is flagged complete only on the success path, after every row has been
            // cached.
            SetCacheComplete(
                typeof(DbTMSOccupancyLimit),
                revCtrID
            );
            return recList2;
        }
        #endregion

        #region TMS_SEATING_LIMIT
        /// <summary>
        /// Looks up one seating limit by ID: cache first, then a single-record store read filtered
        /// on SeatingLimitID, caching what it finds under revCtrID.
        /// </summary>
        public DbTMSSeatingLimit ReadGMSSeatingLimitByID(
            int revCtrID,
            DbKey.SeatingLimitID seatingLimitID
        )
        {
            if(ReadGMSSeatingLimitByIDInterceptor != null)
            {
                return ReadGMSSeatingLimitByIDInterceptor(
                    0,
                    seatingLimitID
                );
            }
            // A cache hit returns at once, with no result allocated and nothing logged.
            DbTMSSeatingLimit found = FindCachedObjectById(
                typeof(DbTMSSeatingLimit),
                revCtrID,
                seatingLimitID
            ) as DbTMSSeatingLimit;
            if(found != null)
            {
                return found;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSSeatingLimit;
            result.Function = "ReadGMSSeatingLimitByID";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("seatingLimitID", (Int64)seatingLimitID);

            
            // The ID goes into the filter as an Int64 so it is compared against the SeatingLimitID
            // column.
            filterHint.Add("SeatingLimitID", TypeCode.Int64, (Int64)seatingLimitID);
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            
            try
            {
                // read GMS_SEATING_LIMIT
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadOneRecordDirect("GMS_SEATING_LIMIT", filterHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadOneRecord("GMS_SEATING_LIMIT", filterHint);
                }
                // A null from the store becomes an empty data set, which then takes the not-found
                // path below.
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_SEATING_LIMIT");
                }


                
                if(rawBDS.Rows > 0)
                {
                    // Only the first returned row is turned into a DbTMSSeatingLimit.
                    GMS_SEATING_LIMIT rr = new GMS_SEATING_LIMIT(rawBDS, 0);
                    found = DbTMSSeatingLimit.Create(
                        this,
                        rr.SeatingLimitID,
                        rr
                    );
                    AddCachedObjectById(
                        typeof(DbTMSSeatingLimit),
                        revCtrID,
                        rr.SeatingLimitID,
                        found
                    );
                }
                // A missing row is reported through ProcessOperationFailure with ObjectNotFound
                // and the raw file type. The caller just receives null.
                if(found == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SEATING_LIMIT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }

            catch (Exception ex)
            {
                // The exception is handed to ProcessOperationException and is not rethrown. The
                // method still returns found.
                ProcessOperationException(result, ex);
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            return found;
        }
        /// <summary>
        /// Returns every seating-limit record for the revenue center, reusing cached instances
        /// where their IDs match and caching the rest.
        /// </summary>
        public List<DbTMSSeatingLimit> ReadAllGMSSeatingLimit(
            int revCtrID
        )
        {
            if(ReadAllGMSSeatingLimitInterceptor != null)
            {
                return ReadAllGMSSeatingLimitInterceptor(
                    revCtrID
                );
            }

            // The store is read only when ReadAllRecords returns null.
            List<DbRecordBase> found = ReadAllRecords(
                typeof(DbTMSSeatingLimit),
                revCtrID
            );

            if(found != null)
            {
                List<DbTMSSeatingLimit> recList = new List<DbTMSSeatingLimit>(found.Count);
                foreach(DbTMSSeatingLimit r in found)
                {
                    recList.Add(r);
                }
                return recList;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSSeatingLimit;
            result.Function = "ReadAllGMSSeatingLimit";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("revCtrID", (Int64)revCtrID);


            // The hierarchy-structure ID derived from revCtrID scopes the store read. Results are
            // still cached under revCtrID.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            string filterColumn = "";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbTMSSeatingLimit> recList2 = new List<DbTMSSeatingLimit>();
            try
            {
                // read GMS_SEATING_LIMIT
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadRecordsDirect("GMS_SEATING_LIMIT", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadRecords("GMS_SEATING_LIMIT", hierStrucID, filterHint, indexHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_SEATING_LIMIT");
                }

                // The ID column position is taken from the data set by name, so the loop does not
                // depend on column order.
                int idxSeatingLimitId = rawBDS.GetColIndexByName("SeatingLimitID");

                for(int i = 0; i < rawBDS.Rows; i++)
                {
                    long id = rawBDS.GetInt64(i, idxSeatingLimitId);
                    DbTMSSeatingLimit rec = FindCachedObjectById (
                        typeof(DbTMSSeatingLimit),
                        revCtrID,
                        id
                    ) as DbTMSSeatingLimit;

                    if(rec != null)
                    {
                        recList2.Add(rec);
                    }
                    else
                    {
                        GMS_SEATING_LIMIT rr = new GMS_SEATING_LIMIT(rawBDS, i);
                        rec = DbTMSSeatingLimit.Create(
                            this,
                            rr.SeatingLimitID,
                            rr
                        );
                        recList2.Add(rec);
                        // New objects are cached under the ID read from the row, the same key used
                        // in the lookup above.
                        AddCachedObjectById (
                            typeof(DbTMSSeatingLimit),
                            revCtrID,
                            id,
                            rec
                        );
                    }
                }

                ProcessOperationSuccess();
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // The partial list is returned without marking the cache complete.
                return recList2;
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            // SetCacheComplete is reached only when the try block finished without an exception.
            SetCacheComplete(
                typeof(DbTMSSeatingLimit),
                revCtrID
            );
            return recList2;
        }
        #endregion

        #region TMS_TARGET_TURN_TIME
        /// <summary>
        /// Looks up one target turn time by ID: cache first, then a single-record read filtered on
        /// TargetTurnTimeID. It returns null when nothing is found or an exception occurred before
        /// Create.
        /// </summary>
        public DbTMSTargetTurnTime ReadGMSTargetTurnTimeByID(
            int revCtrID,
            DbKey.TargetTurnTimeID targetTurnTimeID
        )
        {
            if(ReadGMSTargetTurnTimeByIDInterceptor != null)
            {
                return ReadGMSTargetTurnTimeByIDInterceptor(
                    0,
                    targetTurnTimeID
                );
            }
            // The cache is checked by type, revCtrID and the ID before any result is allocated or
            // logged.
            DbTMSTargetTurnTime found = FindCachedObjectById(
                typeof(DbTMSTargetTurnTime),
                revCtrID,
                targetTurnTimeID
            ) as DbTMSTargetTurnTime;
            if(found != null)
            {
                return found;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSTargetTurnTime;
            result.Function = "ReadGMSTargetTurnTimeByID";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("targetTurnTimeID", (Int64)targetTurnTimeID);

            
            // The ID is cast to Int64 to match the TypeCode.Int64 given for the filter column.
            filterHint.Add("TargetTurnTimeID", TypeCode.Int64, (Int64)targetTurnTimeID);
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            
            try
            {
                // read GMS_TARGET_TURN_TIME
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadOneRecordDirect("GMS_TARGET_TURN_TIME", filterHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadOneRecord("GMS_TARGET_TURN_TIME", filterHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_TARGET_TURN_TIME");
                }


                
                // The row count decides between building a record and the not-found report below.
                if(rawBDS.Rows > 0)
                {
                    GMS_TARGET_TURN_TIME rr = new GMS_TARGET_TURN_TIME(rawBDS, 0);
                    found = DbTMSTargetTurnTime.Create(
                        this,
                        rr.TargetTurnTimeID,
                        rr
                    );
                    // Adding the object to the cache means the next call with the same revCtrID
                    // and ID returns this object without a store read.
                    AddCachedObjectById(
                        typeof(DbTMSTargetTurnTime),
                        revCtrID,
                        rr.TargetTurnTimeID,
                        found
                    );
                }
                // found can only be non-null here if Create produced an object from row 0.
                if(found == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_TARGET_TURN_TIME);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            return found;
        }
        /// <summary>
        /// Returns every target-turn-time record for the revenue center, using the same
        /// cache-first, hierarchy-scoped scan as the other ReadAll methods.
        /// </summary>
        public List<DbTMSTargetTurnTime> ReadAllGMSTargetTurnTime(
            int revCtrID
        )
        {
            if(ReadAllGMSTargetTurnTimeInterceptor != null)
            {
                return ReadAllGMSTargetTurnTimeInterceptor(
                    revCtrID
                );
            }

            List<DbRecordBase> found = ReadAllRecords(
                typeof(DbTMSTargetTurnTime),
                revCtrID
            );

            // On a cache hit, the cached records are copied into a new typed list sized to
            // found.Count.
            if(found != null)
            {
                List<DbTMSTargetTurnTime> recList = new List<DbTMSTargetTurnTime>(found.Count);
                foreach(DbTMSTargetTurnTime r in found)
                {
                    recList.Add(r);
                }
                return recList;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSTargetTurnTime;
            result.Function = "ReadAllGMSTargetTurnTime";

            
            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("revCtrID", (Int64)revCtrID);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            string filterColumn = "";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // The accumulator is created before the try so the catch can return it.
            List<DbTMSTargetTurnTime> recList2 = new List<DbTMSTargetTurnTime>();
            try
            {
                // read GMS_TARGET_TURN_TIME
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadRecordsDirect("GMS_TARGET_TURN_TIME", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadRecords("GMS_TARGET_TURN_TIME", hierStrucID, filterHint, indexHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("GMS_TARGET_TURN_TIME");
                }

                int idxTargetTurnTimeId = rawBDS.GetColIndexByName("TargetTurnTimeID");

                for(int i = 0; i < rawBDS.Rows; i++)
                {
                    // GetInt64 reads the row's ID so it can be matched against the cache before a
                    // new object is built.
                    long id = rawBDS.GetInt64(i, idxTargetTurnTimeId);
                    DbTMSTargetTurnTime rec = FindCachedObjectById (
                        typeof(DbTMSTargetTurnTime),
                        revCtrID,
                        id
                    ) as DbTMSTargetTurnTime;

                    if(rec != null)
                    {
                        recList2.Add(rec);
                    }
                    else
                    {
                        GMS_TARGET_TURN_TIME rr = new GMS_TARGET_TURN_TIME(rawBDS, i);
                        rec = DbTMSTargetTurnTime.Create(
                            this,
                            rr.TargetTurnTimeID,
                            rr
                        );
                        recList2.Add(rec);
                        AddCachedObjectById (
                            typeof(DbTMSTargetTurnTime),
                            revCtrID,
                            id,
                            rec
                        );
                    }
                }

                ProcessOperationSuccess();
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // An exception returns the rows gathered so far. Those already cached stay cached,
                // but the set is not flagged complete.
                return recList2;
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            // After a successful scan of all rows, this type and revCtrID are marked as fully
            // loaded.
            SetCacheComplete(
                typeof(DbTMSTargetTurnTime),
                revCtrID
            );
            return recList2;
        }
        #endregion

        #region DINING_TABLE_CLASS
        /// <summary>
        /// Finds a dining table class by object number within the revenue center's hierarchy. It
        /// checks the object-number cache first, then reads one record filtered and index-hinted on
        /// ObjectNumber.
        /// </summary>
        public DbDiningTableClass ReadDiningTableClassByNum(
            int revCtrID,
            int objectNumber
            )
        {
            // Unlike the ByID methods, this one passes both revCtrID and objectNumber to its
            // interceptor.
            if(ReadDiningTableClassByNumInterceptor != null)
            {
                return ReadDiningTableClassByNumInterceptor(
                    revCtrID,
                    objectNumber
                );
            }
            // Object number 0 returns null right away, with no cache or store access and no result
            // allocated or logged.
            if(objectNumber == 0)
            {
                return null;
            }
            // The cache is searched by object number. The store path below caches by
            // DiningTableClassID.
            DbDiningTableClass found = FindCachedObjectByObjectNumber(typeof(DbDiningTableClass), revCtrID, objectNumber) as DbDiningTableClass;
            if(found != null)
            {
                return found as DbDiningTableClass;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableClass;
            result.Function = "ReadDiningTableClassByNum";

            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();


            result.Arguments.Add("revCtrID", (Int64)revCtrID);
            // Both arguments are recorded widened to Int64 for the operation record.
            result.Arguments.Add("objectNumber", (Int64)objectNumber);


            // The filter compares ObjectNumber as an Int32, matching the int parameter.
            filterHint.Add("ObjectNumber", TypeCode.Int32, (Int32)objectNumber);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            // ObjectNumber is sent as the index hint, together with the filter on that same
            // column.
            string filterColumn = "ObjectNumber";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbDiningTableClass returnObject = null;
            try
            {
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    // This single-record read takes the hierarchy ID and both hints, so the object
                    // number is looked up within the revenue center's hierarchy.
                    rawBDS = m_DbDataStore.ReadOneRecordDirect("DINING_TABLE_CLASS", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadOneRecord("DINING_TABLE_CLASS", hierStrucID, filterHint, indexHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("DINING_TABLE_CLASS");
                }
                if(rawBDS.Rows > 0)
                {
                    DINING_TABLE_CLASS r = new DINING_TABLE_CLASS(rawBDS, 0);
                    // Both variables hold the new object: found drives the success or failure
                    // choice below, and returnObject is what the method returns.
                    returnObject = found = DbDiningTableClass.Create(this, r.DiningTableClassID, r);
                    // The object is cached by its row ID under revCtrID.
                    AddCachedObjectById(typeof(DbDiningTableClass), revCtrID, r.DiningTableClassID, found);
                }
                if(found == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DINING_TABLE_CLASS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            // returnObject is null for a missing row and for an exception thrown before Create.
            return returnObject;
        }

        /// <summary>
        /// Returns all dining table classes for the revenue center, either from the cache or by a
        /// hierarchy-scoped scan, reusing cached instances by DiningTableClassID.
        /// </summary>
        public List<DbDiningTableClass> ReadAllDiningTableClasses(int revCtrID)
        {
            if(ReadAllDiningTableClassesInterceptor != null)
            {
                return ReadAllDiningTableClassesInterceptor(
                    revCtrID
                );
            }

            List<DbRecordBase> found = ReadAllRecords(typeof(DbDiningTableClass), revCtrID);

            if(found != null)
            {
                List<DbDiningTableClass> recList = new List<DbDiningTableClass>(found.Count);
                // Every cached entry is cast to DbDiningTableClass while it is copied into the
                // typed list.
                foreach(DbDiningTableClass r in found)
                {
                    recList.Add(r);
                }
                return recList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableClass;
            result.Function = "ReadAllDiningTableClasses";

            DataStoreFilter filterHint = new DataStoreFilter();
            List<string> indexHint = new List<string>();
            
            result.Arguments.Add("revCtrID", (Int64)revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            // ObjectNumber goes in as an index hint even though the filter stays empty, so all
            // rows in the hierarchy are read.
            string filterColumn = "ObjectNumber";
            if(filterColumn.Length > 0)
            {
                indexHint.Add(filterColumn);
            }
            string indexColumn = "";
            if(indexColumn.Length > 0)
            {
                indexHint.Add(indexColumn);
            }
            
            if(m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbDiningTableClass> recList2 = new List<DbDiningTableClass>();
            try
            {
                // read DINING_TABLE_CLASS
                BinaryDataSet rawBDS = null;
                if(_LiveDatabaseReads)
                {
                    rawBDS = m_DbDataStore.ReadRecordsDirect("DINING_TABLE_CLASS", hierStrucID, filterHint, indexHint);
                }
                else
                {
                    rawBDS = m_DbDataStore.ReadRecords("DINING_TABLE_CLASS", hierStrucID, filterHint, indexHint);
                }
                if(rawBDS == null)
                {
                    rawBDS = m_DbDataStore.EmptyBDS("DINING_TABLE_CLASS");
                }

                // Rows are matched to cached objects by DiningTableClassID, not by object number.
                int idxDiningTableClassId = rawBDS.GetColIndexByName("DiningTableClassID");

                for(int i = 0; i < rawBDS.Rows; i++)
                {
                    long id = rawBDS.GetInt64(i, idxDiningTableClassId);
                    DbDiningTableClass rec = FindCachedObjectById (
                        typeof(DbDiningTableClass),
                        revCtrID,
                        id
                    ) as DbDiningTableClass;
                    if(rec != null)
                    {
                        recList2.Add(rec);
                    }
                    else
                    {
                        DINING_TABLE_CLASS r = new DINING_TABLE_CLASS(rawBDS, i);
                        rec = DbDiningTableClass.Create(
                            this,
                            r.DiningTableClassID,
                            r
                        );
                        recList2.Add(rec);
                        // The object is cached under the row ID from the data set, so a later scan
                        // returns the same instance for that row.
                        AddCachedObjectById (
                            typeof(DbDiningTableClass),
                            revCtrID,
                            id,
                            rec
                        );
                    }
                }

                ProcessOperationSuccess();
            }

            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // On failure, the rows read so far are returned and the completion flag below is
                // skipped.
                return recList2;
            }

            finally
            {
                ProcessOperationComplete(result);
            }

            // The cache is marked complete for DbDiningTableClass and revCtrID only after all rows
            // were processed without an exception.
            SetCacheComplete (
                typeof(DbDiningTableClass),
                revCtrID
            );
            return recList2;
        }
        #endregion
    }
}
