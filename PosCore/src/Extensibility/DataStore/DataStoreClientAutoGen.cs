/*
 * Reads count-sheet pages, count-sheet groups, group detail items and cash-count thresholds from
 * the data store and returns them as Db record objects built by per-type factories. Every reader
 * follows the same sequence: an optional interceptor delegate may answer in place of the store, a
 * DataStoreResult records the function name and arguments, a DataStoreFilter is built, and the
 * read is sent to m_DbDataStore in its Direct or standard form depending on _LiveDatabaseReads.
 * Each returned row is wrapped in a raw record and passed to a factory. ProcessOperationSuccess,
 * ProcessOperationFailure or ProcessOperationException is then reported, and
 * ProcessOperationComplete runs last in a finally block.
 */
using System;
using System.Collections.Generic;

using Elmetor.PosCore;
using Elmetor.PosCore.Diagnostics;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.POSCore.DiagnosticMetrics;

using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        #region Public Methods

        /// <summary>
        /// Looks up one count-sheet page by its key alone, with no hierarchy scope, so the
        /// two-argument ReadOneRecord overload is used. It returns the built page, or null when no
        /// row matches, in which case ObjectNotFound is reported through ProcessOperationFailure.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage ReadCountsheetPageByID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageID)
        {
            // When an interceptor is installed it answers the call, and none of the steps below
            // run: no DataStoreResult is allocated, nothing is logged, and no completion is
            // reported. The interceptor is given 0 as its first argument.
            if (this.ReadCountsheetPageByIDInterceptor != null) return this.ReadCountsheetPageByIDInterceptor(0, cmCountsheetPageID);
            // The DataStoreResult allocated here carries the record type, function name and
            // arguments, and every Process* call below receives it. It must therefore exist before
            // the try block.
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetPage;
            theResult.Function = "ReadCountsheetPageByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            // Arguments are added before LogAccessor runs, so the accessor log shows the key that
            // was requested.
            theResult.Arguments.Add("cmCountsheetPageID", cmCountsheetPageID);

            // The strongly typed key is cast to long so that its value matches the Int64 type
            // declared for the CmCountsheetPageID filter column.
            filter.Add("CmCountsheetPageID", System.TypeCode.Int64, (long)cmCountsheetPageID);

            // Accessor logging happens once per call, before the read starts. At level 0 or below
            // it is skipped.
            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage result = null;
            try
            {
                BinaryDataSet bdsData = null;
                // The true branch calls the Direct form of the read and the false branch calls the
                // standard form. Both take the same table name and filter, and both return a
                // BinaryDataSet.
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_PAGE", filter);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_PAGE", filter);

                // If the store returns null, it is replaced with an empty data set for the same
                // table. The Rows check below can then treat "no data" and "no match" the same way
                // and needs no separate null branch.
                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_PAGE");
                // Only row 0 is read. If more than one row matched, the later rows are ignored.
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE(bdsData, 0);

                    // The factory receives this client, the page ID read back from the raw row
                    // rather than the argument, and the raw record. The returned object's key
                    // therefore comes from the stored data.
                    result = DbCountsheetPageFactory.Create(this, rawRecord.CmCountsheetPageID, rawRecord);
                }

                // A null result means either that the data set was empty or that the factory
                // returned null. Both cases are reported as ObjectNotFound for the
                // CM_COUNTSHEET_PAGE raw file type.
                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_PAGE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Any exception from the read, the raw-record constructor or the factory is passed
                // to ProcessOperationException. If that call returns instead of throwing, this
                // method returns the current value of result, which is null unless the factory had
                // already returned.
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                // Runs after success, after a not-found failure and after an exception alike, so
                // every call that passed the interceptor check closes its DataStoreResult here.
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage)result;
        }

        /// <summary>
        /// Finds one count-sheet page by its object number inside the hierarchy that revCtrID maps
        /// to. It returns null and reports ObjectNotFound when no row matches.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage ReadCountsheetPageByNum(int revCtrID, int objectNumber)
        {
            // Unlike the by-ID readers, this interceptor receives the caller's revCtrID unchanged.
            if (this.ReadCountsheetPageByNumInterceptor != null) return this.ReadCountsheetPageByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetPage;
            theResult.Function = "ReadCountsheetPageByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("objectNumber", objectNumber);

            // The object number is filtered as Int32. Key-based filters in this class use Int64
            // instead.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);


            // The hierStrucID derived from revCtrID is passed as a separate argument to the
            // four-argument read overloads, and it limits the read to that hierarchy. For example,
            // two revenue centres that map to different hierStrucID values can each own a page
            // with object number 5, and only the one in the mapped hierarchy is found.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            // The literal here is non-empty, so ObjectNumber is always added as the sort key. When
            // several rows match, row 0 taken below is the first one in ObjectNumber order.
            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage result = null;
            try
            {
                BinaryDataSet bdsData = null;
                // Both branches pass the same hierarchy ID, filter and sort list. Only the Direct
                // or standard form of the call differs.
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_PAGE");
                // As in the by-ID reader, a null data set has already been replaced with an empty
                // one, so zero rows leads straight to the not-found branch.
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE(bdsData, 0);

                    result = DbCountsheetPageFactory.Create(this, rawRecord.CmCountsheetPageID, rawRecord);
                }

                // A missing page is reported as ObjectNotFound and null is returned. Callers must
                // check for null instead of expecting an exception.
                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_PAGE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage)result;
        }

        /// <summary>
        /// Returns every count-sheet page in the hierarchy that revCtrID maps to, ordered by
        /// ObjectNumber. The filter is empty, so the hierarchy ID is the only restriction.
        /// </summary>
        public List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage> ReadAllCountsheetPages(int revCtrID)
        {
            // An installed interceptor returns its own list, and the store, the logging and the
            // operation reporting are all bypassed.
            if (this.ReadAllCountsheetPagesInterceptor != null) return this.ReadAllCountsheetPagesInterceptor(revCtrID);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetPage;
            theResult.Function = "ReadAllCountsheetPages";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);


            // Nothing is added to the filter in this method, so this hierarchy ID alone decides
            // which pages are read.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage> result = null;
            try
            {
                // The list is created inside the try block. A read that finds no rows returns an
                // empty list rather than null, and the empty case is still reported as success.
                result = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecords("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_PAGE");
                // Each row index from 0 to Rows - 1 becomes its own raw record over the shared
                // data set. For example, a data set with 3 rows produces pages built from rows 0,
                // 1 and 2, in the order the store returned them.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE(bdsData, i);

                    result.Add(DbCountsheetPageFactory.Create(this, rawRecord.CmCountsheetPageID, rawRecord));
                }
                // List readers never call ProcessOperationFailure. Zero rows is a normal outcome
                // for them, not an ObjectNotFound.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // If a later row throws, the pages already added stay in the list. When
                // ProcessOperationException returns instead of throwing, the caller receives that
                // partial list.
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            // The list is returned after ProcessOperationComplete has run. It is null only if the
            // exception came before the list was created.
            return result;
        }

        /// <summary>
        /// Returns the pages that belong to one count sheet inside the mapped hierarchy, sorted by
        /// ObjectNumber. It works like ReadAllCountsheetPages but with a CmCountsheetID filter
        /// added.
        /// </summary>
        public List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage> ReadCountsheetPagesByID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountSheetID cmCountsheetId)
        {
            if (this.ReadCountsheetPagesByIDInterceptor != null) return this.ReadCountsheetPagesByIDInterceptor(revCtrID, cmCountsheetId);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetPage;
            theResult.Function = "ReadCountsheetPagesByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("cmCountsheetId", cmCountsheetId);

            // The CmCountSheetID key is cast to long for the Int64 CmCountsheetID column. Both
            // this filter and the hierarchy ID restrict the rows returned.
            filter.Add("CmCountsheetID", System.TypeCode.Int64, (long)cmCountsheetId);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage> result = null;
            try
            {
                result = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetPage>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecords("CM_COUNTSHEET_PAGE", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_PAGE");
                // Each matching row becomes one page, so a count sheet with no pages produces an
                // empty list and a success report.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE(bdsData, i);

                    result.Add(DbCountsheetPageFactory.Create(this, rawRecord.CmCountsheetPageID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return result;
        }

        /// <summary>
        /// Looks up a single count-sheet group by its key against CM_COUNTSHEET_GROUP, with no
        /// hierarchy scope. It returns null after reporting ObjectNotFound when no row matches.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup ReadCountsheetGroupByID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupID)
        {
            if (this.ReadCountsheetGroupByIDInterceptor != null) return this.ReadCountsheetGroupByIDInterceptor(0, cmCountsheetGroupID);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroup;
            theResult.Function = "ReadCountsheetGroupByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("cmCountsheetGroupID", cmCountsheetGroupID);

            // The group key is cast to long to match the Int64 filter column.
            filter.Add("CmCountsheetGroupID", System.TypeCode.Int64, (long)cmCountsheetGroupID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup result = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_GROUP", filter);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_GROUP", filter);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP");
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP(bdsData, 0);

                    result = DbCountsheetGroupFactory.Create(this, rawRecord.CmCountsheetGroupID, rawRecord);
                }

                // Only not-found is reported as a failure here. Exceptions take the catch path,
                // and the raw file type reported is CM_COUNTSHEET_GROUP.
                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_GROUP);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup)result;
        }

        /// <summary>
        /// Finds one count-sheet group by object number within the hierarchy mapped from revCtrID.
        /// Like the page version, it takes the first row in ObjectNumber order.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup ReadCountsheetGroupByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadCountsheetGroupByNumInterceptor != null) return this.ReadCountsheetGroupByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroup;
            theResult.Function = "ReadCountsheetGroupByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("objectNumber", objectNumber);

            // The object number is an Int32 filter combined with the hierStrucID scope below. A
            // number that exists only in another hierarchy reads as not found.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup result = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP");
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP(bdsData, 0);

                    result = DbCountsheetGroupFactory.Create(this, rawRecord.CmCountsheetGroupID, rawRecord);
                }

                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_GROUP);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup)result;
        }

        /// <summary>
        /// Returns the groups of one count sheet, sorted by ObjectNumber. The count-sheet ID
        /// arrives here as a plain long, not as a DbKey type.
        /// </summary>
        public List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup> ReadCountsheetGroups(int revCtrID, long cmCountsheetId)
        {
            if (this.ReadCountsheetGroupsInterceptor != null) return this.ReadCountsheetGroupsInterceptor(revCtrID, cmCountsheetId);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroup;
            theResult.Function = "ReadCountsheetGroups";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("cmCountsheetId", cmCountsheetId);

            // The long argument goes into the Int64 filter without a cast, because it is already
            // the column's type.
            filter.Add("CmCountsheetID", System.TypeCode.Int64, cmCountsheetId);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup> result = null;
            try
            {
                result = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecords("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP");
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP(bdsData, i);

                    result.Add(DbCountsheetGroupFactory.Create(this, rawRecord.CmCountsheetGroupID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return result;
        }

        /// <summary>
        /// Returns the groups on one count-sheet page within the mapped hierarchy, ordered by
        /// ObjectNumber. The result is an empty list when the page has no groups.
        /// </summary>
        public List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup> ReadCountsheetGroupsByPageID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageId)
        {
            if (this.ReadCountsheetGroupsByPageIDInterceptor != null) return this.ReadCountsheetGroupsByPageIDInterceptor(revCtrID, cmCountsheetPageId);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroup;
            theResult.Function = "ReadCountsheetGroupsByPageID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("cmCountsheetPageId", cmCountsheetPageId);

            // The filter uses the page key, not a count-sheet key, so this reader and
            // ReadCountsheetGroups select the same table through different parent columns.
            filter.Add("CmCountsheetPageID", System.TypeCode.Int64, (long)cmCountsheetPageId);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup> result = null;
            try
            {
                result = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroup>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecords("CM_COUNTSHEET_GROUP", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP");
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP(bdsData, i);

                    result.Add(DbCountsheetGroupFactory.Create(this, rawRecord.CmCountsheetGroupID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return result;
        }

        /// <summary>
        /// Reads a single group detail row by its key from CM_COUNTSHEET_GROUP_DETAIL and wraps it
        /// as DbCountsheetGroupItems. It returns null and reports ObjectNotFound when the key
        /// matches nothing.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems ReadCountsheetGroupItemByID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountsheetGroupDetailID cmCountsheetGroupDetailID)
        {
            if (this.ReadCountsheetGroupItemByIDInterceptor != null) return this.ReadCountsheetGroupItemByIDInterceptor(0, cmCountsheetGroupDetailID);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroupItems;
            theResult.Function = "ReadCountsheetGroupItemByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("cmCountsheetGroupDetailID", cmCountsheetGroupDetailID);

            // The detail key is cast to long for the Int64 CmCountsheetGroupDetailID column.
            filter.Add("CmCountsheetGroupDetailID", System.TypeCode.Int64, (long)cmCountsheetGroupDetailID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems result = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET_GROUP_DETAIL", filter);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_GROUP_DETAIL", filter);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP_DETAIL");
                // At most row 0 is used. The result stays null when the data set is empty, which
                // then triggers the not-found report.
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL(bdsData, 0);

                    result = DbCountsheetGroupItemsFactory.Create(this, rawRecord.CmCountsheetGroupDetailID, rawRecord);
                }

                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET_GROUP_DETAIL);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems)result;
        }

        /// <summary>
        /// Returns all detail items of one count-sheet group within the mapped hierarchy, sorted by
        /// ObjectNumber. A group with no items yields an empty list.
        /// </summary>
        public List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems> ReadCountsheetGroupItems(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupId)
        {
            if (this.ReadCountsheetGroupItemsInterceptor != null) return this.ReadCountsheetGroupItemsInterceptor(revCtrID, cmCountsheetGroupId);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCountsheetGroupItems;
            theResult.Function = "ReadCountsheetGroupItems";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("revCtrID", revCtrID);
            theResult.Arguments.Add("cmCountsheetGroupId", cmCountsheetGroupId);

            // Filtering on CmCountsheetGroupID ties the returned items to a single parent group.
            filter.Add("CmCountsheetGroupID", System.TypeCode.Int64, (long)cmCountsheetGroupId);


            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);


            if ("ObjectNumber".Length > 0)
                sortFieldNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems> result = null;
            try
            {
                result = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCountsheetGroupItems>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_GROUP_DETAIL", hierStrucID, filter, sortFieldNames);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadRecords("CM_COUNTSHEET_GROUP_DETAIL", hierStrucID, filter, sortFieldNames);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP_DETAIL");
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL(bdsData, i);

                    // Each item's key comes from its own row's CmCountsheetGroupDetailID, not from
                    // the group ID used in the filter.
                    result.Add(DbCountsheetGroupItemsFactory.Create(this, rawRecord.CmCountsheetGroupDetailID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            return result;
        }

        /// <summary>
        /// Reads one cash-count threshold by key from CM_CASH_COUNT_THRESHOLD without hierarchy
        /// scope. It follows the same single-record path as the other by-ID readers and returns
        /// null when nothing matches.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCmCashCountThreshold ReadCmCashCountThresholdByID(int revCtrID, Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.CmCashCountThresholdID cmCashCountThresholdID)
        {
            if (this.ReadCmCashCountThresholdByIDInterceptor != null) return this.ReadCmCashCountThresholdByIDInterceptor(0, cmCashCountThresholdID);
            DataStoreResult theResult = AllocateResult();
            theResult.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCmCashCountThreshold;
            theResult.Function = "ReadCmCashCountThresholdByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortFieldNames = new List<string>();
            theResult.Arguments.Add("cmCashCountThresholdID", cmCashCountThresholdID);

            // The threshold key is cast to long so that it matches the Int64 filter type.
            filter.Add("CmCashCountThresholdID", System.TypeCode.Int64, (long)cmCashCountThresholdID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor((DataStoreResult)theResult);

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCmCashCountThreshold result = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads == true)
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecordDirect("CM_CASH_COUNT_THRESHOLD", filter);
                else
                    bdsData = (BinaryDataSet)this.m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRESHOLD", filter);

                if (bdsData == null)
                    bdsData = this.m_DbDataStore.EmptyBDS("CM_CASH_COUNT_THRESHOLD");
                if (bdsData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_COUNT_THRESHOLD rawRecord =
                        new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_COUNT_THRESHOLD(bdsData, 0);

                    // The factory receives the threshold ID read from the row and this client
                    // instance along with the raw record.
                    result = DbCmCashCountThresholdFactory.Create(this, rawRecord.CmCashCountThresholdID, rawRecord);
                }

                if (result == null)
                    ProcessOperationFailure((DataStoreResult)theResult, Elmetor.PosCore.Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_COUNT_THRESHOLD);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException((DataStoreResult)theResult, ex);
            }
            finally
            {
                ProcessOperationComplete((DataStoreResult)theResult);
            }
            // The value returned is the factory's object, or null after a not-found report or an
            // exception that ProcessOperationException did not rethrow.
            return (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbCmCashCountThreshold)result;
        }

        #endregion
    }
}
