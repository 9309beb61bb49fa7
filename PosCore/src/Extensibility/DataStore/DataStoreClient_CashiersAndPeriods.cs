/*
 * Reads role, cashier, time period, serving period and routing group records from the data store
 * and wraps each raw row as a Db object through that type's factory. Each accessor follows the
 * same sequence. If an interceptor delegate is set, it returns that delegate's result at once.
 * Otherwise it allocates a DataStoreResult, records the function name and arguments, builds a
 * filter, optionally logs, and reads raw rows through m_DbDataStore. It then reports success,
 * not-found or an exception, and always finishes with ProcessOperationComplete. Single-record
 * accessors return null when nothing is found, while list accessors return a list that may be
 * empty. The _LiveDatabaseReads flag selects the Direct read variants, and the revenue-center
 * accessors turn revCtrID into a hierarchy structure ID before reading.
 */
using System;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.DataStore;
using Elmetor.DataServices;
using Elmetor.PosCore;
using Elmetor.PosCore.HierUtils;


namespace Elmetor.PosCore.Extensibility.DataStore
{

    public partial class DataStoreClient
    {

        #region Accessors

        ///<summary>
        ///Accessor for DataStore Table ROLE
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadRoleByID</c> returns a single Role record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbRole ReadRoleByID(DbRecords.DbKey.RoleID roleID)
        {
            // When ReadRoleByIDInterceptor is set, its return value is handed back as is. No
            // result is allocated, nothing is logged and ProcessOperationComplete is never called,
            // so an interceptor replaces the whole accessor rather than wrapping it.
            if (ReadRoleByIDInterceptor != null)
                return ReadRoleByIDInterceptor(roleID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            // The record type and function name stored here are what the logging, failure,
            // exception and completion handlers later see in operationResult, so they must name
            // this accessor and its table.
            operationResult.DbRecordType = DbRecordType.DbRole;
            // The function name is a plain string and is not checked against the method name, so
            // it has to be edited by hand if the accessor is renamed.
            operationResult.Function = "ReadRoleByID";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_RoleID

            operationResult.Arguments.Add("roleID",(Int64)roleID);
            // The role key is widened to Int64 for both the argument record and the RoleID filter
            // condition. For roleID 7, Arguments holds roleID=7 and the filter holds RoleID=7
            // typed as Int64. The other ID reads in this file send their key as Int32.
            _database_table_Filter.Add("RoleID",TypeCode.Int64,(Int64)roleID);

            //#field end field_RoleID
            //# where logic
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                // Logging runs before the read, so a call is logged with its arguments even when
                // the read then fails or throws. A level of zero or below skips logging entirely.
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            // This stays null unless a row is found and wrapped, so null is the value returned on
            // not-found and, normally, on exception.
            DbRole aDbRole = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                // The flag only chooses between ReadOneRecordDirect and ReadOneRecord. Both get
                // the same table name and filter, and everything after this point treats their
                // result the same way.
                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // The two-argument form passes no hierarchy structure ID and no field list, so
                    // this lookup is narrowed only by the RoleID condition.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("ROLE", _database_table_Filter); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("ROLE", _database_table_Filter); // _database_table_BDS
                } // _database_table_BDS


                // A null data set is replaced by the table's empty set so that the single Rows
                // test below can decide found or not found without a second null check.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("ROLE"); // _database_table_BDS
                
                // Only row 0 is wrapped. If the data set holds more than one row, the others are
                // never read by this accessor.
                if (_ROW.Rows > 0) /* Table */
                {
                    // The ROLE wrapper is built over the data set at row index 0 and exposes that
                    // row's columns, such as RoleID, used next.
                    ROLE _ROLE = new ROLE(_ROW, 0); /* Table */
                    // The factory gets this client, the role ID taken from the row itself and
                    // widened to Int64, and the raw ROLE row. The other factories here take their
                    // row's ID field without a cast.
                    aDbRole = DbRoleFactory.Create(this, (Int64) _ROLE.RoleID, _ROLE);
                }

                //#END-IF REC.eof
                if( aDbRole == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.ROLE);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // An exception from the read, the row wrapper or the factory lands here. If it was
                // thrown before the factory returned, aDbRole is still null and that is what the
                // caller receives. No not-found failure is reported in this case.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // This runs after the success, not-found and exception paths alike, so every
                // result allocated above reaches ProcessOperationComplete exactly once.
                ProcessOperationComplete(operationResult);
            }
            // Callers must test for null, which stands for both a missing role and a failed read.
            // The two are told apart only through what was reported to the result handlers.
            return aDbRole;


        }
        ///<summary>
        ///Accessor for DataStore Table CASHIER
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadCashierByID</c> returns a single Cashier record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbCashier ReadCashierByID(DbRecords.DbKey.CashierID cashierID)
        {
            // This uses the same short-circuit as ReadRoleByID: a set ReadCashierByIDInterceptor
            // bypasses the result object, logging and the data store entirely.
            if (ReadCashierByIDInterceptor != null)
                return ReadCashierByIDInterceptor(cashierID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            // Cashier lookups by ID, by number and as a list all tag their result with
            // DbRecordType.DbCashier and differ only in the function name that follows.
            operationResult.DbRecordType = DbRecordType.DbCashier;
            operationResult.Function = "ReadCashierByID";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_CashierID

            operationResult.Arguments.Add("cashierID",(Int64)cashierID);
            // The argument record keeps the key as Int64, while the CashierID filter sends it as
            // Int32. For cashierID 42, Arguments gets cashierID=42 and the filter gets
            // CashierID=42 with TypeCode.Int32.
            _database_table_Filter.Add("CashierID",TypeCode.Int32,(Int32)cashierID);

            //#field end field_CashierID
            //# where logic
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                // The log entry is written from the result as filled so far, with its function
                // name, record type and the single cashierID argument.
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbCashier aDbCashier = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                // Like the role read, the ID read passes no hierarchy structure ID or field list,
                // so only the CashierID condition narrows it.
                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecordDirect("CASHIER", _database_table_Filter); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("CASHIER", _database_table_Filter); // _database_table_BDS
                } // _database_table_BDS


                // As with roles, a null return is swapped for an empty CASHIER set so that the
                // Rows check alone decides the outcome.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("CASHIER"); // _database_table_BDS
                
                if (_ROW.Rows > 0) /* Table */
                {
                    // The wrapper reads the first row. Any further rows a ReadOneRecord call might
                    // return are ignored.
                    CASHIER _CASHIER = new CASHIER(_ROW, 0); /* Table */
                    // The factory is keyed by the CashierID stored in the row, not by the
                    // requested argument, so the returned object carries the ID as the table holds
                    // it.
                    aDbCashier = DbCashierFactory.Create(this, _CASHIER.CashierID, _CASHIER);
                }

                //#END-IF REC.eof
                if( aDbCashier == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.CASHIER);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // After an exception, aDbCashier is normally still null, and the exception handler
                // rather than ProcessOperationFailure records what went wrong.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // Null covers both a missing cashier and a failed read. Only a non-null object means
            // the read and the factory both completed.
            return aDbCashier;


        }
        ///<summary>
        ///Accessor for DataStore Table CASHIER
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadCashierByNum</c> returns a single Cashier record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbCashier ReadCashierByNum(Int32 revCtrID, Int32 objectNumber)
        {
            // The interceptor receives revCtrID and objectNumber unchanged, in the same order as
            // this accessor's parameters.
            if (ReadCashierByNumInterceptor != null)
                return ReadCashierByNumInterceptor(revCtrID, objectNumber);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbCashier;
            operationResult.Function = "ReadCashierByNum";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_ObjectNumber

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            // Both parameters are recorded for logging. For revCtrID 3 and objectNumber 15,
            // Arguments holds revCtrID=3 and objectNumber=15.
            operationResult.Arguments.Add("objectNumber",(Int64)objectNumber);
            // ObjectNumber is the only filter condition. The revenue center is not a column here:
            // it is converted below by RevCtrID_To_HierStrucID, and that ID goes to the read as
            // its own argument. So the example above filters only on ObjectNumber=15.
            _database_table_Filter.Add("ObjectNumber",TypeCode.Int32,(Int32)objectNumber);

            //#field comp_ENTRY_0_ENUM
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // By this point the field list holds ObjectNumber, and it travels with the filter and
            // hierarchy ID into the read.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbCashier aDbCashier = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This four-argument form carries the hierarchy structure ID and the field
                    // list, which the ID-based reads do not pass.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("CASHIER", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("CASHIER", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                // Same null-to-empty substitution as the other single reads, keeping the Rows test
                // the only branch point.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("CASHIER"); // _database_table_BDS
                
                // Only the first matching row is turned into a DbCashier, even if several rows
                // share the object number.
                if (_ROW.Rows > 0) /* Table */
                {
                    CASHIER _CASHIER = new CASHIER(_ROW, 0); /* Table */
                    // The row's own CashierID keys the factory, so a cashier found by number
                    // yields the same kind of object as one found by ID.
                    aDbCashier = DbCashierFactory.Create(this, _CASHIER.CashierID, _CASHIER);
                }

                //#END-IF REC.eof
                if( aDbCashier == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.CASHIER);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // An exception here leaves aDbCashier null in the normal case, and the caller sees
                // the same null as for not-found.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // Completion is reported whether the lookup by number found a row, found none or
                // threw.
                ProcessOperationComplete(operationResult);
            }
            // Null means no cashier with that object number was read for the given revenue center,
            // or the read failed.
            return aDbCashier;


        }
        ///<summary>
        ///Accessor for DataStore Table CASHIER
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadAllCashiers</c> returns a List of Cashier records.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public List<DbCashier>  ReadAllCashiers(Int32 revCtrID)
        {
            // The list interceptor takes only revCtrID and must itself return a list. Whatever it
            // returns, including null, goes straight to the caller.
            if (ReadAllCashiersInterceptor != null)
                return ReadAllCashiersInterceptor(revCtrID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbCashier;
            operationResult.Function = "ReadAllCashiers";
            // No condition is ever added to this filter. The read is narrowed only by the
            // hierarchy structure ID derived from revCtrID and shaped by the field list.
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();



            //#field field_ObjectNumber
            // comp_ENTRY_0_ENUM

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            //#field comp_BROWSE_RAW_SET
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // The logged arguments hold only revCtrID, because list reads take no object number.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            // The list starts as null and is created as the first statement of the try block. Null
            // is returned only if an exception occurs before that assignment completes.
            List<DbCashier> aDbCashierList = null;
            try
            {
                aDbCashierList = new List<DbCashier>();



                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // ReadRecordsDirect and ReadRecords are the multi-row counterparts of the
                    // ReadOneRecord pair, selected by the same _LiveDatabaseReads flag.
                    _ROW = m_DbDataStore.ReadRecordsDirect("CASHIER", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadRecords("CASHIER", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                // An empty set in place of null makes the loop below run zero times instead of
                // failing on a null data set.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("CASHIER"); // _database_table_BDS
                
                // Each row index yields one CASHIER wrapper and one DbCashier, in the order the
                // data set holds them. With three rows, indices 0, 1 and 2 give a three-element
                // list, and with zero rows the list stays empty.
                for (int _i = 0; _i < _ROW.Rows; _i++)
                {
                    CASHIER _CASHIER = new CASHIER(_ROW, _i); /* Table Browse Set */
                    aDbCashierList.Add(DbCashierFactory.Create(this, _CASHIER.CashierID, _CASHIER));
                }
            // Success is reported even when no rows came back. List accessors have no not-found
            // path, so an empty list is a normal outcome.
            ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP

            //# end-group comp_BROWSE_ALL

            catch (Exception ex)
            {
                // If the read or a factory call throws partway through, the list keeps the objects
                // already added and is still returned. A non-empty list therefore does not by
                // itself prove that every row was read.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // ProcessOperationComplete runs last on both paths, after either
                // ProcessOperationSuccess or ProcessOperationException.
                ProcessOperationComplete(operationResult);
            }
            // Returns the list even on exception, so callers distinguish a complete result only
            // through the result handlers.
            return aDbCashierList;


        }
        ///<summary>
        ///Accessor for DataStore Table TIME_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadTimePeriodByID</c> returns a single TimePeriod record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbTimePeriod ReadTimePeriodByID(DbRecords.DbKey.TimePeriodID timePeriodID)
        {
            // This is the same interceptor short-circuit as the other ID reads, keyed by the
            // TimePeriodID key type.
            if (ReadTimePeriodByIDInterceptor != null)
                return ReadTimePeriodByIDInterceptor(timePeriodID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbTimePeriod;
            operationResult.Function = "ReadTimePeriodByID";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_TimePeriodID

            operationResult.Arguments.Add("timePeriodID",(Int64)timePeriodID);
            // As with the cashier ID read, the key is recorded as Int64 in Arguments but filtered
            // as Int32 on the TimePeriodID column.
            _database_table_Filter.Add("TimePeriodID",TypeCode.Int32,(Int32)timePeriodID);

            //#field end field_TimePeriodID
            //# where logic
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                // Logged before the read, so a failing time period lookup still leaves its log
                // entry.
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbTimePeriod aDbTimePeriod = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // The table name used here, in EmptyBDS and in the TIME_PERIOD wrapper type
                    // all refer to the same table, so they have to change together.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("TIME_PERIOD", _database_table_Filter); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("TIME_PERIOD", _database_table_Filter); // _database_table_BDS
                } // _database_table_BDS


                // A null read becomes an empty TIME_PERIOD set so that the not-found decision
                // rests on Rows alone.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("TIME_PERIOD"); // _database_table_BDS
                
                // One row is enough. Row 0 becomes the returned time period, and any later rows
                // are ignored.
                if (_ROW.Rows > 0) /* Table */
                {
                    TIME_PERIOD _TIME_PERIOD = new TIME_PERIOD(_ROW, 0); /* Table */
                    // The factory is keyed by the TimePeriodID read from the row rather than by
                    // the requested ID.
                    aDbTimePeriod = DbTimePeriodFactory.Create(this, _TIME_PERIOD.TimePeriodID, _TIME_PERIOD);
                }

                //#END-IF REC.eof
                if( aDbTimePeriod == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.TIME_PERIOD);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // Exceptions skip both ProcessOperationFailure and ProcessOperationSuccess, so the
                // exception handler is the only report for this call.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // This always runs, closing out the result allocated for this lookup.
                ProcessOperationComplete(operationResult);
            }
            // Null stands for not found or a failed read, and a non-null value is always a
            // factory-built DbTimePeriod.
            return aDbTimePeriod;


        }
        ///<summary>
        ///Accessor for DataStore Table TIME_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadTimePeriodByNum</c> returns a single TimePeriod record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbTimePeriod ReadTimePeriodByNum(Int32 revCtrID, Int32 objectNumber)
        {
            // Both parameters pass to the interceptor untouched, matching the cashier and routing
            // group by-number reads.
            if (ReadTimePeriodByNumInterceptor != null)
                return ReadTimePeriodByNumInterceptor(revCtrID, objectNumber);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbTimePeriod;
            operationResult.Function = "ReadTimePeriodByNum";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_ObjectNumber

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            // Unlike the time period ID read, the object number is filtered directly as Int32 with
            // no key-type conversion.
            operationResult.Arguments.Add("objectNumber",(Int64)objectNumber);
            // Only ObjectNumber becomes a filter condition. The revenue center scopes the read
            // through the hierarchy structure ID computed next, not through the filter.
            _database_table_Filter.Add("ObjectNumber",TypeCode.Int32,(Int32)objectNumber);

            //#field comp_ENTRY_0_ENUM
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // At this point the result holds both revCtrID and objectNumber for the log.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbTimePeriod aDbTimePeriod = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // The hierarchy ID and field list go with the filter, just as in
                    // ReadCashierByNum.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("TIME_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("TIME_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                // The empty-set substitution keeps a null read on the not-found path instead of
                // throwing.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("TIME_PERIOD"); // _database_table_BDS
                
                // Only the first row is used even if several time periods share the number under
                // the hierarchy ID.
                if (_ROW.Rows > 0) /* Table */
                {
                    TIME_PERIOD _TIME_PERIOD = new TIME_PERIOD(_ROW, 0); /* Table */
                    // The returned object is keyed by the row's TimePeriodID, so a caller may
                    // compare it with objects from ReadTimePeriodByID.
                    aDbTimePeriod = DbTimePeriodFactory.Create(this, _TIME_PERIOD.TimePeriodID, _TIME_PERIOD);
                }

                //#END-IF REC.eof
                if( aDbTimePeriod == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.TIME_PERIOD);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // On exception the method returns null, just as it does when nothing matched.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // Completion follows success, not-found or exception alike.
                ProcessOperationComplete(operationResult);
            }
            // Callers get null or one DbTimePeriod, never a partly built object, because the
            // assignment happens only after the factory returns.
            return aDbTimePeriod;


        }
        ///<summary>
        ///Accessor for DataStore Table TIME_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadAllTimePeriods</c> returns a List of TimePeriod records.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public List<DbTimePeriod>  ReadAllTimePeriods(Int32 revCtrID)
        {
            // A set ReadAllTimePeriodsInterceptor replaces the whole list read, including the
            // hierarchy lookup.
            if (ReadAllTimePeriodsInterceptor != null)
                return ReadAllTimePeriodsInterceptor(revCtrID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbTimePeriod;
            operationResult.Function = "ReadAllTimePeriods";
            // The filter is left with no conditions, so the hierarchy structure ID from revCtrID
            // is the only narrowing passed to the read.
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();



            //#field field_ObjectNumber
            // comp_ENTRY_0_ENUM

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            //#field comp_BROWSE_RAW_SET
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // The log shows revCtrID as the only argument.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            // The list starts as null and becomes an empty list at the top of the try block.
            List<DbTimePeriod> aDbTimePeriodList = null;
            try
            {
                // Creating the list before the read means an empty list, not null, is returned
                // when the read throws.
                aDbTimePeriodList = new List<DbTimePeriod>();



                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This is the multi-row read, which can return any number of rows for the
                    // hierarchy ID.
                    _ROW = m_DbDataStore.ReadRecordsDirect("TIME_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadRecords("TIME_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                // A null data set becomes an empty TIME_PERIOD set, so the loop simply does not
                // run.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("TIME_PERIOD"); // _database_table_BDS
                
                // One DbTimePeriod is added per row, in data-set order. With two rows, the list
                // holds the objects for rows 0 and 1.
                for (int _i = 0; _i < _ROW.Rows; _i++)
                {
                    TIME_PERIOD _TIME_PERIOD = new TIME_PERIOD(_ROW, _i); /* Table Browse Set */
                    aDbTimePeriodList.Add(DbTimePeriodFactory.Create(this, _TIME_PERIOD.TimePeriodID, _TIME_PERIOD));
                }
            // Reached even with zero rows, so an empty time period list counts as success.
            ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP

            //# end-group comp_BROWSE_ALL

            catch (Exception ex)
            {
                // Objects added before an exception stay in the returned list.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                // The result is completed after the loop or after the exception handler.
                ProcessOperationComplete(operationResult);
            }
            // The result is an empty list for no rows, a full list on success, or possibly a
            // partial list after an exception.
            return aDbTimePeriodList;


        }
        ///<summary>
        ///Accessor for DataStore Table SERVING_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadServingPeriodByID</c> returns a single ServingPeriod record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbServingPeriod ReadServingPeriodByID(DbRecords.DbKey.ServingPeriodID servingPeriodID)
        {
            // The serving period ID read short-circuits through its interceptor exactly like the
            // other ID reads.
            if (ReadServingPeriodByIDInterceptor != null)
                return ReadServingPeriodByIDInterceptor(servingPeriodID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbServingPeriod;
            operationResult.Function = "ReadServingPeriodByID";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_ServingPeriodID

            operationResult.Arguments.Add("servingPeriodID",(Int64)servingPeriodID);
            // The key is recorded as Int64 and filtered as Int32 on ServingPeriodID. For
            // servingPeriodID 4, both hold 4.
            _database_table_Filter.Add("ServingPeriodID",TypeCode.Int32,(Int32)servingPeriodID);

            //#field end field_ServingPeriodID
            //# where logic
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbServingPeriod aDbServingPeriod = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // The two-argument read uses only the ServingPeriodID condition, with no
                    // hierarchy ID or field list.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("SERVING_PERIOD", _database_table_Filter); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("SERVING_PERIOD", _database_table_Filter); // _database_table_BDS
                } // _database_table_BDS


                // An empty SERVING_PERIOD set replaces null so that the found test stays a single
                // Rows comparison.
                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("SERVING_PERIOD"); // _database_table_BDS
                
                // Only row 0 is wrapped, and further rows are not read.
                if (_ROW.Rows > 0) /* Table */
                {
                    SERVING_PERIOD _SERVING_PERIOD = new SERVING_PERIOD(_ROW, 0); /* Table */
                    // The factory is keyed by the row's ServingPeriodID, which the list accessors
                    // below also use.
                    aDbServingPeriod = DbServingPeriodFactory.Create(this, _SERVING_PERIOD.ServingPeriodID, _SERVING_PERIOD);
                }

                //#END-IF REC.eof
                if( aDbServingPeriod == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.SERVING_PERIOD);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // A thrown exception leaves the returned value null and is reported only through
                // the exception handler.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // Null means either no serving period with that ID or a failed read.
            return aDbServingPeriod;


        }
        ///<summary>
        ///Accessor for DataStore Table SERVING_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadServingPeriodByNum</c> returns a single ServingPeriod record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbServingPeriod ReadServingPeriodByNum(Int32 revCtrID, Int32 objectNumber)
        {
            // The interceptor gets both parameters exactly as passed in.
            if (ReadServingPeriodByNumInterceptor != null)
                return ReadServingPeriodByNumInterceptor(revCtrID, objectNumber);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbServingPeriod;
            operationResult.Function = "ReadServingPeriodByNum";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_ObjectNumber

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            // Both parameters are recorded. For revCtrID 2 and objectNumber 9, Arguments holds
            // both values as Int64.
            operationResult.Arguments.Add("objectNumber",(Int64)objectNumber);
            // ObjectNumber is the only filter condition. The revenue center reaches the read only
            // as the hierarchy structure ID converted next.
            _database_table_Filter.Add("ObjectNumber",TypeCode.Int32,(Int32)objectNumber);

            //#field comp_ENTRY_0_ENUM
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbServingPeriod aDbServingPeriod = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This uses the same four-argument single-row read as the other by-number
                    // accessors.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("SERVING_PERIOD"); // _database_table_BDS
                
                // Only row 0 is used even if several serving periods carry that number.
                if (_ROW.Rows > 0) /* Table */
                {
                    SERVING_PERIOD _SERVING_PERIOD = new SERVING_PERIOD(_ROW, 0); /* Table */
                    // The result is keyed by the row's ServingPeriodID, not by the object number
                    // that was searched.
                    aDbServingPeriod = DbServingPeriodFactory.Create(this, _SERVING_PERIOD.ServingPeriodID, _SERVING_PERIOD);
                }

                //#END-IF REC.eof
                if( aDbServingPeriod == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.SERVING_PERIOD);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // On exception, null is returned, the same as for not found.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // Callers must treat null as either a missing serving period or a failed read.
            return aDbServingPeriod;


        }
        ///<summary>
        ///Accessor for DataStore Table SERVING_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadServingPeriods</c> returns a List of ServingPeriod records.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public List<DbServingPeriod>  ReadServingPeriods(Int32 revCtrID)
        {
            // This takes revCtrID, unlike ReadAllServingPeriods, which takes nothing. Each has its
            // own interceptor.
            if (ReadServingPeriodsInterceptor != null)
                return ReadServingPeriodsInterceptor(revCtrID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbServingPeriod;
            operationResult.Function = "ReadServingPeriods";
            // The filter gets no conditions. This accessor differs from ReadAllServingPeriods only
            // in where the hierarchy ID comes from: here RevCtrID_To_HierStrucID(revCtrID), there
            // m_PropertyHierStrucID.
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field comp_QUALIFIER_REF_SEARCH_RES

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            //#field comp_COMPILED_SEARCH_START
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber



            //#field field_ObjectNumber
            // comp_ENTRY_0_ENUM
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // The log holds revCtrID as the only argument.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            List<DbServingPeriod> aDbServingPeriodList = null;
            try
            {
                // The list exists before the read, so an exception from the read still returns a
                // list rather than null.
                aDbServingPeriodList = new List<DbServingPeriod>();



                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This is a multi-row read scoped by the hierarchy ID derived from the revenue
                    // center.
                    _ROW = m_DbDataStore.ReadRecordsDirect("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadRecords("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("SERVING_PERIOD"); // _database_table_BDS
                
                // Each row becomes one DbServingPeriod in data-set order, and zero rows leave the
                // list empty.
                for (int _i = 0; _i < _ROW.Rows; _i++)
                {
                    SERVING_PERIOD _SERVING_PERIOD = new SERVING_PERIOD(_ROW, _i); /* Table Browse Set */
                    aDbServingPeriodList.Add(DbServingPeriodFactory.Create(this, _SERVING_PERIOD.ServingPeriodID, _SERVING_PERIOD));
                }
            // Success is reported for any row count, including zero.
            ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP

            //# end-group comp_BROWSE_ALL

            catch (Exception ex)
            {
                // Objects added before an exception remain in the returned list.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // Returns an empty, full or possibly partial list, never null once the list has been
            // created.
            return aDbServingPeriodList;


        }
        ///<summary>
        ///Accessor for DataStore Table SERVING_PERIOD
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadAllServingPeriods</c> returns a List of ServingPeriod records.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public List<DbServingPeriod>  ReadAllServingPeriods()
        {
            // With no parameters, the interceptor is called with none and Arguments is left empty
            // for this call.
            if (ReadAllServingPeriodsInterceptor != null)
                return ReadAllServingPeriodsInterceptor();
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbServingPeriod;
            operationResult.Function = "ReadAllServingPeriods";
            // No filter condition is added, and the hierarchy ID is the stored
            // m_PropertyHierStrucID rather than one derived from a revenue center. That field is
            // the only narrowing this read passes along.
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field comp_QUALIFIER_REF_SEARCH_RES


            //# iif comp_USER_PARAMETER_FROM_REF_FIELD
            //#field comp_BROWSE_RAW_SET
            //# iif comp_MULTI_BROWSE_CATEGORIES
            //# end comp_MULTI_BROWSE_CATEGORIES

            Int64       _hierStrucID = m_PropertyHierStrucID;
            //#field end field_ObjectNumber



            //#field field_ObjectNumber
            // comp_ENTRY_0_ENUM
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            // The result passed to LogAccessor carries no arguments, only the function name and
            // record type set above.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            List<DbServingPeriod> aDbServingPeriodList = null;
            try
            {
                // As in the other list reads, the list is created first so that a failed read
                // returns an empty list rather than null.
                aDbServingPeriodList = new List<DbServingPeriod>();



                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This read uses the same table, filter and field list as ReadServingPeriods,
                    // with only the hierarchy ID differing.
                    _ROW = m_DbDataStore.ReadRecordsDirect("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadRecords("SERVING_PERIOD", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("SERVING_PERIOD"); // _database_table_BDS
                
                // One DbServingPeriod is added per returned row. A null or empty data set yields
                // an empty list.
                for (int _i = 0; _i < _ROW.Rows; _i++)
                {
                    SERVING_PERIOD _SERVING_PERIOD = new SERVING_PERIOD(_ROW, _i); /* Table Browse Set */
                    aDbServingPeriodList.Add(DbServingPeriodFactory.Create(this, _SERVING_PERIOD.ServingPeriodID, _SERVING_PERIOD));
                }
            // Success is reported whatever the row count.
            ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP

            //# end-group comp_BROWSE_ALL

            catch (Exception ex)
            {
                // Objects built before an exception are kept in the list that is returned.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // The list may be empty, full or partial, and the result handlers tell which.
            return aDbServingPeriodList;


        }
        ///<summary>
        ///Accessor for DataStore Table ROUTING_GROUP
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadRoutingGroupByNum</c> returns a single RoutingGroup record.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public DbRoutingGroup ReadRoutingGroupByNum(Int32 revCtrID, Int32 objectNumber)
        {
            // There is no routing group ID accessor here, and this by-number read has its own
            // interceptor taking revCtrID and objectNumber.
            if (ReadRoutingGroupByNumInterceptor != null)
                return ReadRoutingGroupByNumInterceptor(revCtrID, objectNumber);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbRoutingGroup;
            operationResult.Function = "ReadRoutingGroupByNum";
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();

            //#field field_ObjectNumber

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            // Both parameters are logged as Int64, while only objectNumber is used in the filter.
            operationResult.Arguments.Add("objectNumber",(Int64)objectNumber);
            // The ObjectNumber filter is Int32, and the revenue center becomes the hierarchy ID
            // passed separately to the read.
            _database_table_Filter.Add("ObjectNumber",TypeCode.Int32,(Int32)objectNumber);

            //#field comp_ENTRY_0_ENUM
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            DbRoutingGroup aDbRoutingGroup = null;
            try
            {
                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This is the four-argument single-row read shared with the other by-number
                    // accessors.
                    _ROW = m_DbDataStore.ReadOneRecordDirect("ROUTING_GROUP", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadOneRecord("ROUTING_GROUP", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("ROUTING_GROUP"); // _database_table_BDS
                
                // Only the first row is wrapped when the data set is non-empty.
                if (_ROW.Rows > 0) /* Table */
                {
                    ROUTING_GROUP _ROUTING_GROUP = new ROUTING_GROUP(_ROW, 0); /* Table */
                    // The routing group is keyed by the RoutingGroupID read from the row.
                    aDbRoutingGroup = DbRoutingGroupFactory.Create(this, _ROUTING_GROUP.RoutingGroupID, _ROUTING_GROUP);
                }

                //#END-IF REC.eof
                if( aDbRoutingGroup == null )
                    ProcessOperationFailure(operationResult, DataStoreStatus.ObjectNotFound,null,RawFileType.ROUTING_GROUP);
                else
                    ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP
            //#END-IF DataStore Function

            catch (Exception ex)
            {
                // On exception, null is returned and the failure is reported only through
                // ProcessOperationException.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // Null means no routing group with that number for the revenue center, or a failed
            // read.
            return aDbRoutingGroup;


        }
        ///<summary>
        ///Accessor for DataStore Table ROUTING_GROUP
        ///</summary>
        ///<remarks>
        ///READ Accessor <c>ReadAllRoutingGroups</c> returns a List of RoutingGroup records.
        ///
        ///<para>DataStore Accessors are invoked using the DataStoreClient in the CurrentDataProvider.
        ///</para>
        ///</remarks>
        public List<DbRoutingGroup>  ReadAllRoutingGroups(Int32 revCtrID)
        {
            // The list interceptor takes revCtrID, and whatever it returns, including null, is
            // passed back to the caller.
            if (ReadAllRoutingGroupsInterceptor != null)
                return ReadAllRoutingGroupsInterceptor(revCtrID);
            //Log
            DataStoreResult operationResult = AllocateResult();
            operationResult.DbRecordType = DbRecordType.DbRoutingGroup;
            operationResult.Function = "ReadAllRoutingGroups";
            // This filter stays empty, so the hierarchy ID from revCtrID and the field list are
            // all that shape the read.
            DataStoreFilter _database_table_Filter = new DataStoreFilter();

            //# field_Name select, and where logic

            List<string> _database_table_fieldsSelected = new List<string>();



            //#field field_ObjectNumber
            // comp_ENTRY_0_ENUM

            operationResult.Arguments.Add("revCtrID",(Int64)revCtrID);
            //#field comp_BROWSE_RAW_SET
            Int64       _hierStrucID = RevCtrID_To_HierStrucID((Int32)revCtrID);

            //#field end field_ObjectNumber
            //# where logic
            if( "ObjectNumber"  .Length > 0 )
                _database_table_fieldsSelected.Add("ObjectNumber");
            #region _logAccessor
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(operationResult);
            }
            #endregion _logAccessor
            List<DbRoutingGroup> aDbRoutingGroupList = null;
            try
            {
                // The list is created before the read, so the caller gets at least an empty list
                // unless that allocation itself fails.
                aDbRoutingGroupList = new List<DbRoutingGroup>();



                BinaryDataSet _ROW = null; // _database_table_BDS

                if (_LiveDatabaseReads == true)
                { // _database_table_BDS
                    // This is the multi-row read of ROUTING_GROUP under the hierarchy ID, chosen
                    // live or not by _LiveDatabaseReads.
                    _ROW = m_DbDataStore.ReadRecordsDirect("ROUTING_GROUP", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                    
                } // _database_table_BDS
                else
                { // _database_table_BDS
                    _ROW = m_DbDataStore.ReadRecords("ROUTING_GROUP", _hierStrucID, _database_table_Filter, _database_table_fieldsSelected); // _database_table_BDS
                } // _database_table_BDS


                if( _ROW == null )
                    _ROW = m_DbDataStore.EmptyBDS ("ROUTING_GROUP"); // _database_table_BDS
                
                // Each row index produces one DbRoutingGroup. Four rows give a four-element list,
                // and zero rows give an empty one.
                for (int _i = 0; _i < _ROW.Rows; _i++)
                {
                    ROUTING_GROUP _ROUTING_GROUP = new ROUTING_GROUP(_ROW, _i); /* Table Browse Set */
                    aDbRoutingGroupList.Add(DbRoutingGroupFactory.Create(this, _ROUTING_GROUP.RoutingGroupID, _ROUTING_GROUP));
                }
            // An empty routing group list is still reported as success, since there is no
            // not-found path for lists.
            ProcessOperationSuccess();

            }
            //#end-TABLE _GROUP

            //# end-group comp_BROWSE_ALL

            catch (Exception ex)
            {
                // Groups built before an exception stay in the list returned below.
                ProcessOperationException(operationResult, ex);

            }
            finally
            {
                ProcessOperationComplete(operationResult);
            }
            // The list is returned after completion is reported, whether the read succeeded or
            // threw.
            return aDbRoutingGroupList;


        }

        #endregion Accessors
    } // End of class
}
//Normal --- End of source file
