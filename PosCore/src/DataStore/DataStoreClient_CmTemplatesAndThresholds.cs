/*
 * These methods read cash-management records (cash pull thresholds and their levels, receptacle
 * templates, template classes, PAR levels, class exclusions and vendors) from the data store and
 * turn raw rows into Db objects. Every method first checks an interceptor delegate, and if one is
 * set, returns its answer without touching the store. Otherwise each call follows the same steps.
 * It fills a DataStoreResult and a filter, logs the accessor when logging is on, reads through
 * m_DbDataStore (the direct or the ordinary read, chosen by _LiveDatabaseReads), builds objects
 * from the rows, and stores them in the per-revenue-centre object cache. ProcessOperationSuccess,
 * ProcessOperationFailure or ProcessOperationException records the outcome, and
 * ProcessOperationComplete always closes the DataStoreResult in a finally block.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Database Accessor Client
    /// </summary>
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns every cash pull threshold for the revenue centre, sorted by ObjectNumber. It
        /// answers from the cache when ReadAllRecords supplies a collection. Otherwise it queries
        /// the table, reuses any instance already cached for a row's ID, and then marks the cache
        /// complete for this type and revenue centre.
        /// </summary>
        public List<DbCmCashPullThreshold> ReadAllCmCashPullThresholds(int revCtrID)
        {
            // The interceptor replaces the whole read, so the cache is neither consulted nor
            // filled on this path.
            if(ReadAllCmCashPullThresholdsInterceptor != null)
            {
                return ReadAllCmCashPullThresholdsInterceptor(revCtrID);
            }

            // A non-null collection from ReadAllRecords is used as the answer in place of a
            // database query. Its items are copied into a new list, so a caller who changes the
            // returned list does not change the collection ReadAllRecords handed back.
            var Records = ReadAllRecords(typeof(DbCmCashPullThreshold), revCtrID);
            if(Records != null)
            {
                var cachedResults = new List<DbCmCashPullThreshold>(Records.Count);
                foreach(DbCmCashPullThreshold Record in Records)
                {
                    cachedResults.Add(Record);
                }
                return cachedResults;
            }

            // The DataStoreResult gathers the record type, function name and arguments, which
            // LogAccessor and the ProcessOperation* calls use to report this operation.
            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmCashPullThreshold;
            DR.Function = "ReadAllCmCashPullThresholds";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            // The revenue centre is recorded as a long argument, and then mapped to the hierarchy
            // structure ID that scopes the table read.
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The literal "ObjectNumber" has a non-zero length, so rows are always sorted by
            // ObjectNumber.
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            // The empty literal has length zero, so no second sort field is ever added.
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            // Logging happens before the read, so a call is logged even when the read later
            // throws.
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            List<DbCmCashPullThreshold> results = new List<DbCmCashPullThreshold>();
            try
                {
                    BinaryDataSet bds = null;
                    // _LiveDatabaseReads picks ReadRecordsDirect over ReadRecords. Both take the
                    // same table, hierarchy ID, filter and sort list. The filter is empty here, so
                    // the whole table for that hierarchy is read.
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadRecordsDirect("CM_CASH_PULL_THRESHOLD", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadRecords("CM_CASH_PULL_THRESHOLD", HierStrucID, Filter, SortFields);
                    // A null data set is replaced by an empty one for the same table, so the
                    // column lookup and the row loop below run without null checks and yield an
                    // empty list.
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");
                    // The ID column index is looked up once, outside the loop, and reused for
                    // every row.
                    int ColID = bds.GetColIndexByName("CmCashPullThresholdID");
                    for(int row= 0; row < bds.Rows; row++)
                    {
                        // The cache is checked per row before a new object is built. Two reads of
                        // the same ID therefore give back the same instance, as long as it stays
                        // cached.
                        long objID = bds.GetInt64(row, ColID);
                        var ReadObj = (FindCachedObjectById(typeof(DbCmCashPullThreshold), revCtrID, objID) as DbCmCashPullThreshold);
                        if(ReadObj != null)
                        {
                            results.Add(ReadObj);
                        }
                        else
                        {
                            // Only uncached rows are parsed into the raw record and wrapped by
                            // Create. The new object is then cached under the row's ID and this
                            // revenue centre.
                            CM_CASH_PULL_THRESHOLD value1 = new RawRecords.CM_CASH_PULL_THRESHOLD(bds, row);
                            ReadObj = DbCmCashPullThreshold.Create(this, value1.CmCashPullThresholdID, value1);
                            results.Add(ReadObj);
                            AddCachedObjectById(typeof(DbCmCashPullThreshold), revCtrID, objID, ReadObj);
                        }
                    }
                    // Success is reported only after every row has been turned into an object.
                    ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    // On an exception the rows built so far are returned, possibly none. The
                    // finally block still runs ProcessOperationComplete before the method returns,
                    // and the SetCacheComplete call below is skipped.
                    ProcessOperationException(DR, e);
                    return results;
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

                // The cache is marked complete only when the read did not throw; after a failure the
                // next call queries again.
                SetCacheComplete(typeof(DbCmCashPullThreshold), revCtrID);
            return results;
        }


        /// <summary>
        /// Reads one cash pull threshold level by ID within the revenue centre's hierarchy. It does
        /// not look in the cache first: each call queries the store and then caches the object it
        /// builds. It returns null when no row matches or the read throws.
        /// </summary>
        public DbCmCashPullThresholdLevel ReadCmCashPullThresholdLevelByID(int revCtrID, CmCashPullThresholdLevelID cmCashPullThresholdLevelID)
        {
            if(ReadCmCashPullThresholdLevelByIDInterceptor != null)
            {
                return ReadCmCashPullThresholdLevelByIDInterceptor(revCtrID, cmCashPullThresholdLevelID);
            }

            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmCashPullThresholdLevel;
            DR.Function = "ReadCmCashPullThresholdLevelByID";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("cmCashPullThresholdLevelID", (long)cmCashPullThresholdLevelID);
            // The ID is filtered as an Int64, matching the cast used for the logged argument.
            Filter.Add("CmCashPullThresholdLevelID", TypeCode.Int64, (long)cmCashPullThresholdLevelID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmCashPullThresholdLevel results = null;
            try
                {
                    BinaryDataSet bds = null;
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD_LEVEL", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD_LEVEL", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD_LEVEL");
                    // Only the first row is used. A data set with no rows leaves results null,
                    // which selects the not-found branch below.
                    if(bds.Rows > 0)
                    {
                        CM_CASH_PULL_THRESHOLD_LEVEL value2 = new RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL(bds, 0);
                        results = DbCmCashPullThresholdLevel.Create(this, value2.CmCashPullThresholdLevelID, value2);
                        // The object is cached by the ID read from the row, under this revenue
                        // centre, so later cache lookups for that ID can find it.
                        AddCachedObjectById(typeof(DbCmCashPullThresholdLevel), revCtrID, value2.CmCashPullThresholdLevelID, results);
                    }
                    // A missing row is reported as ObjectNotFound against the matching raw file
                    // type. No exception is thrown, and the caller sees only the null return.
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD_LEVEL);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    // The exception is passed to ProcessOperationException and not rethrown. The
                    // caller gets results, which is null unless the throw came after Create had
                    // already set it.
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Reads a receptacle template by ID and returns the cached instance when there is one.
        /// Unlike the threshold-level read, the query has no hierarchy structure ID or sort list,
        /// so it filters on the template ID alone.
        /// </summary>
        public DbCmReceptacleTemplate ReadCmReceptacleTemplateByID(int revCtrID, CmReceptacleTemplateID cmReceptacleTemplateID)
        {
            if(ReadCmReceptacleTemplateByIDInterceptor != null)
            {
                return ReadCmReceptacleTemplateByIDInterceptor(0, cmReceptacleTemplateID);
            }

            // The cache is keyed by revenue centre, so a template cached under one revenue centre
            // is not found when the lookup uses another.
            DbCmReceptacleTemplate fc = FindCachedObjectById(typeof(DbCmReceptacleTemplate), revCtrID, (long)cmReceptacleTemplateID) as DbCmReceptacleTemplate;
            if(fc != null) {
                   return fc;
            }
            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
            DR.Function = "ReadCmReceptacleTemplateByID";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            // Only the template ID is recorded as an argument, since the revenue centre takes no
            // part in the query.
            DR.Arguments.Add("cmReceptacleTemplateID", (long)cmReceptacleTemplateID);
            Filter.Add("CmReceptacleTemplateID", TypeCode.Int64, (long)cmReceptacleTemplateID);
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmReceptacleTemplate results = null;
            try
                {
                    BinaryDataSet bds = null;
                    // This overload of ReadOneRecord takes only the table name and the filter.
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE_TEMPLATE", Filter);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE_TEMPLATE", Filter);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");
                    if(bds.Rows > 0)
                    {
                        CM_RECEPTACLE_TEMPLATE value3 = new RawRecords.CM_RECEPTACLE_TEMPLATE(bds, 0);
                        results = DbCmReceptacleTemplate.Create(this, value3.CmReceptacleTemplateID, value3);
                        // The result is cached under the caller's revenue centre even though the
                        // query was not scoped to it.
                        AddCachedObjectById(typeof(DbCmReceptacleTemplate), revCtrID, value3.CmReceptacleTemplateID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE_TEMPLATE);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Looks up a receptacle template by its object number within the revenue centre's
        /// hierarchy, trying the object-number cache first.
        /// </summary>
        public DbCmReceptacleTemplate ReadCmReceptacleTemplateByNum(int revCtrID, int objectNumber)
        {
            if(ReadCmReceptacleTemplateByNumInterceptor != null)
            {
                return ReadCmReceptacleTemplateByNumInterceptor(revCtrID, objectNumber);
            }

        // An object number of zero returns null at once, before the cache is checked and before
        // anything is logged or any result is allocated.
        if(objectNumber == 0)
                return null;
            // The cache lookup is by object number. A template found here is returned without a
            // query.
            object ret = FindCachedObjectByObjectNumber(typeof(DbCmReceptacleTemplate), revCtrID, objectNumber) as DbCmReceptacleTemplate;
            if(ret != null) {
                return ret as DbCmReceptacleTemplate;
            }
            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
            DR.Function = "ReadCmReceptacleTemplateByNum";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("objectNumber", (long)objectNumber);
            // ObjectNumber is filtered as Int32, the type of the parameter, unlike the Int64 ID
            // filters.
            Filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmReceptacleTemplate results = null;
            try
                {
                    BinaryDataSet bds = null;
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE_TEMPLATE", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE_TEMPLATE", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");
                    if(bds.Rows > 0)
                    {
                        CM_RECEPTACLE_TEMPLATE value4 = new RawRecords.CM_RECEPTACLE_TEMPLATE(bds, 0);
                        results = DbCmReceptacleTemplate.Create(this, value4.CmReceptacleTemplateID, value4);
                        // A template found by number is stored by its ID, so a later
                        // ReadCmReceptacleTemplateByID call with the same revenue centre returns
                        // this instance from the cache.
                        AddCachedObjectById(typeof(DbCmReceptacleTemplate), revCtrID, value4.CmReceptacleTemplateID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE_TEMPLATE);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Returns the receptacle templates whose TemplateType equals type. The cached set is used
        /// when ReadAllRecords supplies one, and otherwise the table is queried with a TemplateType
        /// filter. A query that throws yields the rows built before the failure.
        /// </summary>
        public List<DbCmReceptacleTemplate> ReadCmReceptacleTemplatesByType(int revCtrID, byte type)
        {
            if(ReadCmReceptacleTemplatesByTypeInterceptor != null)
            {
                return ReadCmReceptacleTemplatesByTypeInterceptor(revCtrID, type);
            }

            // The predicate filters the cached path the same way the database filter does on the
            // query path. For example, type 2 keeps only templates whose TemplateType is 2.
            Func<DbCmReceptacleTemplate, bool> fPredicate = x => 
            {
                return x.TemplateType == type;
            };

            var Records = ReadAllRecords(typeof(DbCmReceptacleTemplate), revCtrID);
            if(Records != null)
            {
                var cachedResults = new List<DbCmReceptacleTemplate>();
                // Each cached record is cast with as, so an item of any other type is skipped and
                // does not throw.
                foreach(DbRecordBase Record in Records)
                {
                    DbCmReceptacleTemplate record = Record as DbCmReceptacleTemplate;
                    if(record != null && fPredicate(record))
                    {
                        cachedResults.Add(record);
                    }
                }
                return cachedResults;
            }

            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
            DR.Function = "ReadCmReceptacleTemplatesByType";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("type", (long)type);
            // TemplateType is filtered as a Byte, matching the parameter type, while the logged
            // argument is widened to long.
            Filter.Add("TemplateType", TypeCode.Byte, type);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            List<DbCmReceptacleTemplate> results = new List<DbCmReceptacleTemplate>();
            try
                {
                    BinaryDataSet bds = null;
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE_TEMPLATE", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadRecords("CM_RECEPTACLE_TEMPLATE", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");
                    int ColID = bds.GetColIndexByName("CmReceptacleTemplateID");
                    // As in ReadAllCmCashPullThresholds, rows already cached by ID reuse their
                    // instance, and new rows are built and cached.
                    for(int row= 0; row < bds.Rows; row++)
                    {
                        long objID = bds.GetInt64(row, ColID);
                        var ReadObj = (FindCachedObjectById(typeof(DbCmReceptacleTemplate), revCtrID, objID) as DbCmReceptacleTemplate);
                        if(ReadObj != null)
                        {
                            results.Add(ReadObj);
                        }
                        else
                        {
                            CM_RECEPTACLE_TEMPLATE value5 = new RawRecords.CM_RECEPTACLE_TEMPLATE(bds, row);
                            ReadObj = DbCmReceptacleTemplate.Create(this, value5.CmReceptacleTemplateID, value5);
                            results.Add(ReadObj);
                            AddCachedObjectById(typeof(DbCmReceptacleTemplate), revCtrID, objID, ReadObj);
                        }
                    }
                    ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    // There is no early return here. Control falls through to return whatever was
                    // added to results before the exception, and this method never calls
                    // SetCacheComplete.
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Reads one template class by ID within the revenue centre's hierarchy, sorted by
        /// ObjectNumber. It queries on every call, caches what it builds, and returns null if
        /// nothing is found or the read fails.
        /// </summary>
        public DbCmTemplateClass ReadCmTemplateClassByID(int revCtrID, CmTemplateClassID cmTemplateClassID)
        {
            if(ReadCmTemplateClassByIDInterceptor != null)
            {
                return ReadCmTemplateClassByIDInterceptor(revCtrID, cmTemplateClassID);
            }

            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmTemplateClass;
            DR.Function = "ReadCmTemplateClassByID";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("cmTemplateClassID", (long)cmTemplateClassID);
            Filter.Add("CmTemplateClassID", TypeCode.Int64, (long)cmTemplateClassID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmTemplateClass results = null;
            try
                {
                    BinaryDataSet bds = null;
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_CLASS", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_CLASS");
                    if(bds.Rows > 0)
                    {
                        CM_TEMPLATE_CLASS value6 = new RawRecords.CM_TEMPLATE_CLASS(bds, 0);
                        results = DbCmTemplateClass.Create(this, value6.CmTemplateClassID, value6);
                        AddCachedObjectById(typeof(DbCmTemplateClass), revCtrID, value6.CmTemplateClassID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_CLASS);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Reads one template PAR level by ID with the same pattern as ReadCmTemplateClassByID. The
        /// store is always queried, the row is cached by its ID, and null is returned when the row
        /// is absent.
        /// </summary>
        public DbCmTemplatePARLevel ReadCmTemplatePARLevelByID(int revCtrID, CmTemplatePARLevelID cmTemplatePARLevelID)
        {
            if(ReadCmTemplatePARLevelByIDInterceptor != null)
            {
                return ReadCmTemplatePARLevelByIDInterceptor(revCtrID, cmTemplatePARLevelID);
            }

            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmTemplatePARLevel;
            DR.Function = "ReadCmTemplatePARLevelByID";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("cmTemplatePARLevelID", (long)cmTemplatePARLevelID);
            Filter.Add("CmTemplatePARLevelID", TypeCode.Int64, (long)cmTemplatePARLevelID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmTemplatePARLevel results = null;
            try
                {
                    BinaryDataSet bds = null;
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_PAR_LEVEL", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_PAR_LEVEL", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_PAR_LEVEL");
                    if(bds.Rows > 0)
                    {
                        CM_TEMPLATE_PAR_LEVEL value7 = new RawRecords.CM_TEMPLATE_PAR_LEVEL(bds, 0);
                        results = DbCmTemplatePARLevel.Create(this, value7.CmTemplatePARLevelID, value7);
                        AddCachedObjectById(typeof(DbCmTemplatePARLevel), revCtrID, value7.CmTemplatePARLevelID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_PAR_LEVEL);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }

        /// <summary>
        /// Reads one template class exclusion by ID from the CM_TEMPLATE_CLASS_EXCLUDE table. It
        /// follows the query-then-cache pattern of the other by-ID reads that are scoped to the
        /// hierarchy.
        /// </summary>
        public DbCmTemplateClassExclusion ReadCmTemplateClassExclusionByID(int revCtrID, CmTemplateClassExclusionID cmTemplateClassExclusionID)
        {
            if(ReadCmTemplateClassExclusionByIDInterceptor != null)
            {
                return ReadCmTemplateClassExclusionByIDInterceptor(revCtrID, cmTemplateClassExclusionID);
            }

            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmTemplateClassExclusion;
            DR.Function = "ReadCmTemplateClassExclusionByID";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("revCtrID", (long)revCtrID);
            DR.Arguments.Add("cmTemplateClassExclusionID", (long)cmTemplateClassExclusionID);
            Filter.Add("CmTemplateClassExclusionID", TypeCode.Int64, (long)cmTemplateClassExclusionID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if("ObjectNumber".Length > 0)
            {
                SortFields.Add("ObjectNumber");
            }
            if("".Length > 0)
            {
                SortFields.Add("");
            }
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmTemplateClassExclusion results = null;
            try
                {
                    BinaryDataSet bds = null;
                    // The table and raw record type are named CM_TEMPLATE_CLASS_EXCLUDE, which
                    // differs from the Db class name, so use the table name when tracing this read
                    // in the store.
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_CLASS_EXCLUDE", HierStrucID, Filter, SortFields);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS_EXCLUDE", HierStrucID, Filter, SortFields);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_CLASS_EXCLUDE");
                    if(bds.Rows > 0)
                    {
                        CM_TEMPLATE_CLASS_EXCLUDE value8 = new RawRecords.CM_TEMPLATE_CLASS_EXCLUDE(bds, 0);
                        results = DbCmTemplateClassExclusion.Create(this, value8.CmTemplateClassExclusionID, value8);
                        AddCachedObjectById(typeof(DbCmTemplateClassExclusion), revCtrID, value8.CmTemplateClassExclusionID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_CLASS_EXCLUDE);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            return results;
        }
        /// <summary>
        /// Reads a vendor by ID, returning the cached instance first when there is one. Like
        /// ReadCmReceptacleTemplateByID, the query uses only an ID filter, with no hierarchy
        /// structure ID or sort list.
        /// </summary>
        public DbCmVendor ReadCmVendorById(int revCtrID, CmVendorID cmVendorID)
        {
            if(ReadCmVendorByIdInterceptor != null)
            {
                return ReadCmVendorByIdInterceptor(0, cmVendorID);
            }

            // The vendor cache is keyed by revenue centre as well as vendor ID, so a vendor cached
            // under another revenue centre is missed and read again.
            DbCmVendor fc = FindCachedObjectById(typeof(DbCmVendor), revCtrID, (long)cmVendorID) as DbCmVendor;
            if(fc != null) {
                   return fc;
            }
            DataStoreResult DR = AllocateResult();
            DR.DbRecordType = DbRecordType.DbCmVendor;
            DR.Function = "ReadCmVendorById";
            DataStoreFilter Filter = new DataStoreFilter();
            List<string> SortFields = new List<string>();
            DR.Arguments.Add("cmVendorID", (long)cmVendorID);
            Filter.Add("CmVendorID", TypeCode.Int64, (long)cmVendorID);
            if(m_AccessorLoggingLevel > 0)
            {// log database accessor usage
                LogAccessor(DR);
            }
            DbCmVendor results = null;
            try
                {
                    BinaryDataSet bds = null;
                    // This is the two-argument read, so the vendor row is found by CmVendorID
                    // alone across the whole table.
                    if(_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadOneRecordDirect("CM_VENDOR", Filter);
                    else 
                        bds = m_DbDataStore.ReadOneRecord("CM_VENDOR", Filter);
                    if(bds == null)
                        bds = m_DbDataStore.EmptyBDS("CM_VENDOR");
                    if(bds.Rows > 0)
                    {
                        CM_VENDOR value9 = new RawRecords.CM_VENDOR(bds, 0);
                        results = DbCmVendor.Create(this, value9.CmVendorID, value9);
                        AddCachedObjectById(typeof(DbCmVendor), revCtrID, value9.CmVendorID, results);
                    }
                    if (results == null)
                        ProcessOperationFailure(DR, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_VENDOR);
                    else
                        ProcessOperationSuccess();
                }
                catch(Exception e)
                {
                    ProcessOperationException(DR, e);
                }
                finally
                {
                    ProcessOperationComplete(DR);
                }

            // A null return means either that no vendor row matched or that the read threw. The
            // two cases are told apart only by the status reported through the ProcessOperation
            // calls.
            return results;
        }
    }
}
