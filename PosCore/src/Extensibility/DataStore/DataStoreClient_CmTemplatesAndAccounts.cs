/*
 * Reads rows from the CM_RECEPTACLE_TEMPLATE, CM_TEMPLATE_CLASS, CM_TEMPLATE_PAR_LEVEL,
 * CM_TEMPLATE_CLASS_EXCLUDE, CM_VENDOR, CM_ACCOUNT and CM_PAR_LEVEL tables through m_DbDataStore
 * and turns each row into a Db object with the matching factory. Every reader follows one pattern.
 * An optional interceptor delegate can answer first and bypass everything else. Otherwise a
 * DataStoreResult is allocated and filled with the function name and arguments, a filter and sort
 * list are built, and the read goes through the direct or the ordinary store call depending on
 * _LiveDatabaseReads. Single-record readers report ObjectNotFound when no row comes back, while
 * list readers report success even with zero rows, and exceptions raised inside the try block are
 * recorded rather than rethrown.
 */
using System;
using System.Collections.Generic;

using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
	/// <summary>
	/// Returns the first CM_RECEPTACLE_TEMPLATE row whose ObjectNumber equals objectNumber, within
	/// the hierarchy scope derived from revCtrID. Returns null when nothing matches or the read
	/// throws.
	/// </summary>
	public DbCmReceptacleTemplate ReadCmReceptacleTemplateByNum(int revCtrID, int objectNumber)
	{
		// When an interceptor is set, its answer is returned as is: no result is allocated,
		// nothing is logged and ProcessOperationComplete is not called for this call.
		if (ReadCmReceptacleTemplateByNumInterceptor != null)
			return ReadCmReceptacleTemplateByNumInterceptor.Invoke(revCtrID, objectNumber);

		// The result collects the record type, function name and arguments, so that logging,
		// failure reporting and exception reporting all describe the same call.
		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
		result.Function = nameof(ReadCmReceptacleTemplateByNum);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		// Arguments are stored as long, so revCtrID 5 and objectNumber 12 are recorded as 5L and
		// 12L. The filter below still uses the int value with TypeCode.Int32.
		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("objectNumber", (long)objectNumber);

		filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
		// The revenue center is converted to the hierarchy structure ID that scopes the read. This
		// happens before the try block, so an exception thrown by the conversion leaves the method
		// without ProcessOperationException or ProcessOperationComplete being called.
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		// The test is on a constant literal of length 12, so the condition is always true and
		// every scoped read in this class sorts by ObjectNumber.
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		// Logging happens before the read, so the logged arguments describe the request even when
		// the read later throws.
		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmReceptacleTemplate item = null;

		try
		{
			BinaryDataSet bds = null;
			// _LiveDatabaseReads selects the Direct variant of the store call. Both variants take
			// the same table, scope, filter and sort columns.
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE_TEMPLATE", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE_TEMPLATE", hierID, filter, sortOrderColumns);
			// A null data set is replaced by an empty one for the same table, so the row check
			// below needs no separate null branch.
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");

			// Only row 0 is used. If the store returns several matching rows, the first one as
			// returned wins and the rest are ignored.
			if (bds.Rows > 0)
			{
				CM_RECEPTACLE_TEMPLATE rawCM_RECEPTACLE_TEMPLATE = new CM_RECEPTACLE_TEMPLATE(bds, 0);
				// The factory gets this client and the row's own CmReceptacleTemplateID column,
				// not the objectNumber that was searched for.
				item = DbCmReceptacleTemplateFactory.Create(this, rawCM_RECEPTACLE_TEMPLATE.CmReceptacleTemplateID, rawCM_RECEPTACLE_TEMPLATE);
			}

			// A null item means no row came back, or the factory returned null. Either case is
			// reported as ObjectNotFound for the CM_RECEPTACLE_TEMPLATE raw file type, and the
			// caller simply receives null.
			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE_TEMPLATE);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			// The exception is recorded on the result instead of propagating. The returned item is
			// null unless the failure came after the factory call.
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			// Runs after every return in the try and catch blocks, so the result is closed on the
			// success, not-found and exception paths alike.
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Builds a list of every CM_RECEPTACLE_TEMPLATE row in the hierarchy scope of revCtrID. The
	/// filter is left empty, so no type column or any other column narrows the rows.
	/// </summary>
	public List<DbCmReceptacleTemplate> ReadCmReceptacleTemplatesByType(int revCtrID)
	{
		if (ReadCmReceptacleTemplatesByTypeInterceptor != null)
			return ReadCmReceptacleTemplatesByTypeInterceptor.Invoke(revCtrID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
		result.Function = nameof(ReadCmReceptacleTemplatesByType);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);

		
		// hierID is the only restriction on this read.
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		List<DbCmReceptacleTemplate> items = null;

		try
		{
			// items is created as the first step of the try block, so the catch block returns a
			// list rather than null. That list holds whatever rows were converted before the
			// failure.
			items = new List<DbCmReceptacleTemplate>();
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadRecordsDirect("CM_RECEPTACLE_TEMPLATE", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadRecords("CM_RECEPTACLE_TEMPLATE", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");

			// Each row offset from 0 to Rows - 1 becomes one item. A data set with 3 rows gives
			// offsets 0, 1 and 2 and a list of 3 items, in the order the store returned them.
			for (int rowOffset = 0; rowOffset < bds.Rows; rowOffset++)
			{
				CM_RECEPTACLE_TEMPLATE rawCM_RECEPTACLE_TEMPLATE = new CM_RECEPTACLE_TEMPLATE(bds, rowOffset);
				items.Add(DbCmReceptacleTemplateFactory.Create(this, rawCM_RECEPTACLE_TEMPLATE.CmReceptacleTemplateID, rawCM_RECEPTACLE_TEMPLATE));
			}

			// Zero rows is not treated as a failure here: the method reports success and returns
			// an empty list.
			ProcessOperationSuccess();
			return items;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return items;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Looks up a template class by its CmTemplateClassID. The lookup is still restricted to the
	/// hierarchy scope of revCtrID and sorted by ObjectNumber.
	/// </summary>
	public DbCmTemplateClass ReadCmTemplateClassByID(int revCtrID, DbKey.CmTemplateClassID cmTemplateClassID)
	{
		if (ReadCmTemplateClassByIDInterceptor != null)
			return ReadCmTemplateClassByIDInterceptor.Invoke(revCtrID, cmTemplateClassID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmTemplateClass;
		result.Function = nameof(ReadCmTemplateClassByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("cmTemplateClassID", (long)cmTemplateClassID);

		// ID keys are cast to long and filtered as Int64, whereas object numbers are passed as int
		// with TypeCode.Int32.
		filter.Add("CmTemplateClassID", TypeCode.Int64, (long)cmTemplateClassID);
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmTemplateClass item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_CLASS", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_CLASS");

			// Row 0 becomes the returned class. An empty set leaves item null, which leads to the
			// not-found report below.
			if (bds.Rows > 0)
			{
				CM_TEMPLATE_CLASS rawCM_TEMPLATE_CLASS = new CM_TEMPLATE_CLASS(bds, 0);
				item = DbCmTemplateClassFactory.Create(this, rawCM_TEMPLATE_CLASS.CmTemplateClassID, rawCM_TEMPLATE_CLASS);
			}

			// The not-found report here is tagged with RawFileType.CM_TEMPLATE_CLASS.
			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_CLASS);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Follows the same single-record flow as ReadCmTemplateClassByID, against
	/// CM_TEMPLATE_PAR_LEVEL and keyed by CmTemplatePARLevelID, scoped by the hierarchy ID of
	/// revCtrID.
	/// </summary>
	public DbCmTemplatePARLevel ReadCmTemplatePARLevelByID(int revCtrID, DbKey.CmTemplatePARLevelID cmTemplatePARLevelID)
	{
		if (ReadCmTemplatePARLevelByIDInterceptor != null)
			return ReadCmTemplatePARLevelByIDInterceptor.Invoke(revCtrID, cmTemplatePARLevelID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmTemplatePARLevel;
		result.Function = nameof(ReadCmTemplatePARLevelByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("cmTemplatePARLevelID", (long)cmTemplatePARLevelID);

		// The key is widened to long and matched as Int64 against the CmTemplatePARLevelID column.
		filter.Add("CmTemplatePARLevelID", TypeCode.Int64, (long)cmTemplatePARLevelID);
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmTemplatePARLevel item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_PAR_LEVEL", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_PAR_LEVEL", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_PAR_LEVEL");

			if (bds.Rows > 0)
			{
				CM_TEMPLATE_PAR_LEVEL rawCM_TEMPLATE_PAR_LEVEL = new CM_TEMPLATE_PAR_LEVEL(bds, 0);
				// The factory key comes from the raw row's CmTemplatePARLevelID, not from the
				// argument passed in.
				item = DbCmTemplatePARLevelFactory.Create(this, rawCM_TEMPLATE_PAR_LEVEL.CmTemplatePARLevelID, rawCM_TEMPLATE_PAR_LEVEL);
			}

			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_PAR_LEVEL);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Follows the same single-record flow, keyed by CmTemplateClassExclusionID. The table name
	/// CM_TEMPLATE_CLASS_EXCLUDE is used for the read, for the empty data set and for the not-found
	/// report.
	/// </summary>
	public DbCmTemplateClassExclusion ReadCmTemplateClassExclusionByID(int revCtrID, DbKey.CmTemplateClassExclusionID cmTemplateClassExclusionID)
	{
		if (ReadCmTemplateClassExclusionByIDInterceptor != null)
			return ReadCmTemplateClassExclusionByIDInterceptor.Invoke(revCtrID, cmTemplateClassExclusionID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmTemplateClassExclusion;
		result.Function = nameof(ReadCmTemplateClassExclusionByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("cmTemplateClassExclusionID", (long)cmTemplateClassExclusionID);

		filter.Add("CmTemplateClassExclusionID", TypeCode.Int64, (long)cmTemplateClassExclusionID);
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmTemplateClassExclusion item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_TEMPLATE_CLASS_EXCLUDE", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS_EXCLUDE", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_TEMPLATE_CLASS_EXCLUDE");

			if (bds.Rows > 0)
			{
				CM_TEMPLATE_CLASS_EXCLUDE rawCM_TEMPLATE_CLASS_EXCLUDE = new CM_TEMPLATE_CLASS_EXCLUDE(bds, 0);
				// The raw CM_TEMPLATE_CLASS_EXCLUDE row is handed to
				// DbCmTemplateClassExclusionFactory along with its own ID column.
				item = DbCmTemplateClassExclusionFactory.Create(this, rawCM_TEMPLATE_CLASS_EXCLUDE.CmTemplateClassExclusionID, rawCM_TEMPLATE_CLASS_EXCLUDE);
			}

			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_TEMPLATE_CLASS_EXCLUDE);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Looks up a vendor by CmVendorID alone. revCtrID is accepted but is not used for scoping, for
	/// logging or in the filter.
	/// </summary>
	public DbCmVendor ReadCmVendorByID(int revCtrID, DbKey.CmVendorID cmVendorID)
	{
		// The interceptor receives 0 in place of revCtrID, so an interceptor cannot see which
		// revenue center the caller passed.
		if (ReadCmVendorByIDInterceptor != null)
			return ReadCmVendorByIDInterceptor.Invoke(0, cmVendorID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmVendor;
		result.Function = nameof(ReadCmVendorByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		// Only the ID is recorded, so logs and failure reports for this call carry no revenue
		// center.
		result.Arguments.Add("cmVendorID", (long)cmVendorID);

		filter.Add("CmVendorID", TypeCode.Int64, (long)cmVendorID);

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmVendor item = null;

		try
		{
			BinaryDataSet bds = null;
			// The filter-only overloads are used here, so no hierarchy scope and no sort columns
			// reach the store.
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_VENDOR", filter);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_VENDOR", filter);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_VENDOR");

			if (bds.Rows > 0)
			{
				CM_VENDOR rawCM_VENDOR = new CM_VENDOR(bds, 0);
				item = DbCmVendorFactory.Create(this, rawCM_VENDOR.CmVendorID, rawCM_VENDOR);
			}

			// If no vendor row has this ID, the call is reported as ObjectNotFound for
			// RawFileType.CM_VENDOR and null is returned.
			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_VENDOR);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Returns every CM_VENDOR row in the hierarchy scope of revCtrID, with an empty filter and
	/// ObjectNumber ordering. Unlike ReadCmVendorByID, this list read is scoped.
	/// </summary>
	public List<DbCmVendor> ReadAllCmVendors(int revCtrID)
	{
		if (ReadAllCmVendorsInterceptor != null)
			return ReadAllCmVendorsInterceptor.Invoke(revCtrID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmVendor;
		result.Function = nameof(ReadAllCmVendors);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);

		
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		List<DbCmVendor> items = null;

		try
		{
			// Created inside the try block, so a failure during conversion returns the vendors
			// built so far instead of null.
			items = new List<DbCmVendor>();
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadRecordsDirect("CM_VENDOR", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadRecords("CM_VENDOR", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_VENDOR");

			// One DbCmVendor is built per row, keyed by that row's CmVendorID.
			for (int rowOffset = 0; rowOffset < bds.Rows; rowOffset++)
			{
				CM_VENDOR rawCM_VENDOR = new CM_VENDOR(bds, rowOffset);
				items.Add(DbCmVendorFactory.Create(this, rawCM_VENDOR.CmVendorID, rawCM_VENDOR));
			}

			// Success is reported even when the store returned no rows.
			ProcessOperationSuccess();
			return items;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return items;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Performs the same unscoped lookup as ReadCmVendorByID, against CM_ACCOUNT and keyed by
	/// CmAccountID. The interceptor again receives 0 for revCtrID, and revCtrID is not recorded.
	/// </summary>
	public DbCmAccount ReadCmAccountByID(int revCtrID, DbKey.CmAccountID cmAccountID)
	{
		if (ReadCmAccountByIDInterceptor != null)
			return ReadCmAccountByIDInterceptor.Invoke(0, cmAccountID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmAccount;
		result.Function = nameof(ReadCmAccountByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("cmAccountID", (long)cmAccountID);

		filter.Add("CmAccountID", TypeCode.Int64, (long)cmAccountID);

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmAccount item = null;

		try
		{
			BinaryDataSet bds = null;
			// Uses the filter-only reads, so any account with this ID matches regardless of
			// hierarchy.
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_ACCOUNT", filter);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_ACCOUNT", filter);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_ACCOUNT");

			if (bds.Rows > 0)
			{
				CM_ACCOUNT rawCM_ACCOUNT = new CM_ACCOUNT(bds, 0);
				item = DbCmAccountFactory.Create(this, rawCM_ACCOUNT.CmAccountID, rawCM_ACCOUNT);
			}

			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ACCOUNT);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Account lookup by object number. Unlike ReadCmAccountByID, this one is scoped by the
	/// hierarchy ID of revCtrID and passes both revCtrID and objectNumber to the interceptor.
	/// </summary>
	public DbCmAccount ReadCmAccountByNum(int revCtrID, int objectNumber)
	{
		if (ReadCmAccountByNumInterceptor != null)
			return ReadCmAccountByNumInterceptor.Invoke(revCtrID, objectNumber);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmAccount;
		result.Function = nameof(ReadCmAccountByNum);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("objectNumber", (long)objectNumber);

		// For objectNumber 7, the filter becomes ObjectNumber = 7 typed as Int32. Only rows within
		// hierID are considered.
		filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmAccount item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_ACCOUNT", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_ACCOUNT", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_ACCOUNT");

			// Only the first returned row is converted, even if several accounts share the object
			// number in this scope.
			if (bds.Rows > 0)
			{
				CM_ACCOUNT rawCM_ACCOUNT = new CM_ACCOUNT(bds, 0);
				item = DbCmAccountFactory.Create(this, rawCM_ACCOUNT.CmAccountID, rawCM_ACCOUNT);
			}

			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ACCOUNT);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Returns every CM_ACCOUNT row in the hierarchy scope of revCtrID. The filter is empty, so the
	/// scope is the only restriction.
	/// </summary>
	public List<DbCmAccount> ReadAllCmAccounts(int revCtrID)
	{
		if (ReadAllCmAccountsInterceptor != null)
			return ReadAllCmAccountsInterceptor.Invoke(revCtrID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmAccount;
		result.Function = nameof(ReadAllCmAccounts);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);

		
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		List<DbCmAccount> items = null;

		try
		{
			// Allocated before the read, so the catch block can return the partially filled list.
			items = new List<DbCmAccount>();
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadRecordsDirect("CM_ACCOUNT", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadRecords("CM_ACCOUNT", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_ACCOUNT");

			// Rows are converted in store order, one DbCmAccount each, keyed by the row's
			// CmAccountID.
			for (int rowOffset = 0; rowOffset < bds.Rows; rowOffset++)
			{
				CM_ACCOUNT rawCM_ACCOUNT = new CM_ACCOUNT(bds, rowOffset);
				items.Add(DbCmAccountFactory.Create(this, rawCM_ACCOUNT.CmAccountID, rawCM_ACCOUNT));
			}

			ProcessOperationSuccess();
			return items;
		}
		catch (Exception e)
		{
			// The exception is recorded on the result, and the caller gets the accounts converted
			// before the failure, possibly an empty list.
			ProcessOperationException(result, e);
			return items;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Performs an unscoped lookup of a par level by CmParLevelID, with the same shape as
	/// ReadCmVendorByID. revCtrID is ignored and the interceptor receives 0 for it.
	/// </summary>
	public DbCmParLevel ReadCmParLevelByID(int revCtrID, DbKey.CmParLevelID cmParLevelID)
	{
		if (ReadCmParLevelByIDInterceptor != null)
			return ReadCmParLevelByIDInterceptor.Invoke(0, cmParLevelID);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmParLevel;
		result.Function = nameof(ReadCmParLevelByID);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("cmParLevelID", (long)cmParLevelID);

		// Matches the CmParLevelID column as Int64. No hierarchy scope or sort order is passed on
		// this path.
		filter.Add("CmParLevelID", TypeCode.Int64, (long)cmParLevelID);

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmParLevel item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL", filter);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL", filter);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");

			if (bds.Rows > 0)
			{
				CM_PAR_LEVEL rawCM_PAR_LEVEL = new CM_PAR_LEVEL(bds, 0);
				item = DbCmParLevelFactory.Create(this, rawCM_PAR_LEVEL.CmParLevelID, rawCM_PAR_LEVEL);
			}

			// A missing row is reported as ObjectNotFound for RawFileType.CM_PAR_LEVEL, and null
			// is returned.
			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			ProcessOperationComplete(result);
		}
	}

	/// <summary>
	/// Par level lookup by object number, scoped by the hierarchy ID of revCtrID and sorted by
	/// ObjectNumber. It shares its table and factory with ReadCmParLevelByID.
	/// </summary>
	public DbCmParLevel ReadCmParLevelByNum(int revCtrID, int objectNumber)
	{
		if (ReadCmParLevelByNumInterceptor != null)
			return ReadCmParLevelByNumInterceptor.Invoke(revCtrID, objectNumber);

		DataStoreResult result = AllocateResult();
		result.DbRecordType = DbRecordType.DbCmParLevel;
		result.Function = nameof(ReadCmParLevelByNum);

		DataStoreFilter filter = new DataStoreFilter();
		List<string> sortOrderColumns = new List<string>();

		result.Arguments.Add("revCtrID", (long)revCtrID);
		result.Arguments.Add("objectNumber", (long)objectNumber);

		// The object number is filtered as Int32, while the recorded argument is widened to long.
		filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
		long hierID = RevCtrID_To_HierStrucID(revCtrID);
		if ("ObjectNumber".Length > 0)
			sortOrderColumns.Add("ObjectNumber");

		if (m_AccessorLoggingLevel > 0)
			LogAccessor(result);

		DbCmParLevel item = null;

		try
		{
			BinaryDataSet bds = null;
			if (_LiveDatabaseReads)
				bds = m_DbDataStore.ReadOneRecordDirect("CM_PAR_LEVEL", hierID, filter, sortOrderColumns);
			else
				bds = m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL", hierID, filter, sortOrderColumns);
			if (bds == null)
				bds = m_DbDataStore.EmptyBDS("CM_PAR_LEVEL");

			if (bds.Rows > 0)
			{
				CM_PAR_LEVEL rawCM_PAR_LEVEL = new CM_PAR_LEVEL(bds, 0);
				// The factory key is the row's CmParLevelID, so the returned object is keyed by ID
				// even though it was found by number.
				item = DbCmParLevelFactory.Create(this, rawCM_PAR_LEVEL.CmParLevelID, rawCM_PAR_LEVEL);
			}

			if (item == null)
				ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_PAR_LEVEL);
			else
				ProcessOperationSuccess();

			return item;
		}
		catch (Exception e)
		{
			ProcessOperationException(result, e);
			return item;
		}
		finally
		{
			// Closes the result after success, not-found or exception, as in every non-intercepted
			// reader here.
			ProcessOperationComplete(result);
		}
	}

	}
}
