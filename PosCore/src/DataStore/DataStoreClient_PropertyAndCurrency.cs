/*
 * Reads property, currency, currency instance and currency conversion records for the data store
 * client and returns them as typed Db objects built from raw table rows. Each public read first
 * hands the call to its interceptor delegate if one is set. Otherwise it checks a per-type cache
 * and, only on a miss, allocates a result, builds a filter, and reads the named table through
 * either the direct or the normal read path, chosen by _LiveDatabaseReads. It then wraps the first
 * row, or every row, in a Db object and adds it to the cache. Every uncached read ends through
 * ProcessOperationSuccess, ProcessOperationFailure or ProcessOperationException, followed by
 * ProcessOperationComplete in a finally block. The ReadAll methods mark their type's cache
 * complete so that later calls can be answered from it.
 */
using System;
using System.Collections.Generic;
using Elmetor.Portability.Independent;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
namespace Elmetor.PosCore.DataStore
{
  public partial class DataStoreClient
  {
    /// <summary>
    /// Returns the property for the given ID from the interceptor, the slot-0 cache, or a one-row
    /// read of PROPERTY filtered on PropertyID. The result is null when no row matches, and also
    /// when the read throws before an object is created.
    /// </summary>
    public DbProperty ReadPropertyByID(int propertyID)
    {
      // An installed interceptor replaces the whole read. Its return value goes straight back to
      // the caller with no cache lookup, logging or result bookkeeping.
      if (ReadPropertyByIDInterceptor != null)
        return ReadPropertyByIDInterceptor(propertyID);
      // Lookups by ID in this client use cache slot 0, so a property cached here is found again by
      // any later call with the same ID.
      int cacheIndex0 = 0;
      var dbPropertyByID = FindCachedObjectById(typeof(DbProperty), cacheIndex0, propertyID) as DbProperty;
      if (dbPropertyByID != null)
        return dbPropertyByID;
			// The result object carries the record type, function name and arguments, so that the
			// logger and the ProcessOperation handlers can report which call ran and with what
			// input.
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbProperty;
                        dsResult.Function = "ReadPropertyByID";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            // The argument goes into the result under its parameter name for logging. The filter
            // uses the table's column name PropertyID, typed as Int32.
            dsResult.Arguments.Add("propertyID", propertyID);
			filter.Add("PropertyID", TypeCode.Int32, propertyID);
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				// _LiveDatabaseReads selects ReadOneRecordDirect instead of ReadOneRecord. Both
				// take the same table name and filter, so only the read path differs.
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("PROPERTY", filter);
				else
					bds = m_DbDataStore.ReadOneRecord("PROPERTY", filter);
				// A null data set is replaced by an empty one for the same table. The Rows check
				// below then covers both the null case and the no-match case.
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("PROPERTY");
				}
				// Only row 0 is used. The cache key comes from the record's own PropertyID column
				// rather than from the argument.
				if (bds.Rows > 0)
				{
					var rawRecProperty = new PROPERTY(bds, 0);
					dbPropertyByID = DbProperty.Create(this, rawRecProperty.PropertyID, rawRecProperty);
					AddCachedObjectById(typeof(DbProperty), cacheIndex0, rawRecProperty.PropertyID, dbPropertyByID);
				}

				// When no row was found the object is still null, and the call is reported as
				// ObjectNotFound with the PROPERTY file type.
				if (dbPropertyByID == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PROPERTY);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				// Runs after success, not-found and exception alike, once the status for this call
				// has been set.
				ProcessOperationComplete(dsResult);
			}
	    return dbPropertyByID;
    }
    /// <summary>
    /// Takes no argument. The cache key is the property's hierarchy ID from Property_HierStrucID,
    /// so slot 0 holds one parameter object per hierarchy ID.
    /// </summary>
    public DbPropertyParameter ReadPropertyParameter()
    {
      if (ReadPropertyParameterInterceptor != null)
        return ReadPropertyParameterInterceptor();
      int cacheIndex0 = 0;
      var hierStrucID = Property_HierStrucID();
      var dbPropertyParameter = FindCachedObjectById(typeof(DbPropertyParameter), cacheIndex0, hierStrucID) as DbPropertyParameter;
      if (dbPropertyParameter != null)
        return dbPropertyParameter;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbPropertyParameter;
                        dsResult.Function = "ReadPropertyParameter";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
			// No table is read in this method. The object is created from this client and the
			// hierarchy ID with a null raw record, then cached so that the next call returns it
			// from the cache.
			dbPropertyParameter = DbPropertyParameter.Create(this, hierStrucID, null);
				AddCachedObjectById(typeof(DbPropertyParameter), cacheIndex0, hierStrucID, dbPropertyParameter);

				ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbPropertyParameter;
    }
    /// <summary>
    /// Follows the same steps as ReadPropertyParameter for the descriptor type: it is keyed by the
    /// property hierarchy ID and created with a null raw record.
    /// </summary>
    public DbPropertyDescriptor ReadPropertyDescriptors()
    {
      if (ReadPropertyDescriptorsInterceptor != null)
        return ReadPropertyDescriptorsInterceptor();
      int cacheIndex0 = 0;
      var hierStrucID = Property_HierStrucID();
      var dbPropertyDescriptor = FindCachedObjectById(typeof(DbPropertyDescriptor), cacheIndex0, hierStrucID) as DbPropertyDescriptor;
      if (dbPropertyDescriptor != null)
        return dbPropertyDescriptor;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbPropertyDescriptor;
                        dsResult.Function = "ReadPropertyDescriptors";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
			// Created without a table read here and cached under the hierarchy ID. If Create
			// throws, nothing is cached and the method returns null.
			dbPropertyDescriptor = DbPropertyDescriptor.Create(this, hierStrucID, null);
				AddCachedObjectById(typeof(DbPropertyDescriptor), cacheIndex0, hierStrucID, dbPropertyDescriptor);

				ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbPropertyDescriptor;
    }
    /// <summary>
    /// The CurrencyID argument is cast to int and used the same way in the cache key, the logged
    /// arguments and the CurrencyID filter on the CURRENCY table.
    /// </summary>
    public DbCurrency ReadCurrencyByID(CurrencyID currencyID)
    {
      if (ReadCurrencyByIDInterceptor != null)
        return ReadCurrencyByIDInterceptor(currencyID);
      int cacheIndex0 = 0;
      var dbCurrencyByID = FindCachedObjectById(typeof(DbCurrency), cacheIndex0, (int)currencyID) as DbCurrency;
      if (dbCurrencyByID != null)
        return dbCurrencyByID;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrency;
                        dsResult.Function = "ReadCurrencyByID";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("currencyID", (int)currencyID);
			filter.Add("CurrencyID", TypeCode.Int32, (int)currencyID);
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY", filter);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY", filter);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrency = new CURRENCY(bds, 0);
					// The Db object and its cache entry both use the CurrencyID read from the row,
					// which is the ID that ReadCurrencyByID and ReadAllCurrency search for.
					dbCurrencyByID = DbCurrency.Create(this, rawRecCurrency.CurrencyID, rawRecCurrency);
					AddCachedObjectById(typeof(DbCurrency), cacheIndex0, rawRecCurrency.CurrencyID, dbCurrencyByID);
				}

				if (dbCurrencyByID == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyByID;
    }
    /// <summary>
    /// Looks a currency up by object number within the cache slot given by revCtrID. Unlike the
    /// by-ID read, the table read is scoped by a hierarchy ID and passes a field name list.
    /// </summary>
    public DbCurrency ReadCurrencyByNum(int revCtrID, int objectNumber)
    {
      if (ReadCurrencyByNumInterceptor != null)
        return ReadCurrencyByNumInterceptor(revCtrID, objectNumber);
      // An object number of zero returns null before any cache lookup, logging or result
      // allocation, so nothing is recorded for that call.
      if (objectNumber == 0) return null; //Object number does not exist, do not process the request
      // The object-number cache is searched in the revCtrID slot rather than slot 0. Currencies
      // read through ReadCurrencyByID are cached by ID in slot 0 and are not searched here.
      var dbCurrencyByNum = FindCachedObjectByObjectNumber(typeof(DbCurrency), revCtrID, objectNumber) as DbCurrency;
      if (dbCurrencyByNum != null)
        return dbCurrencyByNum;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrency;
                        dsResult.Function = "ReadCurrencyByNum";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("revCtrID", revCtrID);
            dsResult.Arguments.Add("objectNumber", objectNumber);
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			// RevCtrID_To_HierStrucID turns revCtrID into the hierarchy ID passed to the scoped
			// read overloads below.
			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
			// fieldNames lists ObjectNumber and is passed together with the filter to the
			// hierarchy-scoped ReadOneRecord overloads.
			if ("ObjectNumber".Length > 0 )
			  fieldNames.Add("ObjectNumber");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY", hierStrucID, filter, fieldNames);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY", hierStrucID, filter, fieldNames);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrency = new CURRENCY(bds, 0);
					dbCurrencyByNum = DbCurrency.Create(this, rawRecCurrency.CurrencyID, rawRecCurrency);
					// The object is stored by its CurrencyID in the revCtrID slot. That is the
					// same slot the object-number lookup above searches.
					AddCachedObjectById(typeof(DbCurrency), revCtrID, rawRecCurrency.CurrencyID, dbCurrencyByNum);
				}

				if (dbCurrencyByNum == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyByNum;
    }
    /// <summary>
    /// Returns every currency at the property level. When ReadAllRecords returns a collection for
    /// slot 0, the list is built from it and no table read takes place.
    /// </summary>
    public List<DbCurrency> ReadAllCurrency()
    {
      if (ReadAllCurrencyInterceptor != null)
        return ReadAllCurrencyInterceptor();
      int cacheIndex0 = 0;
      var dbCurrencyAllRecords = ReadAllRecords(typeof(DbCurrency), cacheIndex0);
      if (dbCurrencyAllRecords != null)
      {
          // The cached collection is copied into a new typed list, so changes the caller makes to
          // the returned list do not alter the collection ReadAllRecords gave back.
          List<DbCurrency> dbCurrencyList = new List<DbCurrency>(dbCurrencyAllRecords.Count);
             foreach (DbCurrency dbrecord in dbCurrencyAllRecords)
                 dbCurrencyList.Add(dbrecord as DbCurrency);
          return dbCurrencyList;
      }
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrency;
                        dsResult.Function = "ReadAllCurrency";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
                        // The read is scoped to m_PropertyHierStrucID, and no conditions are added
                        // to the filter. The only constraint on which CURRENCY rows come back is
                        // that hierarchy ID.
                        long hierStrucID = m_PropertyHierStrucID;
			if ("ObjectNumber".Length > 0 )
			  fieldNames.Add("ObjectNumber");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

                      var listDbCurrency = new List<DbCurrency>();
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadRecordsDirect("CURRENCY", hierStrucID, filter, fieldNames);
				else
					bds = m_DbDataStore.ReadRecords("CURRENCY", hierStrucID, filter, fieldNames);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY");
				}
				// The CurrencyID column index is looked up once. Each row's ID is then read as
				// Int64 and checked against the slot-0 cache before a new object is built.
				var idColCurrencyID = bds.GetColIndexByName("CurrencyID");
				for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
				{
					var rowCurrencyID = bds.GetInt64(rowIndex, idColCurrencyID);
					var dbCurrencyRow = FindCachedObjectById(typeof(DbCurrency), cacheIndex0, rowCurrencyID) as DbCurrency;
					// A currency already cached, for example by ReadCurrencyByID, is reused as the
					// same instance. For rows with IDs 5 and 7 where 5 is cached, the list holds
					// the cached 5 and a new 7, in row order.
					if (dbCurrencyRow == null)//not in cache; add to list and cache
					{
						var rawRecCurrency = new CURRENCY(bds, rowIndex);
						dbCurrencyRow = DbCurrency.Create(this, rawRecCurrency.CurrencyID, rawRecCurrency);
						listDbCurrency.Add(dbCurrencyRow);
						// New objects are cached by ID in slot 0, so later ReadCurrencyByID calls
						// for these IDs return them without a table read.
						AddCachedObjectById(typeof(DbCurrency), cacheIndex0, rowCurrencyID, dbCurrencyRow);
					}
				else //found in cache, just add to return list
					{
						listDbCurrency.Add(dbCurrencyRow);
					}
				}
				ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
				// When an exception occurs, the objects built from rows before the failing one are
				// returned. The finally block still runs, and SetCacheComplete below is skipped.
				return listDbCurrency;
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
		// Runs after the try block, so the cache for slot 0 is marked complete when the read
		// succeeded or found nothing (not when it threw); the next call then returns from the cache.
		SetCacheComplete(typeof(DbCurrency), cacheIndex0);
		return listDbCurrency;
    }
    /// <summary>
    /// Reads one CURRENCY_INSTANCE row by CurrInstID with an unscoped filter-only read, and caches
    /// it by that ID in slot 0.
    /// </summary>
    public DbCurrencyInstance ReadCurrencyInstanceByID(CurrInstID currInstID)
    {
      if (ReadCurrencyInstanceByIDInterceptor != null)
        return ReadCurrencyInstanceByIDInterceptor(currInstID);
      int cacheIndex0 = 0;
      var dbCurrencyInstanceByID = FindCachedObjectById(typeof(DbCurrencyInstance), cacheIndex0, (int)currInstID) as DbCurrencyInstance;
      if (dbCurrencyInstanceByID != null)
        return dbCurrencyInstanceByID;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyInstance;
                        dsResult.Function = "ReadCurrencyInstanceByID";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("currInstID", (int)currInstID);
			filter.Add("CurrInstID", TypeCode.Int32, (int)currInstID);
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", filter);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", filter);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrencyInstance = new CURRENCY_INSTANCE(bds, 0);
					// Both the Db object and its cache entry use the CurrInstID read from the row.
					// ReadAllCurrencyInstances checks for objects under that same ID.
					dbCurrencyInstanceByID = DbCurrencyInstance.Create(this, rawRecCurrencyInstance.CurrInstID, rawRecCurrencyInstance);
					AddCachedObjectById(typeof(DbCurrencyInstance), cacheIndex0, rawRecCurrencyInstance.CurrInstID, dbCurrencyInstanceByID);
				}

				if (dbCurrencyInstanceByID == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY_INSTANCE);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyInstanceByID;
    }
    /// <summary>
    /// Reads a currency instance by its index within the site hierarchy. The cache lookup and the
    /// record read are keyed by the index, not by the CurrInstID the by-id read uses.
    /// </summary>
    public DbCurrencyInstance ReadCurrencyInstanceByIndex(int currInstIndex)
    {
      if (ReadCurrencyInstanceByIndexInterceptor != null)
        return ReadCurrencyInstanceByIndexInterceptor(currInstIndex);
      int cacheIndex0 = 0;
      // Index lookups use a string key, not a numeric ID. For example, index 3 gives the key
      // CurrInstIndex_3, which is searched with FindCachedObjectByKey in slot 0.
      string cacheKey = "CurrInstIndex_" + currInstIndex;
      var dbCurrencyInstanceByIndex = FindCachedObjectByKey(typeof(DbCurrencyInstance), cacheIndex0, cacheKey) as DbCurrencyInstance;
      if (dbCurrencyInstanceByIndex != null)
        return dbCurrencyInstanceByIndex;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyInstance;
                        dsResult.Function = "ReadCurrencyInstanceByIndex";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("currInstIndex", currInstIndex);
			// The filter matches the CurrInstIndex column. The read is scoped to the
			// property-level hierarchy ID with CurrInstIndex as the field name.
			filter.Add("CurrInstIndex", TypeCode.Int32, currInstIndex);
                        long hierStrucID = m_PropertyHierStrucID;
			if ("CurrInstIndex".Length > 0 )
			  fieldNames.Add("CurrInstIndex");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrencyInstance = new CURRENCY_INSTANCE(bds, 0);
					dbCurrencyInstanceByIndex = DbCurrencyInstance.Create(this, rawRecCurrencyInstance.CurrInstID, rawRecCurrencyInstance);
					// The instance is stored only under the string key built above, not under its
					// CurrInstID, so the next lookup by the same index finds it.
					AddCachedObjectByKey(typeof(DbCurrencyInstance), cacheIndex0, cacheKey, dbCurrencyInstanceByIndex);
				}

				if (dbCurrencyInstanceByIndex == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY_INSTANCE);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyInstanceByIndex;
    }
    /// <summary>
    /// Reads the currency instance that belongs to a currency. The cache is searched with the
    /// currency ID as key, and the record read is stored under the same key.
    /// </summary>
    public DbCurrencyInstance ReadCurrencyInstanceByCurrencyID(CurrencyID currid)
    {
      if (ReadCurrencyInstanceByCurrencyIDInterceptor != null)
        return ReadCurrencyInstanceByCurrencyIDInterceptor(currid);
      int cacheIndex0 = 0;
      // For example, currency 2 gives the key CurrencyID_2. Its prefix differs from the index
      // keys, so a currency ID and an index with the same number map to different cache entries.
      string cacheKey = "CurrencyID_" + (int)currid;
      var dbCurrencyInstanceByCurrencyID = FindCachedObjectByKey(typeof(DbCurrencyInstance), cacheIndex0, cacheKey) as DbCurrencyInstance;
      if (dbCurrencyInstanceByCurrencyID != null)
        return dbCurrencyInstanceByCurrencyID;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyInstance;
                        dsResult.Function = "ReadCurrencyInstanceByCurrencyID";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("currid", (int)currid);
			// The filter matches on CurrencyID. The scoped read receives the property hierarchy ID
			// and CurrInstIndex as its field name list.
			filter.Add("CurrencyID", TypeCode.Int32, (int)currid);
                        long hierStrucID = m_PropertyHierStrucID;
			if ("CurrInstIndex".Length > 0 )
			  fieldNames.Add("CurrInstIndex");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrencyInstance = new CURRENCY_INSTANCE(bds, 0);
					dbCurrencyInstanceByCurrencyID = DbCurrencyInstance.Create(this, rawRecCurrencyInstance.CurrInstID, rawRecCurrencyInstance);
					// Cached under the CurrencyID string key, so a repeated call for the same
					// currency returns this object without reading CURRENCY_INSTANCE again.
					AddCachedObjectByKey(typeof(DbCurrencyInstance), cacheIndex0, cacheKey, dbCurrencyInstanceByCurrencyID);
				}

				if (dbCurrencyInstanceByCurrencyID == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY_INSTANCE);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyInstanceByCurrencyID;
    }
    /// <summary>
    /// Mirrors ReadAllCurrency for CURRENCY_INSTANCE. It serves from ReadAllRecords for slot 0 when
    /// that returns a collection, and otherwise reads every row at the property hierarchy level.
    /// </summary>
    public List<DbCurrencyInstance> ReadAllCurrencyInstances()
    {
      if (ReadAllCurrencyInstancesInterceptor != null)
        return ReadAllCurrencyInstancesInterceptor();
      int cacheIndex0 = 0;
      var dbCurrencyInstanceAllRecords = ReadAllRecords(typeof(DbCurrencyInstance), cacheIndex0);
      if (dbCurrencyInstanceAllRecords != null)
      {
          // The cached collection is copied into a new typed list, so the caller receives its own
          // list.
          List<DbCurrencyInstance> dbCurrencyInstanceList = new List<DbCurrencyInstance>(dbCurrencyInstanceAllRecords.Count);
             foreach (DbCurrencyInstance dbrecord in dbCurrencyInstanceAllRecords)
                 dbCurrencyInstanceList.Add(dbrecord as DbCurrencyInstance);
          return dbCurrencyInstanceList;
      }
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyInstance;
                        dsResult.Function = "ReadAllCurrencyInstances";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
                        long hierStrucID = m_PropertyHierStrucID;
			if ("CurrInstIndex".Length > 0 )
			  fieldNames.Add("CurrInstIndex");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

                      var listDbCurrencyInstance = new List<DbCurrencyInstance>();
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadRecordsDirect("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				else
					bds = m_DbDataStore.ReadRecords("CURRENCY_INSTANCE", hierStrucID, filter, fieldNames);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
				}
				// The CurrInstID column index is found once. Each row's ID is checked in the
				// slot-0 ID cache, which is where ReadCurrencyInstanceByID stores its objects.
				var idColCurrInstID = bds.GetColIndexByName("CurrInstID");
				for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
				{
					var rowCurrInstID = bds.GetInt64(rowIndex, idColCurrInstID);
					var dbCurrencyInstanceRow = FindCachedObjectById(typeof(DbCurrencyInstance), cacheIndex0, rowCurrInstID) as DbCurrencyInstance;
					// Only the ID cache is checked here. Objects stored under the string keys by
					// the index and currency reads are not looked up, so a separate object is
					// created for those rows.
					if (dbCurrencyInstanceRow == null)//not in cache; add to list and cache
					{
						var rawRecCurrencyInstance = new CURRENCY_INSTANCE(bds, rowIndex);
						dbCurrencyInstanceRow = DbCurrencyInstance.Create(this, rawRecCurrencyInstance.CurrInstID, rawRecCurrencyInstance);
						listDbCurrencyInstance.Add(dbCurrencyInstanceRow);
						AddCachedObjectById(typeof(DbCurrencyInstance), cacheIndex0, rowCurrInstID, dbCurrencyInstanceRow);
					}
				else //found in cache, just add to return list
					{
						listDbCurrencyInstance.Add(dbCurrencyInstanceRow);
					}
				}
				ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
				// When an exception occurs, the instances built so far are returned.
				// ProcessOperationComplete still runs in the finally block.
				return listDbCurrencyInstance;
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
		// Marked complete only when the read did not throw, as in ReadAllCurrency.
		SetCacheComplete(typeof(DbCurrencyInstance), cacheIndex0);
		return listDbCurrencyInstance;
    }
    /// <summary>
    /// Takes no argument and reads no table here. The currency parameters object is created for the
    /// property hierarchy ID and cached in slot 0 under that ID.
    /// </summary>
    public DbCurrencyParameters ReadCurrencyParameter()
    {
      if (ReadCurrencyParameterInterceptor != null)
        return ReadCurrencyParameterInterceptor();
      int cacheIndex0 = 0;
      var hierStrucID = Property_HierStrucID();
      var dbCurrencyParameters = FindCachedObjectById(typeof(DbCurrencyParameters), cacheIndex0, hierStrucID) as DbCurrencyParameters;
      if (dbCurrencyParameters != null)
        return dbCurrencyParameters;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyParameters;
                        dsResult.Function = "ReadCurrencyParameter";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
			// Built from this client and the hierarchy ID with a null raw record. If creation
			// throws, the exception goes to ProcessOperationException and the method returns null.
			dbCurrencyParameters = DbCurrencyParameters.Create(this, hierStrucID, null);
				AddCachedObjectById(typeof(DbCurrencyParameters), cacheIndex0, hierStrucID, dbCurrencyParameters);

				ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyParameters;
    }
    /// <summary>
    /// Looks a currency conversion up by object number. A zero object number returns null straight
    /// away, and otherwise the slot-0 object-number cache is checked before a filter-only read of
    /// CURRENCY_CONVERSION.
    /// </summary>
    public DbCurrencyConversion ReadCurrencyConversionByNumber(int objectNumber)
    {
      if (ReadCurrencyConversionByNumberInterceptor != null)
        return ReadCurrencyConversionByNumberInterceptor(objectNumber);
      if (objectNumber == 0) return null; //Object number does not exist, do not process the request
      int cacheIndex0 = 0;
      var dbCurrencyConversionByNumber = FindCachedObjectByObjectNumber(typeof(DbCurrencyConversion), cacheIndex0, objectNumber) as DbCurrencyConversion;
      if (dbCurrencyConversionByNumber != null)
        return dbCurrencyConversionByNumber;
			var dsResult = AllocateResult(); 
                        dsResult.DbRecordType = DataStore.DbRecordType.DbCurrencyConversion;
                        dsResult.Function = "ReadCurrencyConversionByNumber";
			
			var filter = new DataStoreFilter();
			var fieldNames = new List<string>();
            dsResult.Arguments.Add("objectNumber", objectNumber);
			// The filter matches ObjectNumber. The read below takes only the table name and this
			// filter, so the fieldNames list built next is not passed to it.
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			if ("ObjectNumber".Length > 0 )
			  fieldNames.Add("ObjectNumber");
			if ("" .Length > 0 )
			  fieldNames.Add("");
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
					bds = m_DbDataStore.ReadOneRecordDirect("CURRENCY_CONVERSION", filter);
				else
					bds = m_DbDataStore.ReadOneRecord("CURRENCY_CONVERSION", filter);
				if (bds == null)
				{
	                bds = m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
				}
				if (bds.Rows > 0)
				{
					var rawRecCurrencyConversion = new CURRENCY_CONVERSION(bds, 0);
					// The object and its cache entry are keyed by the CurrConvID from the row,
					// while the lookup above searches by object number.
					dbCurrencyConversionByNumber = DbCurrencyConversion.Create(this, rawRecCurrencyConversion.CurrConvID, rawRecCurrencyConversion);
					AddCachedObjectById(typeof(DbCurrencyConversion), cacheIndex0, rawRecCurrencyConversion.CurrConvID, dbCurrencyConversionByNumber);
				}

				if (dbCurrencyConversionByNumber == null)
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY_CONVERSION);
				else
					ProcessOperationSuccess();
			}
			catch (Exception ex)//RecordNotFound and other exceps--should be not found from the interceptors
			{
				ProcessOperationException(dsResult, ex);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}
	    return dbCurrencyConversionByNumber;
    }
  }
}
