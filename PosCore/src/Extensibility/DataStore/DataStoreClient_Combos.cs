/*
 * Reads print class records and combo configuration records (combos, combo groups, combo sides and
 * combo group detail rows) from the data store, and wraps each raw row in a Db object through its
 * factory. Every reader takes the same path. A public interceptor delegate, if set, answers the
 * call outright. Otherwise a DataStoreResult is allocated and tagged with the record type,
 * function name and arguments, a filter and key list are built, and the call may be logged. The
 * read goes through m_DbDataStore, using the Direct call when _LiveDatabaseReads is set, and a
 * null data set is replaced by an empty one. Single-record readers report ObjectNotFound when no
 * row comes back, while list readers report success with an empty list, and every path through the
 * try ends in ProcessOperationComplete.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.Helpers;
using Elmetor.PosCore.Extensibility.DataStore.InventoryAudit;
using Elmetor.PosCore.Extensibility.DataStore.PaymentProfile;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.PosCore.Helpers;
using Elmetor.EGatewayHandlerCommon;

using Elmetor.DataStore;
namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {



        /// <summary>
        /// When this delegate is set, ReadPrintClassByNum passes its two arguments to it and
        /// returns its answer unchanged. It then skips result allocation, logging, the read and all
        /// ProcessOperation bookkeeping. Every reader in this class has a field of this kind,
        /// checked as its first step.
        /// </summary>
        public ReadPrintClassByNumInterceptor ReadPrintClassByNumInterceptor = null;
        /// <summary>
        /// Looks up one print class by object number within the hierarchy that revCtrID maps to.
        /// Returns null when no row matches, or when an exception is caught before the record is
        /// built.
        /// </summary>
        public DbPrintClass ReadPrintClassByNum(
            int revCtrID,
            int objectNumber)
        {
            // This is checked before anything else, so a set interceptor takes priority over both
            // the live and the non-live read paths.
            if (ReadPrintClassByNumInterceptor != null)
                return ReadPrintClassByNumInterceptor(
                    revCtrID,
                    objectNumber);

            // The result collects the record type, function name and arguments. It is passed to
            // LogAccessor, to the failure or exception handler, and finally to
            // ProcessOperationComplete.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPrintClass;
            result.Function = "ReadPrintClassByNum";

            DataStoreFilter filter = new DataStoreFilter();
            List<string> keys = new List<string>();

            // Arguments are recorded before the LogAccessor call below, so a logged accessor call
            // already carries them.
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            // Only the object number goes into the filter. The revenue center limits the read
            // through hierStrucID instead.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            // This runs outside the try block. An exception from this mapping therefore reaches
            // the caller directly, and ProcessOperationComplete is not called for the result
            // allocated above.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The literal is non-empty, so ObjectNumber is always added as the key column passed
            // with the read.
            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            // LogAccessor runs only for a level above zero; a level of zero or below skips it.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            // Stays null unless a row is read and converted, and that is exactly what the success
            // check below tests.
            DbPrintClass dbPrintClass = null;

            try
            {
	            BinaryDataSet dataSet = null;
                // _LiveDatabaseReads selects the Direct variant of the read. Both variants receive
                // the same table name, hierarchy ID, filter and keys.
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("PRINT_CLASS", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("PRINT_CLASS", hierStrucID, filter, keys);
                }
                // A null data set is replaced by an empty set for the same table, so the Rows
                // check below runs without a separate null branch. The empty set then leads to
                // ObjectNotFound.
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("PRINT_CLASS");
                }
                // Only row 0 is converted. If the read delivered more rows, the others are not
                // looked at.
                if (dataSet.Rows > 0)
                {
                    PRINT_CLASS rawRecord = new PRINT_CLASS(dataSet, 0);

                    // The factory receives this client, the PrintClassID taken from the row that
                    // was read, and the raw row itself.
                    dbPrintClass = DbPrintClassFactory.Create(this, rawRecord.PrintClassID, rawRecord);
                }

                // A null object here covers both an empty data set and a factory that returned
                // null. Both cases are reported as ObjectNotFound against RawFileType.PRINT_CLASS,
                // with no exception attached.
                if (dbPrintClass == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINT_CLASS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try is handed to ProcessOperationException and
                // not rethrown. The caller then receives whatever dbPrintClass held at that point,
                // normally null.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // Runs on the success, not-found and exception paths alike, so each result
                // allocated inside this method is completed once.
                ProcessOperationComplete(result);
            }

            return dbPrintClass;
        }

/// <summary>
/// When set, replaces ReadComboMealByID entirely and receives the typed combo ID unchanged.
/// </summary>
public ReadComboMealByIDInterceptor ReadComboMealByIDInterceptor = null;
        /// <summary>
        /// Reads one combo by its ComboID. Unlike the ByNum readers, it computes no hierarchy ID
        /// and builds no key list; it calls the read overloads that take only the table name and
        /// filter.
        /// </summary>
        public DbCombo ReadComboMealByID(
            DbKey.ComboID comboID)
        {
            if (ReadComboMealByIDInterceptor != null)
                return ReadComboMealByIDInterceptor(
                    comboID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCombo;
            result.Function = "ReadComboMealByID";

            DataStoreFilter filter = new DataStoreFilter();

            List<string> keys = new List<string>();

            // The typed key is cast to int both for the recorded argument and for the Int32 filter
            // value, so the log and the query carry the same number.
            result.Arguments.Add("comboID", (int)comboID);

            filter.Add("ComboID", TypeCode.Int32, (int)comboID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbCombo dbCombo = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    // The choice between Direct and non-Direct reads is the same as in the other
                    // readers, but uses the table-and-filter overload.
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO", filter);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO", filter);
                }
                if (dataSet == null)
                {
                    // Replacing a null set with an empty COMBO set sends a missing read down the
                    // ObjectNotFound branch instead of throwing on Rows.
                    dataSet = m_DbDataStore.EmptyBDS("COMBO");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO rawRecord = new COMBO(dataSet, 0);

                    // The ComboID handed to the factory comes from the row that was read, not from
                    // the comboID argument.
                    dbCombo = DbComboFactory.Create(this, rawRecord.ComboID, rawRecord);
                }

                if (dbCombo == null)
                {
                    // Reported against RawFileType.COMBO when the row is absent or the factory
                    // yields null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // The exception is absorbed here, so the caller gets null rather than an
                // exception.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbCombo;
        }

public ReadComboMealByNumInterceptor ReadComboMealByNumInterceptor = null;
        /// <summary>
        /// Reads one combo by object number for a revenue center. It uses the same hierarchy
        /// mapping and ObjectNumber key as ReadPrintClassByNum, but against the COMBO table.
        /// </summary>
        public DbCombo ReadComboMealByNum(
            int revCtrID,
            int objectNumber)
        {
            if (ReadComboMealByNumInterceptor != null)
                return ReadComboMealByNumInterceptor(
                    revCtrID,
                    objectNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCombo;
            result.Function = "ReadComboMealByNum";

            DataStoreFilter filter = new DataStoreFilter();
            // combo, revCtr, key

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            // revCtrID affects the read only through this mapping; the filter itself holds only
            // the object number.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbCombo dbCombo = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO");
                }
                // For example, if the read delivered two rows for the same object number, only row
                // 0 would become the returned DbCombo.
                if (dataSet.Rows > 0)
                {
                    COMBO rawRecord = new COMBO(dataSet, 0);

                    dbCombo = DbComboFactory.Create(this, rawRecord.ComboID, rawRecord);
                }

                if (dbCombo == null)
                {
                    // As in the ID reader, a missing row or a null factory result ends as
                    // ObjectNotFound with a null return.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO);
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

            return dbCombo;
        }

public ReadAllComboMealsInterceptor ReadAllComboMealsInterceptor = null;
        /// <summary>
        /// Returns every combo under the revenue center's hierarchy as a list, in the order the
        /// data set delivers its rows.
        /// </summary>
        public List<DbCombo> ReadAllComboMeals(
            int revCtrID)
        {
            if (ReadAllComboMealsInterceptor != null)
                return ReadAllComboMealsInterceptor(
                    revCtrID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCombo;
            result.Function = "ReadAllComboMeals";

            // No condition is ever added to this filter. The read is bounded only by hierStrucID,
            // with ObjectNumber passed as the key.
            DataStoreFilter filter = new DataStoreFilter();
            // combo, revCtr

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbCombo> dbCombos = null;

            try
            {
                // The list is created as the first step inside the try, so the method returns a
                // non-null list even if a later step throws. In that case the list holds only the
                // rows converted before the exception.
                dbCombos = new List<DbCombo>();
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect("COMBO", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadRecords("COMBO", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO");
                }
                // Example: a data set with 3 rows gives 3 factory calls, with i = 0, 1 and 2. An
                // empty set skips the loop and leaves the list empty.
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    COMBO rawRecord = new COMBO(dataSet, i);

                    // Whatever the factory returns, null included, is added, so a loop that
                    // finishes leaves exactly one entry per row.
                    dbCombos.Add(DbComboFactory.Create(this, rawRecord.ComboID, rawRecord));
                }

                // An empty result still counts as success. List readers have no ObjectNotFound
                // branch.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbCombos;
        }

public ReadComboDefsByMasterInterceptor ReadComboDefsByMasterInterceptor = null;
        /// <summary>
        /// Returns all combos whose MenuItemMasterObjNum equals the given value within the revenue
        /// center's hierarchy.
        /// </summary>
        public List<DbCombo> ReadComboDefsByMaster(
            int revCtrID,
            int menuItemMasterObjNum)
        {
            if (ReadComboDefsByMasterInterceptor != null)
                return ReadComboDefsByMasterInterceptor(
                    revCtrID,
                    menuItemMasterObjNum);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCombo;
            result.Function = "ReadComboDefsByMaster";

            DataStoreFilter filter = new DataStoreFilter();
            // combo, revCtr, key

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("menuItemMasterObjNum", menuItemMasterObjNum);

            // The filter column differs from the key column added below. Rows are selected by
            // MenuItemMasterObjNum, while ObjectNumber is still passed as the key.
            filter.Add("MenuItemMasterObjNum", TypeCode.Int32, menuItemMasterObjNum);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbCombo> dbCombos = null;

            try
            {
                // As in ReadAllComboMeals, the list exists before the read. An exception therefore
                // yields a list, possibly partial, rather than null.
                dbCombos = new List<DbCombo>();
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect("COMBO", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadRecords("COMBO", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO");
                }
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    COMBO rawRecord = new COMBO(dataSet, i);

                    dbCombos.Add(DbComboFactory.Create(this, rawRecord.ComboID, rawRecord));
                }

                // Success is reported even when no combo matches the master object number.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbCombos;
        }

public ReadComboGroupByIDInterceptor ReadComboGroupByIDInterceptor = null;
        /// <summary>
        /// Reads one combo group by ComboGroupID through the filter-only read, with no hierarchy ID
        /// or key list.
        /// </summary>
        public DbComboGroup ReadComboGroupByID(
            DbKey.ComboGroupID comboGroupID)
        {
            if (ReadComboGroupByIDInterceptor != null)
                return ReadComboGroupByIDInterceptor(
                    comboGroupID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboGroup;
            result.Function = "ReadComboGroupByID";

            DataStoreFilter filter = new DataStoreFilter();

            List<string> keys = new List<string>();

            result.Arguments.Add("comboGroupID", (int)comboGroupID);

            // The typed group ID is cast to int to match the Int32 filter column.
            filter.Add("ComboGroupID", TypeCode.Int32, (int)comboGroupID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbComboGroup dbComboGroup = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP", filter);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP", filter);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO_GROUP rawRecord = new COMBO_GROUP(dataSet, 0);

                    // Built from COMBO_GROUP row 0 through DbComboGroupFactory, using the
                    // ComboGroupID read from the row.
                    dbComboGroup = DbComboGroupFactory.Create(this, rawRecord.ComboGroupID, rawRecord);
                }

                if (dbComboGroup == null)
                {
                    // ObjectNotFound here is attributed to RawFileType.COMBO_GROUP.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP);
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

            return dbComboGroup;
        }

public ReadComboGroupByNumInterceptor ReadComboGroupByNumInterceptor = null;
        /// <summary>
        /// Reads one combo group by object number within the revenue center's hierarchy, keyed on
        /// ObjectNumber.
        /// </summary>
        public DbComboGroup ReadComboGroupByNum(
            int revCtrID,
            int objectNumber)
        {
            if (ReadComboGroupByNumInterceptor != null)
                return ReadComboGroupByNumInterceptor(
                    revCtrID,
                    objectNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboGroup;
            result.Function = "ReadComboGroupByNum";

            DataStoreFilter filter = new DataStoreFilter();
            // comboGroup, revCtr, key

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            // The hierarchy ID scopes the lookup, so the same object number can resolve
            // differently for different revenue centers.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbComboGroup dbComboGroup = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO_GROUP rawRecord = new COMBO_GROUP(dataSet, 0);

                    // Only the first returned row is converted, as in the other single-record
                    // readers.
                    dbComboGroup = DbComboGroupFactory.Create(this, rawRecord.ComboGroupID, rawRecord);
                }

                if (dbComboGroup == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP);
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

            return dbComboGroup;
        }

public ReadAllComboGroupsInterceptor ReadAllComboGroupsInterceptor = null;
        /// <summary>
        /// Returns every combo group under the revenue center's hierarchy.
        /// </summary>
        public List<DbComboGroup> ReadAllComboGroups(
            int revCtrID)
        {
            if (ReadAllComboGroupsInterceptor != null)
                return ReadAllComboGroupsInterceptor(
                    revCtrID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboGroup;
            result.Function = "ReadAllComboGroups";

            // This filter stays empty, so no column condition narrows the read beyond the
            // hierarchy and key.
            DataStoreFilter filter = new DataStoreFilter();
            // comboGroup, revCtr

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                keys.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbComboGroup> dbComboGroups = null;

            try
            {
                // Creating the list before the read means callers get an empty list, not null,
                // when nothing is found.
                dbComboGroups = new List<DbComboGroup>();
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadRecords("COMBO_GROUP", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP");
                }
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    COMBO_GROUP rawRecord = new COMBO_GROUP(dataSet, i);

                    // One DbComboGroup per row, created in row order with the row's own
                    // ComboGroupID.
                    dbComboGroups.Add(DbComboGroupFactory.Create(this, rawRecord.ComboGroupID, rawRecord));
                }

                // An empty list is reported as success.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbComboGroups;
        }

public ReadComboSideByIDInterceptor ReadComboSideByIDInterceptor = null;
        /// <summary>
        /// Reads one combo side by ComboSideID through the filter-only read, with no hierarchy ID.
        /// </summary>
        public DbComboSide ReadComboSideByID(
            DbKey.ComboSideID comboSideID)
        {
            if (ReadComboSideByIDInterceptor != null)
                return ReadComboSideByIDInterceptor(
                    comboSideID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboSide;
            result.Function = "ReadComboSideByID";

            DataStoreFilter filter = new DataStoreFilter();

            List<string> keys = new List<string>();

            result.Arguments.Add("comboSideID", (int)comboSideID);

            filter.Add("ComboSideID", TypeCode.Int32, (int)comboSideID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbComboSide dbComboSide = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_SIDE", filter);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO_SIDE", filter);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO_SIDE rawRecord = new COMBO_SIDE(dataSet, 0);

                    // Built by DbComboSideFactory from COMBO_SIDE row 0, using the ComboSideID
                    // taken from that row.
                    dbComboSide = DbComboSideFactory.Create(this, rawRecord.ComboSideID, rawRecord);
                }

                if (dbComboSide == null)
                {
                    // Reported against RawFileType.COMBO_SIDE when no side is produced.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_SIDE);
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

            return dbComboSide;
        }

public ReadComboSideByNumInterceptor ReadComboSideByNumInterceptor = null;
        /// <summary>
        /// Reads one combo side by object number within the hierarchy that revCtrID maps to.
        /// </summary>
        public DbComboSide ReadComboSideByNum(
            int revCtrID,
            int objectNumber)
        {
            if (ReadComboSideByNumInterceptor != null)
                return ReadComboSideByNumInterceptor(
                    revCtrID,
                    objectNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboSide;
            result.Function = "ReadComboSideByNum";

            DataStoreFilter filter = new DataStoreFilter();
            // comboSide, revCtr, key

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            // Rows are matched on ObjectNumber within the hierarchy ID computed below.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("".Length > 0)
            {
                keys.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbComboSide dbComboSide = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_SIDE", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO_SIDE", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO_SIDE rawRecord = new COMBO_SIDE(dataSet, 0);

                    // The returned side is the one in row 0 of whatever the read delivers.
                    dbComboSide = DbComboSideFactory.Create(this, rawRecord.ComboSideID, rawRecord);
                }

                if (dbComboSide == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_SIDE);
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

            return dbComboSide;
        }

public ReadComboSidesByComboIdInterceptor ReadComboSidesByComboIdInterceptor = null;
        /// <summary>
        /// Returns the combo sides whose ComboID matches comboId, limited to the revenue center's
        /// hierarchy.
        /// </summary>
        public List<DbComboSide> ReadComboSidesByComboId(
            int revCtrID,
            DbKey.ComboID comboId)
        {
            if (ReadComboSidesByComboIdInterceptor != null)
                return ReadComboSidesByComboIdInterceptor(
                    revCtrID,
                    comboId);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboSide;
            result.Function = "ReadComboSidesByComboId";

            DataStoreFilter filter = new DataStoreFilter();
            // comboSide, revCtr, key

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("comboId", (int)comboId);

            // The typed combo ID is cast to int, as in ReadComboMealByID, so the same number
            // selects both the combo and its sides.
            filter.Add("ComboID", TypeCode.Int32, (int)comboId);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("".Length > 0)
            {
                keys.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbComboSide> dbComboSides = null;

            try
            {
                // The list is created before the read. A failed read returns an empty or partially
                // filled list, not null.
                dbComboSides = new List<DbComboSide>();
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect("COMBO_SIDE", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadRecords("COMBO_SIDE", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    COMBO_SIDE rawRecord = new COMBO_SIDE(dataSet, i);

                    // Each row becomes one DbComboSide, keyed by the ComboSideID from that row.
                    dbComboSides.Add(DbComboSideFactory.Create(this, rawRecord.ComboSideID, rawRecord));
                }

                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbComboSides;
        }

public ReadAllComboSidesInterceptor ReadAllComboSidesInterceptor = null;
        /// <summary>
        /// Returns every combo side under the revenue center's hierarchy, with no column filter.
        /// </summary>
        public List<DbComboSide> ReadAllComboSides(
            int revCtrID)
        {
            if (ReadAllComboSidesInterceptor != null)
                return ReadAllComboSidesInterceptor(
                    revCtrID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboSide;
            result.Function = "ReadAllComboSides";

            DataStoreFilter filter = new DataStoreFilter();
            // comboSide, revCtr

            List<string> keys = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("".Length > 0)
            {
                keys.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<DbComboSide> dbComboSides = null;

            try
            {
                // As in the other list readers, the list exists even when the read throws.
                dbComboSides = new List<DbComboSide>();
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect("COMBO_SIDE", hierStrucID, filter, keys);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadRecords("COMBO_SIDE", hierStrucID, filter, keys);
                }
                if (dataSet == null)
                {
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_SIDE");
                }
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    COMBO_SIDE rawRecord = new COMBO_SIDE(dataSet, i);

                    dbComboSides.Add(DbComboSideFactory.Create(this, rawRecord.ComboSideID, rawRecord));
                }

                // Success is reported whether or not any side was found.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return dbComboSides;
        }

public ReadComboGroupMenuItemByIDInterceptor ReadComboGroupMenuItemByIDInterceptor = null;
        /// <summary>
        /// Reads one combo group detail row by ComboGroupDetailID, through the filter-only read
        /// with no hierarchy ID. The row is returned as a DbComboGroupMenuItem.
        /// </summary>
        public DbComboGroupMenuItem ReadComboGroupMenuItemByID(
            DbKey.ComboGroupDetailID comboGroupDetailID)
        {
            if (ReadComboGroupMenuItemByIDInterceptor != null)
                return ReadComboGroupMenuItemByIDInterceptor(
                    comboGroupDetailID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbComboGroupMenuItem;
            result.Function = "ReadComboGroupMenuItemByID";

            DataStoreFilter filter = new DataStoreFilter();

            List<string> keys = new List<string>();

            result.Arguments.Add("comboGroupDetailID", (int)comboGroupDetailID);

            // The typed detail ID is cast to int for the Int32 filter column.
            filter.Add("ComboGroupDetailID", TypeCode.Int32, (int)comboGroupDetailID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            DbComboGroupMenuItem dbComboGroupMenuItem = null;

            try
            {
	            BinaryDataSet dataSet = null;
                if (_LiveDatabaseReads)
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP_DETAIL", filter);
                }
                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL", filter);
                }
                if (dataSet == null)
                {
                    // An empty COMBO_GROUP_DETAIL set stands in for a null read, leading to
                    // ObjectNotFound below.
                    dataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
                }
                if (dataSet.Rows > 0)
                {
                    COMBO_GROUP_DETAIL rawRecord = new COMBO_GROUP_DETAIL(dataSet, 0);

                    // The factory is keyed by the ComboGroupDetailID read from the row, so the
                    // returned object carries the stored ID.
                    dbComboGroupMenuItem = DbComboGroupMenuItemFactory.Create(this, rawRecord.ComboGroupDetailID, rawRecord);
                }

                if (dbComboGroupMenuItem == null)
                {
                    // ObjectNotFound here is attributed to RawFileType.COMBO_GROUP_DETAIL.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_DETAIL);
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
                // Completes the result on every path through the try, as in each reader above.
                ProcessOperationComplete(result);
            }

            return dbComboGroupMenuItem;
        }
        }
}
