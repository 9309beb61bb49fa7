/*
 * Reads configuration rows for menu item components, CM items, CM item behaviors, cash pull
 * thresholds, threshold levels and receptacle templates from m_DbDataStore, and turns each row
 * into a record object through that type's factory. Every public method first hands the call to
 * its interceptor delegate if one is set. Otherwise it fills a DataStoreResult for logging and
 * status reporting, builds a filter and an order list, and reads through either the direct or the
 * regular store call, depending on _LiveDatabaseReads. Single-record reads return null and report
 * ObjectNotFound when nothing matches. List reads return an empty list. Every non-intercepted call
 * ends with ProcessOperationComplete.
 */
using System;
using System.IO;
using System.Collections.Generic;

using DbKeyTypes = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using RawRecord = Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using DBRecord = Elmetor.PosCore.Extensibility.DataStore.DbRecords;

using Elmetor.EGatewayHandlerCommon;
using System.Xml.Serialization;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore
{
	public partial class DataStoreClient
	{
		/// <summary>
		/// Returns the MENU_ITEM_COMPONENT rows whose MenuItemDefID equals menuItemDefID, scoped to
		/// the hierarchy of revCtrID and ordered by ObjectNumber. If nothing matches, the result is
		/// an empty list rather than null.
		/// </summary>
		public List<DBRecord.DbMenuItemComponent> ReadMenuItemComponentByMiDef(int revCtrID, DbKeyTypes.MenuItemDefID menuItemDefID)
		{
			// A non-null interceptor replaces the whole read: no result is allocated, nothing is
			// logged, and ProcessOperationComplete is not called.
			if (ReadMenuItemComponentByMiDefInterceptor != null) {
				return ReadMenuItemComponentByMiDefInterceptor(revCtrID, menuItemDefID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbMenuItemComponent;
			result.Function = "ReadMenuItemComponentByMiDef";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			// The key type is cast to long for both the logged argument and the filter, so the
			// filter value matches the TypeCode.Int64 declared for the column.
			result.Arguments.Add("menuItemDefID", (long)menuItemDefID);
			
            filter.Add("MenuItemDefID", TypeCode.Int64, (long)menuItemDefID);
            // The revenue center ID is turned into a hierarchy structure ID, and the store call
            // uses that ID to scope the read. For example, revCtrID 5 reads only rows visible
            // under the hierarchy that RevCtrID_To_HierStrucID(5) returns.
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The literal is never empty, so this test always passes and ObjectNumber is always
            // added as the sort column.
            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            // Logging happens before the try block, so a read that later throws is still logged
            // when m_AccessorLoggingLevel is above zero.
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			List<DBRecord.DbMenuItemComponent> dbRecords = null;

            try {

                // The list is created inside the try block. If a later row throws during
                // conversion, the rows already added stay in the returned list.
                dbRecords = new List<DBRecord.DbMenuItemComponent>();

                BinaryDataSet inBds = null;
				// _LiveDatabaseReads chooses the Direct store call. Both branches pass the same
				// table name, hierarchy ID, filter and order list.
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadRecordsDirect("MENU_ITEM_COMPONENT", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadRecords("MENU_ITEM_COMPONENT", hierStrucID, filter, orderList);
				}
                // A null data set is replaced by an empty one for the same table, so the Rows loop
                // below can run without a null check and simply makes no passes.
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("MENU_ITEM_COMPONENT");
                }
                    
                // Each row index wraps the shared BinaryDataSet in a raw record. The factory
                // builds the typed record from the row's MenuItemComponentID and the raw record,
                // in the store's ObjectNumber order.
                for (int i = 0; i < inBds.Rows; i++) {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_COMPONENT(inBds, i);
                    dbRecords.Add(DbMenuItemComponentFactory.Create(this, rawRecord.MenuItemComponentID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception e) {
                // The exception goes to ProcessOperationException together with the result, and is
                // not rethrown here. If that call returns, the method returns whatever list it has
                // built so far.
                ProcessOperationException(result, e);
            }
			finally {
                // Runs after success and after an exception, so every non-intercepted call
                // completes its DataStoreResult exactly once.
                ProcessOperationComplete(result);
            }

            return dbRecords;

        }

		/// <summary>
		/// Looks up one CM_ITEM row by its CmItemID. revCtrID plays no part in the query or in the
		/// logged arguments, and the read has no hierarchy scope. Returns null when no row matches
		/// or when the read throws.
		/// </summary>
		public DBRecord.DbCmItem ReadCmItemByID(int revCtrID, DbKeyTypes.CmItemID cmItemID)
		{
			if (ReadCmItemByIDInterceptor != null) {
				// The interceptor receives 0 in place of revCtrID, so an interceptor sees the same
				// hierarchy-free lookup that the store read performs.
				return ReadCmItemByIDInterceptor(0, cmItemID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItem;
			result.Function = "ReadCmItemByID";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("cmItemID", (long)cmItemID);
			
            filter.Add("CmItemID", TypeCode.Int64, (long)cmItemID);
                

            if (m_AccessorLoggingLevel > 0) 
            {
                LogAccessor(result);
            }

			DBRecord.DbCmItem dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					// This call takes only the table name and the filter, without a hierarchy ID
					// or order list, because the ID filter alone picks the row.
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM", filter);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_ITEM", filter);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM");
                }

                // Only row 0 is used, so any further rows in the data set are ignored.
                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM(inBds, 0);
                    dbRecord = DbCmItemFactory.Create(this, rawRecord.CmItemID, rawRecord);
                }

                // The record stays null when the data set had no rows. The miss is then reported
                // as ObjectNotFound for RawFileType.CM_ITEM, not as an exception, and null is
                // returned.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            // The value is null on a miss or after an exception, so callers must check it before
            // use.
            return dbRecord;

        }


		/// <summary>
		/// Looks up the CM_ITEM row with the given object number inside the hierarchy of revCtrID.
		/// For example, objectNumber 12 with revCtrID 5 filters ObjectNumber = 12 under the
		/// hierarchy mapped from 5, and returns the first row in ObjectNumber order, or null.
		/// </summary>
		public DBRecord.DbCmItem ReadCmItemByNum(int revCtrID, int objectNumber)
		{
			if (ReadCmItemByNumInterceptor != null) {
				// The interceptor receives the real revCtrID and objectNumber, because this lookup
				// depends on the hierarchy.
				return ReadCmItemByNumInterceptor(revCtrID, objectNumber);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItem;
			result.Function = "ReadCmItemByNum";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			result.Arguments.Add("objectNumber", objectNumber);
			
            // ObjectNumber is filtered as TypeCode.Int32 to match the int parameter, while the ID
            // lookups use Int64.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			DBRecord.DbCmItem dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					// The hierarchy-scoped single-record overload is used here, so the same object
					// number under a different revenue center hierarchy can produce a different
					// row.
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_ITEM", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM");
                }

                // If the scoped read returns several rows with this object number, the
                // ObjectNumber ordering sets which one becomes row 0.
                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM(inBds, 0);
                    dbRecord = DbCmItemFactory.Create(this, rawRecord.CmItemID, rawRecord);
                }

                // An empty result becomes an ObjectNotFound failure with the CM_ITEM file type,
                // and null is returned to the caller.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }

		/// <summary>
		/// Reads every CM_ITEM row in the hierarchy of revCtrID, ordered by ObjectNumber, and wraps
		/// each one through DbCmItemFactory.
		/// </summary>
		public List<DBRecord.DbCmItem> ReadAllCmItems(int revCtrID)
		{
			if (ReadAllCmItemsInterceptor != null) {
				return ReadAllCmItemsInterceptor(revCtrID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItem;
			result.Function = "ReadAllCmItems";
			
            // The filter stays empty, so the read is limited only by the hierarchy ID.
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			List<DBRecord.DbCmItem> dbRecords = null;

            try {

                dbRecords = new List<DBRecord.DbCmItem>();

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadRecordsDirect("CM_ITEM", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadRecords("CM_ITEM", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM");
                }
                    
                // Records are added in the order the store returns them. Each record is keyed by
                // the CmItemID taken from its own row.
                for (int i = 0; i < inBds.Rows; i++) {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM(inBds, i);
                    dbRecords.Add(DbCmItemFactory.Create(this, rawRecord.CmItemID, rawRecord));
                }
                // Success is reported even when no rows came back, because an empty list is a
                // valid result here.
                ProcessOperationSuccess();
            }
            catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            // Returns an empty list when nothing matched. After an exception, it returns whatever
            // rows were converted before the failure.
            return dbRecords;

        }

		/// <summary>
		/// Looks up one CM_ITEM_BEHAVIOR row by CmItemBehaviorID, without a hierarchy scope.
		/// revCtrID is neither logged nor used, and the interceptor gets 0 for it.
		/// </summary>
		public DBRecord.DbCmItemBehavior ReadCmItemBehaviorByID(int revCtrID, DbKeyTypes.CmItemBehaviorID cmItemBehaviorID)
		{
			if (ReadCmItemBehaviorByIDInterceptor != null) {
				return ReadCmItemBehaviorByIDInterceptor(0, cmItemBehaviorID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItemBehavior;
			result.Function = "ReadCmItemBehaviorByID";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("cmItemBehaviorID", (long)cmItemBehaviorID);
			
            filter.Add("CmItemBehaviorID", TypeCode.Int64, (long)cmItemBehaviorID);
                

            if (m_AccessorLoggingLevel > 0) 
            {
                LogAccessor(result);
            }

			DBRecord.DbCmItemBehavior dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					// This is the unscoped overload: the table name and the CmItemBehaviorID
					// filter alone pick the row.
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_BEHAVIOR", filter);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_ITEM_BEHAVIOR", filter);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");
                }

                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR(inBds, 0);
                    dbRecord = DbCmItemBehaviorFactory.Create(this, rawRecord.CmItemBehaviorID, rawRecord);
                }

                // A missing row is reported as ObjectNotFound for RawFileType.CM_ITEM_BEHAVIOR,
                // and the method returns null.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_BEHAVIOR);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }


		/// <summary>
		/// Looks up the CM_ITEM_BEHAVIOR row with the given object number within the hierarchy of
		/// revCtrID, and takes the first row in ObjectNumber order.
		/// </summary>
		public DBRecord.DbCmItemBehavior ReadCmItemBehaviorByNum(int revCtrID, int objectNumber)
		{
			if (ReadCmItemBehaviorByNumInterceptor != null) {
				return ReadCmItemBehaviorByNumInterceptor(revCtrID, objectNumber);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItemBehavior;
			result.Function = "ReadCmItemBehaviorByNum";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			result.Arguments.Add("objectNumber", objectNumber);
			
            // The object number is filtered as Int32. The hierarchy ID computed next narrows the
            // match to the revenue center's scope.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			DBRecord.DbCmItemBehavior dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_ITEM_BEHAVIOR", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_ITEM_BEHAVIOR", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");
                }

                // Only the first returned row becomes the record.
                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR(inBds, 0);
                    dbRecord = DbCmItemBehaviorFactory.Create(this, rawRecord.CmItemBehaviorID, rawRecord);
                }

                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_ITEM_BEHAVIOR);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }

		/// <summary>
		/// Reads all CM_ITEM_BEHAVIOR rows in the hierarchy of revCtrID, with an empty filter,
		/// ordered by ObjectNumber.
		/// </summary>
		public List<DBRecord.DbCmItemBehavior> ReadAllCmItemBehaviors(int revCtrID)
		{
			if (ReadAllCmItemBehaviorsInterceptor != null) {
				return ReadAllCmItemBehaviorsInterceptor(revCtrID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmItemBehavior;
			result.Function = "ReadAllCmItemBehaviors";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			List<DBRecord.DbCmItemBehavior> dbRecords = null;

            try {

                dbRecords = new List<DBRecord.DbCmItemBehavior>();

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadRecordsDirect("CM_ITEM_BEHAVIOR", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadRecords("CM_ITEM_BEHAVIOR", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_ITEM_BEHAVIOR");
                }
                    
                // Each row is converted through DbCmItemBehaviorFactory, keyed by its
                // CmItemBehaviorID. A null or empty data set leaves the list empty.
                for (int i = 0; i < inBds.Rows; i++) {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR(inBds, i);
                    dbRecords.Add(DbCmItemBehaviorFactory.Create(this, rawRecord.CmItemBehaviorID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecords;

        }

		/// <summary>
		/// Looks up one CM_CASH_PULL_THRESHOLD row by CmCashPullThresholdID, with no hierarchy
		/// scope. The interceptor receives 0 in place of revCtrID, and null is returned when
		/// nothing matches.
		/// </summary>
		public DBRecord.DbCmCashPullThreshold ReadCmCashPullThresholdByID(int revCtrID, DbKeyTypes.CmCashPullThresholdID cmCashPullThresholdID)
		{
			if (ReadCmCashPullThresholdByIDInterceptor != null) {
				return ReadCmCashPullThresholdByIDInterceptor(0, cmCashPullThresholdID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmCashPullThreshold;
			result.Function = "ReadCmCashPullThresholdByID";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("cmCashPullThresholdID", (long)cmCashPullThresholdID);
			
            // The ID key is cast to long and filtered as Int64. It is the only filter condition.
            filter.Add("CmCashPullThresholdID", TypeCode.Int64, (long)cmCashPullThresholdID);
                

            if (m_AccessorLoggingLevel > 0) 
            {
                LogAccessor(result);
            }

			DBRecord.DbCmCashPullThreshold dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD", filter);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD", filter);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");
                }

                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD(inBds, 0);
                    dbRecord = DbCmCashPullThresholdFactory.Create(this, rawRecord.CmCashPullThresholdID, rawRecord);
                }

                // No row means an ObjectNotFound failure for RawFileType.CM_CASH_PULL_THRESHOLD
                // and a null return.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }


		/// <summary>
		/// Looks up the CM_CASH_PULL_THRESHOLD row with the given object number under the hierarchy
		/// of revCtrID, and returns the first row in ObjectNumber order or null.
		/// </summary>
		public DBRecord.DbCmCashPullThreshold ReadCmCashPullThresholdByNum(int revCtrID, int objectNumber)
		{
			if (ReadCmCashPullThresholdByNumInterceptor != null) {
				return ReadCmCashPullThresholdByNumInterceptor(revCtrID, objectNumber);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmCashPullThreshold;
			result.Function = "ReadCmCashPullThresholdByNum";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			result.Arguments.Add("objectNumber", objectNumber);
			
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			DBRecord.DbCmCashPullThreshold dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");
                }

                if (inBds.Rows > 0)
                {
                    // Row 0 of the scoped, ordered result is wrapped by
                    // DbCmCashPullThresholdFactory, using the row's own CmCashPullThresholdID.
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD(inBds, 0);
                    dbRecord = DbCmCashPullThresholdFactory.Create(this, rawRecord.CmCashPullThresholdID, rawRecord);
                }

                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }

		/// <summary>
		/// Reads every CM_CASH_PULL_THRESHOLD row in the hierarchy of revCtrID, ordered by
		/// ObjectNumber. The result is an empty list when none exist.
		/// </summary>
		public List<DBRecord.DbCmCashPullThreshold> ReadAllCmCashPullThresholds(int revCtrID)
		{
			if (ReadAllCmCashPullThresholdsInterceptor != null) {
				return ReadAllCmCashPullThresholdsInterceptor(revCtrID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmCashPullThreshold;
			result.Function = "ReadAllCmCashPullThresholds";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			List<DBRecord.DbCmCashPullThreshold> dbRecords = null;

            try {

                dbRecords = new List<DBRecord.DbCmCashPullThreshold>();

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					inBds = m_DbDataStore.ReadRecordsDirect("CM_CASH_PULL_THRESHOLD", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadRecords("CM_CASH_PULL_THRESHOLD", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD");
                }
                    
                // One record is produced per returned row, in store order, each keyed by its
                // CmCashPullThresholdID.
                for (int i = 0; i < inBds.Rows; i++) {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD(inBds, i);
                    dbRecords.Add(DbCmCashPullThresholdFactory.Create(this, rawRecord.CmCashPullThresholdID, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecords;

        }

		/// <summary>
		/// Looks up one CM_CASH_PULL_THRESHOLD_LEVEL row by its ID. Unlike the other ID lookups
		/// here, the interceptor receives the real revCtrID, and the read is scoped to its
		/// hierarchy and ordered by ObjectNumber.
		/// </summary>
		public DBRecord.DbCmCashPullThresholdLevel ReadCmCmCashPullThresholdLevelByID(int revCtrID, DbKeyTypes.CmCashPullThresholdLevelID cmCashPullThresholdLevelID)
		{
			if (ReadCmCmCashPullThresholdLevelByIDInterceptor != null) {
				return ReadCmCmCashPullThresholdLevelByIDInterceptor(revCtrID, cmCashPullThresholdLevelID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmCashPullThresholdLevel;
			result.Function = "ReadCmCmCashPullThresholdLevelByID";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("revCtrID", revCtrID);
			// Both revCtrID and the level ID are recorded, because both affect which row is found.
			result.Arguments.Add("cmCashPullThresholdLevelID", (long)cmCashPullThresholdLevelID);
			
            filter.Add("CmCashPullThresholdLevelID", TypeCode.Int64, (long)cmCashPullThresholdLevelID);
            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) {
                orderList.Add("ObjectNumber");
            }

                
            if (m_AccessorLoggingLevel > 0) {
                LogAccessor(result);
            }

			DBRecord.DbCmCashPullThresholdLevel dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					// The hierarchy-scoped overload is used here, so a level ID outside the
					// hierarchy of revCtrID yields no rows and a null return.
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_CASH_PULL_THRESHOLD_LEVEL", hierStrucID, filter, orderList);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD_LEVEL", hierStrucID, filter, orderList);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_CASH_PULL_THRESHOLD_LEVEL");
                }

                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL(inBds, 0);
                    dbRecord = DbCmCashPullThresholdLevelFactory.Create(this, rawRecord.CmCashPullThresholdLevelID, rawRecord);
                }

                // A miss is reported as ObjectNotFound with
                // RawFileType.CM_CASH_PULL_THRESHOLD_LEVEL.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_CASH_PULL_THRESHOLD_LEVEL);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            return dbRecord;

        }

		/// <summary>
		/// Looks up one CM_RECEPTACLE_TEMPLATE row by CmReceptacleTemplateID, with no hierarchy
		/// scope. revCtrID is ignored, and the interceptor gets 0 for it.
		/// </summary>
		public DBRecord.DbCmReceptacleTemplate ReadCmReceptacleTemplateByID(int revCtrID, DbKeyTypes.CmReceptacleTemplateID cmReceptacleTemplateID)
		{
			if (ReadCmReceptacleTemplateByIDInterceptor != null) {
				return ReadCmReceptacleTemplateByIDInterceptor(0, cmReceptacleTemplateID);
			}
			DataStoreResult result = this.AllocateResult();
			result.DbRecordType = DbRecordType.DbCmReceptacleTemplate;
			result.Function = "ReadCmReceptacleTemplateByID";
			
            var filter = new DataStoreFilter();
            var orderList = new List<string>();
			result.Arguments.Add("cmReceptacleTemplateID", (long)cmReceptacleTemplateID);
			
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, (long)cmReceptacleTemplateID);
                

            if (m_AccessorLoggingLevel > 0) 
            {
                LogAccessor(result);
            }

			DBRecord.DbCmReceptacleTemplate dbRecord = null;

            try {

                BinaryDataSet inBds = null;
				if (_LiveDatabaseReads) {
					// The unscoped single-record overload is used, with the ID filter as the only
					// criterion.
					inBds = m_DbDataStore.ReadOneRecordDirect("CM_RECEPTACLE_TEMPLATE", filter);
				}
				else {
                    inBds = m_DbDataStore.ReadOneRecord("CM_RECEPTACLE_TEMPLATE", filter);
				}
                if (inBds == null) {
                    inBds = m_DbDataStore.EmptyBDS("CM_RECEPTACLE_TEMPLATE");
                }

                if (inBds.Rows > 0)
                {
                    var rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE(inBds, 0);
                    dbRecord = DbCmReceptacleTemplateFactory.Create(this, rawRecord.CmReceptacleTemplateID, rawRecord);
                }

                // An empty result reports ObjectNotFound for RawFileType.CM_RECEPTACLE_TEMPLATE,
                // and the method then returns null.
                if (dbRecord == null) {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CM_RECEPTACLE_TEMPLATE);
                }
                else {
				    ProcessOperationSuccess();
				}
			}
			catch (Exception e) {
                ProcessOperationException(result, e);
            }
			finally {
                ProcessOperationComplete(result);
            }

            // The value is null on a miss or after an exception, and is otherwise the template
            // built from row 0.
            return dbRecord;

        }

	}
}
