using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Administration.DatastoreExceptions;

using Elmetor.Administration.LoginMiCore;
using Elmetor.PosCore.DataStore.RawRecords;
namespace Elmetor.PosCore.DataStore
{
	public partial class DataStoreClient
	{
		#region AUTOFIRE_PARAMETER

		// Does an object lookup on AUTOFIRE_PARAMETER collection
		// Generated procedure for Find By: HierStrucID
		internal AUTOFIRE_PARAMETER Find_AUTOFIRE_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// Lookups by hierarchy level pass the level as a separate argument and leave the
			// filter empty. Adding a column filter for HierStrucID here would narrow the read by a
			// second condition on top of the level argument.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(AUTOFIRE_PARAMETER.TableName, _HierStrucID, filter);
			// A null result and a result with zero rows are both treated as not found, so callers
			// get null and never an empty record.
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			// Only row 0 is read. If the store returned more than one row for this level, the rest
			// would be dropped without notice.
			return new AUTOFIRE_PARAMETER(record, 0);
		}

		#endregion //AUTOFIRE_PARAMETER

		#region BARCODE

		// Does an object lookup on BARCODE collection
		// Generated procedure for Find By: BarcodeID
		internal BARCODE Find_BARCODE_By_BarcodeID(Int64 _BarcodeID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// The TypeCode has to match the width of the key: Int64 here, because BarcodeID is an
			// Int64. Most lookups below use Int64 keys; the barcode format, format set, tax,
			// cashier, change set and clear-totals lookups use Int32.
			filter.Add(BARCODE.Column.BarcodeID, TypeCode.Int64, _BarcodeID);
			// ReadOneRecord may still return a set holding zero rows, which is why the row count
			// is checked as well as null.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(BARCODE.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			// Row 0 is the only row turned into a record. Any extra rows matching the same key are
			// ignored.
			return new BARCODE(record, 0);
		}

		#endregion //BARCODE

		#region BARCODE_FORMAT

		// Does an object lookup on BARCODE_FORMAT collection
		// Generated procedure for Find By: BarcodeFormatID
		internal BARCODE_FORMAT Find_BARCODE_FORMAT_By_BarcodeFormatID(Int32 _BarcodeFormatID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// The key is declared as Int32 to match the parameter. Declaring it as Int64 would
			// describe the value with a different type than the one passed.
			filter.Add(BARCODE_FORMAT.Column.BarcodeFormatID, TypeCode.Int32, _BarcodeFormatID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(BARCODE_FORMAT.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new BARCODE_FORMAT(record, 0);
		}
		
		// Does a List object lookup on BARCODE_FORMAT collection
		// Generated procedure for Find By: BarcodeFormatSetID
		internal List<BARCODE_FORMAT> Find_BARCODE_FORMAT_List_By_BarcodeFormatSetID(Int32 _BarcodeFormatSetID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(BARCODE_FORMAT.Column.BarcodeFormatSetID, TypeCode.Int32, _BarcodeFormatSetID);
			// ReadRecords is used instead of ReadOneRecord because a format set can hold many
			// formats.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(BARCODE_FORMAT.TableName, filter);
			// The list is created before the null check, so callers always get a list, which is
			// empty when nothing matches or the read returns null.
			List<BARCODE_FORMAT>  list = new List<BARCODE_FORMAT>();
			if (record != null)
			{
				// Rows are added in the order the store returns them. No sort is requested for
				// this read.
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new BARCODE_FORMAT(record, i));
				}
			}
			// The result is never null. Callers test Count and have no null to check.
			return list;
		}
	
		#endregion //BARCODE_FORMAT

		#region BARCODE_FORMAT_SET

		// Does an object lookup on BARCODE_FORMAT_SET collection
		// Generated procedure for Find By: BarcodeFormatSetID
		internal BARCODE_FORMAT_SET Find_BARCODE_FORMAT_SET_By_BarcodeFormatSetID(Int32 _BarcodeFormatSetID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(BARCODE_FORMAT_SET.Column.BarcodeFormatSetID, TypeCode.Int32, _BarcodeFormatSetID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(BARCODE_FORMAT_SET.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new BARCODE_FORMAT_SET(record, 0);
		}

		#endregion //BARCODE_FORMAT_SET

		#region CANADIAN_GST

		// Does an object lookup on CANADIAN_GST collection
		// Generated procedure for Find By: GstID
		internal CANADIAN_GST Find_CANADIAN_GST_By_GstID(Int32 _GstID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CANADIAN_GST.Column.GstID, TypeCode.Int32, _GstID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CANADIAN_GST.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CANADIAN_GST(record, 0);
		}

		// Does a List object lookup on CANADIAN_GST collection
		// Generated procedure for Find By: HierStrucID
		internal List<CANADIAN_GST> Find_CANADIAN_GST_List_By_HierStrucID(Int64 _HierStrucID)
		{
			// The sort list is built before the read because it is passed into ReadRecords along
			// with the hierarchy level.
			List<string> orderBy = new List<string>();
			// A sort column is added only when its name is non-empty. TaxIndex goes first so the
			// GST rows come back in tax-index order, and ChangeStamp breaks ties between rows with
			// the same index. If both names were empty, the list would stay empty and the rows
			// would come back in whatever order the store gives.
			if (CANADIAN_GST.Column.TaxIndex.Length > 0)
			{
				orderBy.Add(CANADIAN_GST.Column.TaxIndex);
			}
			// ChangeStamp is only a secondary key. Moving it ahead of TaxIndex would order the
			// rows by change first and change the order callers see.
			if (CANADIAN_GST.Column.ChangeStamp.Length > 0)
			{
				orderBy.Add(CANADIAN_GST.Column.ChangeStamp);
			}

			DataStoreFilter filter = new DataStoreFilter();
			// The hierarchy level is passed as its own argument rather than as a filter entry, so
			// the filter stays empty and the store applies the level itself. The order list goes
			// along so rows come back sorted by TaxIndex, then ChangeStamp.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CANADIAN_GST.TableName, _HierStrucID, filter, orderBy);
			List<CANADIAN_GST>  list = new List<CANADIAN_GST>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CANADIAN_GST(record, i));
				}
			}
			// The result is never null: it is empty when the read returns null or holds no rows.
			return list;
		}
	
		#endregion //CANADIAN_GST

		#region CANADIAN_PST

		// Does an object lookup on CANADIAN_PST collection
		// Generated procedure for Find By: PstID
		internal CANADIAN_PST Find_CANADIAN_PST_By_PstID(Int32 _PstID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CANADIAN_PST.Column.PstID, TypeCode.Int32, _PstID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CANADIAN_PST.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CANADIAN_PST(record, 0);
		}

		// Does a List object lookup on CANADIAN_PST collection
		// Generated procedure for Find By: HierStrucID
		internal List<CANADIAN_PST> Find_CANADIAN_PST_List_By_HierStrucID(Int64 _HierStrucID)
		{
			List<string> orderBy = new List<string>();
			// A sort column is added only when its name is non-empty. TaxIndex comes before
			// ChangeStamp, so the index decides the order and the stamp only breaks ties.
			if (CANADIAN_PST.Column.TaxIndex.Length > 0)
			{
				orderBy.Add(CANADIAN_PST.Column.TaxIndex);
			}
			if (CANADIAN_PST.Column.ChangeStamp.Length > 0)
			{
				orderBy.Add(CANADIAN_PST.Column.ChangeStamp);
			}

			DataStoreFilter filter = new DataStoreFilter();
			// Same scheme as the GST list: the level goes as an argument, the filter stays empty,
			// and the rows are sorted by TaxIndex, then ChangeStamp.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CANADIAN_PST.TableName, _HierStrucID, filter, orderBy);
			List<CANADIAN_PST>  list = new List<CANADIAN_PST>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CANADIAN_PST(record, i));
				}
			}
			// The result is never null. It is empty when there are no PST rows for the level.
			return list;
		}
	
		#endregion //CANADIAN_PST

		#region CASHIER

		// Does an object lookup on CASHIER collection
		// Generated procedure for Find By: CashierID
		internal CASHIER Find_CASHIER_By_CashierID(Int32 _CashierID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CASHIER.Column.CashierID, TypeCode.Int32, _CashierID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CASHIER.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CASHIER(record, 0);
		}

		#endregion //CASHIER

		#region CHANGE_SET_TIMETABLE

		// Does a List object lookup on CHANGE_SET_TIMETABLE collection
		// Generated procedure for Find By: ChangeSetID
		internal List<CHANGE_SET_TIMETABLE> Find_CHANGE_SET_TIMETABLE_List_By_ChangeSetID(Int32 _ChangeSetID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CHANGE_SET_TIMETABLE.Column.ChangeSetID, TypeCode.Int32, _ChangeSetID);
			// A change set can have several timetable rows, so this reads every row with a
			// matching ChangeSetID, in the order the store returns them.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CHANGE_SET_TIMETABLE.TableName, filter);
			List<CHANGE_SET_TIMETABLE>  list = new List<CHANGE_SET_TIMETABLE>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CHANGE_SET_TIMETABLE(record, i));
				}
			}
			// The result is an empty list, not null, when there are no timetable rows.
			return list;
		}
	
		#endregion //CHANGE_SET_TIMETABLE

		#region CHARGE_TENDER_PARAMETER

		// Does an object lookup on CHARGE_TENDER_PARAMETER collection
		// Generated procedure for Find By: HierStrucID
		internal CHARGE_TENDER_PARAMETER Find_CHARGE_TENDER_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// Same form as the other hierarchy lookups: the level goes as an argument to the read
			// and the filter has no entries.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CHARGE_TENDER_PARAMETER.TableName, _HierStrucID, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CHARGE_TENDER_PARAMETER(record, 0);
		}

		#endregion //CHARGE_TENDER_PARAMETER

		#region CHECK_DETAIL_ORDER_DEVICE

		// Does an object lookup on CHECK_DETAIL_ORDER_DEVICE collection
		// Generated procedure for Find By: CheckDetailOrdDvcID
		internal CHECK_DETAIL_ORDER_DEVICE Find_CHECK_DETAIL_ORDER_DEVICE_By_CheckDetailOrdDvcID(Int64 _CheckDetailOrdDvcID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CHECK_DETAIL_ORDER_DEVICE.Column.CheckDetailOrdDvcID, TypeCode.Int64, _CheckDetailOrdDvcID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CHECK_DETAIL_ORDER_DEVICE.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CHECK_DETAIL_ORDER_DEVICE(record, 0);
		}

		#endregion //CHECK_DETAIL_ORDER_DEVICE

		#region CHECK_DETAIL_TAX

		// Does an object lookup on CHECK_DETAIL_TAX collection
		// Generated procedure for Find By: CheckDetailTaxID
		internal CHECK_DETAIL_TAX Find_CHECK_DETAIL_TAX_By_CheckDetailTaxID(Int64 _CheckDetailTaxID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CHECK_DETAIL_TAX.Column.CheckDetailTaxID, TypeCode.Int64, _CheckDetailTaxID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CHECK_DETAIL_TAX.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CHECK_DETAIL_TAX(record, 0);
		}

		#endregion //CHECK_DETAIL_TAX

		#region CHECK_NUMBER_PARAMETER

		// Does an object lookup on CHECK_NUMBER_PARAMETER collection
		// Generated procedure for Find By: HierStrucID
		internal CHECK_NUMBER_PARAMETER Find_CHECK_NUMBER_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// The hierarchy level goes as an argument to the read, and the empty filter adds no
			// further condition.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CHECK_NUMBER_PARAMETER.TableName, _HierStrucID, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CHECK_NUMBER_PARAMETER(record, 0);
		}

		#endregion //CHECK_NUMBER_PARAMETER

		#region CLEAR_TOTALS

		// Does an object lookup on CLEAR_TOTALS collection
		// Generated procedure for Find By: ClearTotalsID
		internal CLEAR_TOTALS Find_CLEAR_TOTALS_By_ClearTotalsID(Int32 _ClearTotalsID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CLEAR_TOTALS.Column.ClearTotalsID, TypeCode.Int32, _ClearTotalsID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CLEAR_TOTALS.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CLEAR_TOTALS(record, 0);
		}

		#endregion //CLEAR_TOTALS

		#region CM_ACCOUNT

		// Does an object lookup on CM_ACCOUNT collection
		// Generated procedure for Find By: CmAccountID
		internal CM_ACCOUNT Find_CM_ACCOUNT_By_CmAccountID(Int64 _CmAccountID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_ACCOUNT.Column.CmAccountID, TypeCode.Int64, _CmAccountID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_ACCOUNT.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_ACCOUNT(record, 0);
		}

		#endregion //CM_ACCOUNT

		#region CM_CASH_COUNT_THRESHOLD

		// Does an object lookup on CM_CASH_COUNT_THRESHOLD collection
		// Generated procedure for Find By: CmCashCountThresholdID
		internal CM_CASH_COUNT_THRESHOLD Find_CM_CASH_COUNT_THRESHOLD_By_CmCashCountThresholdID(Int64 _CmCashCountThresholdID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_COUNT_THRESHOLD.Column.CmCashCountThresholdID, TypeCode.Int64, _CmCashCountThresholdID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_CASH_COUNT_THRESHOLD.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_CASH_COUNT_THRESHOLD(record, 0);
		}

		#endregion //CM_CASH_COUNT_THRESHOLD

		#region CM_CASH_COUNT_THRSHLD_CLS

		// Does a List object lookup on CM_CASH_COUNT_THRSHLD_CLS collection
		// Generated procedure for Find By: CmCashCountThresholdID
		internal List<CM_CASH_COUNT_THRSHLD_CLS> Find_CM_CASH_COUNT_THRSHLD_CLS_List_By_CmCashCountThresholdID(Int64 _CmCashCountThresholdID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_COUNT_THRSHLD_CLS.Column.CmCashCountThresholdID, TypeCode.Int64, _CmCashCountThresholdID);
			// This returns every class row under one count threshold. The single-row lookup by the
			// class's own ID follows below.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CM_CASH_COUNT_THRSHLD_CLS.TableName, filter);
			List<CM_CASH_COUNT_THRSHLD_CLS>  list = new List<CM_CASH_COUNT_THRSHLD_CLS>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CM_CASH_COUNT_THRSHLD_CLS(record, i));
				}
			}
			// The result is never null; it is empty when the threshold has no classes.
			return list;
		}
	
		// Does an object lookup on CM_CASH_COUNT_THRSHLD_CLS collection
		// Generated procedure for Find By: CmCashCountThresholdClassID
		internal CM_CASH_COUNT_THRSHLD_CLS Find_CM_CASH_COUNT_THRSHLD_CLS_By_CmCashCountThresholdClassID(Int64 _CmCashCountThresholdClassID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_COUNT_THRSHLD_CLS.Column.CmCashCountThresholdClassID, TypeCode.Int64, _CmCashCountThresholdClassID);
			// This is filtered on the class row's own ID, not the parent threshold ID used by the
			// list lookup above.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_CASH_COUNT_THRSHLD_CLS.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_CASH_COUNT_THRSHLD_CLS(record, 0);
		}

		#endregion //CM_CASH_COUNT_THRSHLD_CLS

		#region CM_CASH_PULL_THRESHOLD

		// Does an object lookup on CM_CASH_PULL_THRESHOLD collection
		// Generated procedure for Find By: CmCashPullThresholdID
		internal CM_CASH_PULL_THRESHOLD Find_CM_CASH_PULL_THRESHOLD_By_CmCashPullThresholdID(Int64 _CmCashPullThresholdID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_PULL_THRESHOLD.Column.CmCashPullThresholdID, TypeCode.Int64, _CmCashPullThresholdID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_CASH_PULL_THRESHOLD.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_CASH_PULL_THRESHOLD(record, 0);
		}

		#endregion //CM_CASH_PULL_THRESHOLD

		#region CM_CASH_PULL_THRESHOLD_LEVEL

		// Does a List object lookup on CM_CASH_PULL_THRESHOLD_LEVEL collection
		// Generated procedure for Find By: CmCashPullThresholdID
		internal List<CM_CASH_PULL_THRESHOLD_LEVEL> Find_CM_CASH_PULL_THRESHOLD_LEVEL_List_By_CmCashPullThresholdID(Int64 _CmCashPullThresholdID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_PULL_THRESHOLD_LEVEL.Column.CmCashPullThresholdID, TypeCode.Int64, _CmCashPullThresholdID);
			// This returns every level row under one pull threshold, unsorted.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CM_CASH_PULL_THRESHOLD_LEVEL.TableName, filter);
			List<CM_CASH_PULL_THRESHOLD_LEVEL>  list = new List<CM_CASH_PULL_THRESHOLD_LEVEL>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CM_CASH_PULL_THRESHOLD_LEVEL(record, i));
				}
			}
			// The result is never null; it is empty when the threshold has no levels.
			return list;
		}
	
		// Does an object lookup on CM_CASH_PULL_THRESHOLD_LEVEL collection
		// Generated procedure for Find By: CmCashPullThresholdLevelID
		internal CM_CASH_PULL_THRESHOLD_LEVEL Find_CM_CASH_PULL_THRESHOLD_LEVEL_By_CmCashPullThresholdLevelID(Int64 _CmCashPullThresholdLevelID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_CASH_PULL_THRESHOLD_LEVEL.Column.CmCashPullThresholdLevelID, TypeCode.Int64, _CmCashPullThresholdLevelID);
			// This is filtered on the level's own ID, not the parent threshold ID used by the list
			// lookup above.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_CASH_PULL_THRESHOLD_LEVEL.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_CASH_PULL_THRESHOLD_LEVEL(record, 0);
		}

		#endregion //CM_CASH_PULL_THRESHOLD_LEVEL

		#region CM_COUNTSHEET

		// Does an object lookup on CM_COUNTSHEET collection
		// Generated procedure for Find By: CmCountSheetID
		internal CM_COUNTSHEET Find_CM_COUNTSHEET_By_CmCountSheetID(Int64 _CmCountSheetID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_COUNTSHEET.Column.CmCountSheetID, TypeCode.Int64, _CmCountSheetID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_COUNTSHEET.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_COUNTSHEET(record, 0);
		}

		#endregion //CM_COUNTSHEET

		#region CM_COUNTSHEET_GROUP

		// Does an object lookup on CM_COUNTSHEET_GROUP collection
		// Generated procedure for Find By: CmCountsheetGroupID
		internal CM_COUNTSHEET_GROUP Find_CM_COUNTSHEET_GROUP_By_CmCountsheetGroupID(Int64 _CmCountsheetGroupID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_COUNTSHEET_GROUP.Column.CmCountsheetGroupID, TypeCode.Int64, _CmCountsheetGroupID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_COUNTSHEET_GROUP.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_COUNTSHEET_GROUP(record, 0);
		}

		#endregion //CM_COUNTSHEET_GROUP

		#region CM_COUNTSHEET_GROUP_DETAIL

		// Does an object lookup on CM_COUNTSHEET_GROUP_DETAIL collection
		// Generated procedure for Find By: CmCountsheetGroupDetailID
		internal CM_COUNTSHEET_GROUP_DETAIL Find_CM_COUNTSHEET_GROUP_DETAIL_By_CmCountsheetGroupDetailID(Int64 _CmCountsheetGroupDetailID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_COUNTSHEET_GROUP_DETAIL.Column.CmCountsheetGroupDetailID, TypeCode.Int64, _CmCountsheetGroupDetailID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_COUNTSHEET_GROUP_DETAIL.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_COUNTSHEET_GROUP_DETAIL(record, 0);
		}

		#endregion //CM_COUNTSHEET_GROUP_DETAIL

		#region CM_COUNTSHEET_PAGE

		// Does an object lookup on CM_COUNTSHEET_PAGE collection
		// Generated procedure for Find By: CmCountsheetPageID
		internal CM_COUNTSHEET_PAGE Find_CM_COUNTSHEET_PAGE_By_CmCountsheetPageID(Int64 _CmCountsheetPageID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_COUNTSHEET_PAGE.Column.CmCountsheetPageID, TypeCode.Int64, _CmCountsheetPageID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_COUNTSHEET_PAGE.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_COUNTSHEET_PAGE(record, 0);
		}

		#endregion //CM_COUNTSHEET_PAGE

		#region CM_ITEM

		// Does an object lookup on CM_ITEM collection
		// Generated procedure for Find By: CmItemID
		internal CM_ITEM Find_CM_ITEM_By_CmItemID(Int64 _CmItemID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_ITEM.Column.CmItemID, TypeCode.Int64, _CmItemID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_ITEM.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_ITEM(record, 0);
		}

		#endregion //CM_ITEM

		#region CM_ITEM_BEHAVIOR

		// Does an object lookup on CM_ITEM_BEHAVIOR collection
		// Generated procedure for Find By: CmItemBehaviorID
		internal CM_ITEM_BEHAVIOR Find_CM_ITEM_BEHAVIOR_By_CmItemBehaviorID(Int64 _CmItemBehaviorID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_ITEM_BEHAVIOR.Column.CmItemBehaviorID, TypeCode.Int64, _CmItemBehaviorID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_ITEM_BEHAVIOR.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_ITEM_BEHAVIOR(record, 0);
		}

		// Does a List object lookup on CM_ITEM_POS_ITEMS collection
		// Generated procedure for Find By: CmItemBehaviorID
		internal List<CM_ITEM_POS_ITEMS> Find_CM_ITEM_POS_ITEMS_List_By_CmItemBehaviorID(Int64 _CmItemBehaviorID)
		{
			// This reads CM_ITEM_POS_ITEMS rows filtered by their parent behavior ID, although the
			// method sits in the behavior region.
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_ITEM_POS_ITEMS.Column.CmItemBehaviorID, TypeCode.Int64, _CmItemBehaviorID);
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CM_ITEM_POS_ITEMS.TableName, filter);
			List<CM_ITEM_POS_ITEMS>  list = new List<CM_ITEM_POS_ITEMS>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CM_ITEM_POS_ITEMS(record, i));
				}
			}
			// The result is never null. It is empty when the behavior has no POS items.
			return list;
		}
	
		#endregion //CM_ITEM_BEHAVIOR

		#region CM_ITEM_UNITS

		// Does an object lookup on CM_ITEM_UNITS collection
		// Generated procedure for Find By: CmItemUnitID
		internal CM_ITEM_UNITS Find_CM_ITEM_UNITS_By_CmItemUnitID(Int64 _CmItemUnitID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_ITEM_UNITS.Column.CmItemUnitID, TypeCode.Int64, _CmItemUnitID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_ITEM_UNITS.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_ITEM_UNITS(record, 0);
		}

		#endregion //CM_ITEM_UNITS

		#region CM_PAR_LEVEL

		// Does an object lookup on CM_PAR_LEVEL collection
		// Generated procedure for Find By: CmParLevelID
		internal CM_PAR_LEVEL Find_CM_PAR_LEVEL_By_CmParLevelID(Int64 _CmParLevelID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_PAR_LEVEL.Column.CmParLevelID, TypeCode.Int64, _CmParLevelID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_PAR_LEVEL.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_PAR_LEVEL(record, 0);
		}

		// Does a List object lookup on CM_PAR_LEVEL_ITEM collection
		// Generated procedure for Find By: CmParLevelID
		internal List<CM_PAR_LEVEL_ITEM> Find_CM_PAR_LEVEL_ITEM_List_By_CmParLevelID(Int64 _CmParLevelID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// This returns the items under one par level. The column name is used exactly as it is
			// declared on CM_PAR_LEVEL_ITEM.
			filter.Add(CM_PAR_LEVEL_ITEM.Column.CmParLevelID, TypeCode.Int64, _CmParLevelID);
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CM_PAR_LEVEL_ITEM.TableName, filter);
			List<CM_PAR_LEVEL_ITEM>  list = new List<CM_PAR_LEVEL_ITEM>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CM_PAR_LEVEL_ITEM(record, i));
				}
			}
			// The result is never null; it is empty when the par level has no items.
			return list;
		}
	
		// Does an object lookup on CM_PAR_LEVEL_ITEM collection
		// Generated procedure for Find By: CmParLeveItemID
		internal CM_PAR_LEVEL_ITEM Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID(Int64 _CmParLeveItemID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// The key column is CmParLeveItemID, spelled as declared. A column name that differs
			// from the declared one would not match this filter.
			filter.Add(CM_PAR_LEVEL_ITEM.Column.CmParLeveItemID, TypeCode.Int64, _CmParLeveItemID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_PAR_LEVEL_ITEM.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_PAR_LEVEL_ITEM(record, 0);
		}

		#endregion //CM_PAR_LEVEL

		#region CM_PARAMETER

		// Does an object lookup on CM_PARAMETER collection
		// Generated procedure for Find By: HierStrucID
		internal CM_PARAMETER Find_CM_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			// The hierarchy level goes as an argument to the read, with an empty filter, as in the
			// other parameter lookups.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_PARAMETER.TableName, _HierStrucID, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_PARAMETER(record, 0);
		}

		#endregion //CM_PARAMETER

		#region CM_RECEPTACLE

		// Does an object lookup on CM_RECEPTACLE collection
		// Generated procedure for Find By: CmReceptacleID
		internal CM_RECEPTACLE Find_CM_RECEPTACLE_By_CmReceptacleID(Int64 _CmReceptacleID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_RECEPTACLE.Column.CmReceptacleID, TypeCode.Int64, _CmReceptacleID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_RECEPTACLE.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_RECEPTACLE(record, 0);
		}

		#endregion //CM_RECEPTACLE

		#region CM_RECEPTACLE_TEMPLATE

		// Does an object lookup on CM_RECEPTACLE_TEMPLATE collection
		// Generated procedure for Find By: CmReceptacleTemplateID
		internal CM_RECEPTACLE_TEMPLATE Find_CM_RECEPTACLE_TEMPLATE_By_CmReceptacleTemplateID(Int64 _CmReceptacleTemplateID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_RECEPTACLE_TEMPLATE.Column.CmReceptacleTemplateID, TypeCode.Int64, _CmReceptacleTemplateID);
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_RECEPTACLE_TEMPLATE.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_RECEPTACLE_TEMPLATE(record, 0);
		}

		#endregion //CM_RECEPTACLE_TEMPLATE

		#region CM_TEMPLATE_CLASS

		// Does a List object lookup on CM_TEMPLATE_CLASS collection
		// Generated procedure for Find By: CmReceptacleTemplateID
		internal List<CM_TEMPLATE_CLASS> Find_CM_TEMPLATE_CLASS_List_By_CmReceptacleTemplateID(Int64 _CmReceptacleTemplateID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_TEMPLATE_CLASS.Column.CmReceptacleTemplateID, TypeCode.Int64, _CmReceptacleTemplateID);
			// This returns the template classes under one receptacle template, in store order.
			BinaryDataSet record = this.m_DbDataStore.ReadRecords(CM_TEMPLATE_CLASS.TableName, filter);
			List<CM_TEMPLATE_CLASS>  list = new List<CM_TEMPLATE_CLASS>();
			if (record != null)
			{
				for (int i = 0; i < record.Rows; i++)
				{
					list.Add(new CM_TEMPLATE_CLASS(record, i));
				}
			}
			// The result is an empty list, not null, when the template has no classes.
			return list;
		}
	
		// Does an object lookup on CM_TEMPLATE_CLASS collection
		// Generated procedure for Find By: CmTemplateClassID
		internal CM_TEMPLATE_CLASS Find_CM_TEMPLATE_CLASS_By_CmTemplateClassID(Int64 _CmTemplateClassID)
		{
			DataStoreFilter filter = new DataStoreFilter();
			filter.Add(CM_TEMPLATE_CLASS.Column.CmTemplateClassID, TypeCode.Int64, _CmTemplateClassID);
			// This is filtered on the class's own ID, not the template ID used by the list lookup
			// above.
			BinaryDataSet record = this.m_DbDataStore.ReadOneRecord(CM_TEMPLATE_CLASS.TableName, filter);
			if ((record == null) || (record.Rows <= 0))
			{
				return null;
			}
			return new CM_TEMPLATE_CLASS(record, 0);
		}

		#endregion //CM_TEMPLATE_CLASS
	}
}
