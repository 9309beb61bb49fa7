/*
 * Reads configuration and staff records from the class's m_DbDataStore by key and turns the
 * returned rows into typed record objects. Each finder builds a fresh DataStoreFilter on one key
 * column, using a type code that matches the parameter's width, and passes it with a table name to
 * the store. It then hands the BinaryDataSet and a row index to the record class's constructor.
 * Single-record finders use ReadOneRecord and return null when nothing comes back, while list
 * finders use ReadRecords and return a list that may be empty. The finders share only
 * m_DbDataStore, keep no state between calls and need no call order.
 */
using System;
using System.Collections.Generic;

using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the DINING_TABLE_STATUS_DEF_SET record whose DiningTableStatusDefSetID equals
        /// the argument, or null when no matching row is returned.
        /// </summary>
        internal DINING_TABLE_STATUS_DEF_SET
            Find_DINING_TABLE_STATUS_DEF_SET_By_DiningTableStatusDefSetID(int _DiningTableStatusDefSetID)
        {
            // A new filter is built on every call, so no conditions are left over from an earlier
            // lookup.
            DataStoreFilter filter = new DataStoreFilter();
            // The Int32 type code matches the int parameter; for example, an argument of 7 gives a
            // filter with the single condition DiningTableStatusDefSetID = 7.
            filter.Add("DiningTableStatusDefSetID", System.TypeCode.Int32, _DiningTableStatusDefSetID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF_SET", filter);

            // A null data set and a data set with zero rows are both reported as null, so callers
            // need only one check for "not found".
            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            // Only row 0 is wrapped; the record constructor reads its column values from that row
            // of the data set.
            return new DINING_TABLE_STATUS_DEF_SET(data, 0);
        }

        /// <summary>
        /// Looks up one DISCOUNT row by its int DscntID and returns null when the store finds none.
        /// </summary>
        internal DISCOUNT
            Find_DISCOUNT_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT(data, 0);
        }

        /// <summary>
        /// The key here is a long, so the filter is built with the Int64 type code; a mismatched
        /// type code would describe the key column with the wrong width.
        /// </summary>
        internal DISCOUNT_ALLOC_DETAIL
            Find_DISCOUNT_ALLOC_DETAIL_By_DscntAllocDtlID(long _DscntAllocDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntAllocDtlID", System.TypeCode.Int64, _DscntAllocDtlID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT_ALLOC_DETAIL", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT_ALLOC_DETAIL(data, 0);
        }

        /// <summary>
        /// Returns the DISCOUNT_AWARD_GROUP whose own DscntAwardGrpID matches, unlike the next
        /// method, which selects award groups by their parent discount.
        /// </summary>
        internal DISCOUNT_AWARD_GROUP
            Find_DISCOUNT_AWARD_GROUP_By_DscntAwardGrpID(int _DscntAwardGrpID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntAwardGrpID", System.TypeCode.Int32, _DscntAwardGrpID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT_AWARD_GROUP", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT_AWARD_GROUP(data, 0);
        }

        /// <summary>
        /// Collects every DISCOUNT_AWARD_GROUP row whose DscntID matches and returns them in the
        /// order the store supplies, since no sort columns are passed.
        /// </summary>
        internal List<DISCOUNT_AWARD_GROUP>
            Find_DISCOUNT_AWARD_GROUP_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            // ReadRecords is used because one discount can have several award groups, whereas
            // ReadOneRecord is used for lookups by a record's own ID.
            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_AWARD_GROUP", filter);

            List<DISCOUNT_AWARD_GROUP> result = new List<DISCOUNT_AWARD_GROUP>();
            // The result is never null: when the store returns null the list stays empty, and
            // callers can iterate it without a check.
            if (data != null)
            {
                // Each row index from 0 to Rows - 1 becomes one record. For example, a data set
                // with 3 rows gives records built on rows 0, 1 and 2 of the same data set.
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_AWARD_GROUP(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up one DISCOUNT_DETAIL by its long DscntDtlID, using the Int64 type code, and
        /// returns null when it is absent.
        /// </summary>
        internal DISCOUNT_DETAIL
            Find_DISCOUNT_DETAIL_By_DscntDtlID(long _DscntDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntDtlID", System.TypeCode.Int64, _DscntDtlID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT_DETAIL", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT_DETAIL(data, 0);
        }

        /// <summary>
        /// Looks up one DISCOUNT_ITEMIZER by its int DscntItmzrID and returns null when no row
        /// comes back.
        /// </summary>
        internal DISCOUNT_ITEMIZER
            Find_DISCOUNT_ITEMIZER_By_DscntItmzrID(int _DscntItmzrID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntItmzrID", System.TypeCode.Int32, _DscntItmzrID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT_ITEMIZER", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT_ITEMIZER(data, 0);
        }

        /// <summary>
        /// Lists the DISCOUNT_ITEMIZER rows that belong to the hierarchy node _HierStrucID, sorted
        /// by DscntItmzrIndex, and returns an empty list when nothing is found.
        /// </summary>
        internal List<DISCOUNT_ITEMIZER>
            Find_DISCOUNT_ITEMIZER_List_By_HierStrucID(long _HierStrucID)
        {
            // The names in sortCols are passed to ReadRecords as the columns used to order the
            // rows.
            List<string> sortCols = new List<string>();
            // DscntItmzrIndex is a non-empty literal, so it is always added as the sort column.
            if ("DscntItmzrIndex".Length > 0) { sortCols.Add("DscntItmzrIndex"); }
            if (("").Length > 0) { sortCols.Add(""); }

            // The filter is left without conditions because the hierarchy ID is passed to
            // ReadRecords as a separate argument rather than as a column condition.
            DataStoreFilter filter = new DataStoreFilter();

            // This ReadRecords overload takes the table name, hierarchy ID, filter and sort
            // columns, unlike the two-argument form used by the DscntID list finders.
            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_ITEMIZER", _HierStrucID, filter, sortCols);

            List<DISCOUNT_ITEMIZER> result = new List<DISCOUNT_ITEMIZER>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_ITEMIZER(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every DISCOUNT_ITEMIZER_DISCOUNT row whose DscntID matches. The list is empty,
        /// not null, when the store has none.
        /// </summary>
        internal List<DISCOUNT_ITEMIZER_DISCOUNT>
            Find_DISCOUNT_ITEMIZER_DISCOUNT_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_ITEMIZER_DISCOUNT", filter);

            List<DISCOUNT_ITEMIZER_DISCOUNT> result = new List<DISCOUNT_ITEMIZER_DISCOUNT>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_ITEMIZER_DISCOUNT(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the DISCOUNT_MAIN_MENU_LEVEL rows for one discount through the same
        /// filter-then-wrap loop as the other DscntID list finders.
        /// </summary>
        internal List<DISCOUNT_MAIN_MENU_LEVEL>
            Find_DISCOUNT_MAIN_MENU_LEVEL_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_MAIN_MENU_LEVEL", filter);

            List<DISCOUNT_MAIN_MENU_LEVEL> result = new List<DISCOUNT_MAIN_MENU_LEVEL>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_MAIN_MENU_LEVEL(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the DISCOUNT_ORDER_DEVICE rows for one discount. Row order is whatever
        /// ReadRecords returns, because no sort columns are given.
        /// </summary>
        internal List<DISCOUNT_ORDER_DEVICE>
            Find_DISCOUNT_ORDER_DEVICE_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_ORDER_DEVICE", filter);

            List<DISCOUNT_ORDER_DEVICE> result = new List<DISCOUNT_ORDER_DEVICE>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_ORDER_DEVICE(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the DISCOUNT_SUB_MENU_LEVEL rows for one discount and returns an empty list
        /// when ReadRecords returns null.
        /// </summary>
        internal List<DISCOUNT_SUB_MENU_LEVEL>
            Find_DISCOUNT_SUB_MENU_LEVEL_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_SUB_MENU_LEVEL", filter);

            List<DISCOUNT_SUB_MENU_LEVEL> result = new List<DISCOUNT_SUB_MENU_LEVEL>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_SUB_MENU_LEVEL(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Single lookup by the trigger group's own DscntTrgGrpID, using ReadOneRecord; the list
        /// form below filters on DscntID instead.
        /// </summary>
        internal DISCOUNT_TRIGGER_GROUP
            Find_DISCOUNT_TRIGGER_GROUP_By_DscntTrgGrpID(int _DscntTrgGrpID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntTrgGrpID", System.TypeCode.Int32, _DscntTrgGrpID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISCOUNT_TRIGGER_GROUP", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISCOUNT_TRIGGER_GROUP(data, 0);
        }

        /// <summary>
        /// Returns all DISCOUNT_TRIGGER_GROUP rows that carry the given DscntID; for example, a
        /// discount with two trigger groups yields a two-element list.
        /// </summary>
        internal List<DISCOUNT_TRIGGER_GROUP>
            Find_DISCOUNT_TRIGGER_GROUP_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntID", System.TypeCode.Int32, _DscntID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("DISCOUNT_TRIGGER_GROUP", filter);

            List<DISCOUNT_TRIGGER_GROUP> result = new List<DISCOUNT_TRIGGER_GROUP>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new DISCOUNT_TRIGGER_GROUP(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up one DISTRIBUTION_GROUP by its int DistributionGroupID and returns null when
        /// none is found.
        /// </summary>
        internal DISTRIBUTION_GROUP
            Find_DISTRIBUTION_GROUP_By_DistributionGroupID(int _DistributionGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DistributionGroupID", System.TypeCode.Int32, _DistributionGroupID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISTRIBUTION_GROUP", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISTRIBUTION_GROUP(data, 0);
        }

        /// <summary>
        /// Filters DISTRIBUTION_GRP_ORDER_DEVICES on DistributionGroupID through ReadOneRecord.
        /// Only row 0 of the result is wrapped, so any further rows in the data set are not read.
        /// </summary>
        internal DISTRIBUTION_GRP_ORDER_DEVICES
            Find_DISTRIBUTION_GRP_ORDER_DEVICES_By_DistributionGroupID(int _DistributionGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DistributionGroupID", System.TypeCode.Int32, _DistributionGroupID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DISTRIBUTION_GRP_ORDER_DEVICES", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DISTRIBUTION_GRP_ORDER_DEVICES(data, 0);
        }

        /// <summary>
        /// Looks up one DSCNT_ITMZR_DSCNT_DTL by its long DscntItmzrDscntDtlID, using the Int64
        /// type code.
        /// </summary>
        internal DSCNT_ITMZR_DSCNT_DTL
            Find_DSCNT_ITMZR_DSCNT_DTL_By_DscntItmzrDscntDtlID(long _DscntItmzrDscntDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DscntItmzrDscntDtlID", System.TypeCode.Int64, _DscntItmzrDscntDtlID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DSCNT_ITMZR_DSCNT_DTL", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DSCNT_ITMZR_DSCNT_DTL(data, 0);
        }

        /// <summary>
        /// Looks up one DTO_ORDER_METHOD_SETTING by its long OrderMethodSettingID and returns null
        /// when it is missing.
        /// </summary>
        internal DTO_ORDER_METHOD_SETTING
            Find_DTO_ORDER_METHOD_SETTING_By_OrderMethodSettingID(long _OrderMethodSettingID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("OrderMethodSettingID", System.TypeCode.Int64, _OrderMethodSettingID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DTO_ORDER_METHOD_SETTING", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DTO_ORDER_METHOD_SETTING(data, 0);
        }

        /// <summary>
        /// Returns the DTO_PARAMETER record for the hierarchy node _HierStrucID, or null when the
        /// store has none for that node.
        /// </summary>
        internal DTO_PARAMETER
            Find_DTO_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            // The filter stays empty; the hierarchy ID alone selects the row through the
            // ReadOneRecord overload below.
            DataStoreFilter filter = new DataStoreFilter();

            // The cast gives the null sort argument the List<string> type, so the call binds to
            // the overload that takes a hierarchy ID, filter and sort list.
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DTO_PARAMETER", _HierStrucID, filter, (List<string>)null);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DTO_PARAMETER(data, 0);
        }

        /// <summary>
        /// Looks up one DTO_QUOTING_RULE by its long QuotingRuleID and returns null when the store
        /// returns no rows.
        /// </summary>
        internal DTO_QUOTING_RULE
            Find_DTO_QUOTING_RULE_By_QuotingRuleID(long _QuotingRuleID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("QuotingRuleID", System.TypeCode.Int64, _QuotingRuleID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("DTO_QUOTING_RULE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new DTO_QUOTING_RULE(data, 0);
        }

        /// <summary>
        /// Looks up one EFFECTIVITY record by its long EffectivityID, using the same null-on-empty
        /// rule as the other single finders.
        /// </summary>
        internal EFFECTIVITY
            Find_EFFECTIVITY_By_EffectivityID(long _EffectivityID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EffectivityID", System.TypeCode.Int64, _EffectivityID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EFFECTIVITY", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EFFECTIVITY(data, 0);
        }

        /// <summary>
        /// Reads the EMPLOYEE row for a long EmployeeID. The same key also selects the
        /// EMPLOYEE_INSTANCE row in the method further down, but from a different table.
        /// </summary>
        internal EMPLOYEE
            Find_EMPLOYEE_By_EmployeeID(long _EmployeeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmployeeID", System.TypeCode.Int64, _EmployeeID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EMPLOYEE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EMPLOYEE(data, 0);
        }

        /// <summary>
        /// Looks up one EMPLOYEE_CLASS by its int EmpClassID and returns null when absent.
        /// </summary>
        internal EMPLOYEE_CLASS
            Find_EMPLOYEE_CLASS_By_EmpClassID(int _EmpClassID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmpClassID", System.TypeCode.Int32, _EmpClassID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EMPLOYEE_CLASS(data, 0);
        }

        /// <summary>
        /// Looks up one EMPLOYEE_CLASS_OPERATOR by its own int ID, unlike the list form below,
        /// which filters by the owning EmpClassID.
        /// </summary>
        internal EMPLOYEE_CLASS_OPERATOR
            Find_EMPLOYEE_CLASS_OPERATOR_By_EmployeeClassOperatorID(int _EmployeeClassOperatorID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmployeeClassOperatorID", System.TypeCode.Int32, _EmployeeClassOperatorID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS_OPERATOR", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EMPLOYEE_CLASS_OPERATOR(data, 0);
        }

        /// <summary>
        /// Returns every EMPLOYEE_CLASS_OPERATOR row for one employee class. The list is empty, not
        /// null, when none exist.
        /// </summary>
        internal List<EMPLOYEE_CLASS_OPERATOR>
            Find_EMPLOYEE_CLASS_OPERATOR_List_By_EmpClassID(int _EmpClassID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmpClassID", System.TypeCode.Int32, _EmpClassID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("EMPLOYEE_CLASS_OPERATOR", filter);

            List<EMPLOYEE_CLASS_OPERATOR> result = new List<EMPLOYEE_CLASS_OPERATOR>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new EMPLOYEE_CLASS_OPERATOR(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every EMPLOYEE_CLASS_TOUCHSCREEN row for one employee class, in the order
        /// ReadRecords supplies.
        /// </summary>
        internal List<EMPLOYEE_CLASS_TOUCHSCREEN>
            Find_EMPLOYEE_CLASS_TOUCHSCREEN_List_By_EmpClassID(int _EmpClassID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmpClassID", System.TypeCode.Int32, _EmpClassID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("EMPLOYEE_CLASS_TOUCHSCREEN", filter);

            List<EMPLOYEE_CLASS_TOUCHSCREEN> result = new List<EMPLOYEE_CLASS_TOUCHSCREEN>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new EMPLOYEE_CLASS_TOUCHSCREEN(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the EMPLOYEE_INSTANCE table with the same EmployeeID key as the EMPLOYEE lookup
        /// above. When several rows come back, only the first is wrapped.
        /// </summary>
        internal EMPLOYEE_INSTANCE
            Find_EMPLOYEE_INSTANCE_By_EmployeeID(long _EmployeeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("EmployeeID", System.TypeCode.Int64, _EmployeeID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EMPLOYEE_INSTANCE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EMPLOYEE_INSTANCE(data, 0);
        }

        /// <summary>
        /// Looks up one EVENT_SCHEDULE by its int ScheduleID and returns null when it is not found.
        /// </summary>
        internal EVENT_SCHEDULE
            Find_EVENT_SCHEDULE_By_ScheduleID(int _ScheduleID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ScheduleID", System.TypeCode.Int32, _ScheduleID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EVENT_SCHEDULE(data, 0);
        }

        /// <summary>
        /// Looks up one EVENT_SCHEDULE_INSTANCE by its int ScheduleInstanceID, using the Int32 type
        /// code to match the parameter.
        /// </summary>
        internal EVENT_SCHEDULE_INSTANCE
            Find_EVENT_SCHEDULE_INSTANCE_By_ScheduleInstanceID(int _ScheduleInstanceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ScheduleInstanceID", System.TypeCode.Int32, _ScheduleInstanceID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE_INSTANCE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EVENT_SCHEDULE_INSTANCE(data, 0);
        }

        /// <summary>
        /// Looks up one EXTENSION_APPLICATION by its long ExtensionApplicationID and returns null
        /// when the store returns nothing.
        /// </summary>
        internal EXTENSION_APPLICATION
            Find_EXTENSION_APPLICATION_By_ExtensionApplicationID(long _ExtensionApplicationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ExtensionApplicationID", System.TypeCode.Int64, _ExtensionApplicationID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EXTENSION_APPLICATION(data, 0);
        }

        /// <summary>
        /// Single lookup of an EXTENSION_APPLICATION_CONTENT by its own long ID; the next method
        /// lists the contents by their parent application's ID instead.
        /// </summary>
        internal EXTENSION_APPLICATION_CONTENT
            Find_EXTENSION_APPLICATION_CONTENT_By_ExtensionApplicationContentID(long _ExtensionApplicationContentID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ExtensionApplicationContentID", System.TypeCode.Int64, _ExtensionApplicationContentID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EXTENSION_APPLICATION_CONTENT(data, 0);
        }

        /// <summary>
        /// Returns all EXTENSION_APPLICATION_CONTENT rows whose ExtensionApplicationID matches. The
        /// filter uses Int64 because the key is a long.
        /// </summary>
        internal List<EXTENSION_APPLICATION_CONTENT>
            Find_EXTENSION_APPLICATION_CONTENT_List_By_ExtensionApplicationID(long _ExtensionApplicationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ExtensionApplicationID", System.TypeCode.Int64, _ExtensionApplicationID);

            BinaryDataSet data = m_DbDataStore.ReadRecords("EXTENSION_APPLICATION_CONTENT", filter);

            List<EXTENSION_APPLICATION_CONTENT> result = new List<EXTENSION_APPLICATION_CONTENT>();
            if (data != null)
            {
                for (int rr = 0; rr < data.Rows; rr++)
                {
                    result.Add(new EXTENSION_APPLICATION_CONTENT(data, rr));
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up one EXTENSION_DATA_PROPERTY by its long ExtensionDataPropertyID and returns
        /// null when missing.
        /// </summary>
        internal EXTENSION_DATA_PROPERTY
            Find_EXTENSION_DATA_PROPERTY_By_ExtensionDataPropertyID(long _ExtensionDataPropertyID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ExtensionDataPropertyID", System.TypeCode.Int64, _ExtensionDataPropertyID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_PROPERTY", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EXTENSION_DATA_PROPERTY(data, 0);
        }

        /// <summary>
        /// Looks up one EXTENSION_DATA_VALUE by its long ExtensionDataValueID, using the same
        /// filter-then-wrap steps as the other single finders.
        /// </summary>
        internal EXTENSION_DATA_VALUE
            Find_EXTENSION_DATA_VALUE_By_ExtensionDataValueID(long _ExtensionDataValueID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ExtensionDataValueID", System.TypeCode.Int64, _ExtensionDataValueID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_VALUE", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new EXTENSION_DATA_VALUE(data, 0);
        }

        /// <summary>
        /// Looks up one FAMILY_GROUP by its int FamGrpID and returns null when no row is returned.
        /// </summary>
        internal FAMILY_GROUP
            Find_FAMILY_GROUP_By_FamGrpID(int _FamGrpID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("FamGrpID", System.TypeCode.Int32, _FamGrpID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("FAMILY_GROUP", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new FAMILY_GROUP(data, 0);
        }

        /// <summary>
        /// Looks up one FINANCIAL_CALENDAR by its int FinCalendarID and returns null when absent.
        /// </summary>
        internal FINANCIAL_CALENDAR
            Find_FINANCIAL_CALENDAR_By_FinCalendarID(int _FinCalendarID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("FinCalendarID", System.TypeCode.Int32, _FinCalendarID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("FINANCIAL_CALENDAR", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new FINANCIAL_CALENDAR(data, 0);
        }

        /// <summary>
        /// Looks up one FINANCIAL_CALENDAR_HIST row by its int FinCalendarHistID and returns null
        /// when the store has no match.
        /// </summary>
        internal FINANCIAL_CALENDAR_HIST
            Find_FINANCIAL_CALENDAR_HIST_By_FinCalendarHistID(int _FinCalendarHistID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("FinCalendarHistID", System.TypeCode.Int32, _FinCalendarHistID);
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("FINANCIAL_CALENDAR_HIST", filter);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new FINANCIAL_CALENDAR_HIST(data, 0);
        }

        /// <summary>
        /// Returns the FORMAT_PARAMETER record for hierarchy node _HierStrucID, or null. Like
        /// DTO_PARAMETER, it selects by hierarchy rather than by a column filter.
        /// </summary>
        internal FORMAT_PARAMETER
            Find_FORMAT_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            // The hierarchy ID goes in as its own argument, the filter stays empty, and the typed
            // null sort list selects the four-argument ReadOneRecord overload.
            BinaryDataSet data = m_DbDataStore.ReadOneRecord("FORMAT_PARAMETER", _HierStrucID, filter, (List<string>)null);

            if (data == null || data.Rows <= 0)
            {
                return null;
            }

            return new FORMAT_PARAMETER(data, 0);
        }
    }
}
