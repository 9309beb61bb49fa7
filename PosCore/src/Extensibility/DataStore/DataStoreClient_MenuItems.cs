/*
 * Reads menu item master groups, menu item masters, menu item definitions and menu item prices
 * from the data store, and wraps each raw row in a Db record built by the matching factory. Every
 * public reader follows one pattern. If its interceptor delegate is set, the delegate's value is
 * returned at once. Otherwise it allocates a DataStoreResult, records the function name and
 * arguments, builds a DataStoreFilter, optionally logs, and reads through m_DbDataStore with the
 * direct or the ordinary call chosen by _LiveDatabaseReads. Single-record readers return null and
 * report ObjectNotFound when no row comes back, while list readers return a list that stays empty
 * when nothing matches. ProcessOperationComplete runs in a finally block for every call that is
 * not intercepted.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Services.StatusProvider;
using Elmetor.PosCore.Extensibility.DataStore;

using Elmetor.EGatewayHandlerCommon;

using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore
{
    ///<summary>
    /// Client to support creation and use of objects related to each entity in the underlying database.
    /// Also defines Interceptors for each object accessor.
    ///</summary>
    public partial class DataStoreClient
    {
        ///<summary>
        /// Read MENU_ITEM_MASTER_GROUP via (Unique) MenuItemMasterGroupID.
        ///</summary>
        public DbMenuItemMasterGroup ReadMenuItemMasterGroupByID(
            DbRecords.DbKey.MenuItemMasterGroupID menuItemMasterGroupID)
        {                     
            // When this interceptor delegate is assigned it replaces the whole read. No
            // DataStoreResult is allocated, nothing is logged and none of the ProcessOperation
            // calls run, so any status bookkeeping is left to the delegate.
            if (ReadMenuItemMasterGroupByIDInterceptor != null)
            {
                return ReadMenuItemMasterGroupByIDInterceptor(menuItemMasterGroupID);
            }

            // The result object collects the record type, function name and arguments. Logging,
            // failure reporting and the completion step in the finally block all describe this
            // call through it.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMasterGroup;
            dataStoreResult.Function     = "ReadMenuItemMasterGroupByID";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // Arguments are recorded before LogAccessor runs so that the log entry can show which
            // key was requested.
            dataStoreResult.Arguments.Add("menuItemMasterGroupID", menuItemMasterGroupID);


            // The key wrapper is cast to long and tagged Int64, so the type code matches the value
            // handed to the filter; changing one without the other would mismatch them. For a key
            // whose value is 42 the filter holds MenuItemMasterGroupID = 42L.
            dsFilter.Add("MenuItemMasterGroupID", System.TypeCode.Int64, (long)menuItemMasterGroupID);


            // Accessor logging is skipped when the level is zero or below. The result object is
            // still filled either way.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            // Stays null unless a row is found, so callers see null both for a missing record and
            // for an exception that the handler absorbs before the factory call.
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterGroup dbMenuItemMasterGroupResult = null;

            try
            {
                BinaryDataSet bds = null;
                // _LiveDatabaseReads chooses ReadOneRecordDirect over ReadOneRecord, and both get
                // the same table name and filter. This ID lookup uses the two-argument overload,
                // passing neither a property hierarchy ID nor a column list, unlike the ByNum
                // reader below.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_MASTER_GROUP.ToString(),
                        dsFilter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_MASTER_GROUP.ToString(),
                        dsFilter);
                }
                // A null data set is swapped for an empty one for the same table, so the Rows
                // check below has a data set to read and a missing answer falls into the not-found
                // path.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER_GROUP.ToString());
                }

                // Only row 0 is turned into a record. If the store returned more than one row, the
                // others are ignored.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_MASTER_GROUP itemMenuItemMasterGroup = new MENU_ITEM_MASTER_GROUP(bds, 0);
                    // The factory receives this client, the ID read back from the row rather than
                    // the caller's argument, and the raw row wrapper.
                    dbMenuItemMasterGroupResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterGroupFactory.Create(this, itemMenuItemMasterGroup.MenuItemMasterGroupID, itemMenuItemMasterGroup);
                }

                // No row means ObjectNotFound is reported against the MENU_ITEM_MASTER_GROUP file
                // type, and the method still returns the null record afterwards.
                if (dbMenuItemMasterGroupResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_MASTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Exceptions from the read, the row wrapper or the factory all land here. If
                // ProcessOperationException returns, the method goes on to return whatever record
                // had been assigned.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Runs after the success, not-found and exception paths alike, closing out the
                // DataStoreResult allocated at the top.
                ProcessOperationComplete(dataStoreResult);
            }
            // Null means either no row matched or the read failed before a record was built; the
            // caller must check for it.
            return dbMenuItemMasterGroupResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_MASTER_GROUP via ObjectNumber.
        ///</summary>
        public DbMenuItemMasterGroup ReadMenuItemMasterGroupByNum(int objectNumber)
        {                     
            // An assigned interceptor answers the object-number lookup directly, with no logging,
            // filter or status reporting.
            if (ReadMenuItemMasterGroupByNumInterceptor != null)
            {
                return ReadMenuItemMasterGroupByNumInterceptor(objectNumber);
            }

            // Tagged with the same record type as the ID reader but a different function name, so
            // logs and failure reports can tell the two lookups apart.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMasterGroup;
            dataStoreResult.Function     = "ReadMenuItemMasterGroupByNum";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            dataStoreResult.Arguments.Add("objectNumber", objectNumber);

            // Object numbers are plain ints and go into the filter as Int32, so objectNumber 7
            // gives the filter ObjectNumber = 7.
            dsFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);


            // This lookup is scoped by the client's own m_PropertyHierStrucID, which is passed to
            // the store along with the filter.
            long propertyHierStrucId = m_PropertyHierStrucID;

            // The literal is non-empty, so this test always passes and the store always receives a
            // one-entry column list holding ObjectNumber.
            if ("ObjectNumber".Length > 0)
            {
                columnNames.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterGroup dbMenuItemMasterGroupResult = null;

            try
            {
                BinaryDataSet bds = null;
                // Unlike the ID reader, both read calls here take the hierarchy ID and the column
                // list as well as the filter.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_MASTER_GROUP.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_MASTER_GROUP.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                // Same null-to-empty replacement as in the other readers, keeping the Rows check
                // below free of a null data set.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER_GROUP.ToString());
                }

                // If several rows share the object number within this hierarchy, only row 0
                // becomes the result.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_MASTER_GROUP itemMenuItemMasterGroup = new MENU_ITEM_MASTER_GROUP(bds, 0);
                    // The record is keyed by the MenuItemMasterGroupID found in the row, not by
                    // the object number that was searched for.
                    dbMenuItemMasterGroupResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterGroupFactory.Create(this, itemMenuItemMasterGroup.MenuItemMasterGroupID, itemMenuItemMasterGroup);
                }

                // An empty data set leads to ObjectNotFound for MENU_ITEM_MASTER_GROUP, the same
                // status the ID reader reports.
                if (dbMenuItemMasterGroupResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_MASTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // If ProcessOperationException returns instead of throwing, control reaches the
                // return below with the result unset or partly set.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Completes the result on every non-intercepted path, including the not-found and
                // exception paths.
                ProcessOperationComplete(dataStoreResult);
            }
            // Returns null whenever no row came back or an exception was handled before the
            // factory produced a record.
            return dbMenuItemMasterGroupResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_MASTER via (Unique) MenuItemMasterID.
        ///</summary>
        public DbMenuItemMaster ReadMenuItemMasterByID(
            DbRecords.DbKey.MenuItemMasterID menuItemMasterID)
        {                     
            // The interceptor short-circuits the whole lookup, including the result allocation and
            // the completion step.
            if (ReadMenuItemMasterByIDInterceptor != null)
            {
                return ReadMenuItemMasterByIDInterceptor(menuItemMasterID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMaster;
            // The function name is stored as text, so a renamed method would still report under
            // this string.
            dataStoreResult.Function     = "ReadMenuItemMasterByID";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // The key is stored in the arguments in its wrapper form, before the cast applied for
            // the filter.
            dataStoreResult.Arguments.Add("menuItemMasterID", menuItemMasterID);


            // Unlike the group, definition and price keys, MenuItemMasterID is cast to int and
            // tagged Int32. The cast and the type code must change together if this key type
            // changes.
            dsFilter.Add("MenuItemMasterID", System.TypeCode.Int32, (int)menuItemMasterID);


            // Logging again depends only on the level being positive, and happens before any read
            // is attempted.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster dbMenuItemMasterResult = null;

            try
            {
                BinaryDataSet bds = null;
                // The same choice between direct and ordinary reads applies, and again no
                // hierarchy ID or column list is passed for an ID lookup.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        dsFilter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        dsFilter);
                }
                // A null answer becomes an empty MENU_ITEM_MASTER data set, so a missing record is
                // treated exactly like a zero-row result.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER.ToString());
                }

                // Only the first row is used to build the returned master.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_MASTER itemMenuItemMaster = new MENU_ITEM_MASTER(bds, 0);
                    // The factory gets the MenuItemMasterID read from the row together with the
                    // raw record and this client.
                    dbMenuItemMasterResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterFactory.Create(this, itemMenuItemMaster.MenuItemMasterID, itemMenuItemMaster);
                }

                // With no record built, ObjectNotFound is reported against MENU_ITEM_MASTER before
                // null is returned.
                if (dbMenuItemMasterResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_MASTER);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Exceptions are handed on with the filled DataStoreResult, so the report carries
                // the requested menuItemMasterID.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Completion runs whether the read succeeded, found nothing or threw.
                ProcessOperationComplete(dataStoreResult);
            }
            return dbMenuItemMasterResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_MASTER via ObjectNumber.
        ///</summary>
        public DbMenuItemMaster ReadMenuItemMasterByNum(int objectNumber)
        {                     
            // An assigned interceptor returns its own master for the object number, and no store
            // read happens.
            if (ReadMenuItemMasterByNumInterceptor != null)
            {
                return ReadMenuItemMasterByNumInterceptor(objectNumber);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMaster;
            dataStoreResult.Function     = "ReadMenuItemMasterByNum";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // The object number is recorded under the name objectNumber, matching the parameter,
            // for logging and failure reports.
            dataStoreResult.Arguments.Add("objectNumber", objectNumber);

            // The filter compares ObjectNumber as Int32; objectNumber 15 becomes ObjectNumber =
            // 15.
            dsFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);


            // Masters looked up by number are narrowed by m_PropertyHierStrucID, not by a value
            // the caller passes in.
            long propertyHierStrucId = m_PropertyHierStrucID;

            // The literal is non-empty, so ObjectNumber is always placed in the column list sent
            // with the read.
            if ("ObjectNumber".Length > 0)
            {
                columnNames.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster dbMenuItemMasterResult = null;

            try
            {
                BinaryDataSet bds = null;
                // Both branches pass the same four arguments; only the read method differs.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                // An absent data set is replaced with an empty MENU_ITEM_MASTER set so that the
                // Rows check below has a data set to read.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER.ToString());
                }

                // When several rows come back, only row 0 is kept.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_MASTER itemMenuItemMaster = new MENU_ITEM_MASTER(bds, 0);
                    dbMenuItemMasterResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterFactory.Create(this, itemMenuItemMaster.MenuItemMasterID, itemMenuItemMaster);
                }

                // Zero rows leads to an ObjectNotFound report, and the caller receives null.
                if (dbMenuItemMasterResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_MASTER);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // If this handler returns normally, the method falls through to return the
                // possibly null master.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // Null here covers both a missing master and a read that failed before the factory
            // ran.
            return dbMenuItemMasterResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_MASTERs via MasterGrpObjNum.
        ///</summary>
        public List<DbMenuItemMaster> ReadMenuItemMastersByMasterGroupNum(int masterGrpObjNum)
        {                     
            // The interceptor receives the same group number and supplies the whole list, so the
            // store is never queried.
            if (ReadMenuItemMastersByMasterGroupNumInterceptor != null)
            {
                return ReadMenuItemMastersByMasterGroupNumInterceptor(masterGrpObjNum);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMaster;
            // The function name lets logs separate this group-number list read from the single
            // master reads, which share its record type.
            dataStoreResult.Function     = "ReadMenuItemMastersByMasterGroupNum";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // The group number is recorded as masterGrpObjNum for the log entry and any exception
            // report.
            dataStoreResult.Arguments.Add("masterGrpObjNum", masterGrpObjNum);

            // Filters on the MasterGrpObjNum column as Int32; masterGrpObjNum 12 gives
            // MasterGrpObjNum = 12.
            dsFilter.Add("MasterGrpObjNum", System.TypeCode.Int32, masterGrpObjNum);


            // The list is narrowed by the client's m_PropertyHierStrucID in addition to the group
            // filter.
            long propertyHierStrucId = m_PropertyHierStrucID;

            // Always true for this literal, so ObjectNumber is the one column name handed to the
            // read.
            if ("ObjectNumber".Length > 0)
            {
                columnNames.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                // The logged entry already includes masterGrpObjNum because it was added to the
                // arguments above.
                LogAccessor(dataStoreResult);
            }

            // Starts as null and is replaced inside the try block before the read is attempted.
            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster> dbMenuItemMastersResult = null;

            try
            {
                // The list is created before any read, so if an exception is handled and the
                // method returns, the caller gets an empty or partly filled list rather than null.
                dbMenuItemMastersResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster>();

                BinaryDataSet bds = null;
                // List reads use ReadRecordsDirect or ReadRecords, the multi-row counterparts of
                // the single-record calls.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                // Turning null into an empty data set makes the loop below run zero times instead
                // of failing on a null data set.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER.ToString());
                }

                // Each row becomes one record, in the data set's row order. With 3 rows the
                // factory runs for rows 0, 1 and 2; with none the list stays empty.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_MASTER itemMenuItemMaster = new MENU_ITEM_MASTER(bds, i);
                    // Each master is keyed by the MenuItemMasterID stored in its own row.
                    dbMenuItemMastersResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterFactory.Create(this, itemMenuItemMaster.MenuItemMasterID, itemMenuItemMaster));
                }

                // Success is reported even when no rows matched, because list reads have no
                // not-found status.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // An exception during the loop leaves the masters already added in the list.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Completion still runs after an exception, so the result is always closed out for
                // non-intercepted calls.
                ProcessOperationComplete(dataStoreResult);
            }
            // Never null after a normal return, since the list is created before the read; an
            // empty list means no matching rows.
            return dbMenuItemMastersResult;
        }

                     

        ///<summary>
        /// Read all MENU_ITEM_MASTERs.
        ///</summary>
        public List<DbMenuItemMaster> ReadAllMenuItemMasters()
        {                     
            // The interceptor takes no arguments, matching the method, and supplies the entire
            // list.
            if (ReadAllMenuItemMastersInterceptor != null)
            {
                return ReadAllMenuItemMastersInterceptor();
            }

            // No arguments are added for this reader, so the result and log carry only the record
            // type and function name.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemMaster;
            dataStoreResult.Function     = "ReadAllMenuItemMasters";

            // No condition is added to this filter, so the only narrowing handed to the store is
            // the hierarchy ID.
            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        

            // The hierarchy ID comes from m_PropertyHierStrucID, the same scope the master lookups
            // by number use.
            long propertyHierStrucId = m_PropertyHierStrucID;

            // ObjectNumber always goes into the column list here too, as it does for the other
            // master reads that pass one.
            if ("ObjectNumber".Length > 0)
            {
                columnNames.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                // The logged entry has no arguments for this call.
                LogAccessor(dataStoreResult);
            }

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster> dbMenuItemMastersResult = null;

            try
            {
                // Allocated before the read so that a handled exception still leaves a list to
                // return.
                dbMenuItemMastersResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMaster>();

                BinaryDataSet bds = null;
                // The direct or ordinary multi-row read is chosen by the same _LiveDatabaseReads
                // flag as every other reader.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_MASTER.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                // A null answer is treated as zero rows through an empty MENU_ITEM_MASTER data
                // set.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_MASTER.ToString());
                }

                // Builds one master per returned row; 0 rows leaves the list empty but still
                // successful.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_MASTER itemMenuItemMaster = new MENU_ITEM_MASTER(bds, i);
                    dbMenuItemMastersResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemMasterFactory.Create(this, itemMenuItemMaster.MenuItemMasterID, itemMenuItemMaster));
                }

                // Reached only when reading and building all rows finished without an exception.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // If ProcessOperationException returns, the caller gets whatever masters were
                // built before the failure.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // Returns the list that was created at the start of the try block, filled with any
            // masters built before a return or a handled exception.
            return dbMenuItemMastersResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_DEFINITIONs via MenuItemMasterID.
        ///</summary>
        public List<DbMenuItemDefinition> ReadMenuItemDefsByMaster(
            int revCtrID, DbRecords.DbKey.MenuItemMasterID menuItemMasterID)
        {                     
            // The interceptor receives both revCtrID and the master key and replaces the whole
            // read.
            if (ReadMenuItemDefsByMasterInterceptor != null)
            {
                return ReadMenuItemDefsByMasterInterceptor(revCtrID, menuItemMasterID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemDefinition;
            dataStoreResult.Function     = "ReadMenuItemDefsByMaster";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // Both arguments are recorded, even though revCtrID is used only to pick the hierarchy
            // ID and not in the filter.
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            dataStoreResult.Arguments.Add("menuItemMasterID", menuItemMasterID);

            // The master key is cast to int and filtered as Int32, the same width used when
            // masters are read by this ID.
            dsFilter.Add("MenuItemMasterID", System.TypeCode.Int32, (int)menuItemMasterID);


            // Definitions are narrowed by the hierarchy ID that RevCtrID_To_HierStrucID derives
            // from revCtrID, not by m_PropertyHierStrucID.
            long propertyHierStrucId = RevCtrID_To_HierStrucID(revCtrID);

            // The literal is empty, so no column name is added and the store receives an empty
            // column list.
            if ("".Length > 0)
            {
                columnNames.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            // Set to a fresh list inside the try block before reading.
            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition> dbMenuItemDefsResult = null;

            try
            {
                dbMenuItemDefsResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition>();

                BinaryDataSet bds = null;
                // Reads MENU_ITEM_DEFINITION rows with the derived hierarchy ID, the master filter
                // and the empty column list.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                // Null becomes an empty MENU_ITEM_DEFINITION data set, so zero definitions give an
                // empty list.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_DEFINITION.ToString());
                }

                // Every returned row becomes one definition, in the data set's row order.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_DEFINITION itemMenuItemDef = new MENU_ITEM_DEFINITION(bds, i);
                    // Each definition is keyed by the MenuItemDefID read from its own row.
                    dbMenuItemDefsResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinitionFactory.Create(this, itemMenuItemDef.MenuItemDefID, itemMenuItemDef));
                }

                // An empty result still counts as success for this list read.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // A failure part way through leaves the definitions already built in the list.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // An empty list means no definitions matched the master within the derived hierarchy.
            return dbMenuItemDefsResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_DEFINITION via (Unique) MenuItemDefID.
        ///</summary>
        public DbMenuItemDefinition ReadMenuItemDefinitionByID(
            DbRecords.DbKey.MenuItemDefID menuItemDefID)
        {                     
            // An assigned interceptor returns the definition for this ID without touching the
            // store.
            if (ReadMenuItemDefinitionByIDInterceptor != null)
            {
                return ReadMenuItemDefinitionByIDInterceptor(menuItemDefID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemDefinition;
            dataStoreResult.Function     = "ReadMenuItemDefinitionByID";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // Only the definition key is recorded; this reader takes no revCtrID.
            dataStoreResult.Arguments.Add("menuItemDefID", menuItemDefID);


            // Definition IDs are cast to long and filtered as Int64. No hierarchy ID is passed for
            // this lookup, unlike the definition list readers.
            dsFilter.Add("MenuItemDefID", System.TypeCode.Int64, (long)menuItemDefID);


            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition dbMenuItemDefinitionResult = null;

            try
            {
                BinaryDataSet bds = null;
                // Uses the two-argument single-record reads, the same as the other lookups by
                // unique ID.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        dsFilter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        dsFilter);
                }
                // Missing data is normalised to an empty MENU_ITEM_DEFINITION set before the Rows
                // check.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_DEFINITION.ToString());
                }

                // Only row 0 is converted; further rows are ignored.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_DEFINITION itemMenuItemDefinition = new MENU_ITEM_DEFINITION(bds, 0);
                    // The definition is built from the MenuItemDefID in the row, together with
                    // this client and the raw record.
                    dbMenuItemDefinitionResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinitionFactory.Create(this, itemMenuItemDefinition.MenuItemDefID, itemMenuItemDefinition);
                }

                // No row means ObjectNotFound against MENU_ITEM_DEFINITION and a null return.
                if (dbMenuItemDefinitionResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_DEFINITION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // If the handler returns, the method returns the definition if one was assigned,
                // otherwise null.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Closes out the result on every non-intercepted path.
                ProcessOperationComplete(dataStoreResult);
            }
            // Null signals a missing definition or an exception absorbed before the record was
            // built.
            return dbMenuItemDefinitionResult;
        }

                     

        ///<summary>
        /// Read all MENU_ITEM_DEFINITIONs.
        ///</summary>
        public List<DbMenuItemDefinition> ReadAllMenuItemDefinitions(int revCtrID)
        {                     
            // The interceptor supplies the full definition list for the given revCtrID.
            if (ReadAllMenuItemDefinitionsInterceptor != null)
            {
                return ReadAllMenuItemDefinitionsInterceptor(revCtrID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemDefinition;
            dataStoreResult.Function     = "ReadAllMenuItemDefinitions";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // revCtrID is recorded because it decides which hierarchy the definitions are read
            // from.
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);


            // The derived hierarchy ID is the only narrowing here, since the filter gets no
            // condition.
            long propertyHierStrucId = RevCtrID_To_HierStrucID(revCtrID);

            // The literal is empty, so the column list passed to the read stays empty.
            if ("".Length > 0)
            {
                columnNames.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            // Replaced with a new list inside the try block before any read.
            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition> dbMenuItemDefinitionsResult = null;

            try
            {
                // Creating the list first means a handled exception still returns a list rather
                // than null.
                dbMenuItemDefinitionsResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition>();

                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_DEFINITION.ToString());
                }

                // One definition is built per returned row; zero rows gives an empty list.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_DEFINITION itemMenuItemDefinition = new MENU_ITEM_DEFINITION(bds, i);
                    dbMenuItemDefinitionsResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinitionFactory.Create(this, itemMenuItemDefinition.MenuItemDefID, itemMenuItemDefinition));
                }

                // Success is reported even when the list is empty.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // Returns the definitions found for the derived hierarchy, or an empty list when there
            // are none.
            return dbMenuItemDefinitionsResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_DEFINITIONs via SluIndex.
        ///</summary>
        public List<DbMenuItemDefinition> ReadMenuItemDefsBySluIndex(
            int revCtrID, int sluIndex)
        {                     
            // The interceptor receives revCtrID and sluIndex and fully replaces the read.
            if (ReadMenuItemDefsBySluIndexInterceptor != null)
            {
                return ReadMenuItemDefsBySluIndexInterceptor(revCtrID, sluIndex);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemDefinition;
            dataStoreResult.Function     = "ReadMenuItemDefsBySluIndex";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            // sluIndex is recorded next to revCtrID so the log shows both the filter value and the
            // scope.
            dataStoreResult.Arguments.Add("sluIndex", sluIndex);

            // Filters definitions on SluIndex as Int32; sluIndex 3 gives SluIndex = 3.
            dsFilter.Add("SluIndex", System.TypeCode.Int32, sluIndex);


            // As with the other definition list reads, the hierarchy ID is derived from revCtrID.
            long propertyHierStrucId = RevCtrID_To_HierStrucID(revCtrID);

            // With an empty literal no column name is added, so the column list stays empty.
            if ("".Length > 0)
            {
                columnNames.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition> dbMenuItemDefsResult = null;

            try
            {
                // The list exists before reading, so an absorbed exception still leaves a list to
                // return.
                dbMenuItemDefsResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinition>();

                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_DEFINITION.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_DEFINITION.ToString());
                }

                // Each row becomes one definition; for 2 matching rows the factory runs twice.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_DEFINITION itemMenuItemDef = new MENU_ITEM_DEFINITION(bds, i);
                    dbMenuItemDefsResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemDefinitionFactory.Create(this, itemMenuItemDef.MenuItemDefID, itemMenuItemDef));
                }

                // Reported as success whether or not any definitions matched sluIndex.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // An empty list means no definitions with that SluIndex were returned for the derived
            // hierarchy.
            return dbMenuItemDefsResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_PRICEs via MenuItemDefID.
        ///</summary>
        public List<DbMenuItemPrice> ReadMenuItemPricesByDef(
            int revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID)
        {                     
            // The interceptor receives revCtrID and the definition key and supplies the price list
            // itself.
            if (ReadMenuItemPricesByDefInterceptor != null)
            {
                return ReadMenuItemPricesByDefInterceptor(revCtrID, menuItemDefID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemPrice;
            dataStoreResult.Function     = "ReadMenuItemPricesByDef";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            dataStoreResult.Arguments.Add("revCtrID", revCtrID);
            // Both values are recorded, although revCtrID only selects the hierarchy ID.
            dataStoreResult.Arguments.Add("menuItemDefID", menuItemDefID);

            // The definition key is cast to long and filtered as Int64, matching the lookup of a
            // single definition by ID.
            dsFilter.Add("MenuItemDefID", System.TypeCode.Int64, (long)menuItemDefID);


            // Prices are narrowed by the hierarchy ID derived from revCtrID, as the definition
            // list reads are.
            long propertyHierStrucId = RevCtrID_To_HierStrucID(revCtrID);

            // The literal is non-empty, so SequenceNum is always added, making the price read the
            // only one here that passes a SequenceNum column.
            if ("SequenceNum".Length > 0)
            {
                columnNames.Add("SequenceNum");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPrice> dbMenuItemPricesResult = null;

            try
            {
                // Allocated before reading so that a handled exception still returns a list rather
                // than null.
                dbMenuItemPricesResult = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPrice>();

                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect(
                        RawFileType.MENU_ITEM_PRICE.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        RawFileType.MENU_ITEM_PRICE.ToString(),
                        propertyHierStrucId,
                        dsFilter,
                        columnNames);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_PRICE.ToString());
                }

                // Every returned row becomes one price record, in the data set's row order.
                for (int i=0; i<bds.Rows; i++)
                {
                    MENU_ITEM_PRICE itemMenuItemPrice = new MENU_ITEM_PRICE(bds, i);
                    // Each price is keyed by the MenuItemPriceID read from its own row, not by the
                    // definition ID that was searched for.
                    dbMenuItemPricesResult.Add(
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPriceFactory.Create(this, itemMenuItemPrice.MenuItemPriceID, itemMenuItemPrice));
                }

                // An empty price list still counts as success.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                // If the handler returns, the caller gets the prices built before the failure.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                ProcessOperationComplete(dataStoreResult);
            }
            // An empty list means the definition has no prices in the derived hierarchy.
            return dbMenuItemPricesResult;
        }

                     

        ///<summary>
        /// Read MENU_ITEM_PRICE via (Unique) MenuItemPriceID.
        ///</summary>
        public DbMenuItemPrice ReadMenuItemPriceByID(
            DbRecords.DbKey.MenuItemPriceID menuItemPriceID)
        {                     
            // An assigned interceptor returns the price directly, with no logging or status
            // reporting.
            if (ReadMenuItemPriceByIDInterceptor != null)
            {
                return ReadMenuItemPriceByIDInterceptor(menuItemPriceID);
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemPrice;
            dataStoreResult.Function     = "ReadMenuItemPriceByID";

            Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
        
            List<string> columnNames = new List<string>();
        
            // Only the price key is recorded, since this reader takes no revCtrID.
            dataStoreResult.Arguments.Add("menuItemPriceID", menuItemPriceID);


            // Price IDs are cast to long and filtered as Int64; a key of 9 gives MenuItemPriceID =
            // 9L.
            dsFilter.Add("MenuItemPriceID", System.TypeCode.Int64, (long)menuItemPriceID);


            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dataStoreResult);
            }

            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPrice dbMenuItemPriceResult = null;

            try
            {
                BinaryDataSet bds = null;
                // Uses the two-argument single-record reads, passing no hierarchy ID or column
                // list.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        RawFileType.MENU_ITEM_PRICE.ToString(),
                        dsFilter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        RawFileType.MENU_ITEM_PRICE.ToString(),
                        dsFilter);
                }
                // A null data set is swapped for an empty MENU_ITEM_PRICE set so that the Rows
                // check below has a data set to read.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS(RawFileType.MENU_ITEM_PRICE.ToString());
                }

                // Only the first row becomes the returned price.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_PRICE itemMenuItemPrice = new MENU_ITEM_PRICE(bds, 0);
                    dbMenuItemPriceResult =
                        Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemPriceFactory.Create(this, itemMenuItemPrice.MenuItemPriceID, itemMenuItemPrice);
                }

                // A missing price triggers ObjectNotFound against MENU_ITEM_PRICE.
                if (dbMenuItemPriceResult == null)
                {
                    ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_PRICE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // Exceptions are reported with the filled DataStoreResult, and the method then
                // returns whatever price was assigned.
                ProcessOperationException(dataStoreResult, e);
            }
            finally
            {
                // Completion runs after success, not-found and exception handling alike.
                ProcessOperationComplete(dataStoreResult);
            }
            // Null means the price was not found or the read failed before the record was built.
            return dbMenuItemPriceResult;
        }


    }
}
