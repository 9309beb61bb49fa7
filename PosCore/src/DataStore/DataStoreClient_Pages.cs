/*
 * Reads page configuration records of several tables for a revenue center and keeps them in the
 * client's per-type object cache. Each reader hands the call to its interceptor delegate when one
 * is set. Otherwise it tries the cache, and only then queries m_DbDataStore, wrapping each
 * returned row in a raw record and a Db record built by Create. Each store read is reported as a
 * success, failure or exception, and ProcessOperationComplete always runs in a finally block. The
 * list readers that use an empty filter mark a type's cache complete for the revenue center, so
 * later list calls are answered from ReadAllRecords.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns every alphanumeric keyboard in the revenue center's hierarchy. Cached instances
        /// are reused, so repeated calls hand out the same object for the same ID.
        /// </summary>
        public List<DbRecords.DbAlphaNumericKeyboard> ReadAllAlphaNumericKeyboards(int revCtrID)
        {
            // A set interceptor replaces the whole read, including the cache lookup, and its list
            // is returned as it is.
            if (ReadAllAlphaNumericKeyboardsInterceptor != null)
            {
                return ReadAllAlphaNumericKeyboardsInterceptor.Invoke(revCtrID);
            }

            // A non-null list from ReadAllRecords is taken as the full set, and the store is not
            // read.
            var allCached = ReadAllRecords(typeof(DbRecords.DbAlphaNumericKeyboard), revCtrID) as List<DbRecords.DbRecordBase>;
            if (allCached != null)
            {
                var list0 = new List<DbRecords.DbAlphaNumericKeyboard>(allCached.Count);
                // The foreach casts each cached base record to the keyboard type. list0 is a new
                // list, so callers can add to or remove from it without changing the list that
                // ReadAllRecords returned.
                foreach (DbRecords.DbAlphaNumericKeyboard baseRec in allCached) list0.Add(baseRec);
                return list0;
            }

            // The result record carries the type, function name and arguments that logging and the
            // ProcessOperation calls report.
            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbAlphaNumericKeyboard;
            result.Function     = "ReadAllAlphaNumericKeyboards";
            // The filter stays empty, so the read selects every row of the hierarchy rather than a
            // single keyboard.
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            // Rows are read by the hierarchy structure ID mapped from the revenue center, while
            // cache entries stay keyed by revCtrID.
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Both literals have nonzero length, so both conditions are always true and indexMap
            // always holds ObjectNumber followed by the second name.
            if ("ObjectNumber".Length > 0)      { indexMap.Add("ObjectNumber"); }
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            // Logging happens after the arguments are added and before the read, so the log shows
            // the request even if the read throws.
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            var list = new List<DbRecords.DbAlphaNumericKeyboard>();
            bool readOk = false;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                // _LiveDatabaseReads only chooses between the Direct and the plain store call. The
                // arguments and the handling of the result are the same either way.
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadRecordsDirect("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, indexMap); }
                else                     { match = m_DbDataStore.ReadRecords      ("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, indexMap); }
                // Replacing null with an empty data set lets the loop run zero times. The method
                // then returns an empty list and still reports success.
                if (match == null) match = m_DbDataStore.EmptyBDS("ALPHANUMERIC_KEYBOARD");

                // The ID column is looked up by name once, and its index is reused for every row.
                int primaryIndex = match.GetColIndexByName("AlphanumericKeyboardID");
                for (int row = 0; row < match.Rows; row++)
                {
                    // The ID is read as a 64-bit value. An object already cached under this ID and
                    // revenue center wins over the fresh row, so an object handed out earlier
                    // stays the one in use.
                    long id = match.GetInt64(row, primaryIndex);
                    var cached = FindCachedObjectById(typeof(DbRecords.DbAlphaNumericKeyboard), revCtrID, id) as DbRecords.DbAlphaNumericKeyboard;
                    if (cached != null) { list.Add(cached); continue; }

                    // The raw record wraps one row of the data set. Create builds the Db record
                    // from it, using the row's own ID.
                    var row_ = new RawRecords.ALPHANUMERIC_KEYBOARD(match, row);
                    var obj  = DbRecords.DbAlphaNumericKeyboard.Create(this, row_.AlphanumericKeyboardID, row_);
                    list.Add(obj);
                    AddCachedObjectById(typeof(DbRecords.DbAlphaNumericKeyboard), revCtrID, id, obj);
                }
                // Success is reported only after every row has been wrapped. An exception in any
                // row skips this line and goes to ProcessOperationException, which leaves readOk
                // false.
                ProcessOperationSuccess();
                readOk = true;
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            // The catch above handles the exception and does not rethrow, so the set is marked
            // complete only when the read finished. After a failure the next call reads the store
            // again.
            if (readOk) SetCacheComplete(typeof(DbRecords.DbAlphaNumericKeyboard), revCtrID);
            // After a failure the list holds only the rows handled before the exception, and those
            // rows stay cached.
            return list;
        }

        /// <summary>
        /// Looks up one page template by ID, first in the cache and then with a store read filtered
        /// on PageTemplateID alone.
        /// </summary>
        public DbRecords.DbPageTemplate ReadPageTemplateByID(int revCtrID, Elmetor.PosCore.DataStore.DbRecords.DbKey.PageTemplateID pageTemplateID)
        {
            if (ReadPageTemplateByIDInterceptor != null)
            {
                return ReadPageTemplateByIDInterceptor.Invoke(0, pageTemplateID);
            }

            // pageTemplateID is cast to int for both the cache lookup and the filter.
            var dbRecordBase1 = FindCachedObjectById(typeof(DbRecords.DbPageTemplate), revCtrID, (int)pageTemplateID) as DbRecords.DbPageTemplate;
            if (dbRecordBase1 != null) return dbRecordBase1;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPageTemplate;
            result.Function     = "ReadPageTemplateByID";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("pageTemplateID", (long)(int)pageTemplateID);

            // This read passes only the ID filter, with no hierarchy ID or index names, unlike the
            // object-number readers.
            filter.Add("PageTemplateID", System.TypeCode.Int32, (int)pageTemplateID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                // Only row 0 of the returned data set is used, even if more rows come back.
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadOneRecordDirect("PAGE_TEMPLATE", filter); }
                else                    { match = m_DbDataStore.ReadOneRecord      ("PAGE_TEMPLATE", filter); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE_TEMPLATE");

                if (match.Rows > 0)
                {
                    var row1 = new Elmetor.PosCore.DataStore.RawRecords.PAGE_TEMPLATE(match, 0);
                    dbRecordBase1 = DbRecords.DbPageTemplate.Create(this, row1.PageTemplateID, row1);
                    // The record is cached under the ID read from the row, so a later call with
                    // the same ID and revenue center is answered from the cache.
                    AddCachedObjectById(typeof(DbRecords.DbPageTemplate), revCtrID, row1.PageTemplateID, dbRecordBase1);
                }

                // Zero rows leave dbRecordBase1 null, which is reported as ObjectNotFound and
                // returned as null. A miss is not cached, so the next call reads the store again.
                if (dbRecordBase1 == null) ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE_TEMPLATE);
                else                         ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return dbRecordBase1;
        }

        /// <summary>
        /// Looks up one page template by its object number, with the revenue center's hierarchy ID
        /// passed to the store read.
        /// </summary>
        public DbRecords.DbPageTemplate ReadPageTemplateByNum(int revCtrID, int objectNumber)
        {
            if (ReadPageTemplateByNumInterceptor != null)
            {
                return ReadPageTemplateByNumInterceptor.Invoke(revCtrID, objectNumber);
            }

            // Object number 0 returns null at once, with no cache lookup, no logging and no
            // operation result.
            if (objectNumber == 0) return null;

            // This lookup is by object number, while a record found in the store is added to the
            // cache under its PageTemplateID.
            var dbRecordBase1 = FindCachedObjectByObjectNumber(typeof(DbRecords.DbPageTemplate), revCtrID, objectNumber) as DbRecords.DbPageTemplate;
            if (dbRecordBase1 != null) return dbRecordBase1 as DbRecords.DbPageTemplate;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPageTemplate;
            result.Function     = "ReadPageTemplateByNum";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);

            // The filter selects on ObjectNumber, and the hierarchy ID and index names are passed
            // to the store alongside it.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0){ indexMap.Add("ObjectNumber"); }
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            // returnValue stays null on a miss, or when the read throws before Create, and that
            // null is what the method returns.
            DbRecords.DbPageTemplate returnValue = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadOneRecordDirect("PAGE_TEMPLATE", hierStrucID, filter, indexMap); }
                else                   { match = m_DbDataStore.ReadOneRecord      ("PAGE_TEMPLATE", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE_TEMPLATE");

                if (match.Rows > 0)
                {
                    var row1 = new Elmetor.PosCore.DataStore.RawRecords.PAGE_TEMPLATE(match, 0);
                    returnValue = DbRecords.DbPageTemplate.Create(this, row1.PageTemplateID, row1);
                    AddCachedObjectById(typeof(DbRecords.DbPageTemplate), revCtrID, row1.PageTemplateID, returnValue);
                }

                // A miss is reported as ObjectNotFound with the PAGE_TEMPLATE raw file type and is
                // not cached.
                if (returnValue == null) ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE_TEMPLATE);
                else                    ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return returnValue;
        }

        /// <summary>
        /// Looks up one page by ID, first in the cache and then with a store read filtered on
        /// PageID, with no hierarchy ID.
        /// </summary>
        public DbRecords.DbPage ReadPageByID(int revCtrID, Elmetor.PosCore.DataStore.DbRecords.DbKey.PageID pageID)
        {
            if (ReadPageByIDInterceptor != null)
            {
                return ReadPageByIDInterceptor.Invoke(0, pageID);
            }

            var dbRecordBase1 = FindCachedObjectById(typeof(DbRecords.DbPage), revCtrID, (int)pageID) as DbRecords.DbPage;
            if (dbRecordBase1 != null) return dbRecordBase1;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPage;
            result.Function     = "ReadPageByID";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("pageID", (long)(int)pageID);
            // The only filter is PageID as Int32, so the read is not limited to the revenue
            // center's hierarchy.
            filter.Add("PageID", System.TypeCode.Int32, (int)pageID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadOneRecordDirect("PAGE", filter); }
                else                    { match = m_DbDataStore.ReadOneRecord      ("PAGE", filter); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE");

                if (match.Rows > 0)
                {
                    var row1 = new Elmetor.PosCore.DataStore.RawRecords.PAGE(match, 0);
                    dbRecordBase1 = DbRecords.DbPage.Create(this, row1.PageID, row1);
                    // Caching under row1.PageID lets ReadAllPages and later ID lookups for this
                    // revenue center reuse this same object.
                    AddCachedObjectById(typeof(DbRecords.DbPage), revCtrID, row1.PageID, dbRecordBase1);
                }

                // A zero-row read is reported as ObjectNotFound and returns null. Nothing is
                // cached for the miss.
                if (dbRecordBase1 == null) ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE);
                else                    ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return dbRecordBase1;
        }

        /// <summary>
        /// Looks up one page by object number within the revenue center's hierarchy. An object
        /// number of 0 returns null before any lookup.
        /// </summary>
        public DbRecords.DbPage ReadPageByObjectNumber(int revCtrID, int objectNumber)
        {
            if (ReadPageByObjectNumberInterceptor != null)
            {
                return ReadPageByObjectNumberInterceptor.Invoke(revCtrID, objectNumber);
            }

            if (objectNumber == 0) return null;

            // The cache is searched by object number. A hit returns without creating a result
            // record or logging.
            var dbRecordBase1 = FindCachedObjectByObjectNumber(typeof(DbRecords.DbPage), revCtrID, objectNumber) as DbRecords.DbPage;
            if (dbRecordBase1 != null) return dbRecordBase1 as DbRecords.DbPage;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPage;
            result.Function     = "ReadPageByObjectNumber";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);

            // ObjectNumber is the only filter entry, and the hierarchy ID travels separately to
            // the store call.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0){ indexMap.Add("ObjectNumber"); }
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            DbRecords.DbPage returnValue = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadOneRecordDirect("PAGE", hierStrucID, filter, indexMap); }
                else                   { match = m_DbDataStore.ReadOneRecord      ("PAGE", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE");

                if (match.Rows > 0)
                {
                    var row1 = new Elmetor.PosCore.DataStore.RawRecords.PAGE(match, 0);
                    returnValue = DbRecords.DbPage.Create(this, row1.PageID, row1);
                    // The page found by number is cached under its PageID, so ReadPageByID and
                    // ReadAllPages with the same revenue center reuse it.
                    AddCachedObjectById(typeof(DbRecords.DbPage), revCtrID, row1.PageID, returnValue);
                }

                // A miss is reported as ObjectNotFound with the PAGE raw file type and returns
                // null.
                if (returnValue == null) ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE);
                else                    ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return returnValue;
        }

        /// <summary>
        /// Returns all pages of the revenue center's hierarchy and, after a full read, marks the
        /// page cache complete.
        /// </summary>
        public List<DbRecords.DbPage> ReadAllPages(int revCtrID)
        {
            if (ReadAllPagesInterceptor != null)
            {
                return ReadAllPagesInterceptor.Invoke(revCtrID);
            }

            // A non-null cached set is copied into a new typed list, with each element cast to
            // DbPage.
            var cached = ReadAllRecords(typeof(DbRecords.DbPage), revCtrID) as List<DbRecords.DbRecordBase>;
            if (cached != null)
            {
                var list0 = new List<DbRecords.DbPage>(cached.Count);
                foreach (DbRecords.DbPage baseRec in cached) list0.Add(baseRec);
                return list0;
            }

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPage;
            result.Function     = "ReadAllPages";
            // The empty filter makes this read return every page row of the hierarchy.
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0){ indexMap.Add("ObjectNumber"); }
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            var list = new List<DbRecords.DbPage>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadRecordsDirect("PAGE", hierStrucID, filter, indexMap); }
                else                     { match = m_DbDataStore.ReadRecords      ("PAGE", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE");

                int primaryIndex = match.GetColIndexByName("PageID");
                for (int row = 0; row < match.Rows; row++)
                {
                    long id = match.GetInt64(row, primaryIndex);
                    // Reusing a cached page keeps one object per page ID, including pages loaded
                    // earlier by ReadPageByID or ReadPageByObjectNumber.
                    var cachedPage = FindCachedObjectById(typeof(DbRecords.DbPage), revCtrID, id) as DbRecords.DbPage;
                    if (cachedPage != null) { list.Add(cachedPage); continue; }

                    var row_ = new Elmetor.PosCore.DataStore.RawRecords.PAGE(match, row);
                    var obj  = DbRecords.DbPage.Create(this, row_.PageID, row_);
                    list.Add(obj);
                    AddCachedObjectById(typeof(DbRecords.DbPage), revCtrID, id, obj);
                }
                // If any row throws, the catch returns the partial list. The finally block still
                // runs ProcessOperationComplete, but SetCacheComplete below is skipped, so the
                // next call reads the store again.
                ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); return list; }
            finally { ProcessOperationComplete(result); }

            // This is reached only when the read and every row succeeded, including a read with
            // zero rows.
            SetCacheComplete(typeof(DbRecords.DbPage), revCtrID);
            return list;
        }

        /// <summary>
        /// Looks up one content area by page ID and dynamic area key. These records are cached
        /// under a string key rather than by ID.
        /// </summary>
        public DbRecords.DbPageContentArea ReadPageContentAreaByKey(int revCtrID, Elmetor.PosCore.DataStore.DbRecords.DbKey.PageID pageID, string dynamicAreaKey)
        {
            if (ReadPageContentAreaByKeyInterceptor != null)
            {
                return ReadPageContentAreaByKeyInterceptor.Invoke(revCtrID, pageID, dynamicAreaKey);
            }

            // The key joins the string forms of revCtrID, pageID and dynamicAreaKey with no
            // separator. A null dynamicAreaKey throws NullReferenceException here, before the try
            // block, so no operation result is reported.
            var cacheKey   = revCtrID.ToString() + pageID.ToString() + dynamicAreaKey.ToString();
            var failureKey = cacheKey + "FAILED";

            var dbRecordBase1 = FindCachedObjectByKey(typeof(DbRecords.DbPageContentArea), revCtrID, cacheKey) as DbRecords.DbPageContentArea;
            if (dbRecordBase1 != null) return dbRecordBase1;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPageContentArea;
            result.Function     = "ReadPageContentAreaByKey";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("pageID", (long)(int)pageID);
            result.Arguments.Add("dynamicAreaKey", dynamicAreaKey);

            // Both filter entries must match: PageID is passed as Int32 and DynamicAreaKey as
            // String.
            filter.Add("PageID", System.TypeCode.Int32, (int)pageID);
            filter.Add("DynamicAreaKey", System.TypeCode.String, dynamicAreaKey);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Both literals are nonempty, so indexMap always receives both names, in this order.
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            if ("<columnName>".Length > 0)      { indexMap.Add("<columnName>"); }
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            DbRecords.DbPageContentArea returnValue = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadOneRecordDirect("PAGE_CONTENT_AREA", hierStrucID, filter, indexMap); }
                else                   { match = m_DbDataStore.ReadOneRecord      ("PAGE_CONTENT_AREA", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE_CONTENT_AREA");

                if (match.Rows > 0)
                {
                    var row1 = new Elmetor.PosCore.DataStore.RawRecords.PAGE_CONTENT_AREA(match, 0);
                    returnValue = DbRecords.DbPageContentArea.Create(this, row1.PageContentAreaID, row1);
                    // The record is cached under cacheKey, which is the key the lookup at the top
                    // of the method uses.
                    AddCachedObjectByKey(typeof(DbRecords.DbPageContentArea), revCtrID, cacheKey, returnValue);
                }

                // A miss is reported as ObjectNotFound and is not cached, so each repeat of a
                // missing key reads the store.
                if (returnValue == null) ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE_CONTENT_AREA);
                else                    ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return returnValue;
        }

        /// <summary>
        /// Returns the page assignment for the revenue center's hierarchy. No store read happens
        /// here, and the record is built by Create.
        /// </summary>
        public DbRecords.DbPageAssignment ReadPageAssignment(int revCtrID)
        {
            if (ReadPageAssignmentInterceptor != null)
            {
                return ReadPageAssignmentInterceptor.Invoke(revCtrID);
            }

            // The hierarchy ID serves as both the cache ID and the record ID, so one assignment
            // object is kept per revenue center.
            var hierStrucID   = RevCtrID_To_HierStrucID(revCtrID);
            var dbRecordBase1 = FindCachedObjectById(typeof(DbRecords.DbPageAssignment), revCtrID, hierStrucID) as DbRecords.DbPageAssignment;
            if (dbRecordBase1 != null) return dbRecordBase1 as DbRecords.DbPageAssignment;

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPageAssignment;
            result.Function     = "ReadPageAssignment";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            DbRecords.DbPageAssignment returnValue = null;
            try
            {
                // Create receives hierStrucID as the ID and null in place of a raw record.
                returnValue = DbRecords.DbPageAssignment.Create(this, hierStrucID, null);
                AddCachedObjectById(typeof(DbRecords.DbPageAssignment), revCtrID, hierStrucID, returnValue);
                // Success is reported whenever Create and the cache add do not throw. This method
                // has no not-found case.
                ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            return returnValue;
        }

        /// <summary>
        /// Returns every page assignment condition for the revenue center's hierarchy and marks the
        /// type complete after a full read.
        /// </summary>
        public List<DbRecords.DbPageAssignmentCondition> ReadPageAssignmentConditionsByHS(int revCtrID)
        {
            if (ReadPageAssignmentConditionsByHSInterceptor != null)
            {
                return ReadPageAssignmentConditionsByHSInterceptor.Invoke(revCtrID);
            }

            // When a cached set exists, it is copied into a typed list, with each element cast to
            // the condition type.
            var cached = ReadAllRecords(typeof(DbRecords.DbPageAssignmentCondition), revCtrID) as List<DbRecords.DbRecordBase>;
            if (cached != null)
            {
                var list0 = new List<DbRecords.DbPageAssignmentCondition>(cached.Count);
                foreach (DbRecords.DbPageAssignmentCondition baseRec in cached) list0.Add(baseRec);
                return list0;
            }

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPageAssignmentCondition;
            result.Function     = "ReadPageAssignmentConditionsByHS";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            var list = new List<DbRecords.DbPageAssignmentCondition>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                // This read passes the hierarchy ID with an empty filter. Every row in this
                // revenue center's hierarchy is returned and cached under this revenue center.
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadRecordsDirect("PAGE_ASSIGNMENT_CONDITION", hierStrucID, filter, indexMap); }
                else                     { match = m_DbDataStore.ReadRecords      ("PAGE_ASSIGNMENT_CONDITION", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("PAGE_ASSIGNMENT_CONDITION");

                int primaryIndex = match.GetColIndexByName("PageAssignmentCondID");
                for (int row = 0; row < match.Rows; row++)
                {
                    long id = match.GetInt64(row, primaryIndex);
                    // A condition already cached under this ID is reused, so each ID maps to one
                    // object per revenue center.
                    var cached1 = FindCachedObjectById(typeof(DbRecords.DbPageAssignmentCondition), revCtrID, id) as DbRecords.DbPageAssignmentCondition;
                    if (cached1 != null) { list.Add(cached1); continue; }

                    var row_ = new Elmetor.PosCore.DataStore.RawRecords.PAGE_ASSIGNMENT_CONDITION(match, row);
                    var obj  = DbRecords.DbPageAssignmentCondition.Create(this, row_.PageAssignmentCondID, row_);
                    list.Add(obj);
                    AddCachedObjectById(typeof(DbRecords.DbPageAssignmentCondition), revCtrID, id, obj);
                }
                // As in ReadAllPages, a row that throws makes the catch return the partial list
                // and skips SetCacheComplete.
                ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); return list; }
            finally { ProcessOperationComplete(result); }

            SetCacheComplete(typeof(DbRecords.DbPageAssignmentCondition), revCtrID);
            return list;
        }

        /// <summary>
        /// Returns the system templates whose SystemTemplateType equals the given string. It uses
        /// the full cached set when there is one, and otherwise a filtered store read.
        /// </summary>
        public List<DbRecords.DbSystemTemplate> ReadSystemTemplateByType(int revCtrID, string systemTemplateType)
        {
            if (ReadSystemTemplateByTypeInterceptor != null)
            {
                return ReadSystemTemplateByTypeInterceptor.Invoke(revCtrID, systemTemplateType);
            }

            // exp repeats the store filter in memory and is used only on the cached path. The C#
            // string == compares ordinally and is case-sensitive.
            Func<DbRecords.DbSystemTemplate,bool> exp = x => x.SystemTemplateType == systemTemplateType;

            var cached = ReadAllRecords(typeof(DbRecords.DbSystemTemplate), revCtrID) as List<DbRecords.DbRecordBase>;
            if (cached != null)
            {
                // This cached branch uses as with a null check, so elements of another type are
                // skipped instead of throwing. The list has no preset capacity because the number
                // of matches is not known.
                var list0 = new List<DbRecords.DbSystemTemplate>();
                foreach (var baseRec in cached)
                {
                    var t = baseRec as DbRecords.DbSystemTemplate;
                    if (t != null && exp(t)) list0.Add(t);
                }
                return list0;
            }

            var result = AllocateResult();
            result.DbRecordType = DbRecordType.DbSystemTemplate;
            result.Function     = "ReadSystemTemplateByType";
            var filter   = new Elmetor.DataStore.DataStoreFilter();
            var indexMap = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("systemTemplateType", systemTemplateType);
            // The store read is filtered on SystemTemplateType, so it returns only rows of one
            // type.
            filter.Add("SystemTemplateType", System.TypeCode.String, systemTemplateType);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("SystemTemplateType".Length > 0){ indexMap.Add("SystemTemplateType"); }
            if ("<tableIndexString>".Length > 0){ indexMap.Add("<tableIndexString>"); }
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            var list = new List<DbRecords.DbSystemTemplate>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet match;
                if (_LiveDatabaseReads) { match = m_DbDataStore.ReadRecordsDirect("SYSTEM_TEMPLATE", hierStrucID, filter, indexMap); }
                else                     { match = m_DbDataStore.ReadRecords      ("SYSTEM_TEMPLATE", hierStrucID, filter, indexMap); }
                if (match == null) match = m_DbDataStore.EmptyBDS("SYSTEM_TEMPLATE");

                int primaryIndex = match.GetColIndexByName("SystemTemplateID");
                for (int row = 0; row < match.Rows; row++)
                {
                    long id = match.GetInt64(row, primaryIndex);
                    // A template already cached by ID is reused, so objects are shared with any
                    // earlier read of the same ID for this revenue center.
                    var cached1 = FindCachedObjectById(typeof(DbRecords.DbSystemTemplate), revCtrID, id) as DbRecords.DbSystemTemplate;
                    if (cached1 != null) { list.Add(cached1); continue; }

                    var row_ = new Elmetor.PosCore.DataStore.RawRecords.SYSTEM_TEMPLATE(match, row);
                    var obj  = DbRecords.DbSystemTemplate.Create(this, row_.SystemTemplateID, row_);
                    list.Add(obj);
                    AddCachedObjectById(typeof(DbRecords.DbSystemTemplate), revCtrID, id, obj);
                }
                // No SetCacheComplete follows. Here the cache is marked complete only after reads
                // with an empty filter, and this read returns one type only, so every call without
                // a full cached set reads the store.
                ProcessOperationSuccess();
            }
            catch (Exception e) { ProcessOperationException(result, e); }
            finally { ProcessOperationComplete(result); }

            // After an exception the list holds the rows handled before it and is returned the
            // same way as on success.
            return list;
        }
    }
}
