/*
 * Reads barcode format sets, employee classes, employee class operators, employees and locale
 * information from the data store and turns each matching row into a typed record object. Each
 * public read follows the same sequence. First, an optional interceptor delegate answers the call
 * outright when set. Most reads then check the object cache kept by the class. Next, a
 * DataStoreResult is allocated and filled with the function name and arguments for logging. The
 * store is then read, using the direct or ordinary variant depending on _LiveDatabaseReads.
 * Finally, row data is converted through a RawRecords wrapper into a record by the type's Create
 * method. Once the store is consulted, the outcome goes to ProcessOperationSuccess,
 * ProcessOperationFailure or ProcessOperationException, and ProcessOperationComplete always
 * follows in a finally block. Most reads add the record they build to the cache by ID, and this is
 * what lets later ID reads and ReadAllEmployees reuse the same instances.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the barcode format set with the given object number, or null in three cases:
        /// objectNumber is 0, no row matches, or the read throws before a record is built. The
        /// lookup is property-level: revCtrID is fixed at 0 for the cache, and the store is queried
        /// with m_PropertyHierStrucID.
        /// </summary>
        public DbBarcodeFormatSet ReadBarcodeFormatSetByNum(int objectNumber)
        {
            if (ReadBarcodeFormatSetByNumInterceptor != null)
                return ReadBarcodeFormatSetByNumInterceptor(objectNumber);

            // Object number 0 yields null before any cache lookup or store read, and no failure is
            // recorded for it; an interceptor above still receives the 0.
            if (objectNumber == 0)
                return null;

            int revCtrID = 0;
            // The cache is searched by object number, but a record read from the store below is
            // added by its ID, not its number.
            DbBarcodeFormatSet cached = FindCachedObjectByObjectNumber(typeof(DbBarcodeFormatSet), revCtrID, objectNumber) as DbBarcodeFormatSet;
            if (cached != null)
                return cached;

            // The result carries the record type, function name and arguments so that LogAccessor
            // and the ProcessOperation calls can describe this call; the int argument is widened
            // to long like the other reads.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbBarcodeFormatSet;
            result.Function = "ReadBarcodeFormatSetByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            // ObjectNumber is compared as a 32-bit integer; the ObjectNumber sort matters when
            // several rows match, because only row 0 is turned into a record below.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = m_PropertyHierStrucID;
            sortOrder.Add("ObjectNumber");

            // Logging happens before the read, so the call is logged even when the store throws.
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbBarcodeFormatSet record = null;
            try
            {
                BinaryDataSet dataSet;
                // _LiveDatabaseReads selects the Direct variant; both variants take the same table
                // name, hierarchy ID, filter and sort order.
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("BARCODE_FORMAT_SET", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("BARCODE_FORMAT_SET", hierStrucID, filter, sortOrder);

                // A null data set is replaced by an empty one so the Rows check needs no null
                // test; an empty set leads to the ObjectNotFound path.
                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("BARCODE_FORMAT_SET");

                if (dataSet.Rows > 0)
                {
                    RawRecords.BARCODE_FORMAT_SET raw = new RawRecords.BARCODE_FORMAT_SET(dataSet, 0);
                    // Create receives this client, the ID taken from the row and the raw row
                    // wrapper.
                    record = DbBarcodeFormatSet.Create(this, raw.BarcodeFormatSetID, raw);
                    AddCachedObjectById(typeof(DbBarcodeFormatSet), revCtrID, raw.BarcodeFormatSetID, record);
                }

                // record is still null only when no row came back, so a missing row is reported as
                // ObjectNotFound for BARCODE_FORMAT_SET while the method returns null.
                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.BARCODE_FORMAT_SET);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Exceptions from the read, the row conversion or the cache add are passed to
                // ProcessOperationException and not rethrown; one raised after Create still leaves
                // the built record to be returned.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // Runs in every path past the result allocation: success, not found or exception.
                ProcessOperationComplete(result);
            }
            return record;
        }

        /// <summary>
        /// Reads one employee class operator by ID, scoped by the hierarchy ID derived from the
        /// caller's revCtrID rather than at property level.
        /// </summary>
        public DbEmployeeClassOperator ReadEmployeeClassOperatorByID(int revCtrID, DbKey.EmpClassID employeeClassOperatorID)
        {
            if (ReadEmployeeClassOperatorByIDInterceptor != null)
                return ReadEmployeeClassOperatorByIDInterceptor(revCtrID, employeeClassOperatorID);

            // There is no cache lookup before this, so every call reaches the store, although the
            // record it finds is still added to the cache.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployeeClassOperator;
            result.Function = "ReadEmployeeClassOperatorByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            // The key is cast to int and then widened to long; for example ID 12 is logged as 12
            // and filtered as Int32 12 against the EmpClassID column.
            result.Arguments.Add("employeeClassOperatorID", (long)(int)employeeClassOperatorID);
            filter.Add("EmpClassID", TypeCode.Int32, (int)employeeClassOperatorID);
            // RevCtrID_To_HierStrucID converts the caller's revCtrID into the hierarchy ID for the
            // store read, unlike the property-level reads that use m_PropertyHierStrucID.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployeeClassOperator record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS_OPERATOR", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS_OPERATOR", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS_OPERATOR");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE_CLASS_OPERATOR raw = new RawRecords.EMPLOYEE_CLASS_OPERATOR(dataSet, 0);
                    record = DbEmployeeClassOperator.Create(this, raw.EmployeeClassOperatorID, raw);
                    // Cached under the caller's revCtrID, not 0, matching the scope used for the
                    // read.
                    AddCachedObjectById(typeof(DbEmployeeClassOperator), revCtrID, raw.EmployeeClassOperatorID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE_CLASS_OPERATOR);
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
            // Null means nothing matched or the read threw, and either case has already been
            // reported through the result.
            return record;
        }

        /// <summary>
        /// Returns the employee class with the given ID. It checks the cache at revCtrID 0 first
        /// and, on a miss, reads EMPLOYEE_CLASS with only a filter: no hierarchy ID and no sort
        /// order.
        /// </summary>
        public DbEmployeeClass ReadEmployeeClassByID(DbKey.EmpClassID empClassID)
        {
            if (ReadEmployeeClassByIDInterceptor != null)
                return ReadEmployeeClassByIDInterceptor(empClassID);

            int revCtrID = 0;
            // The key is cast to int for the cache; a hit returns immediately, with no result
            // allocated, no logging and no operation reported.
            DbEmployeeClass record = FindCachedObjectById(typeof(DbEmployeeClass), revCtrID, (int)empClassID) as DbEmployeeClass;
            if (record != null)
                return record;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployeeClass;
            result.Function = "ReadEmployeeClassByID";
            DataStoreFilter filter = new DataStoreFilter();
            result.Arguments.Add("empClassID", (long)(int)empClassID);
            filter.Add("EmpClassID", TypeCode.Int32, (int)empClassID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            try
            {
                BinaryDataSet dataSet;
                // These overloads take no hierarchy ID, so the match rests on the EmpClassID
                // filter alone.
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS", filter);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", filter);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE_CLASS raw = new RawRecords.EMPLOYEE_CLASS(dataSet, 0);
                    record = DbEmployeeClass.Create(this, raw.EmpClassID, raw);
                    // Added under the same revCtrID 0 used for the lookup above, so a repeat call
                    // with this ID is served from the cache.
                    AddCachedObjectById(typeof(DbEmployeeClass), revCtrID, raw.EmpClassID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE_CLASS);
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
            return record;
        }

        /// <summary>
        /// Follows the same steps as ReadBarcodeFormatSetByNum, applied to EMPLOYEE_CLASS. Object
        /// number 0 yields null, the cache is tried by object number, and the store is read at
        /// m_PropertyHierStrucID sorted by ObjectNumber.
        /// </summary>
        public DbEmployeeClass ReadEmployeeClassByNum(int objectNumber)
        {
            if (ReadEmployeeClassByNumInterceptor != null)
                return ReadEmployeeClassByNumInterceptor(objectNumber);

            if (objectNumber == 0)
                return null;

            int revCtrID = 0;
            DbEmployeeClass cached = FindCachedObjectByObjectNumber(typeof(DbEmployeeClass), revCtrID, objectNumber) as DbEmployeeClass;
            if (cached != null)
                return cached;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployeeClass;
            result.Function = "ReadEmployeeClassByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = m_PropertyHierStrucID;
            sortOrder.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployeeClass record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE_CLASS raw = new RawRecords.EMPLOYEE_CLASS(dataSet, 0);
                    record = DbEmployeeClass.Create(this, raw.EmpClassID, raw);
                    // Caching by ID here lets a later ReadEmployeeClassByID for the same class
                    // skip the store, since it looks in the same revCtrID 0 slot.
                    AddCachedObjectById(typeof(DbEmployeeClass), revCtrID, raw.EmpClassID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE_CLASS);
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
            return record;
        }

        /// <summary>
        /// Reads an employee by its 64-bit ID, trying the cache at revCtrID 0 before the store.
        /// </summary>
        public DbEmployee ReadEmployeeByID(DbKey.EmployeeID employeeID)
        {
            if (ReadEmployeeByIDInterceptor != null)
                return ReadEmployeeByIDInterceptor(employeeID);

            int revCtrID = 0;
            // Employee IDs are handled as long throughout, unlike the int keys of the class and
            // locale reads.
            DbEmployee record = FindCachedObjectById(typeof(DbEmployee), revCtrID, (long)employeeID) as DbEmployee;
            if (record != null)
                return record;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByID";
            DataStoreFilter filter = new DataStoreFilter();
            result.Arguments.Add("employeeID", (long)employeeID);
            // EmployeeID is filtered as Int64, matching the long key used for the cache lookup.
            filter.Add("EmployeeID", TypeCode.Int64, (long)employeeID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", filter);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE", filter);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, 0);
                    record = DbEmployee.Create(this, raw.EmployeeID, raw);
                    // Caching under the row's EmployeeID lets ReadAllEmployees and later ID reads
                    // reuse this instance instead of building a new one.
                    AddCachedObjectById(typeof(DbEmployee), revCtrID, raw.EmployeeID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE);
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
            return record;
        }

        /// <summary>
        /// Looks up an employee by the 64-bit IdNumber column at property level. It neither checks
        /// nor fills the cache, so every call reads the store and calls Create again.
        /// </summary>
        public DbEmployee ReadEmployeeByIdNumberInt(long idNumber)
        {
            if (ReadEmployeeByIdNumberIntInterceptor != null)
                return ReadEmployeeByIdNumberIntInterceptor(idNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByIdNumberInt";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            // idNumber is already a long, so it goes into the arguments without a cast.
            result.Arguments.Add("idNumber", idNumber);
            filter.Add("IdNumber", TypeCode.Int64, idNumber);
            long hierStrucID = m_PropertyHierStrucID;
            // When several employees share an IdNumber, the ObjectNumber sort passed to the store
            // and the use of row 0 below decide which one is returned.
            sortOrder.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployee record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, 0);
                    record = DbEmployee.Create(this, raw.EmployeeID, raw);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE);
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
            return record;
        }

        /// <summary>
        /// Matches altIdNumber against the PcFuncID column as an Int32 at property level. Like
        /// ReadEmployeeByIdNumberInt, it neither checks nor fills the cache.
        /// </summary>
        public DbEmployee ReadEmployeeByAlternateIdNumberInt(int altIdNumber)
        {
            if (ReadEmployeeByAlternateIdNumberIntInterceptor != null)
                return ReadEmployeeByAlternateIdNumberIntInterceptor(altIdNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByAlternateIdNumberInt";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("altIdNumber", (long)altIdNumber);
            filter.Add("PcFuncID", TypeCode.Int32, altIdNumber);
            long hierStrucID = m_PropertyHierStrucID;
            sortOrder.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployee record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, 0);
                    record = DbEmployee.Create(this, raw.EmployeeID, raw);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE);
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
            return record;
        }

        /// <summary>
        /// Reads an employee by object number with the same steps as ReadEmployeeClassByNum,
        /// against the EMPLOYEE table.
        /// </summary>
        public DbEmployee ReadEmployeeByNum(int objectNumber)
        {
            if (ReadEmployeeByNumInterceptor != null)
                return ReadEmployeeByNumInterceptor(objectNumber);

            // Object number 0 yields null with no store read and no failure recorded.
            if (objectNumber == 0)
                return null;

            int revCtrID = 0;
            DbEmployee cached = FindCachedObjectByObjectNumber(typeof(DbEmployee), revCtrID, objectNumber) as DbEmployee;
            if (cached != null)
                return cached;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = m_PropertyHierStrucID;
            sortOrder.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployee record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, 0);
                    record = DbEmployee.Create(this, raw.EmployeeID, raw);
                    // The record goes into the ID cache at revCtrID 0, the same slot that
                    // ReadEmployeeByID and ReadAllEmployees check.
                    AddCachedObjectById(typeof(DbEmployee), revCtrID, raw.EmployeeID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE);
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
            return record;
        }

        /// <summary>
        /// Reads an employee by payroll ID string, checking a key-based cache before going to the
        /// store.
        /// </summary>
        public DbEmployee ReadEmployeeByPayrollID(string payrollID)
        {
            if (ReadEmployeeByPayrollIDInterceptor != null)
                return ReadEmployeeByPayrollIDInterceptor(payrollID);

            int revCtrID = 0;
            // The cache is keyed by the payrollID string exactly as passed, so only a string equal
            // to the one stored at add time finds it.
            DbEmployee cached = FindCachedObjectByKey(typeof(DbEmployee), revCtrID, payrollID) as DbEmployee;
            if (cached != null)
                return cached;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByPayrollID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortOrder = new List<string>();
            result.Arguments.Add("payrollID", payrollID);
            // The payroll ID is compared as a string against the PayrollID column.
            filter.Add("PayrollID", TypeCode.String, payrollID);
            long hierStrucID = m_PropertyHierStrucID;
            sortOrder.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            DbEmployee record = null;
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", hierStrucID, filter, sortOrder);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("EMPLOYEE", hierStrucID, filter, sortOrder);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                if (dataSet.Rows > 0)
                {
                    RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, 0);
                    record = DbEmployee.Create(this, raw.EmployeeID, raw);
                    // Caching under both the ID and the payroll key lets later reads by either
                    // route skip the store.
                    AddCachedObjectById(typeof(DbEmployee), revCtrID, raw.EmployeeID, record);
                    AddCachedObjectByKey(typeof(DbEmployee), revCtrID, payrollID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE);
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
            return record;
        }

        /// <summary>
        /// Returns every employee. If ReadAllRecords has a list for DbEmployee at revCtrID 0, that
        /// list is used; otherwise all EMPLOYEE rows are read through an empty filter.
        /// </summary>
        public List<DbEmployee> ReadAllEmployees()
        {
            if (ReadAllEmployeesInterceptor != null)
                return ReadAllEmployeesInterceptor();

            int revCtrID = 0;
            // A non-null list from ReadAllRecords is taken as the complete answer, and no store
            // read is made.
            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbEmployee), revCtrID);
            if (cachedRecords != null)
            {
                // A List<DbRecordBase> cannot be returned as a List<DbEmployee>, so the entries
                // are copied into a new list sized to the cached count; the foreach cast throws if
                // any entry is not a DbEmployee.
                List<DbEmployee> cachedEmployees = new List<DbEmployee>(cachedRecords.Count);
                foreach (DbEmployee employee in cachedRecords)
                    cachedEmployees.Add(employee);
                return cachedEmployees;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadAllEmployees";
            // With no conditions added, the filter selects every EMPLOYEE row.
            DataStoreFilter filter = new DataStoreFilter();

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            List<DbEmployee> employees = new List<DbEmployee>();
            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadRecordsDirect("EMPLOYEE", filter);
                else
                    dataSet = m_DbDataStore.ReadRecords("EMPLOYEE", filter);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("EMPLOYEE");

                // The EmployeeID column index is looked up once and reused for every row.
                int idColumn = dataSet.GetColIndexByName("EmployeeID");
                for (int row = 0; row < dataSet.Rows; row++)
                {
                    // The ID is read before any conversion so a cached instance can be reused;
                    // callers get the same objects that earlier reads returned, and a row is
                    // converted only on a cache miss.
                    long employeeID = dataSet.GetInt64(row, idColumn);
                    DbEmployee employee = FindCachedObjectById(typeof(DbEmployee), revCtrID, employeeID) as DbEmployee;
                    if (employee != null)
                    {
                        employees.Add(employee);
                    }
                    else
                    {
                        RawRecords.EMPLOYEE raw = new RawRecords.EMPLOYEE(dataSet, row);
                        employee = DbEmployee.Create(this, raw.EmployeeID, raw);
                        employees.Add(employee);
                        // The new record is cached under the ID read from the row, so a later
                        // ReadEmployeeByID for it is a cache hit.
                        AddCachedObjectById(typeof(DbEmployee), revCtrID, employeeID, employee);
                    }
                }
                // Success is reported only after every row is handled, so one failing row sends
                // the whole call to the exception path.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                // On an exception, the employees built before it are returned, which may be none.
                return employees;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Reached only when the read did not throw, as the catch above returns early.
            SetCacheComplete(typeof(DbEmployee), revCtrID);
            return employees;
        }

        /// <summary>
        /// Reads locale information by its int ID using the same cache-first flow as
        /// ReadEmployeeClassByID, against LOCALE_INFORMATION and without a hierarchy ID.
        /// </summary>
        public DbLocaleInformation ReadLocaleInfoByID(DbKey.LocaleInfoID localeInfoID)
        {
            if (ReadLocaleInfoByIDInterceptor != null)
                return ReadLocaleInfoByIDInterceptor(localeInfoID);

            int revCtrID = 0;
            DbLocaleInformation record = FindCachedObjectById(typeof(DbLocaleInformation), revCtrID, (int)localeInfoID) as DbLocaleInformation;
            if (record != null)
                return record;

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLocaleInformation;
            result.Function = "ReadLocaleInfoByID";
            DataStoreFilter filter = new DataStoreFilter();
            // The ID is cast to int and widened to long for the arguments; for example ID 3 is
            // logged as 3 and filtered as Int32 3 on LocaleInfoID.
            result.Arguments.Add("localeInfoID", (long)(int)localeInfoID);
            filter.Add("LocaleInfoID", TypeCode.Int32, (int)localeInfoID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            try
            {
                BinaryDataSet dataSet;
                if (_LiveDatabaseReads)
                    dataSet = m_DbDataStore.ReadOneRecordDirect("LOCALE_INFORMATION", filter);
                else
                    dataSet = m_DbDataStore.ReadOneRecord("LOCALE_INFORMATION", filter);

                if (ReferenceEquals(dataSet, null))
                    dataSet = m_DbDataStore.EmptyBDS("LOCALE_INFORMATION");

                if (dataSet.Rows > 0)
                {
                    RawRecords.LOCALE_INFORMATION raw = new RawRecords.LOCALE_INFORMATION(dataSet, 0);
                    record = DbLocaleInformation.Create(this, raw.LocaleInfoID, raw);
                    // Cached at revCtrID 0 under the LocaleInfoID read from the row, the slot the
                    // lookup above checks on the next call.
                    AddCachedObjectById(typeof(DbLocaleInformation), revCtrID, raw.LocaleInfoID, record);
                }

                if (record == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.LOCALE_INFORMATION);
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
            // Null means not found or an exception, and both have already been reported through
            // the result.
            return record;
        }
    }
}
