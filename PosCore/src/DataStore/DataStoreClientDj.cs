using System;
using System.Collections.Generic;

using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
	public partial class DataStoreClient
	{
		/// <summary>
		/// ReadAllStoredValueSettings
		///
		/// Read the DbStoredValueSettings records from the database, caching them 
		/// in the DataStoreClient, and return the list of DbStoredValueSettings objects. 
		/// If the records are already cached, they are taken from the process cache.
		/// If an Exception is thrown while reading the raw records or constructing the
		/// DbStoredValueSettings objects, the failure is reported and the objects read
		/// so far are returned.
		/// </summary>
		public List<DbStoredValueSettings> ReadAllStoredValueSettings()
		{
			if (this.ReadAllStoredValueSettingsInterceptor != null)
			{
				return this.ReadAllStoredValueSettingsInterceptor();
			}

			// Stored value settings are always cached and read under revenue center 0, and the
			// records are scoped to the property hierarchy node, not a revenue center node.
			int revCtrID = 0;

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;
			long recordsHierStrucID;
			BinaryDataSet bds;

			// ReadAllRecords returns null until SetCacheComplete has been called for this type and
			// revenue center, so a non-null list, even an empty one, means every record is already
			// cached and no database read is made.
			List<DbRecordBase> cachedList = ReadAllRecords(typeof(DbStoredValueSettings), revCtrID);
			if (cachedList != null)
			{
				// A new list is built so callers can add or remove entries without changing the
				// cached list, though the objects in it are the same cached instances.
				List<DbStoredValueSettings> list = new List<DbStoredValueSettings>(cachedList.Count);
				foreach (DbStoredValueSettings item in cachedList)
				{
					list.Add(item);
				}
				return list;
			}
			// We're committed to going to the database for these records.

			// Allocate operation result object
			dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbStoredValueSettings;
			dataStoreResult.Function = "ReadAllStoredValueSettings";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();
			recordsHierStrucID = m_PropertyHierStrucID;

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			List<DbStoredValueSettings> list1 = new List<DbStoredValueSettings>();

			try
			{
                // Read the raw records from the database
                if (_LiveDatabaseReads)
				{
                    bds = m_DbDataStore.ReadRecordsDirect("STORED_VALUE_CONFIG", recordsHierStrucID, objFilter, stringList);			    
				}
                else
                {
                    bds = m_DbDataStore.ReadRecords("STORED_VALUE_CONFIG", recordsHierStrucID, objFilter, stringList);			    
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("STORED_VALUE_CONFIG");

				// Pull one raw record and create an object from it
				int index = bds.GetColIndexByName("StoredValueConfigID");
				// Each row's ID is checked against the cache first, so an object cached earlier by
				// a single-record read is reused and not built a second time, and every caller
				// keeps sharing one instance per ID.
				for (int i = 0; i < bds.Rows; i++)
				{
					// let's first see if we already have this one
					long storedValueConfigIdIndex = bds.GetInt64(i, index);
					DbStoredValueSettings newDbRecord = FindCachedObjectById(typeof(DbStoredValueSettings), revCtrID, storedValueConfigIdIndex) as DbStoredValueSettings;
					if (null != newDbRecord)
					{
						list1.Add(newDbRecord);
					}
					else
					{
						RawRecords.STORED_VALUE_CONFIG rawRecord = new RawRecords.STORED_VALUE_CONFIG(bds, i);
						newDbRecord = DbStoredValueSettings.Create(this, rawRecord.StoredValueConfigID, rawRecord);

						list1.Add(newDbRecord);
						// Keyed by the ID read from the column found before the loop, which is
						// expected to match rawRecord.StoredValueConfigID.
						AddCachedObjectById(typeof(DbStoredValueSettings), revCtrID, storedValueConfigIdIndex, newDbRecord);
					}
				}

				// The read counts as a success even when no rows come back, and then an empty list
				// is returned.
				ProcessOperationSuccess();
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
				return list1;
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}

			// Not reached after an exception (the catch returns early), so a failed read leaves the
			// cache incomplete and later calls go back to the database.
			SetCacheComplete(typeof(DbStoredValueSettings), revCtrID);
			return list1;
		}

		public DbCmItem ReadCmItemByID(int revCtrID, DbKey.CmItemID cmItemID)
		{
			if (this.ReadCmItemByIDInterceptor != null)
			{
				// The interceptor always receives 0 as the revenue center, whatever revCtrID was
				// passed in.
				return this.ReadCmItemByIDInterceptor(0, cmItemID);
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			BinaryDataSet bds;

			// Let's check if our cache has the thing first
			DbCmItem dbCmItem = FindCachedObjectById(typeof(DbCmItem), revCtrID, (long)cmItemID) as DbCmItem;
			if (dbCmItem != null)
			{
				return dbCmItem;
			}
			else
			{
				dbCmItem = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItem;
			dataStoreResult.Function = "ReadCmItemByID";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("cmItemID", (long)cmItemID);

			// Add filter fields to operation statement
			objFilter.Add("CmItemID", TypeCode.Int64, (long)cmItemID);

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}


			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					// This overload takes no hierarchy ID or field list, so the record is found by
					// its ID alone.
					bds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM", objFilter);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_ITEM", objFilter);
				}
				
				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM");

				if (bds.Rows > 0)
				{
					RawRecords.CM_ITEM rawRecord = new RawRecords.CM_ITEM(bds, 0);
					dbCmItem = DbCmItem.Create(this, rawRecord.CmItemID, rawRecord);

					AddCachedObjectById(typeof(DbCmItem), revCtrID, rawRecord.CmItemID, dbCmItem);
				}

				// A missing record is reported as ObjectNotFound and null is returned. An
				// exception is reported separately and also leaves dbCmItem null, unless it is
				// thrown after the object was created.
				if (dbCmItem == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmItem;
		}

		public DbCmItem ReadCmItemByNum(int revCtrID, int objectNumber)
		{
			if (this.ReadCmItemByNumInterceptor != null)
			{
				return this.ReadCmItemByNumInterceptor(revCtrID, objectNumber);
			}
			// Object number 0 is treated as "none" and returns null without a cache lookup, a
			// database read or a failure report. The interceptor is still called first, even for
			// 0.
			if (objectNumber == 0)
			{
				return null;
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			DbCmItem dbCmItem;
			BinaryDataSet bds;

			// Let's check if the cache has the thing first
			dbCmItem = FindCachedObjectByObjectNumber(typeof(DbCmItem), revCtrID, objectNumber) as DbCmItem;
			if (null != dbCmItem)
			{
				return dbCmItem as DbCmItem;
			}
			else
			{
				dbCmItem = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItem;
			dataStoreResult.Function = "ReadCmItemByNum";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			dataStoreResult.Arguments.Add("objectNumber", objectNumber);

			// Add filter fields, including hier level, to operation statement
			objFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			// The revenue center decides which hierarchy level is searched for the object number,
			// so the same number can resolve to different records in different revenue centers.
			long recordsHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM", recordsHierStrucID, objFilter, stringList);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_ITEM", recordsHierStrucID, objFilter, stringList);
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM");

				if (bds.Rows > 0)
				{
					RawRecords.CM_ITEM rawRecord = new RawRecords.CM_ITEM(bds, 0);
					dbCmItem = DbCmItem.Create(this, rawRecord.CmItemID, rawRecord);

					// Cached under the requested revCtrID, not under the hierarchy level where the
					// record was actually found.
					AddCachedObjectById(typeof(DbCmItem), revCtrID, rawRecord.CmItemID, dbCmItem);
				}

				if (dbCmItem == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmItem;
		}

		/// <summary>
		/// ReadAllCmItems
		///
		/// Read the DbCmItem records from the database, caching them 
		/// in the DataStoreClient, and return the list of DbCmItem objects. 
		/// If the records are already cached, they are taken from the process cache.
		/// If an Exception is thrown while reading the raw records or constructing the
		/// DbCmItem objects, the failure is reported and the objects read so far are returned.
		/// </summary>
		public List<DbCmItem> ReadAllCmItems(int revCtrID)
		{
			if (this.ReadAllCmItemsInterceptor != null)
			{
				return this.ReadAllCmItemsInterceptor(revCtrID);
			}


			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;
			long recordsHierStrucID;
			BinaryDataSet bds;

			// Completeness is tracked per revenue center, so loading all items for one revenue
			// center does not fill the cache for another.
			List<DbRecordBase> cachedList = ReadAllRecords(typeof(DbCmItem), revCtrID);
			if (cachedList != null)
			{
				List<DbCmItem> list = new List<DbCmItem>(cachedList.Count);
				foreach (DbCmItem item in cachedList)
				{
					list.Add(item);
				}
				return list;
			}
			// We're committed to going to the database for these records.

			// Allocate operation result object
			dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItem;
			dataStoreResult.Function = "ReadAllCmItems";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			// The hierarchy ID is worked out from revCtrID, but the cache keys below use revCtrID
			// itself.
			recordsHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			List<DbCmItem> list1 = new List<DbCmItem>();

			try
			{
				// Read the raw records from the database
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadRecordsDirect("CM_ITEM", recordsHierStrucID, objFilter, stringList);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("CM_ITEM", recordsHierStrucID, objFilter, stringList);
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM");

				// Pull one raw record and create an object from it
				int index = bds.GetColIndexByName("CmItemID");
				// Rows already cached by ID, for example from ReadCmItemByID, are reused, so the
				// list may mix earlier objects with new ones while keeping the row order of the
				// data set.
				for (int i = 0; i < bds.Rows; i++)
				{
					// let's first see if we already have this one
					long cmItemIDIndex = bds.GetInt64(i, index);
					DbCmItem newDbRecord = FindCachedObjectById(typeof(DbCmItem), revCtrID, cmItemIDIndex) as DbCmItem;
					if (null != newDbRecord)
					{
						list1.Add(newDbRecord);
					}
					else
					{
						RawRecords.CM_ITEM rawRecord = new RawRecords.CM_ITEM(bds, i);
						newDbRecord = DbCmItem.Create(this, rawRecord.CmItemID, rawRecord);

						list1.Add(newDbRecord);
						AddCachedObjectById(typeof(DbCmItem), revCtrID, cmItemIDIndex, newDbRecord);
					}
				}

				ProcessOperationSuccess();
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
				return list1;
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}

			// Reached only after success, so a failed load lets later ReadAllCmItems calls for this
			// revenue center read the database again.
			SetCacheComplete(typeof(DbCmItem), revCtrID);
			return list1;
		}

		public DbCmItemBehavior ReadCmItemBehaviorByID(int revCtrID, DbKey.CmItemBehaviorID cmItemBehaviorID)
		{
			if (this.ReadCmItemBehaviorByIDInterceptor != null)
			{
				// As with the other by-ID reads, the interceptor always receives 0 as the revenue
				// center.
				return this.ReadCmItemBehaviorByIDInterceptor(0, cmItemBehaviorID);
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			BinaryDataSet bds;

			// Let's check if our cache has the thing first
			DbCmItemBehavior dbCmItemBehavior = FindCachedObjectById(typeof(DbCmItemBehavior), revCtrID, (long)cmItemBehaviorID) as DbCmItemBehavior;
			if (dbCmItemBehavior != null)
			{
				return dbCmItemBehavior;
			}
			else
			{
				dbCmItemBehavior = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItemBehavior;
			dataStoreResult.Function = "ReadCmItemBehaviorByID";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("cmItemBehaviorID", (long)cmItemBehaviorID);

			// Add filter fields to operation statement
			objFilter.Add("CmItemBehaviorID", TypeCode.Int64, (long)cmItemBehaviorID);

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}


			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					// The record is found by its ID alone, with no hierarchy level applied.
					bds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_BEHAVIOR", objFilter);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_ITEM_BEHAVIOR", objFilter);
				}
				
				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");

				if (bds.Rows > 0)
				{
					RawRecords.CM_ITEM_BEHAVIOR rawRecord = new RawRecords.CM_ITEM_BEHAVIOR(bds, 0);
					dbCmItemBehavior = DbCmItemBehavior.Create(this, rawRecord.CmItemBehaviorID, rawRecord);

					AddCachedObjectById(typeof(DbCmItemBehavior), revCtrID, rawRecord.CmItemBehaviorID, dbCmItemBehavior);
				}

				if (dbCmItemBehavior == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_BEHAVIOR);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmItemBehavior;
		}

		public DbCmItemBehavior ReadCmItemBehaviorByNum(int revCtrID, int objectNumber)
		{
			if (this.ReadCmItemBehaviorByNumInterceptor != null)
			{
				return this.ReadCmItemBehaviorByNumInterceptor(revCtrID, objectNumber);
			}
			// Object number 0 returns null with no lookup and no failure recorded.
			if (objectNumber == 0)
			{
				return null;
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			DbCmItemBehavior dbCmItemBehavior;
			BinaryDataSet bds;

			// Let's check if the cache has the thing first
			dbCmItemBehavior = FindCachedObjectByObjectNumber(typeof(DbCmItemBehavior), revCtrID, objectNumber) as DbCmItemBehavior;
			if (null != dbCmItemBehavior)
			{
				return dbCmItemBehavior as DbCmItemBehavior;
			}
			else
			{
				dbCmItemBehavior = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItemBehavior;
			dataStoreResult.Function = "ReadCmItemBehaviorByNum";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			dataStoreResult.Arguments.Add("objectNumber", objectNumber);

			// Add filter fields, including hier level, to operation statement
			objFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			// The hierarchy level comes from the revenue center and limits which records can match
			// the object number.
			long recordsHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_BEHAVIOR", recordsHierStrucID, objFilter, stringList);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_ITEM_BEHAVIOR", recordsHierStrucID, objFilter, stringList);
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");

				if (bds.Rows > 0)
				{
					RawRecords.CM_ITEM_BEHAVIOR rawRecord = new RawRecords.CM_ITEM_BEHAVIOR(bds, 0);
					dbCmItemBehavior = DbCmItemBehavior.Create(this, rawRecord.CmItemBehaviorID, rawRecord);

					AddCachedObjectById(typeof(DbCmItemBehavior), revCtrID, rawRecord.CmItemBehaviorID, dbCmItemBehavior);
				}

				if (dbCmItemBehavior == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_BEHAVIOR);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmItemBehavior;
		}

		/// <summary>
		/// ReadAllCmItemBehaviors
		///
		/// Read the DbCmItemBehavior records from the database, caching them 
		/// in the DataStoreClient, and return the list of DbCmItemBehavior objects. 
		/// If the records are already cached, they are taken from the process cache.
		/// If an Exception is thrown while reading the raw records or constructing the
		/// DbCmItemBehavior objects, the failure is reported and the objects read so far
		/// are returned.
		/// </summary>
		public List<DbCmItemBehavior> ReadAllCmItemBehaviors(int revCtrID)
		{
			if (this.ReadAllCmItemBehaviorsInterceptor != null)
			{
				return this.ReadAllCmItemBehaviorsInterceptor(revCtrID);
			}


			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;
			long recordsHierStrucID;
			BinaryDataSet bds;

			// A non-null cached list means an earlier full load for this revenue center ran to the
			// end, whether it succeeded or not.
			List<DbRecordBase> cachedList = ReadAllRecords(typeof(DbCmItemBehavior), revCtrID);
			if (cachedList != null)
			{
				List<DbCmItemBehavior> list = new List<DbCmItemBehavior>(cachedList.Count);
				foreach (DbCmItemBehavior item in cachedList)
				{
					list.Add(item);
				}
				return list;
			}
			// We're committed to going to the database for these records.

			// Allocate operation result object
			dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmItemBehavior;
			dataStoreResult.Function = "ReadAllCmItemBehaviors";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			recordsHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			List<DbCmItemBehavior> list1 = new List<DbCmItemBehavior>();

			try
			{
				// Read the raw records from the database
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadRecordsDirect("CM_ITEM_BEHAVIOR", recordsHierStrucID, objFilter, stringList);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("CM_ITEM_BEHAVIOR", recordsHierStrucID, objFilter, stringList);
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");

				// Pull one raw record and create an object from it
				int index = bds.GetColIndexByName("CmItemBehaviorID");
				// Cached instances are reused so every caller shares one object per ID and revenue
				// center.
				for (int i = 0; i < bds.Rows; i++)
				{
					// let's first see if we already have this one
					long cmItemBehaviorIDIndex = bds.GetInt64(i, index);
					DbCmItemBehavior newDbRecord = FindCachedObjectById(typeof(DbCmItemBehavior), revCtrID, cmItemBehaviorIDIndex) as DbCmItemBehavior;
					if (null != newDbRecord)
					{
						list1.Add(newDbRecord);
					}
					else
					{
						RawRecords.CM_ITEM_BEHAVIOR rawRecord = new RawRecords.CM_ITEM_BEHAVIOR(bds, i);
						newDbRecord = DbCmItemBehavior.Create(this, rawRecord.CmItemBehaviorID, rawRecord);

						list1.Add(newDbRecord);
						AddCachedObjectById(typeof(DbCmItemBehavior), revCtrID, cmItemBehaviorIDIndex, newDbRecord);
					}
				}

				ProcessOperationSuccess();
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
				return list1;
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}

			// Marked complete only when the read above did not throw.
			SetCacheComplete(typeof(DbCmItemBehavior), revCtrID);
			return list1;
		}

		public DbCmCashPullThreshold ReadCmCashPullThresholdById(int revCtrID, DbKey.CmCashPullThresholdID cmCashPullThresholdID)
		{
			if (this.ReadCmCashPullThresholdByIdInterceptor != null)
			{
				// The interceptor always receives 0 as the revenue center, as in the other by-ID
				// reads.
				return this.ReadCmCashPullThresholdByIdInterceptor(0, cmCashPullThresholdID);
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			BinaryDataSet bds;

			// Let's check if our cache has the thing first
			DbCmCashPullThreshold dbCmCashPullThreshold = FindCachedObjectById(typeof(DbCmCashPullThreshold), revCtrID, (long)cmCashPullThresholdID) as DbCmCashPullThreshold;
			if (dbCmCashPullThreshold != null)
			{
				return dbCmCashPullThreshold;
			}
			else
			{
				dbCmCashPullThreshold = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmCashPullThreshold;
			dataStoreResult.Function = "ReadCmCashPullThresholdById";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("cmCashPullThresholdID", (long)cmCashPullThresholdID);

			// Add filter fields to operation statement
			objFilter.Add("CmCashPullThresholdID", TypeCode.Int64, (long)cmCashPullThresholdID);

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}


			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					// The record is found by its ID alone, so revCtrID affects only the cache key.
					bds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD", objFilter);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD", objFilter);
				}
				
				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");

				if (bds.Rows > 0)
				{
					RawRecords.CM_CASH_PULL_THRESHOLD rawRecord = new RawRecords.CM_CASH_PULL_THRESHOLD(bds, 0);
					dbCmCashPullThreshold = DbCmCashPullThreshold.Create(this, rawRecord.CmCashPullThresholdID, rawRecord);

					AddCachedObjectById(typeof(DbCmCashPullThreshold), revCtrID, rawRecord.CmCashPullThresholdID, dbCmCashPullThreshold);
				}

				if (dbCmCashPullThreshold == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmCashPullThreshold;
		}

		public DbCmCashPullThreshold ReadCmCashPullThresholdByNum(int revCtrID, int objectNumber)
		{
			if (this.ReadCmCashPullThresholdByNumInterceptor != null)
			{
				return this.ReadCmCashPullThresholdByNumInterceptor(revCtrID, objectNumber);
			}
			// Object number 0 means "none" and returns null without a failure report.
			if (objectNumber == 0)
			{
				return null;
			}

			DataStoreResult dataStoreResult;
			DataStoreFilter objFilter;
			List<string> stringList;

			DbCmCashPullThreshold dbCmCashPullThreshold;
			BinaryDataSet bds;

			// Let's check if the cache has the thing first
			dbCmCashPullThreshold = FindCachedObjectByObjectNumber(typeof(DbCmCashPullThreshold), revCtrID, objectNumber) as DbCmCashPullThreshold;
			if (null != dbCmCashPullThreshold)
			{
				return dbCmCashPullThreshold as DbCmCashPullThreshold;
			}
			else
			{
				dbCmCashPullThreshold = null;
			}

			// Allocate operation result object
			dataStoreResult = this.AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCmCashPullThreshold;
			dataStoreResult.Function = "ReadCmCashPullThresholdByNum";

			objFilter = new DataStoreFilter();
			stringList = new List<string>();

			// Add parameters to operation result debug data
			dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			dataStoreResult.Arguments.Add("objectNumber", objectNumber);

			// Add filter fields, including hier level, to operation statement
			objFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			// The revenue center sets the hierarchy level that is searched. The result is then
			// cached by ID under revCtrID.
			long recordsHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Add field names to fields list
			if ("ObjectNumber".Length > 0)
			{
				stringList.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				stringList.Add("");
			}

			// Log the accessor if logging is turned on.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}

			try
			{
				// Read the raw record from the data store
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD", recordsHierStrucID, objFilter, stringList);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD", recordsHierStrucID, objFilter, stringList);
				}

				if (bds == null)
					bds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");

				if (bds.Rows > 0)
				{
					RawRecords.CM_CASH_PULL_THRESHOLD rawRecord = new RawRecords.CM_CASH_PULL_THRESHOLD(bds, 0);
					dbCmCashPullThreshold = DbCmCashPullThreshold.Create(this, rawRecord.CmCashPullThresholdID, rawRecord);

					AddCachedObjectById(typeof(DbCmCashPullThreshold), revCtrID, rawRecord.CmCashPullThresholdID, dbCmCashPullThreshold);
				}

				// Null with ObjectNotFound means no row matched. Null after an exception is
				// reported through ProcessOperationException instead.
				if (dbCmCashPullThreshold == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception exception)
			{
				ProcessOperationException(dataStoreResult, exception);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return dbCmCashPullThreshold;
		}
	}
}
