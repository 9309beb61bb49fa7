using System;

using System.Collections.Generic;
using Elmetor.EGatewayDefsCommon;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;
using Elmetor.DataStore;
using Elmetor.Misc;

namespace Elmetor.PosCore.DataStore
{
	public partial class DataStoreClient
	{
		public delegate DbRecords.DbCondimentSet ReadCondimentSetByNumInterceptorT(int revCtrID, int objectNumber);
		/// <summary>
		/// Reads the object identified in the 'objectNumber' parameter by a call to the backend data store.
		/// </summary>
		/// <param name="revCtrID">The revision control Object Num associated with the records that we desire to read.</param>
		/// <param name="objectNumber">The Object Num value of the object we desire to access.</param>
		public DbRecords.DbCondimentSet ReadCondimentSetByNum(int revCtrID, int objectNumber)
		{
			// A registered interceptor replaces the whole read. The zero check, the cache and
			// failure reporting are all bypassed, and its return value goes straight to the
			// caller.
			if (ReadCondimentSetByNumInterceptor != null)
			{
				return ReadCondimentSetByNumInterceptor(revCtrID, objectNumber);
			}
			else {
				// Zero is treated as "no object", so it returns null at once. It skips the cache,
				// the store and failure reporting, and it is not logged as ObjectNotFound.
				if (objectNumber == 0) {
					return null;
				}
				// This looks up by object number, but a row read from the store is cached by
				// CondimentSetID. The cache must index entries under both keys for a later number
				// lookup to hit.
				DbRecords.DbCondimentSet cachedObject = FindCachedObjectByObjectNumber(typeof(DbRecords.DbCondimentSet), revCtrID, objectNumber) as DbRecords.DbCondimentSet;
				if (cachedObject != null) {
					return cachedObject;
				}
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbCondimentSet;
				result.Function = "ReadCondimentSetByNum";
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("revCtrID", revCtrID);
				result.Arguments.Add("objectNumber", objectNumber);
				dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
				// The hierarchy structure used for the store read is derived from revCtrID. The
				// property-wide m_PropertyHierStrucID that the other single reads use is not
				// applied here.
				long nonLiveHierStrucID = RevCtrID_To_HierStrucID(revCtrID);
				// The key field list tells the store which column identifies a record. For
				// object-number reads that is ObjectNumber.
				if ("ObjectNumber".Length > 0) {
					keyFields.Add("ObjectNumber");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				// Accessor logging happens before the store call, so a request is logged even when
				// the read later fails.
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							DbRecords.DbCondimentSet dbObject = null;
            try {
              BinaryDataSet objects = null;
              // When _LiveDatabaseReads is set, the read goes to the store directly. Otherwise it
              // goes through the store's regular ReadOneRecord path with the same table,
              // hierarchy, filter and key fields.
              if (_LiveDatabaseReads) {
                objects = m_DbDataStore.ReadOneRecordDirect("CONDIMENT_SET", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                objects = m_DbDataStore.ReadOneRecord("CONDIMENT_SET", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              // A null from the store is turned into an empty data set for the same table, so the
              // row count check below never needs a null test and "nothing returned" is reported
              // as ObjectNotFound.
              if (objects == null) {
                objects = m_DbDataStore.EmptyBDS("CONDIMENT_SET");
              }
              // Only the first row is used. If the store returns more than one match, the others
              // are ignored.
              if (objects.Rows > 0) {
								RawRecords.CONDIMENT_SET rowData = new RawRecords.CONDIMENT_SET(objects, 0);
								dbObject = DbRecords.DbCondimentSet.Create(this, rowData.CondimentSetID, rowData);
								// The cache key is the record's own ID with the caller's revCtrID,
								// so a later ReadCondimentSetByNum with a different revCtrID reads
								// the store again.
								AddCachedObjectById(typeof(DbRecords.DbCondimentSet), revCtrID, rowData.CondimentSetID, dbObject);
              }
              // Not found is reported through ProcessOperationFailure, and the caller still gets
              // null rather than an exception.
              if (dbObject == null) {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,  null, RawFileType.CONDIMENT_SET);
              }
              else
              {
                ProcessOperationSuccess();
              }
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObject;
      }
		}
		public delegate DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByIDInterceptorT(DbRecords.DbKey.MenuItemMasterGroupID menuItemMasterGroupID);
		/// <summary>
		/// Reads the object identified in the 'menuItemMasterGroupID' parameter by a call to the backend data store.
		/// </summary>
		/// <param name="menuItemMasterGroupID">The menuItemMasterGroupID value of the object we desire to access.</param>
		public DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByID(DbRecords.DbKey.MenuItemMasterGroupID menuItemMasterGroupID)
		{
			if (ReadMenuItemMasterGroupByIDInterceptor != null)
			{
				return ReadMenuItemMasterGroupByIDInterceptor(menuItemMasterGroupID);
			}
			else {
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Is this object already in the cache?
				DbRecords.DbMenuItemMasterGroup cachedObject = FindCachedObjectById(typeof(DbRecords.DbMenuItemMasterGroup), revCtrID, (long) menuItemMasterGroupID) as DbRecords.DbMenuItemMasterGroup;
				// Yes return the cached result.
				if (cachedObject != null) {
					return cachedObject;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMasterGroup;
				result.Function = "ReadMenuItemMasterGroupByID";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				// The group ID is widened to long for both the logged argument and the Int64
				// filter. The filter type has to match how the MenuItemMasterGroupID column is
				// stored.
				result.Arguments.Add("menuItemMasterGroupID", (long)menuItemMasterGroupID);
				dataStoreFilter.Add("MenuItemMasterGroupID", System.TypeCode.Int64, (long)menuItemMasterGroupID);
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							DbRecords.DbMenuItemMasterGroup dbObject = null;
            try {
              BinaryDataSet objects = null;
              if (_LiveDatabaseReads) {
                // ID reads pass only the table and the filter, with no hierarchy structure or key
                // fields. The ID alone picks the record.
                objects = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_MASTER_GROUP", dataStoreFilter);
              }
              else
              {
                objects = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER_GROUP", dataStoreFilter);
              }
              if (objects == null) {
                objects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER_GROUP");
              }
              if (objects.Rows > 0) {
								RawRecords.MENU_ITEM_MASTER_GROUP rowData = new RawRecords.MENU_ITEM_MASTER_GROUP(objects, 0);
								dbObject = DbRecords.DbMenuItemMasterGroup.Create(this, rowData.MenuItemMasterGroupID, rowData);
								AddCachedObjectById(typeof(DbRecords.DbMenuItemMasterGroup), revCtrID, rowData.MenuItemMasterGroupID, dbObject);
              }
              if (dbObject == null) {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,  null, RawFileType.MENU_ITEM_MASTER_GROUP);
              }
              else
              {
                ProcessOperationSuccess();
              }
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObject;
      }
		}
		public delegate DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByNumInterceptorT(int objectNumber);
		/// <summary>
		/// Reads the object identified in the 'objectNumber' parameter by a call to the backend data store.
		/// </summary>
		/// <param name="objectNumber">The Object Num value of the object we desire to access.</param>
		public DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByNum(int objectNumber)
		{
			if (ReadMenuItemMasterGroupByNumInterceptor != null)
			{
				return ReadMenuItemMasterGroupByNumInterceptor(objectNumber);
			}
			else {
				// Zero means "no group". Null is returned without a lookup or a failure being
				// recorded.
				if (objectNumber == 0) {
					return null;
				}
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Is this object already in the cache?
				DbRecords.DbMenuItemMasterGroup cachedObject = FindCachedObjectByObjectNumber(typeof(DbRecords.DbMenuItemMasterGroup), revCtrID, objectNumber) as DbRecords.DbMenuItemMasterGroup;
				// Yes return the cached result.
				if (cachedObject != null) {
					return cachedObject;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMasterGroup;
				result.Function = "ReadMenuItemMasterGroupByNum";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("objectNumber", objectNumber);
				dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
				// With no revCtrID parameter, the property-level hierarchy structure is used for
				// the read and revCtrID 0 is used for the cache.
				long nonLiveHierStrucID = m_PropertyHierStrucID;
				if ("ObjectNumber".Length > 0) {
					keyFields.Add("ObjectNumber");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							DbRecords.DbMenuItemMasterGroup dbObject = null;
            try {
              BinaryDataSet objects = null;
              if (_LiveDatabaseReads) {
                objects = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_MASTER_GROUP", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                objects = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER_GROUP", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              if (objects == null) {
                objects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER_GROUP");
              }
              if (objects.Rows > 0) {
								RawRecords.MENU_ITEM_MASTER_GROUP rowData = new RawRecords.MENU_ITEM_MASTER_GROUP(objects, 0);
								dbObject = DbRecords.DbMenuItemMasterGroup.Create(this, rowData.MenuItemMasterGroupID, rowData);
								AddCachedObjectById(typeof(DbRecords.DbMenuItemMasterGroup), revCtrID, rowData.MenuItemMasterGroupID, dbObject);
              }
              if (dbObject == null) {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,  null, RawFileType.MENU_ITEM_MASTER_GROUP);
              }
              else
              {
                ProcessOperationSuccess();
              }
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObject;
      }
		}
		public delegate DbRecords.DbMenuItemMaster ReadMenuItemMasterByIDInterceptorT(DbRecords.DbKey.MenuItemMasterID menuItemMasterID);
		/// <summary>
		/// Reads the object identified in the 'menuItemMasterID' parameter by a call to the backend data store.
		/// </summary>
		/// <param name="menuItemMasterID">The menuItemMasterID value of the object we desire to access.</param>
		public DbRecords.DbMenuItemMaster ReadMenuItemMasterByID(DbRecords.DbKey.MenuItemMasterID menuItemMasterID)
		{
			if (ReadMenuItemMasterByIDInterceptor != null)
			{
				return ReadMenuItemMasterByIDInterceptor(menuItemMasterID);
			}
			else {
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Is this object already in the cache?
				DbRecords.DbMenuItemMaster cachedObject = FindCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, (int) menuItemMasterID) as DbRecords.DbMenuItemMaster;
				// Yes return the cached result.
				if (cachedObject != null) {
					return cachedObject;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMaster;
				result.Function = "ReadMenuItemMasterByID";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("menuItemMasterID", (int)menuItemMasterID);
				dataStoreFilter.Add("MenuItemMasterID", System.TypeCode.Int32, (int)menuItemMasterID);
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							DbRecords.DbMenuItemMaster dbObject = null;
            try {
              BinaryDataSet objects = null;
              if (_LiveDatabaseReads) {
                objects = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_MASTER", dataStoreFilter);
              }
              else
              {
                objects = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER", dataStoreFilter);
              }
              if (objects == null) {
                objects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER");
              }
              if (objects.Rows > 0) {
								RawRecords.MENU_ITEM_MASTER rowData = new RawRecords.MENU_ITEM_MASTER(objects, 0);
								// The record is built and returned, and success or failure is
								// reported the same way as in the other single reads.
								dbObject = DbRecords.DbMenuItemMaster.Create(this, rowData.MenuItemMasterID, rowData);
							}
              if (dbObject == null) {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,  null, RawFileType.MENU_ITEM_MASTER);
              }
              else
              {
                ProcessOperationSuccess();
              }
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObject;
      }
		}
		public delegate DbRecords.DbMenuItemMaster ReadMenuItemMasterByNumInterceptorT(int objectNumber);
		/// <summary>
		/// Reads the object identified in the 'objectNumber' parameter by a call to the backend data store.
		/// </summary>
		/// <param name="objectNumber">The Object Num value of the object we desire to access.</param>
		public DbRecords.DbMenuItemMaster ReadMenuItemMasterByNum(int objectNumber)
		{
			if (ReadMenuItemMasterByNumInterceptor != null)
			{
				return ReadMenuItemMasterByNumInterceptor(objectNumber);
			}
			else {
				// Zero means "no menu item master". Null is returned without a lookup or a failure
				// being recorded.
				if (objectNumber == 0) {
					return null;
				}
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Is this object already in the cache?
				DbRecords.DbMenuItemMaster cachedObject = FindCachedObjectByObjectNumber(typeof(DbRecords.DbMenuItemMaster), revCtrID, objectNumber) as DbRecords.DbMenuItemMaster;
				// Yes return the cached result.
				if (cachedObject != null) {
					return cachedObject;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMaster;
				result.Function = "ReadMenuItemMasterByNum";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("objectNumber", objectNumber);
				dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
				long nonLiveHierStrucID = m_PropertyHierStrucID;
				if ("ObjectNumber".Length > 0) {
					keyFields.Add("ObjectNumber");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							DbRecords.DbMenuItemMaster dbObject = null;
            try {
              BinaryDataSet objects = null;
              if (_LiveDatabaseReads) {
                objects = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                objects = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              if (objects == null) {
                objects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER");
              }
              if (objects.Rows > 0) {
								RawRecords.MENU_ITEM_MASTER rowData = new RawRecords.MENU_ITEM_MASTER(objects, 0);
								dbObject = DbRecords.DbMenuItemMaster.Create(this, rowData.MenuItemMasterID, rowData);
								AddCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, rowData.MenuItemMasterID, dbObject);
              }
              if (dbObject == null) {
                ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,  null, RawFileType.MENU_ITEM_MASTER);
              }
              else
              {
                ProcessOperationSuccess();
              }
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObject;
      }
		}
		public delegate List<DbRecords.DbMenuItemMaster> ReadMenuItemMastersByMasterGroupNumInterceptorT(int masterGrpObjNum);
		/// <summary>
		/// Read all records that have their masterGrpObjNum equal to the value provided in the call.
		/// </summary>
		/// <param name="masterGrpObjNum">The masterGrpObjNum value used to filter the response records.</param>
		public List<DbRecords.DbMenuItemMaster> ReadMenuItemMastersByMasterGroupNum(int masterGrpObjNum)
		{
			if (ReadMenuItemMastersByMasterGroupNumInterceptor != null)
			{
				return ReadMenuItemMastersByMasterGroupNumInterceptor(masterGrpObjNum);
			}
			else {
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Check the local cache for the data being requested.
				Func<DbRecords.DbMenuItemMaster, bool> searchExpression = x => x.MasterGrpObjNum == masterGrpObjNum;
				// Group lookups share the revCtrID 0 cache with the single-record reads, so a
				// record fetched by ID or number is seen here once the cache holds the set.
				List<DbRecords.DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbRecords.DbMenuItemMaster), revCtrID);
				// A non-null list from ReadAllRecords means the whole set is answered from the
				// cache. An empty match list is returned as is, with no fall-back to the store.
				if (cachedObjects != null) {
					List<DbRecords.DbMenuItemMaster> cachedResults = new List<DbRecords.DbMenuItemMaster>();
					foreach (object obj in cachedObjects) {
						DbRecords.DbMenuItemMaster dbItem = obj as DbRecords.DbMenuItemMaster;
					if (dbItem != null && (searchExpression(dbItem)))
						{
							cachedResults.Add(dbItem);
							
						}
					}
					return cachedResults;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMaster;
				result.Function = "ReadMenuItemMastersByMasterGroupNum";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("masterGrpObjNum", masterGrpObjNum);
				// Only rows with a matching MasterGrpObjNum come back. The key fields still name
				// ObjectNumber as the record key.
				dataStoreFilter.Add("MasterGrpObjNum", System.TypeCode.Int32, (int)masterGrpObjNum);
				long nonLiveHierStrucID = m_PropertyHierStrucID;
				if ("ObjectNumber".Length > 0) {
					keyFields.Add("ObjectNumber");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							// The list starts empty rather than null, so on a store error or an
							// empty result the caller gets an empty list.
							List<DbRecords.DbMenuItemMaster> dbObjects = new List<DbRecords.DbMenuItemMaster>();
            try {
              BinaryDataSet bdsObjects = null;
              if (_LiveDatabaseReads) {
                bdsObjects = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                bdsObjects = m_DbDataStore.ReadRecords("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              if (bdsObjects == null) {
                bdsObjects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER");
              }
              // Rows are matched to cache entries by the MenuItemMasterID column rather than by
              // building each row first. A record already cached is reused as the same instance,
              // and only new rows are converted and added.
              int IDColumnIndex = bdsObjects.GetColIndexByName("MenuItemMasterID");
              for (int i = 0; i < bdsObjects.Rows; i++) {
                long ID = bdsObjects.GetInt64(i, IDColumnIndex);
                // Lookup the record by ID in the cache and if present add it to the result set else convert and add to the result set and cache.
                DbRecords.DbMenuItemMaster cachedRecord = FindCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, ID) as DbRecords.DbMenuItemMaster;
                if (cachedRecord != null) {
                  dbObjects.Add(cachedRecord);
                }
                else {
                  RawRecords.MENU_ITEM_MASTER rowData = new RawRecords.MENU_ITEM_MASTER(bdsObjects, i);
				                                  cachedRecord = DbRecords.DbMenuItemMaster.Create(this, rowData.MenuItemMasterID, rowData);
                                            dbObjects.Add(cachedRecord);
                                            AddCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, ID, cachedRecord);
                }
              }
              // Success is reported even when no rows match. Unlike the single-record reads, an
              // empty result is never an ObjectNotFound failure.
              ProcessOperationSuccess();
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						return dbObjects;
      }
		}
		public delegate List<DbRecords.DbMenuItemMaster> ReadAllRawMenuItemMastersInterceptorT();
		/// <summary>
		/// Return records from the Data Store backend.
		/// </summary>
		public List<DbRecords.DbMenuItemMaster> ReadAllRawMenuItemMasters()
		{
			if (ReadAllRawMenuItemMastersInterceptor != null)
			{
				return ReadAllRawMenuItemMastersInterceptor();
			}
			else {
				// Determine the implicit revCtrID that will be used for this response.
				int revCtrID = 0;
				// Check the local cache for the data being requested.
				List<DbRecords.DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbRecords.DbMenuItemMaster), revCtrID);
				if (cachedObjects != null) {
					List<DbRecords.DbMenuItemMaster> cachedResults = new List<DbRecords.DbMenuItemMaster>(cachedObjects.Count);
					// Every entry in the cached list is cast to DbMenuItemMaster here, so the list
					// returned for this type must hold only DbMenuItemMaster records; any other
					// entry would throw before the copy is returned.
					foreach (DbRecords.DbMenuItemMaster obj in cachedObjects) {
						cachedResults.Add(obj);
					}
					return cachedResults;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMaster;
				result.Function = "ReadAllRawMenuItemMasters";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				long nonLiveHierStrucID = m_PropertyHierStrucID;
				if ("ObjectNumber".Length > 0) {
					keyFields.Add("ObjectNumber");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							List<DbRecords.DbMenuItemMaster> dbObjects = new List<DbRecords.DbMenuItemMaster>();
							bool readComplete = false;
            try {
              BinaryDataSet bdsObjects = null;
              if (_LiveDatabaseReads) {
                bdsObjects = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                bdsObjects = m_DbDataStore.ReadRecords("MENU_ITEM_MASTER", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              if (bdsObjects == null) {
                bdsObjects = m_DbDataStore.EmptyBDS("MENU_ITEM_MASTER");
              }
              int IDColumnIndex = bdsObjects.GetColIndexByName("MenuItemMasterID");
              for (int i = 0; i < bdsObjects.Rows; i++) {
                long ID = bdsObjects.GetInt64(i, IDColumnIndex);
                // Lookup the record by ID in the cache and if present add it to the result set else convert and add to the result set and cache.
                DbRecords.DbMenuItemMaster cachedRecord = FindCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, ID) as DbRecords.DbMenuItemMaster;
                if (cachedRecord != null) {
                  dbObjects.Add(cachedRecord);
                }
                else {
                  RawRecords.MENU_ITEM_MASTER rowData = new RawRecords.MENU_ITEM_MASTER(bdsObjects, i);
				                                  cachedRecord = DbRecords.DbMenuItemMaster.Create(this, rowData.MenuItemMasterID, rowData);
                                            dbObjects.Add(cachedRecord);
                                            AddCachedObjectById(typeof(DbRecords.DbMenuItemMaster), revCtrID, ID, cachedRecord);
                }
              }
              readComplete = true;
              ProcessOperationSuccess();
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						// The cache for this type and revCtrID is marked complete only after the
						// full read has run without an exception. Once marked, ReadAllRecords is expected to return the
						// list, and both ReadAllRawMenuItemMasters and
						// ReadMenuItemMastersByMasterGroupNum then answer from the cache without
						// touching the store.
						if (readComplete) {
							SetCacheComplete(typeof(DbRecords.DbMenuItemMaster), revCtrID);
						}
						return dbObjects;
      }
		}
		public delegate List<DbRecords.DbMenuItemMenuLevelEntry> ReadMenuItemMenuLevelEntriesByMiDefInterceptorT(int revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
		/// <summary>
		/// Read all records that have their menuItemDefID equal to the value provided in the call.
		/// </summary>
		/// <param name="revCtrID">The revision control Object Num associated with the records that we desire to read.</param>
		/// <param name="menuItemDefID">The menuItemDefID value used to filter the response records.</param>
		public List<DbRecords.DbMenuItemMenuLevelEntry> ReadMenuItemMenuLevelEntriesByMiDef(int revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID)
		{
			if (ReadMenuItemMenuLevelEntriesByMiDefInterceptor != null)
			{
				return ReadMenuItemMenuLevelEntriesByMiDefInterceptor(revCtrID, menuItemDefID);
			}
			else {
				// Check the local cache for the data being requested.
				Func<DbRecords.DbMenuItemMenuLevelEntry, bool> searchExpression = x => (long)x.MenuItemDefID == (long)menuItemDefID;
				// The cache is keyed by the caller's revCtrID, so entries read under one revision
				// control never answer a request made under another.
				List<DbRecords.DbRecordBase> cachedObjects = ReadAllRecords(typeof(DbRecords.DbMenuItemMenuLevelEntry), revCtrID);
				if (cachedObjects != null) {
					List<DbRecords.DbMenuItemMenuLevelEntry> cachedResults = new List<DbRecords.DbMenuItemMenuLevelEntry>();
					foreach (object obj in cachedObjects) {
						DbRecords.DbMenuItemMenuLevelEntry dbItem = obj as DbRecords.DbMenuItemMenuLevelEntry;
					if (dbItem != null && (searchExpression(dbItem)))
						{
							cachedResults.Add(dbItem);
							
						}
					}
					return cachedResults;
				}
				// Allocate a result object which we will use to track this request.
				DataStoreResult result = AllocateResult();
				result.DbRecordType = DbRecordType.DbMenuItemMenuLevelEntry;
				result.Function = "ReadMenuItemMenuLevelEntriesByMiDef";
				// Identify the filter that will be used to perform the query.
				DataStoreFilter dataStoreFilter = new DataStoreFilter();
				List<string> keyFields = new List<string>();
				result.Arguments.Add("revCtrID", revCtrID);
				result.Arguments.Add("menuItemDefID", (long)menuItemDefID);
				dataStoreFilter.Add("MenuItemDefID", System.TypeCode.Int64, (long)menuItemDefID);
				long nonLiveHierStrucID = RevCtrID_To_HierStrucID(revCtrID);
				// No key field is named, so the list goes to the store with an empty key list.
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if ("".Length > 0) {
					keyFields.Add("");
				}
				if (m_AccessorLoggingLevel > 0)
				{
					LogAccessor(result);
				}
							List<DbRecords.DbMenuItemMenuLevelEntry> dbObjects = new List<DbRecords.DbMenuItemMenuLevelEntry>();
            try {
              BinaryDataSet bdsObjects = null;
              if (_LiveDatabaseReads) {
                bdsObjects = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_MENU_LEVEL_ENTRY", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              else
              {
                bdsObjects = m_DbDataStore.ReadRecords("MENU_ITEM_MENU_LEVEL_ENTRY", nonLiveHierStrucID, dataStoreFilter, keyFields);
              }
              if (bdsObjects == null) {
                bdsObjects = m_DbDataStore.EmptyBDS("MENU_ITEM_MENU_LEVEL_ENTRY");
              }
              // Level entries are identified by MenuItemMenuLevelEntryID. That value is both the
              // cache key and the ID passed to Create, so the two stay in step for rows read here.
              int IDColumnIndex = bdsObjects.GetColIndexByName("MenuItemMenuLevelEntryID");
              for (int i = 0; i < bdsObjects.Rows; i++) {
                long ID = bdsObjects.GetInt64(i, IDColumnIndex);
                // Lookup the record by ID in the cache and if present add it to the result set else convert and add to the result set and cache.
                DbRecords.DbMenuItemMenuLevelEntry cachedRecord = FindCachedObjectById(typeof(DbRecords.DbMenuItemMenuLevelEntry), revCtrID, ID) as DbRecords.DbMenuItemMenuLevelEntry;
                if (cachedRecord != null) {
                  dbObjects.Add(cachedRecord);
                }
                else {
                  RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY rowData = new RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY(bdsObjects, i);
				                 cachedRecord = DbRecords.DbMenuItemMenuLevelEntry.Create(this, rowData.MenuItemMenuLevelEntryID, rowData);
                                 dbObjects.Add(cachedRecord);
                                 AddCachedObjectById(typeof(DbRecords.DbMenuItemMenuLevelEntry), revCtrID, ID, cachedRecord);
                }
              }
              ProcessOperationSuccess();
            }      catch (System.Exception e)
            { // This is an entry point so catch all errors and either return them or throw a handled type of exception.
              ProcessOperationException(result, e);
            }            finally
            {
							ProcessOperationComplete(result);
            }
						// Records are returned in the order the store gives the rows, whether they
						// came from the cache or were newly converted.
						return dbObjects;
      }
		}
	}
}
