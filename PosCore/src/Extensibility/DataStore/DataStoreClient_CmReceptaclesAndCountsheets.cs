/*
 * Reads CM_PAR_LEVEL, CM_PAR_LEVEL_ITEM, CM_RECEPTACLE, CM_ITEM_UNITS and CM_COUNTSHEET rows from
 * m_DbDataStore and turns each row into a Db object through that type's factory. Every reader
 * follows the same sequence. An optional interceptor delegate may answer the call outright.
 * Otherwise a DataStoreResult is allocated and tagged, a filter and an index-field list are built,
 * revCtrID is mapped to a hierarchy ID where the read needs one, and the read is sent to the
 * store. The shared _LiveDatabaseReads flag picks the Direct or the plain read overload. The try
 * block reports the outcome through ProcessOperationSuccess, ProcessOperationFailure or
 * ProcessOperationException, and the finally block always hands the result to
 * ProcessOperationComplete.
 */
using System;
using System.Collections.Generic;


using Elmetor.DataStore;

using Elmetor.PosCore.Database;
using Elmetor.PosCore.Database.DataSchema;
using Elmetor.PosCore.Common;

using Elmetor.EGatewayHandlerCommon;

using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Get the List of CM_PAR_LEVEL objects by the RvcContext ID.
        /// </summary>
        public List<DbCmParLevel> ReadAllCmParLevels(int revCtrID)
        {
            // When ReadAllCmParLevelsInterceptor is set, the caller receives exactly what the
            // delegate returns. No result is allocated, nothing is logged and none of the
            // ProcessOperation callbacks run for that call.
            if (this.ReadAllCmParLevelsInterceptor != null)
            {
                return this.ReadAllCmParLevelsInterceptor(revCtrID);
            }

            // The result carries the record type, the function name and the arguments for logging
            // and for the ProcessOperation callbacks. It is allocated before the try block, so it
            // exists on every path that reaches the finally block.
            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmParLevel;
            newResult.Function = "ReadAllCmParLevels";

            // No condition is added to this filter, so the read is bounded only by hierStrucID and
            // the index fields, not by any column value.
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
           
            List<String> IndexFields = new List<String>();

            // Arguments are recorded before LogAccessor runs, so the log entry shows them.
            newResult.Arguments.Add("revCtrID", revCtrID);

            // This is computed outside the try block. If the mapping throws, the exception reaches
            // the caller directly and ProcessOperationComplete is never called for newResult.
            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            // The condition tests the length of a non-empty literal and is therefore always true,
            // so IndexFields always holds exactly "ObjectNumber" when the read is made.
            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            // m_AccessorLoggingLevel is static, so this setting is shared by every DataStoreClient
            // instance; at zero or below, no accessor log entry is written.
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            List<DbCmParLevel> dbCmParLevelList = null;

            try
            {
                // The list is created as the first statement in the try block. If an exception is
                // caught later, the method returns whatever rows were converted before the
                // failure, and never returns null.
                dbCmParLevelList = new List<DbCmParLevel>();

                BinaryDataSet datasetRecords = null;

                // The flag only switches between the Direct and plain overloads; both receive the
                // same table name, hierarchy ID, filter and index fields.
                if (_LiveDatabaseReads)
                {
                    datasetRecords = this.m_DbDataStore.ReadRecordsDirect("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecords = this.m_DbDataStore.ReadRecords("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, IndexFields);
                }

                // A null dataset is replaced by an empty one for the same table, so the loop below
                // runs zero times instead of throwing. The call then still ends in
                // ProcessOperationSuccess with an empty list.
                if (datasetRecords == null)
                {
                    datasetRecords = this.m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");
                }

                // Rows are visited from index 0 upward, so list order matches dataset row order; a
                // three-row dataset yields three DbCmParLevel objects at positions 0, 1 and 2.
                for (int index = 0; index < datasetRecords.Rows; index++)
                {
                    CM_PAR_LEVEL record = new CM_PAR_LEVEL(datasetRecords, index);
                    // The factory receives the CmParLevelID read from the row itself together with
                    // the raw record.
                    dbCmParLevelList.Add(DbCmParLevelFactory.Create(this, record.CmParLevelID, record));
                }

                // This is reached only when every row converted without an exception; an empty
                // list still counts as success.
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // The exception is handed to ProcessOperationException and not rethrown, so the
                // caller still gets a list and learns of the failure only through that callback's
                // handling.
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                // This runs after success and after a caught exception alike, closing the result
                // allocated above.
                this.ProcessOperationComplete(newResult);
            }

            return dbCmParLevelList;
        }
        

        /// <summary>
        /// Get the DbCmParLevelItem object corresponding to the specified object IDs.
        /// This function will retrieve DbCmParLevelItem object that is found in the current RevCtrContext of first parameter.
        /// </summary>
        public DbCmParLevelItem ReadCmParLevelItemByID(int revCtrID, CmParLeveItemID cmParLeveItemID)
        {
            // This is the same short-circuit as in the other readers: both arguments go to the
            // delegate unchanged and no result bookkeeping happens.
            if (this.ReadCmParLevelItemByIDInterceptor != null)
            {
                return this.ReadCmParLevelItemByIDInterceptor(revCtrID, cmParLeveItemID);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmParLevelItem;
            newResult.Function = "ReadCmParLevelItemByID";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            // The typed ID is cast to long both for the argument log and for the Int64 filter, so
            // the two record the same number.
            newResult.Arguments.Add("cmParLeveItemID", (long)cmParLeveItemID);

            // Unlike the receptacle, item-unit and count-sheet ID lookups below, this ID lookup
            // also passes hierStrucID and IndexFields, so it is scoped to the hierarchy derived
            // from revCtrID.
            dataStoreFilter.Add("CmParLeveItemID", TypeCode.Int64, (long)cmParLeveItemID);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCmParLevelItem dbCmParLevelItem = null;
            
            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL_ITEM", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL_ITEM", hierStrucID, dataStoreFilter, IndexFields);
                }

                // Without this substitution, a null read would throw when Rows is accessed and
                // would be reported through ProcessOperationException rather than as
                // ObjectNotFound.
                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_PAR_LEVEL_ITEM");
                }

                // Only row 0 is converted; any further rows returned by the read are ignored.
                if (datasetRecord.Rows > 0)
                {
                    CM_PAR_LEVEL_ITEM record = new CM_PAR_LEVEL_ITEM(datasetRecord, 0);
                    // The object is keyed by the CmParLeveItemID stored in the row, not by the
                    // argument.
                    dbCmParLevelItem = DbCmParLevelItemFactory.Create(this, record.CmParLeveItemID, record);
                }

                // A null object here means no row came back or the factory returned null; both
                // cases are reported as ObjectNotFound. For example, ID 42 with no matching row
                // gives Rows 0, dbCmParLevelItem stays null, and the caller receives null.
                if (dbCmParLevelItem == null)
                {
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL_ITEM);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            // This is null both on not-found and after a caught exception, so callers have to
            // check before use.
            return dbCmParLevelItem;
        }
        
        /// <summary>
        /// Get the DbCmReceptacle object corresponding to the specified object IDs.
        /// Since the receptacles does not have the Location search buckets (with this schema design), this function will search for the receptacle
        /// by its ID only.
        /// </summary>
        public DbCmReceptacle ReadCmReceptacleByID(int revCtrID, CmReceptacleID cmReceptacleID)
        {
            if (this.ReadCmReceptacleByIDInterceptor != null)
            {
                return this.ReadCmReceptacleByIDInterceptor(0, cmReceptacleID);
            }

            // The remaining steps run only when no ReadCmReceptacleByIDInterceptor is registered.
            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmReceptacle;
            newResult.Function = "ReadCmReceptacleByID";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            // Only the ID is recorded; revCtrID is neither logged nor used anywhere in this read.
            newResult.Arguments.Add("cmReceptacleID", (long)cmReceptacleID);

            // This ID is the only condition; no hierarchy ID or index fields go to the store,
            // matching the summary's note that receptacles are searched by ID alone.
            dataStoreFilter.Add("CmReceptacleID", TypeCode.Int64, (long)cmReceptacleID);

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCmReceptacle dbCmReceptacle = null;
            
            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    // The two-argument overloads are used here, taking just the table name and the
                    // filter.
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE", dataStoreFilter);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_RECEPTACLE", dataStoreFilter);
                }

                if (datasetRecord == null)
                {
                    // The null-to-empty swap keeps the Rows check below valid, so a missing row
                    // becomes ObjectNotFound instead of an exception.
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
                }

                if (datasetRecord.Rows > 0)
                {
                    CM_RECEPTACLE record = new CM_RECEPTACLE(datasetRecord, 0);
                    // The receptacle is built from row 0 and keyed by the CmReceptacleID stored in
                    // that row.
                    dbCmReceptacle = DbCmReceptacleFactory.Create(this, record.CmReceptacleID, record);
                }

                if (dbCmReceptacle == null)
                {
                    // The not-found outcome is tagged with RawFileType.CM_RECEPTACLE; the method
                    // then returns null without throwing.
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmReceptacle;
        }


        /// <summary>
        /// Get the DbCmReceptacle object corresponding to the specified object number.
        /// </summary>
        public DbCmReceptacle ReadCmReceptacleByNum(int revCtrID, int objectNumber)
        {
            // A registered interceptor receives both revCtrID and objectNumber unchanged.
            if (this.ReadCmReceptacleByNumInterceptor != null)
            {
                return this.ReadCmReceptacleByNumInterceptor(revCtrID, objectNumber);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmReceptacle;
            newResult.Function = "ReadCmReceptacleByNum";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            newResult.Arguments.Add("objectNumber", objectNumber);

            // ObjectNumber is filtered as TypeCode.Int32, which matches the int parameter, while
            // the ID filters in this class use Int64 with a long cast.
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            // hierStrucID scopes the number lookup, so objectNumber is resolved only within the
            // hierarchy derived from revCtrID.
            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCmReceptacle dbCmReceptacle = null;
            
            try
            {
                BinaryDataSet datasetRecord = null;

                // Here the four-argument overloads are used because the search is bounded by the
                // hierarchy and the ObjectNumber index.
                if (_LiveDatabaseReads)
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
                }

                // If several rows share the number, only the first row returned is turned into a
                // receptacle.
                if (datasetRecord.Rows > 0)
                {
                    CM_RECEPTACLE record = new CM_RECEPTACLE(datasetRecord, 0);
                    dbCmReceptacle = DbCmReceptacleFactory.Create(this, record.CmReceptacleID, record);
                }

                if (dbCmReceptacle == null)
                {
                    // With no matching row, ObjectNotFound is reported and the caller receives
                    // null; for example, number 7 in a revCtrID with no receptacle 7 gives Rows 0
                    // and a null return.
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmReceptacle;
        }

        /// <summary>
        /// Get the List of CM_RECEPTACLE objects by the RvcContext ID.
        /// </summary>
        public List<DbCmReceptacle> ReadAllCmReceptacles(int revCtrID)
        {
            if (this.ReadAllCmReceptaclesInterceptor != null)
            {
                return this.ReadAllCmReceptaclesInterceptor(revCtrID);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmReceptacle;
            newResult.Function = "ReadAllCmReceptacles";

            // The filter stays empty, so every CM_RECEPTACLE row for the hierarchy is returned
            // regardless of its type.
            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            List<DbCmReceptacle> dbCmReceptacleList = null;

            try
            {
                // The list exists before any read, so the method returns an empty or partial list
                // rather than null when an exception is caught.
                dbCmReceptacleList = new List<DbCmReceptacle>();

                BinaryDataSet datasetRecords = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecords = this.m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecords = this.m_DbDataStore.ReadRecords("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }

                // An empty dataset stands in for null so the loop simply adds nothing.
                if (datasetRecords == null)
                {
                    datasetRecords = this.m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
                }

                // Each row becomes one DbCmReceptacle in dataset order; no de-duplication is done,
                // so repeated rows give repeated objects.
                for (int index = 0; index < datasetRecords.Rows; index++)
                {
                    CM_RECEPTACLE record = new CM_RECEPTACLE(datasetRecords, index);
                    dbCmReceptacleList.Add(DbCmReceptacleFactory.Create(this, record.CmReceptacleID, record));
                }

                // Success is reported even when the list is empty; only a caught exception takes
                // the other path.
                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmReceptacleList;
        }

        /// <summary>
        /// Get the List of CM_RECEPTACLE objects by the RvcContext ID filtered for type.
        /// </summary>
        public List<DbCmReceptacle> ReadCmReceptaclesByType(int revCtrID, byte type)
        {
            if (this.ReadCmReceptaclesByTypeInterceptor != null)
            {
                return this.ReadCmReceptaclesByTypeInterceptor(revCtrID, type);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmReceptacle;
            newResult.Function = "ReadCmReceptaclesByType";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            // type is logged as the byte it was given, before the filter is built from the same
            // value.
            newResult.Arguments.Add("type", type);

            // The filter compares CmReceptacleType as a byte. For example, type 2 returns only
            // rows whose CmReceptacleType is 2, and a type with no rows returns an empty list
            // reported as success.
            dataStoreFilter.Add("CmReceptacleType", TypeCode.Byte, type);

            // The type filter combines with the hierarchy from revCtrID, so the result is the
            // receptacles of that type within that hierarchy only.
            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            List<DbCmReceptacle> dbCmReceptacleList = null;

            try
            {
                dbCmReceptacleList = new List<DbCmReceptacle>();

                BinaryDataSet datasetRecords = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecords = this.m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecords = this.m_DbDataStore.ReadRecords("CM_RECEPTACLE", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecords == null)
                {
                    datasetRecords = this.m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
                }

                // The loop is the same as in ReadAllCmReceptacles; only the filter differs.
                for (int index = 0; index < datasetRecords.Rows; index++)
                {
                    CM_RECEPTACLE record = new CM_RECEPTACLE(datasetRecords, index);
                    dbCmReceptacleList.Add(DbCmReceptacleFactory.Create(this, record.CmReceptacleID, record));
                }

                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmReceptacleList;
        }

        /// <summary>
        /// Get the DbCmItemItem object corresponding to the specified object IDs.
        /// </summary>
        public DbCmItemItem ReadCmItemUnitByID(int revCtrID, CmItemUnitID cmItemUnitID)
        {
            if (this.ReadCmItemUnitByIDInterceptor != null)
            {
                return this.ReadCmItemUnitByIDInterceptor(0, cmItemUnitID);
            }

            DataStoreResult newResult = this.AllocateResult();
            // The record type is DbCmItemItem while the table read is CM_ITEM_UNITS, and the
            // returned objects are DbCmItemItem built from CM_ITEM_UNITS rows.
            newResult.DbRecordType = DbRecordType.DbCmItemItem;
            newResult.Function = "ReadCmItemUnitByID";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            // As with the other ID lookups, revCtrID is not recorded and does not affect the read.
            newResult.Arguments.Add("cmItemUnitID", (long)cmItemUnitID);

            // The item-unit ID is the only condition, sent as Int64 through the two-argument
            // overloads without hierarchy or index fields.
            dataStoreFilter.Add("CmItemUnitID", TypeCode.Int64, (long)cmItemUnitID);

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCmItemItem dbCmItemItem = null;

            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_ITEM_UNITS", dataStoreFilter);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_ITEM_UNITS", dataStoreFilter);
                }

                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");
                }

                if (datasetRecord.Rows > 0)
                {
                    // Only the first row is used, and the factory receives the CmItemUnitID stored
                    // in it.
                    CM_ITEM_UNITS record = new CM_ITEM_UNITS(datasetRecord, 0);
                    dbCmItemItem = DbCmItemItemFactory.Create(this, record.CmItemUnitID, record);
                }

                if (dbCmItemItem == null)
                {
                    // A missing item unit is reported as ObjectNotFound with
                    // RawFileType.CM_ITEM_UNITS, and null is returned.
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_UNITS);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmItemItem;
        }

        /// <summary>
        /// Get the DbCmItemItem object corresponding to the specified object number.
        /// </summary>
        public DbCmItemItem ReadCmItemUnitByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadCmItemUnitByNumInterceptor != null)
            {
                return this.ReadCmItemUnitByNumInterceptor(revCtrID, objectNumber);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmItemItem;
            newResult.Function = "ReadCmItemUnitByNum";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            newResult.Arguments.Add("objectNumber", objectNumber);

            // The number filter is Int32 and combines with hierStrucID below, so the lookup is
            // scoped to the hierarchy derived from revCtrID.
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCmItemItem dbCmItemItem = null;

            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_ITEM_UNITS", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_ITEM_UNITS", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");
                }

                // A row count of zero, including the empty dataset substituted for null, leaves
                // dbCmItemItem null and leads to the ObjectNotFound branch.
                if (datasetRecord.Rows > 0)
                {
                    CM_ITEM_UNITS record = new CM_ITEM_UNITS(datasetRecord, 0);
                    dbCmItemItem = DbCmItemItemFactory.Create(this, record.CmItemUnitID, record);
                }

                if (dbCmItemItem == null)
                {
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_UNITS);
                }
                else
                {
                    // Success is reported only when a non-null object was created.
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmItemItem;
        }

        /// <summary>
        /// Get the List of CM_ITEM_UNITS objects by the RvcContext ID.
        /// </summary>
        public List<DbCmItemItem> ReadAllCmItemUnitsByItem(int revCtrID, CmItemID cmItemId)
        {
            if (this.ReadAllCmItemUnitsByItemInterceptor != null)
            {
                return this.ReadAllCmItemUnitsByItemInterceptor(revCtrID, cmItemId);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCmItemItem;
            newResult.Function = "ReadAllCmItemUnitsByItem";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            // The item ID is logged as a long so it matches the Int64 filter value below.
            newResult.Arguments.Add("cmItemId", (long)cmItemId);

            // Filtering on CmItemID selects the unit rows that belong to one item, within the
            // hierarchy from revCtrID; an item with no units gives an empty list and success.
            dataStoreFilter.Add("CmItemID", TypeCode.Int64, (long)cmItemId);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            List<DbCmItemItem> dbCmItemItemList = null;

            try
            {
                // The list is created before the read, so a caught exception returns the units
                // converted so far instead of null.
                dbCmItemItemList = new List<DbCmItemItem>();

                BinaryDataSet datasetRecords = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecords = this.m_DbDataStore.ReadRecordsDirect("CM_ITEM_UNITS", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecords = this.m_DbDataStore.ReadRecords("CM_ITEM_UNITS", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecords == null)
                {
                    datasetRecords = this.m_DbDataStore.EmptyBDS("CM_ITEM_UNITS");
                }

                // Each CM_ITEM_UNITS row becomes one DbCmItemItem keyed by its own CmItemUnitID,
                // in dataset order.
                for (int index = 0; index < datasetRecords.Rows; index++)
                {
                    CM_ITEM_UNITS record = new CM_ITEM_UNITS(datasetRecords, index);
                    dbCmItemItemList.Add(DbCmItemItemFactory.Create(this, record.CmItemUnitID, record));
                }

                this.ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCmItemItemList;
        }
                
        /// <summary>
        /// Get the DbCountsheet object corresponding to the specified object IDs.
        /// </summary>
        public DbCountsheet ReadCountsheetByID(int revCtrID, CmCountSheetID cmCountSheetID)
        {
            if (this.ReadCountsheetByIDInterceptor != null)
            {
                return this.ReadCountsheetByIDInterceptor(0, cmCountSheetID);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCountsheet;
            newResult.Function = "ReadCountsheetByID";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            // Only the count-sheet ID is recorded; revCtrID plays no part in this read.
            newResult.Arguments.Add("cmCountSheetID", (long)cmCountSheetID);

            // The ID is the only filter condition and is sent as Int64.
            dataStoreFilter.Add("CmCountSheetID", TypeCode.Int64, (long)cmCountSheetID);

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCountsheet dbCountsheet = null;
            
            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    // These are the two-argument overloads, so no hierarchy ID or index fields
                    // bound the search.
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET", dataStoreFilter);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET", dataStoreFilter);
                }

                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET");
                }

                if (datasetRecord.Rows > 0)
                {
                    // Only row 0 is used; the factory is keyed by the CmCountSheetID stored in
                    // that row.
                    CM_COUNTSHEET record = new CM_COUNTSHEET(datasetRecord, 0);
                    dbCountsheet = DbCountsheetFactory.Create(this, record.CmCountSheetID, record);
                }

                if (dbCountsheet == null)
                {
                    // A missing count sheet is reported as ObjectNotFound with
                    // RawFileType.CM_COUNTSHEET, and the method returns null.
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCountsheet;
        }

        /// <summary>
        /// Get the DbCountsheet object corresponding to the specified object number.
        /// </summary>
        public DbCountsheet ReadCountsheetByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadCountsheetByNumInterceptor != null)
            {
                return this.ReadCountsheetByNumInterceptor(revCtrID, objectNumber);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCountsheet;
            newResult.Function = "ReadCountsheetByNum";

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);
            newResult.Arguments.Add("objectNumber", objectNumber);

            // The object number is filtered as Int32 and, through hierStrucID, resolved only
            // within the hierarchy derived from revCtrID.
            dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            DbCountsheet dbCountsheet = null;
            
            try
            {
                BinaryDataSet datasetRecord = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecordDirect("CM_COUNTSHEET", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecord = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecord == null)
                {
                    datasetRecord = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET");
                }

                // If several count sheets match, the first row returned wins and the rest are
                // ignored.
                if (datasetRecord.Rows > 0)
                {
                    CM_COUNTSHEET record = new CM_COUNTSHEET(datasetRecord, 0);
                    dbCountsheet = DbCountsheetFactory.Create(this, record.CmCountSheetID, record);
                }

                if (dbCountsheet == null)
                {
                    // No match leads to ObjectNotFound and a null return; a caught exception also
                    // returns null, but is reported through ProcessOperationException instead.
                    this.ProcessOperationFailure(newResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_COUNTSHEET);
                }
                else
                {
                    this.ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            return dbCountsheet;
        }

        /// <summary>
        /// Get the List of CM_COUNTSHEET objects by the RvcContext ID.
        /// </summary>
        public List<DbCountsheet> ReadAllCountsheets(int revCtrID)
        {
            if (this.ReadAllCountsheetsInterceptor != null)
            {
                return this.ReadAllCountsheetsInterceptor(revCtrID);
            }

            DataStoreResult newResult = this.AllocateResult();
            newResult.DbRecordType = DbRecordType.DbCountsheet;
            newResult.Function = "ReadAllCountsheets";

            // With no filter condition, every CM_COUNTSHEET row for the hierarchy is returned.
            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            List<String> IndexFields = new List<String>();

            newResult.Arguments.Add("revCtrID", revCtrID);

            long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0)
            {
                IndexFields.Add("ObjectNumber");
            }

            if (DataStoreClient.m_AccessorLoggingLevel > 0)
            {
                this.LogAccessor(newResult);
            }

            List<DbCountsheet> dbCountsheetList = null;

            try
            {
                // The list is allocated first inside the try block, so the caller never receives
                // null from this method once the try block is entered.
                dbCountsheetList = new List<DbCountsheet>();

                BinaryDataSet datasetRecords = null;

                if (_LiveDatabaseReads)
                {
                    datasetRecords = this.m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET", hierStrucID, dataStoreFilter, IndexFields);
                }
                else
                {
                    datasetRecords = this.m_DbDataStore.ReadRecords("CM_COUNTSHEET", hierStrucID, dataStoreFilter, IndexFields);
                }

                if (datasetRecords == null)
                {
                    // An empty dataset replaces null so the loop below runs zero times and the
                    // call ends as a success with an empty list.
                    datasetRecords = this.m_DbDataStore.EmptyBDS("CM_COUNTSHEET");
                }

                // Each row becomes one DbCountsheet in dataset order; for example, a two-row
                // dataset gives a two-element list.
                for (int index = 0; index < datasetRecords.Rows; index++)
                {
                    CM_COUNTSHEET record = new CM_COUNTSHEET(datasetRecords, index);
                    dbCountsheetList.Add(DbCountsheetFactory.Create(this, record.CmCountSheetID, record));
                }

                // Success is reported only after every row has been converted.
                this.ProcessOperationSuccess();

            }
            catch (Exception exception)
            {
                this.ProcessOperationException(newResult, exception);
            }
            finally
            {
                this.ProcessOperationComplete(newResult);
            }

            // This is either the full list, an empty list, or, after a caught exception, the rows
            // converted before the failure.
            return dbCountsheetList;
        }

    }
}
