/*
 * Reads cashier records into DbCashier objects for DataStoreClient: by CashierID, by object
 * number, or as the whole set for one revCtrID. Each method first returns an interceptor's result
 * when one is assigned, then tries the object cache, and only then reads the CASHIER table,
 * through the Direct reader when _LiveDatabaseReads is set. A store read starts with
 * AllocateResult and optional LogAccessor. It then ends in one of ProcessOperationSuccess,
 * ProcessOperationFailure or ProcessOperationException, and always in ProcessOperationComplete
 * from finally. Objects built from rows are cached by CashierID, so the full read reuses objects
 * that single reads created, and ReadCashierByID can return objects the full read cached.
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
public delegate List<DbCashier> ReadAllCashiersInterceptor(int revCtrID);
public partial class DataStoreClient
{
    /// <summary>
    /// Each interceptor field, when non-null, short-circuits its read method: the cache, the store,
    /// logging and result bookkeeping are all skipped, and the delegate's value is returned as is.
    /// </summary>
    public ReadCashierByIDInterceptor ReadCashierByIDInterceptor;
    public ReadCashierByNumInterceptor ReadCashierByNumInterceptor;
    public ReadAllCashiersInterceptor ReadAllCashiersInterceptor;
    
    
    /// <summary>
    /// Lookup Function : CashierID
    /// </summary>
    public DbCashier ReadCashierByID(int revCtrID, CashierID cashierID)
    {
        if(ReadCashierByIDInterceptor != null) { return ReadCashierByIDInterceptor(0, cashierID); }
        // The cache is keyed by type, revCtrID and record ID; a hit returns before any result is
        // allocated or logged.
        var obj = FindCachedObjectById(typeof(DbCashier), revCtrID, (int)cashierID) as DbCashier;
        if (obj != null) { return obj; }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbCashier;
        result.Function = "ReadCashierByID";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        // The ID is recorded as a long in the result's arguments but matched as a 32-bit value
        // against the CashierID column.
        result.Arguments.Add(nameof(cashierID), (long)(int)cashierID);
        filter.Add("CashierID", System.TypeCode.Int32, (int)cashierID);
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        try
        {
            BinaryDataSet bds = null;
            // Both readers here take only the table and the filter, with no hierarchy ID, so
            // revCtrID reaches only the cache calls in this method.
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("CASHIER", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("CASHIER", filter);
            }
            
            // A null data set is replaced by an empty one, so the Rows test below needs no null
            // check and the not-found path is taken.
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("CASHIER");
            }
            if (bds.Rows > 0)
            {
                // Only row 0 is used even if more rows matched; the new object is cached under the
                // ID read from that row.
                var row = new CASHIER(bds, 0);
                obj = DbCashier.Create(this, row.CashierID, row);
                AddCachedObjectById(typeof(DbCashier), revCtrID, row.CashierID, obj);
            }
            
            // A miss is reported through ProcessOperationFailure with ObjectNotFound and the
            // method returns null, without throwing.
            if (obj == null)
            {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CASHIER);
            }
            else
            {
                ProcessOperationSuccess();
            }
        }
        catch (System.Exception e)
        {
            // The exception is handed to ProcessOperationException and not rethrown; obj keeps
            // whatever value it had when the exception was thrown.
            ProcessOperationException(result, e);
        }
        finally
        {
            // Runs after success, failure and exception alike, so each result allocated above is
            // completed before the method returns.
            ProcessOperationComplete(result);
        }
        
        return obj;
    }
    /// <summary>
    /// Lookup Function : ObjectNumberAndRevCtrID
    /// </summary>
    public DbCashier ReadCashierByNum(int revCtrID, int objectNumber)
    {
        if (ReadCashierByNumInterceptor != null) { return ReadCashierByNumInterceptor(revCtrID, objectNumber); }
        // Object number 0 returns null at once, before the cache, the store or any result; for
        // example, ReadCashierByNum(5, 0) yields null and logs nothing.
        if (objectNumber == 0) { return null; }
        // The lookup is by object number, but a record read below is added to the cache only under
        // its CashierID.
        object obj = FindCachedObjectByObjectNumber(typeof(DbCashier), revCtrID, objectNumber) as DbCashier;
        if (obj != null) { return obj as DbCashier; }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbCashier;
        result.Function = "ReadCashierByNum";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(revCtrID), (long)revCtrID);
        result.Arguments.Add(nameof(objectNumber), (long)objectNumber);
        filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
        // The revCtrID is mapped to a hierarchy ID, which is passed to the store read together
        // with the ObjectNumber prefix and the filter.
        long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
        prefixes.Add("ObjectNumber");
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        DbCashier instance = null;
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("CASHIER", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("CASHIER", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("CASHIER");
            }
            if (bds.Rows > 0)
            {
                var row = new CASHIER(bds, 0);
                instance = DbCashier.Create(this, row.CashierID, row);
                AddCachedObjectById(typeof(DbCashier), revCtrID, row.CashierID, instance);
            }
            
            if (instance == null)
            {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CASHIER);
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
        
        return instance;
    }
    
    /// <summary>
    /// Gets all DbCashier
    /// </summary>
    public List<DbCashier> ReadAllCashiers(int revCtrID)
    {
        if (ReadAllCashiersInterceptor != null) { return ReadAllCashiersInterceptor(revCtrID); }
        // A non-null list from ReadAllRecords is returned without touching the store. It is copied
        // into a new list holding the same objects, so the caller can change its list without
        // changing the one it came from. Cast throws InvalidCastException if any item is not a
        // DbCashier.
        var list = ReadAllRecords(typeof(DbCashier), revCtrID);
        if (list != null)
        {
            var newList = new List<DbCashier>(list.Count);
            foreach (var obj in list.Cast<DbCashier>())
            {
                newList.Add(obj);
            }
            return newList;
        }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbCashier;
        result.Function = "ReadAllCashiers";
        
        // Nothing is added to this filter, so the read asks for every CASHIER row under the
        // hierarchy ID, with the ObjectNumber prefix.
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(revCtrID), (long)revCtrID);
        long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
        prefixes.Add("ObjectNumber");
        // Log Call if logLevel is set
        if (m_AccessorLoggingLevel > 0)
        {
            LogAccessor(result);
        }
        
        var objList = new List<DbCashier>();
        try
        {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("CASHIER", hierStrucID, filter, prefixes);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("CASHIER", hierStrucID, filter, prefixes);
            }
            
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("CASHIER");
            }
            // The ID column index is looked up once. Each row's ID is then read as Int64, while
            // ReadCashierByID filters the same column as Int32.
            int colOfID = bds.GetColIndexByName("CashierID");
            for (int i = 0; i < bds.Rows; i++)
            {
                long dbid = bds.GetInt64(i, colOfID);
                // A row whose ID is already cached yields the cached instance, so callers see the
                // same object a single read returned; only uncached rows are built and added.
                DbCashier obj = FindCachedObjectById(typeof(DbCashier), revCtrID, dbid) as DbCashier;
                if (obj != null)
                {
                    objList.Add(obj);
                    continue;
                }
                var row = new CASHIER(bds, i);
                obj = DbCashier.Create(this, row.CashierID, row);
                objList.Add(obj);
                AddCachedObjectById(typeof(DbCashier), revCtrID, dbid, obj);
            }
            ProcessOperationSuccess();
        }
        catch (System.Exception e)
        {
            ProcessOperationException(result, e);
            // After an exception, the rows built so far are returned. The finally block completes
            // the result first, and SetCacheComplete below is never reached.
            return objList;
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        // As with operators, the set is marked complete only if the read did not throw.
        SetCacheComplete(typeof(DbCashier), revCtrID);
        return objList;
    }
}
}
