/*
 * Reads group event type, sub-type, area and definition detail records from the GROUP_EVENT_*
 * tables and hands them back as Db record objects, with DataStoreClient split into four partial
 * blocks. Each public read first lets an optional interceptor delegate take over the whole call,
 * then tries the in-memory cache in slot 0, and only on a miss goes to the store. A store read
 * builds a DataStoreResult and a filter, optionally logs, reads rows through m_DbDataStore, turns
 * rows into records with Create and caches them. List reads mark the type's cache complete after a
 * read that did not throw, so later list calls come from ReadAllRecords. Every store read is
 * wrapped so that ProcessOperationException handles a throw and ProcessOperationComplete is called
 * on the result last.
 */
namespace Elmetor.PosCore.DataStore
{
  //<summary>
  // The Client Class for the Datasource Access layer.  Each record
  // contains one or more methods which are used to retrieve the
  // objects reqpresented by the record.
  //</summary>
  public partial class DataStoreClient
  {
    /*<member name="ReadGroupEventTypeByNum">
     * Retrieves a DbGroupEventType by its unique object_number.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType     ReadGroupEventTypeByNum( int objectNumber )
    {
      // An interceptor set on this client takes over the whole call: the cache, the store read,
      // logging and result reporting are all skipped, and whatever the delegate returns, null
      // included, goes straight back to the caller.
      if ( ReadGroupEventTypeByNumInterceptor != null )
      {
        return ReadGroupEventTypeByNumInterceptor.Invoke( objectNumber );
      }
      /*<profiling file="426">
       * GROUP_EVENT_TYPE.dbc:24.59:606:pfq_ReadByObjectNumberDelegate::object_number:objectNumber in clause:Not Implemented
       * </profiling>*/
      if ( objectNumber == 0 )
      {
        // Object number 0 is turned away before any cache or store work, so no result is
        // allocated, nothing is logged and no failure is recorded; the caller simply gets null.
        return ( null );
      }
      // Check the cache
      {
        // Slot 0 is the cache id every method in this file passes, so the lookups here and the
        // AddCachedObjectById calls of the list reads meet in the same per-type cache.
        int                                       cache_id =                                  0;

        // This lookup goes by object number, while a record freshly read below is filed with
        // AddCachedObjectById under its GroupEventTypeID, not under the number passed in.
        object                                    it =                                        FindCachedObjectByObjectNumber( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType ), cache_id, objectNumber );

        // The type test is false for a null return as well, so any cache miss falls through to the
        // store read.
        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );

        // The result carries the record type, function name and arguments of this call;
        // LogAccessor, ProcessOperationFailure, ProcessOperationException and
        // ProcessOperationComplete all receive this same object.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventType; 
        result.Function =                                                                     "ReadGroupEventTypeByNum";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // The object number is widened from int to long for the argument record, while the filter
        // below tags it as Int32; for example 42 is recorded as the long 42 and matched as the
        // Int32 value 42.
        result.Arguments.Add( "objectNumber",                                                 (long) objectNumber );

        // Res.c : 3753
        dsfilter.Add( "ObjectNumber", System.TypeCode.Int32, objectNumber );

        // Res.c : 3327
        long                            hierStrucID =                       m_PropertyHierStrucID;

        // Add column name if valid
        if ( "ObjectNumber".Length > 0 )
        {
          // The guard tests a fixed non-empty literal, so it holds on every call and ObjectNumber
          // is always in the column list.
          columnsToReturn.Add( "ObjectNumber" );
        }

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          // Logging comes after the function name, record type and argument are set, so
          // LogAccessor receives a filled-in result; at a level of 0 or below nothing is logged.
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType                           obj =                               null;

        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // _LiveDatabaseReads chooses between the Direct and plain store read; both branches
            // pass the same table name, hierarchy id, filter and column list, so they differ only
            // in the store method called.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_TYPE", hierStrucID, dsfilter, columnsToReturn );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_TYPE", hierStrucID, dsfilter, columnsToReturn );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // A null data set is swapped for the store's empty set for this table, so the ds.Rows
            // read below never dereferences null.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_TYPE" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Only row 0 is turned into a record; any further rows the read may have returned are
            // not looked at.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE( ds, 0 );
            // Create receives this client, the id read from the raw row and the raw row itself;
            // that same id, not objectNumber, becomes the cache key on the next call.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType.Create( this, x.GroupEventTypeID, x );

            // Res.c : 3868
            AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType ), cache_id, x.GroupEventTypeID, obj );
          }

          // Res.c : 3928
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_TYPE );
          }
          // Res.c : 3938
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // A throw from the store read, the raw row, Create or caching lands here; obj keeps what
          // it held at that moment, so it is null if the read threw but may already hold the
          // record if a later step threw.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Runs on every way out of the try, after success, not-found or exception handling, so
          // the result allocated above is completed on each call that reaches the store.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadAllGroupEventTypes">
     * Retrieves a list of the current GroupEventType records in the database.  When finished, the
     * result.numberErrors should equal zero, unless an error occurred while looking.
     *    </member>*/
    public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType>    ReadAllGroupEventTypes( ) 
    {
      // As in the single reads, a set interceptor replaces the whole list read, cache included,
      // and its list is returned unchanged.
      if ( ReadAllGroupEventTypesInterceptor != null )
      {
        return ReadAllGroupEventTypesInterceptor.Invoke( );
      }
      // The same cache slot 0 as the single reads, so records fetched one at a time and records
      // fetched by this list read share cache entries.
      int                                         cache_id =                                  0;

      {
        // A non-null list from ReadAllRecords is served straight from the cache without touching
        // the store or allocating a result.
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList =   ReadAllRecords( typeof(Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType), cache_id );
        if ( cachedList != null )
        {
          // The cached entries are copied into a fresh typed list, so the caller owns the list
          // object while the record objects themselves are the ones held by the cache.
          System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType> cachedRecords =       new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType>( cachedList.Count );
          // The foreach element type casts each DbRecordBase entry; an entry of another type would
          // throw InvalidCastException here, outside any try block.
          foreach (                               Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType evt in cachedList )
          {
            cachedRecords.Add( evt );
          }

          return ( cachedRecords );
        }

        // Res.c : 544
        DataStoreResult                             result =                                    AllocateResult( );
        // From here on a cache miss takes the store path, and the result records which record type
        // and function the read was for.
        result.DbRecordType =                                                                   DbRecordType.DbGroupEventType; 
        result.Function = "ReadAllGroupEventTypes";

        // Res.c : 888
        Elmetor.DataStore.DataStoreFilter            dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>     columnsToReturn =                           new System.Collections.Generic.List<string>( );
        
        // Res.c : 811
        long                                        hierStrucID =              m_PropertyHierStrucID;

        // Res.c : 906
        if ( m_AccessorLoggingLevel > 0 )
        {
          // At a logging level above 0 the list read is logged with no arguments, since none are
          // added for this call.
          LogAccessor( result );
        }

        // Res.c : 897
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType> x =      new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType>( );
        // Res.c : 901
        try
        {
          // Res.c : 780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =            null;

            // Res.c : 785
            if ( _LiveDatabaseReads == true )
            {
              // No condition is ever added to the filter, so the read asks for every
              // GROUP_EVENT_TYPE row; unlike the by-number read, neither the hierarchy id nor the
              // column list is passed.
              ds =                                      m_DbDataStore.ReadRecordsDirect( "GROUP_EVENT_TYPE", dsfilter );
            }
            else
            {
              ds =                                      m_DbDataStore.ReadRecords( "GROUP_EVENT_TYPE", dsfilter );
            }

            if ( ds == null )
            {
              // An empty set stands in for a null read, so the loop below sees a data set and
              // simply runs zero times when it has no rows.
              ds =                                      m_DbDataStore.EmptyBDS( "GROUP_EVENT_TYPE" );
            }

            // The GroupEventTypeID column index is found by name once and reused for every row's
            // id read in the loop.
            int                 colForId =  ds.GetColIndexByName( "GroupEventTypeID" );
            // With zero rows the loop is skipped, success is still recorded, the cache is marked
            // complete and an empty list is returned.
            for ( int i =                               0; i < ds.Rows; i++ )
            {
              // Res.c : 712
              long            id =                      ds.GetInt64( i, colForId );

              // Each row's id is looked up in the cache first, so a record already held for that
              // id is reused instead of being built again from the row.
              Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType        it =                               FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType ), cache_id, id ) as Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType;
              if ( it != null )
              {
                // A cached record goes into the list as is; it is not refreshed from the row just
                // read.
                x.Add( it );
              }
              else
              {
                // Res.c : 466
                Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE              rw =                                new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_TYPE( ds, i );

                // For example, rows with ids 5 and 9 where only 5 is cached give a list of the
                // cached record 5 followed by a new record 9, in row order, and only 9 is added to
                // the cache.
                it =                                    Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType.Create( this, rw.GroupEventTypeID, rw );
                x.Add( it );

                // The new record is cached under the id read from the id column, the same value
                // Create received through rw.GroupEventTypeID.
                AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType ), cache_id, id, it );
              }
           }

          // Res.c : 931
          ProcessOperationSuccess( );
        }
        catch ( System.Exception e )
        {
          ProcessOperationException( result, e );
          // The list returned here holds the records built or found before the throw, possibly
          // none; the finally block still calls ProcessOperationComplete before this return
          // reaches the caller.
          return ( x );
        }
        finally
        {
          ProcessOperationComplete( result );
        }

        // This marks the full set as cached, so the next call takes the ReadAllRecords branch
        // above. It is reached only when the read did not throw, as the catch block returns
        // early.
        SetCacheComplete( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventType ), cache_id );

        return ( x );
      }
    }
  }

  //<summary>
  // Data Access Object for the Event Type (AM '8058')
  // </summary>
  public partial class DataStoreClient
  {
    /*<member name="ReadGroupEventSubTypeByID">
     * Retrieves a DbGroupEventSubType by its unique id.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType     ReadGroupEventSubTypeByID( Elmetor.PosCore.DataStore.DbRecords.DbKey.GroupEventSubTypeID                      groupEventSubTypeID )
    {
      // A set interceptor answers the by-id read for sub-types on its own, with no cache lookup
      // and no store access.
      if ( ReadGroupEventSubTypeByIDInterceptor != null )
      {
        return ReadGroupEventSubTypeByIDInterceptor.Invoke( groupEventSubTypeID );
      }
      // Check the cache
      {
        int                                       cache_id =                                  0;
        // The key value is cast to long for the cache lookup, the argument record and the filter,
        // so all three use the same 64-bit id.
        object                                    it =                                        FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, (long) groupEventSubTypeID );
        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );
        // The result is tagged with the sub-type record kind and this function name before logging
        // and outcome reporting use it.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventSubType; 
        result.Function =                                                                     "ReadGroupEventSubTypeByID";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // Res.c : 3331
        // Profiling will not occur for this use of pfq_ReadOneByKey -- we don't currently support the UI addition of Groups/Group Hierarchies
        // Property Hierarchy not used by GroupEventType

        result.Arguments.Add( "groupEventSubTypeID",                                          (long) groupEventSubTypeID );

        // Res.c : 3753
        dsfilter.Add( "GroupEventSubTypeID", System.TypeCode.Int64, (long) groupEventSubTypeID );

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType                        obj =                               null;
        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // The by-id read passes only the table name and the one-condition filter on
            // GroupEventSubTypeID, with no hierarchy id or column list, unlike the by-number
            // reads.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_SUB_TYPE", dsfilter );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_SUB_TYPE", dsfilter );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // A null read is replaced by the empty set for GROUP_EVENT_SUB_TYPE, so the row count
            // check below still works.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_SUB_TYPE" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Only the first matching row is used to build the record.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE( ds, 0 );
            // The record is created with the id from the row, which the cache call below also
            // uses, so a later by-id read of the same key can be answered from the cache.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType.Create( this, x.GroupEventSubTypeID, x );

            // Res.c : 3868
            AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, x.GroupEventSubTypeID, obj );
          }

          // A zero-row read leaves obj null and records ObjectNotFound on the result; that null is
          // still what the caller gets back.
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_SUB_TYPE );
          }
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // The exception is handed to ProcessOperationException and not rethrown here, so the
          // caller sees a null or partly built return value rather than the throw.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Called on every path after the store step, including the not-found and exception
          // cases.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadAllGroupEventSubTypes">
     * Retrieves a DbGroupEventSubType by its GroupEventTypeID.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType     ReadAllGroupEventSubTypes( Elmetor.PosCore.DataStore.DbRecords.DbKey.GroupEventTypeID                      groupEventTypeID )
    {
      // An interceptor set on this client receives the type id and its single return value is
      // passed back unchanged.
      if ( ReadAllGroupEventSubTypesInterceptor != null )
      {
        return ReadAllGroupEventSubTypesInterceptor.Invoke( groupEventTypeID );
      }
      // Check the cache
      {
        int                                       cache_id =                                  0;
        // The cache for DbGroupEventSubType is searched under a key made from the GroupEventTypeID,
        // apart from the sub-type ids the by-id read caches under.
        string                                    cacheKey =                                  "GroupEventTypeID_" + (long) groupEventTypeID;
        // The key built above turns the type id into text; for example, type id 12 gives the key
        // "GroupEventTypeID_12" in the sub-type cache.
        object                                    it =                                        FindCachedObjectByKey( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, cacheKey );
        // Only a DbGroupEventSubType stored under that key counts as a hit; anything else goes on
        // to the store read.
        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );
        // The result records the sub-type record kind and this function name for the logging and
        // reporting calls that follow.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventSubType; 
        result.Function =                                                                     "ReadAllGroupEventSubTypes";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // Res.c : 3328
        result.Arguments.Add( "groupEventTypeID",                                             (long) groupEventTypeID );

        // Res.c : 3753
        dsfilter.Add( "GroupEventTypeID", System.TypeCode.Int64, (long) groupEventTypeID );

        // Res.c : 3327
        long                            hierStrucID =                       m_PropertyHierStrucID;

        // Add column name if valid
        if ( "ObjectNumber".Length > 0 )
        {
          // Always true for this literal, so ObjectNumber is added to the columns requested from
          // the store.
          columnsToReturn.Add( "ObjectNumber" );
        }

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          // Logged only when the accessor logging level is above 0, after the type id argument has
          // been added.
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType                        obj =                               null;
        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // This read filters on GroupEventTypeID and passes the hierarchy id and column list,
            // so the sub-type table is searched by a different column than in the by-id read.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_SUB_TYPE", hierStrucID, dsfilter, columnsToReturn );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_SUB_TYPE", hierStrucID, dsfilter, columnsToReturn );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // The empty set for the sub-type table takes the place of a null read, so ds.Rows can
            // be read safely below.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_SUB_TYPE" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Only row 0 becomes the returned object, even if several sub-types match the type id.
            // That object is cached under the type id key the lookup above uses.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE( ds, 0 );
            // Create takes the sub-type's own id from the row, so the returned record carries that
            // id even though it is cached under the type-id text key.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType.Create( this, x.GroupEventSubTypeID, x );

            // Res.c : 3868
            AddCachedObjectByKey( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, cacheKey, obj );
          }

          // With no row read, ObjectNotFound is reported on the result and null is returned;
          // nothing is cached, so the next call with this type id reads the store again.
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_SUB_TYPE );
          }
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // A throw is reported on the result; obj is returned as it stood, so it may be null or
          // the record created before the throw.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Completes the result after success, failure or exception handling.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadCompleteGroupEventSubTypes">
     * Retrieves a list of the current GroupEventSubType records in the database.  When finished, the
     * result.numberErrors should equal zero, unless an error occurred while looking.
     *    </member>*/
    public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType>    ReadCompleteGroupEventSubTypes( ) 
    {
      // A set interceptor supplies the whole sub-type list itself, bypassing cache and store.
      if ( ReadCompleteGroupEventSubTypesInterceptor != null )
      {
        return ReadCompleteGroupEventSubTypesInterceptor.Invoke( );
      }
      // Cache slot 0 ties this list read to the same entries the sub-type by-id read caches by id.
      int                                         cache_id =                                  0;

      {
        // A non-null list means the sub-type set is already held in the cache, and no store access
        // or result is needed.
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList =   ReadAllRecords( typeof(Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType), cache_id );
        if ( cachedList != null )
        {
          // The copy is sized to the cached count so the new list does not need to grow while
          // filling.
          System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType> cachedRecords =       new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType>( cachedList.Count );
          // Each cached entry is cast to DbGroupEventSubType by the foreach; a mismatched entry
          // would throw here, outside the try below.
          foreach (                               Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType evt in cachedList )
          {
            cachedRecords.Add( evt );
          }

          return ( cachedRecords );
        }

        // Res.c : 544
        DataStoreResult                             result =                                    AllocateResult( );
        // The result is set up for the store path only, after the cached branch has been ruled
        // out.
        result.DbRecordType =                                                                   DbRecordType.DbGroupEventSubType; 
        result.Function = "ReadCompleteGroupEventSubTypes";

        // Res.c : 888
        Elmetor.DataStore.DataStoreFilter            dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>     columnsToReturn =                           new System.Collections.Generic.List<string>( );
        
        // Res.c : 811
        long                                        hierStrucID =              m_PropertyHierStrucID;

        // Res.c : 906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 897
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType> x =      new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType>( );
        // Res.c : 901
        try
        {
          // Res.c : 780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =            null;

          // Res.c : 785
          if ( _LiveDatabaseReads == true )
          {
            // The filter stays empty, so every GROUP_EVENT_SUB_TYPE row is requested; only the
            // table name and filter are passed.
            ds =                                        m_DbDataStore.ReadRecordsDirect( "GROUP_EVENT_SUB_TYPE", dsfilter );
          }
          else
          {
            ds =                                        m_DbDataStore.ReadRecords( "GROUP_EVENT_SUB_TYPE", dsfilter );
          }

          if ( ds == null )
          {
            // Guards against a null read by using the table's empty set instead.
            ds =                                        m_DbDataStore.EmptyBDS( "GROUP_EVENT_SUB_TYPE" );
          }

          // The GroupEventSubTypeID column is located once by name and reused in every loop pass.
          int                 colForId =  ds.GetColIndexByName( "GroupEventSubTypeID" );
          // Rows are walked in the order the store returned them, and the list keeps that order.
          for ( int i =                               0; i < ds.Rows; i++ )
          {
            // Res.c : 712
            long            id =                      ds.GetInt64( i, colForId );

            // Reuses any sub-type record already cached under this id, such as one stored by
            // ReadGroupEventSubTypeByID, instead of building a second object for it.
            Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType        it =                               FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, id ) as Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType;
            if ( it != null )
            {
              x.Add( it );
            }
            else
            {
              // Res.c : 466
              Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE              rw =                                new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_SUB_TYPE( ds, i );

              // A row not found in the cache is turned into a record using its own id and raw row.
              it =                                    Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType.Create( this, rw.GroupEventSubTypeID, rw );
              x.Add( it );

              // Caching each new record by id lets later by-id reads and list reads find it
              // without another store read.
              AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id, id, it );
            }
         }

          // Res.c : 931
          ProcessOperationSuccess( );
        }
        catch ( System.Exception e )
        {
          // Any throw during the read or the loop is reported on the result.
          ProcessOperationException( result, e );
          // Returns the records gathered before the throw; the cache is left unmarked because this
          // return comes before SetCacheComplete.
          return ( x );
        }
        finally
        {
          // Runs before either return reaches the caller, so the result is completed on both the
          // normal and the exception path.
          ProcessOperationComplete( result );
        }

        // After a read that did not throw, the sub-type set is marked complete, so the next call
        // takes the ReadAllRecords branch at the top.
        SetCacheComplete( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventSubType ), cache_id );

        return ( x );
      }
    }

  }

  //<summary>
  // Data Access Object for the Event Area (AM '8060')
  // </summary>
  public partial class DataStoreClient
  {
    /*<member name="ReadGroupEventAreaByID">
     * Retrieves a DbGroupEventArea by its unique id.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea     ReadGroupEventAreaByID( Elmetor.PosCore.DataStore.DbRecords.DbKey.GroupEventAreaID                      groupEventAreaID )
    {
      // A set interceptor takes the whole by-id area read, and its return value is passed back
      // directly.
      if ( ReadGroupEventAreaByIDInterceptor != null )
      {
        return ReadGroupEventAreaByIDInterceptor.Invoke( groupEventAreaID );
      }
      // Check the cache
      {
        int                                       cache_id =                                  0;
        // The area id is looked up in cache slot 0 as a long, the same form the argument record
        // and filter use below.
        object                                    it =                                        FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, (long) groupEventAreaID );
        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );
        // The result is tagged with the area record kind and this function name.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventArea; 
        result.Function =                                                                     "ReadGroupEventAreaByID";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // Res.c : 3331
        // Profiling will not occur for this use of pfq_ReadOneByKey -- we don't currently support the UI addition of Groups/Group Hierarchies
        // Property Hierarchy not used by GroupEventType

        result.Arguments.Add( "groupEventAreaID",                                             (long) groupEventAreaID );

        // Res.c : 3753
        dsfilter.Add( "GroupEventAreaID", System.TypeCode.Int64, (long) groupEventAreaID );

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea                        obj =                               null;
        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // The by-id area read passes only the table name and filter, with no hierarchy id or
            // column list.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_AREA", dsfilter );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_AREA", dsfilter );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // A null read becomes the empty GROUP_EVENT_AREA set, so the row check below still
            // works.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_AREA" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Builds the raw area row from row 0 only.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA( ds, 0 );
            // The record is created with the area id from the row and then cached under that same
            // id.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea.Create( this, x.GroupEventAreaID, x );

            // Res.c : 3868
            AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, x.GroupEventAreaID, obj );
          }

          // No row means ObjectNotFound is recorded and null is returned.
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_AREA );
          }
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // A throw is recorded on the result; the method then returns obj as it stood.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Completes the result on every path after the store step.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadGroupEventAreaByNum">
     * Retrieves a DbGroupEventArea by its unique object_number.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea     ReadGroupEventAreaByNum( int objectNumber )
    {
      // An interceptor, when set, handles the by-number area read in place of this code.
      if ( ReadGroupEventAreaByNumInterceptor != null )
      {
        return ReadGroupEventAreaByNumInterceptor.Invoke( objectNumber );
      }
      /*<profiling file="426">
       * GROUP_EVENT_AREA.dbc:302.103:7232:pfq_ReadByObjectNumberDelegate::object_number:objectNumber in clause:Not Implemented
       * </profiling>*/
      if ( objectNumber == 0 )
      {
        // Object number 0 returns null at once, with no result allocated, no log and no failure
        // reported.
        return ( null );
      }
      // Check the cache
      {
        int                                       cache_id =                                  0;

        // Tries the cache by object number before any store access.
        object                                    it =                                        FindCachedObjectByObjectNumber( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, objectNumber );

        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );

        // The result records the area record kind and this function name for logging and
        // reporting.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventArea; 
        result.Function =                                                                     "ReadGroupEventAreaByNum";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // The int object number is widened to long for the argument record, while the filter below
        // keeps it as Int32.
        result.Arguments.Add( "objectNumber",                                                 (long) objectNumber );

        // Res.c : 3753
        dsfilter.Add( "ObjectNumber", System.TypeCode.Int32, objectNumber );

        // Res.c : 3327
        long                            hierStrucID =                       m_PropertyHierStrucID;

        // Add column name if valid
        if ( "ObjectNumber".Length > 0 )
        {
          // The literal guard is always true, so ObjectNumber is always requested.
          columnsToReturn.Add( "ObjectNumber" );
        }

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          // Logging, when enabled, sees the object number argument already on the result.
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea                           obj =                               null;

        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // Both branches pass the table name, hierarchy id, filter and column list;
            // _LiveDatabaseReads only picks the Direct variant.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_AREA", hierStrucID, dsfilter, columnsToReturn );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_AREA", hierStrucID, dsfilter, columnsToReturn );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // A null read is replaced by the empty area set, leading to the not-found path when it
            // holds no rows.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_AREA" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Only the first returned row is used.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA( ds, 0 );
            // The area record is built with the id from the row, and that id, not the object
            // number, is its cache key below.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea.Create( this, x.GroupEventAreaID, x );

            // Res.c : 3868
            AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, x.GroupEventAreaID, obj );
          }

          // No row leaves obj null, so ObjectNotFound is recorded on the result.
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_AREA );
          }
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // The exception is reported on the result and not rethrown to the caller.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Completes the result after success, not-found or exception handling.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadAllGroupEventAreas">
     * Retrieves a list of the current GroupEventArea records in the database.  When finished, the
     * result.numberErrors should equal zero, unless an error occurred while looking.
     *    </member>*/
    public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea>    ReadAllGroupEventAreas( ) 
    {
      // An interceptor, when set, supplies the whole area list in place of the cache and store.
      if ( ReadAllGroupEventAreasInterceptor != null )
      {
        return ReadAllGroupEventAreasInterceptor.Invoke( );
      }
      int                                         cache_id =                                  0;

      {
        // A non-null list from ReadAllRecords means the area set was already marked complete, so
        // no store read is made.
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList =   ReadAllRecords( typeof(Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea), cache_id );
        if ( cachedList != null )
        {
          // The copy gives the caller its own list over the cached area records.
          System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea> cachedRecords =       new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea>( cachedList.Count );
          foreach (                               Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea evt in cachedList )
          {
            cachedRecords.Add( evt );
          }

          return ( cachedRecords );
        }

        // Res.c : 544
        DataStoreResult                             result =                                    AllocateResult( );
        // From here the area list is read from the store.
        result.DbRecordType =                                                                   DbRecordType.DbGroupEventArea; 
        result.Function = "ReadAllGroupEventAreas";

        // Res.c : 888
        Elmetor.DataStore.DataStoreFilter            dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>     columnsToReturn =                           new System.Collections.Generic.List<string>( );
        
        // Res.c : 811
        long                                        hierStrucID =              m_PropertyHierStrucID;

        // Add column name if valid
        if ( "ObjectNumber".Length > 0 )
        {
          // Always added, so the column list holds ObjectNumber for the area read below.
          columnsToReturn.Add( "ObjectNumber" );
        }

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Res.c : 906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 897
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea> x =      new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea>( );
        // Res.c : 901
        try
        {
          // Res.c : 780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =            null;

          // Res.c : 785
          if ( _LiveDatabaseReads == true )
          {
            // Unlike the type and sub-type list reads, the area list read passes the hierarchy id
            // and column list along with the empty filter.
            ds =                                        m_DbDataStore.ReadRecordsDirect( "GROUP_EVENT_AREA", hierStrucID, dsfilter, columnsToReturn );
          }
          else
          {
            ds =                                        m_DbDataStore.ReadRecords( "GROUP_EVENT_AREA", hierStrucID, dsfilter, columnsToReturn );
          }

          if ( ds == null )
          {
            // A null read becomes the empty area set, so the loop runs zero times and an empty
            // list is returned.
            ds =                                        m_DbDataStore.EmptyBDS( "GROUP_EVENT_AREA" );
          }

          // The GroupEventAreaID column index is found once and used for every row's id.
          int                 colForId =  ds.GetColIndexByName( "GroupEventAreaID" );
          for ( int i =                               0; i < ds.Rows; i++ )
          {
            // Res.c : 712
            long            id =                      ds.GetInt64( i, colForId );

            // A cached area record for the row's id is reused rather than rebuilt.
            Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea        it =                               FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, id ) as Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea;
            if ( it != null )
            {
              x.Add( it );
            }
            else
            {
              // Res.c : 466
              Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA              rw =                                new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_AREA( ds, i );

              // For example, with rows 3, 4 and 7 where 4 is cached, records 3 and 7 are created
              // and cached and the list holds 3, 4 and 7 in row order.
              it =                                    Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea.Create( this, rw.GroupEventAreaID, rw );
              x.Add( it );

              // Each newly built area record is cached under the id read from the id column.
              AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id, id, it );
            }
         }

          // Res.c : 931
          ProcessOperationSuccess( );
        }
        catch ( System.Exception e )
        {
          // A throw during the read or loop is reported on the result.
          ProcessOperationException( result, e );
          // The partial area list is returned and the area cache stays unmarked, so the next list
          // call reads the store again.
          return ( x );
        }
        finally
        {
          // The result is completed before either return reaches the caller.
          ProcessOperationComplete( result );
        }

        // Marks the area set complete so the next list call is served by ReadAllRecords.
        SetCacheComplete( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventArea ), cache_id );

        return ( x );
      }
    }

  }

  //<summary>
  // Data Access Object for the EVENT_DEF_DTL (AM '8839')
  // </summary>
  public partial class DataStoreClient
  {
    /*<member name="ReadGroupEventDefDtlByID">
     * Retrieves a DbGroupEventDefDtl by its unique id.  If the
     * item is in the database... then, we will fetch it... otherwise, returns null.
     *    </member>*/
    public Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl     ReadGroupEventDefDtlByID( Elmetor.PosCore.DataStore.DbRecords.DbKey.GroupEventDefDtlID                      groupEventDefDtlID )
    {
      // A set interceptor answers the by-id definition detail read on its own.
      if ( ReadGroupEventDefDtlByIDInterceptor != null )
      {
        return ReadGroupEventDefDtlByIDInterceptor.Invoke( groupEventDefDtlID );
      }
      // Check the cache
      {
        int                                       cache_id =                                  0;
        // The definition detail id is looked up in slot 0 as a long, the form also used for the
        // filter and argument.
        object                                    it =                                        FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl ), cache_id, (long) groupEventDefDtlID );
        if (                                      it is Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl )
        {
          return ( (Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl) it );
        }

        // Res.c : 3326
        DataStoreResult                           result =                                    AllocateResult( );
        // The result is tagged with the definition detail record kind and this function name.
        result.DbRecordType =                                                                 DbRecordType.DbGroupEventDefDtl; 
        result.Function =                                                                     "ReadGroupEventDefDtlByID";

        // Res.c : 3650
        Elmetor.DataStore.DataStoreFilter          dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>   columnsToReturn =                           new System.Collections.Generic.List<string>( );

        // Res.c : 3331
        // Profiling will not occur for this use of pfq_ReadOneByKey -- we don't currently support the UI addition of Groups/Group Hierarchies
        // Property Hierarchy not used by GroupEventType

        result.Arguments.Add( "groupEventDefDtlID",                                           (long) groupEventDefDtlID );

        // Res.c : 3753
        dsfilter.Add( "GroupEventDefDtlID", System.TypeCode.Int64, (long) groupEventDefDtlID );

        // Res.c : 3906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 3766
        Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl                        obj =                               null;
        // Res.c : 3771
        try
        {
          // Res.c : 3780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =                                null;

          // Res.c : 3785
          if ( _LiveDatabaseReads == true )
          {
            // Only the table name and the filter on GroupEventDefDtlID are passed, with no
            // hierarchy id or column list.
            ds =                                                                          m_DbDataStore.ReadOneRecordDirect( "GROUP_EVENT_DEF_DTL", dsfilter );
          }
          // Res.c : 3788
          else
          {
            ds =                                                                          m_DbDataStore.ReadOneRecord( "GROUP_EVENT_DEF_DTL", dsfilter );
          }

          // Res.c : 3792
          if ( ds == null )
          {
            // A null read becomes the empty definition detail set so the row check below does not
            // fail.
            ds =                                                                          m_DbDataStore.EmptyBDS( "GROUP_EVENT_DEF_DTL" );
          }

          // Res.c : 3795
          if ( ds.Rows > 0 )
          {

            // Builds the raw row from row 0 of the result set.
            Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL                          x =                               new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL( ds, 0 );
            // The record gets the id read from the row, which is also its cache key below.
            obj =                                                                                                                 Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl.Create( this, x.GroupEventDefDtlID, x );

            // Res.c : 3868
            AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl ), cache_id, x.GroupEventDefDtlID, obj );
          }

          // With no row, ObjectNotFound is reported on the result and null is returned.
          if ( obj == null )
          {
            // Res.c : 3930
            ProcessOperationFailure( result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF_DTL );
          }
          else
          {
            // Res.c : 3940
            ProcessOperationSuccess( );
          }
        }
        catch ( System.Exception e )
        {
          // The throw is recorded on the result and the method returns obj as it stood.
          ProcessOperationException( result, e );
        }
        finally
        {
          // Completes the result on every path after the store step.
          ProcessOperationComplete( result );
        }

        // Res.c : 3714
        return ( obj );
      }
    }

    /*<member name="ReadAllGroupEventDefDtls">
     * Retrieves a list of the current EventDefDtl records in the database.  When finished, the
     * result.numberErrors should equal zero, unless an error occurred while looking.
     *    </member>*/
    public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl>    ReadAllGroupEventDefDtls( ) 
    {
      // A set interceptor supplies the full definition detail list instead of the cache and store.
      if ( ReadAllGroupEventDefDtlsInterceptor != null )
      {
        return ReadAllGroupEventDefDtlsInterceptor.Invoke( );
      }
      int                                         cache_id =                                  0;

      {
        // A non-null cached list means the definition detail set is complete in the cache and is
        // returned without a store read.
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbRecordBase> cachedList =   ReadAllRecords( typeof(Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl), cache_id );
        if ( cachedList != null )
        {
          // The cached records are copied into a new typed list for the caller.
          System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl> cachedRecords =       new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl>( cachedList.Count );
          foreach (                               Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl evt in cachedList )
          {
            cachedRecords.Add( evt );
          }

          return ( cachedRecords );
        }

        // Res.c : 544
        DataStoreResult                             result =                                    AllocateResult( );
        // The result is set up only on the store path, once the cache could not answer.
        result.DbRecordType =                                                                   DbRecordType.DbGroupEventDefDtl; 
        result.Function = "ReadAllGroupEventDefDtls";

        // Res.c : 888
        Elmetor.DataStore.DataStoreFilter            dsfilter =                                  new Elmetor.DataStore.DataStoreFilter( );
        System.Collections.Generic.List<string>     columnsToReturn =                           new System.Collections.Generic.List<string>( );
        
        // Res.c : 811
        long                                        hierStrucID =              m_PropertyHierStrucID;

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Add column name if valid
        if ( "".Length > 0 )
        {
          columnsToReturn.Add( "" );
        }

        // Res.c : 906
        if ( m_AccessorLoggingLevel > 0 )
        {
          LogAccessor( result );
        }

        // Res.c : 897
        System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl> x =      new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl>( );
        // Res.c : 901
        try
        {
          // Res.c : 780
          Elmetor.EGatewayHandlerCommon.BinaryDataSet    ds =            null;

          // Res.c : 785
          if ( _LiveDatabaseReads == true )
          {
            // The hierarchy id and column list are passed along with the empty filter, so the read
            // is not narrowed by any filter condition.
            ds =                                        m_DbDataStore.ReadRecordsDirect( "GROUP_EVENT_DEF_DTL", hierStrucID, dsfilter, columnsToReturn );
          }
          else
          {
            ds =                                        m_DbDataStore.ReadRecords( "GROUP_EVENT_DEF_DTL", hierStrucID, dsfilter, columnsToReturn );
          }

          if ( ds == null )
          {
            // A null read becomes the empty definition detail set, so the loop below runs zero
            // times.
            ds =                                        m_DbDataStore.EmptyBDS( "GROUP_EVENT_DEF_DTL" );
          }

          // The id column index is taken once by name and reused for each row.
          int                 colForId =  ds.GetColIndexByName( "GroupEventDefDtlID" );
          // Rows are processed in store order and the returned list keeps that order.
          for ( int i =                               0; i < ds.Rows; i++ )
          {
            // Res.c : 712
            long            id =                      ds.GetInt64( i, colForId );

            // A definition detail record already cached under this id, for example from a by-id
            // read, is reused as is.
            Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl        it =                               FindCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl ), cache_id, id ) as Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl;
            if ( it != null )
            {
              x.Add( it );
            }
            else
            {
              // Res.c : 466
              Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL              rw =                                new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF_DTL( ds, i );

              // A row not in the cache is turned into a new record from its id and raw row.
              it =                                    Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl.Create( this, rw.GroupEventDefDtlID, rw );
              x.Add( it );

              // Caching the new record by id lets later by-id and list reads find it without the
              // store.
              AddCachedObjectById( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl ), cache_id, id, it );
            }
         }

          // Res.c : 931
          ProcessOperationSuccess( );
        }
        catch ( System.Exception e )
        {
          // A throw during the read or loop is reported on the result.
          ProcessOperationException( result, e );
          // Returns the records collected before the throw and skips marking the cache complete,
          // so the next call reads the store again.
          return ( x );
        }
        finally
        {
          // The result is completed before either return reaches the caller.
          ProcessOperationComplete( result );
        }

        // Only a read that did not throw marks the definition detail set complete, letting the
        // next call use ReadAllRecords.
        SetCacheComplete( typeof( Elmetor.PosCore.DataStore.DbRecords.DbGroupEventDefDtl ), cache_id );

        // The list holds one record per row returned, cached or newly built, in row order.
        return ( x );
      }
    }

  }
}
