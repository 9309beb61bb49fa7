using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logger;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Interfaces.DataStore;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// 	<para>DataStoreClient implements methods that data store clients can use to access data in the database.</para></summary>
    public partial class DataStoreClient
    {
        /// <summary>
        /// Reads one table preference category by its ID. The lookup order is the test interceptor
        /// first, then the per-revenue-center cache, then the database. The revCtrID only picks the
        /// cache bucket, because the database filter uses the category ID alone. Returns null when
        /// the record is not found.
        /// </summary>
        public DbGMSTablePreferenceCategory ReadGMSTablePreferenceCategoryByID(int revCtrID, PreferenceCatDefID preferenceCatDefID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadGMSTablePreferenceCategoryByIDInterceptor != null)
            {
                return this.ReadGMSTablePreferenceCategoryByIDInterceptor(0, preferenceCatDefID);
            }

            // Return the object if it is cached from a previous read...
            DbGMSTablePreferenceCategory dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceCategory), revCtrID, (long)preferenceCatDefID) as DbGMSTablePreferenceCategory;
            // A cache hit returns before a result is allocated or anything is logged. Repeat reads
            // of the same ID therefore leave no accessor log entry.
            if (dbRecordObj != null)
			{
                return dbRecordObj;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceCategory;
            readResult.Function = "ReadGMSTablePreferenceCategoryByID";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object
            readResult.Arguments.Add("preferenceCatDefID", (long)preferenceCatDefID);
            filter.Add("PreferenceCatDefID", TypeCode.Int64, (long)preferenceCatDefID);

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                // When _LiveDatabaseReads is set, the read goes straight to the database through
                // ReadOneRecordDirect. Otherwise ReadOneRecord is used. Both calls take the same
                // table name and filter, so the row shape and the parsing below stay the same in
                // either mode.
                if (_LiveDatabaseReads)
                {
                   bds = m_DbDataStore.ReadOneRecordDirect("GMS_TBL_PREF_CAT_DEF", filter);
                }
                else
                {
                   bds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_CAT_DEF", filter);
                }

                // A null data set is swapped for an empty one of the same table. This lets the row
                // check below take the not-found path without a separate null branch.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_CAT_DEF");

                // Only row 0 is turned into an object. The filter is on the single key column, so
                // at most one matching record is expected.
                if (bds.Rows > 0)
                {
                    RawRecords.GMS_TBL_PREF_CAT_DEF dataStoreObj = new RawRecords.GMS_TBL_PREF_CAT_DEF(bds, 0);
                    // The object is created with the key read back from the row, not with the
                    // requested ID. The cache entry is stored under that same key, so a later
                    // lookup by ID finds it.
                    dbRecordObj = DbGMSTablePreferenceCategory.Create(this, dataStoreObj.PreferenceCatDefID, dataStoreObj);
                    
                    // cache the object if it was found...
                    AddCachedObjectById(typeof(DbGMSTablePreferenceCategory), revCtrID, dataStoreObj.PreferenceCatDefID, dbRecordObj);
                }

                // dbRecordObj is still null only when no row came back. That case is reported as
                // ObjectNotFound against this table, and the caller receives null rather than an
                // exception.
                if (dbRecordObj == null)
                    ProcessOperationFailure(readResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_TBL_PREF_CAT_DEF);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                // Exceptions are handed to ProcessOperationException rather than rethrown here.
                // The method then returns whatever dbRecordObj held when the failure happened,
                // which is null if the failure came before Create.
                ProcessOperationException(readResult, x);
            }
            finally
            {
                // This runs on success, on not-found and on exception alike, so every result
                // allocated above is completed exactly once.
                ProcessOperationComplete(readResult);
            }

            return dbRecordObj; 
        }


        /// <summary>
        /// Reads every table preference category for a revenue center, sorted by ObjectNumber. Once
        /// a full read has run, the revenue center is marked complete, and later calls are served
        /// from the cache without touching the database.
        /// </summary>
        public List<DbGMSTablePreferenceCategory> ReadAllGMSTablePreferenceCategories(int revCtrID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadAllGMSTablePreferenceCategoriesInterceptor != null)
            {
                return this.ReadAllGMSTablePreferenceCategoriesInterceptor(revCtrID);
            }

            // Return any cached objects if this revCtrID was already cached from a previous read...
            List<DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbGMSTablePreferenceCategory), revCtrID);
            // A non-null list means this revenue center was already marked complete by an earlier
            // full read. The cached entries are copied into a new typed list, so callers can
            // change their list without touching the cache.
            if (cachedObjects != null)
			{
                List<DbGMSTablePreferenceCategory> subcast = new List<DbGMSTablePreferenceCategory>(cachedObjects.Count);
                // Each cached entry is cast to the record type. The cache is keyed by the record
                // type, so every entry is expected to be of that type.
                foreach (DbGMSTablePreferenceCategory dbRecordObj in cachedObjects)
                    subcast.Add(dbRecordObj);
                return subcast;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceCategory;
            readResult.Function = "ReadAllGMSTablePreferenceCategories";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object

            readResult.Arguments.Add("revCtrID", (long)revCtrID);
            // The database stores rows by hierarchy structure, so the revenue center is mapped to
            // its hierarchy ID. The filter stays empty, which means every row under that hierarchy
            // is returned.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // Rows come back ordered by ObjectNumber, and the result list keeps that order.
            variableSortOrder.Add("ObjectNumber");

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            List<DbGMSTablePreferenceCategory> results = new List<DbGMSTablePreferenceCategory>();
            bool cacheReadComplete = false;

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_TBL_PREF_CAT_DEF", hierStrucID, filter, variableSortOrder);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_TBL_PREF_CAT_DEF", hierStrucID, filter, variableSortOrder);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_CAT_DEF");

                // The key column index is looked up once, outside the loop. Each row's ID can then
                // be read without building a raw record.
                int columnIndexOfDbKeyID = bds.GetColIndexByName("PreferenceCatDefID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long dbKeyID = bds.GetInt64(i, columnIndexOfDbKeyID);

                    // return cached objects if they are already cached...
                    DbGMSTablePreferenceCategory dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceCategory), revCtrID, dbKeyID) as DbGMSTablePreferenceCategory;
                    // A row whose ID was already cached, for example by an earlier by-ID read,
                    // reuses that cached instance. Callers therefore get the same object for the
                    // same ID across both read paths.
                    if (dbRecordObj != null)
                    {
                        results.Add(dbRecordObj);
                        continue;
                    }

                    // otherwise create new objects...                
                    RawRecords.GMS_TBL_PREF_CAT_DEF dataStoreObj = new RawRecords.GMS_TBL_PREF_CAT_DEF(bds, i);
                    dbRecordObj = DbGMSTablePreferenceCategory.Create(this, dataStoreObj.PreferenceCatDefID, dataStoreObj);
                    results.Add(dbRecordObj);

                    // ...and cache the objects
                    AddCachedObjectById(typeof(DbGMSTablePreferenceCategory), revCtrID, dbKeyID, dbRecordObj);
                }

                // An empty data set still counts as success and yields an empty list.
                ProcessOperationSuccess();
                cacheReadComplete = true;
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            // mark the cache as complete for this revCtrID so future access to this data will be from the cache...
            if (cacheReadComplete)
                SetCacheComplete(typeof(DbGMSTablePreferenceCategory), revCtrID);

            return results;
        }


        /// <summary>
        /// Reads one table preference attribute by ID. It follows the same interceptor, cache, then
        /// database order as the category read. Returns null when no row matches.
        /// </summary>
        public DbGMSTablePreferenceAttribute ReadGMSTablePreferenceAttributeByID(int revCtrID, PreferenceAttrDefID preferenceAttrDefID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadGMSTablePreferenceAttributeByIDInterceptor != null)
            {
                return this.ReadGMSTablePreferenceAttributeByIDInterceptor(0, preferenceAttrDefID);
            }

            // Return the object if it is cached from a previous read...
            DbGMSTablePreferenceAttribute dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceAttribute), revCtrID, (long)preferenceAttrDefID) as DbGMSTablePreferenceAttribute;
            if (dbRecordObj != null)
			{
                return dbRecordObj;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceAttribute;
            readResult.Function = "ReadGMSTablePreferenceAttributeByID";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object
            readResult.Arguments.Add("preferenceAttrDefID", (long)preferenceAttrDefID);
            filter.Add("PreferenceAttrDefID", TypeCode.Int64, (long)preferenceAttrDefID);

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds = m_DbDataStore.ReadOneRecordDirect("GMS_TBL_PREF_ATTR_DEF", filter);
                }
                else
                {
                   bds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_ATTR_DEF", filter);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_ATTR_DEF");

                if (bds.Rows > 0)
                {
                    RawRecords.GMS_TBL_PREF_ATTR_DEF dataStoreObj = new RawRecords.GMS_TBL_PREF_ATTR_DEF(bds, 0);
                    dbRecordObj = DbGMSTablePreferenceAttribute.Create(this, dataStoreObj.PreferenceAttrDefID, dataStoreObj);
                    
                    // cache the object if it was found...
                    AddCachedObjectById(typeof(DbGMSTablePreferenceAttribute), revCtrID, dataStoreObj.PreferenceAttrDefID, dbRecordObj);
                }

                // Not found is recorded with the attribute table's raw file type.
                if (dbRecordObj == null)
                    ProcessOperationFailure(readResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_TBL_PREF_ATTR_DEF);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            return dbRecordObj; 
        }


        /// <summary>
        /// Reads every preference attribute for a revenue center, sorted by ObjectNumber. The
        /// result is cached, and the revenue center is marked complete for later calls.
        /// </summary>
        public List<DbGMSTablePreferenceAttribute> ReadAllGMSTablePreferenceAttributes(int revCtrID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadAllGMSTablePreferenceAttributesInterceptor != null)
            {
                return this.ReadAllGMSTablePreferenceAttributesInterceptor(revCtrID);
            }

            // Return any cached objects if this revCtrID was already cached from a previous read...
            List<DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbGMSTablePreferenceAttribute), revCtrID);
            if (cachedObjects != null)
			{
                List<DbGMSTablePreferenceAttribute> subcast = new List<DbGMSTablePreferenceAttribute>(cachedObjects.Count);
                foreach (DbGMSTablePreferenceAttribute dbRecordObj in cachedObjects)
                    subcast.Add(dbRecordObj);
                return subcast;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceAttribute;
            readResult.Function = "ReadAllGMSTablePreferenceAttributes";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object

            readResult.Arguments.Add("revCtrID", (long)revCtrID);
            // The revenue center is mapped to a hierarchy ID. The empty filter then returns every
            // attribute row under that hierarchy.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            variableSortOrder.Add("ObjectNumber");

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            List<DbGMSTablePreferenceAttribute> results = new List<DbGMSTablePreferenceAttribute>();

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_TBL_PREF_ATTR_DEF", hierStrucID, filter, variableSortOrder);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_TBL_PREF_ATTR_DEF", hierStrucID, filter, variableSortOrder);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_ATTR_DEF");

                int columnIndexOfDbKeyID = bds.GetColIndexByName("PreferenceAttrDefID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long dbKeyID = bds.GetInt64(i, columnIndexOfDbKeyID);

                    // return cached objects if they are already cached...
                    DbGMSTablePreferenceAttribute dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceAttribute), revCtrID, dbKeyID) as DbGMSTablePreferenceAttribute;
                    // An instance cached earlier for this ID is reused so that the same object
                    // identity holds across reads.
                    if (dbRecordObj != null)
                    {
                        results.Add(dbRecordObj);
                        continue;
                    }

                    // otherwise create new objects...                
                    RawRecords.GMS_TBL_PREF_ATTR_DEF dataStoreObj = new RawRecords.GMS_TBL_PREF_ATTR_DEF(bds, i);
                    dbRecordObj = DbGMSTablePreferenceAttribute.Create(this, dataStoreObj.PreferenceAttrDefID, dataStoreObj);
                    results.Add(dbRecordObj);

                    // ...and cache the objects
                    AddCachedObjectById(typeof(DbGMSTablePreferenceAttribute), revCtrID, dbKeyID, dbRecordObj);
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
                return results;
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            // mark the cache as complete for this revCtrID so future access to this data will be from the cache...
            SetCacheComplete(typeof(DbGMSTablePreferenceAttribute), revCtrID);

            return results;
        }


        /// <summary>
        /// Reads one table preference assignment by ID. Lookup order is the interceptor, then the
        /// cache, then the database, and the result is null when the ID is not found.
        /// </summary>
        public DbGMSTablePreferenceAssignment ReadGMSTablePreferenceAssignmentByID(int revCtrID, PreferenceAssignID preferenceAssignID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadGMSTablePreferenceAssignmentByIDInterceptor != null)
            {
                return this.ReadGMSTablePreferenceAssignmentByIDInterceptor(0, preferenceAssignID);
            }

            // Return the object if it is cached from a previous read...
            DbGMSTablePreferenceAssignment dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceAssignment), revCtrID, (long)preferenceAssignID) as DbGMSTablePreferenceAssignment;
            if (dbRecordObj != null)
			{
                return dbRecordObj;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceAssignment;
            readResult.Function = "ReadGMSTablePreferenceAssignmentByID";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object
            readResult.Arguments.Add("preferenceAssignID", (long)preferenceAssignID);
            filter.Add("PreferenceAssignID", TypeCode.Int64, (long)preferenceAssignID);

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds = m_DbDataStore.ReadOneRecordDirect("GMS_TBL_PREF_ASSIGN", filter);
                }
                else
                {
                   bds = m_DbDataStore.ReadOneRecord("GMS_TBL_PREF_ASSIGN", filter);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_ASSIGN");

                if (bds.Rows > 0)
                {
                    RawRecords.GMS_TBL_PREF_ASSIGN dataStoreObj = new RawRecords.GMS_TBL_PREF_ASSIGN(bds, 0);
                    dbRecordObj = DbGMSTablePreferenceAssignment.Create(this, dataStoreObj.PreferenceAssignID, dataStoreObj);
                    
                    // cache the object if it was found...
                    AddCachedObjectById(typeof(DbGMSTablePreferenceAssignment), revCtrID, dataStoreObj.PreferenceAssignID, dbRecordObj);
                }

                if (dbRecordObj == null)
                    ProcessOperationFailure(readResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_TBL_PREF_ASSIGN);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            return dbRecordObj; 
        }


        /// <summary>
        /// Reads all preference assignments for a revenue center, ordered by ObjectNumber, and
        /// caches them for repeat calls.
        /// </summary>
        public List<DbGMSTablePreferenceAssignment> ReadAllGMSTablePreferenceAssignments(int revCtrID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadAllGMSTablePreferenceAssignmentsInterceptor != null)
            {
                return this.ReadAllGMSTablePreferenceAssignmentsInterceptor(revCtrID);
            }

            // Return any cached objects if this revCtrID was already cached from a previous read...
            List<DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbGMSTablePreferenceAssignment), revCtrID);
            if (cachedObjects != null)
			{
                List<DbGMSTablePreferenceAssignment> subcast = new List<DbGMSTablePreferenceAssignment>(cachedObjects.Count);
                foreach (DbGMSTablePreferenceAssignment dbRecordObj in cachedObjects)
                    subcast.Add(dbRecordObj);
                return subcast;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTablePreferenceAssignment;
            readResult.Function = "ReadAllGMSTablePreferenceAssignments";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object

            readResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            variableSortOrder.Add("ObjectNumber");

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            List<DbGMSTablePreferenceAssignment> results = new List<DbGMSTablePreferenceAssignment>();

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_TBL_PREF_ASSIGN", hierStrucID, filter, variableSortOrder);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_TBL_PREF_ASSIGN", hierStrucID, filter, variableSortOrder);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_PREF_ASSIGN");

                int columnIndexOfDbKeyID = bds.GetColIndexByName("PreferenceAssignID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long dbKeyID = bds.GetInt64(i, columnIndexOfDbKeyID);

                    // return cached objects if they are already cached...
                    DbGMSTablePreferenceAssignment dbRecordObj = FindCachedObjectById(typeof(DbGMSTablePreferenceAssignment), revCtrID, dbKeyID) as DbGMSTablePreferenceAssignment;
                    // A cached instance for this ID is reused rather than replaced.
                    if (dbRecordObj != null)
                    {
                        results.Add(dbRecordObj);
                        continue;
                    }

                    // otherwise create new objects...                
                    RawRecords.GMS_TBL_PREF_ASSIGN dataStoreObj = new RawRecords.GMS_TBL_PREF_ASSIGN(bds, i);
                    dbRecordObj = DbGMSTablePreferenceAssignment.Create(this, dataStoreObj.PreferenceAssignID, dataStoreObj);
                    results.Add(dbRecordObj);

                    // ...and cache the objects
                    AddCachedObjectById(typeof(DbGMSTablePreferenceAssignment), revCtrID, dbKeyID, dbRecordObj);
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
                return results;
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            // mark the cache as complete for this revCtrID so future access to this data will be from the cache...
            SetCacheComplete(typeof(DbGMSTablePreferenceAssignment), revCtrID);

            return results;
        }


        /// <summary>
        /// Reads one mergeable-table assignment by ID. It uses the same interceptor, cache and
        /// database order as the other by-ID reads, and returns null when the ID is missing.
        /// </summary>
        public DbGMSTableMergeableAssignment ReadGMSTableMergeableAssignmentByID(int revCtrID, MergeableAssignID mergeableAssignID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadGMSTableMergeableAssignmentByIDInterceptor != null)
            {
                return this.ReadGMSTableMergeableAssignmentByIDInterceptor(0, mergeableAssignID);
            }

            // Return the object if it is cached from a previous read...
            DbGMSTableMergeableAssignment dbRecordObj = FindCachedObjectById(typeof(DbGMSTableMergeableAssignment), revCtrID, (long)mergeableAssignID) as DbGMSTableMergeableAssignment;
            if (dbRecordObj != null)
			{
                return dbRecordObj;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTableMergeableAssignment;
            readResult.Function = "ReadGMSTableMergeableAssignmentByID";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object
            readResult.Arguments.Add("mergeableAssignID", (long)mergeableAssignID);
            filter.Add("MergeableAssignID", TypeCode.Int64, (long)mergeableAssignID);

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds = m_DbDataStore.ReadOneRecordDirect("GMS_TBL_MERGEABLE_ASSIGN", filter);
                }
                else
                {
                   bds = m_DbDataStore.ReadOneRecord("GMS_TBL_MERGEABLE_ASSIGN", filter);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_MERGEABLE_ASSIGN");

                if (bds.Rows > 0)
                {
                    RawRecords.GMS_TBL_MERGEABLE_ASSIGN dataStoreObj = new RawRecords.GMS_TBL_MERGEABLE_ASSIGN(bds, 0);
                    dbRecordObj = DbGMSTableMergeableAssignment.Create(this, dataStoreObj.MergeableAssignID, dataStoreObj);
                    
                    // cache the object if it was found...
                    AddCachedObjectById(typeof(DbGMSTableMergeableAssignment), revCtrID, dataStoreObj.MergeableAssignID, dbRecordObj);
                }

                if (dbRecordObj == null)
                    ProcessOperationFailure(readResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_TBL_MERGEABLE_ASSIGN);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            return dbRecordObj; 
        }


        /// <summary>
        /// Reads all mergeable-table assignments for a revenue center, sorted by ObjectNumber.
        /// After the read, the revenue center's cache is marked complete.
        /// </summary>
        public List<DbGMSTableMergeableAssignment> ReadAllGMSTableMergeableAssignments(int revCtrID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadAllGMSTableMergeableAssignmentsInterceptor != null)
            {
                return this.ReadAllGMSTableMergeableAssignmentsInterceptor(revCtrID);
            }

            // Return any cached objects if this revCtrID was already cached from a previous read...
            List<DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbGMSTableMergeableAssignment), revCtrID);
            if (cachedObjects != null)
			{
                List<DbGMSTableMergeableAssignment> subcast = new List<DbGMSTableMergeableAssignment>(cachedObjects.Count);
                foreach (DbGMSTableMergeableAssignment dbRecordObj in cachedObjects)
                    subcast.Add(dbRecordObj);
                return subcast;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbGMSTableMergeableAssignment;
            readResult.Function = "ReadAllGMSTableMergeableAssignments";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object

            readResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            variableSortOrder.Add("ObjectNumber");

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            List<DbGMSTableMergeableAssignment> results = new List<DbGMSTableMergeableAssignment>();

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_TBL_MERGEABLE_ASSIGN", hierStrucID, filter, variableSortOrder);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_TBL_MERGEABLE_ASSIGN", hierStrucID, filter, variableSortOrder);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_TBL_MERGEABLE_ASSIGN");

                int columnIndexOfDbKeyID = bds.GetColIndexByName("MergeableAssignID");
                for (int i = 0; i < bds.Rows; i++)
                {
                    long dbKeyID = bds.GetInt64(i, columnIndexOfDbKeyID);

                    // return cached objects if they are already cached...
                    DbGMSTableMergeableAssignment dbRecordObj = FindCachedObjectById(typeof(DbGMSTableMergeableAssignment), revCtrID, dbKeyID) as DbGMSTableMergeableAssignment;
                    // A cached instance for this ID is reused rather than replaced.
                    if (dbRecordObj != null)
                    {
                        results.Add(dbRecordObj);
                        continue;
                    }

                    // otherwise create new objects...                
                    RawRecords.GMS_TBL_MERGEABLE_ASSIGN dataStoreObj = new RawRecords.GMS_TBL_MERGEABLE_ASSIGN(bds, i);
                    dbRecordObj = DbGMSTableMergeableAssignment.Create(this, dataStoreObj.MergeableAssignID, dataStoreObj);
                    results.Add(dbRecordObj);

                    // ...and cache the objects
                    AddCachedObjectById(typeof(DbGMSTableMergeableAssignment), revCtrID, dbKeyID, dbRecordObj);
                }

                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
                return results;
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            // mark the cache as complete for this revCtrID so future access to this data will be from the cache...
            SetCacheComplete(typeof(DbGMSTableMergeableAssignment), revCtrID);

            return results;
        }


        /// <summary>
        /// Reads one service alert by ID from GMS_SERVICE_ALERT. The object is created and cached
        /// as DbTMSServiceAlert, so the cache lookup must use that type too. Returns null when the
        /// alert is not found.
        /// </summary>
        public DbTMSServiceAlert ReadGMSServiceAlertByID(int revCtrID, ServiceAlertID serviceAlertID)
        {
            // Call the interceptor and return the result if an interceptor has been defined.
            if (this.ReadGMSServiceAlertByIDInterceptor != null)
            {
                return this.ReadGMSServiceAlertByIDInterceptor(0, serviceAlertID);
            }

            // Return the object if it is cached from a previous read...
            DbTMSServiceAlert dbRecordObj = FindCachedObjectById(typeof(DbTMSServiceAlert), revCtrID, (long)serviceAlertID) as DbTMSServiceAlert;
            if (dbRecordObj != null)
			{
                return dbRecordObj;
			}

            // ... otherwise setup a result... 
            DataStoreResult readResult = AllocateResult();
            readResult.DbRecordType = DbRecordType.DbTMSServiceAlert;
            readResult.Function = "ReadGMSServiceAlertByID";

            // ...define the filter and sort order...
            DataStoreFilter filter = new DataStoreFilter();
            List<string> variableSortOrder = new List<string>(); // for TMS object
            readResult.Arguments.Add("serviceAlertID", (long)serviceAlertID);
            filter.Add("ServiceAlertID", TypeCode.Int64, (long)serviceAlertID);

            // ...optionally log the operation...
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(readResult);
            }

            try
            {
                // ...perform the operation...
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds = m_DbDataStore.ReadOneRecordDirect("GMS_SERVICE_ALERT", filter);
                }
                else
                {
                   bds = m_DbDataStore.ReadOneRecord("GMS_SERVICE_ALERT", filter);
                }

                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("GMS_SERVICE_ALERT");

                if (bds.Rows > 0)
                {
                    RawRecords.GMS_SERVICE_ALERT dataStoreObj = new RawRecords.GMS_SERVICE_ALERT(bds, 0);
                    // The record type here is DbTMSServiceAlert while the table is
                    // GMS_SERVICE_ALERT. The cache type and DbRecordType above must match this
                    // class, not the table name.
                    dbRecordObj = DbTMSServiceAlert.Create(this, dataStoreObj.ServiceAlertID, dataStoreObj);
                    
                    // cache the object if it was found...
                    AddCachedObjectById(typeof(DbTMSServiceAlert), revCtrID, dataStoreObj.ServiceAlertID, dbRecordObj);
                }

                // A missing alert is reported as ObjectNotFound against GMS_SERVICE_ALERT.
                if (dbRecordObj == null)
                    ProcessOperationFailure(readResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SERVICE_ALERT);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(readResult, x);
            }
            finally
            {
                ProcessOperationComplete(readResult);
            }

            return dbRecordObj; 
        }


    }
}
