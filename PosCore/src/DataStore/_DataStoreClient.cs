/*
 * Reads kitchen display style records, the hierarchy view and assembly configuration rows for the
 * client, putting a cache in front of the data store. Each reader first hands the call to its
 * interceptor delegate if one is set. Otherwise it looks in the per-type cache, then builds a
 * filter, reads a BinaryDataSet, and wraps each row in a typed record object that it adds to the
 * cache. Around every store read it calls AllocateResult, then ProcessOperationSuccess,
 * ProcessOperationFailure or ProcessOperationException, then ProcessOperationComplete in a finally
 * block. The read-all methods also mark a type's cache complete once a full read has succeeded.
 */
using Elmetor.Common;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the style with the given ID, or null when no row matches or the read throws. A
        /// cache hit returns before any result is allocated or logged, so only store reads reach
        /// the accessor bookkeeping.
        /// </summary>
        public DbKdsBumpbarStyle ReadKdsBumpbarStyleByID(KdsBumpbarStyleID kdsBumpbarStyleID)
        {
            // A set interceptor replaces the whole method, skipping the cache, the store and the
            // result bookkeeping.
            if (ReadKdsBumpbarStyleByIDInterceptor != null)
            {
                return ReadKdsBumpbarStyleByIDInterceptor(kdsBumpbarStyleID);
            }

            // These records are always cached and looked up under revenue center 0, so one entry
            // serves every caller whatever its revenue center.
            int revCtrID = 0;
            // The ID enum is widened to long because the cache and the filter both key on a 64-bit
            // value.
            DbKdsBumpbarStyle dbObject = this.FindCachedObjectById(typeof(DbKdsBumpbarStyle), revCtrID, (long)kdsBumpbarStyleID) as DbKdsBumpbarStyle;
            if (dbObject != null)
            {
                return dbObject;
            }

            // The result object carries the record type, function name and arguments into logging
            // and into the failure and exception handlers.
            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsBumpbarStyle;
            accessorResult.Function = "ReadKdsBumpbarStyleByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> DIMList = new List<string>();
            // The single filter condition matches the primary key column by name, typed as Int64
            // to fit the long cast of the ID.
            filter.Add("KdsBumpbarStyleID", System.TypeCode.Int64, (long)kdsBumpbarStyleID);
            // Arguments are stored under the parameter name so that logs and failure reports show
            // which ID was asked for.
            accessorResult.Arguments.Add(nameof(kdsBumpbarStyleID), (long)kdsBumpbarStyleID);

            // Logging happens before the read, so a read that throws has still been logged.
            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            try
            {
                BinaryDataSet BDS = null;
                // When _LiveDatabaseReads is set, the Direct variant is used; both calls take the
                // same table name and filter.
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadOneRecordDirect("KDS_BUMPBAR_STYLE", filter); }
                else { BDS = m_DbDataStore.ReadOneRecord("KDS_BUMPBAR_STYLE", filter); }
                // A null data set is replaced with an empty one, so the Rows check below works
                // without a null test and a missing result counts as not found.
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_BUMPBAR_STYLE"); }
                // Only row 0 is used; any further rows that match the filter are ignored.
                if (BDS.Rows > 0)
                {
                    KDS_BUMPBAR_STYLE rawRecord = new KDS_BUMPBAR_STYLE(BDS, 0);
                    // The cache key comes from the row's own ID field rather than the argument,
                    // though the two match because the filter is on that column.
                    dbObject = DbKdsBumpbarStyle.Create(this, rawRecord.KdsBumpbarStyleID, rawRecord);
                    this.AddCachedObjectById(typeof(DbKdsBumpbarStyle), revCtrID, rawRecord.KdsBumpbarStyleID, dbObject);
                }
                // dbObject is still null here only when no row came back, which is reported as
                // ObjectNotFound with the table's raw file type.
                if (dbObject == null) { ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_BUMPBAR_STYLE); }
                else { ProcessOperationSuccess(); }
            }
            catch (System.Exception exception)
            {
                // An exception is handed to the result handler and not rethrown, so the caller
                // sees a null return and cannot tell it apart from a record that does not exist.
                ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                // Runs on success, not-found and exception alike, so each allocated result is
                // completed exactly once.
                ProcessOperationComplete(accessorResult);
            }

            // Holds the built object, or null on not-found or exception.
            return dbObject;
        }

        /// <summary>
        /// Returns every style for the client's property hierarchy, ordered by ObjectNumber when
        /// read from the store. Once the cache holds the full set this call returns it without
        /// touching the store.
        /// </summary>
        public List<DbKdsBumpbarStyle> ReadAllKdsBumpbarStyles()
        {
            if (ReadAllKdsBumpbarStylesInterceptor != null)
            {
                return ReadAllKdsBumpbarStylesInterceptor();
            }
            // The field is copied into a local once, so the whole read uses one hierarchy ID.
            long PropertyHierStrucID = m_PropertyHierStrucID;
            int revCtrID = 0;
            // A non-null list means the cache can answer the request; null sends the call on to a
            // store read.
            List<DbRecordBase> list = ReadAllRecords(typeof(DbKdsBumpbarStyle), revCtrID);
            if (list != null)
            {
                List<DbKdsBumpbarStyle> objList = new List<DbKdsBumpbarStyle>(list.Count);
                // Each cached element is cast to the concrete type and copied into a new list, so
                // the caller can change the list without touching the cache's own list.
                foreach (DbKdsBumpbarStyle obj in list)
                {
                    objList.Add(obj);
                }
                return objList;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsBumpbarStyle;
            accessorResult.Function = "ReadAllKdsBumpbarStyles";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderByFields = new List<string>();
            // The store is asked to order the rows by ObjectNumber, so a list built from the store
            // comes back in object-number order.
            if ("ObjectNumber".Length > 0) { orderByFields.Add("ObjectNumber"); }
            if ("".Length > 0) { orderByFields.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            // The list is created outside the try block so that the catch can return whatever was
            // built before the failure.
            List<DbKdsBumpbarStyle> objList2 = new List<DbKdsBumpbarStyle>();
            try
            {
                BinaryDataSet BDS = null;
                // The read is scoped to PropertyHierStrucID and passes the ordering fields; the
                // Direct variant is chosen as in the single-record readers.
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadRecordsDirect("KDS_BUMPBAR_STYLE", PropertyHierStrucID, filter, orderByFields); }
                else { BDS = m_DbDataStore.ReadRecords("KDS_BUMPBAR_STYLE", PropertyHierStrucID, filter, orderByFields); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_BUMPBAR_STYLE"); }
                // The key column index is found once by name and reused for every row, so the loop
                // only reads the key before deciding whether to build an object.
                int colKdsBumpbarStyleID = BDS.GetColIndexByName("KdsBumpbarStyleID");
                for (int i = 0; i < BDS.Rows; i++)
                {
                    long primaryKey = BDS.GetInt64(i, colKdsBumpbarStyleID);
                    // A row whose ID is already cached reuses that object, so callers holding an
                    // earlier instance from ReadKdsBumpbarStyleByID share it with this list. For
                    // example, if ID 7 was read by ID before, row 7 adds that same object and no
                    // new one is built.
                    var dbObject = this.FindCachedObjectById(typeof(DbKdsBumpbarStyle), revCtrID, primaryKey) as DbKdsBumpbarStyle;
                    if (dbObject != null)
                    {
                        objList2.Add(dbObject);
                        continue;
                    }
                    // Only rows missing from the cache are wrapped in a raw record and turned into
                    // a new object.
                    KDS_BUMPBAR_STYLE rawRecord = new KDS_BUMPBAR_STYLE(BDS, i);
                    dbObject = DbKdsBumpbarStyle.Create(this, rawRecord.KdsBumpbarStyleID, rawRecord);
                    objList2.Add(dbObject);
                    // Adding each new object as it is built means rows read before a later failure
                    // stay cached and can be found by ID.
                    this.AddCachedObjectById(typeof(DbKdsBumpbarStyle), revCtrID, primaryKey, dbObject);
                }
                // Success is recorded only after every row has been processed; a failure on any
                // row leads to the catch instead.
                ProcessOperationSuccess();
            }
            catch (System.Exception exception)
            {
                // The rows built before the exception are returned, so a failed read can give a
                // partial list and not null.
                ProcessOperationException(accessorResult, exception);
                return objList2;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            // This runs after the finally block only when the read did not throw, as the catch
            // returns early, so a failed read never leaves the cache marked complete with only the
            // rows added so far.
            SetCacheComplete(typeof(DbKdsBumpbarStyle), revCtrID);

            return objList2;
        }
        /// <summary>
        /// Reads one highlight scheme by ID following the same pattern as ReadKdsBumpbarStyleByID:
        /// interceptor, then the cache under revenue center 0, then a single-row store read that
        /// caches and returns the object, or null on not-found or exception.
        /// </summary>
        public DbKdsHighlightScheme ReadKdsHighlightSchemeByID(KdsHighlightSchemeID kdsHighlightSchemeID)
        {
            if (ReadKdsHighlightSchemeByIDInterceptor != null)
            {
                return ReadKdsHighlightSchemeByIDInterceptor(kdsHighlightSchemeID);
            }

            int revCtrID = 0;
            DbKdsHighlightScheme dbObject = this.FindCachedObjectById(typeof(DbKdsHighlightScheme), revCtrID, (long)kdsHighlightSchemeID) as DbKdsHighlightScheme;
            if (dbObject != null)
            {
                return dbObject;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsHighlightScheme;
            accessorResult.Function = "ReadKdsHighlightSchemeByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> DIMList = new List<string>();
            filter.Add("KdsHighlightSchemeID", System.TypeCode.Int64, (long)kdsHighlightSchemeID);
            accessorResult.Arguments.Add(nameof(kdsHighlightSchemeID), (long)kdsHighlightSchemeID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            try
            {
                BinaryDataSet BDS = null;
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadOneRecordDirect("KDS_HIGHLIGHT_SCHEME", filter); }
                else { BDS = m_DbDataStore.ReadOneRecord("KDS_HIGHLIGHT_SCHEME", filter); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_HIGHLIGHT_SCHEME"); }
                if (BDS.Rows > 0)
                {
                    KDS_HIGHLIGHT_SCHEME rawRecord = new KDS_HIGHLIGHT_SCHEME(BDS, 0);
                    dbObject = DbKdsHighlightScheme.Create(this, rawRecord.KdsHighlightSchemeID, rawRecord);
                    this.AddCachedObjectById(typeof(DbKdsHighlightScheme), revCtrID, rawRecord.KdsHighlightSchemeID, dbObject);
                }
                // Not-found is reported with the highlight scheme raw file type, keeping failures
                // for each table apart in the result.
                if (dbObject == null) { ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_HIGHLIGHT_SCHEME); }
                else { ProcessOperationSuccess(); }
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }

            return dbObject;
        }

        /// <summary>
        /// Returns all highlight schemes for the property hierarchy, ordered by ObjectNumber,
        /// reusing cached objects per row and marking the cache complete only after a read that did
        /// not throw, as ReadAllKdsBumpbarStyles does.
        /// </summary>
        public List<DbKdsHighlightScheme> ReadAllKdsHighlightSchemes()
        {
            if (ReadAllKdsHighlightSchemesInterceptor != null)
            {
                return ReadAllKdsHighlightSchemesInterceptor();
            }
            long PropertyHierStrucID = m_PropertyHierStrucID;
            int revCtrID = 0;
            List<DbRecordBase> list = ReadAllRecords(typeof(DbKdsHighlightScheme), revCtrID);
            if (list != null)
            {
                List<DbKdsHighlightScheme> objList = new List<DbKdsHighlightScheme>(list.Count);
                foreach (DbKdsHighlightScheme obj in list)
                {
                    objList.Add(obj);
                }
                return objList;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsHighlightScheme;
            accessorResult.Function = "ReadAllKdsHighlightSchemes";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderByFields = new List<string>();
            if ("ObjectNumber".Length > 0) { orderByFields.Add("ObjectNumber"); }
            if ("".Length > 0) { orderByFields.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            List<DbKdsHighlightScheme> objList2 = new List<DbKdsHighlightScheme>();
            try
            {
                BinaryDataSet BDS = null;
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadRecordsDirect("KDS_HIGHLIGHT_SCHEME", PropertyHierStrucID, filter, orderByFields); }
                else { BDS = m_DbDataStore.ReadRecords("KDS_HIGHLIGHT_SCHEME", PropertyHierStrucID, filter, orderByFields); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_HIGHLIGHT_SCHEME"); }
                int colKdsHighlightSchemeID = BDS.GetColIndexByName("KdsHighlightSchemeID");
                for (int i = 0; i < BDS.Rows; i++)
                {
                    long primaryKey = BDS.GetInt64(i, colKdsHighlightSchemeID);
                    var dbObject = this.FindCachedObjectById(typeof(DbKdsHighlightScheme), revCtrID, primaryKey) as DbKdsHighlightScheme;
                    if (dbObject != null)
                    {
                        objList2.Add(dbObject);
                        continue;
                    }
                    KDS_HIGHLIGHT_SCHEME rawRecord = new KDS_HIGHLIGHT_SCHEME(BDS, i);
                    dbObject = DbKdsHighlightScheme.Create(this, rawRecord.KdsHighlightSchemeID, rawRecord);
                    objList2.Add(dbObject);
                    this.AddCachedObjectById(typeof(DbKdsHighlightScheme), revCtrID, primaryKey, dbObject);
                }
                ProcessOperationSuccess();
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
                // A partial list is returned here and the SetCacheComplete call below is skipped.
                return objList2;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            // Reached only when no exception occurred, so later calls can be served from the cache
            // through ReadAllRecords.
            SetCacheComplete(typeof(DbKdsHighlightScheme), revCtrID);

            return objList2;
        }
        /// <summary>
        /// Reads one toolbar style by ID in the same way as the other single-ID readers:
        /// interceptor, cache under revenue center 0, then a single-row read, with null returned
        /// when no row matches or the read throws.
        /// </summary>
        public DbKdsToolbarStyle ReadKdsToolbarStyleByID(KdsToolbarStyleID kdsToolbarStyleID)
        {
            if (ReadKdsToolbarStyleByIDInterceptor != null)
            {
                return ReadKdsToolbarStyleByIDInterceptor(kdsToolbarStyleID);
            }

            int revCtrID = 0;
            DbKdsToolbarStyle dbObject = this.FindCachedObjectById(typeof(DbKdsToolbarStyle), revCtrID, (long)kdsToolbarStyleID) as DbKdsToolbarStyle;
            if (dbObject != null)
            {
                return dbObject;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsToolbarStyle;
            accessorResult.Function = "ReadKdsToolbarStyleByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> DIMList = new List<string>();
            filter.Add("KdsToolbarStyleID", System.TypeCode.Int64, (long)kdsToolbarStyleID);
            accessorResult.Arguments.Add(nameof(kdsToolbarStyleID), (long)kdsToolbarStyleID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            try
            {
                BinaryDataSet BDS = null;
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadOneRecordDirect("KDS_TOOLBAR_STYLE", filter); }
                else { BDS = m_DbDataStore.ReadOneRecord("KDS_TOOLBAR_STYLE", filter); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_TOOLBAR_STYLE"); }
                if (BDS.Rows > 0)
                {
                    KDS_TOOLBAR_STYLE rawRecord = new KDS_TOOLBAR_STYLE(BDS, 0);
                    dbObject = DbKdsToolbarStyle.Create(this, rawRecord.KdsToolbarStyleID, rawRecord);
                    this.AddCachedObjectById(typeof(DbKdsToolbarStyle), revCtrID, rawRecord.KdsToolbarStyleID, dbObject);
                }
                if (dbObject == null) { ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_TOOLBAR_STYLE); }
                else { ProcessOperationSuccess(); }
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }

            return dbObject;
        }

        /// <summary>
        /// Returns all toolbar styles for the property hierarchy, ordered by ObjectNumber, with the
        /// same cache reuse, partial return on exception and completion marking as the other
        /// read-all methods.
        /// </summary>
        public List<DbKdsToolbarStyle> ReadAllKdsToolbarStyles()
        {
            if (ReadAllKdsToolbarStylesInterceptor != null)
            {
                return ReadAllKdsToolbarStylesInterceptor();
            }
            long PropertyHierStrucID = m_PropertyHierStrucID;
            int revCtrID = 0;
            List<DbRecordBase> list = ReadAllRecords(typeof(DbKdsToolbarStyle), revCtrID);
            if (list != null)
            {
                List<DbKdsToolbarStyle> objList = new List<DbKdsToolbarStyle>(list.Count);
                foreach (DbKdsToolbarStyle obj in list)
                {
                    objList.Add(obj);
                }
                return objList;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbKdsToolbarStyle;
            accessorResult.Function = "ReadAllKdsToolbarStyles";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderByFields = new List<string>();
            if ("ObjectNumber".Length > 0) { orderByFields.Add("ObjectNumber"); }
            if ("".Length > 0) { orderByFields.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            List<DbKdsToolbarStyle> objList2 = new List<DbKdsToolbarStyle>();
            try
            {
                BinaryDataSet BDS = null;
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadRecordsDirect("KDS_TOOLBAR_STYLE", PropertyHierStrucID, filter, orderByFields); }
                else { BDS = m_DbDataStore.ReadRecords("KDS_TOOLBAR_STYLE", PropertyHierStrucID, filter, orderByFields); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("KDS_TOOLBAR_STYLE"); }
                int colKdsToolbarStyleID = BDS.GetColIndexByName("KdsToolbarStyleID");
                for (int i = 0; i < BDS.Rows; i++)
                {
                    long primaryKey = BDS.GetInt64(i, colKdsToolbarStyleID);
                    var dbObject = this.FindCachedObjectById(typeof(DbKdsToolbarStyle), revCtrID, primaryKey) as DbKdsToolbarStyle;
                    if (dbObject != null)
                    {
                        objList2.Add(dbObject);
                        continue;
                    }
                    KDS_TOOLBAR_STYLE rawRecord = new KDS_TOOLBAR_STYLE(BDS, i);
                    dbObject = DbKdsToolbarStyle.Create(this, rawRecord.KdsToolbarStyleID, rawRecord);
                    objList2.Add(dbObject);
                    this.AddCachedObjectById(typeof(DbKdsToolbarStyle), revCtrID, primaryKey, dbObject);
                }
                ProcessOperationSuccess();
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
                return objList2;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            // Skipped on exception because the catch returns, so the cache is marked complete only
            // after a full read.
            SetCacheComplete(typeof(DbKdsToolbarStyle), revCtrID);

            return objList2;
        }
        /// <summary>
        /// Reads every hierarchy view row and keys each by its HierStrucID. Unlike the style
        /// readers it passes no hierarchy ID and no ordering to the store, so the whole view is
        /// read in the order the store gives.
        /// </summary>
        public List<DbVHierarchy> ReadAllVHierarchy()
        {
            if (ReadAllVHierarchyInterceptor != null)
            {
                return ReadAllVHierarchyInterceptor();
            }
            long PropertyHierStrucID = m_PropertyHierStrucID;
            int revCtrID = 0;
            List<DbRecordBase> list = ReadAllRecords(typeof(DbVHierarchy), revCtrID);
            if (list != null)
            {
                List<DbVHierarchy> objList = new List<DbVHierarchy>(list.Count);
                foreach (DbVHierarchy obj in list)
                {
                    objList.Add(obj);
                }
                return objList;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbVHierarchy;
            accessorResult.Function = "ReadAllVHierarchy";

            DataStoreFilter filter = new DataStoreFilter();
            // The ordering list stays empty and is not passed to the store calls below.
            List<string> orderByFields = new List<string>();

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            List<DbVHierarchy> objList2 = new List<DbVHierarchy>();
            try
            {
                BinaryDataSet BDS = null;
                // These overloads take only the view name and the empty filter, with no hierarchy
                // scoping.
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadRecordsDirect("V_HIERARCHY", filter); }
                else { BDS = m_DbDataStore.ReadRecords("V_HIERARCHY", filter); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("V_HIERARCHY"); }
                // HierStrucID is the key column here, used both for the cache lookup and as the ID
                // given to DbVHierarchy.Create.
                int colHierStrucID = BDS.GetColIndexByName("HierStrucID");
                for (int i = 0; i < BDS.Rows; i++)
                {
                    long primaryKey = BDS.GetInt64(i, colHierStrucID);
                    var dbObject = this.FindCachedObjectById(typeof(DbVHierarchy), revCtrID, primaryKey) as DbVHierarchy;
                    if (dbObject != null)
                    {
                        objList2.Add(dbObject);
                        continue;
                    }
                    V_HIERARCHY rawRecord = new V_HIERARCHY(BDS, i);
                    dbObject = DbVHierarchy.Create(this, rawRecord.HierStrucID, rawRecord);
                    objList2.Add(dbObject);
                    this.AddCachedObjectById(typeof(DbVHierarchy), revCtrID, primaryKey, dbObject);
                }
                ProcessOperationSuccess();
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
                // As in the other read-all methods, the early return keeps the cache from being
                // marked complete after a failed read.
                return objList2;
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }
            SetCacheComplete(typeof(DbVHierarchy), revCtrID);

            return objList2;
        }
        /// <summary>
        /// Looks up one assembly configuration by object number within a revenue center. The cache
        /// is searched by object number, but a record read from the store is added under its
        /// AssemblyConfigID. Returns null for object number 0, when no row matches or when the read
        /// throws.
        /// </summary>
        public DbAssemblyConfig ReadAssemblyConfigByNum(int revCtrID, int objectNumber)
        {
            if (ReadAssemblyConfigByNumInterceptor != null)
            {
                return ReadAssemblyConfigByNumInterceptor(revCtrID, objectNumber);
            }
            // Object number 0 returns null at once, before the interceptor-free path reaches the
            // cache, the store or any logging.
            if (objectNumber == 0)
            {
                return null;
            }
            // Unlike the ID readers, this lookup uses the caller's revenue center, so the same
            // object number can resolve to different records in different revenue centers.
            var found_record = this.FindCachedObjectByObjectNumber(typeof(DbAssemblyConfig), revCtrID, objectNumber) as DbAssemblyConfig;
            if (found_record != null)
            {
                return found_record;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbAssemblyConfig;
            accessorResult.Function = "ReadAssemblyConfigByNum";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> DIMList = new List<string>();
            // The filter matches ObjectNumber as Int32, the declared type of the argument, not the
            // Int64 used for ID columns.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // Both arguments are widened to long for the result's argument list, matching how the
            // ID readers record theirs.
            accessorResult.Arguments.Add(nameof(revCtrID), (long)revCtrID);
            accessorResult.Arguments.Add(nameof(objectNumber), (long)objectNumber);

            // The revenue center is mapped to a hierarchy ID so the store can scope the read;
            // DIMList is passed to the store together with it.
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0) { DIMList.Add("ObjectNumber"); }
            if ("".Length > 0) { DIMList.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            DbAssemblyConfig dbObject = null;
            try
            {
                BinaryDataSet BDS = null;
                // The four-argument overloads take the hierarchy ID and DIMList besides the
                // filter; the Direct choice follows _LiveDatabaseReads as elsewhere.
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadOneRecordDirect("ASSEMBLY_CONFIG", HierStrucID, filter, DIMList); }
                else { BDS = m_DbDataStore.ReadOneRecord("ASSEMBLY_CONFIG", HierStrucID, filter, DIMList); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("ASSEMBLY_CONFIG"); }
                if (BDS.Rows > 0)
                {
                    ASSEMBLY_CONFIG rawRecord = new ASSEMBLY_CONFIG(BDS, 0);
                    dbObject = DbAssemblyConfig.Create(this, rawRecord.AssemblyConfigID, rawRecord);
                    // Cached under the caller's revCtrID, so a later lookup under another revenue
                    // center does not find this object.
                    this.AddCachedObjectById(typeof(DbAssemblyConfig), revCtrID, rawRecord.AssemblyConfigID, dbObject);
                }
                // Not-found reports the ASSEMBLY_CONFIG raw file type; an exception lands in the
                // catch and also ends with a null return.
                if (dbObject == null) { ProcessOperationFailure(accessorResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ASSEMBLY_CONFIG); }
                else { ProcessOperationSuccess(); }
            }
            catch (System.Exception exception)
            {
                ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }

            return dbObject;
        }
        /// <summary>
        /// Returns the assembly configurations of one module type within a revenue center, from the
        /// cache when ReadAllRecords gives a list, otherwise from a filtered store read. This
        /// method does not mark the cache complete, since it reads only the rows of one module
        /// type.
        /// </summary>
        public List<DbAssemblyConfig> ReadAssemblyConfigByType(int revCtrID, int moduleType)
        {
            if (ReadAssemblyConfigByTypeInterceptor != null)
            {
                return ReadAssemblyConfigByTypeInterceptor(revCtrID, moduleType);
            }
            // The local function filters cached records the way the store filter does on the
            // ModuleType column.
            bool adhoc_filter(DbAssemblyConfig x)
            {
                return x.ModuleType == moduleType;
            }
            // When the cache answers, only records that are DbAssemblyConfig and have the wanted
            // module type are kept. For example, with cached module types 1, 3 and 3 and
            // moduleType 3, two objects are returned.
            List<DbRecordBase> list = ReadAllRecords(typeof(DbAssemblyConfig), revCtrID);
            if (list != null)
            {
                List<DbAssemblyConfig> objList = new List<DbAssemblyConfig>();
                foreach (DbRecordBase obj in list)
                {
                    // The type pattern skips any cache entry of another type instead of failing a
                    // cast.
                    if (obj is DbAssemblyConfig obj2 && adhoc_filter(obj2))
                    {
                        objList.Add(obj2);
                    }
                }
                return objList;
            }

            DataStoreResult accessorResult = AllocateResult();
            accessorResult.DbRecordType = DbRecordType.DbAssemblyConfig;
            accessorResult.Function = "ReadAssemblyConfigByType";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> DIMList = new List<string>();
            // On a store read, the ModuleType filter replaces the local function and is matched as
            // Int32.
            filter.Add("ModuleType", System.TypeCode.Int32, moduleType);
            accessorResult.Arguments.Add(nameof(revCtrID), (long)revCtrID);
            accessorResult.Arguments.Add(nameof(moduleType), (long)moduleType);

            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // DIMList holds ObjectNumber and goes to the store with the hierarchy ID from the
            // revenue center mapping.
            if ("ObjectNumber".Length > 0) { DIMList.Add("ObjectNumber"); }
            if ("".Length > 0) { DIMList.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(accessorResult); }
            List<DbAssemblyConfig> objList2 = new List<DbAssemblyConfig>();
            try
            {
                BinaryDataSet BDS = null;
                if (_LiveDatabaseReads) { BDS = m_DbDataStore.ReadRecordsDirect("ASSEMBLY_CONFIG", HierStrucID, filter, DIMList); }
                else { BDS = m_DbDataStore.ReadRecords("ASSEMBLY_CONFIG", HierStrucID, filter, DIMList); }
                if (BDS == null) { BDS = m_DbDataStore.EmptyBDS("ASSEMBLY_CONFIG"); }
                int colAssemblyConfigID = BDS.GetColIndexByName("AssemblyConfigID");
                for (int i = 0; i < BDS.Rows; i++)
                {
                    long primaryKey = BDS.GetInt64(i, colAssemblyConfigID);
                    // Rows already cached under this revenue center reuse the existing object, as
                    // in the read-all methods.
                    var dbObject = this.FindCachedObjectById(typeof(DbAssemblyConfig), revCtrID, primaryKey) as DbAssemblyConfig;
                    if (dbObject != null)
                    {
                        objList2.Add(dbObject);
                        continue;
                    }
                    ASSEMBLY_CONFIG rawRecord = new ASSEMBLY_CONFIG(BDS, i);
                    dbObject = DbAssemblyConfig.Create(this, rawRecord.AssemblyConfigID, rawRecord);
                    objList2.Add(dbObject);
                    // Each new object is cached under the caller's revCtrID and its primary key,
                    // where ReadAssemblyConfigByNum caches its results too.
                    this.AddCachedObjectById(typeof(DbAssemblyConfig), revCtrID, primaryKey, dbObject);
                }
                ProcessOperationSuccess();
            }
            catch (System.Exception exception)
            {
                // There is no early return here, so after an exception the method still returns
                // the rows built before it.
                ProcessOperationException(accessorResult, exception);
            }
            finally
            {
                ProcessOperationComplete(accessorResult);
            }

            // Holds every matching row on success, or the rows built before an exception.
            return objList2;
        }
    }
}
