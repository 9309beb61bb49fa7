/*
 * Reads content-definition records (content types, content data, content, content groups and
 * content group data) and turns them into cached Db objects for DataStoreClient. Each method first
 * hands the call to its interceptor delegate if one is set. All but ReadContentByName then check
 * the object cache, which is keyed by type, revenue-center ID and record ID. Only on a miss do
 * they fill a DataStoreResult, read a BinaryDataSet from m_DbDataStore, wrap rows in RawRecords
 * and build Db objects through each type's Create factory. Every database path reports through
 * ProcessOperationSuccess, Failure or Exception, and ends with ProcessOperationComplete in a
 * finally block. By-ID and by-name reads add what they find to the same per-ID cache, which the
 * read-all loops reuse row by row.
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
        /// <summary>
        /// Returns every content type for the property, cached under revenue-center key 0. Once a
        /// load has completed, each call returns a new list copied from the cache, so callers can
        /// add to or remove from it without changing the cached set.
        /// </summary>
        public List<DbContentType> ReadContentTypes()
        {
            // A set interceptor replaces the whole method. No cache lookup, logging or result
            // reporting happens, and whatever it returns, null included, goes straight to the
            // caller.
            if (ReadContentTypesInterceptor != null)
            {
                return ReadContentTypesInterceptor();
            }
            // Content types are not split by revenue center, so 0 is the cache key both for the
            // completed-set lookup here and for each per-ID entry in the loop below.
            int revCtrID = 0;
            // A non-null value is taken as the complete cached set. The foreach casts each entry
            // to DbContentType, so an entry of another type stored under this key would throw
            // InvalidCastException.
            var cachedEnum = ReadAllRecords(typeof(DbContentType), revCtrID);
            if (cachedEnum != null)
            {
                var cached = new List<DbContentType>(cachedEnum.Count);
                foreach (DbContentType item in cachedEnum)
                {
                    cached.Add(item);
                }
                return cached;
            }

            // Only reached on a cache miss. The result carries the record type and function name
            // so the later Process calls and the optional accessor log can tell which read they
            // belong to.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentType;
            result.Function = "ReadContentTypes";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;

            // The accessor log is written before the read, after the result has been filled in. A
            // logging level of zero or less skips it.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // Declared outside the try so the catch block can return the objects built before a
            // failure.
            List < DbContentType > recordsList = new List<DbContentType> ();
            try
            {
                BinaryDataSet bds = null;
                // _LiveDatabaseReads selects the Direct variant of the read. Both variants receive
                // the table name and an empty filter, so all CONTENT_TYPE rows are requested.
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_TYPE", filter);
                } else {
                    bds = m_DbDataStore.ReadRecords("CONTENT_TYPE", filter);
                }
                // A null data set is replaced by an empty one from EmptyBDS, so the column lookup
                // and row loop below need no null checks. With zero rows the method returns an
                // empty list and still marks the cache complete.
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_TYPE");
                }
                // The key column index is looked up once by name and reused for every row.
                int keyColIndex = bds.GetColIndexByName("ContentTypeID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long recordID = bds.GetInt64(rowIndex, keyColIndex);
                    // An object already cached for this ID, for example one loaded by an earlier
                    // by-ID read, is reused rather than rebuilt. The returned list and the cache
                    // therefore hold the same instance for each ID.
                    var cachedObject = FindCachedObjectById(typeof(DbContentType), revCtrID, recordID) as DbContentType;
                    if (cachedObject != null)
                    {
                        recordsList.Add(cachedObject);
                        continue;
                    }

                    // Only rows not already in the cache are wrapped in a raw record and turned
                    // into a DbContentType. The new object is then cached under the ID read from
                    // the key column.
                    var record = new RawRecords.CONTENT_TYPE(bds, rowIndex);
                    var newObject = DbContentType.Create(this, record.ContentTypeID, record);
                    recordsList.Add(newObject);
                    AddCachedObjectById(typeof(DbContentType), revCtrID, recordID, newObject);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is logged through ProcessOperationException and not rethrown, and
                // the caller gets the partial list. Objects the loop already cached stay in the
                // cache and are reused on the next attempt.
                ProcessOperationException(result, ex);
                return recordsList;
            }
            finally
            {
                // Runs on both the success path and the exception path, and always before
                // SetCacheComplete.
                ProcessOperationComplete(result);
            }

            // The completed mark is set only after a read that did not throw, so a failed read
            // is retried against the database on a later call.
            SetCacheComplete(typeof(DbContentType), revCtrID);

            return recordsList;
        }

        /// <summary>
        /// Looks up one content data record, returning the cached object when there is one or
        /// reading it from CONTENT_DATA otherwise. Returns null when no row matches, or when the
        /// read throws before an object is built.
        /// </summary>
        public DbContentData ReadContentDataByID(int revCtrID, DbKey.ContentDataID contentDataID)
        {
            if (ReadContentDataByIDInterceptor != null)
            {
                return ReadContentDataByIDInterceptor(0, contentDataID);
            }
            // The cache key includes revCtrID, so the same ContentDataID cached under another
            // revenue center is not found here. A hit returns at once, without allocating a result
            // or logging.
            var cached = FindCachedObjectById(typeof(DbContentData), revCtrID, (long)contentDataID) as DbContentData;
            if (cached != null)
            {
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentData;
            result.Function = "ReadContentDataByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            // The ID is recorded as a logged argument and also used as the only filter term, an
            // Int64 match on ContentDataID. No hierarchy ID is passed, so the row is not limited
            // to the revenue center's hierarchy.
            result.Arguments.Add("contentDataID", (long)contentDataID);
            filter.Add("ContentDataID", TypeCode.Int64, (long)contentDataID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_DATA", filter);
                } else {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT_DATA", filter);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_DATA");
                }
                // Only row 0 is used. The cache key is the record's own ContentDataID as read from
                // the row, not the requested value.
                if (bds.Rows > 0)
                {
                    var record = new RawRecords.CONTENT_DATA(bds, 0);
                    cached = DbContentData.Create(this, record.ContentDataID, record);
                    AddCachedObjectById(typeof(DbContentData), revCtrID, record.ContentDataID, cached);
                }

                // A null here means no row came back. That is reported as ObjectNotFound for
                // CONTENT_DATA rather than raised as an exception, and the caller receives null.
                if (cached == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_DATA);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded but not rethrown, so the caller gets null, or the
                // object if it was built before the failure.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return cached;
        }
        /// <summary>
        /// Loads all content data for one revenue center. Each object and the completed set are
        /// cached under revCtrID, so later calls for the same center return a copy of the cached
        /// set instead of reading again.
        /// </summary>
        public List<DbContentData> ReadAllContentData(int revCtrID)
        {
            if (ReadAllContentDataInterceptor != null)
            {
                return ReadAllContentDataInterceptor(revCtrID);
            }
            var cachedEnum = ReadAllRecords(typeof(DbContentData), revCtrID);
            if (cachedEnum != null)
            {
                var cached = new List<DbContentData>(cachedEnum.Count);
                foreach (DbContentData item in cachedEnum)
                {
                    cached.Add(item);
                }
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentData;
            result.Function = "ReadAllContentData";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            // The revenue center is mapped to a hierarchy structure ID that scopes the database
            // read. The cache itself stays keyed by the revenue center.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // Both order constants are empty strings, so neither Length check passes and orderBy
            // stays empty. The read is passed no sort columns.
            const string FN_ORDER0 = "";
            if (FN_ORDER0.Length > 0)
            {
                orderBy.Add(FN_ORDER0);
            }
            const string FN_ORDER1 = "";
            if (FN_ORDER1.Length > 0)
            {
                orderBy.Add(FN_ORDER1);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List < DbContentData > recordsList = new List<DbContentData> ();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_DATA", hierStrucID, filter, orderBy);
                } else {
                    bds = m_DbDataStore.ReadRecords("CONTENT_DATA", hierStrucID, filter, orderBy);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_DATA");
                }
                // As in ReadContentTypes, a row whose ContentDataID is already cached under this
                // revCtrID reuses that object, and only new rows are built and cached.
                int keyColIndex = bds.GetColIndexByName("ContentDataID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long recordID = bds.GetInt64(rowIndex, keyColIndex);
                    var cachedObject = FindCachedObjectById(typeof(DbContentData), revCtrID, recordID) as DbContentData;
                    if (cachedObject != null)
                    {
                        recordsList.Add(cachedObject);
                        continue;
                    }

                    var record = new RawRecords.CONTENT_DATA(bds, rowIndex);
                    var newObject = DbContentData.Create(this, record.ContentDataID, record);
                    recordsList.Add(newObject);
                    AddCachedObjectById(typeof(DbContentData), revCtrID, recordID, newObject);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Returns the rows converted so far without marking this revenue center's set
                // complete, so a later call reads the table again.
                ProcessOperationException(result, ex);
                return recordsList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // The completed mark is set only after a read that did not throw, so a failed load
            // leaves this revenue center's cache incomplete and it is read again later.
            SetCacheComplete(typeof(DbContentData), revCtrID);

            return recordsList;
        }

        /// <summary>
        /// Follows the same flow as ReadContentDataByID against the CONTENT table: cache first,
        /// then an Int64 filter on ContentID with no hierarchy scope, and ObjectNotFound when no
        /// row comes back.
        /// </summary>
        public DbContent ReadContentByID(int revCtrID, DbKey.ContentID contentID)
        {
            if (ReadContentByIDInterceptor != null)
            {
                return ReadContentByIDInterceptor(0, contentID);
            }
            // Objects cached by ReadAllContent or ReadContentByName for the same revCtrID are
            // found here as well, since all three use the DbContent type and ContentID as the key.
            var cached = FindCachedObjectById(typeof(DbContent), revCtrID, (long)contentID) as DbContent;
            if (cached != null)
            {
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContent;
            result.Function = "ReadContentByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("contentID", (long)contentID);
            filter.Add("ContentID", TypeCode.Int64, (long)contentID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT", filter);
                } else {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT", filter);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT");
                }
                if (bds.Rows > 0)
                {
                    var record = new RawRecords.CONTENT(bds, 0);
                    cached = DbContent.Create(this, record.ContentID, record);
                    // Cached under the ContentID read from the row, in the same revenue-center
                    // slot the lookup above checked.
                    AddCachedObjectById(typeof(DbContent), revCtrID, record.ContentID, cached);
                }

                if (cached == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // Not rethrown. A failure before the object is built leaves cached null, which is
                // returned to the caller.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return cached;
        }
        /// <summary>
        /// Loads all content for a revenue center, sorted by name on the database read, and caches
        /// each object and the completed set under revCtrID.
        /// </summary>
        public List<DbContent> ReadAllContent(int revCtrID)
        {
            if (ReadAllContentInterceptor != null)
            {
                return ReadAllContentInterceptor(revCtrID);
            }
            var cachedEnum = ReadAllRecords(typeof(DbContent), revCtrID);
            if (cachedEnum != null)
            {
                var cached = new List<DbContent>(cachedEnum.Count);
                foreach (DbContent item in cachedEnum)
                {
                    cached.Add(item);
                }
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContent;
            result.Function = "ReadAllContent";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            
            // Unlike the other read-all methods, the first order constant here is Name, so orderBy
            // becomes a one-item list holding Name and the store is asked to sort by that column.
            // The second constant is empty and is skipped.
            const string FN_ORDER0 = "Name";
            if (FN_ORDER0.Length > 0)
            {
                orderBy.Add(FN_ORDER0);
            }
            const string FN_ORDER1 = "";
            if (FN_ORDER1.Length > 0)
            {
                orderBy.Add(FN_ORDER1);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List < DbContent > recordsList = new List<DbContent> ();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT", hierStrucID, filter, orderBy);
                } else {
                    bds = m_DbDataStore.ReadRecords("CONTENT", hierStrucID, filter, orderBy);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT");
                }
                int keyColIndex = bds.GetColIndexByName("ContentID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    // A row whose ContentID is already cached under this revCtrID, for example
                    // from ReadContentByID, reuses that instance, so the list keeps the database
                    // order while sharing the cached objects.
                    long recordID = bds.GetInt64(rowIndex, keyColIndex);
                    var cachedObject = FindCachedObjectById(typeof(DbContent), revCtrID, recordID) as DbContent;
                    if (cachedObject != null)
                    {
                        recordsList.Add(cachedObject);
                        continue;
                    }

                    var record = new RawRecords.CONTENT(bds, rowIndex);
                    var newObject = DbContent.Create(this, record.ContentID, record);
                    recordsList.Add(newObject);
                    AddCachedObjectById(typeof(DbContent), revCtrID, recordID, newObject);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is recorded, not rethrown. The caller gets the partial,
                // name-ordered list, and the completed mark stays unset.
                ProcessOperationException(result, ex);
                return recordsList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // The completed mark is set only when no exception occurred, so a partial load is
            // read again on later calls.
            SetCacheComplete(typeof(DbContent), revCtrID);

            return recordsList;
        }

        /// <summary>
        /// Finds one content record by its Name column within the revenue center's hierarchy. There
        /// is no cache lookup before the read, because the cache calls here take only an ID, so
        /// every call not handled by the interceptor goes to the data store.
        /// </summary>
        public DbContent ReadContentByName(int revCtrID, string contentID)
        {
            if (ReadContentByNameInterceptor != null)
            {
                // This interceptor receives revCtrID itself together with the name string, unlike
                // the by-ID interceptors.
                return ReadContentByNameInterceptor(revCtrID, contentID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContent;
            result.Function = "ReadContentByName";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("contentID", contentID);
            // The string parameter is matched against the Name column as a String filter term. The
            // same value is logged under the contentID argument name.
            filter.Add("Name", TypeCode.String, contentID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            const string FN_ORDER0 = "Name";
            if (FN_ORDER0.Length > 0)
            {
                orderBy.Add(FN_ORDER0);
            }
            const string FN_ORDER1 = "";
            if (FN_ORDER1.Length > 0)
            {
                orderBy.Add(FN_ORDER1);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbContent record = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    // Unlike the by-ID reads, this overload passes the hierarchy ID and the
                    // orderBy list. If more than one row matches, only row 0 is used.
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT", hierStrucID, filter, orderBy);
                } else {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT", hierStrucID, filter, orderBy);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT");
                }
                if (bds.Rows > 0)
                {
                    var rawRecord = new RawRecords.CONTENT(bds, 0);
                    record = DbContent.Create(this, rawRecord.ContentID, rawRecord);
                    // The found object is cached by its ContentID under revCtrID, so a later
                    // ReadContentByID or ReadAllContent for the same center can reuse it. A new
                    // object is built on every call, even when one with that ID is already cached.
                    AddCachedObjectById(typeof(DbContent), revCtrID, rawRecord.ContentID, record);
                }

                if (record == null)
                {
                    // No matching row is reported as ObjectNotFound for CONTENT, the same status
                    // the by-ID read uses.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT);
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
            // Null when no row matched, or when the read threw before the object was built.
            return record;
        }

        /// <summary>
        /// A property-wide lookup with no revCtrID parameter. The cache key is revenue center 0,
        /// which matches what ReadAllContentGroupData uses, so each method finds the other's
        /// objects.
        /// </summary>
        public DbContentGroupData ReadContentGroupDataByID(DbKey.ContentGroupDataID contentGroupDataID)
        {
            if (ReadContentGroupDataByIDInterceptor != null)
            {
                return ReadContentGroupDataByIDInterceptor(contentGroupDataID);
            }
            int revCtrID = 0;
            // This ID type is cast to int for the cache lookup and for the Int32 filter term
            // below. It is widened to long only for the logged argument.
            var cached = FindCachedObjectById(typeof(DbContentGroupData), revCtrID, (int)contentGroupDataID) as DbContentGroupData;
            if (cached != null)
            {
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentGroupData;
            result.Function = "ReadContentGroupDataByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("contentGroupDataID", (long)(int)contentGroupDataID);
            filter.Add("ContentGroupDataID", TypeCode.Int32, (int)contentGroupDataID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_GROUP_DATA", filter);
                } else {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT_GROUP_DATA", filter);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP_DATA");
                }
                // Only row 0 is used, and it is cached under the ContentGroupDataID read from the
                // row.
                if (bds.Rows > 0)
                {
                    var record = new RawRecords.CONTENT_GROUP_DATA(bds, 0);
                    cached = DbContentGroupData.Create(this, record.ContentGroupDataID, record);
                    AddCachedObjectById(typeof(DbContentGroupData), revCtrID, record.ContentGroupDataID, cached);
                }

                if (cached == null)
                {
                    // No row is reported as ObjectNotFound for CONTENT_GROUP_DATA, and null is
                    // returned.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_GROUP_DATA);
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
            return cached;
        }
        /// <summary>
        /// Loads all content group data for the property. It reads with m_PropertyHierStrucID as
        /// the scope and 0 as the cache key. After a load without exceptions, later calls return a
        /// copy of the cached set.
        /// </summary>
        public List<DbContentGroupData> ReadAllContentGroupData()
        {
            if (ReadAllContentGroupDataInterceptor != null)
            {
                return ReadAllContentGroupDataInterceptor();
            }
            int revCtrID = 0;
            var cachedEnum = ReadAllRecords(typeof(DbContentGroupData), revCtrID);
            if (cachedEnum != null)
            {
                var cached = new List<DbContentGroupData>(cachedEnum.Count);
                foreach (DbContentGroupData item in cachedEnum)
                {
                    cached.Add(item);
                }
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentGroupData;
            result.Function = "ReadAllContentGroupData";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;
            // Both order constants are empty, so orderBy stays empty and no sort columns are
            // passed to the read.
            const string FN_ORDER0 = "";
            if (FN_ORDER0.Length > 0)
            {
                orderBy.Add(FN_ORDER0);
            }
            const string FN_ORDER1 = "";
            if (FN_ORDER1.Length > 0)
            {
                orderBy.Add(FN_ORDER1);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List < DbContentGroupData > recordsList = new List<DbContentGroupData> ();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_GROUP_DATA", hierStrucID, filter, orderBy);
                } else {
                    bds = m_DbDataStore.ReadRecords("CONTENT_GROUP_DATA", hierStrucID, filter, orderBy);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP_DATA");
                }
                int keyColIndex = bds.GetColIndexByName("ContentGroupDataID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    // The key is read with GetInt64 here, although the by-ID method filters on
                    // this column as Int32. Reuse and caching follow ReadContentTypes, under
                    // revenue center 0.
                    long recordID = bds.GetInt64(rowIndex, keyColIndex);
                    var cachedObject = FindCachedObjectById(typeof(DbContentGroupData), revCtrID, recordID) as DbContentGroupData;
                    if (cachedObject != null)
                    {
                        recordsList.Add(cachedObject);
                        continue;
                    }

                    var record = new RawRecords.CONTENT_GROUP_DATA(bds, rowIndex);
                    var newObject = DbContentGroupData.Create(this, record.ContentGroupDataID, record);
                    recordsList.Add(newObject);
                    AddCachedObjectById(typeof(DbContentGroupData), revCtrID, recordID, newObject);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The partial list is returned, and objects already cached remain available to
                // ReadContentGroupDataByID.
                ProcessOperationException(result, ex);
                return recordsList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // The completed mark is set only when the try block completed, so a failed read is
            // retried on later calls.
            SetCacheComplete(typeof(DbContentGroupData), revCtrID);

            return recordsList;
        }

        /// <summary>
        /// Same flow as ReadContentGroupDataByID, applied to CONTENT_GROUP: interceptor first, then
        /// the cache under key 0, then an Int32 filter on ContentGroupID.
        /// </summary>
        public DbContentGroup ReadContentGroupByID(DbKey.ContentGroupID contentGroupID)
        {
            if (ReadContentGroupByIDInterceptor != null)
            {
                return ReadContentGroupByIDInterceptor(contentGroupID);
            }
            int revCtrID = 0;
            var cached = FindCachedObjectById(typeof(DbContentGroup), revCtrID, (int)contentGroupID) as DbContentGroup;
            if (cached != null)
            {
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentGroup;
            result.Function = "ReadContentGroupByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            result.Arguments.Add("contentGroupID", (long)(int)contentGroupID);
            filter.Add("ContentGroupID", TypeCode.Int32, (int)contentGroupID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_GROUP", filter);
                } else {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT_GROUP", filter);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP");
                }
                if (bds.Rows > 0)
                {
                    var record = new RawRecords.CONTENT_GROUP(bds, 0);
                    // The new object is cached under revenue center 0 with its own ContentGroupID,
                    // where ReadAllContentGroups will find and reuse it.
                    cached = DbContentGroup.Create(this, record.ContentGroupID, record);
                    AddCachedObjectById(typeof(DbContentGroup), revCtrID, record.ContentGroupID, cached);
                }

                if (cached == null)
                {
                    // Reported as ObjectNotFound for CONTENT_GROUP when no row came back, and null
                    // is returned.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_GROUP);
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
            return cached;
        }
        /// <summary>
        /// Loads every content group for the property, scoped by m_PropertyHierStrucID and cached
        /// under key 0. Both order constants are empty, so no sort is requested.
        /// </summary>
        public List<DbContentGroup> ReadAllContentGroups()
        {
            if (ReadAllContentGroupsInterceptor != null)
            {
                return ReadAllContentGroupsInterceptor();
            }
            int revCtrID = 0;
            var cachedEnum = ReadAllRecords(typeof(DbContentGroup), revCtrID);
            if (cachedEnum != null)
            {
                var cached = new List<DbContentGroup>(cachedEnum.Count);
                foreach (DbContentGroup item in cachedEnum)
                {
                    cached.Add(item);
                }
                return cached;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbContentGroup;
            result.Function = "ReadAllContentGroups";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> orderBy = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;
            const string FN_ORDER0 = "";
            if (FN_ORDER0.Length > 0)
            {
                orderBy.Add(FN_ORDER0);
            }
            const string FN_ORDER1 = "";
            if (FN_ORDER1.Length > 0)
            {
                orderBy.Add(FN_ORDER1);
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List < DbContentGroup > recordsList = new List<DbContentGroup> ();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads) {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_GROUP", hierStrucID, filter, orderBy);
                } else {
                    bds = m_DbDataStore.ReadRecords("CONTENT_GROUP", hierStrucID, filter, orderBy);
                }
                if (bds == null) {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP");
                }
                int keyColIndex = bds.GetColIndexByName("ContentGroupID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    // The ContentGroupID of each row is checked against the cache first, so groups
                    // loaded earlier by ReadContentGroupByID keep their existing instance in this
                    // list.
                    long recordID = bds.GetInt64(rowIndex, keyColIndex);
                    var cachedObject = FindCachedObjectById(typeof(DbContentGroup), revCtrID, recordID) as DbContentGroup;
                    if (cachedObject != null)
                    {
                        recordsList.Add(cachedObject);
                        continue;
                    }

                    var record = new RawRecords.CONTENT_GROUP(bds, rowIndex);
                    var newObject = DbContentGroup.Create(this, record.ContentGroupID, record);
                    recordsList.Add(newObject);
                    AddCachedObjectById(typeof(DbContentGroup), revCtrID, recordID, newObject);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is recorded and the partial list returned. The set is not marked
                // complete, so the next call reads CONTENT_GROUP again.
                ProcessOperationException(result, ex);
                return recordsList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // The completed mark is set only when the read succeeded, so a failed read is
            // retried on later calls.
            SetCacheComplete(typeof(DbContentGroup), revCtrID);

            return recordsList;
        }
    }
}
