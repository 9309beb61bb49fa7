/*
 * Reads string, menu-level, custom-report and content records from the data store and wraps each
 * raw row in its Db object through the matching factory. Each public read first checks its
 * interceptor delegate and, when one is set, returns that delegate's value untouched. Otherwise it
 * allocates a result, fills in the record type, function name and arguments, and logs the result
 * when m_AccessorLoggingLevel is above zero. It then builds a DataStoreFilter and calls
 * m_DbDataStore, using the Direct or plain variant chosen by _LiveDatabaseReads. Single-record
 * reads report ObjectNotFound when no object comes back, list reads report success for any row
 * count, exceptions go to ProcessOperationException, and ProcessOperationComplete runs in every
 * finally block.
 */
using System;
using System.Collections.Generic;

using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Security;
using SystemServices;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up one STRING_NUMBERS row by StringNumberID within m_PropertyHierStrucID and
        /// returns it as a DbStringNumber, or null when nothing matches or the read throws.
        /// </summary>
        public DbStringNumber ReadStringNumber(DbKey.StringNumberID stringNumberID)
        {
            // A set interceptor replaces the whole read: no result is allocated, nothing is logged
            // and ProcessOperationComplete is not called, so the delegate alone decides the return
            // value.
            if (ReadStringNumberInterceptor != null)
            {
                return ReadStringNumberInterceptor(stringNumberID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbStringNumber;
            result.Function = "ReadStringNumber";

            DataStoreFilter filterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            // The key is recorded as a long, matching the Int64 TypeCode given to the filter
            // below; if the key type changes, the argument, the filter value and the TypeCode must
            // change together.
            result.Arguments.Add("stringNumberID", (long) stringNumberID);

            filterString.Add("StringNumberID", TypeCode.Int64, (long) stringNumberID);
            // String numbers are scoped by m_PropertyHierStrucID rather than by
            // RevCtrID_To_HierStrucID, which is why this read takes no revCtrID.
            long hierStrucID = m_PropertyHierStrucID;

            // The condition tests the length of a non-empty literal, so ObjectNumber is added to
            // queueBy on every call and passed to the store read.
            if (0 < ("ObjectNumber".Length)) queueBy.Add("ObjectNumber");

            // Logging runs before the try, so an exception from LogAccessor leaves the method
            // without reaching ProcessOperationComplete.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbStringNumber subject = null;

            try
            {
                BinaryDataSet bds = null;

                // Both overloads take the same table name, hierarchy id, filter and queueBy list,
                // so the flag changes only which store method runs.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("STRING_NUMBERS", hierStrucID, filterString, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("STRING_NUMBERS", hierStrucID, filterString, queueBy);
                }
                
                // A null data set is swapped for an empty one of the same table. The row check
                // below then sees zero rows and takes the ObjectNotFound path instead of throwing
                // a NullReferenceException into the catch.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("STRING_NUMBERS");
                }
                
                // Only row 0 is read; any further rows the store returns are ignored.
                if (0 < bds.Rows)
                {
                    STRING_NUMBERS rawSTRING_NUMBERS = new STRING_NUMBERS(bds, 0);
                    // The factory receives this client and the id taken from the raw row, not the
                    // stringNumberID argument.
                    subject = DbStringNumberFactory.Create(this, rawSTRING_NUMBERS.StringNumberID, rawSTRING_NUMBERS);
                }

                // subject stays null both when no row came back and when the factory yields null;
                // both cases are reported as ObjectNotFound for RawFileType.STRING_NUMBERS.
                if (subject == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.STRING_NUMBERS);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the caller gets subject as it stood: null
                // unless Create had already returned an object before the throw.
                ProcessOperationException(result, e);
            }
            finally
            {
                // Runs after success, not-found and exception alike, following whichever of the
                // three Process calls fired.
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Returns every STRING_TABLE row whose StringNumberID equals the argument, one
        /// DbStringTable per row keyed by the row's StringID. No hierarchy id reaches the store, so
        /// the filter alone selects the rows.
        /// </summary>
        public List<DbStringTable> ReadStringEntries(DbKey.StringNumberID stringNumberID)
        {
            if (ReadStringEntriesInterceptor != null)
            {
                return ReadStringEntriesInterceptor(stringNumberID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbStringTable;
            result.Function = "ReadStringEntries";

            DataStoreFilter serverStringNumberFilterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("stringNumberID", (long) stringNumberID);

            // The filter's only condition is StringNumberID, typed Int64 with a long value, like
            // the argument recorded above.
            serverStringNumberFilterString.Add("StringNumberID", TypeCode.Int64, (long) stringNumberID);
           
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbStringTable> subject = null;
            try
            {
                // The list is created inside the try, so a throw from ReadRecords still returns an
                // empty list, while a throw partway through the loop returns the rows added so
                // far: with three rows and an exception at index 2, the caller gets two entries.
                subject = new List<DbStringTable>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("STRING_TABLE", serverStringNumberFilterString);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("STRING_TABLE", serverStringNumberFilterString);
                }
                // With the empty substitute the loop below runs zero times, and the method returns
                // an empty list and reports success rather than not-found.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("STRING_TABLE");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    STRING_TABLE rawSTRING_TABLE = new STRING_TABLE(bds, i);
                    // The as cast adds null to the list for a factory object that is not a
                    // DbStringTable, instead of throwing.
                    subject.Add((DbStringTableFactory.Create(this,
                        rawSTRING_TABLE.StringID, rawSTRING_TABLE) as DbStringTable));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // Not rethrown; the caller receives whatever the list held when the exception
                // occurred.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Returns every MAIN_MENU_LEVEL row under the hierarchy id mapped from revCtrID, one
        /// DbMainMenuLevel per row, with MenuLvlIndex passed in queueBy.
        /// </summary>
        public List<DbMainMenuLevel> ReadMainMenuLevels(int revCtrID)
        {
            if (ReadMainMenuLevelsInterceptor != null)
            {
                return ReadMainMenuLevelsInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbMainMenuLevel;
            result.Function = "ReadMainMenuLevels";

            // No conditions are ever added to this filter, so the rows returned are bounded only
            // by hierStrucID.
            DataStoreFilter mainMenuLevelFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            // The mapping runs before the try; if RevCtrID_To_HierStrucID throws, the exception
            // reaches the caller and no completion processing happens for the allocated result.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("MenuLvlIndex".Length)) queueBy.Add("MenuLvlIndex");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbMainMenuLevel> subject = null;
            try
            {
                // Created inside the try so that a failed read returns an empty list rather than
                // null.
                subject = new List<DbMainMenuLevel>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("MAIN_MENU_LEVEL", hierStrucID, mainMenuLevelFilter, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("MAIN_MENU_LEVEL", hierStrucID, mainMenuLevelFilter, queueBy);
                }
                if (bds == null)
                {
                    // The empty substitute makes the loop run zero times, so a missing data set
                    // yields an empty list and success.
                    bds = m_DbDataStore.EmptyBDS("MAIN_MENU_LEVEL");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    MAIN_MENU_LEVEL rawMAIN_MENU_LEVEL = new MAIN_MENU_LEVEL(bds, i);
                    // Each object is keyed by the row's MainMenuLvlID; a non-DbMainMenuLevel
                    // result from the factory is added as null by the as cast.
                    subject.Add((DbMainMenuLevelFactory.Create(this,
                        rawMAIN_MENU_LEVEL.MainMenuLvlID, rawMAIN_MENU_LEVEL) as DbMainMenuLevel));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Looks up one MAIN_MENU_LEVEL row by MainMenuLvlID alone. Unlike ReadMainMenuLevels, no
        /// hierarchy id or queueBy list reaches the store, so the match is not narrowed by
        /// hierarchy.
        /// </summary>
        public DbMainMenuLevel ReadMainMenuLevelByID(DbKey.MainMenuLvlID mainMenuLvlID)
        {
            if (ReadMainMenuLevelByIDInterceptor != null)
            {
                return ReadMainMenuLevelByIDInterceptor(mainMenuLvlID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbMainMenuLevel;
            result.Function = "ReadMainMenuLevelByID";

            DataStoreFilter serverMainMenuLevelFilterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            // This key is an Int32, unlike the Int64 string-number and content keys; the argument,
            // the filter value and the TypeCode all use int.
            result.Arguments.Add("mainMenuLvlID", (int) mainMenuLvlID);

            serverMainMenuLevelFilterString.Add("MainMenuLvlID", TypeCode.Int32, (int) mainMenuLvlID);
           
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbMainMenuLevel subject = null;
            try
            {
                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("MAIN_MENU_LEVEL", serverMainMenuLevelFilterString);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("MAIN_MENU_LEVEL", serverMainMenuLevelFilterString);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("MAIN_MENU_LEVEL");
                }
                // Only the first row is used; zero rows leave subject null and lead to
                // ObjectNotFound below.
                if (0 < bds.Rows)
                {
                    MAIN_MENU_LEVEL rawMAIN_MENU_LEVEL = new MAIN_MENU_LEVEL(bds, 0);
                    subject = DbMainMenuLevelFactory.Create(this, rawMAIN_MENU_LEVEL.MainMenuLvlID, rawMAIN_MENU_LEVEL);
                }

                if (subject == null)
                {
                    // Reported against RawFileType.MAIN_MENU_LEVEL; the caller receives null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MAIN_MENU_LEVEL);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Not rethrown; subject is null unless Create returned before the throw.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Mirrors ReadMainMenuLevels for SUB_MENU_LEVEL: every row under the hierarchy id mapped
        /// from revCtrID, with MenuLvlIndex in queueBy and an unconditioned filter.
        /// </summary>
        public List<DbSubMenuLevel> ReadSubMenuLevels(int revCtrID)
        {
            if (ReadSubMenuLevelsInterceptor != null)
            {
                return ReadSubMenuLevelsInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbSubMenuLevel;
            result.Function = "ReadSubMenuLevels";

            DataStoreFilter subMenuLevelFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            // Computed outside the try, so a mapping failure propagates to the caller uncaught.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("MenuLvlIndex".Length)) queueBy.Add("MenuLvlIndex");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbSubMenuLevel> subject = null;
            try
            {
                // A store failure leaves this empty list as the return value; a failure inside the
                // loop leaves the rows built so far.
                subject = new List<DbSubMenuLevel>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("SUB_MENU_LEVEL", hierStrucID, subMenuLevelFilter, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("SUB_MENU_LEVEL", hierStrucID, subMenuLevelFilter, queueBy);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("SUB_MENU_LEVEL");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    SUB_MENU_LEVEL rawSUB_MENU_LEVEL = new SUB_MENU_LEVEL(bds, i);
                    // Keyed by the row's SubMenuLvlID; the as cast turns a non-matching factory
                    // object into a null entry.
                    subject.Add((DbSubMenuLevelFactory.Create(this,
                        rawSUB_MENU_LEVEL.SubMenuLvlID, rawSUB_MENU_LEVEL) as DbSubMenuLevel));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Looks up one SUB_MENU_LEVEL row by SubMenuLvlID only, without hierarchy scoping, and
        /// returns null when no object results.
        /// </summary>
        public DbSubMenuLevel ReadSubMenuLevelByID(DbKey.SubMenuLvlID subMenuLvlID)
        {
            if (ReadSubMenuLevelByIDInterceptor != null)
            {
                return ReadSubMenuLevelByIDInterceptor(subMenuLvlID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbSubMenuLevel;
            result.Function = "ReadSubMenuLevelByID";

            DataStoreFilter serverSubMenuLevelFilterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("subMenuLvlID", (int) subMenuLvlID);

            // Int32 key, so the TypeCode and the cast must stay int together.
            serverSubMenuLevelFilterString.Add("SubMenuLvlID", TypeCode.Int32, (int) subMenuLvlID);
           
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbSubMenuLevel subject = null;
            try
            {
                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("SUB_MENU_LEVEL", serverSubMenuLevelFilterString);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("SUB_MENU_LEVEL", serverSubMenuLevelFilterString);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("SUB_MENU_LEVEL");
                }
                // Extra rows beyond the first are ignored.
                if (0 < bds.Rows)
                {
                    SUB_MENU_LEVEL rawSUB_MENU_LEVEL = new SUB_MENU_LEVEL(bds, 0);
                    subject = DbSubMenuLevelFactory.Create(this, rawSUB_MENU_LEVEL.SubMenuLvlID, rawSUB_MENU_LEVEL);
                }

                if (subject == null)
                {
                    // Zero rows or a null from the factory both end here as ObjectNotFound for
                    // RawFileType.SUB_MENU_LEVEL.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.SUB_MENU_LEVEL);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Finds the CUSTOM_REPORT row with the given ObjectNumber inside the hierarchy id mapped
        /// from revCtrID, so the number is matched only within that hierarchy id.
        /// </summary>
        public DbCustomReport ReadCustomReportByNum(int revCtrID, int objectNumber)
        {
            if (ReadCustomReportByNumInterceptor != null)
            {
                return ReadCustomReportByNumInterceptor(revCtrID, objectNumber);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbCustomReport;
            result.Function = "ReadCustomReportByNum";

            DataStoreFilter customReportFilterInt = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            // Both inputs are recorded as arguments, though only objectNumber goes into the
            // filter; revCtrID acts through hierStrucID.
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            // objectNumber is an Int32 filter value; the returned object is keyed by the row's
            // CustomReportID, not by this number.
            customReportFilterInt.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("ObjectNumber".Length)) queueBy.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbCustomReport subject = null;

            try
            {
                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("CUSTOM_REPORT", hierStrucID, customReportFilterInt, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("CUSTOM_REPORT", hierStrucID, customReportFilterInt, queueBy);
                }
                
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CUSTOM_REPORT");
                }
                
                // Only row 0 becomes the result; if several rows share the number under this
                // hierarchy, the rest are ignored.
                if (0 < bds.Rows)
                {
                    CUSTOM_REPORT rawCUSTOM_REPORT = new CUSTOM_REPORT(bds, 0);
                    subject = DbCustomReportFactory.Create(this, rawCUSTOM_REPORT.CustomReportID, rawCUSTOM_REPORT);
                }

                if (subject == null)
                {
                    // The caller gets null, reported as ObjectNotFound for
                    // RawFileType.CUSTOM_REPORT.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CUSTOM_REPORT);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Returns every CUSTOM_REPORT row under the hierarchy id mapped from revCtrID, with
        /// ObjectNumber in queueBy.
        /// </summary>
        public List<DbCustomReport> ReadAllCustomReports(int revCtrID)
        {
            if (ReadAllCustomReportsInterceptor != null)
            {
                return ReadAllCustomReportsInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbCustomReport;
            result.Function = "ReadAllCustomReports";

            // No conditions are added, so hierStrucID alone bounds the rows.
            DataStoreFilter customReportFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("ObjectNumber".Length)) queueBy.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbCustomReport> subject = null;
            try
            {
                // Built inside the try; a store failure returns this empty list instead of null.
                subject = new List<DbCustomReport>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("CUSTOM_REPORT", hierStrucID, customReportFilter, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("CUSTOM_REPORT", hierStrucID, customReportFilter, queueBy);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CUSTOM_REPORT");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    CUSTOM_REPORT rawCUSTOM_REPORT = new CUSTOM_REPORT(bds, i);
                    // Keyed by the row's CustomReportID; the as cast yields a null entry for a
                    // non-matching factory object.
                    subject.Add((DbCustomReportFactory.Create(this,
                        rawCUSTOM_REPORT.CustomReportID, rawCUSTOM_REPORT) as DbCustomReport));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Reads every CONTENT_TYPE row using the two-argument store overload with an empty filter,
        /// so no hierarchy id reaches the store. Nothing is added to result.Arguments because the
        /// method takes no parameters.
        /// </summary>
        public List<DbContentType> ReadContentTypes()
        {
            if (ReadContentTypesInterceptor != null)
            {
                // The parameterless interceptor, when set, supplies the whole list.
                return ReadContentTypesInterceptor();
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbContentType;
            result.Function = "ReadContentTypes";

            DataStoreFilter contentTypeFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            long hierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbContentType> subject = null;
            try
            {
                // Created before the read, so a failure still returns a list.
                subject = new List<DbContentType>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_TYPE", contentTypeFilter);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("CONTENT_TYPE", contentTypeFilter);
                }
                
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_TYPE");
                }

                // With zero rows the list comes back empty and success is still reported.
                for (int i = 0; i < bds.Rows; i++)
                {
                    CONTENT_TYPE rawCONTENT_TYPE = new CONTENT_TYPE(bds, i);
                    // Keyed by the row's ContentTypeID.
                    subject.Add(DbContentTypeFactory.Create(this,
                        rawCONTENT_TYPE.ContentTypeID, rawCONTENT_TYPE) as DbContentType);
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Looks up one CONTENT_DATA row by ContentDataID alone, without hierarchy scoping, and
        /// returns null when no object results.
        /// </summary>
        public DbContentData ReadContentDataByID(DbKey.ContentDataID contentDataID)
        {
            if (ReadContentDataByIDInterceptor != null)
            {
                return ReadContentDataByIDInterceptor(contentDataID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbContentData;
            result.Function = "ReadContentDataByID";

            DataStoreFilter contentDataFilterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("contentDataID", (long) contentDataID);

            // Int64 filter with a long value, matching the argument recorded above.
            contentDataFilterString.Add("ContentDataID", TypeCode.Int64, (long) contentDataID);
           
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbContentData subject = null;
            try
            {
                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_DATA", contentDataFilterString);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT_DATA", contentDataFilterString);
                }
                
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_DATA");
                }
                
                // Only the first row is wrapped; further rows are ignored.
                if (0 < bds.Rows)
                {
                    CONTENT_DATA rawCONTENT_DATA = new CONTENT_DATA(bds, 0);
                    subject = DbContentDataFactory.Create(this, rawCONTENT_DATA.ContentDataID, rawCONTENT_DATA);
                }

                if (subject == null)
                {
                    // Not-found is reported against RawFileType.CONTENT_DATA.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_DATA);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Not rethrown; null is returned unless Create had already produced an object.
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Returns every CONTENT_DATA row under the hierarchy id mapped from revCtrID, one
        /// DbContentData per row keyed by the row's ContentDataID.
        /// </summary>
        public List<DbContentData> ReadAllContentData(int revCtrID)
        {
            if (ReadAllContentDataInterceptor != null)
            {
                return ReadAllContentDataInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbContentData;
            result.Function = "ReadAllContentData";

            // The filter stays empty, so hierStrucID alone bounds the rows.
            DataStoreFilter contentDataFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("".Length)) queueBy.Add("");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbContentData> subject = null;
            try
            {
                // A store failure returns this empty list; a failure inside the loop returns the
                // entries built before it.
                subject = new List<DbContentData>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT_DATA", hierStrucID, contentDataFilter, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("CONTENT_DATA", hierStrucID, contentDataFilter, queueBy);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CONTENT_DATA");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    CONTENT_DATA rawCONTENT_DATA = new CONTENT_DATA(bds, i);
                    // The as cast puts null in the list for a factory object that is not a
                    // DbContentData.
                    subject.Add((DbContentDataFactory.Create(this,
                        rawCONTENT_DATA.ContentDataID, rawCONTENT_DATA) as DbContentData));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Looks up one CONTENT row by ContentID alone; unlike ReadAllContent, no hierarchy id is
        /// passed.
        /// </summary>
        public DbContent ReadContentByID(DbKey.ContentID contentID)
        {
            if (ReadContentByIDInterceptor != null)
            {
                return ReadContentByIDInterceptor(contentID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbContent;
            result.Function = "ReadContentByID";

            DataStoreFilter contentFilterString = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("contentID", (long) contentID);

            // Int64 key, typed consistently with the long argument above.
            contentFilterString.Add("ContentID", TypeCode.Int64, (long) contentID);
           
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbContent subject = null;
            try
            {
                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("CONTENT", contentFilterString);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("CONTENT", contentFilterString);
                }
                
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CONTENT");
                }
                
                // Only row 0 is used; no rows leave subject null and lead to ObjectNotFound.
                if (0 < bds.Rows)
                {
                    CONTENT rawCONTENT = new CONTENT(bds, 0);
                    subject = DbContentFactory.Create(this, rawCONTENT.ContentID, rawCONTENT);
                }

                if (subject == null)
                {
                    // Reported for RawFileType.CONTENT; the caller receives null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT);
                }
                else
                {
                    // Close out the result rows
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(result, e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return subject;
        }

        /// <summary>
        /// Returns every CONTENT row under the hierarchy id mapped from revCtrID, with Name passed
        /// in queueBy and an unconditioned filter.
        /// </summary>
        public List<DbContent> ReadAllContent(int revCtrID)
        {
            if (ReadAllContentInterceptor != null)
            {
                return ReadAllContentInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();

            result.DbRecordType = DbRecordType.DbContent;
            result.Function = "ReadAllContent";

            DataStoreFilter contentFilter = new DataStoreFilter();
            List<string> queueBy = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            // Mapped before the try, so a throw here bypasses ProcessOperationComplete.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (0 < ("Name".Length)) queueBy.Add("Name");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbContent> subject = null;
            try
            {
                // Built inside the try, so the caller gets an empty list rather than null when the
                // read fails.
                subject = new List<DbContent>();

                BinaryDataSet bds = null;

                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("CONTENT", hierStrucID, contentFilter, queueBy);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("CONTENT", hierStrucID, contentFilter, queueBy);
                }
                
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CONTENT");
                }
                
                // One DbContent per row, keyed by the row's ContentID; zero rows give an empty
                // list with success.
                for (int i = 0; i < bds.Rows; i++)
                {
                    CONTENT rawCONTENT = new CONTENT(bds, i);
                    subject.Add((DbContentFactory.Create(this,
                        rawCONTENT.ContentID, rawCONTENT) as DbContent));
                }

                // Close out the result rows
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // Not rethrown; the caller gets the partially or fully built list as it stood.
                ProcessOperationException(result, e);
            }
            finally
            {
                // Closes out the result on every path that entered the try.
                ProcessOperationComplete(result);
            }

            return subject;
        }
    }
}
