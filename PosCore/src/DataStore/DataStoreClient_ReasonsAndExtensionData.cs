/*
 * Reads void reasons, GMS reasons, extension data properties and values, KDS revenue centers and
 * KDS clients from m_DbDataStore, and turns each row into a Db record object through that type's
 * Create method. Every public read first hands the whole call to its interceptor delegate when one
 * is set, which skips caching, logging and result bookkeeping. Otherwise it allocates a
 * DataStoreResult, builds a DataStoreFilter of column, type code and value, and reads through
 * either the Direct or the plain data store methods depending on _LiveDatabaseReads. Each outcome
 * goes to ProcessOperationSuccess, ProcessOperationFailure or ProcessOperationException, and
 * ProcessOperationComplete runs in a finally block. Created objects are stored in the shared
 * per-type object cache under cache set 0, so later reads of the same type can reuse them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
public partial class DataStoreClient
{
	/// <summary>
	/// Returns the void reason with the given ID, or null when no row matches or the read fails.
	/// The cache is checked first, and a hit returns without allocating a result, logging or
	/// touching the data store; only a miss reads one VOID_REASON row and caches the object it
	/// builds.
	/// </summary>
	public DbVoidReason ReadVoidReasonByID(DbKey.VoidReasonID voidReasonID)
	{
        if (this.ReadVoidReasonByIDInterceptor != null)
        {
            return this.ReadVoidReasonByIDInterceptor(voidReasonID);
        }
        // Every method here uses cache set 0, so lookups and insertions for one record type meet
        // in the same set.
        int cacheSetId = 0;
		// The ID is cast to int for the cache lookup, matching the Int32 filter below.
		DbVoidReason ret = FindCachedObjectById(typeof(DbVoidReason), cacheSetId, (int)voidReasonID) as DbVoidReason;
		if (ret != null)
			return ret;
		// AllocateResult is reached only on a cache miss; the result then carries the function
		// name, record type and arguments to LogAccessor and the Process calls.
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbVoidReason;
		result.Function = "ReadVoidReasonByID";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		// The result records the input widened to long, while the filter matches the VoidReasonID
		// column as a 32-bit integer.
		result.Arguments.Add("voidReasonID",  (long)voidReasonID);
		filter.Add("VoidReasonID",  System.TypeCode.Int32, (int)voidReasonID);
		// Logging happens before the read, so a logged call still appears when the read then
		// throws.
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            // _LiveDatabaseReads picks the Direct read; both branches take the same table name and
            // filter and yield a BinaryDataSet or null.
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("VOID_REASON", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("VOID_REASON", filter);
            }
			// A null set is swapped for an empty VOID_REASON set, so no data and no match are
			// handled alike and both end in the ObjectNotFound failure.
			if (bds == null) bds = m_DbDataStore.EmptyBDS("VOID_REASON");
			if (bds.Rows > 0)
			{
				// Only row 0 is used, and the cache key comes from the row's own VoidReasonID
				// rather than from the argument.
				RawRecords.VOID_REASON rawRecord = new RawRecords.VOID_REASON(bds, 0);
				ret = DbVoidReason.Create(this, rawRecord.VoidReasonID, rawRecord);
				AddCachedObjectById(typeof(DbVoidReason), cacheSetId, rawRecord.VoidReasonID, ret);
			}
			// ret stays null when no row came back; this is reported as ObjectNotFound with the
			// VOID_REASON file type, and the method returns null rather than throwing.
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.VOID_REASON);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			// If ProcessOperationException returns, the method returns ret, which is null unless
			// Create had already succeeded before the failure.
			ProcessOperationException(result, ex);
		}
		finally
		{
			// Runs on every path once a result was allocated: success, not found and exception.
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Returns every void reason for m_PropertyHierStrucID. Once a full read has completed,
	/// ReadAllRecords supplies the list and the data store is skipped. Before that, a full read
	/// runs, reuses already cached instances row by row, and on success marks the type complete.
	/// </summary>
	public List<DbVoidReason> ReadAllVoidReason()
	{
        if (this.ReadAllVoidReasonInterceptor != null)
        {
            return this.ReadAllVoidReasonInterceptor();
        }
        int cacheSetId = 0;
		// A null result sends the call on to the data store read below.
		List<DbRecordBase> cacheableResults = ReadAllRecords(typeof(DbVoidReason), cacheSetId);
		if (cacheableResults != null)
		{
			// The cached entries are copied into a new typed list, and the foreach casts each
			// entry to DbVoidReason.
			List<DbVoidReason> cacheRet = new List<DbVoidReason>(cacheableResults.Count);
			foreach (DbVoidReason obj in cacheableResults)
				cacheRet.Add(obj);
			return cacheRet;
		}
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbVoidReason;
		result.Function = "ReadAllVoidReason";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
        // Read-all calls pass an empty filter, so the hierarchy id and the index list are the only
        // constraints handed to ReadRecords.
        long hierStructId = this.m_PropertyHierStrucID;
		// VoidReasonIndex is the index name passed in the index list.
		if ("VoidReasonIndex".Length > 0)
			indexList.Add("VoidReasonIndex");
		if ("".Length > 0)
			indexList.Add("");
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		List<DbVoidReason> ret = new List<DbVoidReason>();
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("VOID_REASON", hierStructId, filter, indexList);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("VOID_REASON", hierStructId, filter, indexList);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("VOID_REASON");
			// The ID column is looked up once, so each row's ID can be read without building a raw
			// record.
			int idIndex = bds.GetColIndexByName("VoidReasonID");
			for ( int row=0; row<bds.Rows; row++ )
			{
				long objectId = bds.GetInt64(row, idIndex);
				// A row whose ID is already cached reuses that instance. Example: the cache holds
				// ID 4 and the rows carry IDs 3, 4 and 5; then 4 is reused, 3 and 5 are created
				// and cached, and the list keeps the row order 3, 4, 5.
				DbVoidReason cacheRet = FindCachedObjectById(typeof(DbVoidReason), cacheSetId, objectId) as DbVoidReason;
				if (cacheRet != null)
				{
					ret.Add(cacheRet);
					continue;
				}
				RawRecords.VOID_REASON rawRecord = new RawRecords.VOID_REASON(bds, row);
				cacheRet = DbVoidReason.Create(this, rawRecord.VoidReasonID, rawRecord);
				ret.Add(cacheRet);
				AddCachedObjectById(typeof(DbVoidReason), cacheSetId, objectId, cacheRet);
			}
			ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
			// On an exception the rows built so far are returned after the finally block runs. If
			// row 2 of 5 fails, the list holds rows 0 and 1, the type is not marked complete, and
			// the next call reads again.
			return ret;
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		// This runs after the finally block, only when the read succeeded. From then on,
		// ReadAllRecords answers for this type.
		SetCacheComplete(typeof(DbVoidReason), cacheSetId);

		return ret;
	}

	/// <summary>
	/// Returns the extension data properties whose DbTableID matches, or an empty list when there
	/// are none. As a filtered read it neither asks ReadAllRecords nor marks the cache complete,
	/// but it still reuses cached instances and adds new ones by ExtensionDataPropertyID.
	/// </summary>
	public List<DbExtensionDataProperty> ReadExtensionDataPropertiesByTableID(DbKey.DbTableID dbTableID)
	{
        if (this.ReadExtensionDataPropertiesByTableIDInterceptor != null)
        {
            return this.ReadExtensionDataPropertiesByTableIDInterceptor(dbTableID);
        }
        int cacheSetId = 0;

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbExtensionDataProperty;
		result.Function = "ReadExtensionDataPropertiesByTableID";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("dbTableID",  (long)dbTableID);
		filter.Add("DbTableID",  System.TypeCode.Int32, (int)dbTableID);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		List<DbExtensionDataProperty> ret = new List<DbExtensionDataProperty>();
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                // Unlike the read-all methods, this call passes no hierarchy id or index list,
                // only the table filter.
                bds = m_DbDataStore.ReadRecordsDirect("EXTENSION_DATA_PROPERTY", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("EXTENSION_DATA_PROPERTY", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("EXTENSION_DATA_PROPERTY");
			int idIndex = bds.GetColIndexByName("ExtensionDataPropertyID");
			for ( int row=0; row<bds.Rows; row++ )
			{
				long objectId = bds.GetInt64(row, idIndex);
				DbExtensionDataProperty cacheRet = FindCachedObjectById(typeof(DbExtensionDataProperty), cacheSetId, objectId) as DbExtensionDataProperty;
				if (cacheRet != null)
				{
					ret.Add(cacheRet);
					continue;
				}
				RawRecords.EXTENSION_DATA_PROPERTY rawRecord = new RawRecords.EXTENSION_DATA_PROPERTY(bds, row);
				cacheRet = DbExtensionDataProperty.Create(this, rawRecord.ExtensionDataPropertyID, rawRecord);
				ret.Add(cacheRet);
				AddCachedObjectById(typeof(DbExtensionDataProperty), cacheSetId, objectId, cacheRet);
			}
			ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			// With no early return, ret is returned after the finally block, holding any rows
			// built before the exception.
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Looks up one extension data property by table ID and name, and both must match. The cache is
	/// keyed by property ID, not by this pair, so every call goes to the data store. The object
	/// found is then stored under its ExtensionDataPropertyID, where
	/// ReadExtensionDataPropertiesByTableID can reuse it.
	/// </summary>
	public DbExtensionDataProperty ReadExtensionDataProperty(DbKey.DbTableID dbTableID, string name)
	{
        if (this.ReadExtensionDataPropertyInterceptor != null)
        {
            return this.ReadExtensionDataPropertyInterceptor(dbTableID, name);
        }
        int cacheSetId = 0;
		DbExtensionDataProperty ret = null;
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbExtensionDataProperty;
		result.Function = "ReadExtensionDataProperty";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("dbTableID",  (long)dbTableID);
		result.Arguments.Add("name",  name);
		filter.Add("DbTableID",  System.TypeCode.Int32, (int)dbTableID);
		filter.Add("Name",  System.TypeCode.String, name);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("EXTENSION_DATA_PROPERTY", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_PROPERTY", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("EXTENSION_DATA_PROPERTY");
			if (bds.Rows > 0)
			{
				// Only the first row is taken, even if more than one row matched the pair.
				RawRecords.EXTENSION_DATA_PROPERTY rawRecord = new RawRecords.EXTENSION_DATA_PROPERTY(bds, 0);
				ret = DbExtensionDataProperty.Create(this, rawRecord.ExtensionDataPropertyID, rawRecord);
				AddCachedObjectById(typeof(DbExtensionDataProperty), cacheSetId, rawRecord.ExtensionDataPropertyID, ret);
			}
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_DATA_PROPERTY);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Same cache-first flow as ReadVoidReasonByID over GMS_REASON, keyed by GMSReasonDescID; the
	/// ID is cast to int for the cache lookup and filtered as Int32.
	/// </summary>
	public DbGMSReason ReadGMSReasonByID(DbKey.GMSReasonDescID gMSReasonDescID)
	{
        if (this.ReadGMSReasonByIDInterceptor != null)
        {
            return this.ReadGMSReasonByIDInterceptor(gMSReasonDescID);
        }
        int cacheSetId = 0;
		DbGMSReason ret = FindCachedObjectById(typeof(DbGMSReason), cacheSetId, (int)gMSReasonDescID) as DbGMSReason;
		if (ret != null)
			return ret;
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbGMSReason;
		result.Function = "ReadGMSReasonByID";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("gMSReasonDescID",  (long)gMSReasonDescID);
		filter.Add("GMSReasonDescID",  System.TypeCode.Int32, (int)gMSReasonDescID);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("GMS_REASON", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("GMS_REASON", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("GMS_REASON");
			if (bds.Rows > 0)
			{
				RawRecords.GMS_REASON rawRecord = new RawRecords.GMS_REASON(bds, 0);
				ret = DbGMSReason.Create(this, rawRecord.GMSReasonDescID, rawRecord);
				AddCachedObjectById(typeof(DbGMSReason), cacheSetId, rawRecord.GMSReasonDescID, ret);
			}
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_REASON);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Same flow as ReadAllVoidReason over GMS_REASON: it passes GMSReasonIndex and identifies rows
	/// by GMSReasonDescID.
	/// </summary>
	public List<DbGMSReason> ReadAllGMSReason()
	{
        if (this.ReadAllGMSReasonInterceptor != null)
        {
            return this.ReadAllGMSReasonInterceptor();
        }
        int cacheSetId = 0;
		List<DbRecordBase> cacheableResults = ReadAllRecords(typeof(DbGMSReason), cacheSetId);
		if (cacheableResults != null)
		{
			List<DbGMSReason> cacheRet = new List<DbGMSReason>(cacheableResults.Count);
			foreach (DbGMSReason obj in cacheableResults)
				cacheRet.Add(obj);
			return cacheRet;
		}
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbGMSReason;
		result.Function = "ReadAllGMSReason";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
        long hierStructId = this.m_PropertyHierStrucID;
		if ("GMSReasonIndex".Length > 0)
			indexList.Add("GMSReasonIndex");
		if ("".Length > 0)
			indexList.Add("");
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		List<DbGMSReason> ret = new List<DbGMSReason>();
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("GMS_REASON", hierStructId, filter, indexList);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("GMS_REASON", hierStructId, filter, indexList);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("GMS_REASON");
			int idIndex = bds.GetColIndexByName("GMSReasonDescID");
			for ( int row=0; row<bds.Rows; row++ )
			{
				long objectId = bds.GetInt64(row, idIndex);
				DbGMSReason cacheRet = FindCachedObjectById(typeof(DbGMSReason), cacheSetId, objectId) as DbGMSReason;
				if (cacheRet != null)
				{
					ret.Add(cacheRet);
					continue;
				}
				RawRecords.GMS_REASON rawRecord = new RawRecords.GMS_REASON(bds, row);
				cacheRet = DbGMSReason.Create(this, rawRecord.GMSReasonDescID, rawRecord);
				ret.Add(cacheRet);
				AddCachedObjectById(typeof(DbGMSReason), cacheSetId, objectId, cacheRet);
			}
			ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
			// Returning here skips SetCacheComplete, so after a failed read the type is not marked
			// complete and the next call reads the data store again.
			return ret;
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		SetCacheComplete(typeof(DbGMSReason), cacheSetId);

		return ret;
	}

	/// <summary>
	/// Returns the value for one extension data property and one data element, or null. Both keys
	/// are filtered as Int64. There is no cache lookup, because the cache key is
	/// ExtensionDataValueID and that is known only after the row is read.
	/// </summary>
	public DbExtensionDataValue ReadExtensionDataValue(DbKey.ExtensionDataPropertyID extDataPropID, long dataElementID)
	{
        if (this.ReadExtensionDataValueInterceptor != null)
        {
            return this.ReadExtensionDataValueInterceptor(extDataPropID, dataElementID);
        }
        int cacheSetId = 0;
		DbExtensionDataValue ret = null;
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbExtensionDataValue;
		result.Function = "ReadExtensionDataValue";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("extDataPropID",  (long)extDataPropID);
		result.Arguments.Add("dataElementID",  dataElementID);
		filter.Add("ExtensionDataPropertyID",  System.TypeCode.Int64, (long)extDataPropID);
		filter.Add("DataElementID",  System.TypeCode.Int64, dataElementID);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("EXTENSION_DATA_VALUE", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_VALUE", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("EXTENSION_DATA_VALUE");
			if (bds.Rows > 0)
			{
				RawRecords.EXTENSION_DATA_VALUE rawRecord = new RawRecords.EXTENSION_DATA_VALUE(bds, 0);
				// The object is cached under its own value ID, not under the property and element
				// pair that located it.
				ret = DbExtensionDataValue.Create(this, rawRecord.ExtensionDataValueID, rawRecord);
				AddCachedObjectById(typeof(DbExtensionDataValue), cacheSetId, rawRecord.ExtensionDataValueID, ret);
			}
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_DATA_VALUE);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Same read-all flow over KDS_RVCHIER, with rows identified by KdsRvcID; no index name is
	/// added, so the index list reaches ReadRecords empty.
	/// </summary>
	public List<DbKdsRevenueCenter> ReadAllKdsRevenueCenters()
	{
        if (this.ReadAllKdsRevenueCentersInterceptor != null)
        {
            return this.ReadAllKdsRevenueCentersInterceptor();
        }
        int cacheSetId = 0;
		List<DbRecordBase> cacheableResults = ReadAllRecords(typeof(DbKdsRevenueCenter), cacheSetId);
		if (cacheableResults != null)
		{
			List<DbKdsRevenueCenter> cacheRet = new List<DbKdsRevenueCenter>(cacheableResults.Count);
			foreach (DbKdsRevenueCenter obj in cacheableResults)
				cacheRet.Add(obj);
			return cacheRet;
		}
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbKdsRevenueCenter;
		result.Function = "ReadAllKdsRevenueCenters";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
        long hierStructId = this.m_PropertyHierStrucID;
		if ("".Length > 0)
			indexList.Add("");
		if ("".Length > 0)
			indexList.Add("");
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		List<DbKdsRevenueCenter> ret = new List<DbKdsRevenueCenter>();
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadRecordsDirect("KDS_RVCHIER", hierStructId, filter, indexList);
            }
            else
            {
                bds = m_DbDataStore.ReadRecords("KDS_RVCHIER", hierStructId, filter, indexList);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("KDS_RVCHIER");
			int idIndex = bds.GetColIndexByName("KdsRvcID");
			for ( int row=0; row<bds.Rows; row++ )
			{
				long objectId = bds.GetInt64(row, idIndex);
				DbKdsRevenueCenter cacheRet = FindCachedObjectById(typeof(DbKdsRevenueCenter), cacheSetId, objectId) as DbKdsRevenueCenter;
				if (cacheRet != null)
				{
					ret.Add(cacheRet);
					continue;
				}
				RawRecords.KDS_RVCHIER rawRecord = new RawRecords.KDS_RVCHIER(bds, row);
				cacheRet = DbKdsRevenueCenter.Create(this, rawRecord.KdsRvcID, rawRecord);
				ret.Add(cacheRet);
				AddCachedObjectById(typeof(DbKdsRevenueCenter), cacheSetId, objectId, cacheRet);
			}
			ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
			return ret;
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		SetCacheComplete(typeof(DbKdsRevenueCenter), cacheSetId);

		return ret;
	}

	/// <summary>
	/// Finds the KDS revenue center for the given revenue center hierarchy id, or null. The lookup
	/// column RvcHierStrucID differs from the cache key KdsRvcID, so every call reads the data
	/// store. The result is then cached where the row loop of ReadAllKdsRevenueCenters can reuse
	/// it.
	/// </summary>
	public DbKdsRevenueCenter ReadKdsRevenueCenterByRvcHierID(DbKey.HierStrucID rvcHierStrucID)
	{
        if (this.ReadKdsRevenueCenterByRvcHierIDInterceptor != null)
        {
            return this.ReadKdsRevenueCenterByRvcHierIDInterceptor(rvcHierStrucID);
        }
        int cacheSetId = 0;
		DbKdsRevenueCenter ret = null;
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbKdsRevenueCenter;
		result.Function = "ReadKdsRevenueCenterByRvcHierID";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("rvcHierStrucID",  (long)rvcHierStrucID);
		// The hierarchy id is filtered as Int64, whereas the other ID filters in this group,
		// except KdsClientID and the extension data value keys, use Int32.
		filter.Add("RvcHierStrucID",  System.TypeCode.Int64, (long)rvcHierStrucID);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("KDS_RVCHIER", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("KDS_RVCHIER", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("KDS_RVCHIER");
			if (bds.Rows > 0)
			{
				RawRecords.KDS_RVCHIER rawRecord = new RawRecords.KDS_RVCHIER(bds, 0);
				ret = DbKdsRevenueCenter.Create(this, rawRecord.KdsRvcID, rawRecord);
				AddCachedObjectById(typeof(DbKdsRevenueCenter), cacheSetId, rawRecord.KdsRvcID, ret);
			}
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_RVCHIER);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}

	/// <summary>
	/// Cache-first single read over KDS_CLIENT; unlike the void and GMS reason lookups, the ID
	/// stays a long for both the cache key and the Int64 filter.
	/// </summary>
	public DbKdsClient ReadKdsClientByID(DbKey.KdsClientID kdsClientID)
	{
        if (this.ReadKdsClientByIDInterceptor != null)
        {
            return this.ReadKdsClientByIDInterceptor(kdsClientID);
        }
        int cacheSetId = 0;
		DbKdsClient ret = FindCachedObjectById(typeof(DbKdsClient), cacheSetId, (long)kdsClientID) as DbKdsClient;
		if (ret != null)
			return ret;
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbKdsClient;
		result.Function = "ReadKdsClientByID";
		DataStoreFilter filter = new DataStoreFilter();
		List<string> indexList = new List<string>();
		result.Arguments.Add("kdsClientID",  (long)kdsClientID);
		filter.Add("KdsClientID",  System.TypeCode.Int64, (long)kdsClientID);
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);
		try
		{
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads)
            {
                bds = m_DbDataStore.ReadOneRecordDirect("KDS_CLIENT", filter);
            }
            else
            {
                bds = m_DbDataStore.ReadOneRecord("KDS_CLIENT", filter);
            }
			if (bds == null) bds = m_DbDataStore.EmptyBDS("KDS_CLIENT");
			if (bds.Rows > 0)
			{
				RawRecords.KDS_CLIENT rawRecord = new RawRecords.KDS_CLIENT(bds, 0);
				ret = DbKdsClient.Create(this, rawRecord.KdsClientID, rawRecord);
				// The object is cached under the KdsClientID read from the row, so the next call
				// with the same ID returns it from the cache.
				AddCachedObjectById(typeof(DbKdsClient), cacheSetId, rawRecord.KdsClientID, ret);
			}
			if (ret == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_CLIENT);
			else
				ProcessOperationSuccess();
		}
		catch (System.Exception ex)
		{
			ProcessOperationException(result, ex);
		}
		finally
		{
			ProcessOperationComplete(result);
		}


		return ret;
	}
}
}
