/*
 * Reads revenue-center configuration, order type parameters, order devices and KDS order device
 * parameters from the data store and turns the rows into cached Db record objects for the
 * DataStoreClient partial class. Each method first lets an interceptor delegate answer, then
 * checks the client's object cache, and only then queries m_DbDataStore, using the Direct read
 * variant when _LiveDatabaseReads is set. Single-record reads return null and report
 * ObjectNotFound when no row comes back. List reads build objects row by row and reuse cached
 * instances by primary key. Each query path allocates a DataStoreResult, logs it when logging is
 * on, and calls ProcessOperationComplete in a finally block; list reads mark their cache partition
 * complete only when the read did not throw.
 */
#pragma warning disable 1591

using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;


namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {

     /// <summary>
        /// PosCore.DataStore.REVENUE_CENTER.ReadRvcConfigurationByID
        /// </summary>
        public DbRvcConfiguration ReadRvcConfigurationByID ( DbKey.RevCtrID   revCtrID )
        {
            // When an interceptor is installed it answers the call by itself, so the cache,
            // logging and result bookkeeping below are all bypassed.
            if( ReadRvcConfigurationByIDInterceptor != null )
                return ReadRvcConfigurationByIDInterceptor( revCtrID );


            // The revCtrID serves as both the cache property and the object id, so each
            // configuration is looked up in a partition of its own; for revCtrID 7 the lookup is
            // property 7, id 7. A hit returns at once, with no query and no DataStoreResult.
            DbRvcConfiguration retVal = FindCachedObjectById( typeof(DbRvcConfiguration), (Int32) revCtrID, (Int32) revCtrID ) as DbRvcConfiguration;
            if( retVal != null )
                return retVal;

            // The result object carries the record type, function name and arguments that the
            // logging, failure and completion calls below report.
            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbRvcConfiguration;
            dataStoreResult.Function = "ReadRvcConfigurationByID";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // The argument is recorded widened to Int64, while the filter matches the RevCtrID
            // column as Int32.
            dataStoreResult.Arguments.Add("revCtrID"      , (Int64) revCtrID);
            filter.Add("RevCtrID"      , TypeCode.Int32, (Int32) revCtrID);

            // The accessor is logged only when the logging level is above zero.
            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            try
            {
                BinaryDataSet dataSet = null;
                // The flag picks between the Direct read and the ordinary read of the same table
                // with the same filter.
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect(
                        DbStrings.Table_REVENUE_CENTER,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord(
                        DbStrings.Table_REVENUE_CENTER,
                        filter
                        );
                }

                // A null data set is replaced by an empty one for the same table, so the row check
                // below needs no null test and a missing record takes the not-found path.
                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_REVENUE_CENTER);
                // Only the first row is used, even if the read returned more.
                if ( dataSet.Rows > 0 )
                {
                    REVENUE_CENTER row = new REVENUE_CENTER( dataSet, 0 );
                    retVal = DbRvcConfiguration.Create( this, row.RevCtrID, row );
                    // The new object is cached under the same property and id the lookup above
                    // uses, so the next call for this revCtrID is a cache hit.
                    AddCachedObjectById( typeof(DbRvcConfiguration), (Int32) revCtrID, row.RevCtrID, retVal );
                }


                // retVal is null here only when no row was read, which is reported as
                // ObjectNotFound for the REVENUE_CENTER file type.
                if ( retVal == null )
                    ProcessOperationFailure( dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.REVENUE_CENTER );

                else
                    ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                // The exception is handed to ProcessOperationException and not rethrown from this
                // method, so the caller receives retVal, which stays null unless the object was
                // built before the throw.
                ProcessOperationException( dataStoreResult, ex );
            }
            finally
            {
                // Completion bookkeeping runs on every path out of the try block: success, not
                // found, or exception.
                ProcessOperationComplete( dataStoreResult );
            }
            return retVal;
        }

        /// <summary>
        /// PosCore.DataStore.REVENUE_CENTER.ReadRvcConfigurations
        /// </summary>
        public List<DbRvcConfiguration>  ReadRvcConfigurations ( )
        {
            // An installed interceptor supplies the whole list and skips the cache and the query.
            if( ReadRvcConfigurationsInterceptor != null )
                return ReadRvcConfigurationsInterceptor();


            // Cache property 0 is the partition that holds the list of all revenue-center
            // configurations.
            Int32 cacheProperty = 0;

            // A non-null list from ReadAllRecords counts as a cache hit; null means the table must
            // be read.
            List<DbRecordBase> cachedList = ReadAllRecords( typeof(DbRvcConfiguration), cacheProperty );
            if( cachedList != null )
            {
                List<DbRvcConfiguration> resultListHc = new List<DbRvcConfiguration>(cachedList.Count);
                // Each cached entry is cast to DbRvcConfiguration by the foreach, so an entry of
                // another type in this partition would throw InvalidCastException.
                foreach( DbRvcConfiguration obj in cachedList )
                    resultListHc.Add( obj );
                // The caller gets a new typed list, so adding to or removing from it does not
                // change the cached list.
                return resultListHc;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbRvcConfiguration;
            dataStoreResult.Function = "ReadRvcConfigurations";

            // No conditions are added to the filter, so the read is not narrowed by any column.
            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            var result = new List<DbRvcConfiguration>();
            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadRecordsDirect(
                        DbStrings.Table_REVENUE_CENTER,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadRecords(
                        DbStrings.Table_REVENUE_CENTER,
                        filter
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_REVENUE_CENTER);
                // The primary key column index is looked up once, before the row loop, and reused
                // for every row.
                int index_REVENUE_CENTER_RevCtrID = dataSet.GetColIndexByName(  "RevCtrID" );

                for ( int row = 0; row < dataSet.Rows; row++ )
                {
                    // The key is read as Int64 for each row and used only to look up and store the
                    // cached object.
                    Int64 primKey  = dataSet.GetInt64( row, index_REVENUE_CENTER_RevCtrID );

                    // An object already cached under this key is reused, so callers share one
                    // instance per configuration instead of getting a new copy from each read.
                    var dbObject = FindCachedObjectById( typeof(DbRvcConfiguration), cacheProperty, primKey ) as DbRvcConfiguration;
                    if( dbObject != null )
                    {
                        result.Add( dbObject );
                        continue;
                    }
                    else
                    {
                        REVENUE_CENTER rawRow = new REVENUE_CENTER( dataSet, row );
                        dbObject = DbRvcConfiguration.Create( this, rawRow.RevCtrID, rawRow );
                        result.Add( dbObject );
                        // Newly built objects are cached under the same property and key, so a
                        // later list read reuses them. For example, with 3 rows of which 1 is
                        // cached, 2 objects are created and all 3 are returned in row order.
                        AddCachedObjectById( typeof(DbRvcConfiguration), cacheProperty, primKey, dbObject );
                    }
                }

                ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                // After a failure the objects built so far are returned; the early return skips
                // SetCacheComplete, so the next call queries again.
                ProcessOperationException( dataStoreResult, ex );
                return result;
            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }

            // Reached only when the read did not throw; marking the partition complete lets later
            // calls take the cached-list path.
            SetCacheComplete( typeof(DbRvcConfiguration), cacheProperty );
            return result;
        }


        /// <summary>
        /// PosCore.DataStore.ORDER_TYPE_PARAMETER.ReadOrderTypeParameterByHierAndIndex
        /// </summary>
        public DbOrderTypeParameter ReadOrderTypeParameterByHierAndIndex ( DbKey.HierStrucID   hierStrucId, Int32   ordTypeIndex )
        {
            // An installed interceptor answers the lookup by hierarchy and index and skips
            // everything below.
            if( ReadOrderTypeParameterByHierAndIndexInterceptor != null )
                return ReadOrderTypeParameterByHierAndIndexInterceptor( hierStrucId, ordTypeIndex );


            // Lookups by hierarchy and index are keyed by a string inside cache property 0 rather
            // than by record id.
            Int32 cacheProperty = 0;

            // The cache key joins the hierarchy ID and the order type index.
            String cacheKey = (Int64) hierStrucId + "_" + ordTypeIndex;
            // For hierarchy ID 1001 and order type index 3 the key is "1001_3"; a hit returns
            // without a query.
            DbOrderTypeParameter retVal = FindCachedObjectByKey( typeof(DbOrderTypeParameter), cacheProperty, cacheKey ) as DbOrderTypeParameter;
            if( retVal != null )
                return retVal;

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbOrderTypeParameter;
            dataStoreResult.Function = "ReadOrderTypeParameterByHierAndIndex";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // Both arguments are logged as Int64, and the filter requires HierStrucID (Int64) and
            // OrdTypeIndex (Int32) to match together.
            dataStoreResult.Arguments.Add("hierStrucId"      , (Int64) hierStrucId);            dataStoreResult.Arguments.Add("ordTypeIndex"      , (Int64) ordTypeIndex);            filter.Add("HierStrucID"      , TypeCode.Int64, (Int64) hierStrucId);            filter.Add("OrdTypeIndex"      , TypeCode.Int32, (Int32) ordTypeIndex);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect(
                        DbStrings.Table_ORDER_TYPE_PARAMETER,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord(
                        DbStrings.Table_ORDER_TYPE_PARAMETER,
                        filter
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_ORDER_TYPE_PARAMETER);
                // Only the first matching row becomes the returned object.
                if ( dataSet.Rows > 0 )
                {
                    ORDER_TYPE_PARAMETER row = new ORDER_TYPE_PARAMETER( dataSet, 0 );
                    // The object is created and cached under the key the lookup above uses.
                    retVal = DbOrderTypeParameter.Create( this, row.OrdTypParamID, row );
                    AddCachedObjectByKey( typeof(DbOrderTypeParameter), cacheProperty, cacheKey, retVal );
                }


                // No matching row leaves retVal null and reports ObjectNotFound for the
                // ORDER_TYPE_PARAMETER file type.
                if ( retVal == null )
                    ProcessOperationFailure( dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_TYPE_PARAMETER );

                else
                    ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                // The exception is reported but not rethrown, so the caller gets null unless the
                // object was created before the throw.
                ProcessOperationException( dataStoreResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }
            return retVal;
        }

        /// <summary>
        /// PosCore.DataStore.ORDER_TYPE_PARAMETER.ReadAllOrderTypeParameters
        /// </summary>
        public List<DbOrderTypeParameter>  ReadAllOrderTypeParameters ( Int32   revCtrID )
        {
            if( ReadAllOrderTypeParametersInterceptor != null )
                return ReadAllOrderTypeParametersInterceptor( revCtrID );


            // The revCtrID is the cache property, so each revenue center keeps its own cached list
            // of order type parameters.
            Int32 cacheProperty = revCtrID;

            List<DbRecordBase> cachedList = ReadAllRecords( typeof(DbOrderTypeParameter), cacheProperty );
            if( cachedList != null )
            {
                List<DbOrderTypeParameter> resultListHc = new List<DbOrderTypeParameter>(cachedList.Count);
                foreach( DbOrderTypeParameter obj in cachedList )
                    resultListHc.Add( obj );
                return resultListHc;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbOrderTypeParameter;
            dataStoreResult.Function = "ReadAllOrderTypeParameters";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // The revCtrID is turned into a hierarchy structure ID by RevCtrID_To_HierStrucID, and
            // OrdTypeIndex is placed in the property list passed with it to the read; the filter
            // itself stays empty.
            dataStoreResult.Arguments.Add("revCtrID"      , (Int64) revCtrID);            long HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);            filterProperties.Add( "OrdTypeIndex" );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            var result = new List<DbOrderTypeParameter>();
            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    // Unlike the single-record reads, this read takes the hierarchy ID and the
                    // property list in addition to the filter.
                    dataSet = m_DbDataStore.ReadRecordsDirect(
                        DbStrings.Table_ORDER_TYPE_PARAMETER,
                        HierStrucID, filter, filterProperties
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadRecords(
                        DbStrings.Table_ORDER_TYPE_PARAMETER,
                        HierStrucID, filter, filterProperties
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_ORDER_TYPE_PARAMETER);
                // Rows are keyed by OrdTypParamID, the column used both to find cached objects and
                // to create new ones.
                int index_ORDER_TYPE_PARAMETER_OrdTypParamID = dataSet.GetColIndexByName(  "OrdTypParamID" );

                for ( int row = 0; row < dataSet.Rows; row++ )
                {
                    Int64 primKey  = dataSet.GetInt64( row, index_ORDER_TYPE_PARAMETER_OrdTypParamID );

                    // A cached object for this key in the revCtrID partition is reused instead of
                    // being rebuilt from the row.
                    var dbObject = FindCachedObjectById( typeof(DbOrderTypeParameter), cacheProperty, primKey ) as DbOrderTypeParameter;
                    if( dbObject != null )
                    {
                        result.Add( dbObject );
                        continue;
                    }
                    else
                    {
                        ORDER_TYPE_PARAMETER rawRow = new ORDER_TYPE_PARAMETER( dataSet, row );
                        dbObject = DbOrderTypeParameter.Create( this, rawRow.OrdTypParamID, rawRow );
                        result.Add( dbObject );
                        // New objects go into the revCtrID partition under their OrdTypParamID, so
                        // the next list read for the same revenue center reuses them.
                        AddCachedObjectById( typeof(DbOrderTypeParameter), cacheProperty, primKey, dbObject );
                    }
                }

                ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                ProcessOperationException( dataStoreResult, ex );
                // A failed read returns the partial list and skips SetCacheComplete, so the
                // partition is read again next time.
                return result;

            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }

            // Only a read that did not throw marks this revCtrID partition complete for order type
            // parameters.
            SetCacheComplete( typeof(DbOrderTypeParameter), cacheProperty );
            return result;
        }


        /// <summary>
        /// PosCore.DataStore.ORDER_DEVICE.ReadOrderDeviceListUnsorted
        /// </summary>
        public List<DbOrderDevice>  ReadOrderDeviceListUnsorted ( Int32   revCtrID )
        {
            if( ReadOrderDeviceListUnsortedInterceptor != null )
                return ReadOrderDeviceListUnsortedInterceptor( revCtrID );


            // The revCtrID selects the cache partition, so order device lists are cached
            // separately per revenue center.
            Int32 cacheProperty = revCtrID;

            List<DbRecordBase> cachedList = ReadAllRecords( typeof(DbOrderDevice), cacheProperty );
            if( cachedList != null )
            {
                // A cache hit is copied into a new typed list with one cast per entry.
                List<DbOrderDevice> resultListHc = new List<DbOrderDevice>(cachedList.Count);
                foreach( DbOrderDevice obj in cachedList )
                    resultListHc.Add( obj );
                return resultListHc;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbOrderDevice;
            dataStoreResult.Function = "ReadOrderDeviceListUnsorted";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // The revCtrID is mapped to a hierarchy structure ID for the read; no filter
            // conditions or properties are added, so the read is narrowed only by that hierarchy
            // ID.
            dataStoreResult.Arguments.Add("revCtrID"      , (Int64) revCtrID);            long HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            var result = new List<DbOrderDevice>();
            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    // The hierarchy ID, the empty filter and the empty property list are passed to
                    // both read variants alike.
                    dataSet = m_DbDataStore.ReadRecordsDirect(
                        DbStrings.Table_ORDER_DEVICE,
                        HierStrucID, filter, filterProperties
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadRecords(
                        DbStrings.Table_ORDER_DEVICE,
                        HierStrucID, filter, filterProperties
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_ORDER_DEVICE);
                // OrderDeviceID is the key column used to match rows against cached devices.
                int index_ORDER_DEVICE_OrderDeviceID = dataSet.GetColIndexByName(  "OrderDeviceID" );

                for ( int row = 0; row < dataSet.Rows; row++ )
                {
                    Int64 primKey  = dataSet.GetInt64( row, index_ORDER_DEVICE_OrderDeviceID );

                    // Cached devices are looked up in the revCtrID partition by the Int64 key from
                    // this row.
                    var dbObject = FindCachedObjectById( typeof(DbOrderDevice), cacheProperty, primKey ) as DbOrderDevice;
                    if( dbObject != null )
                    {
                        result.Add( dbObject );
                        continue;
                    }
                    else
                    {
                        ORDER_DEVICE rawRow = new ORDER_DEVICE( dataSet, row );
                        dbObject = DbOrderDevice.Create( this, rawRow.OrderDeviceID, rawRow );
                        result.Add( dbObject );
                        // New devices are cached by OrderDeviceID in the revCtrID partition, which
                        // is where ReadOrderDeviceByID looks for them too.
                        AddCachedObjectById( typeof(DbOrderDevice), cacheProperty, primKey, dbObject );
                    }
                }

                ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                ProcessOperationException( dataStoreResult, ex );
                // On failure the devices built so far are returned without marking the partition
                // complete.
                return result;

            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }

            // Marks the device list for this revCtrID complete, so later calls take the
            // cached-list path.
            SetCacheComplete( typeof(DbOrderDevice), cacheProperty );
            return result;
        }

        /// <summary>
        /// PosCore.DataStore.ORDER_DEVICE.ReadOrderDeviceByID
        /// </summary>
        public DbOrderDevice ReadOrderDeviceByID ( Int32   revCtrID, DbKey.OrderDeviceID   orderDeviceID )
        {
            if( ReadOrderDeviceByIDInterceptor != null )
                return ReadOrderDeviceByIDInterceptor( 0, orderDeviceID );


            // The revCtrID only selects the cache partition; the device id is the key within it.
            DbOrderDevice retVal = FindCachedObjectById( typeof(DbOrderDevice), revCtrID, (Int32) orderDeviceID ) as DbOrderDevice;
            if( retVal != null )
                return retVal;

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbOrderDevice;
            dataStoreResult.Function = "ReadOrderDeviceByID";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // Only the device id is recorded and filtered on; the revCtrID plays no part in the
            // query itself.
            dataStoreResult.Arguments.Add("orderDeviceID"      , (Int64) orderDeviceID);
            filter.Add("OrderDeviceID"      , TypeCode.Int32, (Int32) orderDeviceID);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect(
                        DbStrings.Table_ORDER_DEVICE,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord(
                        DbStrings.Table_ORDER_DEVICE,
                        filter
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_ORDER_DEVICE);
                // Only the first returned row is turned into a device.
                if ( dataSet.Rows > 0 )
                {
                    ORDER_DEVICE row = new ORDER_DEVICE( dataSet, 0 );
                    retVal = DbOrderDevice.Create( this, row.OrderDeviceID, row );
                    // The device is cached in the revCtrID partition under the row's
                    // OrderDeviceID, the same partition and key the list read for that revCtrID
                    // uses.
                    AddCachedObjectById( typeof(DbOrderDevice), revCtrID, row.OrderDeviceID, retVal );
                }


                // An empty result is reported as ObjectNotFound for the ORDER_DEVICE file type and
                // null is returned.
                if ( retVal == null )
                    ProcessOperationFailure( dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_DEVICE );

                else
                    ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                ProcessOperationException( dataStoreResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }
            return retVal;
        }

        /// <summary>
        /// PosCore.DataStore.ORDER_DEVICE.ReadOrderDeviceByHierAndIndex
        /// </summary>
        public DbOrderDevice ReadOrderDeviceByHierAndIndex ( DbKey.HierStrucID   hierStrucId, Int16   ordDvcIndex )
        {
            // An installed interceptor answers the lookup by hierarchy and device index and skips
            // the cache and the query.
            if( ReadOrderDeviceByHierAndIndexInterceptor != null )
                return ReadOrderDeviceByHierAndIndexInterceptor( hierStrucId, ordDvcIndex );


            // Lookups by hierarchy and device index use string keys within cache property 0.
            Int32 cacheProperty = 0;

            // The cache key joins the hierarchy ID and the device index.
            String cacheKey = (Int64) hierStrucId + "_" + ordDvcIndex;
            // For hierarchy ID 1001 and device index 2 the key is "1001_2"; a hit returns at once.
            DbOrderDevice retVal = FindCachedObjectByKey( typeof(DbOrderDevice), cacheProperty, cacheKey ) as DbOrderDevice;
            if( retVal != null )
                return retVal;

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbOrderDevice;
            dataStoreResult.Function = "ReadOrderDeviceByHierAndIndex";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // The filter requires HierStrucID (Int64) and OrdDvcIndex (Int16) to match together;
            // both arguments are logged widened to Int64.
            dataStoreResult.Arguments.Add("hierStrucId"      , (Int64) hierStrucId);            dataStoreResult.Arguments.Add("ordDvcIndex"      , (Int64) ordDvcIndex);            filter.Add("HierStrucID"      , TypeCode.Int64, (Int64) hierStrucId);            filter.Add("OrdDvcIndex"      , TypeCode.Int16, (Int16) ordDvcIndex);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect(
                        DbStrings.Table_ORDER_DEVICE,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord(
                        DbStrings.Table_ORDER_DEVICE,
                        filter
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_ORDER_DEVICE);
                // Only the first matching row becomes the returned device.
                if ( dataSet.Rows > 0 )
                {
                    ORDER_DEVICE row = new ORDER_DEVICE( dataSet, 0 );
                    retVal = DbOrderDevice.Create( this, row.OrderDeviceID, row );
                    // The device is cached under cache property 0 and the key the lookup above uses.
                    AddCachedObjectByKey( typeof(DbOrderDevice), cacheProperty, cacheKey, retVal );
                }


                // No matching row leaves retVal null and is reported as ObjectNotFound.
                if ( retVal == null )
                    ProcessOperationFailure( dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_DEVICE );

                else
                    ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                // The exception is reported but not rethrown, so the caller gets null unless the
                // device was built before the throw.
                ProcessOperationException( dataStoreResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }
            return retVal;
        }


        /// <summary>
        /// PosCore.DataStore.KDS_ORDER_DEVICE_PARAMETERS.ReadKdsOrderDeviceList
        /// </summary>
        public List<DbKdsOrderDevice>  ReadKdsOrderDeviceList ( Int32   revCtrID )
        {
            if( ReadKdsOrderDeviceListInterceptor != null )
                return ReadKdsOrderDeviceListInterceptor( revCtrID );


            // The revCtrID is the cache property, giving each revenue center its own cached list
            // of KDS order device parameters.
            Int32 cacheProperty = revCtrID;

            List<DbRecordBase> cachedList = ReadAllRecords( typeof(DbKdsOrderDevice), cacheProperty );
            if( cachedList != null )
            {
                List<DbKdsOrderDevice> resultListHc = new List<DbKdsOrderDevice>(cachedList.Count);
                foreach( DbKdsOrderDevice obj in cachedList )
                    resultListHc.Add( obj );
                return resultListHc;
            }

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbKdsOrderDevice;
            dataStoreResult.Function = "ReadKdsOrderDeviceList";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            // The revCtrID is converted to a hierarchy structure ID, which is the only thing the
            // read below is narrowed by.
            dataStoreResult.Arguments.Add("revCtrID"      , (Int64) revCtrID);            long HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            var result = new List<DbKdsOrderDevice>();
            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    // The KDS parameters table is read by hierarchy ID with the empty filter and
                    // property list.
                    dataSet = m_DbDataStore.ReadRecordsDirect(
                        DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS,
                        HierStrucID, filter, filterProperties
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadRecords(
                        DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS,
                        HierStrucID, filter, filterProperties
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS);
                // KdsOrderDeviceParamsID is the key column for cache lookups and object creation.
                int index_KDS_ORDER_DEVICE_PARAMETERS_KdsOrderDeviceParamsID = dataSet.GetColIndexByName(  "KdsOrderDeviceParamsID" );

                for ( int row = 0; row < dataSet.Rows; row++ )
                {
                    Int64 primKey  = dataSet.GetInt64( row, index_KDS_ORDER_DEVICE_PARAMETERS_KdsOrderDeviceParamsID );

                    // A cached KDS device for this key in the revCtrID partition is reused instead
                    // of being rebuilt.
                    var dbObject = FindCachedObjectById( typeof(DbKdsOrderDevice), cacheProperty, primKey ) as DbKdsOrderDevice;
                    if( dbObject != null )
                    {
                        result.Add( dbObject );
                        continue;
                    }
                    else
                    {
                        KDS_ORDER_DEVICE_PARAMETERS rawRow = new KDS_ORDER_DEVICE_PARAMETERS( dataSet, row );
                        dbObject = DbKdsOrderDevice.Create( this, rawRow.KdsOrderDeviceParamsID, rawRow );
                        result.Add( dbObject );
                        // New objects are cached in the revCtrID partition under their
                        // KdsOrderDeviceParamsID, where ReadKdsOrderDeviceByID looks them up.
                        AddCachedObjectById( typeof(DbKdsOrderDevice), cacheProperty, primKey, dbObject );
                    }
                }

                ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                ProcessOperationException( dataStoreResult, ex );
                // A failed read returns the partial list and leaves the partition incomplete, so
                // the next call queries again.
                return result;

            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }

            // Only a read that did not throw marks this revCtrID partition complete.
            SetCacheComplete( typeof(DbKdsOrderDevice), cacheProperty );
            return result;
        }

        /// <summary>
        /// PosCore.DataStore.KDS_ORDER_DEVICE_PARAMETERS.ReadKdsOrderDeviceByID
        /// </summary>
        public DbKdsOrderDevice ReadKdsOrderDeviceByID ( Int32   revCtrID, DbKey.KdsOrderDeviceParamsID   kdsOrderDeviceParamsID )
        {
            if( ReadKdsOrderDeviceByIDInterceptor != null )
                return ReadKdsOrderDeviceByIDInterceptor( 0, kdsOrderDeviceParamsID );


            // Unlike ReadOrderDeviceByID, the id is used at full Int64 width for the lookup within
            // the revCtrID partition.
            DbKdsOrderDevice retVal = FindCachedObjectById( typeof(DbKdsOrderDevice), revCtrID, (Int64) kdsOrderDeviceParamsID ) as DbKdsOrderDevice;
            if( retVal != null )
                return retVal;

            DataStoreResult dataStoreResult = AllocateResult();
            dataStoreResult.DbRecordType = DbRecordType.DbKdsOrderDevice;
            dataStoreResult.Function = "ReadKdsOrderDeviceByID";

            DataStoreFilter filter = new DataStoreFilter();

            var filterProperties = new List<string>();


            dataStoreResult.Arguments.Add("kdsOrderDeviceParamsID"      , (Int64) kdsOrderDeviceParamsID);
            // The query is filtered on the KDS parameters id alone, as Int64; the revCtrID is not
            // part of it.
            filter.Add("KdsOrderDeviceParamsID"      , TypeCode.Int64, (Int64) kdsOrderDeviceParamsID);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dataStoreResult );
            }

            try
            {
                BinaryDataSet dataSet = null;
                if ( _LiveDatabaseReads )
                {
                    dataSet = m_DbDataStore.ReadOneRecordDirect(
                        DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS,
                        filter
                        );
                }

                else
                {
                    dataSet = m_DbDataStore.ReadOneRecord(
                        DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS,
                        filter
                        );
                }

                if ( dataSet == null )
                    dataSet = m_DbDataStore.EmptyBDS(DbStrings.Table_KDS_ORDER_DEVICE_PARAMETERS);
                // Only the first returned row is turned into a KDS device.
                if ( dataSet.Rows > 0 )
                {
                    KDS_ORDER_DEVICE_PARAMETERS row = new KDS_ORDER_DEVICE_PARAMETERS( dataSet, 0 );
                    retVal = DbKdsOrderDevice.Create( this, row.KdsOrderDeviceParamsID, row );
                    // The object is cached in the revCtrID partition under its own id, where the
                    // list read for the same revCtrID would find it.
                    AddCachedObjectById( typeof(DbKdsOrderDevice), revCtrID, row.KdsOrderDeviceParamsID, retVal );
                }


                // An empty result is reported as ObjectNotFound for the
                // KDS_ORDER_DEVICE_PARAMETERS file type.
                if ( retVal == null )
                    ProcessOperationFailure( dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_ORDER_DEVICE_PARAMETERS );

                else
                    ProcessOperationSuccess();
            }
            catch( Exception ex )
            {
                ProcessOperationException( dataStoreResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dataStoreResult );
            }
            // Null is returned when nothing was found, or when the read threw before the object
            // was built.
            return retVal;
        }
    }
}
