/*
 * Reads a single DbRole by RoleID, returning an interceptor's result when one is set. Otherwise it
 * checks the cache under revCtrID 0, then reads the ROLE table directly or through the normal
 * reader. It caches what it finds and records success, not-found or exception on a result that is
 * always completed.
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
    public ReadRoleByIDInterceptor ReadRoleByIDInterceptor;
    
    
    /// <summary>
    /// Lookup Function : RoleID
    /// </summary>
    public DbRole ReadRoleByID(RoleID roleID)
    {
        if(ReadRoleByIDInterceptor != null) { return ReadRoleByIDInterceptor(roleID); }
        // Roles use revCtrID 0 for every cache call, so one cached DbRole per RoleID serves all
        // callers.
        int revCtrID = 0;
        DbRole obj = FindCachedObjectById(typeof(DbRole), revCtrID, (long)roleID) as DbRole;
        if (obj != null) { return obj; }
        var result = AllocateResult();
        result.DbRecordType = DbRecordType.DbRole;
        result.Function = "ReadRoleByID";
        
        var filter = new DataStoreFilter();
        var prefixes = new List<string>();
        result.Arguments.Add(nameof(roleID), (long)roleID);
        filter.Add("RoleID", System.TypeCode.Int64, (long)roleID);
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
                // Only the RoleID filter is passed, with no hierarchy ID.
                bds = m_DbDataStore.ReadOneRecordDirect("ROLE", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("ROLE", filter);
            }
            if (bds == null)
            {
                // A null data set is replaced by an empty one, so a missing role takes the
                // not-found path below.
                bds = m_DbDataStore.EmptyBDS("ROLE");
            }
            if (bds.Rows > 0)
            {
                // Only row 0 is used, and the role is cached under the RoleID read from that row.
                var row = new ROLE(bds, 0);
                obj = DbRole.Create(this, row.RoleID, row);
                AddCachedObjectById(typeof(DbRole), revCtrID, row.RoleID, obj);
            }
            
            if (obj == null)
            {
                // A missing role is recorded as ObjectNotFound and null is returned, without
                // throwing.
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.ROLE);
            }
            else
            {
                ProcessOperationSuccess();
            }
        }
        catch (System.Exception e)
        {
            // Exceptions are recorded, not rethrown; obj holds its value from the moment of the
            // exception.
            ProcessOperationException(result, e);
        }
        finally
        {
            ProcessOperationComplete(result);
        }
        
        return obj;
    }
}
}
