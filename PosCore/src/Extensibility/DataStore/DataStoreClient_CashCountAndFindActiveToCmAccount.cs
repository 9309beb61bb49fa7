/*
 * Reads point-of-sale configuration and check records for the DataStoreClient partial class, using
 * two patterns. Internal Find_ helpers build a DataStoreFilter on one key column, or pass only a
 * hierarchy id. They call m_DbDataStore.ReadOneRecord or ReadRecords and wrap row 0, or every row,
 * of the returned BinaryDataSet in a raw record type, giving null or an empty list when nothing
 * comes back. The public Read methods first hand off to an interceptor delegate if one is set.
 * Otherwise they fill a DataStoreResult, turn revCtrID into a hierarchy id, pick a direct or
 * ordinary read from _LiveDatabaseReads, and build Db objects through factories. They report
 * through the ProcessOperation methods, and ProcessOperationComplete runs in a finally block once
 * the read is attempted.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

using Elmetor.PosCore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.PosCore.Extensibility.DataStore.DataStoreMethods;
using Elmetor.PosCore.Extensibility.DataStore.WrapperBackup;
using Elmetor.Data;
using System.Data.SqlClient;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
      /// <summary>
      /// Reads one CM_CASH_COUNT_THRESHOLD row by its ID, passing no hierarchy id to the store. A
      /// null result set or zero rows gives null; otherwise only row 0 is wrapped, so any further
      /// rows in the set are not read.
      /// </summary>
      internal CM_CASH_COUNT_THRESHOLD Find_CM_CASH_COUNT_THRESHOLD_By_CmCashCountThresholdID(Int64 _CmCashCountThresholdID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCashCountThresholdID", TypeCode.Int64, _CmCashCountThresholdID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRESHOLD", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CM_CASH_COUNT_THRESHOLD(bds, 0);
        }

      /// <summary>
      /// Collects every CM_CASH_COUNT_THRSHLD_CLS row whose CmCashCountThresholdID matches, in the
      /// order the store returns them. The result is never null: a null or empty result set gives
      /// an empty list, and three matching rows give a list of three.
      /// </summary>
      internal List<CM_CASH_COUNT_THRSHLD_CLS> Find_CM_CASH_COUNT_THRSHLD_CLS_List_By_CmCashCountThresholdID(Int64 _CmCashCountThresholdID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCashCountThresholdID", TypeCode.Int64, _CmCashCountThresholdID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("CM_CASH_COUNT_THRSHLD_CLS", filter);
            List<CM_CASH_COUNT_THRSHLD_CLS> list = new List<CM_CASH_COUNT_THRSHLD_CLS>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new CM_CASH_COUNT_THRSHLD_CLS(bds, i));
                }
            }
            return list;
        }

      
        /// <summary>
        /// Finds one threshold by objectNumber within the hierarchy derived from revCtrID and wraps
        /// it in a DbCmCashCountThreshold. It returns null when no row matches or the factory
        /// yields nothing.
        /// </summary>
        public DbCmCashCountThreshold ReadCmCashCountThresholdByNum(int revCtrID, int objectNumber)
        {
            // When an interceptor is installed, its answer is returned unchanged, and none of the
            // result bookkeeping, logging or status reporting below takes place.
            if (ReadCmCashCountThresholdByNumInterceptor != null)
            {
                return ReadCmCashCountThresholdByNumInterceptor(revCtrID, objectNumber);
            }

            // The result carries the record type, function name and arguments, so that LogAccessor
            // and the failure and exception handlers can tell which call and which inputs were
            // involved.
            DataStoreResult    result    = AllocateResult();
            result.DbRecordType          = DbRecordType.DbCmCashCountThreshold;
            result.Function              = "ReadCmCashCountThresholdByNum";

            DataStoreFilter    filter    = new DataStoreFilter();
            List<string>       Sorts     = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);

            // Only ObjectNumber goes into the filter; revCtrID narrows the read solely through the
            // hierarchy id passed to the store, not through a filter column.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // This conversion runs before the try block, so anything it throws escapes this method
            // directly and ProcessOperationComplete is not reached for this call.
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The literal always has a non-zero length, so ObjectNumber is always added as the
            // sort column.
            if ("ObjectNumber".Length > 0) Sorts.Add("ObjectNumber");
            // Logging happens only when the accessor logging level is above zero, and before the
            // read, so the arguments are logged even if the read later fails.
            if (m_AccessorLoggingLevel > 0) LogAccessor(result);

            DbCmCashCountThreshold item = null;

            try
            {
                BinaryDataSet   BDS               = null;
                // _LiveDatabaseReads chooses between the Direct read and the ordinary
                // ReadOneRecord; both take the same table name, hierarchy id, filter and sort
                // list.
                if (_LiveDatabaseReads == true)
                {
                    BDS                              = m_DbDataStore.ReadOneRecordDirect(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString(), HierStrucID, filter, Sorts);
                }
                else
                {
                    BDS                              = m_DbDataStore.ReadOneRecord(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString(), HierStrucID, filter, Sorts);                    
                }
                // A null result set is swapped for an empty one of the same table. The Rows test
                // below then needs no null check, and the empty case falls through to
                // ObjectNotFound.
                if (BDS == null)
                {
                    BDS                              = m_DbDataStore.EmptyBDS(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString());
                }
                if (BDS.Rows > 0)
                {
                    CM_CASH_COUNT_THRESHOLD raw      = new CM_CASH_COUNT_THRESHOLD(BDS, 0                );
                    // The factory receives this client, the ID read from the raw row and the raw
                    // row itself; item is set only here.
                    item                             = DbCmCashCountThresholdFactory.Create(this, raw.CmCashCountThresholdID, raw);
                }
                // item is still null either when no row came back or when the factory returned
                // null. Both cases are reported as ObjectNotFound, and the method returns null.
                if (item == null)
                {
                    ProcessOperationFailure(result,  DataStoreStatus.ObjectNotFound,   null,                        RawFileType.CM_CASH_COUNT_THRESHOLD           );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                // An exception from the read, the raw record or the factory goes to
                // ProcessOperationException instead of propagating from here. If one of those
                // steps threw, item is still null and null is returned.
                ProcessOperationException(result,    e                                                                                                                 );
            }
            finally
            {
                // Runs after success, failure or a handled exception alike, so each result
                // allocated above is completed exactly once on these paths.
                ProcessOperationComplete(result                                                                                                                        );
            }

            return item;
        }

        /// <summary>
        /// Reads every threshold row whose CmCashCountThresholdID equals the given key, within the
        /// hierarchy for revCtrID, sorted by ObjectNumber, and returns them as
        /// DbCmCashCountThreshold objects.
        /// </summary>
        public List<DbCmCashCountThreshold> ReadAllCmCashCountThreshold(int revCtrID, DbKey.CmCashCountThresholdID cmCashCountThresholdId)
        {
            if (ReadAllCmCashCountThresholdInterceptor != null)
            {
                return ReadAllCmCashCountThresholdInterceptor(revCtrID, cmCashCountThresholdId);
            }

            DataStoreResult    result    = AllocateResult();
            result.DbRecordType          = DbRecordType.DbCmCashCountThreshold;
            result.Function              = "ReadAllCmCashCountThreshold";

            DataStoreFilter    filter    = new DataStoreFilter();
            List<string>       Sorts     = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            // The DbKey value is cast to long, both for the logged argument and for the Int64
            // filter value below.
            result.Arguments.Add("cmCashCountThresholdId", (long)cmCashCountThresholdId);

            filter.Add("CmCashCountThresholdID", TypeCode.Int64, (long)cmCashCountThresholdId);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // As in the by-number read, the literal test is always true, so results are sorted by
            // ObjectNumber.
            if ("ObjectNumber".Length > 0) Sorts.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0) LogAccessor(result);

            List<DbCmCashCountThreshold> list = null;

            try
            {
                // The list is created as the first step inside the try. If a later row throws, the
                // rows already added stay in the returned list rather than being discarded.
                list = new List<DbCmCashCountThreshold>();

                BinaryDataSet   BDS               = null;
                if (_LiveDatabaseReads == true)
                {
                    BDS                              = m_DbDataStore.ReadRecordsDirect(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString(), HierStrucID, filter, Sorts);
                }
                else
                {
                    BDS                              = m_DbDataStore.ReadRecords(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString(), HierStrucID, filter, Sorts);                    
                }
                if (BDS == null)
                {
                    BDS                              = m_DbDataStore.EmptyBDS(RawFileType.CM_CASH_COUNT_THRESHOLD.ToString());
                }
                // One factory call per row, in result-set order; factory results are added without
                // a null check, so a null from the factory becomes a null entry in the list.
                for (int _i = 0; _i < BDS.Rows; _i++)
                {
                    CM_CASH_COUNT_THRESHOLD raw      = new CM_CASH_COUNT_THRESHOLD(BDS, _i);
                    list.Add(DbCmCashCountThresholdFactory.Create(this,                   raw.CmCashCountThresholdID, raw));
                }

                // Success is reported even when no rows matched. Unlike the single-record reads,
                // an empty result is not treated as ObjectNotFound; the caller just gets an empty
                // list.
                ProcessOperationSuccess();
            }
            catch (Exception e)
            {
                ProcessOperationException(result,    e);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return list;
        }

    	/// <summary>
    	/// Reads one threshold class by its ID within the hierarchy for revCtrID. It follows the
    	/// same steps as ReadCmCashCountThresholdByNum but uses the CM_CASH_COUNT_THRSHLD_CLS
    	/// table, a CmCashCountThresholdClassID filter and DbCmCashCountThresholdClassFactory.
    	/// </summary>
    	public DbCmCashCountThresholdClass ReadCmCashCountThresholdClassByID(int revCtrID, DbKey.CmCashCountThresholdClassID cmCashCountThresholdClassID)
        {
            if (ReadCmCashCountThresholdClassByIDInterceptor != null)
            {
                return ReadCmCashCountThresholdClassByIDInterceptor(revCtrID, cmCashCountThresholdClassID);
            }

            DataStoreResult    result    = AllocateResult();
            result.DbRecordType          = DbRecordType.DbCmCashCountThresholdClass;
            result.Function              = "ReadCmCashCountThresholdClassByID";

            DataStoreFilter    filter    = new DataStoreFilter();
            List<string>       Sorts     = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("cmCashCountThresholdClassID", (long)cmCashCountThresholdClassID);

            filter.Add("CmCashCountThresholdClassID", TypeCode.Int64, (long)cmCashCountThresholdClassID);
            long HierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // The sort list still names ObjectNumber here, and the literal test always adds it,
            // even though the lookup is by class ID.
            if ("ObjectNumber".Length > 0) Sorts.Add("ObjectNumber");
            if (m_AccessorLoggingLevel > 0) LogAccessor(result);

            DbCmCashCountThresholdClass item = null;

            try
            {
                BinaryDataSet   BDS               = null;
                if (_LiveDatabaseReads == true)
                {
                    BDS                              = m_DbDataStore.ReadOneRecordDirect(RawFileType.CM_CASH_COUNT_THRSHLD_CLS.ToString(), HierStrucID, filter, Sorts);
                }
                else
                {
                    BDS                              = m_DbDataStore.ReadOneRecord(RawFileType.CM_CASH_COUNT_THRSHLD_CLS.ToString(), HierStrucID, filter, Sorts);                    
                }
                if (BDS == null)
                {
                    BDS                              = m_DbDataStore.EmptyBDS(RawFileType.CM_CASH_COUNT_THRSHLD_CLS.ToString());
                }
                // Only row 0 is converted; a result set with more rows still yields the first
                // row's object.
                if (BDS.Rows > 0)
                {
                    CM_CASH_COUNT_THRSHLD_CLS raw    = new CM_CASH_COUNT_THRSHLD_CLS(BDS, 0              );
                    item                             = DbCmCashCountThresholdClassFactory.Create(this, raw.CmCashCountThresholdClassID, raw);
                }
                if (item == null)
                {
                    // Not finding a row is reported as ObjectNotFound against the class table, and
                    // null is returned to the caller.
                    ProcessOperationFailure(result,  DataStoreStatus.ObjectNotFound,   null,                        RawFileType.CM_CASH_COUNT_THRSHLD_CLS         );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception e)
            {
                ProcessOperationException(result,    e                                                                                                                 );
            }
            finally
            {
                ProcessOperationComplete(result                                                                                                                        );
            }

            return item;
        }


        internal void TestReadAll(DbKey.RevCtrID revCtrID)
        {
        }

      /// <summary>
      /// Single lookup by ActiveKdsThemeID with no hierarchy id; the result is null if the store
      /// returns null or zero rows.
      /// </summary>
      internal ACTIVE_KDS_THEME Find_ACTIVE_KDS_THEME_By_ActiveKdsThemeID(Int64 _ActiveKdsThemeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ActiveKdsThemeID", TypeCode.Int64, _ActiveKdsThemeID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ACTIVE_KDS_THEME", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new ACTIVE_KDS_THEME(bds, 0);
        }

      /// <summary>
      /// The filter is empty and the sort list has no columns, so the hierarchy id alone selects
      /// the rows, and they come back in whatever order the store gives.
      /// </summary>
      internal List<ADD_TRANSFER_REVENUE_CENTER> Find_ADD_TRANSFER_REVENUE_CENTER_List_By_HierStrucID(Int64 _HierStrucID)
        {
            List<string> sorts = new List<string>();
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("ADD_TRANSFER_REVENUE_CENTER", _HierStrucID, filter, sorts);
            List<ADD_TRANSFER_REVENUE_CENTER> list = new List<ADD_TRANSFER_REVENUE_CENTER>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new ADD_TRANSFER_REVENUE_CENTER(bds, i));
                }
            }
            return list;
        }

      /// <summary>
      /// The key is filtered as TypeCode.Int32 to match the Int32 parameter, while the Int64 IDs
      /// elsewhere use TypeCode.Int64.
      /// </summary>
      internal ALPHANUMERIC_KEYBOARD Find_ALPHANUMERIC_KEYBOARD_By_AlphanumericKeyboardID(Int32 _AlphanumericKeyboardID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("AlphanumericKeyboardID", TypeCode.Int32, _AlphanumericKeyboardID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ALPHANUMERIC_KEYBOARD", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new ALPHANUMERIC_KEYBOARD(bds, 0);
        }

      internal APPLICATION_TEXT Find_APPLICATION_TEXT_By_ApplicationTextID(Int32 _ApplicationTextID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ApplicationTextID", TypeCode.Int32, _ApplicationTextID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("APPLICATION_TEXT", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new APPLICATION_TEXT(bds, 0);
        }

      internal ASSEMBLY_CONFIG Find_ASSEMBLY_CONFIG_By_AssemblyConfigID(Int64 _AssemblyConfigID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("AssemblyConfigID", TypeCode.Int64, _AssemblyConfigID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ASSEMBLY_CONFIG", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new ASSEMBLY_CONFIG(bds, 0);
        }

      /// <summary>
      /// Rows for the hierarchy id are sorted by AutoMenuLvlIndex before being wrapped, so list
      /// position follows that index.
      /// </summary>
      internal List<AUTO_MENU_LEVEL> Find_AUTO_MENU_LEVEL_List_By_HierStrucID(Int64 _HierStrucID)
        {
            List<string> sorts = new List<string>();
            sorts.Add("AutoMenuLvlIndex");
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("AUTO_MENU_LEVEL", _HierStrucID, filter, sorts);
            List<AUTO_MENU_LEVEL> list = new List<AUTO_MENU_LEVEL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new AUTO_MENU_LEVEL(bds, i));
                }
            }
            return list;
        }

      /// <summary>
      /// With an empty filter and a null sort list, the hierarchy id is the only selector, and the
      /// first returned row is taken as the record.
      /// </summary>
      internal AUTOFIRE_PARAMETER Find_AUTOFIRE_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("AUTOFIRE_PARAMETER", _HierStrucID, filter, null);
            if (bds == null || bds.Rows <= 0) return null;
            return new AUTOFIRE_PARAMETER(bds, 0);
        }

      internal BARCODE Find_BARCODE_By_BarcodeID(Int64 _BarcodeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("BarcodeID", TypeCode.Int64, _BarcodeID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("BARCODE", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new BARCODE(bds, 0);
        }

      internal BARCODE_FORMAT Find_BARCODE_FORMAT_By_BarcodeFormatID(Int32 _BarcodeFormatID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("BarcodeFormatID", TypeCode.Int32, _BarcodeFormatID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("BARCODE_FORMAT", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new BARCODE_FORMAT(bds, 0);
        }

      /// <summary>
      /// Returns every BARCODE_FORMAT row in the given set, without a hierarchy id; an empty list
      /// means no formats matched or the store returned null.
      /// </summary>
      internal List<BARCODE_FORMAT> Find_BARCODE_FORMAT_List_By_BarcodeFormatSetID(Int32 _BarcodeFormatSetID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("BarcodeFormatSetID", TypeCode.Int32, _BarcodeFormatSetID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("BARCODE_FORMAT", filter);
            List<BARCODE_FORMAT> list = new List<BARCODE_FORMAT>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new BARCODE_FORMAT(bds, i));
                }
            }
            return list;
        }

      /// <summary>
      /// Single lookup of the format set itself by BarcodeFormatSetID, returning row 0 or null.
      /// </summary>
      internal BARCODE_FORMAT_SET Find_BARCODE_FORMAT_SET_By_BarcodeFormatSetID(Int32 _BarcodeFormatSetID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("BarcodeFormatSetID", TypeCode.Int32, _BarcodeFormatSetID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("BARCODE_FORMAT_SET", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new BARCODE_FORMAT_SET(bds, 0);
        }

      internal CANADIAN_GST Find_CANADIAN_GST_By_GstID(Int32 _GstID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("GstID", TypeCode.Int32, _GstID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CANADIAN_GST", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CANADIAN_GST(bds, 0);
        }

      /// <summary>
      /// All CANADIAN_GST rows for the hierarchy id, ordered by TaxIndex; the filter adds no
      /// further condition.
      /// </summary>
      internal List<CANADIAN_GST> Find_CANADIAN_GST_List_By_HierStrucID(Int64 _HierStrucID)
        {
            List<string> sorts = new List<string>();
            sorts.Add("TaxIndex");
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("CANADIAN_GST", _HierStrucID, filter, sorts);
            List<CANADIAN_GST> list = new List<CANADIAN_GST>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new CANADIAN_GST(bds, i));
                }
            }
            return list;
        }

      internal CANADIAN_PST Find_CANADIAN_PST_By_PstID(Int32 _PstID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PstID", TypeCode.Int32, _PstID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CANADIAN_PST", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CANADIAN_PST(bds, 0);
        }

      /// <summary>
      /// Same pattern as the GST list: CANADIAN_PST rows for the hierarchy id, ordered by TaxIndex.
      /// </summary>
      internal List<CANADIAN_PST> Find_CANADIAN_PST_List_By_HierStrucID(Int64 _HierStrucID)
        {
            List<string> sorts = new List<string>();
            sorts.Add("TaxIndex");
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadRecords("CANADIAN_PST", _HierStrucID, filter, sorts);
            List<CANADIAN_PST> list = new List<CANADIAN_PST>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new CANADIAN_PST(bds, i));
                }
            }
            return list;
        }

      internal CASHIER Find_CASHIER_By_CashierID(Int32 _CashierID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CashierID", TypeCode.Int32, _CashierID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CASHIER", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CASHIER(bds, 0);
        }

      /// <summary>
      /// Every timetable row for the given ChangeSetID, with no hierarchy id and no explicit sort.
      /// </summary>
      internal List<CHANGE_SET_TIMETABLE> Find_CHANGE_SET_TIMETABLE_List_By_ChangeSetID(Int32 _ChangeSetID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ChangeSetID", TypeCode.Int32, _ChangeSetID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("CHANGE_SET_TIMETABLE", filter);
            List<CHANGE_SET_TIMETABLE> list = new List<CHANGE_SET_TIMETABLE>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    list.Add(new CHANGE_SET_TIMETABLE(bds, i));
                }
            }
            return list;
        }

      /// <summary>
      /// Picks the CHARGE_TENDER_PARAMETER row for a hierarchy id only, taking row 0, or null when
      /// none comes back.
      /// </summary>
      internal CHARGE_TENDER_PARAMETER Find_CHARGE_TENDER_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHARGE_TENDER_PARAMETER", _HierStrucID, filter, null);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHARGE_TENDER_PARAMETER(bds, 0);
        }

      /// <summary>
      /// Single CHECK_DETAIL row by its Int64 ID, or null.
      /// </summary>
      internal CHECK_DETAIL Find_CHECK_DETAIL_By_CheckDetailID(Int64 _CheckDetailID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CheckDetailID", TypeCode.Int64, _CheckDetailID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHECK_DETAIL", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHECK_DETAIL(bds, 0);
        }

      /// <summary>
      /// Single CHECK_DETAIL_ORDER_DEVICE row keyed on CheckDetailOrdDvcID, or null when absent.
      /// </summary>
      internal CHECK_DETAIL_ORDER_DEVICE Find_CHECK_DETAIL_ORDER_DEVICE_By_CheckDetailOrdDvcID(Int64 _CheckDetailOrdDvcID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CheckDetailOrdDvcID", TypeCode.Int64, _CheckDetailOrdDvcID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHECK_DETAIL_ORDER_DEVICE", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHECK_DETAIL_ORDER_DEVICE(bds, 0);
        }

      /// <summary>
      /// Single CHECK_DETAIL_TAX row by CheckDetailTaxID, or null.
      /// </summary>
      internal CHECK_DETAIL_TAX Find_CHECK_DETAIL_TAX_By_CheckDetailTaxID(Int64 _CheckDetailTaxID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CheckDetailTaxID", TypeCode.Int64, _CheckDetailTaxID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHECK_DETAIL_TAX", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHECK_DETAIL_TAX(bds, 0);
        }

      /// <summary>
      /// CHECK_NUMBER_PARAMETER is chosen by hierarchy id alone, with an empty filter and no sort,
      /// taking the first row.
      /// </summary>
      internal CHECK_NUMBER_PARAMETER Find_CHECK_NUMBER_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHECK_NUMBER_PARAMETER", _HierStrucID, filter, null);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHECK_NUMBER_PARAMETER(bds, 0);
        }

      /// <summary>
      /// Single CHECKS row by CheckID, or null when the store returns nothing.
      /// </summary>
      internal CHECKS Find_CHECKS_By_CheckID(Int64 _CheckID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CheckID", TypeCode.Int64, _CheckID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CHECKS", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CHECKS(bds, 0);
        }

      /// <summary>
      /// Single CM_ACCOUNT row by CmAccountID, or null; as in the other Find_ helpers, only row 0
      /// of the result is used.
      /// </summary>
      internal CM_ACCOUNT Find_CM_ACCOUNT_By_CmAccountID(Int64 _CmAccountID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmAccountID", TypeCode.Int64, _CmAccountID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("CM_ACCOUNT", filter);
            if (bds == null || bds.Rows <= 0) return null;
            return new CM_ACCOUNT(bds, 0);
        }
    }
}
