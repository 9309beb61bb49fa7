/*
 * Reads combo group menu items, combo item prices, combo side prices, required condiments, menu
 * levels and condiment sets from the data store, turning each raw row into a record object through
 * its factory. Every method first defers to its interceptor delegate when one is set, and
 * otherwise fills a DataStoreResult with the record type, function name and arguments, builds a
 * filter, reads rows and wraps them. List readers return every matching row and treat zero rows as
 * success. Single-record readers take only row 0 and report ObjectNotFound when nothing comes
 * back. In all non-intercepted paths ProcessOperationComplete runs last, from a finally block,
 * whether the read succeeded, failed or threw.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore
{
	public partial class DataStoreClient
	{
		/// <summary>
		/// Returns the menu items of one combo group, filtered on ComboGroupID within the hierarchy
		/// derived from revCtrID. With no matching rows the list is empty and the call still counts
		/// as a success.
		/// </summary>
		public List<DbRecords.DbComboGroupMenuItem> ReadComboGroupMenuItemsByGroup(int revCtrID, DbRecords.DbKey.ComboGroupID comboGroupId)
		{
			// A set interceptor replaces the whole method, so no result is allocated, nothing is
			// logged and none of the ProcessOperation calls run for that call.
			if(ReadComboGroupMenuItemsByGroupInterceptor != null)
			{
				return ReadComboGroupMenuItemsByGroupInterceptor(revCtrID, comboGroupId);
			}
			// The result object carries the record type, function name and arguments, so the
			// logging and failure reporting below can describe this call.
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboGroupMenuItem;
			dataStoreResult.Function = "ReadComboGroupMenuItemsByGroup";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			// Arguments are stored as long even though the inputs are int or key types, so every
			// entry in Arguments has the same numeric type.
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			dataStoreResult.Arguments.Add("comboGroupId", (long)comboGroupId);
			// The key is cast to int to match the Int32 type code given to the filter.
			dataStoreFilter.Add("ComboGroupID", TypeCode.Int32, (int)comboGroupId);
			// This conversion runs before the try block, so an exception thrown here reaches the
			// caller directly and skips ProcessOperationException and ProcessOperationComplete.
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			// Logging happens before the read, so the call is recorded even when the read later
			// throws.
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboGroupMenuItem> result = null;
			try
			{
				// The list is created inside the try, so if the read or a factory call throws, the
				// catch records the error and the caller still gets this list with whatever rows
				// were added before the throw.
				result = new List<DbRecords.DbComboGroupMenuItem>();
				BinaryDataSet binaryDataSet = null;
				// When _LiveDatabaseReads is set the Direct variant is used; both variants take
				// the same table name, hierarchy id, filter and list.
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL", hierStrucId, dataStoreFilter, list);
				}
				// A null data set is swapped for an empty one of the same table, so the loop below
				// runs zero times instead of dereferencing null.
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					// Each row index wraps the shared data set as a typed raw record, and the
					// factory gets this client, the row's own detail id and the raw record.
					var cOMBO_GROUP_DETAIL = new RawRecords.COMBO_GROUP_DETAIL(binaryDataSet, i);
					result.Add(DbRecords.DbComboGroupMenuItemFactory.Create(this, cOMBO_GROUP_DETAIL.ComboGroupDetailID, cOMBO_GROUP_DETAIL));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				// Runs after both the success and the exception path, so it is always the last
				// step for a non-intercepted call.
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Same read as ReadComboGroupMenuItemsByGroup, except that nothing is added to the filter,
		/// so every COMBO_GROUP_DETAIL row for the revenue center's hierarchy is returned.
		/// </summary>
		public List<DbRecords.DbComboGroupMenuItem> ReadAllComboGroupMenuItems(int revCtrID)
		{
			if(ReadAllComboGroupMenuItemsInterceptor != null)
			{
				return ReadAllComboGroupMenuItemsInterceptor(revCtrID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboGroupMenuItem;
			dataStoreResult.Function = "ReadAllComboGroupMenuItems";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			// Only revCtrID is recorded, because this read has no key argument.
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboGroupMenuItem> result = null;
			try
			{
				// A throw during the read or the loop still leaves a non-null list to return,
				// since it is allocated first in the try.
				result = new List<DbRecords.DbComboGroupMenuItem>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL", hierStrucId, dataStoreFilter, list);
				}
				// A null read result becomes an empty data set, which gives an empty list and a
				// success.
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var cOMBO_GROUP_DETAIL = new RawRecords.COMBO_GROUP_DETAIL(binaryDataSet, i);
					result.Add(DbRecords.DbComboGroupMenuItemFactory.Create(this, cOMBO_GROUP_DETAIL.ComboGroupDetailID, cOMBO_GROUP_DETAIL));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Looks up one combo group item price by its id alone; no revenue center or hierarchy is
		/// involved, so the single-record read takes only the table name and the filter.
		/// </summary>
		public DbRecords.DbComboGroupMenuItemPrice ReadComboGroupMenuItemPriceByID(DbRecords.DbKey.ComboGroupDetailPriceID comboGroupDetailPriceID)
		{
			if(ReadComboGroupMenuItemPriceByIDInterceptor != null)
			{
				return ReadComboGroupMenuItemPriceByIDInterceptor(comboGroupDetailPriceID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
			dataStoreResult.Function = "ReadComboGroupMenuItemPriceByID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("comboGroupDetailPriceID", (long)comboGroupDetailPriceID);
			// The key is narrowed to int for the Int32 filter, while the logged argument keeps the
			// long form.
			dataStoreFilter.Add("ComboGroupDetailPriceID", TypeCode.Int32, (int)comboGroupDetailPriceID);
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			// Starts as null and stays null when no row is found or when the read throws, so
			// callers must handle a null return.
			DbRecords.DbComboGroupMenuItemPrice result = null;
			try
			{
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP_DETAIL_PRICE", dataStoreFilter);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL_PRICE", dataStoreFilter);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL_PRICE");
				}
				// Only row 0 is wrapped; if the filter matched more than one row the others are
				// ignored.
				if(binaryDataSet.Rows > 0)
				{
					var cOMBO_GROUP_DETAIL_PRICE = new RawRecords.COMBO_GROUP_DETAIL_PRICE(binaryDataSet, 0);
					result = DbRecords.DbComboGroupMenuItemPriceFactory.Create(this, cOMBO_GROUP_DETAIL_PRICE.ComboGroupDetailPriceID, cOMBO_GROUP_DETAIL_PRICE);
				}
				// An empty read is reported as ObjectNotFound for the COMBO_GROUP_DETAIL_PRICE
				// file type rather than as an exception, and the method then returns null.
				if(result == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_DETAIL_PRICE);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Returns every price row linked to one combo group detail, filtered on ComboGroupDetailID
		/// within the revenue center's hierarchy. No match yields an empty list, not a not-found
		/// failure.
		/// </summary>
		public List<DbRecords.DbComboGroupMenuItemPrice> ReadComboGroupMenuItemPriceByDetailID(int revCtrID, DbRecords.DbKey.ComboGroupDetailID comboGroupDetailId)
		{
			if(ReadComboGroupMenuItemPriceByDetailIDInterceptor != null)
			{
				return ReadComboGroupMenuItemPriceByDetailIDInterceptor(revCtrID, comboGroupDetailId);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
			dataStoreResult.Function = "ReadComboGroupMenuItemPriceByDetailID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			dataStoreResult.Arguments.Add("comboGroupDetailId", (long)comboGroupDetailId);
			// This filter column is what ties prices to a single menu item entry of a combo group.
			dataStoreFilter.Add("ComboGroupDetailID", TypeCode.Int32, (int)comboGroupDetailId);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboGroupMenuItemPrice> result = null;
			try
			{
				// Being allocated first in the try, the list is never null on return unless
				// allocation itself fails.
				result = new List<DbRecords.DbComboGroupMenuItemPrice>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL_PRICE", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL_PRICE", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL_PRICE");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var cOMBO_GROUP_DETAIL_PRICE = new RawRecords.COMBO_GROUP_DETAIL_PRICE(binaryDataSet, i);
					// Each price record is keyed by its own price id taken from the raw row, not
					// by the detail id used to filter.
					result.Add(DbRecords.DbComboGroupMenuItemPriceFactory.Create(this, cOMBO_GROUP_DETAIL_PRICE.ComboGroupDetailPriceID, cOMBO_GROUP_DETAIL_PRICE));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Reads all COMBO_GROUP_DETAIL_PRICE rows visible to the revenue center's hierarchy, with
		/// an empty filter.
		/// </summary>
		public List<DbRecords.DbComboGroupMenuItemPrice> ReadAllComboGroupMenuItemPrices(int revCtrID)
		{
			if(ReadAllComboGroupMenuItemPricesInterceptor != null)
			{
				return ReadAllComboGroupMenuItemPricesInterceptor(revCtrID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboGroupMenuItemPrice;
			dataStoreResult.Function = "ReadAllComboGroupMenuItemPrices";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboGroupMenuItemPrice> result = null;
			try
			{
				result = new List<DbRecords.DbComboGroupMenuItemPrice>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_DETAIL_PRICE", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_DETAIL_PRICE", hierStrucId, dataStoreFilter, list);
				}
				// As in the other list readers, a null read becomes an empty data set, so an empty
				// table gives an empty list and a recorded success.
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_DETAIL_PRICE");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var cOMBO_GROUP_DETAIL_PRICE = new RawRecords.COMBO_GROUP_DETAIL_PRICE(binaryDataSet, i);
					result.Add(DbRecords.DbComboGroupMenuItemPriceFactory.Create(this, cOMBO_GROUP_DETAIL_PRICE.ComboGroupDetailPriceID, cOMBO_GROUP_DETAIL_PRICE));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Looks up one combo side price by ComboGroupPriceID in COMBO_GROUP_PRICE; the record type
		/// and factory are the side-price ones even though the table and key use the group-price
		/// names.
		/// </summary>
		public DbRecords.DbComboSidePrice ReadComboSidePriceByID(DbRecords.DbKey.ComboGroupPriceID comboGroupPriceID)
		{
			if(ReadComboSidePriceByIDInterceptor != null)
			{
				return ReadComboSidePriceByIDInterceptor(comboGroupPriceID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboSidePrice;
			dataStoreResult.Function = "ReadComboSidePriceByID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("comboGroupPriceID", (long)comboGroupPriceID);
			dataStoreFilter.Add("ComboGroupPriceID", TypeCode.Int32, (int)comboGroupPriceID);
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			// Null is returned both when no row matches and when an exception is caught, so the
			// result alone does not tell the two cases apart.
			DbRecords.DbComboSidePrice result = null;
			try
			{
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadOneRecordDirect("COMBO_GROUP_PRICE", dataStoreFilter);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadOneRecord("COMBO_GROUP_PRICE", dataStoreFilter);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_PRICE");
				}
				// With two matching rows, only the first row returned by the store becomes the
				// result.
				if(binaryDataSet.Rows > 0)
				{
					var cOMBO_GROUP_PRICE = new RawRecords.COMBO_GROUP_PRICE(binaryDataSet, 0);
					result = DbRecords.DbComboSidePriceFactory.Create(this, cOMBO_GROUP_PRICE.ComboGroupPriceID, cOMBO_GROUP_PRICE);
				}
				// Exactly one of ProcessOperationFailure or ProcessOperationSuccess runs on the
				// non-exception path, chosen by whether a record was built.
				if(result == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMBO_GROUP_PRICE);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Returns the side prices of one combo side, read from COMBO_GROUP_PRICE and filtered on
		/// ComboSideID within the revenue center's hierarchy.
		/// </summary>
		public List<DbRecords.DbComboSidePrice> ReadComboSidePriceBySideID(int revCtrID, DbRecords.DbKey.ComboSideID comboSideid)
		{
			if(ReadComboSidePriceBySideIDInterceptor != null)
			{
				return ReadComboSidePriceBySideIDInterceptor(revCtrID, comboSideid);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboSidePrice;
			dataStoreResult.Function = "ReadComboSidePriceBySideID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			dataStoreResult.Arguments.Add("comboSideid", (long)comboSideid);
			// The parameter is spelled comboSideid, and the same spelling is the key used in
			// Arguments, so log entries show it that way.
			dataStoreFilter.Add("ComboSideID", TypeCode.Int32, (int)comboSideid);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboSidePrice> result = null;
			try
			{
				result = new List<DbRecords.DbComboSidePrice>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_PRICE", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_PRICE", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_PRICE");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var cOMBO_GROUP_PRICE = new RawRecords.COMBO_GROUP_PRICE(binaryDataSet, i);
					// The factory key is the row's ComboGroupPriceID, so two rows for the same
					// side still produce distinct records.
					result.Add(DbRecords.DbComboSidePriceFactory.Create(this, cOMBO_GROUP_PRICE.ComboGroupPriceID, cOMBO_GROUP_PRICE));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Reads every COMBO_GROUP_PRICE row for the revenue center's hierarchy; unlike
		/// ReadComboSidePriceBySideID, no ComboSideID filter is added.
		/// </summary>
		public List<DbRecords.DbComboSidePrice> ReadAllComboSidePrices(int revCtrID)
		{
			if(ReadAllComboSidePricesInterceptor != null)
			{
				return ReadAllComboSidePricesInterceptor(revCtrID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbComboSidePrice;
			dataStoreResult.Function = "ReadAllComboSidePrices";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbComboSidePrice> result = null;
			try
			{
				// If a factory call throws partway through, the returned list holds the records
				// built so far and the error goes only to ProcessOperationException.
				result = new List<DbRecords.DbComboSidePrice>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("COMBO_GROUP_PRICE", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("COMBO_GROUP_PRICE", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("COMBO_GROUP_PRICE");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var cOMBO_GROUP_PRICE = new RawRecords.COMBO_GROUP_PRICE(binaryDataSet, i);
					result.Add(DbRecords.DbComboSidePriceFactory.Create(this, cOMBO_GROUP_PRICE.ComboGroupPriceID, cOMBO_GROUP_PRICE));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Returns the required condiment rows of one menu item class, filtered on MenuItemClassID
		/// within the revenue center's hierarchy.
		/// </summary>
		public List<DbRecords.DbRequiredCondiment> ReadRequiredCondimentsByMiClassID(int revCtrID, DbRecords.DbKey.MenuItemClassID menuItemClassID)
		{
			if(ReadRequiredCondimentsByMiClassIDInterceptor != null)
			{
				return ReadRequiredCondimentsByMiClassIDInterceptor(revCtrID, menuItemClassID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbRequiredCondiment;
			dataStoreResult.Function = "ReadRequiredCondimentsByMiClassID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			dataStoreResult.Arguments.Add("menuItemClassID", (long)menuItemClassID);
			// The class id is cast to int for the Int32 filter column.
			dataStoreFilter.Add("MenuItemClassID", TypeCode.Int32, (int)menuItemClassID);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			if("".Length > 0)
			{
				list.Add("");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbRequiredCondiment> result = null;
			try
			{
				result = new List<DbRecords.DbRequiredCondiment>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("REQUIRED_CONDIMENT", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("REQUIRED_CONDIMENT", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("REQUIRED_CONDIMENT");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var rEQUIRED_CONDIMENT = new RawRecords.REQUIRED_CONDIMENT(binaryDataSet, i);
					// Each record is keyed by the raw row's ReqdCndmntID, not by the menu item
					// class id used in the filter.
					result.Add(DbRecords.DbRequiredCondimentFactory.Create(this, rEQUIRED_CONDIMENT.ReqdCndmntID, rEQUIRED_CONDIMENT));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Reads all MENU_LEVEL rows for the revenue center's hierarchy with an empty filter,
		/// passing ObjectNumber in the list given to the store read.
		/// </summary>
		public List<DbRecords.DbMenuLevel> ReadMenuLevels(int revCtrID)
		{
			if(ReadMenuLevelsInterceptor != null)
			{
				return ReadMenuLevelsInterceptor(revCtrID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbMenuLevel;
			dataStoreResult.Function = "ReadMenuLevels";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			// The literal is non-empty, so ObjectNumber is always added to the list before the
			// read.
			if("ObjectNumber".Length > 0)
			{
				list.Add("ObjectNumber");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			List<DbRecords.DbMenuLevel> result = null;
			try
			{
				result = new List<DbRecords.DbMenuLevel>();
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadRecordsDirect("MENU_LEVEL", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadRecords("MENU_LEVEL", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("MENU_LEVEL");
				}
				for(int i = 0; i < binaryDataSet.Rows; i++)
				{
					var mENU_LEVEL = new RawRecords.MENU_LEVEL(binaryDataSet, i);
					// Each level is keyed by its MenuLevelID from the raw row.
					result.Add(DbRecords.DbMenuLevelFactory.Create(this, mENU_LEVEL.MenuLevelID, mENU_LEVEL));
				}
				ProcessOperationSuccess();
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Looks up one condiment set by its id, with no hierarchy, and reports ObjectNotFound when
		/// no row comes back.
		/// </summary>
		public DbRecords.DbCondimentSet ReadCondimentSetByID(DbRecords.DbKey.CondimentSetID condimentSetID)
		{
			if(ReadCondimentSetByIDInterceptor != null)
			{
				return ReadCondimentSetByIDInterceptor(condimentSetID);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCondimentSet;
			dataStoreResult.Function = "ReadCondimentSetByID";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("condimentSetID", (long)condimentSetID);
			// Unlike the other id filters in these readers, this one uses Int64 and passes the key
			// as long without narrowing it to int.
			dataStoreFilter.Add("CondimentSetID", TypeCode.Int64, (long)condimentSetID);
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			DbRecords.DbCondimentSet result = null;
			try
			{
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					binaryDataSet = m_DbDataStore.ReadOneRecordDirect("CONDIMENT_SET", dataStoreFilter);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadOneRecord("CONDIMENT_SET", dataStoreFilter);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("CONDIMENT_SET");
				}
				// Only the first row is wrapped; the factory gets this client, the row's
				// CondimentSetID and the raw record.
				if(binaryDataSet.Rows > 0)
				{
					var cONDIMENT_SET = new RawRecords.CONDIMENT_SET(binaryDataSet, 0);
					result = DbRecords.DbCondimentSetFactory.Create(this, cONDIMENT_SET.CondimentSetID, cONDIMENT_SET);
				}
				// A missing row is reported as ObjectNotFound for the CONDIMENT_SET file type and
				// null is returned.
				if(result == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CONDIMENT_SET);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}

		/// <summary>
		/// Finds one condiment set by object number within the revenue center's hierarchy, unlike
		/// ReadCondimentSetByID, which searches by id with no hierarchy.
		/// </summary>
		public DbRecords.DbCondimentSet ReadCondimentSetByNum(int revCtrID, int objectNumber)
		{
			if(ReadCondimentSetByNumInterceptor != null)
			{
				return ReadCondimentSetByNumInterceptor(revCtrID, objectNumber);
			}
			DataStoreResult dataStoreResult = AllocateResult();
			dataStoreResult.DbRecordType = DbRecordType.DbCondimentSet;
			dataStoreResult.Function = "ReadCondimentSetByNum";
			DataStoreFilter dataStoreFilter = new DataStoreFilter();
			List<string> list = new List<string>();
			dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
			dataStoreResult.Arguments.Add("objectNumber", (long)objectNumber);
			// objectNumber is already an int, so it goes into the Int32 filter without a cast.
			dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
			long hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
			// Always true for this literal, so ObjectNumber is passed in the list given to the
			// single-record read.
			if("ObjectNumber".Length > 0)
			{
				list.Add("ObjectNumber");
			}
			if(m_AccessorLoggingLevel > 0)
			{
				LogAccessor(dataStoreResult);
			}
			DbRecords.DbCondimentSet result = null;
			try
			{
				BinaryDataSet binaryDataSet = null;
				if(_LiveDatabaseReads)
				{
					// This single-record overload also takes the hierarchy id and the list, which
					// the by-id lookups do not pass.
					binaryDataSet = m_DbDataStore.ReadOneRecordDirect("CONDIMENT_SET", hierStrucId, dataStoreFilter, list);
				}
				else
				{
					binaryDataSet = m_DbDataStore.ReadOneRecord("CONDIMENT_SET", hierStrucId, dataStoreFilter, list);
				}
				if(binaryDataSet == null)
				{
					binaryDataSet = m_DbDataStore.EmptyBDS("CONDIMENT_SET");
				}
				// If several sets in the hierarchy share the object number, the one in row 0 is
				// returned.
				if(binaryDataSet.Rows > 0)
				{
					var cONDIMENT_SET = new RawRecords.CONDIMENT_SET(binaryDataSet, 0);
					result = DbRecords.DbCondimentSetFactory.Create(this, cONDIMENT_SET.CondimentSetID, cONDIMENT_SET);
				}
				// No match leads to ObjectNotFound and a null return; an exception also returns
				// null, but it is recorded through ProcessOperationException instead.
				if(result == null)
				{
					ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CONDIMENT_SET);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch(Exception oe)
			{
				ProcessOperationException(dataStoreResult, oe);
			}
			finally
			{
				// Called in every non-intercepted case after success, not-found or exception, and
				// before the result is returned.
				ProcessOperationComplete(dataStoreResult);
			}
			return result;
		}
	}
}
