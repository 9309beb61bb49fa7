/*
 * Reads point-of-sale configuration records from named tables through m_DbDataStore and returns
 * them either as Db* objects or as raw RawRecords rows. Each public reader hands off to its
 * interceptor delegate if one is set. Most of them then check the per-type cache, keyed by record
 * type, a revenue-center-or-hierarchy id and either a primary key or an object number. On a miss
 * they record the call in a DataStoreResult, build a filter and an ordering, read through the
 * direct or the regular path depending on _LiveDatabaseReads, wrap and cache the rows, and report
 * the outcome through the ProcessOperation* calls. The internal Find_ helpers skip all of that and
 * return raw rows straight from ReadOneRecord or ReadRecords.
 */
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
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadOneRecord function.</para>
		/// <para>Reads one record from GROUP_EVENT_DEF using key data in the groupEventDefID argument.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="groupEventDefID"></param>
		/// <returns>DbGroupEventDef or null if not found.</returns>
		public DbGroupEventDef ReadGroupEventDefByID(DbKey.GroupEventDefID groupEventDefID)
		{
			// <Interceptor>

			if (ReadGroupEventDefByIDInterceptor != null)
			{
				// When the interceptor delegate is set, its answer replaces the whole lookup: no
				// cache check, logging or result reporting happens, and whatever it returns, null
				// included, is passed back unchanged.
				return ReadGroupEventDefByIDInterceptor(groupEventDefID);
			}

			// </Interceptor>

			int revCtrIdOrHierStrucId = 0;

			// <Cache Strategy="Equal Comparison">

			DbRecordBase cacheTarget = FindCachedObjectById(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, (long) groupEventDefID);

			// <RecordChangeInterrogation/>

			DbGroupEventDef cachedResult = cacheTarget as DbGroupEventDef;

			// The cache is searched with id 0 and the key as a long, the same triple the
			// successful read below stores under. A repeat call for the same ID therefore returns
			// the cached instance without a data store read. The 'as' cast gives null both for a
			// miss and for an entry of another type, and either case falls through to the read.
			if (cachedResult != null)
			{
				return
					cachedResult;
			}

			// </Cache>

			// Get Open!

			DataStoreResult result = AllocateResult();
			// The result carries the record type, function name and arguments, so LogAccessor and
			// the ProcessOperation* calls can tell which accessor ran and with what key.
			result.DbRecordType = DbRecordType.DbGroupEventDef;
			result.Function = "ReadGroupEventDefByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			// The argument is recorded as a long for reporting, and the filter matches the
			// GroupEventDefID column as Int64; an ID of 42 gives the filter GroupEventDefID = 42.
			result.Arguments.Add("groupEventDefID", (long) groupEventDefID);

			filter.Add("GroupEventDefID", TypeCode.Int64, (Int64) groupEventDefID);

			// Logging runs before the read, and only when m_AccessorLoggingLevel is above zero.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			try
			{
				BinaryDataSet bdsOut = null;

				// _LiveDatabaseReads picks ReadOneRecordDirect over ReadOneRecord. Both take the
				// same table name and filter, and their output is handled the same way afterwards.
				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_DEF", filter);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", filter);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					// Swapping a null dataset for an empty one of the same table lets the row test
					// below run without a null check, so a null read ends on the not-found path
					// instead of throwing.
					bdsOut = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
				}

				// </Dao_44>

				if (bdsOut.Rows > 0)
				{
					// Only row 0 is used. The object is built and cached under the GroupEventDefID
					// read from the row, not under the argument.
					var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF(bdsOut, (int) 0);

					cachedResult = DbGroupEventDef.Create(this, rawRecord.GroupEventDefID, rawRecord);

					// <Cache>

					AddCachedObjectById(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, rawRecord.GroupEventDefID, cachedResult);

					// </Cache>
				}

				// Test for success.

				if (cachedResult == null)
				{
					// A miss is reported as ObjectNotFound with this table's RawFileType, and the
					// method then returns null.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				// The catch does not rethrow. What happens after an error depends on
				// ProcessOperationException; if it returns, the method goes on to return
				// cachedResult as it stood when the error occurred.
				ProcessOperationException(result, ex);
			}
			finally
			{
				// Because this sits in finally, it runs after success, not-found and exception
				// alike; only the interceptor and cache-hit returns skip it.
				ProcessOperationComplete(result);
			}

			return
				cachedResult;
		}

		/// <summary>
		/// <para>Intermediate data accessor, which wraps base dataAccessor.</para>
		/// <para>Reads one record from GROUP_EVENT_DEF based on object number.  If not found, returns null.</para>
		/// <para>One-to-one relationship.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="objectNumber">(int) The (unique) objectNumber to identify the record</param>
		/// <returns>DbGroupEventDef or null if not found.</returns>
		public DbGroupEventDef ReadGroupEventDefByNum(int objectNumber)
		{
			if (ReadGroupEventDefByNumInterceptor != null)
			{
				// When the interceptor delegate is set, it fully replaces this lookup, including
				// the zero check below.
				return ReadGroupEventDefByNumInterceptor(objectNumber);
			}

			// <NullKeyTest/>

			if (objectNumber == 0)
			{
				// Object number 0 is treated as no key: null comes back before any cache lookup,
				// logging or failure report.
				return null;
			}

			int revCtrIdOrHierStrucId = 0;

			// The lookup here goes by object number, but a successful read below stores the record
			// by its GroupEventDefID, which makes the same instance reachable through
			// ReadGroupEventDefByID.
			DbRecordBase cacheTarget = FindCachedObjectByObjectNumber(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, objectNumber);

			// <RecordChangeInterrogation/>

			DbGroupEventDef cachedResult = cacheTarget as DbGroupEventDef;

			if (cachedResult != null)
			{
				return
					cachedResult;
			}

			// Get Open!

			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbGroupEventDef;
			result.Function = "ReadGroupEventDefByNum";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			result.Arguments.Add("objectNumber", (long) objectNumber);

			filter.Add("ObjectNumber", TypeCode.Int32, (Int32) objectNumber);

			// The hierarchy id comes from m_PropertyHierStrucID, not from any argument. The
			// literal-length tests leave orderby holding only ObjectNumber, so if several rows
			// match, row 0 taken below is the first by ObjectNumber.
			Int64 hierStrucID = m_PropertyHierStrucID;
			if ("ObjectNumber".Length > 0)
			{
				orderby.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			// The return value stays null on a miss, on a null or empty dataset, and when the read
			// throws before the object is built.
			DbGroupEventDef dbGroupEventDef = null;

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_DEF", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
				}

				// </Dao_44>

				if (bdsOut.Rows > 0)
				{
					// Row 0 becomes the result and is cached by its own GroupEventDefID under id
					// 0, the same place ReadGroupEventDefByID looks.
					var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF(bdsOut, 0);

					dbGroupEventDef =
						DbGroupEventDef.Create(this, rawRecord.GroupEventDefID, rawRecord);

					// <Cache Strategy="Equal Comparison">

					AddCachedObjectById(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, rawRecord.GroupEventDefID, dbGroupEventDef);

					// <RecordChangeInterrogation/>

					// </Cache>
				}

				// Test for success.

				if (dbGroupEventDef == null)
				{
					// Not found is reported with the GROUP_EVENT_DEF file type; nothing is cached
					// on this path.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				dbGroupEventDef;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadRecords function.</para>
		/// <para>Reads one or more records from GROUP_EVENT_DEF.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <returns>List of DbGroupEventDef</returns>
		public List<DbGroupEventDef> ReadAllGroupEventDefs()
		{
			// <Interceptor>

			if (ReadAllGroupEventDefsInterceptor != null)
			{
				// When the interceptor delegate is set, it supplies the whole list and the cache
				// is not consulted.
				return ReadAllGroupEventDefsInterceptor();
			}

			// </Interceptor>

			int revCtrIdOrHierStrucId = 0;

			// A non-null list from ReadAllRecords is taken as the complete answer. This method
			// calls SetCacheComplete for the same type and id after a full successful read.
			List<DbRecordBase> cacheResult = ReadAllRecords(typeof(DbGroupEventDef), revCtrIdOrHierStrucId);

			if (cacheResult != null)
			{
				// The cached entries are copied into a new list, so adding to or removing from the
				// returned list leaves the cached list as it was. The typed foreach casts every
				// entry and would throw if one were not a DbGroupEventDef.
				List<DbGroupEventDef> list = new List<DbGroupEventDef>(cacheResult.Count);

				foreach (DbGroupEventDef backing in cacheResult)
				{
					list.Add(
						backing);
				}

				return
					list;
			}

			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbGroupEventDef;
			result.Function = "ReadAllGroupEventDefs";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			// The filter has no conditions, so every row under m_PropertyHierStrucID is read. The
			// literal-length tests leave the order as ObjectNumber alone.
			Int64 hierStrucID = m_PropertyHierStrucID;
			if ("ObjectNumber".Length > 0)
			{
				orderby.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			// tmpCache collects the returned objects and is also what comes back if the read fails
			// partway.
			List<DbGroupEventDef> tmpCache = new List<DbGroupEventDef>();

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadRecordsDirect("GROUP_EVENT_DEF", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadRecords("GROUP_EVENT_DEF", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
				}

				// </Dao_44>

				int primaryKeyIndex = bdsOut.GetColIndexByName("GroupEventDefID");

				// The primary key column is found by name once, then each row's GroupEventDefID is
				// checked against the cache. An existing instance is reused so callers keep one
				// object per ID; otherwise a new object is built and cached. For rows with IDs 5
				// and 9 where 5 is already cached, the list gets the cached 5 and a new 9, and 9
				// is cached from then on.
				for (int i = 0; i < bdsOut.Rows; i++)
				{
					long pkTemp = bdsOut.GetInt64(i, primaryKeyIndex);

					DbRecordBase backingBase = FindCachedObjectById(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, pkTemp);

					// <RecordChangeInterrogation/>

					DbGroupEventDef backing = backingBase as DbGroupEventDef;

					if (backing != null)
					{
						// <Cache/>

						tmpCache.Add(backing);
					}
					else
					{
						var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_DEF(bdsOut, i);

						backing =
							DbGroupEventDef.Create(this, rawRecord.GroupEventDefID, rawRecord);

						// <Cache>

						tmpCache.Add(
							backing);

						AddCachedObjectById(typeof(DbGroupEventDef), revCtrIdOrHierStrucId, pkTemp, backing);

						// </Cache>
					}
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
				// The early return from catch hands back the rows gathered before the error and
				// skips SetCacheComplete, so a failed read is never marked as the full set;
				// ProcessOperationComplete in finally still runs.
				return tmpCache;
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			// <Cache_3>

			SetCacheComplete(typeof(DbGroupEventDef), revCtrIdOrHierStrucId);

			// </Cache_3>

			return
				tmpCache;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadOneRecord function.</para>
		/// <para>Reads one record from GROUP_EVENT_STATUS using key data in the groupEventStatusID argument.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="groupEventStatusID"></param>
		/// <returns>DbGroupEventStatus or null if not found.</returns>
		public DbGroupEventStatus ReadGroupEventStatusByID(DbKey.GroupEventStatusID groupEventStatusID)
		{
			// <Interceptor>

			if (ReadGroupEventStatusByIDInterceptor != null)
			{
				// When the interceptor delegate is set, its answer is returned with no cache check
				// or reporting.
				return ReadGroupEventStatusByIDInterceptor(groupEventStatusID);
			}

			// </Interceptor>

			int revCtrIdOrHierStrucId = 0;

			// <Cache Strategy="Equal Comparison">

			DbRecordBase cacheTarget = FindCachedObjectById(typeof(DbGroupEventStatus), revCtrIdOrHierStrucId, (long) groupEventStatusID);

			// <RecordChangeInterrogation/>

			DbGroupEventStatus cachedResult = cacheTarget as DbGroupEventStatus;

			// The cache is searched by type, id 0 and the status ID as a long; a hit returns that
			// instance without a data store read.
			if (cachedResult != null)
			{
				return
					cachedResult;
			}

			// </Cache>

			// Get Open!

			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbGroupEventStatus;
			result.Function = "ReadGroupEventStatusByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			result.Arguments.Add("groupEventStatusID", (long) groupEventStatusID);

			// The filter matches the GroupEventStatusID column as Int64, and the unfiltered
			// overload of ReadOneRecord is used, without hierarchy id or ordering.
			filter.Add("GroupEventStatusID", TypeCode.Int64, (Int64) groupEventStatusID);

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			try
			{
				BinaryDataSet bdsOut = null;

				// _LiveDatabaseReads picks the direct read; both branches feed the same handling
				// below.
				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_STATUS", filter);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", filter);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("GROUP_EVENT_STATUS");
				}

				// </Dao_44>

				if (bdsOut.Rows > 0)
				{
					// Row 0 is wrapped, built and cached under its own GroupEventStatusID, the key
					// the lookup above uses.
					var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS(bdsOut, (int) 0);

					cachedResult = DbGroupEventStatus.Create(this, rawRecord.GroupEventStatusID, rawRecord);

					// <Cache>

					AddCachedObjectById(typeof(DbGroupEventStatus), revCtrIdOrHierStrucId, rawRecord.GroupEventStatusID, cachedResult);

					// </Cache>
				}

				// Test for success.

				if (cachedResult == null)
				{
					// A miss is reported as ObjectNotFound for GROUP_EVENT_STATUS, and null is
					// returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_STATUS);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				cachedResult;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadOneRecord function.</para>
		/// <para>Reads one record from GROUP_EVENT_STATUS using key data in foreign key.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="groupEventDefID"></param>
		/// <returns>DbGroupEventStatus or null if not found.</returns>
		public DbGroupEventStatus ReadGroupEventStatusByDefID(DbKey.GroupEventDefID groupEventDefID)
		{
			// <Interceptor>

			if (ReadGroupEventStatusByDefIDInterceptor != null)
			{
				// When the interceptor delegate is set, it replaces the foreign-key lookup
				// entirely.
				return ReadGroupEventStatusByDefIDInterceptor(groupEventDefID);
			}

			// </Interceptor>

			// Get Open!

			DataStoreResult result = AllocateResult();
			// This reader never checks the cache and never adds the record it finds to it, so
			// every call reads the data store.
			result.DbRecordType = DbRecordType.DbGroupEventStatus;
			result.Function = "ReadGroupEventStatusByDefID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			result.Arguments.Add("groupEventDefID", (long) groupEventDefID);

			// Matching is on the foreign key GroupEventDefID. The literal-length tests below add
			// nothing to orderby, so the ordering is left empty, and row 0 is whichever row the
			// read returns first.
			filter.Add("GroupEventDefID", TypeCode.Int64, (Int64) groupEventDefID);

			Int64 hierStrucID = m_PropertyHierStrucID;
			if ("".Length > 0)
			{
				orderby.Add("");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			DbGroupEventStatus dbGroupEventStatus = null;

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_STATUS", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("GROUP_EVENT_STATUS");
				}

				// </Dao_44>

				if (bdsOut.Rows > 0)
				{
					// The object is keyed by the row's own GroupEventStatusID, not by the
					// GroupEventDefID that was searched on.
					var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.GROUP_EVENT_STATUS(bdsOut, 0);

					dbGroupEventStatus =
						DbGroupEventStatus.Create(this, rawRecord.GroupEventStatusID, rawRecord);
				}

				// Test for success.

				if (dbGroupEventStatus == null)
				{
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_STATUS);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				dbGroupEventStatus;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadRecords function.</para>
		/// <para>Reads one or more records from COMPONENT_CONDIMENT using key data in the componentObjNum argument.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="revCtrID">(Int) If there is any rev ctr associated with this object; then this is the one to apply when searching.</param>
		/// <param name="componentObjNum"></param>
		/// <returns>List of DbComponentCondiment</returns>
		public List<DbComponentCondiment> ReadComponentCondimentByComponentObjectNumber(int revCtrID, Int64 componentObjNum)
		{
			// <Interceptor>

			if (ReadComponentCondimentByComponentObjectNumberInterceptor != null)
			{
				// When the interceptor delegate is set, it supplies the list for this revenue
				// center and object number.
				return ReadComponentCondimentByComponentObjectNumberInterceptor(revCtrID, componentObjNum);
			}

			// </Interceptor>

			Func<DbComponentCondiment, bool> predicate =
			x =>
				(
					true
					&& x.ComponentObjNum == componentObjNum
				);

			// The cache is keyed by revCtrID as given. A non-null list is filtered in memory with
			// the predicate on ComponentObjNum; with cached rows whose ComponentObjNum values are
			// 10, 10 and 12, a call with 10 returns the two matching rows. Entries of another type
			// are skipped.
			List<DbRecordBase> cacheResult = ReadAllRecords(typeof(DbComponentCondiment), revCtrID);

			if (cacheResult != null)
			{
				List<DbComponentCondiment> list = new List<DbComponentCondiment>();

				foreach (DbRecordBase rb in cacheResult)
				{
					DbComponentCondiment backing = rb as DbComponentCondiment;

					if (backing != null && predicate(backing))
					{
						list.Add(backing);
					}
				}

				return
					list;
			}

			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbComponentCondiment;
			result.Function = "ReadComponentCondimentByComponentObjectNumber";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			// Both arguments go into the result for reporting, but only ComponentObjNum becomes a
			// filter column.
			result.Arguments.Add("revCtrID", (long) revCtrID);
			result.Arguments.Add("componentObjNum", componentObjNum);

			filter.Add("ComponentObjNum", TypeCode.Int64, (Int64) componentObjNum);

			// The data store read is scoped by the hierarchy id derived from revCtrID, while the
			// cache calls below use revCtrID itself. The literal-length tests leave orderby empty.
			Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
			if ("".Length > 0)
			{
				orderby.Add("");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			List<DbComponentCondiment> tmpCache = new List<DbComponentCondiment>();

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadRecordsDirect("COMPONENT_CONDIMENT", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadRecords("COMPONENT_CONDIMENT", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("COMPONENT_CONDIMENT");
				}

				// </Dao_44>

				int primaryKeyIndex = bdsOut.GetColIndexByName("ComponentCondimentID");

				// Each row's ComponentCondimentID is checked against the cache under revCtrID. A
				// cached instance is reused; otherwise the new object is added to both the list
				// and the cache.
				for (int i = 0; i < bdsOut.Rows; i++)
				{
					long pkTemp = bdsOut.GetInt64(i, primaryKeyIndex);

					DbRecordBase backingBase = FindCachedObjectById(typeof(DbComponentCondiment), revCtrID, pkTemp);

					// <RecordChangeInterrogation/>

					DbComponentCondiment backing = backingBase as DbComponentCondiment;

					if (backing != null)
					{
						// <Cache/>

						tmpCache.Add(backing);
					}
					else
					{
						var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.COMPONENT_CONDIMENT(bdsOut, i);

						backing =
							DbComponentCondiment.Create(this, rawRecord.ComponentCondimentID, rawRecord);

						// <Cache>

						tmpCache.Add(
							backing);

						AddCachedObjectById(typeof(DbComponentCondiment), revCtrID, pkTemp, backing);

						// </Cache>
					}
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				// The error is handed to ProcessOperationException, and the final return still
				// hands back the rows gathered so far. This method never calls SetCacheComplete,
				// so it caches only the rows matching this ComponentObjNum.
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				tmpCache;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadOneRecord function.</para>
		/// <para>Reads one record from COMPONENT using key data in the componentObjNum argument.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="revCtrID">(Int) If there is any rev ctr associated with this object; then this is the one to apply when searching.</param>
		/// <param name="componentObjNum"></param>
		/// <returns>DbComponent or null if not found.</returns>
		public DbComponent ReadComponentByObjectNumber(int revCtrID, Int64 componentObjNum)
		{
			// <Interceptor>

			if (ReadComponentByObjectNumberInterceptor != null)
			{
				// When the interceptor delegate is set, it replaces the lookup for this revenue
				// center and object number.
				return ReadComponentByObjectNumberInterceptor(revCtrID, componentObjNum);
			}

			// </Interceptor>

			// Get Open!

			DataStoreResult result = AllocateResult();
			// No cache lookup comes first, so every call reads the data store, but a found record
			// is still cached by ComponentID under revCtrID.
			result.DbRecordType = DbRecordType.DbComponent;
			result.Function = "ReadComponentByObjectNumber";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			result.Arguments.Add("revCtrID", (long) revCtrID);
			result.Arguments.Add("componentObjNum", componentObjNum);

			// componentObjNum is matched against the ObjectNumber column as Int64.
			filter.Add("ObjectNumber", TypeCode.Int64, (Int64) componentObjNum);

			// The read is scoped by the hierarchy id derived from revCtrID and ordered by
			// ObjectNumber, so with several matches row 0 is the first by that column.
			Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
			if ("ObjectNumber".Length > 0)
			{
				orderby.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			DbComponent dbComponent = null;

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadOneRecordDirect("COMPONENT", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadOneRecord("COMPONENT", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("COMPONENT");
				}

				// </Dao_44>

				if (bdsOut.Rows > 0)
				{
					// Row 0 is wrapped and built under the ComponentID read from the row.
					var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.COMPONENT(bdsOut, 0);

					dbComponent =
						DbComponent.Create(this, rawRecord.ComponentID, rawRecord);

					// <Cache>

					AddCachedObjectById(typeof(DbComponent), revCtrID, rawRecord.ComponentID, dbComponent);

					// </Cache>
				}

				// Test for success.

				if (dbComponent == null)
				{
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.COMPONENT);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				dbComponent;
		}

		/// <summary>
		/// <para>Basic data accessor, which wraps DataStoreDbAccess.ReadRecords function.</para>
		/// <para>Reads one or more records from MENU_ITEM_COMPONENT using key data in the menuItemDefID argument.</para>
		/// </summary>
		/// <status>GENERATED</status>
		/// <param name="revCtrID">(Int) If there is any rev ctr associated with this object; then this is the one to apply when searching.</param>
		/// <param name="menuItemDefID"></param>
		/// <returns>List of DbMenuItemComponent</returns>
		public List<DbMenuItemComponent> ReadMenuItemComponentByMiDef(int revCtrID, DbKey.MenuItemDefID menuItemDefID)
		{
			// <Interceptor>

			if (ReadMenuItemComponentByMiDefInterceptor != null)
			{
				// When the interceptor delegate is set, it supplies the whole list.
				return ReadMenuItemComponentByMiDefInterceptor(revCtrID, menuItemDefID);
			}

			// </Interceptor>

			Func<DbMenuItemComponent, bool> predicate =
			x =>
				(
					true
					&& (long) x.MenuItemDefID == (long) menuItemDefID
				);

			// On the cache path the predicate compares both MenuItemDefID values as longs. Only
			// cached entries of this type whose MenuItemDefID matches are copied into a new list.
			List<DbRecordBase> cacheResult = ReadAllRecords(typeof(DbMenuItemComponent), revCtrID);

			if (cacheResult != null)
			{
				List<DbMenuItemComponent> list = new List<DbMenuItemComponent>();

				foreach (DbRecordBase rb in cacheResult)
				{
					DbMenuItemComponent backing = rb as DbMenuItemComponent;

					if (backing != null && predicate(backing))
					{
						list.Add(backing);
					}
				}

				return
					list;
			}

			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbMenuItemComponent;
			result.Function = "ReadMenuItemComponentByMiDef";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> orderby = new List<string>();

			result.Arguments.Add("revCtrID", (long) revCtrID);
			result.Arguments.Add("menuItemDefID", (long) menuItemDefID);

			filter.Add("MenuItemDefID", TypeCode.Int64, (Int64) menuItemDefID);

			// The hierarchy id comes from revCtrID, and the rows are ordered by ObjectNumber, so
			// the list comes back in that order.
			Int64 hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
			if ("ObjectNumber".Length > 0)
			{
				orderby.Add("ObjectNumber");
			}
			if ("".Length > 0)
			{
				orderby.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(result);
			}

			List<DbMenuItemComponent> tmpCache = new List<DbMenuItemComponent>();

			try
			{
				BinaryDataSet bdsOut = null;

				if (_LiveDatabaseReads)
				{
					bdsOut = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_COMPONENT", hierStrucID, filter, orderby);
				}
				else
				{
					bdsOut = m_DbDataStore.ReadRecords("MENU_ITEM_COMPONENT", hierStrucID, filter, orderby);
				}

				// <Dao_44>

				if (bdsOut == null)
				{
					bdsOut = m_DbDataStore.EmptyBDS("MENU_ITEM_COMPONENT");
				}

				// </Dao_44>

				int primaryKeyIndex = bdsOut.GetColIndexByName("MenuItemComponentID");

				// The primary key is MenuItemComponentID. Cached instances under revCtrID are
				// reused, and new ones are created and added to the cache as they are read.
				for (int i = 0; i < bdsOut.Rows; i++)
				{
					long pkTemp = bdsOut.GetInt64(i, primaryKeyIndex);

					DbRecordBase backingBase = FindCachedObjectById(typeof(DbMenuItemComponent), revCtrID, pkTemp);

					// <RecordChangeInterrogation/>

					DbMenuItemComponent backing = backingBase as DbMenuItemComponent;

					if (backing != null)
					{
						// <Cache/>

						tmpCache.Add(backing);
					}
					else
					{
						var rawRecord = new Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_COMPONENT(bdsOut, i);

						backing =
							DbMenuItemComponent.Create(this, rawRecord.MenuItemComponentID, rawRecord);

						// <Cache>

						tmpCache.Add(
							backing);

						AddCachedObjectById(typeof(DbMenuItemComponent), revCtrID, pkTemp, backing);

						// </Cache>
					}
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				// The error goes to ProcessOperationException, and the list built so far is
				// returned by the final return.
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return
				tmpCache;
		}

		internal void TestReadAll(DbKey.RevCtrID revCtrID)
		{
		}

		internal RawRecords.ACTIVE_KDS_THEME Find_ACTIVE_KDS_THEME_By_ActiveKdsThemeID(Int64 _ActiveKdsThemeID)
		{
			// Like the other Find_ helpers, this one skips interceptors, the cache, logging,
			// result reporting and _LiveDatabaseReads, and reads through ReadOneRecord every time.
			DataStoreFilter rdc = new DataStoreFilter();
			rdc.Add("ActiveKdsThemeID", TypeCode.Int64, _ActiveKdsThemeID);
			BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ACTIVE_KDS_THEME", rdc);

			// A null dataset and an empty one both give null; otherwise only row 0 is wrapped.
			if (bds == null || 0 >= bds.Rows)
			{
				return null;
			}
			else
			{
				return new RawRecords.ACTIVE_KDS_THEME(bds, 0);
			}
		}

		internal List<RawRecords.ADD_TRANSFER_REVENUE_CENTER> Find_ADD_TRANSFER_REVENUE_CENTER_List_By_HierStrucID(Int64 _HierStrucID)
		{
			// The literal-length tests leave orderBy empty, and the filter has no conditions, so
			// every row under the given hierarchy id comes back in the data store's order.
			List<string> orderBy = new List<string>();
			if ("".Length > 0) orderBy.Add("");
			if ("".Length > 0) orderBy.Add("");
			DataStoreFilter rdc = new DataStoreFilter();
			BinaryDataSet bds = m_DbDataStore.ReadRecords("ADD_TRANSFER_REVENUE_CENTER", _HierStrucID, rdc, orderBy);

			List<RawRecords.ADD_TRANSFER_REVENUE_CENTER> rlist = new List<RawRecords.ADD_TRANSFER_REVENUE_CENTER>();

			// A null dataset gives an empty list rather than null, so callers can iterate the
			// result without a check.
			if (bds != null)
			{
				for (int i = 0; i < bds.Rows; i++)
				{
					rlist.Add(new RawRecords.ADD_TRANSFER_REVENUE_CENTER(bds, i));
				}
			}

			return rlist;
		}

		internal RawRecords.ALPHANUMERIC_KEYBOARD Find_ALPHANUMERIC_KEYBOARD_By_AlphanumericKeyboardID(Int32 _AlphanumericKeyboardID)
		{
			// The key is matched as Int32 on AlphanumericKeyboardID; a null or empty dataset gives
			// null, otherwise row 0 is wrapped.
			DataStoreFilter rdc = new DataStoreFilter();
			rdc.Add("AlphanumericKeyboardID", TypeCode.Int32, _AlphanumericKeyboardID);
			BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ALPHANUMERIC_KEYBOARD", rdc);

			if (bds == null || 0 >= bds.Rows)
			{
				return null;
			}
			else
			{
				return new RawRecords.ALPHANUMERIC_KEYBOARD(bds, 0);
			}
		}

		internal RawRecords.APPLICATION_TEXT Find_APPLICATION_TEXT_By_ApplicationTextID(Int32 _ApplicationTextID)
		{
			// The key is matched as Int32 on ApplicationTextID, with the same null-or-row-0 result
			// as the other single-record helpers.
			DataStoreFilter rdc = new DataStoreFilter();
			rdc.Add("ApplicationTextID", TypeCode.Int32, _ApplicationTextID);
			BinaryDataSet bds = m_DbDataStore.ReadOneRecord("APPLICATION_TEXT", rdc);

			if (bds == null || 0 >= bds.Rows)
			{
				return null;
			}
			else
			{
				return new RawRecords.APPLICATION_TEXT(bds, 0);
			}
		}

		internal RawRecords.ASSEMBLY_CONFIG Find_ASSEMBLY_CONFIG_By_AssemblyConfigID(Int64 _AssemblyConfigID)
		{
			// The key is matched as Int64 on AssemblyConfigID; there is no cache, so each call
			// reads the data store again.
			DataStoreFilter rdc = new DataStoreFilter();
			rdc.Add("AssemblyConfigID", TypeCode.Int64, _AssemblyConfigID);
			BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ASSEMBLY_CONFIG", rdc);

			if (bds == null || 0 >= bds.Rows)
			{
				return null;
			}
			else
			{
				return new RawRecords.ASSEMBLY_CONFIG(bds, 0);
			}
		}

		internal List<RawRecords.AUTO_MENU_LEVEL> Find_AUTO_MENU_LEVEL_List_By_HierStrucID(Int64 _HierStrucID)
		{
			// orderBy holds only AutoMenuLvlIndex, so the returned rows come in that index order
			// within the given hierarchy id.
			List<string> orderBy = new List<string>();
			if ("AutoMenuLvlIndex".Length > 0) orderBy.Add("AutoMenuLvlIndex");
			if ("".Length > 0) orderBy.Add("");
			DataStoreFilter rdc = new DataStoreFilter();
			BinaryDataSet bds = m_DbDataStore.ReadRecords("AUTO_MENU_LEVEL", _HierStrucID, rdc, orderBy);

			List<RawRecords.AUTO_MENU_LEVEL> rlist = new List<RawRecords.AUTO_MENU_LEVEL>();

			// A null dataset gives an empty list; otherwise every row is wrapped in the order the
			// read returned it.
			if (bds != null)
			{
				for (int i = 0; i < bds.Rows; i++)
				{
					rlist.Add(new RawRecords.AUTO_MENU_LEVEL(bds, i));
				}
			}

			return rlist;
		}

	}

}
