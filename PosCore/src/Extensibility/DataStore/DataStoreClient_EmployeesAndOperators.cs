/*
 * Reads employee classes, employees, locale information, operators, pay rates and timecards from
 * the data store and wraps each raw row in its Db object through the matching factory. Every
 * reader follows the same sequence: an optional interceptor delegate can replace the whole call,
 * otherwise a DataStoreResult is allocated and tagged, a filter is built and the call may be
 * logged. Then one or many records are read from a named table and converted row by row, and the
 * outcome is reported through ProcessOperationFailure, ProcessOperationSuccess or
 * ProcessOperationException, with ProcessOperationComplete in a finally block. The static
 * _LiveDatabaseReads flag chooses between the Direct and the regular read calls for all of them.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.POSLocations;
using Elmetor.DataStore;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up one EMPLOYEE_CLASS row by its class ID using the filter-only read overload,
        /// with no hierarchy ID or output names. Returns null when no row matches or the read
        /// throws; in both cases the outcome goes to the result record rather than to the caller.
        /// </summary>
        public DbEmployeeClass ReadEmployeeClassByID(DbKey.EmpClassID empClassID)
        {
            // When an interceptor is set, the call returns its value straight away, so no result
            // is allocated, nothing is logged and ProcessOperationComplete is not called.
            if (this.ReadEmployeeClassByIDInterceptor != null)
                return this.ReadEmployeeClassByIDInterceptor( empClassID);

            // The result carries the record type, function name and arguments that the logging and
            // ProcessOperation* calls below report.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployeeClass;
            result.Function = "ReadEmployeeClassByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            // The key is cast to int and then widened to long for the argument list, while the
            // filter keeps it as Int32; a class ID of 7 is stored as 7L in Arguments and filtered
            // as Int32 7.
            result.Arguments.Add("empClassID", (long)(int)empClassID);
            filter.Add("EmpClassID", TypeCode.Int32, (int)empClassID);
            // Logging comes after the arguments are added so the logged result already holds them.
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployeeClass obj = null;
            try
            {
                BinaryDataSet ds = null;
                // Static flag, so it switches every DataStoreClient instance between
                // ReadOneRecordDirect and ReadOneRecord at once.
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS", filter);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", filter);
                }
                // A null data set is replaced by an empty one for the same table, so the Rows
                // check below needs no null test and a missing record becomes ObjectNotFound
                // instead of an exception.
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS");
            
                // Only row 0 is converted; if the filter matches several rows, the rest are
                // ignored.
                if (ds.Rows > 0)
                {
                    EMPLOYEE_CLASS raw = new EMPLOYEE_CLASS(ds, 0);
                    // The factory is keyed by the ID read back from the row, not by the argument
                    // passed in.
                    obj = DbEmployeeClassFactory.Create(this, raw.EmpClassID, raw);
                }
                // obj is null both when no row came back and when the factory produced none;
                // either case is reported as ObjectNotFound against the EMPLOYEE_CLASS raw file
                // type.
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE_CLASS);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                // Any exception from the read, the row conversion or the factory is recorded on
                // the result and not rethrown, so the caller sees only a null return.
                ProcessOperationException(result, exp);
            }
            finally
            {
                // Runs on the found, not-found and exception paths alike, so each allocated result
                // is completed exactly once.
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Looks up an employee class by object number instead of by ID. It uses the overload that
        /// takes the property hierarchy ID and a list of output names, so the lookup is scoped to
        /// m_PropertyHierStrucID.
        /// </summary>
        public DbEmployeeClass ReadEmployeeClassByNum(Int32 objectNumber)
        {
            if (this.ReadEmployeeClassByNumInterceptor != null)
                return this.ReadEmployeeClassByNumInterceptor(objectNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployeeClass;
            result.Function = "ReadEmployeeClassByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // Captured from the client's property-level hierarchy ID; the revenue-center readers
            // below derive theirs from revCtrID instead.
            Int64 HierStrucID = m_PropertyHierStrucID;
            // The literal is non-empty, so ObjectNumber is always added to the output names passed
            // to the read.
            if (("ObjectNumber").Length > 0)
                outputNames.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployeeClass obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    // Same table as the ID lookup, but this overload also receives the hierarchy
                    // ID and the output names.
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS");
            
                if (ds.Rows > 0)
                {
                    EMPLOYEE_CLASS raw = new EMPLOYEE_CLASS(ds, 0);
                    obj = DbEmployeeClassFactory.Create(this, raw.EmpClassID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE_CLASS);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Reads one EMPLOYEE row by its 64-bit employee ID using the filter-only overload, with no
        /// hierarchy scoping, and returns null on not-found or exception.
        /// </summary>
        public DbEmployee ReadEmployeeByID(DbKey.EmployeeID employeeID)
        {
            if (this.ReadEmployeeByIDInterceptor != null)
                return this.ReadEmployeeByIDInterceptor( employeeID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            // Unlike the class ID, the employee ID goes through long directly and is filtered as
            // Int64, so both the argument and the filter hold the full 64-bit value.
            result.Arguments.Add("employeeID", (long)employeeID);
            filter.Add("EmployeeID", TypeCode.Int64, (Int64)employeeID);
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployee obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", filter);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE", filter);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE");
            
                if (ds.Rows > 0)
                {
                    EMPLOYEE raw = new EMPLOYEE(ds, 0);
                    obj = DbEmployeeFactory.Create(this, raw.EmployeeID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Finds an employee by IdNumber within the property hierarchy, converting only the first
        /// matching row; the returned object is keyed by the row's EmployeeID.
        /// </summary>
        public DbEmployee ReadEmployeeByIdNumber(Int64 idNumber)
        {
            if (this.ReadEmployeeByIdNumberInterceptor != null)
                return this.ReadEmployeeByIdNumberInterceptor(idNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByIdNumber";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            // idNumber is already Int64, so it is stored without a cast.
            result.Arguments.Add("idNumber", idNumber);
            filter.Add("IdNumber", TypeCode.Int64, idNumber);
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
                outputNames.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployee obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE");
            
                if (ds.Rows > 0)
                {
                    EMPLOYEE raw = new EMPLOYEE(ds, 0);
                    obj = DbEmployeeFactory.Create(this, raw.EmployeeID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Finds an employee by object number within the property hierarchy, with ObjectNumber
        /// requested as an output name as in the class lookup.
        /// </summary>
        public DbEmployee ReadEmployeeByNum(Int32 objectNumber)
        {
            if (this.ReadEmployeeByNumInterceptor != null)
                return this.ReadEmployeeByNumInterceptor(objectNumber);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
                outputNames.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployee obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE");
            
                if (ds.Rows > 0)
                {
                    EMPLOYEE raw = new EMPLOYEE(ds, 0);
                    obj = DbEmployeeFactory.Create(this, raw.EmployeeID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// The only lookup in this part that filters on a string column. The payroll ID goes into
        /// both Arguments and the filter as a String, with no trimming or case change, so matching
        /// follows whatever the data store does with the exact value.
        /// </summary>
        public DbEmployee ReadEmployeeByPayrollID(String payrollID)
        {
            if (this.ReadEmployeeByPayrollIDInterceptor != null)
                return this.ReadEmployeeByPayrollIDInterceptor(payrollID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadEmployeeByPayrollID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("payrollID", payrollID);
            filter.Add("PayrollID", TypeCode.String, payrollID);
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
                outputNames.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbEmployee obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("EMPLOYEE", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE");
            
                if (ds.Rows > 0)
                {
                    EMPLOYEE raw = new EMPLOYEE(ds, 0);
                    obj = DbEmployeeFactory.Create(this, raw.EmployeeID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.EMPLOYEE);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Returns every EMPLOYEE row the store gives back for an empty filter, using the
        /// filter-only read overload. On an exception the caller still gets a list, holding any
        /// employees converted before the failure.
        /// </summary>
        public List<DbEmployee> ReadAllEmployees()
        {
            if (this.ReadAllEmployeesInterceptor != null)
                return this.ReadAllEmployeesInterceptor();

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbEmployee;
            result.Function = "ReadAllEmployees";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            List<DbEmployee> objects = null;
            try
            {
                // The list is created first inside the try, so it is never null on return unless
                // AllocateResult or the logging above threw first.
                objects = new List<DbEmployee>();
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadRecordsDirect("EMPLOYEE", filter);
                }
                else
                {
                    ds = m_DbDataStore.ReadRecords("EMPLOYEE", filter);
                }
                // An empty substitute data set yields an empty list and a success report; for list
                // reads, finding nothing is not a failure.
                if (null == ds)
                    ds = m_DbDataStore.EmptyBDS("EMPLOYEE");
                // Rows are converted in data set order, so the list keeps the order the store
                // returned.
                for (int i = 0; i < ds.Rows; i++)
                {
					EMPLOYEE raw = new EMPLOYEE(ds, i);
					// The braces that follow are a plain block with no condition, so every factory
					// result is added.
					DbEmployee obj =DbEmployeeFactory.Create(this, raw.EmployeeID, raw); 
					{
					   objects.Add(obj);
					}
                }
                // Reached only when every row was converted, so success means the list is
                // complete.
                ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return objects;
        }

        /// <summary>
        /// Reads one LOCALE_INFORMATION row by its ID. The ID is cast through int and widened to
        /// long for the argument and filtered as Int32, as with employee class IDs.
        /// </summary>
        public DbLocaleInformation ReadLocaleInfoByID(DbKey.LocaleInfoID localeInfoID)
        {
            if (this.ReadLocaleInfoByIDInterceptor != null)
                return this.ReadLocaleInfoByIDInterceptor( localeInfoID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLocaleInformation;
            result.Function = "ReadLocaleInfoByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("localeInfoID", (long)(int)localeInfoID);
            filter.Add("LocaleInfoID", TypeCode.Int32, (int)localeInfoID);
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbLocaleInformation obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("LOCALE_INFORMATION", filter);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("LOCALE_INFORMATION", filter);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("LOCALE_INFORMATION");
            
                if (ds.Rows > 0)
                {
                    LOCALE_INFORMATION raw = new LOCALE_INFORMATION(ds, 0);
                    obj = DbLocaleInformationFactory.Create(this, raw.LocaleInfoID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.LOCALE_INFORMATION);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Reads one OPERATOR row by its 64-bit operator ID with the filter-only overload, with no
        /// revenue center or hierarchy scoping; returns null on not-found or exception.
        /// </summary>
        public DbOperator ReadOperatorByID(DbKey.OperatorID operatorID)
        {
            if (this.ReadOperatorByIDInterceptor != null)
                return this.ReadOperatorByIDInterceptor( operatorID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOperator;
            result.Function = "ReadOperatorByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("operatorID", (long)operatorID);
            filter.Add("OperatorID", TypeCode.Int64, (Int64)operatorID);
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbOperator obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("OPERATOR", filter);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("OPERATOR", filter);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("OPERATOR");
            
                if (ds.Rows > 0)
                {
                    OPERATOR raw = new OPERATOR(ds, 0);
                    obj = DbOperatorFactory.Create(this, raw.OperatorID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.OPERATOR);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Finds the operator for an employee inside one revenue center: the filter matches the
        /// EmployeeID column against the operatorID parameter, and the hierarchy ID comes from
        /// revCtrID. The returned object is keyed by the row's own OperatorID, not by the employee
        /// ID passed in.
        /// </summary>
        public DbOperator ReadOperatorByEmployeeID(Int32 revCtrID, DbKey.EmployeeID operatorID)
        {
            if (this.ReadOperatorByEmployeeIDInterceptor != null)
                return this.ReadOperatorByEmployeeIDInterceptor(revCtrID, operatorID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOperator;
            result.Function = "ReadOperatorByEmployeeID";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            // Both inputs are logged, but only the employee ID becomes a filter term; the revenue
            // center acts only through the hierarchy ID.
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("operatorID", (long)operatorID);
            filter.Add("EmployeeID", TypeCode.Int64, (Int64)operatorID);
            // Unlike the property-level readers, the scope here depends on the revenue center
            // passed in, so the same employee can resolve to different operator rows in different
            // revenue centers.
            Int64 HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (("").Length > 0)
                outputNames.Add("");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbOperator obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("OPERATOR", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("OPERATOR", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("OPERATOR");
            
                if (ds.Rows > 0)
                {
                    OPERATOR raw = new OPERATOR(ds, 0);
                    obj = DbOperatorFactory.Create(this, raw.OperatorID, raw);
                }
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.OPERATOR);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return obj;

        }

        /// <summary>
        /// Lists the operators within the hierarchy derived from revCtrID. The filter stays empty,
        /// so the hierarchy ID is the only thing narrowing the read. On an exception the returned
        /// list holds the operators converted before the failure.
        /// </summary>
        public List<DbOperator> ReadAllOperators(Int32 revCtrID)
        {
            if (this.ReadAllOperatorsInterceptor != null)
                return this.ReadAllOperatorsInterceptor(revCtrID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOperator;
            result.Function = "ReadAllOperators";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("revCtrID", (long)revCtrID);
            Int64 HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if (("").Length > 0)
                outputNames.Add("");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            List<DbOperator> objects = null;
            try
            {
                objects = new List<DbOperator>();
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadRecordsDirect("OPERATOR", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadRecords("OPERATOR", HierStrucID, filter, outputNames);
                }
                if (null == ds)
                    ds = m_DbDataStore.EmptyBDS("OPERATOR");
                for (int i = 0; i < ds.Rows; i++)
                {
					OPERATOR raw = new OPERATOR(ds, i);
					DbOperator obj =DbOperatorFactory.Create(this, raw.OperatorID, raw); 
					{
					   objects.Add(obj);
					}
                }
                ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return objects;
        }

        /// <summary>
        /// Reads every PAY_RATE row for one employee within the property hierarchy: the payRateID
        /// parameter is a DbKey.EmployeeID and is matched against the EmployeeID column. An
        /// employee with no rows yields an empty list with a success report.
        /// </summary>
        public List<DbPayrate> ReadEmployeePayrates(DbKey.EmployeeID payRateID)
        {
            if (this.ReadEmployeePayratesInterceptor != null)
                return this.ReadEmployeePayratesInterceptor( payRateID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbPayrate;
            result.Function = "ReadEmployeePayrates";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("payRateID", (long)payRateID);
            filter.Add("EmployeeID", TypeCode.Int64, (Int64)payRateID);
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (("").Length > 0)
                outputNames.Add("");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            List<DbPayrate> objects = null;
            try
            {
                objects = new List<DbPayrate>();
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadRecordsDirect("PAY_RATE", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadRecords("PAY_RATE", HierStrucID, filter, outputNames);
                }
                if (null == ds)
                    ds = m_DbDataStore.EmptyBDS("PAY_RATE");
                for (int i = 0; i < ds.Rows; i++)
                {
					PAY_RATE raw = new PAY_RATE(ds, i);
					// Each pay rate is keyed by its own PayRateID from the row, so several rates
					// for one employee become separate objects.
					DbPayrate obj =DbPayrateFactory.Create(this, raw.PayRateID, raw); 
					{
					   objects.Add(obj);
					}
                }
                ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return objects;
        }

        /// <summary>
        /// Reads one TIMECARD row for an employee within the property hierarchy; the timecardID
        /// parameter holds an employee ID and is matched against the EmployeeID column. Only the
        /// first matching row is converted, and the returned object is keyed by that row's
        /// TimecardID.
        /// </summary>
        public DbTimecard ReadEmployeeTimecard(DbKey.EmployeeID timecardID)
        {
            if (this.ReadEmployeeTimecardInterceptor != null)
                return this.ReadEmployeeTimecardInterceptor( timecardID);

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTimecard;
            result.Function = "ReadEmployeeTimecard";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> outputNames = new List<String>();
            result.Arguments.Add("timecardID", (long)timecardID);
            filter.Add("EmployeeID", TypeCode.Int64, (Int64)timecardID);
            Int64 HierStrucID = m_PropertyHierStrucID;
            if (("").Length > 0)
                outputNames.Add("");
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);
            DbTimecard obj = null;
            try
            {
                BinaryDataSet ds = null;
                if (DataStoreClient._LiveDatabaseReads)
                {
                    ds = m_DbDataStore.ReadOneRecordDirect("TIMECARD", HierStrucID, filter, outputNames);
                }
                else
                {
                    ds = m_DbDataStore.ReadOneRecord("TIMECARD", HierStrucID, filter, outputNames);
                }
                if(null== ds)
                    ds = m_DbDataStore.EmptyBDS("TIMECARD");
            
                if (ds.Rows > 0)
                {
                    TIMECARD raw = new TIMECARD(ds, 0);
                    obj = DbTimecardFactory.Create(this, raw.TimecardID, raw);
                }
                // An employee with no timecard row is reported as ObjectNotFound against TIMECARD
                // and returns null, which differs from the list readers, where no rows counts as
                // success.
                if (obj == null)
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,null,RawFileType.TIMECARD);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception exp)
            {
                ProcessOperationException(result, exp);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Null here can mean not found or an exception; callers who need to tell them apart
            // have to look at the result record, not at the return value.
            return obj;

        }
    }
}
