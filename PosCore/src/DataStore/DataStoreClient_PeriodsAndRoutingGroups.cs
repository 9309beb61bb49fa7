/*
 * Loads time periods, serving periods, routing groups and dining tables from the data store and
 * keeps them in the client's per-type object cache, keyed by revenue center. Each reader first
 * hands the call to its interceptor delegate if one is set. Otherwise it checks the cache, builds
 * a filter and sort order, and reads through m_DbDataStore, using the direct read when
 * _LiveDatabaseReads is set. Rows are wrapped in raw record classes, turned into Db objects with
 * Create, and cached by their ID. Every store read is bracketed by AllocateResult and
 * ProcessOperationComplete, which report success, ObjectNotFound or an exception in between. The
 * list readers mark the cache complete, so later calls for the same key skip the store.
 */
using System;
using System.Collections.Generic;

using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore {
  public partial class DataStoreClient {

    /// <summary>
    /// Looks up one time period by its ID, trying the cache before the store; returns null when no
    /// row matches or the read throws.
    /// </summary>
    public DbTimePeriod ReadTimePeriodByID(int revCtrID, DbKey.TimePeriodID timePeriodID) {
      // The interceptor always receives 0 instead of the caller's revCtrID, so an interceptor
      // cannot tell revenue centers apart on this path.
      if (ReadTimePeriodByIDInterceptor != null) return ReadTimePeriodByIDInterceptor(0 /* Ignoring parameter revCtrID */, timePeriodID);

      // The cache is keyed by type, revenue center and ID, so the same time period requested under
      // two revenue centers is read and cached twice.
      DbTimePeriod obj = FindCachedObjectById(typeof(DbTimePeriod), revCtrID, (int) timePeriodID) as DbTimePeriod;
      if (obj != null) return obj;

      // The result object carries the function name and arguments through logging and the
      // ProcessOperation calls below; it must be allocated before any of them run.
      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbTimePeriod;
      result.Function = "ReadTimePeriodByID";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("timePeriodID", (int) timePeriodID);

      // Only the ID is filtered on, and the single-record read below takes no hierarchy ID or sort
      // order, so the lookup is not limited to the revenue center's hierarchy.
      filter.Add("TimePeriodID", TypeCode.Int32 , (int) timePeriodID);

      // Logging happens before the read, so a logged call may still end as a failure or exception.
      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        // _LiveDatabaseReads chooses between the direct and the regular read on the store; both
        // return a BinaryDataSet or null.
        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("TIME_PERIOD", filter); 
        } else {
          bds = m_DbDataStore.ReadOneRecord("TIME_PERIOD", filter);
        }
        // A null read is replaced with an empty set of the same table, so the row check below
        // treats "nothing returned" the same as "no rows" instead of dereferencing null.
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("TIME_PERIOD");
        }

        // Only row 0 is used; the raw record reads its fields from that row, and the created
        // object is cached under the row's own ID and the caller's revenue center.
        if (bds.Rows > 0) {
          var rawRec = new TIME_PERIOD(bds, 0);
          obj = DbTimePeriod.Create(this, rawRec.TimePeriodID, rawRec);
          AddCachedObjectById(typeof(DbTimePeriod), revCtrID, rawRec.TimePeriodID, obj);
        }

        // A missing row is reported on the result as ObjectNotFound rather than thrown, so callers
        // only see a null return.
        if (obj == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.TIME_PERIOD);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        // Exceptions from the read or object creation are recorded on the result and swallowed;
        // obj keeps whatever value it held when the exception occurred.
        ProcessOperationException(result, ex);
      } finally {
        // Runs on every path after the result was allocated, including the exception path.
        ProcessOperationComplete(result);
      }

      return obj;  
    }

    /// <summary>
    /// Looks up one time period by its object number within the revenue center's hierarchy; object
    /// number 0 yields null without touching the cache or the store.
    /// </summary>
    public DbTimePeriod ReadTimePeriodByNum(int revCtrID, int objectNumber) {  
      if (ReadTimePeriodByNumInterceptor != null) return ReadTimePeriodByNumInterceptor(revCtrID, objectNumber);

      // Checked after the interceptor, so an interceptor still sees calls with object number 0; no
      // result is allocated or logged for them.
      if (objectNumber == 0) return null;

      // The cache is searched by object number, but a store hit below is added by ID, so a later
      // call finds it here only through whatever number lookup the cache does on cached objects.
      DbTimePeriod obj = FindCachedObjectByObjectNumber(typeof(DbTimePeriod), revCtrID, objectNumber) as DbTimePeriod;
      if (obj != null) return obj as DbTimePeriod;

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbTimePeriod;
      result.Function = "ReadTimePeriodByNum";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);
      result.Arguments.Add("objectNumber", objectNumber);

      filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
      // The revenue center is mapped to a hierarchy structure ID that scopes the read; for
      // example, object number 5 in two different revenue centers can resolve to two different
      // rows.
      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      // The sort keys are fixed strings: "ObjectNumber" is added, while the empty second key fails
      // its length test and is never added, so the order list holds exactly one entry.
      if("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if (""          .Length > 0) order.Add( ""           );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      DbTimePeriod retval = null;
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("TIME_PERIOD", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadOneRecord("TIME_PERIOD", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("TIME_PERIOD");
        }
        // When more than one row matches, the first row in ObjectNumber order is taken.
        if (bds.Rows > 0) {
          var rawRec = new TIME_PERIOD(bds, 0);
          retval = DbTimePeriod.Create(this, rawRec.TimePeriodID, rawRec);
          // Stored under its TimePeriodID, not its object number, using the same ID key that
          // ReadTimePeriodByID looks up.
          AddCachedObjectById(typeof(DbTimePeriod), revCtrID, rawRec.TimePeriodID, retval);
        }
        if (retval == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.TIME_PERIOD);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
      } finally {
        ProcessOperationComplete(result);
      }
      // Null for object number 0, for no matching row, or when the read threw before retval was
      // set.
      return retval;
    }
    /// <summary>
    /// Returns every time period for the revenue center in ObjectNumber order, from the cache once
    /// a full read has been completed for that revenue center.
    /// </summary>
    public List<DbTimePeriod> ReadAllTimePeriods(int revCtrID) {
      if (ReadAllTimePeriodsInterceptor != null) return ReadAllTimePeriodsInterceptor(revCtrID);

      // A non-null value from ReadAllRecords is served as-is; each element is cast with "as", so
      // an element of another type would appear as null in the list.
      var cachedObjects = ReadAllRecords(typeof(DbTimePeriod), revCtrID);
      if (cachedObjects != null) {
        var list = new List<DbTimePeriod>(cachedObjects.Count);
        foreach(var obj in cachedObjects) list.Add(obj as DbTimePeriod);
        return list;
      }

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbTimePeriod;
      result.Function = "ReadAllTimePeriods";

      // The filter is left empty, so the read returns every time period row under the hierarchy
      // ID.
      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      var order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      if ("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if ("".Length > 0) order.Add( "" );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      // Created before the try so the exception path can return the rows gathered so far.
      var retval = new List<DbTimePeriod>();
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadRecordsDirect("TIME_PERIOD", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadRecords("TIME_PERIOD", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("TIME_PERIOD");
        }
        // The ID column index is looked up once and reused for every row; the ID is read as a
        // 64-bit value even though the ID-based reader casts its key to int.
        int colIndexObjectID = bds.GetColIndexByName("TimePeriodID");
        for (int i = 0; i < bds.Rows; i++) {
          long objectID = bds.GetInt64(i, colIndexObjectID);
          // Reusing an already cached instance keeps object identity: for three rows where the
          // second ID is cached, the list holds new objects at index 0 and 2 and the cached one at
          // index 1.
          DbTimePeriod obj = FindCachedObjectById(typeof(DbTimePeriod), revCtrID, objectID) as DbTimePeriod;
          if (obj != null) {
            retval.Add(obj);
            continue;
          }

          var rawRec = new TIME_PERIOD(bds, i);
          obj = DbTimePeriod.Create(this, rawRec.TimePeriodID, rawRec);
          retval.Add(obj);

          // Each new object is cached as it is built, so a failure partway through still leaves
          // the earlier rows in the cache.
          AddCachedObjectById(typeof(DbTimePeriod), revCtrID, objectID, obj);
        }
        ProcessOperationSuccess();
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
        // The partial list is returned here, skipping SetCacheComplete below, while the finally
        // block still completes the result.
        return retval;
      } finally {
        ProcessOperationComplete(result);
      }
      // The cache is marked complete only when the read did not throw, so later calls for this
      // revenue center are served from the cache.
      SetCacheComplete(typeof(DbTimePeriod), revCtrID);
      return retval;
    }
    /// <summary>
    /// Looks up one serving period by ID, following the same path as ReadTimePeriodByID against the
    /// SERVING_PERIOD table.
    /// </summary>
    public DbServingPeriod ReadServingPeriodByID(int revCtrID, DbKey.ServingPeriodID servingPeriodID) {
      // As with time periods, the interceptor is always passed 0 for the revenue center.
      if (ReadServingPeriodByIDInterceptor != null) return ReadServingPeriodByIDInterceptor(0 /* Ignoring parameter revCtrID */, servingPeriodID);

      DbServingPeriod obj = FindCachedObjectById(typeof(DbServingPeriod), revCtrID, (int) servingPeriodID) as DbServingPeriod;
      if (obj != null) return obj;

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbServingPeriod;
      result.Function = "ReadServingPeriodByID";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("servingPeriodID", (int) servingPeriodID);

      filter.Add("ServingPeriodID", TypeCode.Int32 , (int) servingPeriodID);

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("SERVING_PERIOD", filter); 
        } else {
          bds = m_DbDataStore.ReadOneRecord("SERVING_PERIOD", filter);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVING_PERIOD");
        }

        if (bds.Rows > 0) {
          var rawRec = new SERVING_PERIOD(bds, 0);
          obj = DbServingPeriod.Create(this, rawRec.ServingPeriodID, rawRec);
          // Cached under the caller's revCtrID, so ReadServingPeriodByID and ReadServingPeriods
          // share entries for the same revenue center.
          AddCachedObjectById(typeof(DbServingPeriod), revCtrID, rawRec.ServingPeriodID, obj);
        }

        if (obj == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVING_PERIOD);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
      } finally {
        ProcessOperationComplete(result);
      }

      return obj;  
    }

    /// <summary>
    /// Serving period lookup by object number; the same rules as ReadTimePeriodByNum apply,
    /// including the null return for object number 0.
    /// </summary>
    public DbServingPeriod ReadServingPeriodByNum(int revCtrID, int objectNumber) {  
      if (ReadServingPeriodByNumInterceptor != null) return ReadServingPeriodByNumInterceptor(revCtrID, objectNumber);

      if (objectNumber == 0) return null;

      DbServingPeriod obj = FindCachedObjectByObjectNumber(typeof(DbServingPeriod), revCtrID, objectNumber) as DbServingPeriod;
      if (obj != null) return obj as DbServingPeriod;

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbServingPeriod;
      result.Function = "ReadServingPeriodByNum";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);
      result.Arguments.Add("objectNumber", objectNumber);

      filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      if("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if (""          .Length > 0) order.Add( ""           );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      DbServingPeriod retval = null;
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("SERVING_PERIOD", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadOneRecord("SERVING_PERIOD", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVING_PERIOD");
        }
        if (bds.Rows > 0) {
          var rawRec = new SERVING_PERIOD(bds, 0);
          retval = DbServingPeriod.Create(this, rawRec.ServingPeriodID, rawRec);
          AddCachedObjectById(typeof(DbServingPeriod), revCtrID, rawRec.ServingPeriodID, retval);
        }
        if (retval == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVING_PERIOD);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
      } finally {
        ProcessOperationComplete(result);
      }
      return retval;
    }
    /// <summary>
    /// Returns the serving periods for one revenue center's hierarchy, ordered by ObjectNumber, and
    /// marks that revenue center's serving-period cache complete after a read that did not throw.
    /// </summary>
    public List<DbServingPeriod> ReadServingPeriods(int revCtrID) {
      if (ReadServingPeriodsInterceptor != null) return ReadServingPeriodsInterceptor(revCtrID);

      var cachedObjects = ReadAllRecords(typeof(DbServingPeriod), revCtrID);
      if (cachedObjects != null) {
        var list = new List<DbServingPeriod>(cachedObjects.Count);
        foreach(var obj in cachedObjects) list.Add(obj as DbServingPeriod);
        return list;
      }

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbServingPeriod;
      result.Function = "ReadServingPeriods";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      var order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      if ("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if ("".Length > 0) order.Add( "" );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      var retval = new List<DbServingPeriod>();
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadRecordsDirect("SERVING_PERIOD", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadRecords("SERVING_PERIOD", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVING_PERIOD");
        }
        int colIndexObjectID = bds.GetColIndexByName("ServingPeriodID");
        for (int i = 0; i < bds.Rows; i++) {
          long objectID = bds.GetInt64(i, colIndexObjectID);
          DbServingPeriod obj = FindCachedObjectById(typeof(DbServingPeriod), revCtrID, objectID) as DbServingPeriod;
          if (obj != null) {
            retval.Add(obj);
            continue;
          }

          var rawRec = new SERVING_PERIOD(bds, i);
          obj = DbServingPeriod.Create(this, rawRec.ServingPeriodID, rawRec);
          retval.Add(obj);

          AddCachedObjectById(typeof(DbServingPeriod), revCtrID, objectID, obj);
        }
        ProcessOperationSuccess();
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
        return retval;
      } finally {
        ProcessOperationComplete(result);
      }
      // Not reached when the read threw, because the catch block has already returned.
      SetCacheComplete(typeof(DbServingPeriod), revCtrID);
      return retval;
    }
    /// <summary>
    /// Returns the serving periods under the property hierarchy rather than a revenue center's,
    /// caching them under revenue center key 0.
    /// </summary>
    public List<DbServingPeriod> ReadAllServingPeriods() {
      if (ReadAllServingPeriodsInterceptor != null) return ReadAllServingPeriodsInterceptor();

      // Key 0 is the same cache slot that ReadServingPeriods(0) uses, so a complete cache set by
      // either method is returned by the other.
      int revCtrID = 0;
      var cachedObjects = ReadAllRecords(typeof(DbServingPeriod), revCtrID);
      if (cachedObjects != null) {
        var list = new List<DbServingPeriod>(cachedObjects.Count);
        foreach(var obj in cachedObjects) list.Add(obj as DbServingPeriod);
        return list;
      }

      // No arguments are added to the result here, since the method takes none.
      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbServingPeriod;
      result.Function = "ReadAllServingPeriods";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      var order = new List<string>();

      // The hierarchy ID comes from m_PropertyHierStrucID instead of RevCtrID_To_HierStrucID.
      long hierStrucID = m_PropertyHierStrucID;
      if ("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if ("".Length > 0) order.Add( "" );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      var retval = new List<DbServingPeriod>();
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadRecordsDirect("SERVING_PERIOD", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadRecords("SERVING_PERIOD", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVING_PERIOD");
        }
        int colIndexObjectID = bds.GetColIndexByName("ServingPeriodID");
        for (int i = 0; i < bds.Rows; i++) {
          long objectID = bds.GetInt64(i, colIndexObjectID);
          // Looks up the cache under key 0, so objects already cached by ReadServingPeriodByID or
          // ReadServingPeriodByNum with revenue center 0 are reused.
          DbServingPeriod obj = FindCachedObjectById(typeof(DbServingPeriod), revCtrID, objectID) as DbServingPeriod;
          if (obj != null) {
            retval.Add(obj);
            continue;
          }

          var rawRec = new SERVING_PERIOD(bds, i);
          obj = DbServingPeriod.Create(this, rawRec.ServingPeriodID, rawRec);
          retval.Add(obj);

          AddCachedObjectById(typeof(DbServingPeriod), revCtrID, objectID, obj);
        }
        ProcessOperationSuccess();
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
        return retval;
      } finally {
        ProcessOperationComplete(result);
      }
      SetCacheComplete(typeof(DbServingPeriod), revCtrID);
      return retval;
    }
    /// <summary>
    /// Looks up one routing group by object number within the revenue center's hierarchy; object
    /// number 0 yields null, and a miss is reported as ObjectNotFound.
    /// </summary>
    public DbRoutingGroup ReadRoutingGroupByNum(int revCtrID, int objectNumber) {  
      if (ReadRoutingGroupByNumInterceptor != null) return ReadRoutingGroupByNumInterceptor(revCtrID, objectNumber);

      if (objectNumber == 0) return null;

      DbRoutingGroup obj = FindCachedObjectByObjectNumber(typeof(DbRoutingGroup), revCtrID, objectNumber) as DbRoutingGroup;
      if (obj != null) return obj as DbRoutingGroup;

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbRoutingGroup;
      result.Function = "ReadRoutingGroupByNum";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);
      result.Arguments.Add("objectNumber", objectNumber);

      filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      if("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if (""          .Length > 0) order.Add( ""           );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      DbRoutingGroup retval = null;
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("ROUTING_GROUP", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadOneRecord("ROUTING_GROUP", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("ROUTING_GROUP");
        }
        if (bds.Rows > 0) {
          var rawRec = new ROUTING_GROUP(bds, 0);
          retval = DbRoutingGroup.Create(this, rawRec.RoutingGroupID, rawRec);
          // Cached by RoutingGroupID under the caller's revenue center, where ReadAllRoutingGroups
          // for the same revenue center will reuse it.
          AddCachedObjectById(typeof(DbRoutingGroup), revCtrID, rawRec.RoutingGroupID, retval);
        }
        if (retval == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.ROUTING_GROUP);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
      } finally {
        ProcessOperationComplete(result);
      }
      return retval;
    }
    /// <summary>
    /// Returns the routing groups for one revenue center in ObjectNumber order, reusing cached
    /// instances per row and marking the cache complete only after a read that did not throw.
    /// </summary>
    public List<DbRoutingGroup> ReadAllRoutingGroups(int revCtrID) {
      if (ReadAllRoutingGroupsInterceptor != null) return ReadAllRoutingGroupsInterceptor(revCtrID);

      var cachedObjects = ReadAllRecords(typeof(DbRoutingGroup), revCtrID);
      if (cachedObjects != null) {
        var list = new List<DbRoutingGroup>(cachedObjects.Count);
        foreach(var obj in cachedObjects) list.Add(obj as DbRoutingGroup);
        return list;
      }

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbRoutingGroup;
      result.Function = "ReadAllRoutingGroups";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      var order = new List<string>();
      result.Arguments.Add("revCtrID", revCtrID);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      if ("ObjectNumber".Length > 0) order.Add( "ObjectNumber" );
      if ("".Length > 0) order.Add( "" );

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      var retval = new List<DbRoutingGroup>();
      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadRecordsDirect("ROUTING_GROUP", hierStrucID, filter, order);
        } else {
          bds = m_DbDataStore.ReadRecords("ROUTING_GROUP", hierStrucID, filter, order);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("ROUTING_GROUP");
        }
        // The row ID comes from the RoutingGroupID column and is the key used for both the cache
        // check and the cache insert in this loop.
        int colIndexObjectID = bds.GetColIndexByName("RoutingGroupID");
        for (int i = 0; i < bds.Rows; i++) {
          long objectID = bds.GetInt64(i, colIndexObjectID);
          DbRoutingGroup obj = FindCachedObjectById(typeof(DbRoutingGroup), revCtrID, objectID) as DbRoutingGroup;
          if (obj != null) {
            retval.Add(obj);
            continue;
          }

          var rawRec = new ROUTING_GROUP(bds, i);
          obj = DbRoutingGroup.Create(this, rawRec.RoutingGroupID, rawRec);
          retval.Add(obj);

          AddCachedObjectById(typeof(DbRoutingGroup), revCtrID, objectID, obj);
        }
        ProcessOperationSuccess();
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
        // A thrown read leaves the cache incomplete, so the next call reads the store again
        // instead of trusting a partial set.
        return retval;
      } finally {
        ProcessOperationComplete(result);
      }
      SetCacheComplete(typeof(DbRoutingGroup), revCtrID);
      return retval;
    }
    /// <summary>
    /// Looks up one dining table by ID, filtering only on DiningTableID without a hierarchy ID or
    /// sort order, and caches it under the caller's revenue center.
    /// </summary>
    public DbDiningTable ReadDiningTableByID(int revCtrID, DbKey.DiningTableID diningTableID) {
      // The interceptor is always given 0 for the revenue center.
      if (ReadDiningTableByIDInterceptor != null) return ReadDiningTableByIDInterceptor(0 /* Ignoring parameter revCtrID */, diningTableID);

      DbDiningTable obj = FindCachedObjectById(typeof(DbDiningTable), revCtrID, (int) diningTableID) as DbDiningTable;
      if (obj != null) return obj;

      var result = AllocateResult();
      result.DbRecordType = DbRecordType.DbDiningTable;
      result.Function = "ReadDiningTableByID";

      Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
      List<string> order = new List<string>();
      result.Arguments.Add("diningTableID", (int) diningTableID);

      filter.Add("DiningTableID", TypeCode.Int32 , (int) diningTableID);

      if (m_AccessorLoggingLevel > 0) LogAccessor(result);

      try {
        Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;

        if (_LiveDatabaseReads) {
          bds = m_DbDataStore.ReadOneRecordDirect("DINING_TABLE", filter); 
        } else {
          bds = m_DbDataStore.ReadOneRecord("DINING_TABLE", filter);
        }
        if (bds == null) {
          bds = m_DbDataStore.EmptyBDS("DINING_TABLE");
        }

        // The first row returned becomes the cached DbDiningTable; with no rows, obj stays null
        // and the miss is reported as ObjectNotFound.
        if (bds.Rows > 0) {
          var rawRec = new DINING_TABLE(bds, 0);
          obj = DbDiningTable.Create(this, rawRec.DiningTableID, rawRec);
          AddCachedObjectById(typeof(DbDiningTable), revCtrID, rawRec.DiningTableID, obj);
        }

        if (obj == null) {
          ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DINING_TABLE);
        } else {
          ProcessOperationSuccess();
        }
      } catch (Exception ex) {
        ProcessOperationException(result, ex);
      } finally {
        ProcessOperationComplete(result);
      }

      // Null for a miss or a swallowed exception; callers cannot tell the two apart from the
      // return value alone.
      return obj;  
    }
  }
} // end namespace
