/*
 * Looks up configuration records by key through m_DbDataStore and wraps the returned rows in typed
 * record objects. Each method builds a DataStoreFilter, asks m_DbDataStore for one record or for a
 * set of records from the table with the same name as the record type, and then builds wrappers
 * from rows of the returned BinaryDataSet by row index. Single-record lookups return null when
 * nothing comes back, and list lookups return an empty list. Four lookups keyed by HierStrucID
 * leave the filter empty and pass the id to a four-argument ReadOneRecord overload instead. The
 * methods keep no state of their own between calls; m_DbDataStore is the only thing they share.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.Portability.Independent.Utility.Logging;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Idl;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

using Elmetor.EGatewayDB.DataStore;
using SimphonyDataStore;
using EGatewayDB;
using EGatewayDB.DAL;
using Elmetor.Portability.Independent;
using Elmetor.PosCore.Operations.Reservation;

namespace Elmetor.PosCore.Extensibility.DataStore
    {
    public partial class DataStoreClient
        {
        #region "Find_DISCOUNT_TRIGGER_GROUP"

        /// <summary>
        /// Returns the DISCOUNT_TRIGGER_GROUP row whose DscntTrgGrpID equals the argument. Returns
        /// null when the store gives back no data set, or a set with no rows.
        /// </summary>
        internal DISCOUNT_TRIGGER_GROUP Find_DISCOUNT_TRIGGER_GROUP_By_DscntTrgGrpID(int _DscntTrgGrpID)
            {
            // A new filter is built on every call, so no conditions carry over from an earlier
            // lookup.
            DataStoreFilter vFilter = new DataStoreFilter();
            // The column name has to match the table's key column exactly, and the TypeCode has to
            // match the value's width: Int32 here, because the id is an int.
            vFilter.Add("DscntTrgGrpID", TypeCode.Int32, _DscntTrgGrpID);
            // The table name is a plain string, so the compiler cannot catch a misspelling; it
            // would only show up when the read runs.
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("DISCOUNT_TRIGGER_GROUP", vFilter);
            // A null result and an empty set are handled the same way, so callers only have to
            // test the return value for null. A negative row count would also land here.
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            // The wrapper reads row 0, the first row of the set. If the store returned more than
            // one row, only that first row is used.
            return new DISCOUNT_TRIGGER_GROUP(vdsRecord, 0);
            }

        /// <summary>
        /// Collects every DISCOUNT_TRIGGER_GROUP row whose DscntID matches the argument. One
        /// discount can therefore come back with several trigger groups.
        /// </summary>
        internal List<DISCOUNT_TRIGGER_GROUP> Find_DISCOUNT_TRIGGER_GROUP_List_By_DscntID(int _DscntID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("DscntID", TypeCode.Int32, _DscntID);
            // ReadRecords is used here, not ReadOneRecord, because the result is walked as a set
            // of rows and not cut down to the first.
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("DISCOUNT_TRIGGER_GROUP", vFilter);
            // The list is created before the null check. Callers therefore always get a list and
            // never null; when no row matches, the list stays empty.
            List<DISCOUNT_TRIGGER_GROUP> vList = new List<DISCOUNT_TRIGGER_GROUP>();
            if (vdsRecord != null)
                {
                // Example: a set with Rows = 3 yields three wrappers built from rows 0, 1 and 2,
                // in the order the store returned them. With Rows = 0 the loop body never runs.
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new DISCOUNT_TRIGGER_GROUP(vdsRecord, i));
                    }
                }

            return vList;
            }


        #endregion "Find_DISCOUNT_TRIGGER_GROUP"

        #region "Find_DSCNT_ITMZR_DSCNT_DTL"

        /// <summary>
        /// Finds one DSCNT_ITMZR_DSCNT_DTL row by a 64-bit id. TypeCode.Int64 matches the Int64
        /// parameter, so a value above the int range is passed without being cut short.
        /// </summary>
        internal DSCNT_ITMZR_DSCNT_DTL Find_DSCNT_ITMZR_DSCNT_DTL_By_DscntItmzrDscntDtlID(Int64 _DscntItmzrDscntDtlID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("DscntItmzrDscntDtlID", TypeCode.Int64, _DscntItmzrDscntDtlID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("DSCNT_ITMZR_DSCNT_DTL", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new DSCNT_ITMZR_DSCNT_DTL(vdsRecord, 0);
            }

        #endregion "Find_DSCNT_ITMZR_DSCNT_DTL"

        #region "Find_DTO_ORDER_METHOD_SETTING"

        /// <summary>
        /// Returns the DTO_ORDER_METHOD_SETTING row with the given OrderMethodSettingID, keyed as
        /// Int64. Returns null when the read yields nothing.
        /// </summary>
        internal DTO_ORDER_METHOD_SETTING Find_DTO_ORDER_METHOD_SETTING_By_OrderMethodSettingID(Int64 _OrderMethodSettingID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("OrderMethodSettingID", TypeCode.Int64, _OrderMethodSettingID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("DTO_ORDER_METHOD_SETTING", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new DTO_ORDER_METHOD_SETTING(vdsRecord, 0);
            }

        #endregion "Find_DTO_ORDER_METHOD_SETTING"

        #region "Find_DTO_PARAMETER"

        /// <summary>
        /// Unlike the column-keyed lookups, this one adds nothing to the filter. It passes
        /// _HierStrucID as its own argument to the four-argument ReadOneRecord overload, with null
        /// as the last argument.
        /// </summary>
        internal DTO_PARAMETER Find_DTO_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
            {
            // The filter is left empty on purpose. It is created only because the overload needs a
            // filter argument; the id travels in the separate parameter.
            DataStoreFilter vFilter = new DataStoreFilter();

            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("DTO_PARAMETER", _HierStrucID, vFilter, null);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new DTO_PARAMETER(vdsRecord, 0);
            }

        #endregion "Find_DTO_PARAMETER"

        #region "Find_DTO_QUOTING_RULE"

        /// <summary>
        /// Returns the DTO_QUOTING_RULE row with the given QuotingRuleID, or null on no data. Same
        /// single-row pattern as the lookups above, with an Int64 key.
        /// </summary>
        internal DTO_QUOTING_RULE Find_DTO_QUOTING_RULE_By_QuotingRuleID(Int64 _QuotingRuleID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("QuotingRuleID", TypeCode.Int64, _QuotingRuleID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("DTO_QUOTING_RULE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new DTO_QUOTING_RULE(vdsRecord, 0);
            }

        #endregion "Find_DTO_QUOTING_RULE"

        #region "Find_EFFECTIVITY"

        /// <summary>
        /// Reads one EFFECTIVITY row by EffectivityID. As in the other single lookups, only row 0
        /// is wrapped when the read returns rows.
        /// </summary>
        internal EFFECTIVITY Find_EFFECTIVITY_By_EffectivityID(Int64 _EffectivityID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EffectivityID", TypeCode.Int64, _EffectivityID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EFFECTIVITY", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EFFECTIVITY(vdsRecord, 0);
            }

        #endregion "Find_EFFECTIVITY"

        #region "Find_EMPLOYEE"

        /// <summary>
        /// Finds the EMPLOYEE row for a 64-bit EmployeeID. Callers must check for null, because an
        /// unknown id gives null and not an exception from this method.
        /// </summary>
        internal EMPLOYEE Find_EMPLOYEE_By_EmployeeID(Int64 _EmployeeID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmployeeID", TypeCode.Int64, _EmployeeID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EMPLOYEE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EMPLOYEE(vdsRecord, 0);
            }

        #endregion "Find_EMPLOYEE"

        #region "Find_EMPLOYEE_CLASS"

        /// <summary>
        /// EMPLOYEE_CLASS is keyed by a 32-bit EmpClassID, so the filter uses TypeCode.Int32 to
        /// match the int parameter.
        /// </summary>
        internal EMPLOYEE_CLASS Find_EMPLOYEE_CLASS_By_EmpClassID(int _EmpClassID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmpClassID", TypeCode.Int32, _EmpClassID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EMPLOYEE_CLASS(vdsRecord, 0);
            }

        #endregion "Find_EMPLOYEE_CLASS"

        #region "Find_EMPLOYEE_CLASS_OPERATOR"

        /// <summary>
        /// Returns a single EMPLOYEE_CLASS_OPERATOR by its own id. Use the list method below to get
        /// all operators of one class.
        /// </summary>
        internal EMPLOYEE_CLASS_OPERATOR Find_EMPLOYEE_CLASS_OPERATOR_By_EmployeeClassOperatorID(int _EmployeeClassOperatorID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmployeeClassOperatorID", TypeCode.Int32, _EmployeeClassOperatorID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS_OPERATOR", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EMPLOYEE_CLASS_OPERATOR(vdsRecord, 0);
            }

        /// <summary>
        /// Collects every EMPLOYEE_CLASS_OPERATOR row for one EmpClassID, one wrapper per returned
        /// row. Returns an empty list, not null, when the class has none or the read returns null.
        /// </summary>
        internal List<EMPLOYEE_CLASS_OPERATOR> Find_EMPLOYEE_CLASS_OPERATOR_List_By_EmpClassID(int _EmpClassID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmpClassID", TypeCode.Int32, _EmpClassID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("EMPLOYEE_CLASS_OPERATOR", vFilter);
            List<EMPLOYEE_CLASS_OPERATOR> vList = new List<EMPLOYEE_CLASS_OPERATOR>();
            if (vdsRecord != null)
                {
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new EMPLOYEE_CLASS_OPERATOR(vdsRecord, i));
                    }
                }

            return vList;
            }

        #endregion "Find_EMPLOYEE_CLASS_OPERATOR"

        #region "Find_EMPLOYEE_CLASS_TOUCHSCREEN"

        /// <summary>
        /// Lists EMPLOYEE_CLASS_TOUCHSCREEN rows for an EmpClassID; this table has only this list
        /// lookup. A null read and a zero-row read both give an empty list.
        /// </summary>
        internal List<EMPLOYEE_CLASS_TOUCHSCREEN> Find_EMPLOYEE_CLASS_TOUCHSCREEN_List_By_EmpClassID(int _EmpClassID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmpClassID", TypeCode.Int32, _EmpClassID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("EMPLOYEE_CLASS_TOUCHSCREEN", vFilter);
            List<EMPLOYEE_CLASS_TOUCHSCREEN> vList = new List<EMPLOYEE_CLASS_TOUCHSCREEN>();
            if (vdsRecord != null)
                {
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new EMPLOYEE_CLASS_TOUCHSCREEN(vdsRecord, i));
                    }
                }

            return vList;
            }

        #endregion "Find_EMPLOYEE_CLASS_TOUCHSCREEN"

        #region "Find_EMPLOYEE_INSTANCE"

        /// <summary>
        /// Reads EMPLOYEE_INSTANCE by EmployeeID, the same key that Find_EMPLOYEE_By_EmployeeID
        /// uses, but from a different table. Finding one of the two records does not mean the other
        /// exists.
        /// </summary>
        internal EMPLOYEE_INSTANCE Find_EMPLOYEE_INSTANCE_By_EmployeeID(Int64 _EmployeeID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("EmployeeID", TypeCode.Int64, _EmployeeID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EMPLOYEE_INSTANCE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EMPLOYEE_INSTANCE(vdsRecord, 0);
            }

        #endregion "Find_EMPLOYEE_INSTANCE"

        #region "Find_EVENT_SCHEDULE"

        /// <summary>
        /// Returns the EVENT_SCHEDULE row for a 32-bit ScheduleID, or null when the store has no
        /// matching data.
        /// </summary>
        internal EVENT_SCHEDULE Find_EVENT_SCHEDULE_By_ScheduleID(int _ScheduleID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ScheduleID", TypeCode.Int32, _ScheduleID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EVENT_SCHEDULE(vdsRecord, 0);
            }

        #endregion "Find_EVENT_SCHEDULE"

        #region "Find_EVENT_SCHEDULE_INSTANCE"

        /// <summary>
        /// Looks up one EVENT_SCHEDULE_INSTANCE by ScheduleInstanceID, filtering with an Int32 key.
        /// </summary>
        internal EVENT_SCHEDULE_INSTANCE Find_EVENT_SCHEDULE_INSTANCE_By_ScheduleInstanceID(int _ScheduleInstanceID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ScheduleInstanceID", TypeCode.Int32, _ScheduleInstanceID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE_INSTANCE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EVENT_SCHEDULE_INSTANCE(vdsRecord, 0);
            }

        #endregion "Find_EVENT_SCHEDULE_INSTANCE"

        #region "Find_EXTENSION_APPLICATION"

        /// <summary>
        /// Returns the EXTENSION_APPLICATION row with the given 64-bit id. Its content rows are
        /// fetched separately by the list method further down.
        /// </summary>
        internal EXTENSION_APPLICATION Find_EXTENSION_APPLICATION_By_ExtensionApplicationID(Int64 _ExtensionApplicationID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ExtensionApplicationID", TypeCode.Int64, _ExtensionApplicationID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EXTENSION_APPLICATION(vdsRecord, 0);
            }

        #endregion "Find_EXTENSION_APPLICATION"

        #region "Find_EXTENSION_APPLICATION_CONTENT"

        /// <summary>
        /// Returns one EXTENSION_APPLICATION_CONTENT row by its own 64-bit id, or null when nothing
        /// matches.
        /// </summary>
        internal EXTENSION_APPLICATION_CONTENT Find_EXTENSION_APPLICATION_CONTENT_By_ExtensionApplicationContentID(Int64 _ExtensionApplicationContentID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ExtensionApplicationContentID", TypeCode.Int64, _ExtensionApplicationContentID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EXTENSION_APPLICATION_CONTENT(vdsRecord, 0);
            }

        /// <summary>
        /// Gathers all EXTENSION_APPLICATION_CONTENT rows for one ExtensionApplicationID. Example:
        /// an application with two content rows yields a list of two wrappers, built from rows 0
        /// and 1.
        /// </summary>
        internal List<EXTENSION_APPLICATION_CONTENT> Find_EXTENSION_APPLICATION_CONTENT_List_By_ExtensionApplicationID(Int64 _ExtensionApplicationID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ExtensionApplicationID", TypeCode.Int64, _ExtensionApplicationID);
            // The filter column is the parent's id, not the content id, which is why a whole set
            // of rows is read here.
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("EXTENSION_APPLICATION_CONTENT", vFilter);
            List<EXTENSION_APPLICATION_CONTENT> vList = new List<EXTENSION_APPLICATION_CONTENT>();
            if (vdsRecord != null)
                {
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new EXTENSION_APPLICATION_CONTENT(vdsRecord, i));
                    }
                }

            return vList;
            }

        #endregion "Find_EXTENSION_APPLICATION_CONTENT"

        #region "Find_EXTENSION_DATA_PROPERTY"

        /// <summary>
        /// Finds one EXTENSION_DATA_PROPERTY row by ExtensionDataPropertyID, keyed as Int64.
        /// Returns null when the read is null or empty.
        /// </summary>
        internal EXTENSION_DATA_PROPERTY Find_EXTENSION_DATA_PROPERTY_By_ExtensionDataPropertyID(Int64 _ExtensionDataPropertyID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ExtensionDataPropertyID", TypeCode.Int64, _ExtensionDataPropertyID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_PROPERTY", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EXTENSION_DATA_PROPERTY(vdsRecord, 0);
            }

        #endregion "Find_EXTENSION_DATA_PROPERTY"

        #region "Find_EXTENSION_DATA_VALUE"

        /// <summary>
        /// Reads one EXTENSION_DATA_VALUE row by ExtensionDataValueID, filtering with
        /// TypeCode.Int64 to match the Int64 argument.
        /// </summary>
        internal EXTENSION_DATA_VALUE Find_EXTENSION_DATA_VALUE_By_ExtensionDataValueID(Int64 _ExtensionDataValueID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("ExtensionDataValueID", TypeCode.Int64, _ExtensionDataValueID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("EXTENSION_DATA_VALUE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new EXTENSION_DATA_VALUE(vdsRecord, 0);
            }

        #endregion "Find_EXTENSION_DATA_VALUE"

        #region "Find_FAMILY_GROUP"

        /// <summary>
        /// Returns the FAMILY_GROUP row for an int FamGrpID, or null when no row comes back.
        /// </summary>
        internal FAMILY_GROUP Find_FAMILY_GROUP_By_FamGrpID(int _FamGrpID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("FamGrpID", TypeCode.Int32, _FamGrpID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("FAMILY_GROUP", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new FAMILY_GROUP(vdsRecord, 0);
            }

        #endregion "Find_FAMILY_GROUP"

        #region "Find_FINANCIAL_CALENDAR"

        /// <summary>
        /// Looks up a FINANCIAL_CALENDAR row by its 32-bit FinCalendarID.
        /// </summary>
        internal FINANCIAL_CALENDAR Find_FINANCIAL_CALENDAR_By_FinCalendarID(int _FinCalendarID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("FinCalendarID", TypeCode.Int32, _FinCalendarID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("FINANCIAL_CALENDAR", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new FINANCIAL_CALENDAR(vdsRecord, 0);
            }

        #endregion "Find_FINANCIAL_CALENDAR"

        #region "Find_FINANCIAL_CALENDAR_HIST"

        /// <summary>
        /// Looks up one FINANCIAL_CALENDAR_HIST row by FinCalendarHistID. The history table has its
        /// own key, separate from FinCalendarID.
        /// </summary>
        internal FINANCIAL_CALENDAR_HIST Find_FINANCIAL_CALENDAR_HIST_By_FinCalendarHistID(int _FinCalendarHistID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("FinCalendarHistID", TypeCode.Int32, _FinCalendarHistID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("FINANCIAL_CALENDAR_HIST", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new FINANCIAL_CALENDAR_HIST(vdsRecord, 0);
            }

    #endregion "Find_FINANCIAL_CALENDAR_HIST"


        #region "Find_FORMAT_PARAMETER"

        /// <summary>
        /// Keyed by HierStrucID like the DTO_PARAMETER lookup: the id goes to the four-argument
        /// overload and the filter stays empty.
        /// </summary>
        internal FORMAT_PARAMETER Find_FORMAT_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();

            // The id is passed as a separate argument here, not added to vFilter, so vFilter
            // carries no column condition.
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("FORMAT_PARAMETER", _HierStrucID, vFilter, null);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new FORMAT_PARAMETER(vdsRecord, 0);
            }

        #endregion "Find_FORMAT_PARAMETER"

        #region "Find_GROUP_EVENT_AREA"

        /// <summary>
        /// Returns one GROUP_EVENT_AREA row by GroupEventAreaID, keyed as Int64.
        /// </summary>
        internal GROUP_EVENT_AREA Find_GROUP_EVENT_AREA_By_GroupEventAreaID(Int64 _GroupEventAreaID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventAreaID", TypeCode.Int64, _GroupEventAreaID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_AREA", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_AREA(vdsRecord, 0);
            }

        #endregion "Find_GROUP_EVENT_AREA"

        #region "Find_GROUP_EVENT_DEF"

        /// <summary>
        /// Finds the GROUP_EVENT_DEF row for a 64-bit GroupEventDefID. Its detail rows and status
        /// are read by the methods that follow.
        /// </summary>
        internal GROUP_EVENT_DEF Find_GROUP_EVENT_DEF_By_GroupEventDefID(Int64 _GroupEventDefID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventDefID", TypeCode.Int64, _GroupEventDefID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_DEF(vdsRecord, 0);
            }

        #endregion "Find_GROUP_EVENT_DEF"

        #region "Find_GROUP_EVENT_DEF_DTL"

        /// <summary>
        /// Returns a single GROUP_EVENT_DEF_DTL row by its own detail id, or null when nothing
        /// matches.
        /// </summary>
        internal GROUP_EVENT_DEF_DTL Find_GROUP_EVENT_DEF_DTL_By_GroupEventDefDtlID(Int64 _GroupEventDefDtlID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventDefDtlID", TypeCode.Int64, _GroupEventDefDtlID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF_DTL", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_DEF_DTL(vdsRecord, 0);
            }

        /// <summary>
        /// Lists every GROUP_EVENT_DEF_DTL row that belongs to one GroupEventDefID. Returns an
        /// empty list when the read returns null or no rows.
        /// </summary>
        internal List<GROUP_EVENT_DEF_DTL> Find_GROUP_EVENT_DEF_DTL_List_By_GroupEventDefID(Int64 _GroupEventDefID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventDefID", TypeCode.Int64, _GroupEventDefID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("GROUP_EVENT_DEF_DTL", vFilter);
            List<GROUP_EVENT_DEF_DTL> vList = new List<GROUP_EVENT_DEF_DTL>();
            if (vdsRecord != null)
                {
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new GROUP_EVENT_DEF_DTL(vdsRecord, i));
                    }
                }

            return vList;
            }

        #endregion "Find_GROUP_EVENT_DEF_DTL"

        #region "Find_GROUP_EVENT_STATUS"

        /// <summary>
        /// Looks up GROUP_EVENT_STATUS by GroupEventDefID rather than by its own id. Only row 0 of
        /// the returned set is wrapped, so if several status rows share that definition id, which
        /// one is returned depends on the order the store gives.
        /// </summary>
        internal GROUP_EVENT_STATUS Find_GROUP_EVENT_STATUS_By_GroupEventDefID(Int64 _GroupEventDefID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventDefID", TypeCode.Int64, _GroupEventDefID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_STATUS(vdsRecord, 0);
            }

        /// <summary>
        /// Looks up GROUP_EVENT_STATUS by its own GroupEventStatusID. It reads the same table as
        /// the lookup above, but filters on a different column.
        /// </summary>
        internal GROUP_EVENT_STATUS Find_GROUP_EVENT_STATUS_By_GroupEventStatusID(Int64 _GroupEventStatusID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventStatusID", TypeCode.Int64, _GroupEventStatusID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_STATUS(vdsRecord, 0);
            }

        #endregion "Find_GROUP_EVENT_STATUS"   

        #region "Find_GROUP_EVENT_SUB_TYPE"

        /// <summary>
        /// Returns the GROUP_EVENT_SUB_TYPE row for a 64-bit GroupEventSubTypeID, or null on no
        /// data.
        /// </summary>
        internal GROUP_EVENT_SUB_TYPE Find_GROUP_EVENT_SUB_TYPE_By_GroupEventSubTypeID(Int64 _GroupEventSubTypeID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventSubTypeID", TypeCode.Int64, _GroupEventSubTypeID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_SUB_TYPE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_SUB_TYPE(vdsRecord, 0);
            }

        #endregion "Find_GROUP_EVENT_SUB_TYPE"

        #region "Find_GROUP_EVENT_TYPE"

        /// <summary>
        /// Reads one GROUP_EVENT_TYPE row by GroupEventTypeID, with an Int64 filter value.
        /// </summary>
        internal GROUP_EVENT_TYPE Find_GROUP_EVENT_TYPE_By_GroupEventTypeID(Int64 _GroupEventTypeID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GroupEventTypeID", TypeCode.Int64, _GroupEventTypeID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GROUP_EVENT_TYPE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GROUP_EVENT_TYPE(vdsRecord, 0);
            }

        #endregion "Find_GROUP_EVENT_TYPE"

        #region "Find_GUEST_INFORMATION_DETAIL"

        /// <summary>
        /// Finds one GUEST_INFORMATION_DETAIL row by GuestInfoDtlID. A null result means the read
        /// returned no rows or no data set.
        /// </summary>
        internal GUEST_INFORMATION_DETAIL Find_GUEST_INFORMATION_DETAIL_By_GuestInfoDtlID(Int64 _GuestInfoDtlID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("GuestInfoDtlID", TypeCode.Int64, _GuestInfoDtlID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("GUEST_INFORMATION_DETAIL", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new GUEST_INFORMATION_DETAIL(vdsRecord, 0);
            }

        #endregion "Find_GUEST_INFORMATION_DETAIL"

        #region "Find_HELP_SCREEN"

        /// <summary>
        /// Returns the HELP_SCREEN row for an int HlpScrnID, filtered as Int32.
        /// </summary>
        internal HELP_SCREEN Find_HELP_SCREEN_By_HlpScrnID(int _HlpScrnID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("HlpScrnID", TypeCode.Int32, _HlpScrnID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("HELP_SCREEN", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new HELP_SCREEN(vdsRecord, 0);
            }

        #endregion "Find_HELP_SCREEN"

        #region "Find_HIERARCHY_PARAMETER"

        /// <summary>
        /// Third HierStrucID lookup: it passes the id to the four-argument overload and the filter
        /// stays empty. Returns null when nothing comes back.
        /// </summary>
        internal HIERARCHY_PARAMETER Find_HIERARCHY_PARAMETER_By_HierStrucID(Int64 _HierStrucID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();

            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("HIERARCHY_PARAMETER", _HierStrucID, vFilter, null);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new HIERARCHY_PARAMETER(vdsRecord, 0);
            }

        #endregion "Find_HIERARCHY_PARAMETER"

        #region "Find_HIERARCHY_STRUCTURE"

        /// <summary>
        /// Reads the HIERARCHY_STRUCTURE row itself through the same id-argument overload, with an
        /// empty filter and null as the final argument.
        /// </summary>
        internal HIERARCHY_STRUCTURE Find_HIERARCHY_STRUCTURE_By_HierStrucID(Int64 _HierStrucID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();

            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("HIERARCHY_STRUCTURE", _HierStrucID, vFilter, null);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new HIERARCHY_STRUCTURE(vdsRecord, 0);
            }

        #endregion "Find_HIERARCHY_STRUCTURE"

        #region "Find_HIERARCHY_UNIT"

        /// <summary>
        /// Unlike the HierStrucID lookups, HIERARCHY_UNIT is found through an ordinary filter on
        /// the 32-bit HierUnitID column.
        /// </summary>
        internal HIERARCHY_UNIT Find_HIERARCHY_UNIT_By_HierUnitID(int _HierUnitID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("HierUnitID", TypeCode.Int32, _HierUnitID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("HIERARCHY_UNIT", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new HIERARCHY_UNIT(vdsRecord, 0);
            }

        #endregion "Find_HIERARCHY_UNIT"

        #region "Find_INTERFACE"

        /// <summary>
        /// Returns the INTERFACE row for an int InterfaceID, or null when the store returns no
        /// rows.
        /// </summary>
        internal INTERFACE Find_INTERFACE_By_InterfaceID(int _InterfaceID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("InterfaceID", TypeCode.Int32, _InterfaceID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadOneRecord("INTERFACE", vFilter);
            if ((vdsRecord == null) || (vdsRecord.Rows <= 0))
                {
                return null;
                }

            return new INTERFACE(vdsRecord, 0);
            }

        #endregion "Find_INTERFACE"

        #region "Find_INTERFACE_LINK"

        /// <summary>
        /// Collects all INTERFACE_LINK rows for one InterfaceID, one wrapper per row in store
        /// order. The list is empty, never null, when nothing matches.
        /// </summary>
        internal List<INTERFACE_LINK> Find_INTERFACE_LINK_List_By_InterfaceID(int _InterfaceID)
            {
            DataStoreFilter vFilter = new DataStoreFilter();
            vFilter.Add("InterfaceID", TypeCode.Int32, _InterfaceID);
            BinaryDataSet vdsRecord = m_DbDataStore.ReadRecords("INTERFACE_LINK", vFilter);
            List<INTERFACE_LINK> vList = new List<INTERFACE_LINK>();
            if (vdsRecord != null)
                {
                for (int i = 0; i < vdsRecord.Rows; i++)
                    {
                    vList.Add(new INTERFACE_LINK(vdsRecord, i));
                    }
                }

            return vList;
            }

        #endregion "Find_INTERFACE_LINK"

        }
    }
