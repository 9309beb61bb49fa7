/*
 * Reads cost-management vendors, accounts, par levels, par-level items and receptacles for a
 * revenue center, turning store rows into typed objects and keeping them in the client's per-type
 * object cache. Each reader first hands the call to its interceptor delegate when one is set.
 * Except for ReadCmParLevelItemByID, each reader then tries the cache. On a cache miss it builds a
 * DataStoreResult, logs it when logging is on, reports success, ObjectNotFound or the exception,
 * and always ends with ProcessOperationComplete. _LiveDatabaseReads chooses between the Direct and
 * non-Direct store calls, and a null data set is replaced by an empty one so the row handling
 * never sees null.
 */
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
	#region Interceptor Delegate Classes
	/// <summary>
	/// Hook signatures for the read-all methods below: when the matching interceptor member is
	/// non-null, its list is returned as is, with no cache lookup, store read, logging or result
	/// bookkeeping.
	/// </summary>
	public delegate List<DbCmVendor> ReadAllCmVendorsInterceptor(int revCtrID);
	public delegate List<DbCmAccount> ReadAllCmAccountsInterceptor(int revCtrID);
	public delegate List<DbCmParLevel> ReadAllCmParLevelsInterceptor(int revCtrID);
	public delegate List<DbCmReceptacle> ReadAllCmReceptaclesInterceptor(int revCtrID);
	#endregion

	public partial class DataStoreClient
	{
		#region Public Interfaces

		#region Vendor Accessors

		#region ReadAllCmVendors
		/// <summary>
		/// Returns every vendor for the revenue center, sorted by ObjectNumber. A complete cached
		/// set is served first. After a store read, the type is marked cache-complete only if that
		/// read succeeded.
		/// </summary>
		public List<DbCmVendor> ReadAllCmVendors(int revCtrID)
		{
			if (ReadAllCmVendorsInterceptor != null)
			{
				return ReadAllCmVendorsInterceptor(revCtrID);
			}

			// A non-null list from ReadAllRecords is returned without touching the store. The
			// foreach casts each DbRecordBase to DbCmVendor, so an element of any other type would
			// throw InvalidCastException.
			List<DbRecordBase> results = ReadAllRecords(typeof(DbCmVendor), revCtrID);
			if (results != null)
			{
				List<DbCmVendor> finalResults = new List<DbCmVendor>(results.Count);
				foreach(DbCmVendor item in results)
				{
					finalResults.Add(item);
				}

				return finalResults;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmVendor;
			dsResult.Function = "ReadAllCmVendors";

			// The filter stays empty, so every vendor row under the hierarchy node is requested,
			// and the sort list ends up holding only ObjectNumber.
			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			// Rows are scoped by the hierarchy ID derived from the revenue center, while the cache
			// calls below are keyed by revCtrID itself.
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			// Logging happens before the read, so the accessor is recorded even if the read then
			// throws.
			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			// Declared outside the try so that after an exception the objects converted so far are
			// still returned, with readSucceeded left false.
			List<DbCmVendor> finalResultsRaw = new List<DbCmVendor>();
			bool readSucceeded = false;
			try
			{
				Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResults = null;
				// Both branches pass the same table, hierarchy ID, filter and sort list; only the
				// store call differs.
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadRecordsDirect("CM_VENDOR", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadRecords("CM_VENDOR", hierStrucID, dataStoreFilter, sortFields);

				}

				// With an empty data set Rows is 0 and the loop is skipped, yet the call still
				// counts as a success: an empty list is returned and the type is still marked
				// cache-complete.
				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_VENDOR");
				}

				// The ID column is found by name here, but the CM_VENDOR constructor reads columns
				// 0 to 5 by position, so both depend on the store's column layout.
				int cmVendorIDIndex = bdsResults.GetColIndexByName("CmVendorID");
				for (int i = 0; i < bdsResults.Rows; i++)
				{
					long cmVendorID = bdsResults.GetInt64(i, cmVendorIDIndex);
					// Reusing a cached object keeps one instance per ID. For example, with rows
					// for IDs 7 and 9 where only 7 is cached, the cached 7 is added and only 9 is
					// created and cached.
					DbCmVendor dbNew = (FindCachedObjectById(typeof(DbCmVendor), revCtrID, cmVendorID) as DbCmVendor);
					if (dbNew != null)
					{
						finalResultsRaw.Add(dbNew);
						continue;
					}

					RawRecords.CM_VENDOR rawCmVendor = new CM_VENDOR(bdsResults, i);
					dbNew = DbCmVendor.Create(this, rawCmVendor.CmVendorID, rawCmVendor);
					finalResultsRaw.Add(dbNew);
					AddCachedObjectById(typeof(DbCmVendor), revCtrID, cmVendorID, dbNew);
				}
				ProcessOperationSuccess();
				readSucceeded = true;
			}
			catch (System.Exception e)
			{
				// Objects cached before the exception stay in the cache, but the type is not
				// marked complete.
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				// Runs after success and after an exception alike, closing the result allocated
				// above.
				ProcessOperationComplete(dsResult);
			}

			// Marks the cache complete once the try block has finished, only if the operation
			// succeeded.
			if (readSucceeded)
			{
				SetCacheComplete(typeof(DbCmVendor), revCtrID);
			}
			return finalResultsRaw;
		}
		#endregion

		#endregion Vendor Accessors
          
		#region Account Accessors

		#region ReadCmAccountById
		/// <summary>
		/// Looks up one account by ID: first the interceptor, then the ID cache for revCtrID, then
		/// a single-record read filtered on CmAccountID alone, with no hierarchy ID or sort list.
		/// Returns null when no row matches, after reporting ObjectNotFound.
		/// </summary>
		public DbCmAccount ReadCmAccountById(int revCtrID, DbKey.CmAccountID cmAccountID)
		{
			if (ReadCmAccountByIdInterceptor != null)
			{
				return ReadCmAccountByIdInterceptor((int)0,cmAccountID);
			}

			// The cache key is the type, the revenue center and the ID widened to long, the same
			// key AddCachedObjectById uses below, so a later call for the same ID is served from
			// memory.
			DbCmAccount dbResult = FindCachedObjectById(typeof(DbCmAccount),revCtrID, ((long)cmAccountID)) as DbCmAccount;
			if (dbResult != (DbCmAccount)null)
			{
				return dbResult;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmAccount;
			dsResult.Function = "ReadCmAccountById";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("cmAccountID", (long)cmAccountID);

			dataStoreFilter.Add("CmAccountID", System.TypeCode.Int64, (long)cmAccountID);

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_ACCOUNT", dataStoreFilter);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_ACCOUNT", dataStoreFilter);

				}

				// An empty data set stands in for null, so the Rows check below sees 0 and the
				// call ends as not found rather than throwing.
				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_ACCOUNT");
				}

				// Only row 0 is converted; any further rows in the data set are ignored.
				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_ACCOUNT rawCmAccount = new CM_ACCOUNT(bdsResults, 0);
					dbResult = DbCmAccount.Create(this, rawCmAccount.CmAccountID, rawCmAccount);
					AddCachedObjectById(typeof(DbCmAccount),revCtrID, rawCmAccount.CmAccountID, dbResult);
				}

				// dbResult can only be null here when no row came back, because a cache hit has
				// already returned.
				if (dbResult == null)
				{
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ACCOUNT);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			// After an exception this is null unless the record was built before the throw.
			return dbResult;
		}
		#endregion

		#region ReadCmAccountByNum
		/// <summary>
		/// Finds an account by object number within the revenue center's hierarchy ID. Object
		/// number 0 returns null at once, with no cache lookup, logging or result.
		/// </summary>
		public DbCmAccount ReadCmAccountByNum(int revCtrID, int objectNumber)
		{
			if (ReadCmAccountByNumInterceptor != null)
			{
				return ReadCmAccountByNumInterceptor(revCtrID, objectNumber);
			}

			if (objectNumber == 0) return null;

			// The lookup goes by object number, but a record read from the store is added below
			// through AddCachedObjectById, keyed by its ID.
			DbCmAccount dbResult = FindCachedObjectByObjectNumber(typeof(DbCmAccount), revCtrID, objectNumber) as DbCmAccount;
			if (dbResult != (DbCmAccount)null)
			{
				return dbResult as DbCmAccount;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmAccount;
			dsResult.Function = "ReadCmAccountByNum";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			dsResult.Arguments.Add("objectNumber", objectNumber);

			// ObjectNumber is matched as Int32 and the read is limited to the hierarchy ID, sorted
			// by ObjectNumber.
			dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_ACCOUNT", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_ACCOUNT", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_ACCOUNT");
				}

				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_ACCOUNT rawCmAccount = new CM_ACCOUNT(bdsResults, 0);
					dbResult = DbCmAccount.Create(this, rawCmAccount.CmAccountID, rawCmAccount);
					AddCachedObjectById(typeof(DbCmAccount),revCtrID, rawCmAccount.CmAccountID, dbResult);
				}

				if (dbResult == null)
				{
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ACCOUNT);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			return dbResult;
		}
		#endregion

		#region ReadAllCmAccounts
		/// <summary>
		/// Same flow as ReadAllCmVendors on CM_ACCOUNT rows: a cached set if ReadAllRecords returns
		/// one, otherwise a full read that reuses cached objects by ID.
		/// </summary>
		public List<DbCmAccount> ReadAllCmAccounts(int revCtrID)
		{
			if (ReadAllCmAccountsInterceptor != null)
			{
				return ReadAllCmAccountsInterceptor(revCtrID);
			}

			List<DbRecordBase> results = ReadAllRecords(typeof(DbCmAccount), revCtrID);
			if (results != null)
			{
				List<DbCmAccount> finalResults = new List<DbCmAccount>(results.Count);
				foreach(DbCmAccount item in results)
				{
					finalResults.Add(item);
				}

				return finalResults;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmAccount;
			dsResult.Function = "ReadAllCmAccounts";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			List<DbCmAccount> finalResultsRaw = new List<DbCmAccount>();
			bool readSucceeded = false;
			try
			{
				Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadRecordsDirect("CM_ACCOUNT", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadRecords("CM_ACCOUNT", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_ACCOUNT");
				}

				// CM_ACCOUNT reads columns 0 to 4 by position, while this index comes from the
				// column name.
				int cmAccountIDIndex = bdsResults.GetColIndexByName("CmAccountID");
				for (int i = 0; i < bdsResults.Rows; i++)
				{
					long cmAccountID = bdsResults.GetInt64(i, cmAccountIDIndex);
					DbCmAccount dbNew = (FindCachedObjectById(typeof(DbCmAccount), revCtrID, cmAccountID) as DbCmAccount);
					if (dbNew != null)
					{
						finalResultsRaw.Add(dbNew);
						continue;
					}

					RawRecords.CM_ACCOUNT rawCmAccount = new CM_ACCOUNT(bdsResults, i);
					dbNew = DbCmAccount.Create(this, rawCmAccount.CmAccountID, rawCmAccount);
					finalResultsRaw.Add(dbNew);
					AddCachedObjectById(typeof(DbCmAccount), revCtrID, cmAccountID, dbNew);
				}
				ProcessOperationSuccess();
				readSucceeded = true;
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			// When an exception occurred the type stays incomplete, so a later call reads the
			// store again instead of relying on a partial set.
			if (readSucceeded)
			{
				SetCacheComplete(typeof(DbCmAccount), revCtrID);
			}
			return finalResultsRaw;
		}
		#endregion

		#endregion Account Accessors
          
		#region ParLevel Accessors

		#region ReadCmParLevelById
		/// <summary>
		/// Same shape as ReadCmAccountById on CM_PAR_LEVEL: filtered on CmParLevelID only, not
		/// found reported with RawFileType.CM_PAR_LEVEL, and the result cached by ID under
		/// revCtrID.
		/// </summary>
		public DbCmParLevel ReadCmParLevelById(int revCtrID, DbKey.CmParLevelID cmParLevelID)
		{
			if (ReadCmParLevelByIdInterceptor != null)
			{
				return ReadCmParLevelByIdInterceptor((int)0,cmParLevelID);
			}

			DbCmParLevel dbResult = FindCachedObjectById(typeof(DbCmParLevel),revCtrID, ((long)cmParLevelID)) as DbCmParLevel;
			if (dbResult != (DbCmParLevel)null)
			{
				return dbResult;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmParLevel;
			dsResult.Function = "ReadCmParLevelById";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("cmParLevelID", (long)cmParLevelID);

			dataStoreFilter.Add("CmParLevelID", System.TypeCode.Int64, (long)cmParLevelID);

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL", dataStoreFilter);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL", dataStoreFilter);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");
				}

				// Only the first row is turned into a DbCmParLevel and cached.
				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_PAR_LEVEL rawCmParLevel = new CM_PAR_LEVEL(bdsResults, 0);
					dbResult = DbCmParLevel.Create(this, rawCmParLevel.CmParLevelID, rawCmParLevel);
					AddCachedObjectById(typeof(DbCmParLevel),revCtrID, rawCmParLevel.CmParLevelID, dbResult);
				}

				if (dbResult == null)
				{
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			return dbResult;
		}
		#endregion

		#region ReadCmParLevelByNum
		/// <summary>
		/// Finds a par level by object number under the revenue center's hierarchy ID. Object
		/// number 0 returns null before any cache or store access.
		/// </summary>
		public DbCmParLevel ReadCmParLevelByNum(int revCtrID, int objectNumber)
		{
			if (ReadCmParLevelByNumInterceptor != null)
			{
				return ReadCmParLevelByNumInterceptor(revCtrID, objectNumber);
			}

			if (objectNumber == 0) return null;

			// A cache hit returns here without logging or a DataStoreResult.
			DbCmParLevel dbResult = FindCachedObjectByObjectNumber(typeof(DbCmParLevel), revCtrID, objectNumber) as DbCmParLevel;
			if (dbResult != (DbCmParLevel)null)
			{
				return dbResult as DbCmParLevel;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmParLevel;
			dsResult.Function = "ReadCmParLevelByNum";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			dsResult.Arguments.Add("objectNumber", objectNumber);

			dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");
				}

				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_PAR_LEVEL rawCmParLevel = new CM_PAR_LEVEL(bdsResults, 0);
					dbResult = DbCmParLevel.Create(this, rawCmParLevel.CmParLevelID, rawCmParLevel);
					AddCachedObjectById(typeof(DbCmParLevel),revCtrID, rawCmParLevel.CmParLevelID, dbResult);
				}

				if (dbResult == null)
				{
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			return dbResult;
		}
		#endregion

		#region ReadAllCmParLevels
		/// <summary>
		/// Reads every par level for the revenue center, sorted by ObjectNumber, following the same
		/// cache-first and reuse-by-ID steps as the other read-all methods.
		/// </summary>
		public List<DbCmParLevel> ReadAllCmParLevels(int revCtrID)
		{
			if (ReadAllCmParLevelsInterceptor != null)
			{
				return ReadAllCmParLevelsInterceptor(revCtrID);
			}

			List<DbRecordBase> results = ReadAllRecords(typeof(DbCmParLevel), revCtrID);
			if (results != null)
			{
				List<DbCmParLevel> finalResults = new List<DbCmParLevel>(results.Count);
				foreach(DbCmParLevel item in results)
				{
					finalResults.Add(item);
				}

				return finalResults;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmParLevel;
			dsResult.Function = "ReadAllCmParLevels";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			List<DbCmParLevel> finalResultsRaw = new List<DbCmParLevel>();
			bool readSucceeded = false;
			try
			{
				Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadRecordsDirect("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadRecords("CM_PAR_LEVEL", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");
				}

				// CM_PAR_LEVEL reads columns 0 to 3 by position, so the ID looked up by name here
				// and the ID the raw record reads must come from the same column.
				int cmParLevelIDIndex = bdsResults.GetColIndexByName("CmParLevelID");
				for (int i = 0; i < bdsResults.Rows; i++)
				{
					long cmParLevelID = bdsResults.GetInt64(i, cmParLevelIDIndex);
					DbCmParLevel dbNew = (FindCachedObjectById(typeof(DbCmParLevel), revCtrID, cmParLevelID) as DbCmParLevel);
					if (dbNew != null)
					{
						finalResultsRaw.Add(dbNew);
						continue;
					}

					RawRecords.CM_PAR_LEVEL rawCmParLevel = new CM_PAR_LEVEL(bdsResults, i);
					dbNew = DbCmParLevel.Create(this, rawCmParLevel.CmParLevelID, rawCmParLevel);
					finalResultsRaw.Add(dbNew);
					AddCachedObjectById(typeof(DbCmParLevel), revCtrID, cmParLevelID, dbNew);
				}
				ProcessOperationSuccess();
				readSucceeded = true;
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			// Only a read without an exception marks the par-level set complete for this revenue
			// center.
			if (readSucceeded)
			{
				SetCacheComplete(typeof(DbCmParLevel), revCtrID);
			}
			return finalResultsRaw;
		}
		#endregion

		#region ReadCmParLevelItemByID
		/// <summary>
		/// Reads one par-level item by ID from CM_PAR_LEVEL_ITEM within the revenue center's
		/// hierarchy ID. No cache lookup comes first, so every call that passes the interceptor
		/// reaches the store. Each call creates a new DbCmParLevelItem and adds it to the ID cache.
		/// </summary>
		public DbCmParLevelItem ReadCmParLevelItemByID(int revCtrID, DbKey.CmParLeveItemID cmParLeveItemID)
		{
			if (ReadCmParLevelItemByIDInterceptor != null)
			{
				return ReadCmParLevelItemByIDInterceptor(revCtrID, cmParLeveItemID);
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmParLevelItem;
			dsResult.Function = "ReadCmParLevelItemByID";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			dsResult.Arguments.Add("cmParLeveItemID", (long)cmParLeveItemID);

			dataStoreFilter.Add("CmParLeveItemID", System.TypeCode.Int64, (long)cmParLeveItemID);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			// Declared before the try so it stays null when no row matches or when the read throws
			// before conversion.
			DbCmParLevelItem dbResult = null;
			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL_ITEM", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL_ITEM", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL_ITEM");
				}

				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_PAR_LEVEL_ITEM rawCM_PAR_LEVEL_ITEM = new CM_PAR_LEVEL_ITEM(bdsResults, 0);
					dbResult = DbCmParLevelItem.Create(this, rawCM_PAR_LEVEL_ITEM.CmParLeveItemID, rawCM_PAR_LEVEL_ITEM);
					AddCachedObjectById(typeof(DbCmParLevelItem),revCtrID, rawCM_PAR_LEVEL_ITEM.CmParLeveItemID, dbResult);
				}

				if (dbResult == null)
				{
					// ObjectNotFound is reported with RawFileType.CM_PAR_LEVEL_ITEM, and the
					// method then returns null.
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL_ITEM);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			return dbResult;
		}
		#endregion

		#endregion ParLevel Accessors

		#region Receptacle Accessors
		#region ReadAllCmReceptacles
		/// <summary>
		/// Reads every receptacle for the revenue center, sorted by ObjectNumber. A non-null list
		/// from ReadAllRecords wins; otherwise rows are converted, reusing cached objects by ID.
		/// </summary>
		public List<DbCmReceptacle> ReadAllCmReceptacles(int revCtrID)
		{
			if (ReadAllCmReceptaclesInterceptor != null)
			{
				return ReadAllCmReceptaclesInterceptor(revCtrID);
			}

			List<DbRecordBase> results = ReadAllRecords(typeof(DbCmReceptacle), revCtrID);
			if (results != null)
			{
				List<DbCmReceptacle> finalResults = new List<DbCmReceptacle>(results.Count);
				foreach(DbCmReceptacle item in results)
				{
					finalResults.Add(item);
				}

				return finalResults;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmReceptacle;
			dsResult.Function = "ReadAllCmReceptacles";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("revCtrID", revCtrID);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if ("ObjectNumber".Length > 0)
			{
				sortFields.Add("ObjectNumber");
			}

			if ("".Length > 0)
			{
				sortFields.Add("");
			}

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			List<DbCmReceptacle> finalResultsRaw = new List<DbCmReceptacle>();
			bool readSucceeded = false;
			try
			{
				Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE", hierStrucID, dataStoreFilter, sortFields);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadRecords("CM_RECEPTACLE", hierStrucID, dataStoreFilter, sortFields);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
				}

				// CM_RECEPTACLE reads columns 0 to 6 by position, with the two limit percentages
				// read as Single at columns 4 and 5.
				int cmReceptacleIDIndex = bdsResults.GetColIndexByName("CmReceptacleID");
				for (int i = 0; i < bdsResults.Rows; i++)
				{
					long cmReceptacleID = bdsResults.GetInt64(i, cmReceptacleIDIndex);
					DbCmReceptacle dbNew = (FindCachedObjectById(typeof(DbCmReceptacle), revCtrID, cmReceptacleID) as DbCmReceptacle);
					if (dbNew != null)
					{
						finalResultsRaw.Add(dbNew);
						continue;
					}

					RawRecords.CM_RECEPTACLE rawCM_RECEPTACLE = new CM_RECEPTACLE(bdsResults, i);
					dbNew = DbCmReceptacle.Create(this, rawCM_RECEPTACLE.CmReceptacleID, rawCM_RECEPTACLE);
					finalResultsRaw.Add(dbNew);
					AddCachedObjectById(typeof(DbCmReceptacle), revCtrID, cmReceptacleID, dbNew);
				}
				ProcessOperationSuccess();
				readSucceeded = true;
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			// An empty read still sets the receptacle set complete, while an exception leaves it
			// incomplete.
			if (readSucceeded)
			{
				SetCacheComplete(typeof(DbCmReceptacle), revCtrID);
			}
			return finalResultsRaw;
		}
		#endregion

		#region ReadCmReceptacleByID
		/// <summary>
		/// Looks up one receptacle by ID: interceptor, then the ID cache for revCtrID, then a
		/// single-record read filtered on CmReceptacleID without a hierarchy ID. Returns null and
		/// reports ObjectNotFound when no row matches.
		/// </summary>
		public DbCmReceptacle ReadCmReceptacleByID(int revCtrID, DbKey.CmReceptacleID cmReceptacleID)
		{
			if (ReadCmReceptacleByIDInterceptor != null)
			{
				return ReadCmReceptacleByIDInterceptor((int)0,cmReceptacleID);
			}

			DbCmReceptacle dbResult = FindCachedObjectById(typeof(DbCmReceptacle),revCtrID, ((long)cmReceptacleID)) as DbCmReceptacle;
			if (dbResult != (DbCmReceptacle)null)
			{
				return dbResult;
			}

			DataStoreResult dsResult = AllocateResult();
			dsResult.DbRecordType = DbRecordType.DbCmReceptacle;
			dsResult.Function = "ReadCmReceptacleByID";

			Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
			List<string> sortFields = new List<string>();

			dsResult.Arguments.Add("cmReceptacleID", (long)cmReceptacleID);

			dataStoreFilter.Add("CmReceptacleID", System.TypeCode.Int64, (long)cmReceptacleID);

			if (m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dsResult);
			}

			try
			{
				BinaryDataSet bdsResults = null;
				if (_LiveDatabaseReads)
				{
					bdsResults = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE", dataStoreFilter);
				}
				else
				{
					bdsResults = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE", dataStoreFilter);

				}

				if (bdsResults == null)
				{
					bdsResults = m_DbDataStore.EmptyBDS("CM_RECEPTACLE");
				}

				// The record built from row 0 is cached under revCtrID, so a repeat call for this
				// ID returns the same instance.
				if (bdsResults.Rows > 0)
				{
					RawRecords.CM_RECEPTACLE rawCM_RECEPTACLE = new CM_RECEPTACLE(bdsResults, 0);
					dbResult = DbCmReceptacle.Create(this, rawCM_RECEPTACLE.CmReceptacleID, rawCM_RECEPTACLE);
					AddCachedObjectById(typeof(DbCmReceptacle),revCtrID, rawCM_RECEPTACLE.CmReceptacleID, dbResult);
				}

				if (dbResult == null)
				{
					ProcessOperationFailure(dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE);

				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (System.Exception e)
			{
				ProcessOperationException(dsResult, e);
			}
			finally
			{
				ProcessOperationComplete(dsResult);
			}

			return dbResult;
		}
		#endregion

		#endregion
		#endregion
	}
}
