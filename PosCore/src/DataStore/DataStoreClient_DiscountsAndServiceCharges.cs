/*
 * Reads tender media, period instances, discounts and service charges through a shared pattern. If
 * an interceptor delegate is set, it answers the call. Otherwise the in-memory cache is consulted,
 * and only on a miss is a BinaryDataSet read from m_DbDataStore, either directly or through the
 * non-direct path, depending on _LiveDatabaseReads. Each row becomes a raw record, then a Db
 * object through that type's Create, and each new object is added to the cache by type, revCtrID
 * and ID. Read-all methods call SetCacheComplete only after a pass with no exception. Every
 * database attempt is tracked by a DataStoreResult from AllocateResult and ends in
 * ProcessOperationComplete, whether it succeeded, failed or threw.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;

using Elmetor.DataStore;
using Elmetor.DataStore.SimpAPI;
using Elmetor.EGatewayDB;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore
{
  public partial class DataStoreClient
  {
    /// <summary>
    /// Returns every tender media record for the property hierarchy. It uses the cached list when
    /// ReadAllRecords supplies one and otherwise reads the TENDER_MEDIA table, reusing cached
    /// objects row by row and caching any new ones.
    /// </summary>
    public List<Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia> ReadAllTenderMedia()
    {

      // A non-null interceptor takes over the call entirely. Its list is returned with no cache
      // lookup, no logging, no database read and no result bookkeeping.
      if (this.ReadAllTenderMediaInterceptor != null)
      {
        return this.ReadAllTenderMediaInterceptor();
      }
    
      // Tender media are cached under revCtrID 0 only. The database read is scoped by
      // m_PropertyHierStrucID, not by this constant.
      const int revCtrID = 0;

      // Check to see if this read-all was already executed and
      // return the cached result if so.

      List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia), revCtrID);

      // The cached elements are copied into a new list, so a caller that adds or removes entries
      // leaves the cached list unchanged. The record objects themselves are still shared with the
      // cache.
      if (cachedList != null)
      {
        List<Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia> resultList = new List<Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia>(cachedList.Count);

        // The foreach casts each element to DbTenderMedia, so the cached list for this type must
        // hold only tender media objects; any other element makes the cast throw
        // InvalidCastException.
        foreach (Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia tenderMedia in cachedList)
        {
          resultList.Add(tenderMedia);
        }

        return resultList;
      }

      // The result is allocated only after the cache has missed. From here on, every exit passes
      // through ProcessOperationComplete for this result.
      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbTenderMedia;
      datastoreResult.Function = "ReadAllTenderMedia";

      // The filter has no terms, so the read asks for every row of the table within the hierarchy
      // ID.
      DataStoreFilter filter = new DataStoreFilter();

      List<string> raiseTraceEvents = new List<string>();
      // Tender media are read at property level, whatever revCtrID is used for caching.
      long hierStucID = this.m_PropertyHierStrucID;

      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // The length test on a non-empty literal always passes, so ObjectNumber is always in the
        // trace-field list passed to the read.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      // Logging runs after the result's record type and function name are set and before the
      // database is touched; at level 0 nothing is logged.
      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      // The list is created outside the try block so the catch block can return the objects built
      // before an exception.
      List<Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia> dbTenderMediaList = new List<Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia>();

      try                                                                                                       
      {
                                                                                                                                 
        BinaryDataSet bds = null;

        // _LiveDatabaseReads selects ReadRecordsDirect; otherwise ReadRecords is used. Both calls
        // take the same table, hierarchy ID, filter and trace list, so the flag changes only the
        // read path.
        if (_LiveDatabaseReads)
        {
          bds = this.m_DbDataStore.ReadRecordsDirect("TENDER_MEDIA", hierStucID, filter, raiseTraceEvents);
        }
        else
        {                                                   
          bds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA", hierStucID, filter, raiseTraceEvents);
        }

        // A null data set is replaced by the table's EmptyBDS, so the column lookup and row loop
        // below run against a data set instead of dereferencing null.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("TENDER_MEDIA");
        }

                                                                                                                         
        // The ID column index is looked up once, before the loop, and reused for every row.
        int dbTenderMediaIDEscColIndex = bds.GetColIndexByName("TendMedID");          
                                                                                                                                 
      
        for (int rowind = 0; rowind < bds.Rows; rowind++)
        {                                                                                                                        
          //
          // Check to see if there are any memory cache hits.  If so add the cache
          // hit objects to the result list.
          //

          long dbTenderMediaIDEscIn = bds.GetInt64(rowind, dbTenderMediaIDEscColIndex);

          // A row whose ID is already cached reuses that object, so callers keep sharing one
          // instance per ID. Fresh row data never replaces an object that is already in the cache.
          Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia dbTenderMediaCacheHit = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia), revCtrID, dbTenderMediaIDEscIn) as Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia;

          if (dbTenderMediaCacheHit != null)
          {
            dbTenderMediaList.Add(dbTenderMediaCacheHit);
          }
          else
          {                                
              //
              // Create a raw record from the binary result
              //                                                                                                                      
              Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA dbTenderMediaObj = new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA(bds, rowind);
              //
              // Create a workable object from the raw record                          
              //
              dbTenderMediaCacheHit = Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia.Create(this, dbTenderMediaObj.TendMedID, dbTenderMediaObj);  
              //
              // Finally add the new object to the main result list and cache
              //
              dbTenderMediaList.Add(dbTenderMediaCacheHit);
              // The new object is cached under the ID read from the row's TendMedID column, so the
              // cache check above finds it on later passes.
              this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia), revCtrID, dbTenderMediaIDEscIn, dbTenderMediaCacheHit);
          }
        }

        // This is reached only when every row was turned into an object without an exception.
        ProcessOperationSuccess();                                                                                                  

      }
      catch (Exception exception_e)
      {
        // If ProcessOperationException returns, the partial list goes back to the caller after the
        // finally block runs. SetCacheComplete is then skipped.
        ProcessOperationException(datastoreResult, exception_e);
        return dbTenderMediaList;
      }
      finally
      {
        // Runs on both the success and exception paths, closing the result allocated before the
        // read.
        ProcessOperationComplete(datastoreResult);
      }    

      // Marks this type and revCtrID as fully read. The mark is reached only after a pass with no
      // exception, because the catch block returns before this point.
      SetCacheComplete(typeof(Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia), revCtrID);

      // The list holds one object per row, in the data set's row order, and may be empty when the
      // table returned nothing.
      return dbTenderMediaList;                                                                                        
    } 
    /// <summary>
    /// Follows the same read-all pattern as tender media, except that revCtrID is a parameter. It
    /// keys both the cache and the hierarchy ID used in the query, so each revCtrID value has its
    /// own cached list and its own completeness mark.
    /// </summary>
    public List<Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance> ReadAllPeriodInstances(int revCtrID)
    {

      // When set, the interceptor receives the same revCtrID and replaces the whole method.
      if (this.ReadAllPeriodInstancesInterceptor != null)
      {
        return this.ReadAllPeriodInstancesInterceptor(revCtrID);
      }
    

      // Check to see if this read-all was already executed and
      // return the cached result if so.

      List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance), revCtrID);

      // The cached objects are copied into a new list, so changes the caller makes to the returned
      // list do not reach the cached one.
      if (cachedList != null)
      {
        List<Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance> resultList = new List<Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance>(cachedList.Count);

        // Each cached element is cast to DbPeriodInstance; a cached entry of any other type would
        // throw here.
        foreach (Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance periodInstance in cachedList)
        {
          resultList.Add(periodInstance);
        }

        return resultList;
      }

      // A result is allocated only on a cache miss. Cache hits return before any logging or
      // bookkeeping.
      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbPeriodInstance;
      datastoreResult.Function = "ReadAllPeriodInstances";

      DataStoreFilter filter = new DataStoreFilter();

      List<string> raiseTraceEvents = new List<string>();
      // revCtrID is recorded in the result's arguments before LogAccessor runs, unlike the
      // parameterless readers in this file.
      datastoreResult.Arguments.Add("revCtrID", revCtrID);


      // The hierarchy scope comes from RevCtrID_To_HierStrucID rather than m_PropertyHierStrucID,
      // so the rows read depend on the revCtrID passed in.
      long hierStucID = RevCtrID_To_HierStrucID(revCtrID);
      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      // Logging is skipped entirely when m_AccessorLoggingLevel is 0 or less.
      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      // The list is declared before the try block so the catch block can hand back the instances
      // built before a failure.
      List<Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance> dbPeriodInstanceList = new List<Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance>();

      try                                                                                                       
      {
                                                                                                                                 
        BinaryDataSet bds = null;

        // The same flag as the other readers chooses the direct or the non-direct read of
        // PERIOD_INSTANCE.
        if (_LiveDatabaseReads)
        {
          bds = this.m_DbDataStore.ReadRecordsDirect("PERIOD_INSTANCE", hierStucID, filter, raiseTraceEvents);
        }
        else
        {                                                   
          bds = this.m_DbDataStore.ReadRecords("PERIOD_INSTANCE", hierStucID, filter, raiseTraceEvents);
        }

        // A null data set becomes the table's EmptyBDS, keeping the column lookup and row loop
        // away from null.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("PERIOD_INSTANCE");
        }

                                                                                                                         
        // Rows are keyed by their PeriodInstID column, read as Int64 for each row below.
        int dbPeriodInstanceIDEscColIndex = bds.GetColIndexByName("PeriodInstID");          
                                                                                                                                 
      
        for (int rowind = 0; rowind < bds.Rows; rowind++)
        {                                                                                                                        
          //
          // Check to see if there are any memory cache hits.  If so add the cache
          // hit objects to the result list.
          //

          long dbPeriodInstanceIDEscIn = bds.GetInt64(rowind, dbPeriodInstanceIDEscColIndex);

          // The lookup uses the caller's revCtrID, so an instance cached for one revCtrID value is
          // not found when another value is passed.
          Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance dbPeriodInstanceCacheHit = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance), revCtrID, dbPeriodInstanceIDEscIn) as Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance;

          if (dbPeriodInstanceCacheHit != null)
          {
            dbPeriodInstanceList.Add(dbPeriodInstanceCacheHit);
          }
          else
          {                                
              //
              // Create a raw record from the binary result
              //                                                                                                                      
              Elmetor.PosCore.DataStore.RawRecords.PERIOD_INSTANCE dbPeriodInstanceObj = new Elmetor.PosCore.DataStore.RawRecords.PERIOD_INSTANCE(bds, rowind);
              //
              // Create a workable object from the raw record                          
              //
              dbPeriodInstanceCacheHit = Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance.Create(this, dbPeriodInstanceObj.PeriodInstID, dbPeriodInstanceObj);  
              //
              // Finally add the new object to the main result list and cache
              //
              dbPeriodInstanceList.Add(dbPeriodInstanceCacheHit);
              // The new instance is cached under the same revCtrID and row ID that the lookup
              // above checks.
              this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance), revCtrID, dbPeriodInstanceIDEscIn, dbPeriodInstanceCacheHit);
          }
        }

        // Reached only when no row threw while being converted or cached.
        ProcessOperationSuccess();                                                                                                  

      }
      catch (Exception exception_e)
      {
        // The instances built so far are returned, and the completeness mark is not set for this
        // revCtrID.
        ProcessOperationException(datastoreResult, exception_e);
        return dbPeriodInstanceList;
      }
      finally
      {
        // Runs before either return, on success and after an exception.
        ProcessOperationComplete(datastoreResult);
      }    

      // Only a full pass with no exception reaches this mark for the given revCtrID.
      SetCacheComplete(typeof(Elmetor.PosCore.DataStore.DbRecords.DbPeriodInstance), revCtrID);

      return dbPeriodInstanceList;                                                                                        
    } 
    /// <summary>
    /// Returns the discount with the given ID, or null when neither the cache nor the DISCOUNT
    /// table holds it. Unlike the object-number lookup, this read passes no hierarchy ID and no
    /// trace-field list.
    /// </summary>
    public Elmetor.PosCore.DataStore.DbRecords.DbDiscount ReadDiscountByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.DscntID dscntID)
    {

      // A set interceptor answers the call alone, with no cache, database or logging involved.
      if (this.ReadDiscountByIDInterceptor != null)
      {
        return this.ReadDiscountByIDInterceptor(dscntID);
      }
    
      // Every discount reader in this file caches under revCtrID 0, so they all share one discount
      // cache.
      const int revCtrID = 0;

      //
      // Check to see if there's a copy of the object in memory already. If so
      // return the cached version right away.
      //

      Elmetor.PosCore.DataStore.DbRecords.DbDiscount cacheObject = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dscntID) as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

      // A cache hit returns before any result is allocated, so nothing is logged or recorded for
      // it.
      if (cacheObject != null)
      {
        return cacheObject;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbDiscount;
      datastoreResult.Function = "ReadDiscountByID";

      DataStoreFilter   filter               = new DataStoreFilter();
      List<string>            raiseTraceEvents      = new List<string>();
      // The ID is stored in the result's arguments before LogAccessor runs.
      datastoreResult.Arguments.Add("dscntID", dscntID);

      // The key is cast to int to match the Int32 type declared for the DscntID filter term.
      filter.Add("DscntID", TypeCode.Int32, (int)dscntID);

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }


      try
      {
        BinaryDataSet bds = null;

        if (_LiveDatabaseReads)
        {
          // These overloads take only the table name and the filter, with no hierarchy ID, so the
          // lookup is not confined to m_PropertyHierStrucID.
          bds = this.m_DbDataStore.ReadOneRecordDirect("DISCOUNT", filter);
        }
        else
        {
          bds = this.m_DbDataStore.ReadOneRecord("DISCOUNT", filter);
        }

        // Substituting EmptyBDS for null lets the row-count test below run and simply find no
        // rows.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("DISCOUNT");
        }

        // Only row 0 is used, and any further rows are ignored. With no rows, cacheObject stays
        // null.
        if (bds.Rows > 0)
        {                                                                                                                              
            //
            // Create a raw record from the primary binary result           
            //                                                                    
            Elmetor.PosCore.DataStore.RawRecords.DISCOUNT dbDiscountObj = new Elmetor.PosCore.DataStore.RawRecords.DISCOUNT(bds, 0);
            //
            // Create a new object based on the raw record                                                                                  
            //                                                                                              
            cacheObject = Elmetor.PosCore.DataStore.DbRecords.DbDiscount.Create(this, dbDiscountObj.DscntID, dbDiscountObj);                                                                                         
            //                                                                                              
            // Cache the object and remember the object                                               
            //
            this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountObj.DscntID, cacheObject);                                                                                                      
        }

        // Here null means no object was built from the data set. That is reported as
        // ObjectNotFound for the DISCOUNT raw file type, and the method then returns null.
        if (cacheObject == null)
        {
          ProcessOperationFailure(datastoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.DISCOUNT);
        }
        else
        {
          ProcessOperationSuccess();
        }

      }
      catch (Exception exception_e)
      {
        // If ProcessOperationException returns, control falls through to the final return.
        // cacheObject is null there unless the exception came after Create had assigned it, for
        // example while caching.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        // Closes the result on every path: found, not found or exception.
        ProcessOperationComplete(datastoreResult);
      }

      // The returned object is the one now held in the cache, so later lookups by this ID return
      // the same instance.
      return cacheObject;                                                                                              
    } 
    /// <summary>
    /// Looks a discount up by its object number within m_PropertyHierStrucID, checking the cache by
    /// object number first and reading one DISCOUNT row on a miss.
    /// </summary>
    public Elmetor.PosCore.DataStore.DbRecords.DbDiscount ReadDiscountByNum(int objectNumber)
    {

      if (this.ReadDiscountByNumInterceptor != null)
      {
        return this.ReadDiscountByNumInterceptor(objectNumber);
      }
    
      // Object number 0 returns null before the cache, logging or database is touched, and no
      // failure is recorded for it.
      if (objectNumber == 0)
      {
        return null;
      }

      const int revCtrID = 0;

      //
      // Check to see if there's a copy of the object in memory already. If so
      // return the cached version right away.
      //

      Elmetor.PosCore.DataStore.DbRecords.DbDiscount cacheObject = FindCachedObjectByObjectNumber(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, objectNumber) as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

      // The cache is searched by object number rather than by ID. A hit returns without a result
      // being allocated.
      if (cacheObject != null)
      {
        return cacheObject;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbDiscount;
      datastoreResult.Function = "ReadDiscountByNum";

      DataStoreFilter   filter               = new DataStoreFilter();
      List<string>            raiseTraceEvents      = new List<string>();
      datastoreResult.Arguments.Add("objectNumber", objectNumber);

      // The object number is the only filter term; the hierarchy scope is supplied separately
      // through hierStucID in the read call.
      filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);      

                                                                                                     
      //                                                                                               
      // This reader is intended to be hierarchal, setup the hierarchal parameters                    
      //
   
      long hierStucID = this.m_PropertyHierStrucID;                                            
     
                                                                                                       
      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // Because the literal is not empty, ObjectNumber is always added to the trace fields for
        // this read.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      try                                                                                                       
      {                                                                                                                        
        BinaryDataSet bds = null;

        if (_LiveDatabaseReads)
        {
          // These overloads pass hierStucID and the trace list, so, unlike ReadDiscountByID, the
          // match is confined to the property hierarchy.
          bds = this.m_DbDataStore.ReadOneRecordDirect("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }
        else
        {
          bds = this.m_DbDataStore.ReadOneRecord("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }

        // Replacing a null set with EmptyBDS means a missing result is handled like a zero-row
        // result.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("DISCOUNT");
        }

        // Only the first row is turned into a discount. If the filter matched several rows, the
        // rest are ignored.
        if (bds.Rows > 0)
        {                                                                                                                              
            //
            // Create a raw record from the primary binary result           
            //                                                                    
            Elmetor.PosCore.DataStore.RawRecords.DISCOUNT dbDiscountObj = new Elmetor.PosCore.DataStore.RawRecords.DISCOUNT(bds, 0);
            //
            // Create a new object based on the raw record                                                                                  
            //                                                                                              
            cacheObject = Elmetor.PosCore.DataStore.DbRecords.DbDiscount.Create(this, dbDiscountObj.DscntID, dbDiscountObj);                                                                                         
            //                                                                                              
            // Cache the object and remember the object                                               
            //
            this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountObj.DscntID, cacheObject);                                                                                                      
        }

        // A discount that was found has been cached by its DscntID under revCtrID 0, the same type
        // and key ReadDiscountByID checks, so a later ID lookup can be answered from memory. A
        // miss is reported as ObjectNotFound.
        if (cacheObject == null)
        {
          ProcessOperationFailure(datastoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.DISCOUNT);
        }
        else
        {
          ProcessOperationSuccess();
        }

      }
      catch (Exception exception_e)
      {
        // After the handler returns, the method falls through and returns cacheObject, which is
        // null unless Create had already run.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        ProcessOperationComplete(datastoreResult);
      }

      // Null means object number 0, no matching row, or an exception raised before the object was
      // built.
      return cacheObject;                                                                                              
    } 
    /// <summary>
    /// Returns the discounts whose Nlu equals the argument, which may be an empty list. A cached
    /// full discount list is filtered in memory; otherwise the DISCOUNT table is queried with an
    /// Nlu term, and each new row is cached by ID without a completeness mark being set.
    /// </summary>
    public List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> ReadDiscountByNlu(int nlu)
    {

      // A set interceptor returns its own list and bypasses both the cached path and the query.
      if (this.ReadDiscountByNluInterceptor != null)
      {
        return this.ReadDiscountByNluInterceptor(nlu);
      }
    

      // This predicate is used only on the cached path; the database path applies the same test as
      // the Nlu filter term.
      Func<Elmetor.PosCore.DataStore.DbRecords.DbDiscount, bool> filterExpression = x =>
              {
            return x.Nlu == nlu;
          };

      const int revCtrID = 0;

      // Check to see if this read-all was already executed and
      // return the cached result if so.

      List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID);

      // Elements are tested with 'as', so a non-discount entry is skipped instead of throwing. The
      // result is a new list containing only the matches, in cached order.
      if (cachedList != null)
      {
        List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> resultList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>();

        foreach (Elmetor.PosCore.DataStore.DbRecords.DbRecordBase recordBase in cachedList)
        {
          Elmetor.PosCore.DataStore.DbRecords.DbDiscount discount = recordBase as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

          if (discount != null && filterExpression(discount))
          {
            resultList.Add(discount);
          }
        }

        return resultList;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbDiscount;
      datastoreResult.Function = "ReadDiscountByNlu";

      DataStoreFilter filter = new DataStoreFilter();

      List<string> raiseTraceEvents = new List<string>();
      // nlu is recorded in the result's arguments ahead of logging.
      datastoreResult.Arguments.Add("nlu", nlu);

      // The Nlu term is sent as Int32 and combined with the hierarchy ID in the read call below.
      filter.Add("Nlu", TypeCode.Int32, nlu);      

                                                                                                       
      //                                                                                               
      // This reader is intended to be hierarchal, setup the hierarchal parameters                    
      //
   
      long hierStucID = this.m_PropertyHierStrucID;                                            
        
                                                                                                       
      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // Always taken, because the literal has a non-zero length.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      // The list is declared before the try block so that, after an exception, the rows built so
      // far can still be returned below.
      List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> dbDiscountList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>();

      try                                                                                                       
      {
                                                                                                                                 
        BinaryDataSet bds = null;

        // The direct or the non-direct read is chosen by _LiveDatabaseReads, with the same
        // arguments either way.
        if (_LiveDatabaseReads)
        {
          bds = this.m_DbDataStore.ReadRecordsDirect("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }
        else
        {                                                   
          bds = this.m_DbDataStore.ReadRecords("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }

        // An EmptyBDS replacement for null leads to an empty list rather than an exception.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("DISCOUNT");
        }

                                                                                                                         
        // Rows are keyed by their DscntID column for the cache lookup.
        int dbDiscountIDEscColIndex = bds.GetColIndexByName("DscntID");          
                                                                                                                                 
      
        for (int rowind = 0; rowind < bds.Rows; rowind++)
        {                                                                                                                        
          //
          // Check to see if there are any memory cache hits.  If so add the cache
          // hit objects to the result list.
          //

          long dbDiscountIDEscIn = bds.GetInt64(rowind, dbDiscountIDEscColIndex);

          // A discount already in the shared discount cache is reused, whichever reader first
          // created it.
          Elmetor.PosCore.DataStore.DbRecords.DbDiscount dbDiscountCacheHit = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn) as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

          if (dbDiscountCacheHit != null)
          {
            dbDiscountList.Add(dbDiscountCacheHit);
          }
          else
          {                                
              //
              // Create a raw record from the binary result
              //                                                                                                                      
              Elmetor.PosCore.DataStore.RawRecords.DISCOUNT dbDiscountObj = new Elmetor.PosCore.DataStore.RawRecords.DISCOUNT(bds, rowind);
              //
              // Create a workable object from the raw record                          
              //
              dbDiscountCacheHit = Elmetor.PosCore.DataStore.DbRecords.DbDiscount.Create(this, dbDiscountObj.DscntID, dbDiscountObj);  
              //
              // Finally add the new object to the main result list and cache
              //
              dbDiscountList.Add(dbDiscountCacheHit);
              // Rows are cached one by one, but this query returns only matching discounts, and
              // SetCacheComplete is not called here.
              this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn, dbDiscountCacheHit);
          }
        }

        ProcessOperationSuccess();                                                                                                  

      }
      catch (Exception exception_e)
      {
        // The catch block does not return. If the handler returns, control runs the finally block
        // and then returns the partial list below.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        ProcessOperationComplete(datastoreResult);
      }    

      // Also reached after a handled exception, in which case it returns whatever discounts were
      // built before the failure.
      return dbDiscountList;                                                                                        
    } 
    /// <summary>
    /// Returns every discount for the property hierarchy. After a pass with no exception it marks
    /// the discount cache complete for revCtrID 0, the key that ReadDiscountByNlu and
    /// ReadDiscountsByType also pass to ReadAllRecords.
    /// </summary>
    public List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> ReadAllDiscounts()
    {

      // A set interceptor returns its list directly, and no completeness mark is set.
      if (this.ReadAllDiscountsInterceptor != null)
      {
        return this.ReadAllDiscountsInterceptor();
      }
    
      const int revCtrID = 0;

      // Check to see if this read-all was already executed and
      // return the cached result if so.

      List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID);

      // The copy protects the cached list from changes to the returned one, although the discount
      // objects themselves are shared.
      if (cachedList != null)
      {
        List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> resultList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>(cachedList.Count);

        // Unlike the filtered readers, this loop casts directly, so a non-discount entry in the
        // cached list would throw here.
        foreach (Elmetor.PosCore.DataStore.DbRecords.DbDiscount discount in cachedList)
        {
          resultList.Add(discount);
        }

        return resultList;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbDiscount;
      datastoreResult.Function = "ReadAllDiscounts";

      // No filter terms are set, so the whole table within the hierarchy ID is read.
      DataStoreFilter filter = new DataStoreFilter();

      List<string> raiseTraceEvents = new List<string>();
      // Discounts are read at property level; revCtrID 0 is only the cache key.
      long hierStucID = this.m_PropertyHierStrucID;

      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // Always executed, because the literal is non-empty.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      // Logging runs before the read and only when the logging level is positive.
      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      // The list is created before the try block so the catch block can return the discounts built
      // before a failure.
      List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> dbDiscountList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>();

      try                                                                                                       
      {
                                                                                                                                 
        BinaryDataSet bds = null;

        // _LiveDatabaseReads picks the direct read; otherwise the non-direct read is used, with
        // identical arguments.
        if (_LiveDatabaseReads)
        {
          bds = this.m_DbDataStore.ReadRecordsDirect("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }
        else
        {                                                   
          bds = this.m_DbDataStore.ReadRecords("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }

        // A null set becomes EmptyBDS, so an absent result yields an empty list that is still
        // marked complete on success.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("DISCOUNT");
        }

                                                                                                                         
        // The DscntID column index is resolved once and reused for each row.
        int dbDiscountIDEscColIndex = bds.GetColIndexByName("DscntID");          
                                                                                                                                 
      
        for (int rowind = 0; rowind < bds.Rows; rowind++)
        {                                                                                                                        
          //
          // Check to see if there are any memory cache hits.  If so add the cache
          // hit objects to the result list.
          //

          long dbDiscountIDEscIn = bds.GetInt64(rowind, dbDiscountIDEscColIndex);

          // An existing cached discount is added as is, so objects handed out by ReadDiscountByID
          // stay the same instances.
          Elmetor.PosCore.DataStore.DbRecords.DbDiscount dbDiscountCacheHit = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn) as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

          if (dbDiscountCacheHit != null)
          {
            dbDiscountList.Add(dbDiscountCacheHit);
          }
          else
          {                                
              //
              // Create a raw record from the binary result
              //                                                                                                                      
              Elmetor.PosCore.DataStore.RawRecords.DISCOUNT dbDiscountObj = new Elmetor.PosCore.DataStore.RawRecords.DISCOUNT(bds, rowind);
              //
              // Create a workable object from the raw record                          
              //
              dbDiscountCacheHit = Elmetor.PosCore.DataStore.DbRecords.DbDiscount.Create(this, dbDiscountObj.DscntID, dbDiscountObj);  
              //
              // Finally add the new object to the main result list and cache
              //
              dbDiscountList.Add(dbDiscountCacheHit);
              // New discounts are cached by row ID under revCtrID 0, the same key that every
              // discount lookup in this file uses.
              this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn, dbDiscountCacheHit);
          }
        }

        // Reached only when all rows were processed without an exception.
        ProcessOperationSuccess();                                                                                                  

      }
      catch (Exception exception_e)
      {
        // The partial list returns from inside the catch block, so the completeness mark below is
        // skipped.
        ProcessOperationException(datastoreResult, exception_e);
        return dbDiscountList;
      }
      finally
      {
        // Runs on both paths before control leaves the try statement.
        ProcessOperationComplete(datastoreResult);
      }    

      // Reached only after a pass with no exception.
      SetCacheComplete(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID);

      // Holds one discount per returned row, in row order.
      return dbDiscountList;                                                                                        
    } 
    /// <summary>
    /// Returns the discounts whose ActivationType equals the argument. It filters the cached full
    /// list when one is available and otherwise queries DISCOUNT on ActivationType, caching each
    /// new row by ID without a completeness mark being set.
    /// </summary>
    public List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> ReadDiscountsByType(short type)
    {

      // A set interceptor receives the type and replaces the whole method.
      if (this.ReadDiscountsByTypeInterceptor != null)
      {
        return this.ReadDiscountsByTypeInterceptor(type);
      }
    

      // ActivationType is cast to int and then to short so it can be compared with the short
      // parameter. For example, an ActivationType whose int value is 3 matches type 3.
      Func<Elmetor.PosCore.DataStore.DbRecords.DbDiscount, bool> filterExpression = x =>
              {
            return (short)(int)x.ActivationType == type;
          };

      const int revCtrID = 0;

      // Check to see if this read-all was already executed and
      // return the cached result if so.

      List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList = ReadAllRecords(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID);

      // Only when a full discount list is cached does this in-memory path answer; otherwise the
      // database is queried.
      if (cachedList != null)
      {
        List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> resultList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>();

        foreach (Elmetor.PosCore.DataStore.DbRecords.DbRecordBase recordBase in cachedList)
        {
          Elmetor.PosCore.DataStore.DbRecords.DbDiscount discount = recordBase as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

          // Entries that are not discounts yield null from 'as' and are skipped, as are discounts
          // that fail the predicate.
          if (discount != null && filterExpression(discount))
          {
            resultList.Add(discount);
          }
        }

        return resultList;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbDiscount;
      datastoreResult.Function = "ReadDiscountsByType";

      DataStoreFilter filter = new DataStoreFilter();

      List<string> raiseTraceEvents = new List<string>();
      // The short type is recorded in the result's arguments before logging.
      datastoreResult.Arguments.Add("type", type);

      // The database filter tests the same ActivationType field as the in-memory predicate, sent
      // as Int16.
      filter.Add("ActivationType", TypeCode.Int16, type);      

                                                                                                       
      //                                                                                               
      // This reader is intended to be hierarchal, setup the hierarchal parameters                    
      //
   
      long hierStucID = this.m_PropertyHierStrucID;                                            
       
                                                                                                       
      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // Always added, because the literal's length is non-zero.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      // The list is declared outside the try block so that it survives a handled exception.
      List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount> dbDiscountList = new List<Elmetor.PosCore.DataStore.DbRecords.DbDiscount>();

      try                                                                                                       
      {
                                                                                                                                 
        BinaryDataSet bds = null;

        // The same flag chooses between the direct and the non-direct DISCOUNT read.
        if (_LiveDatabaseReads)
        {
          bds = this.m_DbDataStore.ReadRecordsDirect("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }
        else
        {                                                   
          bds = this.m_DbDataStore.ReadRecords("DISCOUNT", hierStucID, filter, raiseTraceEvents);
        }

        // EmptyBDS in place of null turns a missing result into an empty list.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("DISCOUNT");
        }

                                                                                                                         
        // DscntID is the cache key for every row.
        int dbDiscountIDEscColIndex = bds.GetColIndexByName("DscntID");          
                                                                                                                                 
      
        for (int rowind = 0; rowind < bds.Rows; rowind++)
        {                                                                                                                        
          //
          // Check to see if there are any memory cache hits.  If so add the cache
          // hit objects to the result list.
          //

          long dbDiscountIDEscIn = bds.GetInt64(rowind, dbDiscountIDEscColIndex);

          // A cache hit is reused, so a discount already in memory is not rebuilt from this row.
          Elmetor.PosCore.DataStore.DbRecords.DbDiscount dbDiscountCacheHit = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn) as Elmetor.PosCore.DataStore.DbRecords.DbDiscount;

          if (dbDiscountCacheHit != null)
          {
            dbDiscountList.Add(dbDiscountCacheHit);
          }
          else
          {                                
              //
              // Create a raw record from the binary result
              //                                                                                                                      
              Elmetor.PosCore.DataStore.RawRecords.DISCOUNT dbDiscountObj = new Elmetor.PosCore.DataStore.RawRecords.DISCOUNT(bds, rowind);
              //
              // Create a workable object from the raw record                          
              //
              dbDiscountCacheHit = Elmetor.PosCore.DataStore.DbRecords.DbDiscount.Create(this, dbDiscountObj.DscntID, dbDiscountObj);  
              //
              // Finally add the new object to the main result list and cache
              //
              dbDiscountList.Add(dbDiscountCacheHit);
              // Caching each row individually does not mark the full discount list as cached.
              this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbDiscount), revCtrID, dbDiscountIDEscIn, dbDiscountCacheHit);
          }
        }

        // Reached only when every row was converted without an exception.
        ProcessOperationSuccess();                                                                                                  

      }
      catch (Exception exception_e)
      {
        // The catch block does not return, so the partial list is returned after the finally
        // block.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        // Runs before the final return on every path.
        ProcessOperationComplete(datastoreResult);
      }    

      // May hold fewer discounts than match when an exception interrupted the loop.
      return dbDiscountList;                                                                                        
    } 
    /// <summary>
    /// Returns the service charge with the given ID, or null when neither the cache nor
    /// SERVICE_CHARGE holds it. It follows the same steps as ReadDiscountByID, with no hierarchy
    /// scope on the read.
    /// </summary>
    public Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.SvcChgID svcChgID)
    {

      // A set interceptor bypasses the cache, the read and all logging.
      if (this.ReadServiceChargeByIDInterceptor != null)
      {
        return this.ReadServiceChargeByIDInterceptor(svcChgID);
      }
    
      // Service charges are cached under revCtrID 0.
      const int revCtrID = 0;

      //
      // Check to see if there's a copy of the object in memory already. If so
      // return the cached version right away.
      //

      Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge cacheObject = FindCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge), revCtrID, svcChgID) as Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge;

      // A cache hit returns before any result is allocated.
      if (cacheObject != null)
      {
        return cacheObject;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbServiceCharge;
      datastoreResult.Function = "ReadServiceChargeByID";

      DataStoreFilter   filter               = new DataStoreFilter();
      List<string>            raiseTraceEvents      = new List<string>();
      // The ID is recorded in the result's arguments before LogAccessor runs.
      datastoreResult.Arguments.Add("svcChgID", svcChgID);

      // The key is cast to int to match the Int32 type declared for the SvcChgID filter term.
      filter.Add("SvcChgID", TypeCode.Int32, (int)svcChgID);

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }


      try
      {
        BinaryDataSet bds = null;

        if (_LiveDatabaseReads)
        {
          // These one-record overloads take only the table and the filter, so the lookup is not
          // limited to the property hierarchy.
          bds = this.m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE", filter);
        }
        else
        {
          bds = this.m_DbDataStore.ReadOneRecord("SERVICE_CHARGE", filter);
        }

        // A null set becomes EmptyBDS, so the row test below simply finds no rows.
        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("SERVICE_CHARGE");
        }

        // Only row 0 is converted and cached; further rows are ignored.
        if (bds.Rows > 0)
        {                                                                                                                              
            //
            // Create a raw record from the primary binary result           
            //                                                                    
            Elmetor.PosCore.DataStore.RawRecords.SERVICE_CHARGE dbServiceChargeObj = new Elmetor.PosCore.DataStore.RawRecords.SERVICE_CHARGE(bds, 0);
            //
            // Create a new object based on the raw record                                                                                  
            //                                                                                              
            cacheObject = Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge.Create(this, dbServiceChargeObj.SvcChgID, dbServiceChargeObj);                                                                                         
            //                                                                                              
            // Cache the object and remember the object                                               
            //
            this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge), revCtrID, dbServiceChargeObj.SvcChgID, cacheObject);                                                                                                      
        }

        // Null here means no row came back. It is reported as ObjectNotFound for the
        // SERVICE_CHARGE raw file type.
        if (cacheObject == null)
        {
          ProcessOperationFailure(datastoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE);
        }
        else
        {
          ProcessOperationSuccess();
        }

      }
      catch (Exception exception_e)
      {
        // If the handler returns, the method falls through and returns cacheObject, which is null
        // unless Create had already run.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        // Closes the result whether the charge was found, missing or the read threw.
        ProcessOperationComplete(datastoreResult);
      }

      // A non-null value is the same instance now held in the cache for this ID.
      return cacheObject;                                                                                              
    } 
    /// <summary>
    /// Looks a service charge up by object number within m_PropertyHierStrucID, checking the cache
    /// by object number first and reading one SERVICE_CHARGE row on a miss.
    /// </summary>
    public Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByNum(int objectNumber)
    {

      if (this.ReadServiceChargeByNumInterceptor != null)
      {
        return this.ReadServiceChargeByNumInterceptor(objectNumber);
      }
    
      // Object number 0 returns null at once, without a cache check, logging or a failure record.
      if (objectNumber == 0)
      {
        return null;
      }

      const int revCtrID = 0;

      //
      // Check to see if there's a copy of the object in memory already. If so
      // return the cached version right away.
      //

      Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge cacheObject = FindCachedObjectByObjectNumber(typeof(Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge), revCtrID, objectNumber) as Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge;

      // A hit in the object-number cache returns before any result is allocated.
      if (cacheObject != null)
      {
        return cacheObject;
      }

      DataStoreResult datastoreResult = AllocateResult();

      datastoreResult.DbRecordType = DbRecordType.DbServiceCharge;
      datastoreResult.Function = "ReadServiceChargeByNum";

      DataStoreFilter   filter               = new DataStoreFilter();
      List<string>            raiseTraceEvents      = new List<string>();
      datastoreResult.Arguments.Add("objectNumber", objectNumber);

      // The object number is the only filter term; the hierarchy scope comes from hierStucID in
      // the read call.
      filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);      

                                                                                                     
      //                                                                                               
      // This reader is intended to be hierarchal, setup the hierarchal parameters                    
      //
   
      long hierStucID = this.m_PropertyHierStrucID;                                            
     
                                                                                                       
      //
      // Create a list of fields that the database server should raise trace events for
      // whenever this method encounters an invalid field type from a database result.
      // Normally these events do not get raised because they are problematic in some
      // situations, but DataRead procs are an exception-to-the-rule.

      if ("ObjectNumber".Length > 0)
      {
        // Always added, because the literal is non-empty.
        raiseTraceEvents.Add("ObjectNumber");
      }

      if (("").Length > 0)
      {
        raiseTraceEvents.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
      {
        LogAccessor(datastoreResult);
      }

      try                                                                                                       
      {                                                                                                                        
        BinaryDataSet bds = null;

        if (_LiveDatabaseReads)
        {
          // Unlike ReadServiceChargeByID, these overloads pass the hierarchy ID and the trace
          // list.
          bds = this.m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE", hierStucID, filter, raiseTraceEvents);
        }
        else
        {
          bds = this.m_DbDataStore.ReadOneRecord("SERVICE_CHARGE", hierStucID, filter, raiseTraceEvents);
        }

        if (bds == null)
        {
          bds = this.m_DbDataStore.EmptyBDS("SERVICE_CHARGE");
        }

        // Only the first matching row is used, and it is cached by its SvcChgID, the key that
        // ReadServiceChargeByID looks up.
        if (bds.Rows > 0)
        {                                                                                                                              
            //
            // Create a raw record from the primary binary result           
            //                                                                    
            Elmetor.PosCore.DataStore.RawRecords.SERVICE_CHARGE dbServiceChargeObj = new Elmetor.PosCore.DataStore.RawRecords.SERVICE_CHARGE(bds, 0);
            //
            // Create a new object based on the raw record                                                                                  
            //                                                                                              
            cacheObject = Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge.Create(this, dbServiceChargeObj.SvcChgID, dbServiceChargeObj);                                                                                         
            //                                                                                              
            // Cache the object and remember the object                                               
            //
            this.AddCachedObjectById(typeof(Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge), revCtrID, dbServiceChargeObj.SvcChgID, cacheObject);                                                                                                      
        }

        // No object built means not found: ObjectNotFound is recorded and null is returned.
        if (cacheObject == null)
        {
          ProcessOperationFailure(datastoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE);
        }
        else
        {
          ProcessOperationSuccess();
        }

      }
      catch (Exception exception_e)
      {
        // After the handler returns, control reaches the final return with whatever cacheObject
        // holds.
        ProcessOperationException(datastoreResult, exception_e);
      }
      finally
      {
        ProcessOperationComplete(datastoreResult);
      }

      // Null means object number 0, no matching row, or an exception raised before Create ran.
      return cacheObject;                                                                                              
    } 

  }
}
