/*
 * Reads KDS theme data (dining courses, theme periods, themes, active themes, and the links from
 * themes to clients and order devices) into typed Db record objects. It looks in a per-type object
 * cache first and reads the data store only when the cache cannot answer. Every reader first lets
 * an installed interceptor delegate answer the call outright, then checks the cache, which is
 * keyed by record type, revCtrID and row ID. On a store read, each method fills a DataStoreResult
 * for logging and status, reads a BinaryDataSet either directly or through the store's normal
 * path, and turns each row into a Db object, reusing any cached instance with the same ID. The
 * ReadAll methods call SetCacheComplete after a full read succeeds, while the filtered and
 * single-record readers only add individual objects, and every store read ends with
 * ProcessOperationComplete whether it succeeded or threw.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns every dining course at property scope: revCtrID is fixed at 0 for cache keys and
        /// the hierarchy ID comes from m_PropertyHierStrucID. If an interceptor is set, its result
        /// is returned as is, with no cache lookup, logging or store read.
        /// </summary>
        public List<DbDiningCourse> ReadAllDiningCourses()
        {
            if (null != this.ReadAllDiningCoursesInterceptor)
                return this.ReadAllDiningCoursesInterceptor();

	    // Property-wide records are cached under revCtrID 0, so every cache call in this method
	    // uses that same key.
	    Int32 revCtrID = 0;

            // A non-null list here is used as the whole answer and the store is not read. The
            // foreach casts each element to DbDiningCourse, so an element of another type would
            // throw InvalidCastException.
            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbDiningCourse), revCtrID);
            if (null != dbResult)
            {
                List<DbDiningCourse> finalResult = new List<DbDiningCourse>(dbResult.Count);
                foreach (DbDiningCourse rec in dbResult)
                {
                    finalResult.Add(rec);
                }
                return finalResult;
            }

            // From here on the store is read; dsResult carries the record type and function name
            // to LogAccessor, the success or exception call and ProcessOperationComplete.
            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbDiningCourse;
            dsResult.Function = "ReadAllDiningCourses";
	    DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
            Int64 hierStrucID = m_PropertyHierStrucID;
            // The condition tests a constant literal and is always true, so recordFilter always
            // holds "ObjectNumber" when it is passed to the read.
            if ("ObjectNumber".Length > 0)
                recordFilter.Add("ObjectNumber");
            if ("".Length > 0)
                recordFilter.Add("");

            // Logging happens before the read, so a logged access does not mean the read
            // succeeded.
            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbDiningCourse> resultList = new List<DbDiningCourse>();
            try
            {
                BinaryDataSet bds = null;
                // _LiveDatabaseReads selects ReadRecordsDirect over ReadRecords; both get the same
                // table name, hierarchy ID, filter and field list.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("DINING_COURSE", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("DINING_COURSE", hierStrucID, dsFilter, recordFilter);
		// A null data set is replaced by an empty one for the same table, so the loop below runs
		// zero times and an empty list is returned instead of a null dereference.
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("DINING_COURSE");
		}
                // The ID column index is looked up once by name and reused for every row.
                int DiningCourseIDIndex = bds.GetColIndexByName("DiningCourseID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 DiningCourseIDValue = bds.GetInt64(i,  DiningCourseIDIndex);
		     // A cached object with the same ID is reused rather than rebuilt, so callers share
		     // one instance per ID. For example, with three rows where only the second ID is
		     // cached, two new objects are created and cached, and all three appear in the list in
		     // row order.
		     DbDiningCourse dbRec = FindCachedObjectById(typeof(DbDiningCourse), revCtrID, DiningCourseIDValue) as DbDiningCourse;
                     if (dbRec == null)
                     {
                         // The raw row wrapper is built only on a cache miss, and Create receives
                         // the row's own DiningCourseID along with it.
                         DINING_COURSE rawRec = new DINING_COURSE(bds, i);
                         dbRec = DbDiningCourse.Create(this, rawRec.DiningCourseID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbDiningCourse), revCtrID, DiningCourseIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // On an exception the partially filled list is returned. The finally block still
                // runs ProcessOperationComplete before control leaves, but SetCacheComplete below
                // is skipped, so a failed read never flags the cache as complete.
                this.ProcessOperationException(dsResult, exception);
                return resultList;
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

            // Reached only after the read and every row succeeded; flags the DbDiningCourse cache
            // for revCtrID 0 as complete.
            SetCacheComplete(typeof(DbDiningCourse), revCtrID);
	    return resultList;
        }
        /// <summary>
        /// Same flow as ReadAllDiningCourses, but scoped by the caller's revCtrID. That value keys
        /// the cache and is turned into the hierarchy ID by RevCtrID_To_HierStrucID, so periods for
        /// different revCtrID values are cached and flagged separately.
        /// </summary>
        public List<DbKdsThemePeriod> ReadAllKdsThemePeriods(int revCtrID)
        {
            if (null != this.ReadAllKdsThemePeriodsInterceptor)
                return this.ReadAllKdsThemePeriodsInterceptor(revCtrID);

            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbKdsThemePeriod), revCtrID);
            if (null != dbResult)
            {
                List<DbKdsThemePeriod> finalResult = new List<DbKdsThemePeriod>(dbResult.Count);
                foreach (DbKdsThemePeriod rec in dbResult)
                {
                    finalResult.Add(rec);
                }
                return finalResult;
            }

            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbKdsThemePeriod;
            dsResult.Function = "ReadAllKdsThemePeriods";
            DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
            // revCtrID is widened to Int64 and stored on dsResult, so it travels with the log and
            // status calls.
            dsResult.Arguments.Add("revCtrID", (Int64)revCtrID);
            Int64 hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                recordFilter.Add("ObjectNumber");
            if ("".Length > 0)
                recordFilter.Add("");

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbKdsThemePeriod> resultList = new List<DbKdsThemePeriod>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME_PERIOD", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("KDS_THEME_PERIOD", hierStrucID, dsFilter, recordFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME_PERIOD");
		}
                int KdsThemePeriodIDIndex = bds.GetColIndexByName("KdsThemePeriodID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 KdsThemePeriodIDValue = bds.GetInt64(i,  KdsThemePeriodIDIndex);
		     // Lookups use the caller's revCtrID, so an object cached under another revCtrID is
		     // not reused here.
		     DbKdsThemePeriod dbRec = FindCachedObjectById(typeof(DbKdsThemePeriod), revCtrID, KdsThemePeriodIDValue) as DbKdsThemePeriod;
                     if (dbRec == null)
                     {
                         KDS_THEME_PERIOD rawRec = new KDS_THEME_PERIOD(bds, i);
                         dbRec = DbKdsThemePeriod.Create(this, rawRec.KdsThemePeriodID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbKdsThemePeriod), revCtrID, KdsThemePeriodIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // As in the other full reads, an exception returns the rows built so far and
                // leaves the cache for this revCtrID unflagged.
                this.ProcessOperationException(dsResult, exception);
                return resultList;
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

            // Only a fully successful read flags the period cache for this particular revCtrID.
            SetCacheComplete(typeof(DbKdsThemePeriod), revCtrID);
	    return resultList;
        }
        /// <summary>
        /// Property-scope read of all themes from KDS_THEME, following the same steps as
        /// ReadAllDiningCourses; its objects share the cache entries that ReadKdsThemeByID checks
        /// and fills.
        /// </summary>
        public List<DbKdsTheme> ReadAllKdsThemes()
        {
            if (null != this.ReadAllKdsThemesInterceptor)
                return this.ReadAllKdsThemesInterceptor();

	    Int32 revCtrID = 0;

            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbKdsTheme), revCtrID);
            if (null != dbResult)
            {
                List<DbKdsTheme> finalResult = new List<DbKdsTheme>(dbResult.Count);
                foreach (DbKdsTheme rec in dbResult)
                {
                    finalResult.Add(rec);
                }
                return finalResult;
            }

            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbKdsTheme;
            dsResult.Function = "ReadAllKdsThemes";
	    DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
            Int64 hierStrucID = m_PropertyHierStrucID;
            if ("ObjectNumber".Length > 0)
                recordFilter.Add("ObjectNumber");
            if ("".Length > 0)
                recordFilter.Add("");

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbKdsTheme> resultList = new List<DbKdsTheme>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("KDS_THEME", hierStrucID, dsFilter, recordFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME");
		}
                int KdsThemeIDIndex = bds.GetColIndexByName("KdsThemeID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 KdsThemeIDValue = bds.GetInt64(i,  KdsThemeIDIndex);
		     // Themes already loaded one at a time by ReadKdsThemeByID are found here and reused,
		     // so both readers hand out the same instance for an ID.
		     DbKdsTheme dbRec = FindCachedObjectById(typeof(DbKdsTheme), revCtrID, KdsThemeIDValue) as DbKdsTheme;
                     if (dbRec == null)
                     {
                         KDS_THEME rawRec = new KDS_THEME(bds, i);
                         dbRec = DbKdsTheme.Create(this, rawRec.KdsThemeID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbKdsTheme), revCtrID, KdsThemeIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // Returns the themes built before the failure; the theme cache stays unflagged.
                this.ProcessOperationException(dsResult, exception);
                return resultList;
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

            // Flags the theme cache for revCtrID 0 as complete only after every row was processed.
            SetCacheComplete(typeof(DbKdsTheme), revCtrID);
	    return resultList;
        }
        /// <summary>
        /// Returns one theme by ID, or null when it is neither cached nor in the store. The cache
        /// is checked first under revCtrID 0, and only a miss leads to a single-record read
        /// filtered on KdsThemeID.
        /// </summary>
        public DbKdsTheme ReadKdsThemeByID(DbKey.KdsThemeID kdsThemeID)
        {
            if (null != this.ReadKdsThemeByIDInterceptor)
                return this.ReadKdsThemeByIDInterceptor(kdsThemeID);

            Int32 revCtrID = 0;
            // The key is cast to Int64 because the cache stores IDs as plain numbers.
            DbKdsTheme dbRec = FindCachedObjectById(typeof(DbKdsTheme), revCtrID, (Int64)kdsThemeID) as DbKdsTheme;
            if (dbRec != null)
            {
	        return dbRec;
            }
	    DataStoreResult dsResult = this.AllocateResult();
	    dsResult.DbRecordType = DbRecordType.DbKdsTheme;
	    dsResult.Function = "ReadKdsThemeByID";
	    DataStoreFilter dsFilter = new DataStoreFilter();
	    List<String> recordFilter = new List<String>();
	    dsResult.Arguments.Add("kdsThemeID", (Int64)kdsThemeID);
	    // The filter restricts the read to rows whose KdsThemeID equals the requested value.
	    dsFilter.Add("KdsThemeID", TypeCode.Int64, (Int64)kdsThemeID);

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
	    try
	    {
		BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("KDS_THEME", dsFilter);
                else
                    bds = m_DbDataStore.ReadOneRecord("KDS_THEME", dsFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME");
		}
                // Only the first row is turned into an object; any further rows in the data set
                // are ignored.
                if (bds.Rows > 0)
                {
                    KDS_THEME rawRec = new KDS_THEME(bds, 0);
                    dbRec = DbKdsTheme.Create(this, rawRec.KdsThemeID, rawRec);
                    // The object is cached under the ID read from the row, which the filter makes
                    // equal to the requested ID, so a later call hits the cache.
                    AddCachedObjectById(typeof(DbKdsTheme), revCtrID, rawRec.KdsThemeID, dbRec);
                }
                // With no row, dbRec is still null from the cache miss, so the call is reported as
                // ObjectNotFound with the KDS_THEME raw file type and null is returned.
                if (dbRec == null)
                {
                    ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_THEME);
                }
	        else
		{
	            this.ProcessOperationSuccess();
	        }
	    }
	    catch (Exception exception)
	    {
	        // After an exception the method returns whatever dbRec holds: null if the throw came
	        // before Create, otherwise the object already built.
	        this.ProcessOperationException(dsResult, exception);
	    }
	    finally
	    {
	        this.ProcessOperationComplete(dsResult);
	    }
	    return dbRec;
        }
        /// <summary>
        /// Same lookup pattern as ReadKdsThemeByID, run against ACTIVE_KDS_THEME and keyed by
        /// ActiveKdsThemeID, with its own cache entries under revCtrID 0.
        /// </summary>
        public DbActiveKdsTheme ReadActiveKdsThemeByID(DbKey.ActiveKdsThemeID activeKdsThemeID)
        {
            if (null != this.ReadActiveKdsThemeByIDInterceptor)
                return this.ReadActiveKdsThemeByIDInterceptor(activeKdsThemeID);

            Int32 revCtrID = 0;
            DbActiveKdsTheme dbRec = FindCachedObjectById(typeof(DbActiveKdsTheme), revCtrID, (Int64)activeKdsThemeID) as DbActiveKdsTheme;
            if (dbRec != null)
            {
	        return dbRec;
            }
	    DataStoreResult dsResult = this.AllocateResult();
	    dsResult.DbRecordType = DbRecordType.DbActiveKdsTheme;
	    dsResult.Function = "ReadActiveKdsThemeByID";
	    DataStoreFilter dsFilter = new DataStoreFilter();
	    List<String> recordFilter = new List<String>();
	    dsResult.Arguments.Add("activeKdsThemeID", (Int64)activeKdsThemeID);
	    // Only rows whose ActiveKdsThemeID equals the requested ID are asked for.
	    dsFilter.Add("ActiveKdsThemeID", TypeCode.Int64, (Int64)activeKdsThemeID);

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
	    try
	    {
		BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("ACTIVE_KDS_THEME", dsFilter);
                else
                    bds = m_DbDataStore.ReadOneRecord("ACTIVE_KDS_THEME", dsFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("ACTIVE_KDS_THEME");
		}
                // As in ReadKdsThemeByID, only the first returned row is used.
                if (bds.Rows > 0)
                {
                    ACTIVE_KDS_THEME rawRec = new ACTIVE_KDS_THEME(bds, 0);
                    dbRec = DbActiveKdsTheme.Create(this, rawRec.ActiveKdsThemeID, rawRec);
                    AddCachedObjectById(typeof(DbActiveKdsTheme), revCtrID, rawRec.ActiveKdsThemeID, dbRec);
                }
                // A miss in both the cache and the store is reported as ObjectNotFound for
                // ACTIVE_KDS_THEME, and the method returns null.
                if (dbRec == null)
                {
                    ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ACTIVE_KDS_THEME);
                }
	        else
		{
	            this.ProcessOperationSuccess();
	        }
	    }
	    catch (Exception exception)
	    {
	        // An exception leaves dbRec as null or as the already created object, and that value
	        // is returned.
	        this.ProcessOperationException(dsResult, exception);
	    }
	    finally
	    {
	        this.ProcessOperationComplete(dsResult);
	    }
	    return dbRec;
        }
        /// <summary>
        /// Returns the client links for one theme. When the full cached list is available it is
        /// filtered in memory by the predicate; otherwise the store read itself is filtered by
        /// KdsThemeID.
        /// </summary>
        public List<DbKdsThemeKdsClient> ReadKdsThemeKdsClient(DbKey.KdsThemeID kdsThemeID)
        {
            if (null != this.ReadKdsThemeKdsClientInterceptor)
                return this.ReadKdsThemeKdsClientInterceptor(kdsThemeID);

	    Int32 revCtrID = 0;
            // The predicate compares both IDs as Int64 and is used only on the cached path.
            Func<DbKdsThemeKdsClient, bool> predicate =  delegate(DbKdsThemeKdsClient it)
            {
        	return ((Int64)it.KdsThemeID == (Int64)kdsThemeID);
            };

            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbKdsThemeKdsClient), revCtrID);
            if (null != dbResult)
            {
                List<DbKdsThemeKdsClient> finalResult = new List<DbKdsThemeKdsClient>();
                // Unlike the ReadAll methods, elements are converted with 'as', so an element of
                // another type is skipped instead of throwing.
                foreach (DbRecordBase rec in dbResult)
                {
            	    DbKdsThemeKdsClient dbRec = rec as DbKdsThemeKdsClient;
            	    if (dbRec != null && predicate(dbRec))
            	    {
                	finalResult.Add(dbRec);
                    }
                }
                return finalResult;
            }

            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbKdsThemeKdsClient;
            dsResult.Function = "ReadKdsThemeKdsClient";
	    DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
	    dsResult.Arguments.Add("kdsThemeID", (Int64)kdsThemeID);
            dsFilter.Add("KdsThemeID", TypeCode.Int64, (Int64)kdsThemeID);
            
            // The hierarchy ID is the property's, and revCtrID 0 keys the cache.
            Int64 hierStrucID = m_PropertyHierStrucID;
            if ("".Length > 0)
                recordFilter.Add("");
            if ("".Length > 0)
                recordFilter.Add("");

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbKdsThemeKdsClient> resultList = new List<DbKdsThemeKdsClient>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME_KDS_CLIENT", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("KDS_THEME_KDS_CLIENT", hierStrucID, dsFilter, recordFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME_KDS_CLIENT");
		}
                int KdsThemeKdsClientIDIndex = bds.GetColIndexByName("KdsThemeKdsClientID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 KdsThemeKdsClientIDValue = bds.GetInt64(i,  KdsThemeKdsClientIDIndex);
		     // Links read here go into the same cache entries as any full read would use, under
		     // revCtrID 0, so later per-theme reads reuse them.
		     DbKdsThemeKdsClient dbRec = FindCachedObjectById(typeof(DbKdsThemeKdsClient), revCtrID, KdsThemeKdsClientIDValue) as DbKdsThemeKdsClient;
                     if (dbRec == null)
                     {
                         KDS_THEME_KDS_CLIENT rawRec = new KDS_THEME_KDS_CLIENT(bds, i);
                         dbRec = DbKdsThemeKdsClient.Create(this, rawRec.KdsThemeKdsClientID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbKdsThemeKdsClient), revCtrID, KdsThemeKdsClientIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // After an exception, control falls through to the final return with the rows
                // built so far.
                this.ProcessOperationException(dsResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

	    // This method never calls SetCacheComplete; its rows are cached one by one, but the type's
	    // cache is not flagged complete by it.
	    return resultList;
        }
        /// <summary>
        /// Returns the order-device links of one theme within the given revCtrID. It combines the
        /// revCtrID scoping of ReadAllKdsThemePeriods with the in-memory or store-side KdsThemeID
        /// filtering of ReadKdsThemeKdsClient.
        /// </summary>
        public List<DbKdsThemeOrderDevice> ReadKdsThemeOrderDevices(int revCtrID, DbKey.KdsThemeID kdsThemeID)
        {
            if (null != this.ReadKdsThemeOrderDevicesInterceptor)
                return this.ReadKdsThemeOrderDevicesInterceptor(revCtrID, kdsThemeID);

            Func<DbKdsThemeOrderDevice, bool> predicate =  delegate(DbKdsThemeOrderDevice it)
            {
        	return ((Int64)it.KdsThemeID == (Int64)kdsThemeID);
            };

            // When the cached list for this revCtrID is non-null, it is filtered by theme and the
            // store is not read.
            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbKdsThemeOrderDevice), revCtrID);
            if (null != dbResult)
            {
                List<DbKdsThemeOrderDevice> finalResult = new List<DbKdsThemeOrderDevice>();
                foreach (DbRecordBase rec in dbResult)
                {
            	    DbKdsThemeOrderDevice dbRec = rec as DbKdsThemeOrderDevice;
            	    if (dbRec != null && predicate(dbRec))
            	    {
                	finalResult.Add(dbRec);
                    }
                }
                return finalResult;
            }

            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbKdsThemeOrderDevice;
            dsResult.Function = "ReadKdsThemeOrderDevices";
	    DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
	    dsResult.Arguments.Add("revCtrID", (Int64)revCtrID);
	    dsResult.Arguments.Add("kdsThemeID", (Int64)kdsThemeID);
	    dsFilter.Add("KdsThemeID", TypeCode.Int64, (Int64)kdsThemeID);
            
            // revCtrID picks the hierarchy ID for the store read and also keys the cache lookups
            // below.
            Int64 hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);
            if ("".Length > 0)
                recordFilter.Add("");
            if ("".Length > 0)
                recordFilter.Add("");

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbKdsThemeOrderDevice> resultList = new List<DbKdsThemeOrderDevice>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME_ORDER_DEVICE", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("KDS_THEME_ORDER_DEVICE", hierStrucID, dsFilter, recordFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME_ORDER_DEVICE");
		}
                int KdsThemeOrderDeviceIDIndex = bds.GetColIndexByName("KdsThemeOrderDeviceID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 KdsThemeOrderDeviceIDValue = bds.GetInt64(i,  KdsThemeOrderDeviceIDIndex);
		     // Objects found under this revCtrID, whether loaded here or by
		     // ReadAllKdsThemeOrderDevices, are reused.
		     DbKdsThemeOrderDevice dbRec = FindCachedObjectById(typeof(DbKdsThemeOrderDevice), revCtrID, KdsThemeOrderDeviceIDValue) as DbKdsThemeOrderDevice;
                     if (dbRec == null)
                     {
                         KDS_THEME_ORDER_DEVICE rawRec = new KDS_THEME_ORDER_DEVICE(bds, i);
                         dbRec = DbKdsThemeOrderDevice.Create(this, rawRec.KdsThemeOrderDeviceID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbKdsThemeOrderDevice), revCtrID, KdsThemeOrderDeviceIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // The list built so far is still returned after an exception, once
                // ProcessOperationComplete has run.
                this.ProcessOperationException(dsResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

	    // No SetCacheComplete call follows, because this read covers only one theme's links.
	    return resultList;
        }
        /// <summary>
        /// Full read of the order-device links for one revCtrID. Its cache entries are the ones
        /// ReadKdsThemeOrderDevices filters, and only this method flags that cache as complete.
        /// </summary>
        public List<DbKdsThemeOrderDevice> ReadAllKdsThemeOrderDevices(int revCtrID)
        {
            if (null != this.ReadAllKdsThemeOrderDevicesInterceptor)
                return this.ReadAllKdsThemeOrderDevicesInterceptor(revCtrID);

            List<DbRecordBase> dbResult = this.ReadAllRecords(typeof(DbKdsThemeOrderDevice), revCtrID);
            if (null != dbResult)
            {
                List<DbKdsThemeOrderDevice> finalResult = new List<DbKdsThemeOrderDevice>(dbResult.Count);
                // The foreach casts each cached element to DbKdsThemeOrderDevice, so an element of
                // another type would throw.
                foreach (DbKdsThemeOrderDevice rec in dbResult)
                {
                    finalResult.Add(rec);
                }
                return finalResult;
            }

            DataStoreResult dsResult = this.AllocateResult();
            dsResult.DbRecordType = DbRecordType.DbKdsThemeOrderDevice;
            dsResult.Function = "ReadAllKdsThemeOrderDevices";
            DataStoreFilter dsFilter = new DataStoreFilter();
            List<String> recordFilter = new List<String>();
            dsResult.Arguments.Add("revCtrID", (Int64)revCtrID);
            // The same revCtrID gives the hierarchy ID for the store read and the cache key for
            // every row.
            Int64 hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);
            if ("".Length > 0)
                recordFilter.Add("");
            if ("".Length > 0)
                recordFilter.Add("");

            if(m_AccessorLoggingLevel > 0) LogAccessor(dsResult); 
            List<DbKdsThemeOrderDevice> resultList = new List<DbKdsThemeOrderDevice>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME_ORDER_DEVICE", hierStrucID, dsFilter, recordFilter);
                else
                    bds = m_DbDataStore.ReadRecords("KDS_THEME_ORDER_DEVICE", hierStrucID, dsFilter, recordFilter);
		if(null == bds)
		{
			bds = m_DbDataStore.EmptyBDS("KDS_THEME_ORDER_DEVICE");
		}
                int KdsThemeOrderDeviceIDIndex = bds.GetColIndexByName("KdsThemeOrderDeviceID");

                for (int i = 0; i< bds.Rows; i++)
                {
                     Int64 KdsThemeOrderDeviceIDValue = bds.GetInt64(i,  KdsThemeOrderDeviceIDIndex);
		     DbKdsThemeOrderDevice dbRec = FindCachedObjectById(typeof(DbKdsThemeOrderDevice), revCtrID, KdsThemeOrderDeviceIDValue) as DbKdsThemeOrderDevice;
                     if (dbRec == null)
                     {
                         KDS_THEME_ORDER_DEVICE rawRec = new KDS_THEME_ORDER_DEVICE(bds, i);
                         dbRec = DbKdsThemeOrderDevice.Create(this, rawRec.KdsThemeOrderDeviceID, rawRec );
                         resultList.Add(dbRec);
                         AddCachedObjectById(typeof(DbKdsThemeOrderDevice), revCtrID, KdsThemeOrderDeviceIDValue, dbRec);
               	     }
                     else
                         resultList.Add(dbRec);
		}
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(dsResult, exception);
                // A failed read returns the partial list and skips SetCacheComplete for this
                // revCtrID.
                return resultList;
            }
            finally
            {
                this.ProcessOperationComplete(dsResult);
            }

            // After this call, the complete set of order-device links for this revCtrID is flagged
            // in the cache.
            SetCacheComplete(typeof(DbKdsThemeOrderDevice), revCtrID);
	    return resultList;
        }
    }
}
