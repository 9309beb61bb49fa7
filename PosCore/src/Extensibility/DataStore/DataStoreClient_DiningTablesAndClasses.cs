/*
 * Reads dining tables, dining table classes, dining table status definition sets, macros and menu
 * item classes from the backing store and wraps each raw row in its record object. Every method
 * follows one pattern: it returns an installed interceptor's answer if there is one, and otherwise
 * fills a DataStoreResult with the function name and arguments. It then reads through
 * m_DbDataStore, choosing the Direct or plain read by the static _LiveDatabaseReads flag, and
 * turns rows into objects with the matching factory. It reports success, not-found or an exception
 * through the ProcessOperation helpers, and always finishes with ProcessOperationComplete. ByID
 * reads filter on a key column alone, while ByNum and ReadAll reads pass a hierarchy ID derived
 * from the revenue center and an ObjectNumber index list.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up one dining table by its key and returns null when no row matches or when the
        /// read throws. The caller tells these two cases apart only through the failure or
        /// exception reporting.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable ReadDiningTableByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.DiningTableID diningTableID)
        {
            // When an interceptor is installed it answers the whole call. No result is allocated,
            // nothing is logged, and none of the ProcessOperation hooks run for that call.
            if (this.ReadDiningTableByIDInterceptor != null)
                return this.ReadDiningTableByIDInterceptor(diningTableID);
            // The result object carries the record type, function name and arguments. The logging,
            // failure and completion helpers below all receive it, so it must be filled in before
            // any of them is called.
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTable;
            result.Function = "ReadDiningTableByID";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            // Arguments are recorded widened to long, while the filter below casts the same key to
            // int. A key outside the Int32 range is logged as it is but is truncated in the query.
            result.Arguments.Add("diningTableID", (long)diningTableID);
            // The filter matches the DiningTableID column only. No hierarchy ID or index list is
            // passed to this read, unlike the ByNum variant.
            filter.Add("DiningTableID", System.TypeCode.Int32, (object)(int)diningTableID);
            // m_AccessorLoggingLevel is static, so one setting turns accessor logging on or off
            // for every client instance at once.
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable dbDiningTable = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;
                // The static _LiveDatabaseReads flag picks the Direct read method for all clients.
                // Both branches take the same table name and filter, so either one yields a
                // BinaryDataSet for the code below.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("DINING_TABLE", filter);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("DINING_TABLE", filter);
                }

                // A null data set is replaced with the table's empty set. This lets the Rows test
                // below run without a null check, and it makes the no-result path end in
                // ObjectNotFound rather than an exception.
                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE");
                // Only row 0 is turned into an object. If the filter matches several rows, the
                // rest are ignored.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE(binaryDataSet, 0);
                    // The factory gets this client together with the ID read back from the row,
                    // not the requested key. Two rows with equal keys would therefore still
                    // produce the row's own ID.
                    dbDiningTable = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableFactory.Create(this, dbRecord.DiningTableID, dbRecord);
                }
                // The failure is reported whenever the local is still null. That covers an empty
                // data set and also a factory call that returned null. The status is
                // ObjectNotFound with no message text.
                if (dbDiningTable == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.DINING_TABLE);
                else
                    this.ProcessOperationSuccess();
                return dbDiningTable;
            }
            catch (System.Exception exception)
            {
                // The exception is handed to ProcessOperationException and not rethrown. The
                // method returns whatever the local holds, which is null unless the exception
                // happened after the factory call, such as inside ProcessOperationSuccess.
                this.ProcessOperationException(result, exception);
                return dbDiningTable;
            }
            finally
            {
                // This runs after the return value is fixed, on success, not-found and exception
                // paths alike. It is the last hook called for a non-intercepted read.
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Looks up one dining table by object number within the hierarchy derived from the revenue
        /// center. The revCtrID is not part of the filter itself; it only picks the hierStrucID
        /// passed to the store.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable ReadDiningTableByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadDiningTableByNumInterceptor != null)
                return this.ReadDiningTableByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTable;
            result.Function = "ReadDiningTableByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            // The index list names the columns passed to the store alongside the filter. The
            // ReadAll methods build the same one-entry list.
            var index = new System.Collections.Generic.List<string>();
            // Both arguments are recorded before the filter is built. A not-found or exception
            // report therefore names the revenue center and object number the caller asked for.
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            // The conversion runs before the try block. An exception thrown from
            // RevCtrID_To_HierStrucID is not caught here, and no ProcessOperation hook runs for
            // it.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The literal is never empty, so this test is always true and the index list always
            // holds exactly "ObjectNumber".
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable dbDiningTable = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                // The hierarchy ID, filter and index go to the four-argument overloads here. The
                // ByID reads use the two-argument overloads instead.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("DINING_TABLE", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("DINING_TABLE", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE");
                // As in the ByID read, at most one row is used. For example, a store that returns
                // three matching rows still yields only the object built from row 0.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE(binaryDataSet, 0);
                    dbDiningTable = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableFactory.Create(this, dbRecord.DiningTableID, dbRecord);
                }
                // Not-found is reported with the same status and file type as ReadDiningTableByID.
                // The failure report does not say which lookup style was used, except through
                // result.Function.
                if (dbDiningTable == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.DINING_TABLE);
                else
                    this.ProcessOperationSuccess();
                return dbDiningTable;
            }
            catch (System.Exception exception)
            {
                // On an exception the return value is null unless the factory had already
                // succeeded. The caller receives no exception.
                this.ProcessOperationException(result, exception);
                return dbDiningTable;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Returns every dining table in the hierarchy for the given revenue center. An empty store
        /// result gives an empty list and still counts as success, with no ObjectNotFound report.
        /// </summary>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable> ReadAllDiningTables(int revCtrID)
        {
            if (this.ReadAllDiningTablesInterceptor != null)
                return this.ReadAllDiningTablesInterceptor(revCtrID);
            DataStoreResult dataStoreResult = this.AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbDiningTable;
            dataStoreResult.Function = "ReadAllDiningTables";
            // Nothing is added to this filter. All rows the store returns for the hierarchy and
            // index are included.
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The index list always holds "ObjectNumber", the same as in the ByNum read, because
            // the literal is never empty.
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(dataStoreResult);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable> list = (System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable>)null;
            try
            {
                // The list is created inside the try block. If a later row fails to convert, the
                // catch block returns it with the rows already added.
                list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTable>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecordsDirect("DINING_TABLE", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecords("DINING_TABLE", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE");
                // Each row index from 0 to Rows minus 1 becomes one object, in the order the data
                // set holds them. For example, with Rows equal to 4, objects are built for rows 0,
                // 1, 2 and 3.
                for (int index1 = 0; index1 < binaryDataSet.Rows; ++index1)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE(binaryDataSet, index1);
                    // Whatever the factory returns is added, so a null from the factory becomes a
                    // null entry in the list and is not filtered out.
                    list.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableFactory.Create(this, dbRecord.DiningTableID, dbRecord));
                }
                // Success is reported even for zero rows. ReadAll callers detect "none found" only
                // by checking for an empty list.
                this.ProcessOperationSuccess();
                return list;
            }
            catch (System.Exception exception)
            {
                // The returned list may be partly filled: it holds the objects built before the
                // failing row, and it is empty if the read itself threw.
                this.ProcessOperationException(dataStoreResult, exception);
                return list;
            }
            finally
            {
                // This runs on both the success and exception paths, after the list to return has
                // been chosen.
                this.ProcessOperationComplete(dataStoreResult);
            }
        }

        /// <summary>
        /// Reads one dining table class by object number in the revenue center's hierarchy. It uses
        /// the same steps as ReadDiningTableByNum, applied to the DINING_TABLE_CLASS table and its
        /// factory.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass ReadDiningTableClassByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadDiningTableClassByNumInterceptor != null)
                return this.ReadDiningTableClassByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableClass;
            result.Function = "ReadDiningTableClassByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            // The object number is matched as an Int32 column value, and it is passed boxed as
            // object as the filter's Add signature requires.
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass diningTableClass = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                // The table name must match in the read, the empty-set fallback and the raw record
                // type. Otherwise the raw row would be read against the wrong layout.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("DINING_TABLE_CLASS", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("DINING_TABLE_CLASS", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE_CLASS");
                // Only row 0 is converted, and its DiningTableClassID from the row is passed to
                // the factory.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_CLASS dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_CLASS(binaryDataSet, 0);
                    diningTableClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClassFactory.Create(this, dbRecord.DiningTableClassID, dbRecord);
                }
                // This branch runs for an empty result or a null from the factory. In both cases
                // the failure names the DINING_TABLE_CLASS file type.
                if (diningTableClass == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.DINING_TABLE_CLASS);
                else
                    this.ProcessOperationSuccess();
                return diningTableClass;
            }
            catch (System.Exception exception)
            {
                // The exception is swallowed after reporting. The usual return value here is null.
                this.ProcessOperationException(result, exception);
                return diningTableClass;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Lists all dining table classes for the revenue center's hierarchy. An empty result is a
        /// success and yields an empty list, never null, unless the list itself could not be
        /// created.
        /// </summary>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass> ReadAllDiningTableClasses(int revCtrID)
        {
            if (this.ReadAllDiningTableClassesInterceptor != null)
                return this.ReadAllDiningTableClassesInterceptor(revCtrID);
            DataStoreResult dataStoreResult = this.AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbDiningTableClass;
            dataStoreResult.Function = "ReadAllDiningTableClasses";
            // The filter is left empty, so this read narrows rows only by hierarchy ID and the
            // ObjectNumber index.
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(dataStoreResult);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass> list = (System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass>)null;
            try
            {
                list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClass>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecordsDirect("DINING_TABLE_CLASS", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecords("DINING_TABLE_CLASS", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE_CLASS");
                // One object is built per row. For example, a data set with 2 rows yields a list
                // of 2 entries, built from rows 0 and 1 in that order.
                for (int index1 = 0; index1 < binaryDataSet.Rows; ++index1)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_CLASS dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_CLASS(binaryDataSet, index1);
                    list.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableClassFactory.Create(this, dbRecord.DiningTableClassID, dbRecord));
                }
                // No not-found report exists in this method. Zero rows and many rows both end
                // here.
                this.ProcessOperationSuccess();
                return list;
            }
            catch (System.Exception exception)
            {
                // On failure the caller gets the classes built before the exception, so a shorter
                // list than the store holds can mean either fewer rows or an error.
                this.ProcessOperationException(dataStoreResult, exception);
                return list;
            }
            finally
            {
                this.ProcessOperationComplete(dataStoreResult);
            }
        }

        /// <summary>
        /// Reads one dining table status definition set by object number within the revenue
        /// center's hierarchy. It follows the same single-record steps as the other ByNum methods.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet ReadDiningTableStatusDefSetByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadDiningTableStatusDefSetByNumInterceptor != null)
                return this.ReadDiningTableStatusDefSetByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTableStatusDefSet;
            result.Function = "ReadDiningTableStatusDefSetByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // As in every ByNum method, the index always ends up holding the single entry
            // "ObjectNumber".
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet statusDefSet = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("DINING_TABLE_STATUS_DEF_SET", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF_SET", hierStrucID, filter, index);
                }

                // The empty-set fallback uses the same table name as the read. Rows is then
                // checked on a set for the right table.
                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE_STATUS_DEF_SET");
                // At most one set is built, from row 0, using the DiningTableStatusDefSetID stored
                // in that row.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_STATUS_DEF_SET dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_STATUS_DEF_SET(binaryDataSet, 0);
                    statusDefSet = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSetFactory.Create(this, dbRecord.DiningTableStatusDefSetID, dbRecord);
                }
                // A null here means either no row matched or the factory gave null. Both cases
                // report ObjectNotFound for DINING_TABLE_STATUS_DEF_SET.
                if (statusDefSet == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.DINING_TABLE_STATUS_DEF_SET);
                else
                    this.ProcessOperationSuccess();
                return statusDefSet;
            }
            catch (System.Exception exception)
            {
                // The exception is recorded against this call's result and the method returns
                // normally.
                this.ProcessOperationException(result, exception);
                return statusDefSet;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Returns all dining table status definition sets in the revenue center's hierarchy. An
        /// empty result is reported as success.
        /// </summary>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet> ReadAllDiningTableStatusDefSets(int revCtrID)
        {
            if (this.ReadAllDiningTableStatusDefSetsInterceptor != null)
                return this.ReadAllDiningTableStatusDefSetsInterceptor(revCtrID);
            DataStoreResult dataStoreResult = this.AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbDiningTableStatusDefSet;
            dataStoreResult.Function = "ReadAllDiningTableStatusDefSets";
            // This filter stays empty, so every set in scope is returned.
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(dataStoreResult);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet> list = (System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet>)null;
            try
            {
                list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSet>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecordsDirect("DINING_TABLE_STATUS_DEF_SET", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecords("DINING_TABLE_STATUS_DEF_SET", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("DINING_TABLE_STATUS_DEF_SET");
                // Each row from 0 up to Rows minus 1 is converted in order, and factory results,
                // including any null, are appended as they come.
                for (int index1 = 0; index1 < binaryDataSet.Rows; ++index1)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_STATUS_DEF_SET dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DINING_TABLE_STATUS_DEF_SET(binaryDataSet, index1);
                    list.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiningTableStatusDefSetFactory.Create(this, dbRecord.DiningTableStatusDefSetID, dbRecord));
                }
                // Success is reported regardless of the row count, so an empty list is not treated
                // as a failure.
                this.ProcessOperationSuccess();
                return list;
            }
            catch (System.Exception exception)
            {
                // A partial list can be returned here if a row conversion throws midway.
                this.ProcessOperationException(dataStoreResult, exception);
                return list;
            }
            finally
            {
                this.ProcessOperationComplete(dataStoreResult);
            }
        }

        /// <summary>
        /// Looks up one macro by its key and returns null when it is missing or when the read
        /// fails. As with ReadDiningTableByID, no hierarchy ID is used.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro ReadMacroByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MacroID macroID)
        {
            if (this.ReadMacroByIDInterceptor != null)
                return this.ReadMacroByIDInterceptor(macroID);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbMacro;
            result.Function = "ReadMacroByID";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            result.Arguments.Add("macroID", (long)macroID);
            // The MacroID key is cast to int for an Int32 column match, while the recorded
            // argument keeps the long value.
            filter.Add("MacroID", System.TypeCode.Int32, (object)(int)macroID);
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro dbMacro = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;
                // Like every read here, the Direct overload is used only while the shared static
                // flag is set.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("MACRO", filter);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("MACRO", filter);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MACRO");
                // Only the first row becomes a macro object. Any further matching rows are
                // dropped.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO(binaryDataSet, 0);
                    dbMacro = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacroFactory.Create(this, dbRecord.MacroID, dbRecord);
                }
                // Not-found is reported for MACRO when no object was built, including when the
                // factory returns null.
                if (dbMacro == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.MACRO);
                else
                    this.ProcessOperationSuccess();
                return dbMacro;
            }
            catch (System.Exception exception)
            {
                // After the exception is reported, the method returns the local, which is normally
                // still null.
                this.ProcessOperationException(result, exception);
                return dbMacro;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Looks up one macro by object number in the revenue center's hierarchy. No ReadAll
        /// counterpart for macros appears in this class part.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro ReadMacroByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadMacroByNumInterceptor != null)
                return this.ReadMacroByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbMacro;
            result.Function = "ReadMacroByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            // The filter holds only the object number. The revenue center takes part only through
            // the hierStrucID computed next.
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro dbMacro = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacro)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                // The four-argument overloads pass the hierarchy ID and index list, so the match
                // is scoped to the converted revenue center.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("MACRO", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("MACRO", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MACRO");
                // At most one macro is built, from row 0, using the MacroID stored in that row.
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO(binaryDataSet, 0);
                    dbMacro = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMacroFactory.Create(this, dbRecord.MacroID, dbRecord);
                }
                // A null result reports ObjectNotFound for MACRO, and a non-null result reports
                // success.
                if (dbMacro == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.MACRO);
                else
                    this.ProcessOperationSuccess();
                return dbMacro;
            }
            catch (System.Exception exception)
            {
                // Exceptions do not reach the caller. A null return can therefore mean not found
                // or failed.
                this.ProcessOperationException(result, exception);
                return dbMacro;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Looks up one menu item class by its key, without a hierarchy ID, and returns null if it
        /// is not found or the read throws.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass ReadMenuItemClassByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MenuItemClassID menuItemClassID)
        {
            if (this.ReadMenuItemClassByIDInterceptor != null)
                return this.ReadMenuItemClassByIDInterceptor(menuItemClassID);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "ReadMenuItemClassByID";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            result.Arguments.Add("menuItemClassID", (long)menuItemClassID);
            // The key is recorded as long in the arguments but filtered as int on the
            // MenuItemClassID column.
            filter.Add("MenuItemClassID", System.TypeCode.Int32, (object)(int)menuItemClassID);
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass menuItemClass = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_CLASS", filter);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("MENU_ITEM_CLASS", filter);
                }

                // Falling back to the empty MENU_ITEM_CLASS set makes a null read take the
                // not-found path below.
                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS");
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS(binaryDataSet, 0);
                    menuItemClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClassFactory.Create(this, dbRecord.MenuItemClassID, dbRecord);
                }
                // Failure is reported whenever no object was produced from row 0.
                if (menuItemClass == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.MENU_ITEM_CLASS);
                else
                    this.ProcessOperationSuccess();
                return menuItemClass;
            }
            catch (System.Exception exception)
            {
                // The exception is reported and swallowed, and the method returns what the local
                // held at that point.
                this.ProcessOperationException(result, exception);
                return menuItemClass;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Looks up one menu item class by object number within the revenue center's hierarchy.
        /// MenuItemClassExistsByNum uses the same lookup but does not build an object.
        /// </summary>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass ReadMenuItemClassByNum(int revCtrID, int objectNumber)
        {
            if (this.ReadMenuItemClassByNumInterceptor != null)
                return this.ReadMenuItemClassByNumInterceptor(revCtrID, objectNumber);
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "ReadMenuItemClassByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            // The local starts as null, so the catch path returns null unless the factory call had
            // already finished.
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass menuItemClass = (Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass)null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS");
                if (binaryDataSet.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS(binaryDataSet, 0);
                    menuItemClass = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClassFactory.Create(this, dbRecord.MenuItemClassID, dbRecord);
                }
                // Not-found is reported for MENU_ITEM_CLASS on an empty result or a null from the
                // factory.
                if (menuItemClass == null)
                    this.ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, (string)null, RawFileType.MENU_ITEM_CLASS);
                else
                    this.ProcessOperationSuccess();
                return menuItemClass;
            }
            catch (System.Exception exception)
            {
                this.ProcessOperationException(result, exception);
                return menuItemClass;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Returns every menu item class in the revenue center's hierarchy. Zero rows give an empty
        /// list, reported as success.
        /// </summary>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass> ReadAllMenuItemClasses(int revCtrID)
        {
            if (this.ReadAllMenuItemClassesInterceptor != null)
                return this.ReadAllMenuItemClassesInterceptor(revCtrID);
            DataStoreResult dataStoreResult = this.AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbMenuItemClass;
            dataStoreResult.Function = "ReadAllMenuItemClasses";
            // No filter conditions are added, so every menu item class the store returns for the
            // hierarchy is included.
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(dataStoreResult);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass> list = (System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass>)null;
            try
            {
                list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClass>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    // The Direct and plain overloads receive the same arguments, so only the
                    // static flag decides which read is used.
                    binaryDataSet = this.m_DbDataStore.ReadRecordsDirect("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadRecords("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS");
                // The loop bound is re-read from Rows on each pass, and one object is appended per
                // row in data-set order.
                for (int index1 = 0; index1 < binaryDataSet.Rows; ++index1)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS dbRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS(binaryDataSet, index1);
                    list.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemClassFactory.Create(this, dbRecord.MenuItemClassID, dbRecord));
                }
                this.ProcessOperationSuccess();
                // The list is returned after success is reported, and ProcessOperationComplete
                // still runs afterward in the finally block.
                return list;
            }
            catch (System.Exception exception)
            {
                this.ProcessOperationException(dataStoreResult, exception);
                // If a conversion throws, the caller gets the classes built so far along with an
                // exception report.
                return list;
            }
            finally
            {
                this.ProcessOperationComplete(dataStoreResult);
            }
        }

        /// <summary>
        /// Reports whether any menu item class with this object number exists in the revenue
        /// center's hierarchy. It runs the same single-record read as ReadMenuItemClassByNum but
        /// builds no object.
        /// </summary>
        public bool MenuItemClassExistsByNum(int revCtrID, int objectNumber)
        {
            if (this.MenuItemClassExistsByNumInterceptor != null)
                return this.MenuItemClassExistsByNumInterceptor(revCtrID, objectNumber);
            // A result is still allocated and completed, so existence checks appear in logging and
            // completion handling like the other reads.
            DataStoreResult result = this.AllocateResult();
            result.DbRecordType = DbRecordType.DbMenuItemClass;
            result.Function = "MenuItemClassExistsByNum";
            var filter = new Elmetor.DataStore.DataStoreFilter();
            var index = new System.Collections.Generic.List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, (object)objectNumber);
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                index.Add("ObjectNumber");
            if (DataStoreClient.m_AccessorLoggingLevel > 0)
                this.LogAccessor(result);
            // The flag starts false, so an exception before the row check makes the method return
            // false.
            bool flag = false;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binaryDataSet;

                if (DataStoreClient._LiveDatabaseReads)
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }
                else
                {
                    binaryDataSet = this.m_DbDataStore.ReadOneRecord("MENU_ITEM_CLASS", hierStrucID, filter, index);
                }

                if (binaryDataSet == null)
                    binaryDataSet = this.m_DbDataStore.EmptyBDS("MENU_ITEM_CLASS");
                // Any returned row counts as existing. For example, Rows equal to 1 or Rows equal
                // to 3 both give true.
                if (binaryDataSet.Rows > 0)
                    flag = true;
                // Success is reported for both true and false outcomes. A missing class is not
                // reported as ObjectNotFound, unlike in the Read methods.
                this.ProcessOperationSuccess();
                return flag;
            }
            catch (System.Exception exception)
            {
                // After reporting the exception, the current flag value is returned. That is false
                // unless the exception was thrown after the flag was set, such as inside
                // ProcessOperationSuccess.
                this.ProcessOperationException(result, exception);
                return flag;
            }
            finally
            {
                // Completion runs on every non-intercepted path of the existence check, matching
                // the Read methods.
                this.ProcessOperationComplete(result);
            }
        }
    }
}
