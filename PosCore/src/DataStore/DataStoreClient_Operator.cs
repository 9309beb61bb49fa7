/*
 * Reads operator, pay-rate, timecard and role-employee records for DataStoreClient and turns each
 * row into a cached Db object. Every method returns an interceptor's result when one is assigned.
 * Most methods then try the cache or a list from ReadAllRecords before reading the store;
 * ReadOperatorByEmployeeIDInternal always goes to the store. Store reads use the Direct reader
 * when _LiveDatabaseReads is set. They are wrapped by AllocateResult, optional LogAccessor, a
 * success, failure or exception call, and ProcessOperationComplete in finally. Operators are
 * scoped by revCtrID through RevCtrID_To_HierStrucID, while pay rates and timecards use revCtrID 0
 * and m_PropertyHierStrucID. Only ReadAllOperators marks a cached set complete.
 */
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
namespace Elmetor.PosCore.DataStore
{        
// Interceptors

public partial class DataStoreClient
{
    /// <summary>
    /// Each field, when non-null, makes its read method return the delegate's value and skip the
    /// cache, the store and all result bookkeeping.
    /// </summary>
    public ReadOperatorByIDInterceptor ReadOperatorByIDInterceptor;
    public ReadOperatorByEmployeeIDInternalInterceptor ReadOperatorByEmployeeIDInternalInterceptor;
    public ReadAllOperatorsInterceptor ReadAllOperatorsInterceptor;
    public ReadEmployeePayratesInterceptor ReadEmployeePayratesInterceptor;
    public ReadEmployeeTimecardInterceptor ReadEmployeeTimecardInterceptor;
    public ReadAllRoleEmployeesByEmployeeIDAndRvcInterceptor ReadAllRoleEmployeesByEmployeeIDAndRvcInterceptor;
    
    
    /// <summary>
    /// Lookup Function : OperatorID
    /// </summary>
    public DbOperator ReadOperatorByID(int revCtrID, OperatorID operatorID)
    {
        if (ReadOperatorByIDInterceptor != null) { return ReadOperatorByIDInterceptor(0, operatorID); }
        // The cache is keyed by type, revCtrID and the ID widened to long; a hit returns before a
        // result is allocated.
        var obj = FindCachedObjectById(typeof(DbOperator), revCtrID, (long)operatorID) as DbOperator;
        if (obj != null) { return obj; }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbOperator;
        result.Function = "ReadOperatorByID";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(operatorID), (long)operatorID);
        // The OperatorID column is matched as Int64, and the readers take no hierarchy ID, so
        // revCtrID reaches only the cache calls here.
        filter.Add("OperatorID", System.TypeCode.Int64, (long)operatorID);
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("OPERATOR", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("OPERATOR", filter);
            }
            
            if (bds == null)
            {
                // A null data set becomes an empty one, leading to the not-found path instead of a
                // null dereference.
                bds = m_DbDataStore.EmptyBDS("OPERATOR");
            }
            if (bds.Rows > 0)
            {
                // Only row 0 is used; the object is cached under the OperatorID read from the row.
                var row = new OPERATOR(bds, 0);
                obj = DbOperator.Create(this, row.OperatorID, row);
                AddCachedObjectById(typeof(DbOperator), revCtrID, row.OperatorID, obj);
            }
            
            if (obj == null)
            {
                // A miss is reported as ObjectNotFound and null is returned, without throwing.
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.OPERATOR);
            }
            else
            {
                ProcessOperationSuccess();
            }
        }
        catch (System.Exception e)
        {
            // The exception is recorded on the result and not rethrown; the caller then gets obj
            // as it stood when the exception was thrown.
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return obj;
    }
    
    /// <summary>
    /// Lookup Function : EmployeeID
    /// </summary>
    public DbOperator ReadOperatorByEmployeeIDInternal(int revCtrID, EmployeeID operatorID)
    {
        // No cache lookup comes first, so each call without an interceptor reads the store. A
        // found operator is cached under its OperatorID, not under the EmployeeID, which lets a
        // later ReadOperatorByID with the same revCtrID hit it.
        if (ReadOperatorByEmployeeIDInternalInterceptor != null) { return ReadOperatorByEmployeeIDInternalInterceptor(revCtrID, operatorID); }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbOperator;
        result.Function = "ReadOperatorByEmployeeIDInternal";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(revCtrID), (long)revCtrID);
        result.Arguments.Add(nameof(operatorID), (long)operatorID);
        // The EmployeeID is the only filter term. prefixes stays empty, and the revCtrID's
        // hierarchy ID scopes the read.
        filter.Add("EmployeeID", System.TypeCode.Int64, (long)operatorID);
        long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        DbOperator obj = null;
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("OPERATOR", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("OPERATOR", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("OPERATOR");
            }
            if (bds.Rows > 0)
            {
                // If several operators share the EmployeeID, only the first row the store returns
                // becomes the result.
                var row = new OPERATOR(bds, 0);
                obj = DbOperator.Create(this, row.OperatorID, row);
                AddCachedObjectById(typeof(DbOperator), revCtrID, row.OperatorID, obj);
            }
            
            if (obj == null)
            {
                // No matching row means ObjectNotFound is recorded and null is returned.
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.OPERATOR);
            }
            else
            {
                ProcessOperationSuccess();
            }
        }
        catch (System.Exception e)
        {
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return obj;
    }
    
    /// <summary>
    /// Gets all DbOperator
    /// </summary>
    public List<DbOperator> ReadAllOperators(int revCtrID)
    {
        if (ReadAllOperatorsInterceptor != null) { return ReadAllOperatorsInterceptor(revCtrID); }
        // A non-null list from ReadAllRecords is copied into a new list of the same objects and
        // returned without a store read. Cast throws InvalidCastException if any item is not a
        // DbOperator.
        var list = ReadAllRecords(typeof(DbOperator), revCtrID);
        if (list != null)
        {
            var newList = new List<DbOperator>(list.Count);
            foreach (var obj in list.Cast<DbOperator>())
            {
                newList.Add(obj);
            }
            return newList;
        }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbOperator;
        result.Function = "ReadAllOperators";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(revCtrID), (long)revCtrID);
        // The filter is empty and, unlike the cashier set, no prefix is added, so every OPERATOR
        // row under the hierarchy ID is requested.
        long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        var objList = new List<DbOperator>();
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("OPERATOR", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("OPERATOR", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("OPERATOR");
            }
            // The ID column is found once and read as Int64 for every row.
            int colOfID = bds.GetColIndexByName("OperatorID");
            for (int i = 0; i < bds.Rows; i++)
            {
                long dbid = bds.GetInt64(i, colOfID);
                // Rows already cached reuse the cached instance, keeping one object per OperatorID
                // and revCtrID; only new rows are built and added.
                DbOperator obj = FindCachedObjectById(typeof(DbOperator), revCtrID, dbid) as DbOperator;
                if (obj != null)
                {
                    objList.Add(obj);
                    continue;
                }
                var row = new OPERATOR(bds, i);
                obj = DbOperator.Create(this, row.OperatorID, row);
                objList.Add(obj);
                AddCachedObjectById(typeof(DbOperator), revCtrID, dbid, obj);
            }
            ProcessOperationSuccess();
        }
        catch (System.Exception e)
        {
            ProcessOperationException(result, e);
            // After an exception, the operators built so far are returned. The finally block
            // completes the result first, and the set is not marked complete.
            return objList;
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        // Marked complete only when the read did not throw; after a failure later calls read
        // the store again.
        SetCacheComplete(typeof(DbOperator), revCtrID);
        return objList;
    }
    
    /// <summary>
    /// Lookup Function : EmployeeID
    /// </summary>
    public List<DbPayrate> ReadEmployeePayrates(EmployeeID payRateID)
    {
        if (ReadEmployeePayratesInterceptor != null) { return ReadEmployeePayratesInterceptor(payRateID); }
        // Pay rates are always cached under revCtrID 0 and read at m_PropertyHierStrucID, so the
        // result does not depend on any revCtrID.
        int revCtrID = 0;
        System.Func<DbPayrate, bool> whereClause = x => (long)x.EmployeeID == (long)payRateID;
        // When ReadAllRecords returns a list, the answer is filtered from it in memory, and items
        // that are not DbPayrate are skipped. For example, cached rates for employees 7, 7 and 9
        // with payRateID 7 give two items.
        var cachedList = ReadAllRecords(typeof(DbPayrate), revCtrID);
        if (cachedList != null)
        {
            List<DbPayrate> filteredList = new List<DbPayrate>();
            foreach (var obj in cachedList)
            {
                var item = obj as DbPayrate;
                if (item != null && whereClause(item))
                {
                    filteredList.Add(item);
                }
            }
            return filteredList;
        }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbPayrate;
        result.Function = "ReadEmployeePayrates";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(payRateID), (long)payRateID);
        // The EmployeeID argument only narrows the query; the returned objects are identified and
        // cached by their PayRateID.
        filter.Add("EmployeeID", System.TypeCode.Int64, (long)payRateID);
        long hierStrucID = m_PropertyHierStrucID;
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        var objList = new List<DbPayrate>();
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("PAY_RATE", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("PAY_RATE", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("PAY_RATE");
            }
            // Each row is keyed by its PayRateID, which is also the cache ID used below.
            int colOfID = bds.GetColIndexByName("PayRateID");
            for (int i = 0; i < bds.Rows; i++)
            {
                long dbid = bds.GetInt64(i, colOfID);
                // Rows already cached under that PayRateID reuse the existing object instead of
                // creating a second one.
                DbPayrate obj = FindCachedObjectById(typeof(DbPayrate), revCtrID, dbid) as DbPayrate;
                if (obj != null)
                {
                    objList.Add(obj);
                    continue;
                }
                var row = new PAY_RATE(bds, i);
                obj = DbPayrate.Create(this, row.PayRateID, row);
                objList.Add(obj);
                AddCachedObjectById(typeof(DbPayrate), revCtrID, dbid, obj);
            }
            // SetCacheComplete is not called after this read, which holds only one employee's
            // rows.
            ProcessOperationSuccess();
        }
        catch (System.Exception e)
        {
            // The exception is recorded and not rethrown. Execution falls through to return the
            // pay rates built before it, possibly an empty list.
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return objList;
    }
    
    /// <summary>
    /// Lookup Function : EmployeeID
    /// </summary>
    public DbTimecard ReadEmployeeTimecard(EmployeeID timecardID)
    {
        if (ReadEmployeeTimecardInterceptor != null) { return ReadEmployeeTimecardInterceptor(timecardID); }
        int revCtrID = 0;
        // The cache is searched and added to below under a key made from the EmployeeID.
        string cacheKey = "EmployeeID_" + (long)timecardID;
        // For example, EmployeeID 42 gives the key "EmployeeID_42". The TimecardID is not part of
        // the key, so one timecard per employee is cached and reused under revCtrID 0.
        var obj = FindCachedObjectByKey(typeof(DbTimecard), revCtrID, cacheKey) as DbTimecard;
        if (obj != null) { return obj; }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbTimecard;
        result.Function = "ReadEmployeeTimecard";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(timecardID), (long)timecardID);
        // The store read is filtered by EmployeeID and scoped to m_PropertyHierStrucID rather than
        // a revCtrID hierarchy.
        filter.Add("EmployeeID", System.TypeCode.Int64, (long)timecardID);
        long hierStrucID = m_PropertyHierStrucID;
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("TIMECARD", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("TIMECARD", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("TIMECARD");
            }
            if (bds.Rows > 0)
            {
                // Only the first row the store returns is kept, even if the employee has several
                // timecard rows.
                var row = new TIMECARD(bds, 0);
                obj = DbTimecard.Create(this, row.TimecardID, row);
                // The object is cached by the EmployeeID key, not by TimecardID, so the next call
                // for this employee is served by FindCachedObjectByKey above.
                AddCachedObjectByKey(typeof(DbTimecard), revCtrID, cacheKey, obj);
            }
            
            if (obj == null)
            {
                // No timecard row means ObjectNotFound is recorded and null is returned.
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.TIMECARD);
            }
            else
            {
                ProcessOperationSuccess();
            }
        }
        catch (System.Exception e)
        {
            // The exception is recorded and not rethrown; obj keeps its value at the moment of the
            // exception.
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return obj;
    }
    
    /// <summary>
    /// Lookup Function : EmployeeID_RevCtrID
    /// </summary>
    public List<DbRoleEmployee> ReadAllRoleEmployeesByEmployeeIDAndRvc(int revCtrID, EmployeeID employeeID)
    {
        if (ReadAllRoleEmployeesByEmployeeIDAndRvcInterceptor != null) { return ReadAllRoleEmployeesByEmployeeIDAndRvcInterceptor(revCtrID, employeeID); }
        // whereClause compares only EmployeeID, because the cached list it runs over already
        // belongs to this revCtrID.
        System.Func<DbRoleEmployee, bool> whereClause = x => (long)x.EmployeeID == (long)employeeID;
        // A list from ReadAllRecords for this revCtrID is filtered in memory to this employee, and
        // items that are not DbRoleEmployee are skipped.
        var cachedList = ReadAllRecords(typeof(DbRoleEmployee), revCtrID);
        if (cachedList != null)
        {
            List<DbRoleEmployee> filteredList = new List<DbRoleEmployee>();
            foreach (var obj in cachedList)
            {
                var item = obj as DbRoleEmployee;
                if (item != null && whereClause(item))
                {
                    filteredList.Add(item);
                }
            }
            return filteredList;
        }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbRoleEmployee;
        result.Function = "ReadAllRoleEmployeesByEmployeeIDAndRvc";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(revCtrID), (long)revCtrID);
        result.Arguments.Add(nameof(employeeID), (long)employeeID);
        filter.Add("EmployeeID", System.TypeCode.Int64, (long)employeeID);
        // The store read is scoped by the revCtrID's hierarchy ID and filtered by the EmployeeID.
        long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        var objList = new List<DbRoleEmployee>();
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("ROLE_EMPLOYEE", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("ROLE_EMPLOYEE", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("ROLE_EMPLOYEE");
            }
            // Rows are keyed by RoleEmployeeID, which is both the cache ID and the identity of the
            // created object.
            int colOfID = bds.GetColIndexByName("RoleEmployeeID");
            for (int i = 0; i < bds.Rows; i++)
            {
                long dbid = bds.GetInt64(i, colOfID);
                // A row already cached for this revCtrID yields the existing instance; only new
                // rows are created and cached.
                DbRoleEmployee obj = FindCachedObjectById(typeof(DbRoleEmployee), revCtrID, dbid) as DbRoleEmployee;
                if (obj != null)
                {
                    objList.Add(obj);
                    continue;
                }
                var row = new ROLE_EMPLOYEE(bds, i);
                obj = DbRoleEmployee.Create(this, row.RoleEmployeeID, row);
                objList.Add(obj);
                AddCachedObjectById(typeof(DbRoleEmployee), revCtrID, dbid, obj);
            }
            // The set is not marked complete after this read, since it holds only one employee's
            // rows.
            ProcessOperationSuccess();
        }
        catch (System.Exception e)
        {
            // The exception is recorded and not rethrown; the role-employee rows built before it
            // are still returned below.
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return objList;
    }
}
}
