/*
 * Reads configuration rows from the data store held in m_DbDataStore and wraps each row in a typed
 * record object built from a BinaryDataSet and a row index. Single-record lookups build a
 * DataStoreFilter on one key column, call ReadOneRecord, and wrap row 0, or return null when the
 * store gives back no set or an empty one. List lookups call ReadRecords and wrap rows 0 to Rows -
 * 1, returning an empty list rather than null when nothing matches. Lookups keyed by HierStrucID
 * pass that id as a separate argument and leave the filter empty. The list forms of those lookups
 * also pass ordering columns. The methods share only m_DbDataStore and can be called in any order.
 */
using System;
using System.Collections.Generic;

using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up one NETVUPOINT_CONFIG by its NetvupointConfigId key. A miss comes back as null,
        /// not an exception, so callers must test for null before using the result.
        /// </summary>
        internal NETVUPOINT_CONFIG Find_NETVUPOINT_CONFIG_By_NetvupointConfigId(int _NetvupointConfigId)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            // The column name and the TypeCode have to match the key's C# type. This is Int32 for
            // int keys like this one and Int64 for the long keys further down.
            dataStoreFilter.Add("NetvupointConfigId", TypeCode.Int32, _NetvupointConfigId);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("NETVUPOINT_CONFIG", dataStoreFilter);
            // A null set and a set with zero rows both count as no match. Row 0 is wrapped only
            // when at least one row exists.
            if (bds != null && bds.Rows > 0)
            {
                // Only row 0 is used. If a set came back with, say, two rows, the second would not
                // appear in the result.
                return new NETVUPOINT_CONFIG(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one NUMBER_LOOKUP by its int NluID, with the same null-on-miss contract as the
        /// other single-record finders.
        /// </summary>
        internal NUMBER_LOOKUP Find_NUMBER_LOOKUP_By_NluID(int _NluID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("NluID", TypeCode.Int32, _NluID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("NUMBER_LOOKUP", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new NUMBER_LOOKUP(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Reads every NUMBER_LOOKUP row for one hierarchy node. HierStrucID goes to ReadRecords as
        /// its own argument instead of as a filter column, so the filter passed along stays empty.
        /// </summary>
        internal List<NUMBER_LOOKUP> Find_NUMBER_LOOKUP_List_By_HierStrucID(long _HierStrucID)
        {
            // orderBy is handed to ReadRecords as the list of ordering columns. For this table it
            // holds NluIndex.
            List<string> orderBy = new List<string>();
            if ("NluIndex".Length > 0)
                orderBy.Add("NluIndex");
            if ("".Length > 0)
                orderBy.Add("");

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            BinaryDataSet bds = m_DbDataStore.ReadRecords("NUMBER_LOOKUP", _HierStrucID, dataStoreFilter, orderBy);

            // The list is created before the null check, so callers always get a list back. It is
            // empty both when the store returns null and when it returns zero rows.
            List<NUMBER_LOOKUP> recordList = new List<NUMBER_LOOKUP>();
            if (bds != null)
            {
                // Each row index becomes one record in data-set order. With Rows = 3, records are
                // built from rows 0, 1 and 2 and appended in that sequence.
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new NUMBER_LOOKUP(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// OPERATOR ids are long, so the filter declares the OperatorID column as TypeCode.Int64.
        /// </summary>
        internal OPERATOR Find_OPERATOR_By_OperatorID(long _OperatorID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("OperatorID", TypeCode.Int64, _OperatorID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("OPERATOR", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new OPERATOR(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Collects every OPERATOR_TOUCHSCREEN row for one operator. Unlike the HierStrucID list
        /// reads, the key goes in as a filter column and no orderBy is passed, so the list keeps
        /// whatever row order the store returns.
        /// </summary>
        internal List<OPERATOR_TOUCHSCREEN> Find_OPERATOR_TOUCHSCREEN_List_By_OperatorID(long _OperatorID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("OperatorID", TypeCode.Int64, _OperatorID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("OPERATOR_TOUCHSCREEN", dataStoreFilter);

            List<OPERATOR_TOUCHSCREEN> recordList = new List<OPERATOR_TOUCHSCREEN>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new OPERATOR_TOUCHSCREEN(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one ORDER_DEVICE by its int OrderDeviceID, returning null when no row matches.
        /// </summary>
        internal ORDER_DEVICE Find_ORDER_DEVICE_By_OrderDeviceID(int _OrderDeviceID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("OrderDeviceID", TypeCode.Int32, _OrderDeviceID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ORDER_DEVICE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ORDER_DEVICE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Reads all ORDER_TYPE rows for a hierarchy node, with OrdTypeIndex passed as the ordering
        /// column. An empty list, not null, signals that the node has none.
        /// </summary>
        internal List<ORDER_TYPE> Find_ORDER_TYPE_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> orderBy = new List<string>();
            if ("OrdTypeIndex".Length > 0)
                orderBy.Add("OrdTypeIndex");
            if ("".Length > 0)
                orderBy.Add("");

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            BinaryDataSet bds = m_DbDataStore.ReadRecords("ORDER_TYPE", _HierStrucID, dataStoreFilter, orderBy);

            List<ORDER_TYPE> recordList = new List<ORDER_TYPE>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new ORDER_TYPE(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Single-row counterpart of the ORDER_TYPE list read above. It selects by the int
        /// OrdTypeID column instead of by hierarchy node, and both build the same ORDER_TYPE record
        /// type.
        /// </summary>
        internal ORDER_TYPE Find_ORDER_TYPE_By_OrdTypeID(int _OrdTypeID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("OrdTypeID", TypeCode.Int32, _OrdTypeID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ORDER_TYPE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ORDER_TYPE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one ORDER_TYPE_PARAMETER by its int OrdTypParamID. Note the column name spelling
        /// OrdTypParamID, which must stay exactly as the filter sends it.
        /// </summary>
        internal ORDER_TYPE_PARAMETER Find_ORDER_TYPE_PARAMETER_By_OrdTypParamID(int _OrdTypParamID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("OrdTypParamID", TypeCode.Int32, _OrdTypParamID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ORDER_TYPE_PARAMETER", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ORDER_TYPE_PARAMETER(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Hierarchy-scoped read of ORDER_TYPE_PARAMETER rows. Like the ORDER_TYPE list, it passes
        /// OrdTypeIndex as its ordering column.
        /// </summary>
        internal List<ORDER_TYPE_PARAMETER> Find_ORDER_TYPE_PARAMETER_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> orderBy = new List<string>();
            if ("OrdTypeIndex".Length > 0)
                orderBy.Add("OrdTypeIndex");
            if ("".Length > 0)
                orderBy.Add("");

            DataStoreFilter dataStoreFilter = new DataStoreFilter();

            BinaryDataSet bds = m_DbDataStore.ReadRecords("ORDER_TYPE_PARAMETER", _HierStrucID, dataStoreFilter, orderBy);

            List<ORDER_TYPE_PARAMETER> recordList = new List<ORDER_TYPE_PARAMETER>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new ORDER_TYPE_PARAMETER(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one PAGE by its int PageID; a missing page yields null.
        /// </summary>
        internal PAGE Find_PAGE_By_PageID(int _PageID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PageID", TypeCode.Int32, _PageID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PAGE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PAGE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Selects by hierarchy node alone. The ReadOneRecord overload that takes HierStrucID is
        /// called with an empty filter, so no key column narrows the match and only row 0 of the
        /// result is kept.
        /// </summary>
        internal PAGE_ASSIGNMENT Find_PAGE_ASSIGNMENT_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PAGE_ASSIGNMENT", _HierStrucID, dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PAGE_ASSIGNMENT(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PAGE_CONTENT_AREA by its int PageContentAreaID, returning null on a miss.
        /// </summary>
        internal PAGE_CONTENT_AREA Find_PAGE_CONTENT_AREA_By_PageContentAreaID(int _PageContentAreaID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PageContentAreaID", TypeCode.Int32, _PageContentAreaID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PAGE_CONTENT_AREA", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PAGE_CONTENT_AREA(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PAGE_TEMPLATE by its int PageTemplateID, returning null on a miss.
        /// </summary>
        internal PAGE_TEMPLATE Find_PAGE_TEMPLATE_By_PageTemplateID(int _PageTemplateID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PageTemplateID", TypeCode.Int32, _PageTemplateID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PAGE_TEMPLATE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PAGE_TEMPLATE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// PAY_RATE ids are long, so the filter uses TypeCode.Int64 for PayRateID.
        /// </summary>
        internal PAY_RATE Find_PAY_RATE_By_PayRateID(long _PayRateID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PayRateID", TypeCode.Int64, _PayRateID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PAY_RATE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PAY_RATE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PERIOD by its int PeriodID. The PERIOD_INSTANCE lookup below uses a long key
        /// instead, so the two id types are not interchangeable.
        /// </summary>
        internal PERIOD Find_PERIOD_By_PeriodID(int _PeriodID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PeriodID", TypeCode.Int32, _PeriodID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PERIOD", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PERIOD(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PERIOD_INSTANCE by its long PeriodInstID, filtered as Int64.
        /// </summary>
        internal PERIOD_INSTANCE Find_PERIOD_INSTANCE_By_PeriodInstID(long _PeriodInstID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PeriodInstID", TypeCode.Int64, _PeriodInstID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PERIOD_INSTANCE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PERIOD_INSTANCE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PMS_TOTAL_DETAIL by its long PmsTtlDtlID, filtered as Int64 and returning null
        /// when absent.
        /// </summary>
        internal PMS_TOTAL_DETAIL Find_PMS_TOTAL_DETAIL_By_PmsTtlDtlID(long _PmsTtlDtlID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PmsTtlDtlID", TypeCode.Int64, _PmsTtlDtlID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PMS_TOTAL_DETAIL", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PMS_TOTAL_DETAIL(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Reads the POSTING_PARAMETER row for a hierarchy node, using the same empty-filter,
        /// hierarchy-argument form as the PAGE_ASSIGNMENT lookup.
        /// </summary>
        internal POSTING_PARAMETER Find_POSTING_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("POSTING_PARAMETER", _HierStrucID, dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new POSTING_PARAMETER(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PRINT_CLASS by its long PrintClassID, filtered as Int64.
        /// </summary>
        internal PRINT_CLASS Find_PRINT_CLASS_By_PrintClassID(long _PrintClassID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PrintClassID", TypeCode.Int64, _PrintClassID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PRINT_CLASS", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PRINT_CLASS(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PRINTER by its int PrinterID. PRINTER_GROUP below uses a long key, so the
        /// filter type codes differ between the two.
        /// </summary>
        internal PRINTER Find_PRINTER_By_PrinterID(int _PrinterID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PrinterID", TypeCode.Int32, _PrinterID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PRINTER", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PRINTER(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one PRINTER_GROUP by its long PrinterGroupID. Its detail rows come from the list
        /// method that follows, which filters on the same column and type.
        /// </summary>
        internal PRINTER_GROUP Find_PRINTER_GROUP_By_PrinterGroupID(long _PrinterGroupID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PrinterGroupID", TypeCode.Int64, _PrinterGroupID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PRINTER_GROUP", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PRINTER_GROUP(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Collects every PRINTER_GROUP_DETAIL row that belongs to one printer group. No ordering
        /// columns are passed, and the result is empty rather than null when the group has no
        /// details.
        /// </summary>
        internal List<PRINTER_GROUP_DETAIL> Find_PRINTER_GROUP_DETAIL_List_By_PrinterGroupID(long _PrinterGroupID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PrinterGroupID", TypeCode.Int64, _PrinterGroupID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("PRINTER_GROUP_DETAIL", dataStoreFilter);

            List<PRINTER_GROUP_DETAIL> recordList = new List<PRINTER_GROUP_DETAIL>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new PRINTER_GROUP_DETAIL(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one PROPERTY by its int PropertyID, returning null on a miss.
        /// </summary>
        internal PROPERTY Find_PROPERTY_By_PropertyID(int _PropertyID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("PropertyID", TypeCode.Int32, _PropertyID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("PROPERTY", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new PROPERTY(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Collects every QUOTING_RULE_LINK row for one long QuotingRuleID. It uses a filter with
        /// no ordering, and returns an empty list when there are no links.
        /// </summary>
        internal List<QUOTING_RULE_LINK> Find_QUOTING_RULE_LINK_List_By_QuotingRuleID(long _QuotingRuleID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("QuotingRuleID", TypeCode.Int64, _QuotingRuleID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("QUOTING_RULE_LINK", dataStoreFilter);

            List<QUOTING_RULE_LINK> recordList = new List<QUOTING_RULE_LINK>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new QUOTING_RULE_LINK(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one REPORT_GROUP by its int RptGrpID, returning null on a miss.
        /// </summary>
        internal REPORT_GROUP Find_REPORT_GROUP_By_RptGrpID(int _RptGrpID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RptGrpID", TypeCode.Int32, _RptGrpID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("REPORT_GROUP", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new REPORT_GROUP(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Reads the REPORT_PARAMETER row for a hierarchy node through the hierarchy-argument
        /// ReadOneRecord overload, with an empty filter.
        /// </summary>
        internal REPORT_PARAMETER Find_REPORT_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("REPORT_PARAMETER", _HierStrucID, dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new REPORT_PARAMETER(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one REQUIRED_CONDIMENT by its int ReqdCndmntID, returning null on a miss.
        /// </summary>
        internal REQUIRED_CONDIMENT Find_REQUIRED_CONDIMENT_By_ReqdCndmntID(int _ReqdCndmntID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("ReqdCndmntID", TypeCode.Int32, _ReqdCndmntID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("REQUIRED_CONDIMENT", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new REQUIRED_CONDIMENT(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one REVENUE_CENTER by its int RevCtrID, returning null on a miss.
        /// </summary>
        internal REVENUE_CENTER Find_REVENUE_CENTER_By_RevCtrID(int _RevCtrID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RevCtrID", TypeCode.Int32, _RevCtrID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("REVENUE_CENTER", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new REVENUE_CENTER(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one REVENUE_CENTER_GROUP by its int RvcGroupID. Its member rows are read by the
        /// list method that follows, using the same key.
        /// </summary>
        internal REVENUE_CENTER_GROUP Find_REVENUE_CENTER_GROUP_By_RvcGroupID(int _RvcGroupID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RvcGroupID", TypeCode.Int32, _RvcGroupID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("REVENUE_CENTER_GROUP", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new REVENUE_CENTER_GROUP(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Lists REVENUE_CENTER_GROUP_RVC rows for a group. Unlike most list readers here, the key
        /// is an int, so the filter declares TypeCode.Int32.
        /// </summary>
        internal List<REVENUE_CENTER_GROUP_RVC> Find_REVENUE_CENTER_GROUP_RVC_List_By_RvcGroupID(int _RvcGroupID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RvcGroupID", TypeCode.Int32, _RvcGroupID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("REVENUE_CENTER_GROUP_RVC", dataStoreFilter);

            List<REVENUE_CENTER_GROUP_RVC> recordList = new List<REVENUE_CENTER_GROUP_RVC>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new REVENUE_CENTER_GROUP_RVC(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one ROLE by its long RoleID. The ROLE_PRIVILEGE and ROLE_VISIBILITY lists below
        /// filter on the same RoleID column with Int64.
        /// </summary>
        internal ROLE Find_ROLE_By_RoleID(long _RoleID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoleID", TypeCode.Int64, _RoleID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ROLE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ROLE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one ROLE_EMPLOYEE by its long RoleEmployeeID, returning null when absent.
        /// </summary>
        internal ROLE_EMPLOYEE Find_ROLE_EMPLOYEE_By_RoleEmployeeID(long _RoleEmployeeID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoleEmployeeID", TypeCode.Int64, _RoleEmployeeID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ROLE_EMPLOYEE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ROLE_EMPLOYEE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one ROLE_PRIVILEGE by its own long id. To get all privileges of a role, use the
        /// list read that filters by RoleID instead.
        /// </summary>
        internal ROLE_PRIVILEGE Find_ROLE_PRIVILEGE_By_RolePrivilegeID(long _RolePrivilegeID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RolePrivilegeID", TypeCode.Int64, _RolePrivilegeID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ROLE_PRIVILEGE", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ROLE_PRIVILEGE(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Collects every ROLE_PRIVILEGE row for one role. The rows are unordered, and the result
        /// is an empty list when the role has none.
        /// </summary>
        internal List<ROLE_PRIVILEGE> Find_ROLE_PRIVILEGE_List_By_RoleID(long _RoleID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoleID", TypeCode.Int64, _RoleID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("ROLE_PRIVILEGE", dataStoreFilter);

            List<ROLE_PRIVILEGE> recordList = new List<ROLE_PRIVILEGE>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new ROLE_PRIVILEGE(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one ROLE_VISIBILITY by its own long RoleVisibilityID, returning null on a miss.
        /// </summary>
        internal ROLE_VISIBILITY Find_ROLE_VISIBILITY_By_RoleVisibilityID(long _RoleVisibilityID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoleVisibilityID", TypeCode.Int64, _RoleVisibilityID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ROLE_VISIBILITY", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ROLE_VISIBILITY(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Collects every ROLE_VISIBILITY row for one role, built the same way as the
        /// ROLE_PRIVILEGE list, one record per row index.
        /// </summary>
        internal List<ROLE_VISIBILITY> Find_ROLE_VISIBILITY_List_By_RoleID(long _RoleID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoleID", TypeCode.Int64, _RoleID);

            BinaryDataSet bds = m_DbDataStore.ReadRecords("ROLE_VISIBILITY", dataStoreFilter);

            List<ROLE_VISIBILITY> recordList = new List<ROLE_VISIBILITY>();
            if (bds != null)
            {
                for (int i = 0; i < bds.Rows; i++)
                {
                    recordList.Add(new ROLE_VISIBILITY(bds, i));
                }
            }
            return recordList;
        }
        /// <summary>
        /// Finds one ROUTING_GROUP by its int RoutingGroupID, returning null on a miss.
        /// </summary>
        internal ROUTING_GROUP Find_ROUTING_GROUP_By_RoutingGroupID(int _RoutingGroupID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("RoutingGroupID", TypeCode.Int32, _RoutingGroupID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("ROUTING_GROUP", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new ROUTING_GROUP(bds, 0);
            }
            return null;
        }
        /// <summary>
        /// Finds one SALES_ITEMIZER by its int SlsItmzrID. Like every single-record finder here, it
        /// returns null when the store yields no set or zero rows.
        /// </summary>
        internal SALES_ITEMIZER Find_SALES_ITEMIZER_By_SlsItmzrID(int _SlsItmzrID)
        {
            DataStoreFilter dataStoreFilter = new DataStoreFilter();
            dataStoreFilter.Add("SlsItmzrID", TypeCode.Int32, _SlsItmzrID);
            BinaryDataSet bds = m_DbDataStore.ReadOneRecord("SALES_ITEMIZER", dataStoreFilter);
            if (bds != null && bds.Rows > 0)
            {
                return new SALES_ITEMIZER(bds, 0);
            }
            return null;
        }
    }
}
