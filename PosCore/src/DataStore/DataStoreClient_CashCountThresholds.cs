using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore {
  ///<summary>
  ///The Datastore client API.
  ///</summary>
  public partial class DataStoreClient {


    ///************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Countsheet Group Items Objects, 
    /// using the CmCountsheetGroupID value as a query key and a user-specified
    /// filter.  When the user-specified filter is null, no filter is applied.
    ///</summary>
    ///<param name="revCtrID">
    ///The user-specified integer property hierarchy ID.
    ///</param>
    ///<param name="cmCountsheetGroupId">
    /// The user-specified CmCountsheetGroupID database key value.
    ///</param>
    ///************************************************************************
    public List<DbCountsheetGroupItems> ReadCountsheetGroupItems(int revCtrID,
        DbKey.CmCountsheetGroupID cmCountsheetGroupId) {
      // When an interceptor is set, it fully replaces the read. The cache, the database and
      // logging are all bypassed, and whatever it returns, including null, goes straight back to
      // the caller.
      if(this.ReadCountsheetGroupItemsInterceptor!= null){
         return this.ReadCountsheetGroupItemsInterceptor(
          revCtrID,
          cmCountsheetGroupId);
      }

      Func<DbCountsheetGroupItems,bool> userQuery = 
                (DbCountsheetGroupItems x) => {
        return (long)x.CmCountsheetGroupID == (long)cmCountsheetGroupId;
      };
 
      // A non-null list means every record of this type is cached for the revenue center. The
      // group ID is then matched in memory against the cached records, and the database is not
      // touched. The same ID test is applied as in the database filter below.
      List<DbRecordBase> records = ReadAllRecords(typeof(DbCountsheetGroupItems), revCtrID);
      if(records != null) {
        var returnVal1 = new List<DbCountsheetGroupItems>();
        foreach(DbRecordBase rb in records) {
          DbCountsheetGroupItems rbCasted = rb as DbCountsheetGroupItems;
            if(rbCasted != null) {
              // Records of another type under the same key are skipped by the "as" cast and never
              // reach the query.
              if(userQuery(rbCasted)) {
                returnVal1.Add(rbCasted);
              }
            }
          }
          return returnVal1;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbCountsheetGroupItems;
      dsResult.Function = "ReadCountsheetGroupItems";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("revCtrID",
        (long)revCtrID);
      dsResult.Arguments.Add("cmCountsheetGroupId",
        (long)cmCountsheetGroupId);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("CmCountsheetGroupID",TypeCode.Int64,(long)cmCountsheetGroupId);

      // The revenue center is turned into the hierarchy structure ID that scopes which rows the
      // data store returns.
      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      //Accumulate ORDER BY strings.
      if((string)"ObjectNumber" != "") {
        secondSortString.Add((string)"ObjectNumber");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        // The call is logged before the database is read, so calls that later fail are still
        // logged.
        LogAccessor(dsResult);
      }
      //Setup the list to be populated by the read operation.
      List<DbCountsheetGroupItems> queryResult = 
          new List<DbCountsheetGroupItems>();
      try {
        BinaryDataSet bds = null;
        // Live reads go straight to the database. Otherwise the data store's own cached read path
        // is used. Both calls take the same table, hierarchy scope, filter and sort keys.
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadRecordsDirect("CM_COUNTSHEET_GROUP_DETAIL", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadRecords("CM_COUNTSHEET_GROUP_DETAIL", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        // A null data set is replaced with an empty one for the same table. The column lookup and
        // row loop then run over zero rows, so a missing result gives an empty list instead of a
        // NullReferenceException.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("CM_COUNTSHEET_GROUP_DETAIL");
        }
        // The column index is looked up once, before the loop, and then reused for every row.
        int colOrder = bds.GetColIndexByName("CmCountsheetGroupDetailID");
        for(int rowOrder = 0; rowOrder < bds.Rows; rowOrder++) {
          long objectId = bds.GetInt64(rowOrder, colOrder);
          // Each row is first looked up in the cache by its detail ID. An already cached instance
          // is reused, so callers share one object per ID instead of getting a fresh copy from
          // this row.
          DbCountsheetGroupItems resultVal = 
              FindCachedObjectById(typeof(DbCountsheetGroupItems), revCtrID, objectId) as DbCountsheetGroupItems;
          if(resultVal != null) {
            queryResult.Add(resultVal);
          } else {
            var serializedObj = new CM_COUNTSHEET_GROUP_DETAIL(bds,rowOrder);
            DbCountsheetGroupItems dbCm_countsheet_group_detail = 
                DbCountsheetGroupItems.Create(this, serializedObj.CmCountsheetGroupDetailID,serializedObj);
            queryResult.Add(dbCm_countsheet_group_detail);
            // The new object is cached under the ID read from the row. A later by-ID read or list
            // read for the same revenue center then returns this same instance.
            AddCachedObjectById(typeof(DbCountsheetGroupItems), revCtrID, objectId, dbCm_countsheet_group_detail);
          }
        }
        // Success is recorded only after every row has been turned into an object. An exception
        // partway through skips it and goes to the catch block, and the rows already converted are
        // still returned.
        ProcessOperationSuccess();
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        // On an exception, the caller gets the rows gathered before the failure, which may be an
        // empty list but never null. The finally block still completes the result object before
        // this return takes effect.
        return queryResult;
      } finally {
        // ProcessOperationComplete runs on every path after the result object is allocated,
        // whether the read succeeded, failed or threw.
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return queryResult;
    } //ReadCountsheetGroupItems


    ///************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Cm Cash Count Threshold Object,
    /// using the CmCashCountThresholdID value as a query key.
    ///</summary>
    ///<param name="cmCashCountThresholdID">
    /// The user-specified CmCashCountThresholdID database key value.
    ///</param>
    ///************************************************************************
    public DbCmCashCountThreshold ReadCmCashCountThresholdByID(int revCtrID,
        DbKey.CmCashCountThresholdID cmCashCountThresholdID) {
      // A set interceptor replaces the whole read and receives the key directly.
      if(this.ReadCmCashCountThresholdByIDInterceptor!= null){
         return this.ReadCmCashCountThresholdByIDInterceptor(
          0,
          cmCashCountThresholdID);
      }

      // The cache is checked by ID before any result object is allocated or logging is done, so a
      // cache hit costs no database access.
      object result = FindCachedObjectById(typeof(DbCmCashCountThreshold), revCtrID, (long)cmCashCountThresholdID);
      DbCmCashCountThreshold objectVal = result as DbCmCashCountThreshold;
      if(objectVal != null) {
        return objectVal;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbCmCashCountThreshold;
      dsResult.Function = "ReadCmCashCountThresholdByID";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("cmCashCountThresholdID",
        (long)cmCashCountThresholdID);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("CmCashCountThresholdID",TypeCode.Int64,(long)cmCashCountThresholdID);
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadOneRecordDirect("CM_CASH_COUNT_THRESHOLD", 
              filter: dsFilter);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRESHOLD", 
                filter: dsFilter);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("CM_CASH_COUNT_THRESHOLD");
        }
        // Only the first row is used. The cache entry is keyed by the ID read from that row, not
        // by the requested ID.
        if(bds.Rows > 0) {
          var serializedObj = new CM_CASH_COUNT_THRESHOLD(bds, 0);
          objectVal = DbCmCashCountThreshold.Create(this, serializedObj.CmCashCountThresholdID, serializedObj);
          AddCachedObjectById(typeof(DbCmCashCountThreshold), revCtrID, serializedObj.CmCashCountThresholdID, objectVal);
        }
        // Not finding the record is reported as ObjectNotFound rather than as an exception, and
        // the caller receives null.
        if(objectVal == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_COUNT_THRESHOLD);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        // Unlike the list readers, this catch does not return. Control falls through to the final
        // return, which yields null when the exception came before the object was created.
        ProcessOperationException(dsResult, ex);
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return objectVal;
    } //ReadCmCashCountThresholdByID


    ///************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Cm Cash Count Threshold Object,
    /// using the ObjectNumber value as a query key.
    ///</summary>
    ///<param name="objectNumber">
    /// The user-specified ObjectNumber database key value.
    ///</param>
    ///************************************************************************
    public DbCmCashCountThreshold ReadCmCashCountThresholdByNum(int revCtrID,
        int objectNumber) {
      // A set interceptor replaces the read, and it also receives object number 0, which this
      // method would otherwise reject below.
      if(this.ReadCmCashCountThresholdByNumInterceptor!= null){
         return this.ReadCmCashCountThresholdByNumInterceptor(
          revCtrID,
          objectNumber);
      }

      // Object number 0 returns null at once, with no cache lookup, no database read and no
      // logging.
      if(objectNumber == 0) {
        return null;
      }

      // The cache is looked up by object number here, but the new object below is stored by ID.
      // Whether a later by-number call finds it depends on how the cache indexes objects by
      // number.
      object result = FindCachedObjectByObjectNumber(typeof(DbCmCashCountThreshold), revCtrID, objectNumber);
      DbCmCashCountThreshold objectVal = result as DbCmCashCountThreshold;
      if(objectVal != null) {
        return objectVal as DbCmCashCountThreshold;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbCmCashCountThreshold;
      dsResult.Function = "ReadCmCashCountThresholdByNum";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("revCtrID",
        (long)revCtrID);
      dsResult.Arguments.Add("objectNumber",
        (long)objectNumber);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("ObjectNumber",TypeCode.Int32,(int)objectNumber);

      // The by-number read is scoped to the revenue center's hierarchy node. This differs from the
      // by-ID read, which passes no hierarchy ID.
      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      //Accumulate ORDER BY strings.
      if((string)"ObjectNumber" != "") {
        secondSortString.Add((string)"ObjectNumber");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      // This starts as null so that an exception, or an empty data set, leaves null as the return
      // value.
      DbCmCashCountThreshold queryResult = null;
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadOneRecordDirect("CM_CASH_COUNT_THRESHOLD", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRESHOLD", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("CM_CASH_COUNT_THRESHOLD");
        }
        // If several rows match the object number, only the first one in ObjectNumber sort order
        // is used.
        if(bds.Rows > 0) {
          var serializedObj = new CM_CASH_COUNT_THRESHOLD(bds, 0);
          queryResult = DbCmCashCountThreshold.Create(this, serializedObj.CmCashCountThresholdID, serializedObj);
          AddCachedObjectById(typeof(DbCmCashCountThreshold), revCtrID, serializedObj.CmCashCountThresholdID, queryResult);
        }
        if(queryResult == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_COUNT_THRESHOLD);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        return queryResult;
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return queryResult;
    } //ReadCmCashCountThresholdByNum


    ///************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Cm Cash Count Thresholds Objects,
    /// using the CmCashCountThresholdID value as a query key and a user-specified
    /// filter.  When the user-specified filter is null, no filter is applied.
    ///</summary>
    ///<param name="cmCashCountThresholdId">
    /// The user-specified CmCashCountThresholdID database key value.
    ///</param>
    ///************************************************************************
    public List<DbCmCashCountThreshold> ReadAllCmCashCountThresholds(int revCtrID,
        DbKey.CmCashCountThresholdID cmCashCountThresholdId) {
      if(this.ReadAllCmCashCountThresholdsInterceptor!= null){
         return this.ReadAllCmCashCountThresholdsInterceptor(
          revCtrID,
          cmCashCountThresholdId);
      }

      Func<DbCmCashCountThreshold,bool> userQuery = 
                (DbCmCashCountThreshold x) => {
        return (long)x.CmCashCountThresholdID == (long)cmCashCountThresholdId;
      };
 
      // This takes the same in-memory path as the countsheet reader: when the full cached set
      // exists, only the records whose ID equals the requested one are returned.
      List<DbRecordBase> records = ReadAllRecords(typeof(DbCmCashCountThreshold), revCtrID);
      if(records != null) {
        var returnVal2 = new List<DbCmCashCountThreshold>();
        foreach(DbRecordBase rb in records) {
          DbCmCashCountThreshold rbCasted = rb as DbCmCashCountThreshold;
            if(rbCasted != null) {
              if(userQuery(rbCasted)) {
                returnVal2.Add(rbCasted);
              }
            }
          }
          return returnVal2;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbCmCashCountThreshold;
      dsResult.Function = "ReadAllCmCashCountThresholds";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("revCtrID",
        (long)revCtrID);
      dsResult.Arguments.Add("cmCashCountThresholdId",
        (long)cmCashCountThresholdId);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("CmCashCountThresholdID",TypeCode.Int64,(long)cmCashCountThresholdId);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      //Accumulate ORDER BY strings.
      if((string)"ObjectNumber" != "") {
        secondSortString.Add((string)"ObjectNumber");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      //Setup the list to be populated by the read operation.
      List<DbCmCashCountThreshold> queryResult = 
          new List<DbCmCashCountThreshold>();
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadRecordsDirect("CM_CASH_COUNT_THRESHOLD", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadRecords("CM_CASH_COUNT_THRESHOLD", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("CM_CASH_COUNT_THRESHOLD");
        }
        // Cached objects are matched by the threshold ID column. Rows whose ID is already cached
        // reuse the cached instance.
        int colOrder = bds.GetColIndexByName("CmCashCountThresholdID");
        for(int rowOrder = 0; rowOrder < bds.Rows; rowOrder++) {
          long objectId = bds.GetInt64(rowOrder, colOrder);
          DbCmCashCountThreshold resultVal = 
              FindCachedObjectById(typeof(DbCmCashCountThreshold), revCtrID, objectId) as DbCmCashCountThreshold;
          if(resultVal != null) {
            queryResult.Add(resultVal);
          } else {
            var serializedObj = new CM_CASH_COUNT_THRESHOLD(bds,rowOrder);
            DbCmCashCountThreshold dbCm_cash_count_threshold = 
                DbCmCashCountThreshold.Create(this, serializedObj.CmCashCountThresholdID,serializedObj);
            queryResult.Add(dbCm_cash_count_threshold);
            AddCachedObjectById(typeof(DbCmCashCountThreshold), revCtrID, objectId, dbCm_cash_count_threshold);
          }
        }
        // Unlike ReadAllSuggestionFactors, this method never marks the cache complete. The result
        // is filtered by ID, so it is not the full set of records for the type.
        ProcessOperationSuccess();
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        // A failure returns whatever list was built before it, never null.
        return queryResult;
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return queryResult;
    } //ReadAllCmCashCountThresholds


    ///************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Cm Cash Count Threshold Class Object,
    /// using the CmCashCountThresholdClassID value as a query key.
    ///</summary>
    ///<param name="cmCashCountThresholdClassID">
    /// The user-specified CmCashCountThresholdClassID database key value.
    ///</param>
    ///************************************************************************
    public DbCmCashCountThresholdClass ReadCmCashCountThresholdClassByID(int revCtrID,
        DbKey.CmCashCountThresholdClassID cmCashCountThresholdClassID) {
      if(this.ReadCmCashCountThresholdClassByIDInterceptor!= null){
         return this.ReadCmCashCountThresholdClassByIDInterceptor(
          revCtrID,
          cmCashCountThresholdClassID);
      }

      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbCmCashCountThresholdClass;
      dsResult.Function = "ReadCmCashCountThresholdClassByID";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("revCtrID",
        (long)revCtrID);
      dsResult.Arguments.Add("cmCashCountThresholdClassID",
        (long)cmCashCountThresholdClassID);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("CmCashCountThresholdClassID",TypeCode.Int64,(long)cmCashCountThresholdClassID);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      //Accumulate ORDER BY strings.
      if((string)"ObjectNumber" != "") {
        secondSortString.Add((string)"ObjectNumber");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      DbCmCashCountThresholdClass queryResult = null;
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadOneRecordDirect("CM_CASH_COUNT_THRSHLD_CLS", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRSHLD_CLS", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("CM_CASH_COUNT_THRSHLD_CLS");
        }
        // The first row is turned into an object and cached under the ID read from it.
        if(bds.Rows > 0) {
          var serializedObj = new CM_CASH_COUNT_THRSHLD_CLS(bds, 0);
          queryResult = DbCmCashCountThresholdClass.Create(this, serializedObj.CmCashCountThresholdClassID, serializedObj);
          AddCachedObjectById(typeof(DbCmCashCountThresholdClass), revCtrID, serializedObj.CmCashCountThresholdClassID, queryResult);
        }
        // An empty result is reported as ObjectNotFound, and null is returned.
        if(queryResult == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_COUNT_THRSHLD_CLS);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        return queryResult;
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return queryResult;
    } //ReadCmCashCountThresholdClassByID


    
      /// <summary>
      /// Interceptor for ReadCountsheetGroupItems.
      /// </summary>
      public ReadCountsheetGroupItemsInterceptor ReadCountsheetGroupItemsInterceptor;

      /// <summary>
      /// Interceptor for ReadCmCashCountThresholdByID.
      /// </summary>
      public ReadCmCashCountThresholdByIDInterceptor ReadCmCashCountThresholdByIDInterceptor;

      /// <summary>
      /// Interceptor for ReadCmCashCountThresholdByNum.
      /// </summary>
      public ReadCmCashCountThresholdByNumInterceptor ReadCmCashCountThresholdByNumInterceptor;

      /// <summary>
      /// Interceptor for ReadAllCmCashCountThresholds.
      /// </summary>
      public ReadAllCmCashCountThresholdsInterceptor ReadAllCmCashCountThresholdsInterceptor;

      /// <summary>
      /// Interceptor for ReadCmCashCountThresholdClassByID.
      /// </summary>
      public ReadCmCashCountThresholdClassByIDInterceptor ReadCmCashCountThresholdClassByIDInterceptor;

      /// <summary>
      /// Interceptor for ReadAllSuggestionFactors.
      /// </summary>
      public ReadAllSuggestionFactorsInterceptor ReadAllSuggestionFactorsInterceptor;

      /// <summary>
      /// Interceptor for ReadServiceChargeGroupByID.
      /// </summary>
      public ReadServiceChargeGroupByIDInterceptor ReadServiceChargeGroupByIDInterceptor;

      /// <summary>
      /// Interceptor for ReadServiceChargeGroupByNum.
      /// </summary>
      public ReadServiceChargeGroupByNumInterceptor ReadServiceChargeGroupByNumInterceptor;

      /// <summary>
      /// Interceptor for ReadGroupEventTypeByID.
      /// </summary>
      public ReadGroupEventTypeByIDInterceptor ReadGroupEventTypeByIDInterceptor;

    //************************************************************************
    //\************************************************************************

//***********************************************************************
//\***********************************************************************


    //************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Gms Suggestion Factors Objects,
    /// using a user-specified filter.  When the user-specified filter is null,
    /// no filter is applied.
    ///</summary>
    //************************************************************************
    public List<DbGMSSuggestionFactor> ReadAllSuggestionFactors(int revCtrID) {
      // A set interceptor replaces the read, and the cache is not marked complete.
      if(this.ReadAllSuggestionFactorsInterceptor!= null){
         return this.ReadAllSuggestionFactorsInterceptor(
          revCtrID);
      }

      // A non-null list means the cache already holds every suggestion factor for this revenue
      // center. In that case the database is not read, nothing is logged, and no result object is
      // allocated.
      List<DbRecordBase> records = ReadAllRecords(typeof(DbGMSSuggestionFactor), revCtrID);
      if(records != null) {
        // The list is sized to the cached record count because every record is copied with no
        // filter.
        var returnVal3 = new List<DbGMSSuggestionFactor>(records.Count);
        foreach(DbRecordBase rb in records) {
          // This is a hard cast, unlike the "as" casts in the other list readers. Every record
          // cached under this type must therefore be a DbGMSSuggestionFactor, or the cast throws
          // InvalidCastException.
          returnVal3.Add((DbGMSSuggestionFactor)rb);
          }
          return returnVal3;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbGMSSuggestionFactor;
      dsResult.Function = "ReadAllSuggestionFactors";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("revCtrID",
        (long)revCtrID);

      long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
      //Accumulate ORDER BY strings.
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      //Setup the list to be populated by the read operation.
      List<DbGMSSuggestionFactor> queryResult = 
          new List<DbGMSSuggestionFactor>();
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadRecordsDirect("GMS_SUGGESTION_FACTOR", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadRecords("GMS_SUGGESTION_FACTOR", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("GMS_SUGGESTION_FACTOR");
        }
        int colOrder = bds.GetColIndexByName("GMSSuggestionFactorID");
        for(int rowOrder = 0; rowOrder < bds.Rows; rowOrder++) {
          long objectId = bds.GetInt64(rowOrder, colOrder);
          DbGMSSuggestionFactor resultVal = 
              FindCachedObjectById(typeof(DbGMSSuggestionFactor), revCtrID, objectId) as DbGMSSuggestionFactor;
          if(resultVal != null) {
            queryResult.Add(resultVal);
          } else {
            var serializedObj = new GMS_SUGGESTION_FACTOR(bds,rowOrder);
            DbGMSSuggestionFactor dbGms_suggestion_factor = 
                DbGMSSuggestionFactor.Create(this, serializedObj.GMSSuggestionFactorID,serializedObj);
            queryResult.Add(dbGms_suggestion_factor);
            AddCachedObjectById(typeof(DbGMSSuggestionFactor), revCtrID, objectId, dbGms_suggestion_factor);
          }
        }
        ProcessOperationSuccess();
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        return queryResult;
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally

      // Only reached after the rows were read without an exception, because the catch block
      // returns early. Marking the cache complete here lets the next ReadAllRecords call for this
      // type and revenue center return the cached list instead of going to the database. If it
      // were marked complete after a failed read, later calls would serve a partial list.
      SetCacheComplete(typeof(DbGMSSuggestionFactor), revCtrID);
      return queryResult;
    } //ReadAllSuggestionFactors


    //************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Service Chareeg Group Object,
    /// using the ServiceChargeGroupID value as a query key.
    ///</summary>
    ///<param name="serviceChargeGroupID">
    /// The user-specified ServiceChargeGroupID database key value.
    ///</param>
    //************************************************************************
    public DbServiceChareGroup ReadServiceChargeGroupByID(DbKey.ServiceChargeGroupID serviceChargeGroupID) {
      // A set interceptor replaces the read, and nothing is cached.
      if(this.ReadServiceChargeGroupByIDInterceptor!= null){
         return this.ReadServiceChargeGroupByIDInterceptor(
          serviceChargeGroupID);
      }

      // Service charge groups are cached under revenue center 0, so every caller shares one cache
      // entry per ID.
      var revCtrID = 0;
      // The ID is cast to int here, whereas the other readers pass the cache key as long.
      object result = FindCachedObjectById(typeof(DbServiceChareGroup), revCtrID, (int)serviceChargeGroupID);
      DbServiceChareGroup objectVal = result as DbServiceChareGroup;
      if(objectVal != null) {
        return objectVal;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbServiceChareGroup;
      dsResult.Function = "ReadServiceChargeGroupByID";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("serviceChargeGroupID",
        (long)serviceChargeGroupID);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("ServiceChargeGroupID",TypeCode.Int32,(int)serviceChargeGroupID);
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          // No hierarchy ID or sort keys are passed, so the lookup is by ID alone.
          bds = 	m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE_GROUP", 
              filter: dsFilter);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_GROUP", 
                filter: dsFilter);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE_GROUP");
        }
        if(bds.Rows > 0) {
          var serializedObj = new SERVICE_CHARGE_GROUP(bds, 0);
          objectVal = DbServiceChareGroup.Create(this, serializedObj.ServiceChargeGroupID, serializedObj);
          AddCachedObjectById(typeof(DbServiceChareGroup), revCtrID, serializedObj.ServiceChargeGroupID, objectVal);
        }
        if(objectVal == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE_GROUP);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        // The exception is recorded on the result object, and objectVal is still returned. It is
        // null unless creation finished before the failure.
        ProcessOperationException(dsResult, ex);
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return objectVal;
    } //ReadServiceChargeGroupByID


    //************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Service Chareeg Group Object,
    /// using the ObjectNumber value as a query key.
    ///</summary>
    ///<param name="objectNumber">
    /// The user-specified ObjectNumber database key value.
    ///</param>
    //************************************************************************
    public DbServiceChareGroup ReadServiceChargeGroupByNum(int objectNumber) {
      // The interceptor runs before the check for object number 0, so it sees 0 as well.
      if(this.ReadServiceChargeGroupByNumInterceptor!= null){
         return this.ReadServiceChargeGroupByNumInterceptor(
          objectNumber);
      }

      // Object number 0 returns null at once, without touching the cache or the database.
      if(objectNumber == 0) {
        return null;
      }

      // The cache scope is revenue center 0, matching the by-ID reader so that both share cache
      // entries.
      var revCtrID = 0;
      object result = FindCachedObjectByObjectNumber(typeof(DbServiceChareGroup), revCtrID, objectNumber);
      DbServiceChareGroup objectVal = result as DbServiceChareGroup;
      if(objectVal != null) {
        return objectVal as DbServiceChareGroup;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbServiceChareGroup;
      dsResult.Function = "ReadServiceChargeGroupByNum";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("objectNumber",
        (long)objectNumber);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("ObjectNumber",TypeCode.Int32,(int)objectNumber);

      // The read is scoped to the property-level hierarchy node instead of being derived from a
      // revenue center, because this method takes none.
      long hierStrucID = m_PropertyHierStrucID;
      //Accumulate ORDER BY strings.
      if((string)"ObjectNumber" != "") {
        secondSortString.Add((string)"ObjectNumber");
      }
      if((string)"" != "") {
        secondSortString.Add((string)"");
      }
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      DbServiceChareGroup queryResult = null;
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE_GROUP", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("SERVICE_CHARGE_GROUP", 
                hierStrucID, filter: dsFilter, sortKeys: secondSortString);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE_GROUP");
        }
        if(bds.Rows > 0) {
          var serializedObj = new SERVICE_CHARGE_GROUP(bds, 0);
          queryResult = DbServiceChareGroup.Create(this, serializedObj.ServiceChargeGroupID, serializedObj);
          // The object is cached by its ID under revenue center 0. ReadServiceChargeGroupByID can
          // then return it without reading the database again.
          AddCachedObjectById(typeof(DbServiceChareGroup), revCtrID, serializedObj.ServiceChargeGroupID, queryResult);
        }
        if(queryResult == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE_GROUP);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        ProcessOperationException(dsResult, ex);
        return queryResult;
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return queryResult;
    } //ReadServiceChargeGroupByNum


    //************************************************************************
    ///<summary>
    ///Handle a read operation on the specified Group Event Type Object, using
    /// the GroupEventTypeID value as a query key.
    ///</summary>
    ///<param name="groupEventTypeID">
    /// The user-specified GroupEventTypeID database key value.
    ///</param>
    //************************************************************************
    public DbGroupEventType ReadGroupEventTypeByID(DbKey.GroupEventTypeID groupEventTypeID) {
      // A set interceptor replaces the read entirely.
      if(this.ReadGroupEventTypeByIDInterceptor!= null){
         return this.ReadGroupEventTypeByIDInterceptor(
          groupEventTypeID);
      }

      // Group event types are cached under revenue center 0 for every caller.
      var revCtrID = 0;
      object result = FindCachedObjectById(typeof(DbGroupEventType), revCtrID, (long)groupEventTypeID);
      DbGroupEventType objectVal = result as DbGroupEventType;
      if(objectVal != null) {
        return objectVal;
      }
      //Allocate the read result object.
      DataStoreResult dsResult = 
      AllocateResult();
      dsResult.DbRecordType = DbRecordType.DbGroupEventType;
      dsResult.Function = "ReadGroupEventTypeByID";
      //Setup the data store logical filter object.
      DataStoreFilter dsFilter = new DataStoreFilter();
      List<string> secondSortString = new List<string>();
        //Store read arguments for possible logging.
      dsResult.Arguments.Add("groupEventTypeID",
        (long)groupEventTypeID);
      //Apply a filter based on the user-provided query key.
        dsFilter.Add("GroupEventTypeID",TypeCode.Int64,(long)groupEventTypeID);
      //Optionally log the accessor call.
      if(m_AccessorLoggingLevel > 0) {
        LogAccessor(dsResult);
      }
      try {
        BinaryDataSet bds = null;
        if(_LiveDatabaseReads) {
          bds = 	m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_TYPE", 
              filter: dsFilter);
        } else {
          bds = 	m_DbDataStore.ReadOneRecord("GROUP_EVENT_TYPE", 
                filter: dsFilter);
        } //if-else live database read.
        if(bds == null) {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_TYPE");
        }
        // Only the first returned row is used, and it is cached under the ID read from that row.
        if(bds.Rows > 0) {
          var serializedObj = new GROUP_EVENT_TYPE(bds, 0);
          objectVal = DbGroupEventType.Create(this, serializedObj.GroupEventTypeID, serializedObj);
          AddCachedObjectById(typeof(DbGroupEventType), revCtrID, serializedObj.GroupEventTypeID, objectVal);
        }
        if(objectVal == null) {
          ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_TYPE);
        } else {
          ProcessOperationSuccess();
        }
      } catch(Exception ex) {
        // There is no early return here. The finally block completes the result, and null is
        // returned if the object was never built.
        ProcessOperationException(dsResult, ex);
      } finally {
        ProcessOperationComplete(dsResult);
      } //try-catch-finally
      return objectVal;
    } //ReadGroupEventTypeByID


  } //DataStoreClient
} //Elmetor.PosCore.DataStore
