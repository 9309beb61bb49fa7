/*
 * Reads dining table status definition sets, macros, menu item classes and print classes, each
 * through the same cache-first pattern. Each read first checks for an interceptor delegate and, if
 * one is set, returns its answer instead of doing any other work. Otherwise it looks in the
 * client's object cache. On a miss it reads the table through m_DbDataStore, choosing the Direct
 * call when _LiveDatabaseReads is set. New objects are built with the type's Create method and
 * cached by record ID under the revenue center key. A DataStoreResult tracks each store read from
 * AllocateResult to ProcessOperationComplete, and full-table reads mark their cache complete only
 * after a read that did not throw.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Elmetor.PosCore.Model;
using Elmetor.PosCore.Model.Persistence;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.Portability.Independent;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Identifiers;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region DbDiningTableStatusDefSet
/// <summary>
/// Returns the dining table status definition set with the given object number in the revenue
/// center, or null. A cache hit by object number returns at once. Otherwise one row is read from
/// DINING_TABLE_STATUS_DEF_SET under the revenue center's hierarchy ID, wrapped by
/// DbDiningTableStatusDefSet.Create and cached by its ID. A miss or an empty row set yields null
/// and is reported through the result object rather than as a return code.
/// </summary>
public DbDiningTableStatusDefSet ReadDiningTableStatusDefSetByNum(int revCtrID, int objectNumber)
        {
				// A set interceptor replaces the whole read, so no cache lookup, store access or
				// result object happens on this path.
				if (ReadDiningTableStatusDefSetByNumInterceptor != null)
				{
					return ReadDiningTableStatusDefSetByNumInterceptor(revCtrID, objectNumber);
				}
            // Object number 0 returns null before any cache or store access, so it is never logged
            // or reported as not found.
            if (objectNumber == 0) return null;

            // See if the records is in the cache
            DbDiningTableStatusDefSet dbRecord = FindCachedObjectByObjectNumber(typeof(DbDiningTableStatusDefSet), revCtrID, objectNumber) as DbDiningTableStatusDefSet;
            if (dbRecord != null)
                return dbRecord as DbDiningTableStatusDefSet;

            // The result object collects the record type, function name and arguments, and every
            // path below ends with ProcessOperationComplete on it in the finally block.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableStatusDefSet;
            result.Function = "ReadDiningTableStatusDefSetByNum";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            param.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The store is addressed by hierarchy structure ID, so the revenue center is converted
            // here, while the revenue center itself stays the cache key.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // Of the two column checks only this one adds a name, so limitCols ends up holding
            // just "ObjectNumber". The empty name in the next check fails its length test.
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            // Logging happens only when the accessor logging level is above zero, and it runs
            // before the read, so the arguments are logged even when the read later fails.
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            try
            {
						BinaryDataSet bds = null;
						// _LiveDatabaseReads selects the Direct variant of the store call, and
						// both variants take the same table name, hierarchy ID, filter and
						// columns.
						if (_LiveDatabaseReads)
						{
							bds = m_DbDataStore.ReadOneRecordDirect("DINING_TABLE_STATUS_DEF_SET", hierStrucID, param, limitCols);
						}
                    else
						{
							bds = m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF_SET", hierStrucID, param, limitCols);
						}
						// A null result is swapped for an empty set of the same table so the Rows
						// test needs no null check, and the read then takes the not-found path.
						if (bds == null) { bds = m_DbDataStore.EmptyBDS("DINING_TABLE_STATUS_DEF_SET"); }

                // Only row 0 is turned into an object, and any further rows in the set are
                // ignored.
                if (bds.Rows > 0)
                {
                    DINING_TABLE_STATUS_DEF_SET record = new DINING_TABLE_STATUS_DEF_SET(bds, 0);
                    dbRecord = DbDiningTableStatusDefSet.Create(this, record.DiningTableStatusDefSetID, record);
    
                    // The object is cached under its record ID, not the object number that was
                    // asked for, with the same revenue center key.
                    AddCachedObjectById(typeof(DbDiningTableStatusDefSet), revCtrID, record.DiningTableStatusDefSetID, dbRecord);
                }

                // An empty set leaves dbRecord null, which is reported as ObjectNotFound together
                // with the table's raw file type.
                if (dbRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DINING_TABLE_STATUS_DEF_SET);
                }
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                // This runs after the matching success, failure or exception call on every path
                // out of the try.
                ProcessOperationComplete(result);
            }

            return dbRecord;
        }
        #endregion
        #region DbDiningTableStatusDefSet
		/// <summary>
		/// Returns every dining table status definition set for the revenue center. If the cache
		/// yields a list for this type and revenue center, it is copied into a new typed list.
		/// Otherwise all rows under the revenue center's hierarchy ID are read. Each row is matched
		/// to an already cached object by ID, or created and cached, and then the list is marked
		/// complete.
		/// </summary>
		public List<DbDiningTableStatusDefSet> ReadAllDiningTableStatusDefSets(int revCtrID)
		{
				if (ReadAllDiningTableStatusDefSetsInterceptor != null)
				{
					return ReadAllDiningTableStatusDefSetsInterceptor(revCtrID);
				}
				// A non-null list from ReadAllRecords is taken as the full cached set and returned
				// without touching the store or allocating a result.
				List<DbRecordBase> cachedOList = ReadAllRecords(typeof(DbDiningTableStatusDefSet), revCtrID);
            if (cachedOList != null)
            {
                // The copy gives the caller its own list, so adding to or removing from it leaves
                // the cached list unchanged. The foreach casts each element back to the concrete
                // type.
                List<DbDiningTableStatusDefSet> cachedList = new List<DbDiningTableStatusDefSet>(cachedOList.Count);
                foreach (DbDiningTableStatusDefSet cachedObj in cachedOList)
                    cachedList.Add(cachedObj);
                return cachedList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableStatusDefSet;
            result.Function = "ReadAllDiningTableStatusDefSets";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
                result.Arguments.Add("revCtrID", revCtrID);
            // The filter gets no entries, so the read covers every row of the table under this
            // hierarchy ID.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            // The list is created before the try so the catch can return whatever rows were built
            // before an exception.
            List<DbDiningTableStatusDefSet> records = new List<DbDiningTableStatusDefSet>();
            try
            {
					BinaryDataSet bds = null;
					if (_LiveDatabaseReads)
					{
						bds = m_DbDataStore.ReadRecordsDirect("DINING_TABLE_STATUS_DEF_SET", hierStrucID, param, limitCols);
						}
					else
					{
						bds = m_DbDataStore.ReadRecords("DINING_TABLE_STATUS_DEF_SET", hierStrucID, param, limitCols);
						}
					if (bds == null) { bds = m_DbDataStore.EmptyBDS("DINING_TABLE_STATUS_DEF_SET"); }

                // The ID column index is looked up once by name and then reused for every row.
                int idCol = bds.GetColIndexByName("DiningTableStatusDefSetID");
                for (int rowNum = 0; rowNum < bds.Rows; rowNum++)
                {
                    long ID = bds.GetInt64(rowNum, idCol);
                    // Reusing a cached object keeps one instance per ID, so objects already handed
                    // out, for example by ReadDiningTableStatusDefSetByNum for the same revenue
                    // center, stay the same references. For example, rows with IDs 10, 11 and 12
                    // where only 10 is cached return the cached 10 plus new objects for 11 and 12,
                    // and those two are then cached.
                    DbDiningTableStatusDefSet dbRecord = FindCachedObjectById(typeof(DbDiningTableStatusDefSet), revCtrID, ID) as DbDiningTableStatusDefSet;
                    if (dbRecord != null)
                    {
                        records.Add(dbRecord);
                        continue;
                    }

                    DINING_TABLE_STATUS_DEF_SET record = new DINING_TABLE_STATUS_DEF_SET(bds, rowNum);
                    dbRecord = DbDiningTableStatusDefSet.Create(this, record.DiningTableStatusDefSetID, record);

                    records.Add(dbRecord);
                    AddCachedObjectById(typeof(DbDiningTableStatusDefSet), revCtrID, ID, dbRecord);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // On an exception the rows built so far are returned and SetCacheComplete is
                // skipped. Objects already added by ID before the failure stay in the cache.
                return records;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // This runs only when the read did not throw (the catch above returns early), so the
            // revenue center's list is marked complete only with every row. Later calls then return
            // that cached list from ReadAllRecords and do not query the store again.
            SetCacheComplete(typeof(DbDiningTableStatusDefSet), revCtrID);
            return records;
        }
        #endregion
        #region DbMacro
/// <summary>
/// Returns the macro with the given ID, or null. The cache is checked with the ID as an int under
/// the revenue center. On a miss, the MACRO table is read with a filter on MacroID alone, through
/// the store overload that takes no hierarchy ID or column list. Here the revenue center serves
/// only as the cache key.
/// </summary>
public DbMacro ReadMacroByID(int revCtrID, DbKey.MacroID macroID)
        {
				if (ReadMacroByIDInterceptor != null)
				{
					return ReadMacroByIDInterceptor(0, macroID);
				}
            DbMacro dbRecord = FindCachedObjectById(typeof(DbMacro), revCtrID, (int)macroID) as DbMacro;
            if (dbRecord != null)
                return dbRecord;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMacro;
            result.Function = "ReadMacroByID";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
            // The ID is recorded as a long in the arguments but filtered as an Int32, and both
            // values come from the enum's int value.
            result.Arguments.Add("macroID", (long) (int) macroID);
            param.Add("MacroID", TypeCode.Int32, (int) macroID);
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            try
            {
						BinaryDataSet bds = null;
						if (_LiveDatabaseReads)
						{
							bds = m_DbDataStore.ReadOneRecordDirect("MACRO", param);
						}
                    else
						{
							bds = m_DbDataStore.ReadOneRecord("MACRO", param);
						}
						if (bds == null) { bds = m_DbDataStore.EmptyBDS("MACRO"); }

                // As in the other single reads, the first row is used and cached by record.MacroID
                // under the revenue center passed in.
                if (bds.Rows > 0)
                {
                    MACRO record = new MACRO(bds, 0);
                    dbRecord = DbMacro.Create(this, record.MacroID, record);
    
                    AddCachedObjectById(typeof(DbMacro), revCtrID, record.MacroID, dbRecord);
                }

                if (dbRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MACRO);
                }
                else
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

            return dbRecord;
        }
        #endregion
        #region DbMacro
/// <summary>
/// Follows the same flow as ReadDiningTableStatusDefSetByNum, against the MACRO table. Object
/// number 0 returns null, and a cache hit by object number returns at once. A store hit is cached
/// by MacroID, the key ReadMacroByID looks up for the same revenue center.
/// </summary>
public DbMacro ReadMacroByNum(int revCtrID, int objectNumber)
        {
				if (ReadMacroByNumInterceptor != null)
				{
					return ReadMacroByNumInterceptor(revCtrID, objectNumber);
				}
            if (objectNumber == 0) return null;

            // See if the records is in the cache
            DbMacro dbRecord = FindCachedObjectByObjectNumber(typeof(DbMacro), revCtrID, objectNumber) as DbMacro;
            if (dbRecord != null)
                return dbRecord as DbMacro;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMacro;
            result.Function = "ReadMacroByNum";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            param.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // Unlike ReadMacroByID, this read is scoped to the revenue center's hierarchy ID and
            // passes limitCols.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            try
            {
						BinaryDataSet bds = null;
						if (_LiveDatabaseReads)
						{
							bds = m_DbDataStore.ReadOneRecordDirect("MACRO", hierStrucID, param, limitCols);
						}
                    else
						{
							bds = m_DbDataStore.ReadOneRecord("MACRO", hierStrucID, param, limitCols);
						}
						if (bds == null) { bds = m_DbDataStore.EmptyBDS("MACRO"); }

                if (bds.Rows > 0)
                {
                    MACRO record = new MACRO(bds, 0);
                    dbRecord = DbMacro.Create(this, record.MacroID, record);
    
                    // The cache key here is the record's MacroID, so a later ReadMacroByID for
                    // that ID and revenue center finds this object without a store read.
                    AddCachedObjectById(typeof(DbMacro), revCtrID, record.MacroID, dbRecord);
                }

                if (dbRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MACRO);
                }
                else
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

            return dbRecord;
        }
        #endregion
        #region DbMenuItemClass
/// <summary>
/// Looks up a menu item class by object number within the revenue center, using the same steps as
/// the other ByNum reads. Object number 0 gives null, a cache hit returns at once, and otherwise
/// one MENU_ITEM_CLASS row is read, wrapped and cached by MenuItemClassID.
/// </summary>
public DbMenuItemClass ReadMenuItemClassByNum(int revCtrID, int objectNumber)
        {
				if (ReadMenuItemClassByNumInterceptor != null)
				{
					return ReadMenuItemClassByNumInterceptor(revCtrID, objectNumber);
				}
            if (objectNumber == 0) return null;

            // See if the records is in the cache
            DbMenuItemClass dbRecord = FindCachedObjectByObjectNumber(typeof(DbMenuItemClass), revCtrID, objectNumber) as DbMenuItemClass;
            if (dbRecord != null)
                return dbRecord as DbMenuItemClass;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "ReadMenuItemClassByNum";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            param.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            try
            {
						BinaryDataSet bds = null;
						if (_LiveDatabaseReads)
						{
							bds = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
                    else
						{
							bds = m_DbDataStore.ReadOneRecord("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
						if (bds == null) { bds = m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS"); }

                // An empty or null-replaced set skips object creation, so dbRecord stays null and
                // the not-found failure below is reported.
                if (bds.Rows > 0)
                {
                    MENU_ITEM_CLASS record = new MENU_ITEM_CLASS(bds, 0);
                    dbRecord = DbMenuItemClass.Create(this, record.MenuItemClassID, record);
    
                    AddCachedObjectById(typeof(DbMenuItemClass), revCtrID, record.MenuItemClassID, dbRecord);
                }

                if (dbRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_CLASS);
                }
                else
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

            return dbRecord;
        }
        #endregion
        #region DbMenuItemClass
		/// <summary>
		/// Performs a full read of MENU_ITEM_CLASS for one revenue center, following the same
		/// cache-complete pattern as ReadAllDiningTableStatusDefSets. The revenue center is
		/// converted to its hierarchy ID for the store read and kept as the cache key.
		/// </summary>
		public List<DbMenuItemClass> ReadAllMenuItemClasses(int revCtrID)
		{
				if (ReadAllMenuItemClassesInterceptor != null)
				{
					return ReadAllMenuItemClassesInterceptor(revCtrID);
				}
				List<DbRecordBase> cachedOList = ReadAllRecords(typeof(DbMenuItemClass), revCtrID);
            if (cachedOList != null)
            {
                List<DbMenuItemClass> cachedList = new List<DbMenuItemClass>(cachedOList.Count);
                foreach (DbMenuItemClass cachedObj in cachedOList)
                    cachedList.Add(cachedObj);
                return cachedList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "ReadAllMenuItemClasses";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
                result.Arguments.Add("revCtrID", revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            List<DbMenuItemClass> records = new List<DbMenuItemClass>();
            try
            {
					BinaryDataSet bds = null;
					if (_LiveDatabaseReads)
					{
						bds = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
					else
					{
						bds = m_DbDataStore.ReadRecords("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
					if (bds == null) { bds = m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS"); }

                int idCol = bds.GetColIndexByName("MenuItemClassID");
                for (int rowNum = 0; rowNum < bds.Rows; rowNum++)
                {
                    long ID = bds.GetInt64(rowNum, idCol);
                    // Rows whose ID is already cached, for example from ReadMenuItemClassByNum,
                    // are returned as the existing object rather than rebuilt.
                    DbMenuItemClass dbRecord = FindCachedObjectById(typeof(DbMenuItemClass), revCtrID, ID) as DbMenuItemClass;
                    if (dbRecord != null)
                    {
                        records.Add(dbRecord);
                        continue;
                    }

                    MENU_ITEM_CLASS record = new MENU_ITEM_CLASS(bds, rowNum);
                    dbRecord = DbMenuItemClass.Create(this, record.MenuItemClassID, record);

                    records.Add(dbRecord);
                    AddCachedObjectById(typeof(DbMenuItemClass), revCtrID, ID, dbRecord);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // Returning here skips SetCacheComplete below, so the partial list is never
                // recorded as the complete set.
                return records;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            SetCacheComplete(typeof(DbMenuItemClass), revCtrID);
            return records;
        }
        /// <summary>
        /// Reads all menu item classes at property level and takes no revenue center. The cache key
        /// is fixed at 0, the store is read under m_PropertyHierStrucID, and no arguments are
        /// recorded on the result. It calls ReadAllRecords, FindCachedObjectById and
        /// SetCacheComplete with the same type and key as ReadAllMenuItemClasses(0), so a list
        /// completed by either call is what the other finds in the cache.
        /// </summary>
        public List<DbMenuItemClass> ReadAllMenuItemClass()
		{
				if (ReadAllMenuItemClassInterceptor != null)
				{
					return ReadAllMenuItemClassInterceptor();
				}
				int revCtrID = 0;
				List<DbRecordBase> cachedOList = ReadAllRecords(typeof(DbMenuItemClass), revCtrID);
            if (cachedOList != null)
            {
                List<DbMenuItemClass> cachedList = new List<DbMenuItemClass>(cachedOList.Count);
                foreach (DbMenuItemClass cachedObj in cachedOList)
                    cachedList.Add(cachedObj);
                return cachedList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "ReadAllMenuItemClass";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
                // The property's hierarchy ID is used as it stands, and RevCtrID_To_HierStrucID is
                // not called for the fixed revenue center 0.
                long hierStrucID = m_PropertyHierStrucID;
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            List<DbMenuItemClass> records = new List<DbMenuItemClass>();
            try
            {
					BinaryDataSet bds = null;
					if (_LiveDatabaseReads)
					{
						bds = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
					else
					{
						bds = m_DbDataStore.ReadRecords("MENU_ITEM_CLASS", hierStrucID, param, limitCols);
						}
					if (bds == null) { bds = m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS"); }

                int idCol = bds.GetColIndexByName("MenuItemClassID");
                for (int rowNum = 0; rowNum < bds.Rows; rowNum++)
                {
                    long ID = bds.GetInt64(rowNum, idCol);
                    // The lookup uses revenue center 0, the same key the new objects are cached
                    // under below.
                    DbMenuItemClass dbRecord = FindCachedObjectById(typeof(DbMenuItemClass), revCtrID, ID) as DbMenuItemClass;
                    if (dbRecord != null)
                    {
                        records.Add(dbRecord);
                        continue;
                    }

                    MENU_ITEM_CLASS record = new MENU_ITEM_CLASS(bds, rowNum);
                    dbRecord = DbMenuItemClass.Create(this, record.MenuItemClassID, record);

                    records.Add(dbRecord);
                    AddCachedObjectById(typeof(DbMenuItemClass), revCtrID, ID, dbRecord);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return records;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Marks the list for revenue center 0 complete for this type, and only after a read
            // that did not throw.
            SetCacheComplete(typeof(DbMenuItemClass), revCtrID);
            return records;
        }
        #endregion
        #region DbPrintClass
/// <summary>
/// Looks up a print class by object number within the revenue center, using the same steps as the
/// other ByNum reads. Object number 0 gives null, a cache hit returns at once, and otherwise one
/// PRINT_CLASS row is read, wrapped by DbPrintClass.Create and cached by PrintClassID.
/// </summary>
public DbPrintClass ReadPrintClassByNum(int revCtrID, int objectNumber)
        {
				if (ReadPrintClassByNumInterceptor != null)
				{
					return ReadPrintClassByNumInterceptor(revCtrID, objectNumber);
				}
            if (objectNumber == 0) return null;

            // See if the records is in the cache
            DbPrintClass dbRecord = FindCachedObjectByObjectNumber(typeof(DbPrintClass), revCtrID, objectNumber) as DbPrintClass;
            if (dbRecord != null)
                return dbRecord as DbPrintClass;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPrintClass;
            result.Function = "ReadPrintClassByNum";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            param.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            try
            {
						BinaryDataSet bds = null;
						if (_LiveDatabaseReads)
						{
							bds = m_DbDataStore.ReadOneRecordDirect("PRINT_CLASS", hierStrucID, param, limitCols);
						}
                    else
						{
							bds = m_DbDataStore.ReadOneRecord("PRINT_CLASS", hierStrucID, param, limitCols);
						}
						if (bds == null) { bds = m_DbDataStore.EmptyBDS("PRINT_CLASS"); }

                // Only the first returned row becomes the print class, and its PrintClassID, not
                // the object number, becomes the cache key.
                if (bds.Rows > 0)
                {
                    PRINT_CLASS record = new PRINT_CLASS(bds, 0);
                    dbRecord = DbPrintClass.Create(this, record.PrintClassID, record);
    
                    AddCachedObjectById(typeof(DbPrintClass), revCtrID, record.PrintClassID, dbRecord);
                }

                if (dbRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINT_CLASS);
                }
                else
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

            return dbRecord;
        }
        #endregion
        #region DbPrintClass
		/// <summary>
		/// Returns all print classes for the revenue center, from the cache when a list is already
		/// held. Otherwise it reads every PRINT_CLASS row under the revenue center's hierarchy ID,
		/// reusing or creating and caching an object per PrintClassID.
		/// </summary>
		public List<DbPrintClass> ReadAllPrintClasses(int revCtrID)
		{
				if (ReadAllPrintClassesInterceptor != null)
				{
					return ReadAllPrintClassesInterceptor(revCtrID);
				}
				List<DbRecordBase> cachedOList = ReadAllRecords(typeof(DbPrintClass), revCtrID);
            if (cachedOList != null)
            {
                List<DbPrintClass> cachedList = new List<DbPrintClass>(cachedOList.Count);
                foreach (DbPrintClass cachedObj in cachedOList)
                    cachedList.Add(cachedObj);
                return cachedList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPrintClass;
            result.Function = "ReadAllPrintClasses";

            // Calculate table access parameters.
            Elmetor.DataStore.DataStoreFilter param = new Elmetor.DataStore.DataStoreFilter();
            List<string> limitCols = new System.Collections.Generic.List<string>();
                result.Arguments.Add("revCtrID", revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                limitCols.Add("ObjectNumber");
            }
            if ("".Length > 0)
            {
                limitCols.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            List<DbPrintClass> records = new List<DbPrintClass>();
            try
            {
					BinaryDataSet bds = null;
					if (_LiveDatabaseReads)
					{
						bds = m_DbDataStore.ReadRecordsDirect("PRINT_CLASS", hierStrucID, param, limitCols);
						}
					else
					{
						bds = m_DbDataStore.ReadRecords("PRINT_CLASS", hierStrucID, param, limitCols);
						}
					if (bds == null) { bds = m_DbDataStore.EmptyBDS("PRINT_CLASS"); }

                int idCol = bds.GetColIndexByName("PrintClassID");
                for (int rowNum = 0; rowNum < bds.Rows; rowNum++)
                {
                    long ID = bds.GetInt64(rowNum, idCol);
                    // An object already cached under this ID is reused, so callers that hold it
                    // from an earlier read see the same instance in this list.
                    DbPrintClass dbRecord = FindCachedObjectById(typeof(DbPrintClass), revCtrID, ID) as DbPrintClass;
                    if (dbRecord != null)
                    {
                        records.Add(dbRecord);
                        continue;
                    }

                    PRINT_CLASS record = new PRINT_CLASS(bds, rowNum);
                    dbRecord = DbPrintClass.Create(this, record.PrintClassID, record);

                    records.Add(dbRecord);
                    AddCachedObjectById(typeof(DbPrintClass), revCtrID, ID, dbRecord);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The rows built before the exception are returned, and the finally block still
                // completes the result before the return.
                ProcessOperationException(result, ex);
                return records;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Marked complete only if the read did not throw. Later calls return the cached list.
            SetCacheComplete(typeof(DbPrintClass), revCtrID);
            return records;
        }
        #endregion
    }
}
