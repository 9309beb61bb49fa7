/*
 * Looks up configuration and staffing records in a data store by key and wraps each raw row in a
 * typed record object. Every method builds a DataStoreFilter, asks m_DbDataStore for a
 * BinaryDataSet, and builds records from that set by row index. Single-record lookups return null
 * when the set is null or has no rows; otherwise they wrap only row 0. List lookups return an
 * empty list rather than null when nothing comes back. The lookups keyed by hierarchy id differ:
 * they pass the id as its own argument with an empty filter, instead of adding it as a filter
 * column.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Handles all communication to RVC specific Data Stores with PosCore objects
    /// </summary>
    public partial class DataStoreClient
    {
        /// <summary>
        /// Single-record lookup by a long key. The filter entry is tagged Int64 to match the
        /// parameter type. A null set or one with zero rows gives null, so callers must null-check
        /// the result before use.
        /// </summary>
        internal TEAM_DETAIL Find_TEAM_DETAIL_By_TeamDtlID(long _TeamDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TeamDtlID", TypeCode.Int64, _TeamDtlID);

            // ReadOneRecord receives the table name and the filter. The table string and the
            // column name in the filter have to match what the store holds, because nothing here
            // checks them.
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TEAM_DETAIL", filter);
            // The null test comes first so that the || short-circuits and ds.Rows is never read on
            // a null set. Rows <= 0 treats an empty set the same as no set, so both return null.
            if (ds == null || ds.Rows <= 0) { return null; }

            // Only row 0 is wrapped. If the set held more than one row, the others would be
            // dropped with no error.
            return new TEAM_DETAIL(ds, 0);
        }

        /// <summary>
        /// Same shape as the lookup above, but the key is an int, so the filter entry is tagged
        /// Int32; the TypeCode follows the parameter type in each method.
        /// </summary>
        internal TENDER_MEDIA Find_TENDER_MEDIA_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TENDER_MEDIA", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TENDER_MEDIA(ds, 0);
        }

        /// <summary>
        /// Long key tagged Int64. Returns null when no row comes back, otherwise the record built
        /// from row 0.
        /// </summary>
        internal TENDER_MEDIA_DETAIL Find_TENDER_MEDIA_DETAIL_By_TendMedDtlID(long _TendMedDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedDtlID", TypeCode.Int64, _TendMedDtlID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TENDER_MEDIA_DETAIL", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TENDER_MEDIA_DETAIL(ds, 0);
        }

        /// <summary>
        /// List lookup. ReadRecords can return many rows matching TendMedID, and each row index
        /// becomes one record.
        /// </summary>
        internal List<TENDER_MEDIA_MAIN_MENU_LEVEL> Find_TENDER_MEDIA_MAIN_MENU_LEVEL_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            // The list is created before the null check, so the method never returns null.
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_MAIN_MENU_LEVEL", filter);
            List<TENDER_MEDIA_MAIN_MENU_LEVEL> list = new List<TENDER_MEDIA_MAIN_MENU_LEVEL>();

            // A null set skips the loop, and the caller gets an empty list it can iterate without
            // checking for null.
            if (ds != null)
            {
                // Rows sets the loop bound. With 0 rows the body never runs; with 3 rows it builds
                // records from rows 0, 1 and 2, in that order, so the list keeps the set's row
                // order.
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_MAIN_MENU_LEVEL(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Same list pattern, filtered on the tender media id; a null or empty set gives an empty
        /// list.
        /// </summary>
        internal List<TENDER_MEDIA_ORDR_DVC> Find_TENDER_MEDIA_ORDR_DVC_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_ORDR_DVC", filter);
            List<TENDER_MEDIA_ORDR_DVC> list = new List<TENDER_MEDIA_ORDR_DVC>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_ORDR_DVC(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// List lookup on the same tender media key; the row-by-row wrapping matches the methods
        /// above.
        /// </summary>
        internal List<TENDER_MEDIA_ORDR_DVC_DISABLED> Find_TENDER_MEDIA_ORDR_DVC_DISABLED_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_ORDR_DVC_DISABLED", filter);
            List<TENDER_MEDIA_ORDR_DVC_DISABLED> list = new List<TENDER_MEDIA_ORDR_DVC_DISABLED>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_ORDR_DVC_DISABLED(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// List lookup by tender media id; yields one record per returned row, or an empty list.
        /// </summary>
        internal List<TENDER_MEDIA_PREAMBLE> Find_TENDER_MEDIA_PREAMBLE_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_PREAMBLE", filter);
            List<TENDER_MEDIA_PREAMBLE> list = new List<TENDER_MEDIA_PREAMBLE>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_PREAMBLE(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// List lookup by tender media id; the null and empty handling matches the main-menu-level
        /// lookup.
        /// </summary>
        internal List<TENDER_MEDIA_SUB_MENU_LEVEL> Find_TENDER_MEDIA_SUB_MENU_LEVEL_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_SUB_MENU_LEVEL", filter);
            List<TENDER_MEDIA_SUB_MENU_LEVEL> list = new List<TENDER_MEDIA_SUB_MENU_LEVEL>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_SUB_MENU_LEVEL(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Last tender-media list lookup; same TendMedID Int32 filter and same empty-list result
        /// when there are no rows.
        /// </summary>
        internal List<TENDER_MEDIA_TAX_EXEMPT> Find_TENDER_MEDIA_TAX_EXEMPT_List_By_TendMedID(int _TendMedID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TendMedID", TypeCode.Int32, _TendMedID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_TAX_EXEMPT", filter);
            List<TENDER_MEDIA_TAX_EXEMPT> list = new List<TENDER_MEDIA_TAX_EXEMPT>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new TENDER_MEDIA_TAX_EXEMPT(ds, i));
                }
            }

            return list;
        }


        /// <summary>
        /// Single-record lookup by a long key tagged Int64. It returns null on a null or empty set.
        /// </summary>
        internal TEXT_DETAIL Find_TEXT_DETAIL_By_TextDtlID(long _TextDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TextDtlID", TypeCode.Int64, _TextDtlID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TEXT_DETAIL", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TEXT_DETAIL(ds, 0);
        }

        /// <summary>
        /// Int key, so the filter entry is tagged Int32. Null when not found.
        /// </summary>
        internal TIME_PERIOD Find_TIME_PERIOD_By_TimePeriodID(int _TimePeriodID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TimePeriodID", TypeCode.Int32, _TimePeriodID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TIME_PERIOD", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TIME_PERIOD(ds, 0);
        }

        /// <summary>
        /// The key is a long, so the filter entry is Int64. Null on no match.
        /// </summary>
        internal TIME_ZONE Find_TIME_ZONE_By_TzIndex(long _TzIndex)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TzIndex", TypeCode.Int64, _TzIndex);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TIME_ZONE", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TIME_ZONE(ds, 0);
        }

        /// <summary>
        /// Single-record lookup by a long key. It wraps row 0 or returns null.
        /// </summary>
        internal TIMECARD Find_TIMECARD_By_TimecardID(long _TimecardID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("TimecardID", TypeCode.Int64, _TimecardID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TIMECARD", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TIMECARD(ds, 0);
        }

        /// <summary>
        /// Hierarchy-keyed lookup. Unlike the id lookups, the key is not added to the filter.
        /// </summary>
        internal TIMECLOCK_PARAMETER Find_TIMECLOCK_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            // The filter stays empty, and the hierarchy id travels as its own argument to a
            // different ReadOneRecord overload.
            DataStoreFilter filter = new DataStoreFilter();
            // This overload also takes the table name and a column list. The explicit
            // (List<string>) cast passes null with a definite type; it is needed if null alone
            // would match more than one overload.
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TIMECLOCK_PARAMETER", _HierStrucID, filter, (List<string>)null);
            // The same null-or-empty check as the id lookups applies, so a missing record gives
            // null.
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TIMECLOCK_PARAMETER(ds, 0);
        }

        /// <summary>
        /// Same hierarchy-keyed pattern: empty filter, id passed directly, null column list, and
        /// null when no row comes back.
        /// </summary>
        internal TMS_PARAMETER Find_TMS_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("TMS_PARAMETER", _HierStrucID, filter, (List<string>)null);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new TMS_PARAMETER(ds, 0);
        }

        /// <summary>
        /// Hierarchy-keyed lookup following the pattern above; returns row 0 or null.
        /// </summary>
        internal USER_EXPERIENCE_ASSIGNMENT Find_USER_EXPERIENCE_ASSIGNMENT_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("USER_EXPERIENCE_ASSIGNMENT", _HierStrucID, filter, (List<string>)null);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new USER_EXPERIENCE_ASSIGNMENT(ds, 0);
        }

        /// <summary>
        /// Int key tagged Int32; a null or empty set gives null.
        /// </summary>
        internal VOID_REASON Find_VOID_REASON_By_VoidReasonID(int _VoidReasonID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("VoidReasonID", TypeCode.Int32, _VoidReasonID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("VOID_REASON", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new VOID_REASON(ds, 0);
        }

        /// <summary>
        /// Single-record lookup by workstation id. The same WorkstationID column is used again
        /// below as the filter for the list lookups on related tables.
        /// </summary>
        internal WORKSTATION Find_WORKSTATION_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION(ds, 0);
        }

        /// <summary>
        /// Reads one WORKSTATION_DEVICE row by its own id. The list method that follows reads the
        /// same table filtered on WorkstationID instead.
        /// </summary>
        internal WORKSTATION_DEVICE Find_WORKSTATION_DEVICE_By_WorkstationDeviceID(int _WorkstationDeviceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationDeviceID", TypeCode.Int32, _WorkstationDeviceID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION_DEVICE", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION_DEVICE(ds, 0);
        }

        /// <summary>
        /// Returns every device row whose WorkstationID matches, one record per row, and an empty
        /// list when the set is null or has no rows.
        /// </summary>
        internal List<WORKSTATION_DEVICE> Find_WORKSTATION_DEVICE_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("WORKSTATION_DEVICE", filter);
            List<WORKSTATION_DEVICE> list = new List<WORKSTATION_DEVICE>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new WORKSTATION_DEVICE(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// List lookup by workstation id; one record per row, or an empty list.
        /// </summary>
        internal List<WORKSTATION_ORDER_DEVICE> Find_WORKSTATION_ORDER_DEVICE_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("WORKSTATION_ORDER_DEVICE", filter);
            List<WORKSTATION_ORDER_DEVICE> list = new List<WORKSTATION_ORDER_DEVICE>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new WORKSTATION_ORDER_DEVICE(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Hierarchy-keyed lookup: empty filter, id passed directly, null column list, and null
        /// when nothing is found.
        /// </summary>
        internal WORKSTATION_PARAMETER Find_WORKSTATION_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION_PARAMETER", _HierStrucID, filter, (List<string>)null);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION_PARAMETER(ds, 0);
        }

        /// <summary>
        /// Single printer row by its own int key. Null on no match.
        /// </summary>
        internal WORKSTATION_PRINTER Find_WORKSTATION_PRINTER_By_WkstaPrtID(int _WkstaPrtID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WkstaPrtID", TypeCode.Int32, _WkstaPrtID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION_PRINTER", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION_PRINTER(ds, 0);
        }

        /// <summary>
        /// Same table as the lookup above, filtered on WorkstationID; returns all matching rows, or
        /// an empty list.
        /// </summary>
        internal List<WORKSTATION_PRINTER> Find_WORKSTATION_PRINTER_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("WORKSTATION_PRINTER", filter);
            List<WORKSTATION_PRINTER> list = new List<WORKSTATION_PRINTER>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new WORKSTATION_PRINTER(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Single row by its own int key. Returns null when the set is null or empty.
        /// </summary>
        internal WORKSTATION_REV_CTR_TOUCHSCRN Find_WORKSTATION_REV_CTR_TOUCHSCRN_By_WkstaRvcTouchscrnID(int _WkstaRvcTouchscrnID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WkstaRvcTouchscrnID", TypeCode.Int32, _WkstaRvcTouchscrnID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION_REV_CTR_TOUCHSCRN", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION_REV_CTR_TOUCHSCRN(ds, 0);
        }

        /// <summary>
        /// All rows of the same table for one workstation, in the set's row order, or an empty
        /// list.
        /// </summary>
        internal List<WORKSTATION_REV_CTR_TOUCHSCRN> Find_WORKSTATION_REV_CTR_TOUCHSCRN_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("WORKSTATION_REV_CTR_TOUCHSCRN", filter);
            List<WORKSTATION_REV_CTR_TOUCHSCRN> list = new List<WORKSTATION_REV_CTR_TOUCHSCRN>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new WORKSTATION_REV_CTR_TOUCHSCRN(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Single routing-group row by its int key. Returns null when not found.
        /// </summary>
        internal WORKSTATION_ROUTING_GROUP Find_WORKSTATION_ROUTING_GROUP_By_WkstnRoutingGroupID(int _WkstnRoutingGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WkstnRoutingGroupID", TypeCode.Int32, _WkstnRoutingGroupID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WORKSTATION_ROUTING_GROUP", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WORKSTATION_ROUTING_GROUP(ds, 0);
        }

        /// <summary>
        /// List form over the same table, keyed on WorkstationID; an empty list when there are no
        /// rows.
        /// </summary>
        internal List<WORKSTATION_ROUTING_GROUP> Find_WORKSTATION_ROUTING_GROUP_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);

            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("WORKSTATION_ROUTING_GROUP", filter);
            List<WORKSTATION_ROUTING_GROUP> list = new List<WORKSTATION_ROUTING_GROUP>();

            if (ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    list.Add(new WORKSTATION_ROUTING_GROUP(ds, i));
                }
            }

            return list;
        }

        /// <summary>
        /// Single-record lookup by an int ConfigID tagged Int32. It wraps row 0 or returns null
        /// when the set is null or empty.
        /// </summary>
        internal WS_HEU_ALG_CONFIG Find_WS_HEU_ALG_CONFIG_By_ConfigID(int _ConfigID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ConfigID", TypeCode.Int32, _ConfigID);

            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("WS_HEU_ALG_CONFIG", filter);
            if (ds == null || ds.Rows <= 0) { return null; }

            return new WS_HEU_ALG_CONFIG(ds, 0);
        }
    }
}
