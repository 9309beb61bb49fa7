/*
 * Reads countsheet pages, countsheet groups and countsheet group detail rows for a revenue center
 * and turns them into shared record objects held in the client's object cache. Every reader first
 * hands the call to its interceptor delegate when one is set. Otherwise it tries the cache, and
 * only on a miss does it build a DataStoreResult and a DataStoreFilter and ask m_DbDataStore for
 * rows, using the Direct read variants when _LiveDatabaseReads is set. Decoded rows become Db
 * record objects through Create and are cached by record id. Each store access ends in one of
 * ProcessOperationSuccess, ProcessOperationFailure or ProcessOperationException, followed by
 * ProcessOperationComplete. The list readers return an in-memory filtered copy whenever
 * ReadAllRecords yields a list, and ReadAllCountsheetPages is the only reader here that calls
 * SetCacheComplete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.EGatewayDB;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using BinaryDataSet = Elmetor.EGatewayHandlerCommon.BinaryDataSet;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up one countsheet page by its object number within a revenue center. It returns
        /// null for object number 0, when no row matches, and when the read throws before a record
        /// is built. A cache hit by object number returns the cached instance without touching the
        /// store. A row read from the store is cached under its CmCountsheetPageID, not under the
        /// object number.
        /// </summary>
        public DbCountsheetPage ReadCountsheetPageByNum(
            int revCtrID, int objectNumber)
        {
            // A set interceptor replaces the whole lookup, including the zero check and the cache
            // probe below.
            if (ReadCountsheetPageByNumInterceptor != null)
                return ReadCountsheetPageByNumInterceptor(revCtrID,
                    objectNumber);
            // Object number 0 is answered with null before any result is allocated, so nothing is
            // logged or reported for it.
            if (0 == objectNumber)
                return null;
            DbCountsheetPage cachedValue =
                FindCachedObjectByObjectNumber(
                        typeof (DbCountsheetPage), revCtrID, objectNumber)
                    as DbCountsheetPage;
            if (cachedValue != null)
            {
                return cachedValue as DbCountsheetPage;
            }

            // The DataStoreResult collects the record type, function name and arguments, and it is
            // the object every later Process* call reports against.
            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetPage;
            dsresult.Function = "ReadCountsheetPageByNum";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);
            dsresult.Arguments.Add("objectNumber", objectNumber);


            // The filter is a single Int32 equality on ObjectNumber. dbOwner scopes the read to
            // the hierarchy structure id mapped from revCtrID.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            // The literal "ObjectNumber" always has a nonzero length, so the index list always
            // gets this entry. The empty-string test on the next line is always false, so the list
            // ends with exactly one name.
            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            // Accessor logging happens only when the logging level is above zero.
            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            DbCountsheetPage cmCountsheetPage = null;
            try
            {
                BinaryDataSet bds = null;
                // Both branches pass the same arguments and differ only in which store method
                // reads the record.
                if (_LiveDatabaseReads)
                {
                    bds =
                       m_DbDataStore.ReadOneRecordDirect(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadOneRecord(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                // A null dataset is swapped for an empty one, so the Rows test below treats it as
                // zero rows (not found) instead of dereferencing null.
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_PAGE.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // Only row 0 is decoded. If several rows matched, the rest are ignored.
                if (bds.Rows > 0)
                {
                    CM_COUNTSHEET_PAGE rawData =
                        new CM_COUNTSHEET_PAGE(bds, 0);

                    cmCountsheetPage = DbRecords.DbCountsheetPage.Create(
                        this, rawData.CmCountsheetPageID, rawData);

                    // The record is cached by its id under revCtrID. The id readers and list
                    // readers look it up by that key, so they will reuse this same instance.
                    AddCachedObjectById(typeof (DbCountsheetPage), revCtrID,
                        rawData.CmCountsheetPageID, cmCountsheetPage);
                }
                // A cmCountsheetPage that is still null here means zero rows, which is reported as
                // ObjectNotFound. The method then returns null.
                if (null == cmCountsheetPage)
                {
                    ProcessOperationFailure(dsresult,
                        DataStoreStatus.ObjectNotFound, null,
                        RawFileType.CM_COUNTSHEET_PAGE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Any exception from the read, row decoding, Create or caching is reported and
                // swallowed. The caller gets whatever cmCountsheetPage held at that point, which
                // is null unless the failure came after Create.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                // Runs on every path past the allocation: found, not found and exception.
                ProcessOperationComplete(dsresult);
            }
            return cmCountsheetPage;
        }


        /// <summary>
        /// Returns every countsheet page for a revenue center. If ReadAllRecords returns a list, it
        /// is copied into a typed list without touching the store. Otherwise all page rows for the
        /// owner are read, each resolved through the cache, and the type is then marked complete
        /// for revCtrID.
        /// </summary>
        public List<DbCountsheetPage> ReadAllCountsheetPages(int revCtrID)
        {
            if (ReadAllCountsheetPagesInterceptor != null)
                return ReadAllCountsheetPagesInterceptor(revCtrID);
        


            // A non-null answer here is treated as the full page set. Its foreach casts every
            // element to DbCountsheetPage, so the list must hold only pages or the cast throws.
            List<DbRecordBase> allRecords = ReadAllRecords(
                typeof(DbCountsheetPage), revCtrID);
            if (allRecords != null)
            {
                List<DbCountsheetPage> list =
                    new List<DbCountsheetPage>(allRecords.Count);
                foreach (DbCountsheetPage i in allRecords)
                {
                    list.Add(i);
                }
                return list;
            }
        
            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetPage;
            dsresult.Function = "ReadAllCountsheetPages";

            // The filter stays empty, so the read returns every page row for the owner.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);



            // dbOwner is the only scoping of this read, since the filter carries no conditions.
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            // As in the other readers, this leaves "ObjectNumber" as the only index name.
            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            List<DbCountsheetPage> resultList =
                new List<DbCountsheetPage>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds =
                       m_DbDataStore.ReadRecordsDirect(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadRecords(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_PAGE.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // The id column's index is looked up once by name and reused for each row.
                int fieldIndex_CmCountsheetPageId =
                    bds.GetColIndexByName("CmCountsheetPageID");
                for (int i = 0; i < bds.Rows; ++i)
                {

                    // The id is read before the row is decoded so the cache can be checked first.
                    // For example, with rows holding ids 5, 7 and 9 where only 7 is cached, 7's
                    // existing instance is reused and 5 and 9 are decoded, created and cached. The
                    // list keeps row order: 5, 7, 9.
                    long fieldValue_CmCountsheetPageId =
                        bds.GetInt64(i, fieldIndex_CmCountsheetPageId);
                    DbCountsheetPage cmCountsheetPage =
                        FindCachedObjectById(
                                typeof (DbCountsheetPage), revCtrID,
                                fieldValue_CmCountsheetPageId) 
                            as DbCountsheetPage;
                    // A cache hit skips decoding entirely, so callers share the instance already
                    // handed out.
                    if (cmCountsheetPage != null)
                    {
                        resultList.Add(cmCountsheetPage);
                        continue;
                    }


                    // A row is decoded only on a cache miss, using the row index i of the current
                    // loop pass.
                    CM_COUNTSHEET_PAGE rawData =
                        new CM_COUNTSHEET_PAGE(bds, i);

                    cmCountsheetPage = DbRecords.DbCountsheetPage.Create(
                        this, rawData.CmCountsheetPageID, rawData);

                    resultList.Add(cmCountsheetPage);

                    // The cache key is the id read from the column, which the created record also
                    // received through rawData.CmCountsheetPageID.
                    AddCachedObjectById(typeof (DbCountsheetPage), revCtrID,
                        fieldValue_CmCountsheetPageId, cmCountsheetPage);
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(dsresult, e);
                // The list may hold the pages built before the failure. The finally block still
                // runs before this return.
                return resultList;
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            // This runs after the finally block, only on success (the catch above returns early).
            // It marks the whole page set for this revenue center as loaded. The
            // filtered readers go straight to the in-memory list whenever ReadAllRecords returns
            // non-null.
            SetCacheComplete(typeof (DbCountsheetPage), revCtrID);
            return resultList;
        }


        /// <summary>
        /// Returns the pages belonging to one countsheet. When ReadAllRecords yields a list, pages
        /// are picked from it by comparing CmCountsheetID. Otherwise only rows whose CmCountsheetID
        /// matches are read. This reader never marks the cache complete.
        /// </summary>
        public List<DbCountsheetPage> ReadCountsheetPagesByID(int revCtrID,
            CmCountSheetID cmCountsheetId)
        {
            if (ReadCountsheetPagesByIDInterceptor != null)
                return
                    ReadCountsheetPagesByIDInterceptor(revCtrID,
                        cmCountsheetId);
            // Both ids are compared as long values, and the same predicate serves only the
            // in-memory path.
            Func<DbCountsheetPage, bool> fnFilterFunction =
                x => (long) x.CmCountsheetID == (long) cmCountsheetId;
            List<DbRecordBase> allRecords = ReadAllRecords(
                typeof(DbCountsheetPage), revCtrID);
            if (allRecords != null)
            {
                List<DbCountsheetPage> list =
                    new List<DbCountsheetPage>();
                foreach (DbRecordBase i in allRecords)
                {
                    // The as-cast skips entries of another type instead of throwing, unlike the
                    // copy loop in ReadAllCountsheetPages.
                    DbCountsheetPage tmp = i as DbCountsheetPage;
                    if (tmp != null && fnFilterFunction(tmp))
                    {
                        list.Add(tmp);
                    }
                }
                return list;
            }
        
            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetPage;
            dsresult.Function = "ReadCountsheetPagesByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);
            // The countsheet id is recorded as a long, the same type used in the filter.
            dsresult.Arguments.Add("cmCountsheetId", (long) cmCountsheetId);


            // An Int64 equality filter on CmCountsheetID restricts the read to one countsheet's
            // pages within the owner.
            filter.Add("CmCountsheetID", TypeCode.Int64, (long) cmCountsheetId);
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            List<DbCountsheetPage> resultList =
                new List<DbCountsheetPage>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds =
                       m_DbDataStore.ReadRecordsDirect(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadRecords(
                            RawFileType.CM_COUNTSHEET_PAGE.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_PAGE.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                int fieldIndex_CmCountsheetPageId =
                    bds.GetColIndexByName("CmCountsheetPageID");
                for (int i = 0; i < bds.Rows; ++i)
                {

                    // As in ReadAllCountsheetPages, a page already in the cache is reused, so a
                    // page fetched earlier by number or by this reader is returned as the same
                    // object.
                    long fieldValue_CmCountsheetPageId =
                        bds.GetInt64(i, fieldIndex_CmCountsheetPageId);
                    DbCountsheetPage cmCountsheetPage =
                        FindCachedObjectById(
                                typeof (DbCountsheetPage), revCtrID,
                                fieldValue_CmCountsheetPageId) 
                            as DbCountsheetPage;
                    if (cmCountsheetPage != null)
                    {
                        resultList.Add(cmCountsheetPage);
                        continue;
                    }


                    CM_COUNTSHEET_PAGE rawData =
                        new CM_COUNTSHEET_PAGE(bds, i);

                    cmCountsheetPage = DbRecords.DbCountsheetPage.Create(
                        this, rawData.CmCountsheetPageID, rawData);

                    resultList.Add(cmCountsheetPage);

                    // New pages are cached by id but not marked complete, so a later
                    // ReadAllCountsheetPages still reads the store.
                    AddCachedObjectById(typeof (DbCountsheetPage), revCtrID,
                        fieldValue_CmCountsheetPageId, cmCountsheetPage);
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // There is no early return on failure, so the list built so far is returned by the
                // shared return after the finally block.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            return resultList;
        }


        
        /// <summary>
        /// Fetches one countsheet group by id. The cache key uses revCtrID, but the store read
        /// carries only the id filter, with no owner and no index list.
        /// </summary>
        public DbCountsheetGroup ReadCountsheetGroupByID(int revCtrID,
            CmCountsheetGroupID cmCountsheetGroupID)
        {
            if (ReadCountsheetGroupByIDInterceptor != null)
                return
                    ReadCountsheetGroupByIDInterceptor(0,
                        cmCountsheetGroupID);

            // The cache is probed by id under revCtrID, the same key that the group list readers
            // fill.
            DbCountsheetGroup cachedValue =
                FindCachedObjectById(
                        typeof (DbCountsheetGroup), revCtrID,
                        (long) cmCountsheetGroupID) 
                    as DbCountsheetGroup;
            if (cachedValue != null)
            {
                return cachedValue;
            }

            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetGroup;
            dsresult.Function = "ReadCountsheetGroupByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            // The recorded arguments hold only the group id. revCtrID does not appear in them.
            dsresult.Arguments.Add("cmCountsheetGroupID",
                (long) cmCountsheetGroupID);


            // The id filter alone selects the row. The read overloads below take just the file
            // type and the filter.
            filter.Add("CmCountsheetGroupID", TypeCode.Int64,
                (long) cmCountsheetGroupID);


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            DbCountsheetGroup cmCountsheetGroup = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds =
                       m_DbDataStore.ReadOneRecordDirect(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), filter);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadOneRecord(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), filter);
                }
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_GROUP.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // Only the first row is used. It is cached under revCtrID even though the read was
                // not scoped by it.
                if (bds.Rows > 0)
                {
                    CM_COUNTSHEET_GROUP rawData =
                        new CM_COUNTSHEET_GROUP(bds, 0);

                    cmCountsheetGroup = DbRecords.DbCountsheetGroup.Create(
                        this, rawData.CmCountsheetGroupID, rawData);

                    AddCachedObjectById(typeof (DbCountsheetGroup),
                        revCtrID, rawData.CmCountsheetGroupID,
                        cmCountsheetGroup);
                }
                // No row means a null group, which is reported as ObjectNotFound and returned as
                // null.
                if (null == cmCountsheetGroup)
                {
                    ProcessOperationFailure(dsresult,
                        DataStoreStatus.ObjectNotFound, null,
                        RawFileType.CM_COUNTSHEET_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Exceptions are reported and swallowed, and the method returns the group built so
                // far, usually null.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            return cmCountsheetGroup;
        }

        /// <summary>
        /// This is the group counterpart of ReadCountsheetPageByNum: zero gives null, a cache hit
        /// by object number is returned, and otherwise one row is read under the revenue center's
        /// owner and cached by group id.
        /// </summary>
        public DbCountsheetGroup ReadCountsheetGroupByNum(
            int revCtrID, int objectNumber)
        {
            if (ReadCountsheetGroupByNumInterceptor != null)
                return ReadCountsheetGroupByNumInterceptor(revCtrID,
                    objectNumber);
            // Object number 0 returns null before any result is allocated or logged.
            if (0 == objectNumber)
                return null;
            DbCountsheetGroup cachedValue =
                FindCachedObjectByObjectNumber(
                        typeof (DbCountsheetGroup), revCtrID, objectNumber)
                    as DbCountsheetGroup;
            if (cachedValue != null)
            {
                return cachedValue as DbCountsheetGroup;
            }

            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetGroup;
            dsresult.Function = "ReadCountsheetGroupByNum";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);
            dsresult.Arguments.Add("objectNumber", objectNumber);


            // The filter is an Int32 equality on ObjectNumber, scoped by dbOwner from the revenue
            // center mapping.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            DbCountsheetGroup cmCountsheetGroup = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds =
                       m_DbDataStore.ReadOneRecordDirect(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadOneRecord(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                // An empty dataset in place of null turns a missing result into the not-found
                // path.
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_GROUP.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // Only row 0 becomes the returned group. It is cached by its CmCountsheetGroupID.
                if (bds.Rows > 0)
                {
                    CM_COUNTSHEET_GROUP rawData =
                        new CM_COUNTSHEET_GROUP(bds, 0);

                    cmCountsheetGroup = DbRecords.DbCountsheetGroup.Create(
                        this, rawData.CmCountsheetGroupID, rawData);

                    AddCachedObjectById(typeof (DbCountsheetGroup), revCtrID,
                        rawData.CmCountsheetGroupID, cmCountsheetGroup);
                }
                // Zero rows are reported as ObjectNotFound and the method returns null.
                if (null == cmCountsheetGroup)
                {
                    ProcessOperationFailure(dsresult,
                        DataStoreStatus.ObjectNotFound, null,
                        RawFileType.CM_COUNTSHEET_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The exception is reported and the method falls through to return
                // cmCountsheetGroup.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            return cmCountsheetGroup;
        }




        /// <summary>
        /// Returns the groups of one countsheet, whose id comes in as a plain long. It filters a
        /// ReadAllRecords list when one is returned, and otherwise reads matching rows and resolves
        /// each through the cache by group id.
        /// </summary>
        public List<DbCountsheetGroup> ReadCountsheetGroups(int revCtrID,
            long cmCountsheetId)
        {
            if (ReadCountsheetGroupsInterceptor != null)
                return ReadCountsheetGroupsInterceptor(revCtrID,
                    cmCountsheetId);
            // CmCountsheetID is compared as a long against the argument. This predicate is used
            // only on the in-memory path.
            Func<DbCountsheetGroup, bool> fnFilterFunction =
                x => (long) x.CmCountsheetID == (long) cmCountsheetId;
            List<DbRecordBase> allRecords = ReadAllRecords(
                typeof(DbCountsheetGroup), revCtrID);
            if (allRecords != null)
            {
                List<DbCountsheetGroup> list =
                    new List<DbCountsheetGroup>();
                foreach (DbRecordBase i in allRecords)
                {
                    // Entries that are not DbCountsheetGroup are skipped by the as-cast.
                    DbCountsheetGroup tmp = i as DbCountsheetGroup;
                    if (tmp != null && fnFilterFunction(tmp))
                    {
                        list.Add(tmp);
                    }
                }
                return list;
            }
        
            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetGroup;
            dsresult.Function = "ReadCountsheetGroups";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);
            dsresult.Arguments.Add("cmCountsheetId", cmCountsheetId);


            // The store-side filter is the Int64 equality on CmCountsheetID, scoped by dbOwner.
            filter.Add("CmCountsheetID", TypeCode.Int64, cmCountsheetId);
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            List<DbCountsheetGroup> resultList =
                new List<DbCountsheetGroup>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds =
                       m_DbDataStore.ReadRecordsDirect(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadRecords(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_GROUP.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // The group id column index is resolved once, and each row's id is then read with
                // GetInt64.
                int fieldIndex_CmCountsheetGroupId =
                    bds.GetColIndexByName("CmCountsheetGroupID");
                for (int i = 0; i < bds.Rows; ++i)
                {

                    long fieldValue_CmCountsheetGroupId =
                        bds.GetInt64(i, fieldIndex_CmCountsheetGroupId);
                    // A cached group with the row's id is reused as is, and the row is not
                    // decoded.
                    DbCountsheetGroup cmCountsheetGroup =
                        FindCachedObjectById(
                                typeof (DbCountsheetGroup), revCtrID,
                                fieldValue_CmCountsheetGroupId) 
                            as DbCountsheetGroup;
                    if (cmCountsheetGroup != null)
                    {
                        resultList.Add(cmCountsheetGroup);
                        continue;
                    }


                    // On a miss, row i is decoded, created, appended in row order and cached under
                    // revCtrID.
                    CM_COUNTSHEET_GROUP rawData =
                        new CM_COUNTSHEET_GROUP(bds, i);

                    cmCountsheetGroup = DbRecords.DbCountsheetGroup.Create(
                        this, rawData.CmCountsheetGroupID, rawData);

                    resultList.Add(cmCountsheetGroup);

                    AddCachedObjectById(typeof (DbCountsheetGroup), revCtrID,
                        fieldValue_CmCountsheetGroupId, cmCountsheetGroup);
                }
                // Success is reported even when no rows matched, so an empty list is a normal
                // result.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // On failure the partial list is returned after ProcessOperationComplete runs.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            return resultList;
        }


        /// <summary>
        /// Returns the groups placed on one countsheet page. It has the same shape as
        /// ReadCountsheetGroups but matches on CmCountsheetPageID instead of the countsheet id.
        /// </summary>
        public List<DbCountsheetGroup> ReadCountsheetGroupsByPageID(
            int revCtrID, CmCountsheetPageID cmCountsheetPageId)
        {
            if (ReadCountsheetGroupsByPageIDInterceptor != null)
                return
                    ReadCountsheetGroupsByPageIDInterceptor(revCtrID,
                        cmCountsheetPageId);
            // Page ids are compared as long values on the in-memory path.
            Func<DbCountsheetGroup, bool> fnFilterFunction =
                x => (long) x.CmCountsheetPageID == (long) cmCountsheetPageId;
            List<DbRecordBase> allRecords = ReadAllRecords(
                typeof(DbCountsheetGroup), revCtrID);
            if (allRecords != null)
            {
                List<DbCountsheetGroup> list =
                    new List<DbCountsheetGroup>();
                foreach (DbRecordBase i in allRecords)
                {
                    DbCountsheetGroup tmp = i as DbCountsheetGroup;
                    if (tmp != null && fnFilterFunction(tmp))
                    {
                        list.Add(tmp);
                    }
                }
                return list;
            }
        
            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetGroup;
            dsresult.Function = "ReadCountsheetGroupsByPageID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("revCtrID", revCtrID);
            dsresult.Arguments.Add("cmCountsheetPageId", (long) cmCountsheetPageId);


            // The page id is filtered as Int64, matching the long value logged in the arguments.
            filter.Add("CmCountsheetPageID", TypeCode.Int64,
                (long) cmCountsheetPageId);
            long dbOwner = (long) RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) cachedIndexTypeName.Add("ObjectNumber");
            if ("".Length > 0) cachedIndexTypeName.Add("");


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            List<DbCountsheetGroup> resultList =
                new List<DbCountsheetGroup>();
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                   bds =
                       m_DbDataStore.ReadRecordsDirect(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadRecords(
                            RawFileType.CM_COUNTSHEET_GROUP.ToString(), dbOwner, filter,
                            cachedIndexTypeName);
                }
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_GROUP.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // The rows are keyed by CmCountsheetGroupID, so groups shared with
                // ReadCountsheetGroups resolve to the same cached objects.
                int fieldIndex_CmCountsheetGroupId =
                    bds.GetColIndexByName("CmCountsheetGroupID");
                for (int i = 0; i < bds.Rows; ++i)
                {

                    long fieldValue_CmCountsheetGroupId =
                        bds.GetInt64(i, fieldIndex_CmCountsheetGroupId);
                    DbCountsheetGroup cmCountsheetGroup =
                        FindCachedObjectById(
                                typeof (DbCountsheetGroup), revCtrID,
                                fieldValue_CmCountsheetGroupId) 
                            as DbCountsheetGroup;
                    // A hit reuses the cached group and continues with the next row.
                    if (cmCountsheetGroup != null)
                    {
                        resultList.Add(cmCountsheetGroup);
                        continue;
                    }


                    CM_COUNTSHEET_GROUP rawData =
                        new CM_COUNTSHEET_GROUP(bds, i);

                    cmCountsheetGroup = DbRecords.DbCountsheetGroup.Create(
                        this, rawData.CmCountsheetGroupID, rawData);

                    resultList.Add(cmCountsheetGroup);

                    // A newly created group is cached by the id read from the row, so later id
                    // lookups for this revenue center find it.
                    AddCachedObjectById(typeof (DbCountsheetGroup), revCtrID,
                        fieldValue_CmCountsheetGroupId, cmCountsheetGroup);
                }
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // An exception leaves resultList with the groups added so far, and that list is
                // returned.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                ProcessOperationComplete(dsresult);
            }
            return resultList;
        }


        /// <summary>
        /// Fetches one countsheet group detail row by its CmCountsheetGroupDetailID and wraps it in
        /// a DbCountsheetGroupItems record. It checks the cache under revCtrID, and the store read
        /// is filtered by id only, without an owner.
        /// </summary>
        public DbCountsheetGroupItems ReadCounsheetGroupItemByID(
            int revCtrID, CmCountsheetGroupDetailID cmCountsheetGroupDetailID)
        {
            if (ReadCounsheetGroupItemByIDInterceptor != null)
                return
                    ReadCounsheetGroupItemByIDInterceptor(0,
                        cmCountsheetGroupDetailID);

            // The cache lookup uses the detail id as a long, under revCtrID.
            DbCountsheetGroupItems cachedValue =
                FindCachedObjectById(
                        typeof (DbCountsheetGroupItems), revCtrID,
                        (long) cmCountsheetGroupDetailID) 
                    as DbCountsheetGroupItems;
            if (cachedValue != null)
            {
                return cachedValue;
            }

            DataStoreResult dsresult = AllocateResult();
            dsresult.DbRecordType = DbRecordType.DbCountsheetGroupItems;
            dsresult.Function = "ReadCounsheetGroupItemByID";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> cachedIndexTypeName = new List<string>();

            dsresult.Arguments.Add("cmCountsheetGroupDetailID",
                (long) cmCountsheetGroupDetailID);


            // An Int64 equality on the detail id is the only selection, and the read overloads
            // below take no owner.
            filter.Add("CmCountsheetGroupDetailID", TypeCode.Int64,
                (long) cmCountsheetGroupDetailID);


            if (m_AccessorLoggingLevel > 0) LogAccessor(dsresult);
            DbCountsheetGroupItems cmCountsheetGroupDetail = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds =
                       m_DbDataStore.ReadOneRecordDirect(
                            RawFileType.CM_COUNTSHEET_GROUP_DETAIL.ToString(), filter);
                }
                else
                {
                    bds =
                        m_DbDataStore.ReadOneRecord(
                            RawFileType.CM_COUNTSHEET_GROUP_DETAIL.ToString(), filter);
                }
                // An empty dataset in place of null lets zero rows flow into the not-found report.
                if (null == bds) bds = m_DbDataStore.EmptyBDS(RawFileType.CM_COUNTSHEET_GROUP_DETAIL.ToString());
                Debug.Assert(null != bds, "BinaryDataSet is null");

                // Only the first row is wrapped and cached. Any further matches are ignored.
                if (bds.Rows > 0)
                {
                    CM_COUNTSHEET_GROUP_DETAIL rawData =
                        new CM_COUNTSHEET_GROUP_DETAIL(bds, 0);

                    cmCountsheetGroupDetail =
                        DbRecords.DbCountsheetGroupItems.Create(this,
                            rawData.CmCountsheetGroupDetailID, rawData);

                    AddCachedObjectById(typeof (DbCountsheetGroupItems),
                        revCtrID, rawData.CmCountsheetGroupDetailID,
                        cmCountsheetGroupDetail);
                }
                // A null detail record is reported as ObjectNotFound, and null is returned.
                if (null == cmCountsheetGroupDetail)
                {
                    ProcessOperationFailure(dsresult,
                        DataStoreStatus.ObjectNotFound, null,
                        RawFileType.CM_COUNTSHEET_GROUP_DETAIL);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Exceptions are reported and swallowed, and the caller receives whatever record
                // was built before the failure.
                ProcessOperationException(dsresult, e);
            }
            finally
            {
                // The result is completed on every path, whether found, not found or failed.
                ProcessOperationComplete(dsresult);
            }
            return cmCountsheetGroupDetail;
        }
    }
}
