/*
 * Reads configuration records from the data store by key, building each request from a
 * DataStoreFilter and handing it to m_DbDataStore. Lookups by a single ID call ReadOneRecord,
 * return null when nothing matches, and build the typed record from row 0 only. Lookups that
 * return a List call ReadRecords and wrap every returned row in order; they return an empty list
 * rather than null when nothing matches. The _HierStrucID lookups pass the hierarchy ID as its own
 * argument with an empty filter, plus a list of column names or null. Each call builds its own
 * filter, so no call depends on an earlier one.
 */
using System;

namespace Elmetor.PosCore.DataStore
{
    partial class DataStoreClient
    {
        /// <summary>Read A Record</summary>
        /// <raw-table>QUOTING_RULE_LINK</raw-table>
        /// <index-filter-list>QuotingRuleID = _QuotingRuleID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.QUOTING_RULE_LINK> Find_QUOTING_RULE_LINK_List_By_QuotingRuleID(
                Int64 _QuotingRuleID)
        {
            // Each call builds a new filter, so conditions from one lookup never carry into the
            // next.
            Elmetor.DataStore.DataStoreFilter filter_QUOTING_RULE_LINK = new Elmetor.DataStore.DataStoreFilter();
            // The column name must match the stored column exactly. The TypeCode is Int64 to match
            // the declared width of the parameter, so change both together if the key type
            // changes.
            filter_QUOTING_RULE_LINK.Add("QuotingRuleID", System.TypeCode.Int64, _QuotingRuleID);
            // ReadRecords is used instead of ReadOneRecord because one quoting rule can have
            // several link rows. The result may be null, which the guard below handles.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_QUOTING_RULE_LINK = m_DbDataStore.ReadRecords(
                    "QUOTING_RULE_LINK", filter_QUOTING_RULE_LINK);

            // The list is created before the null check. Callers therefore always get a list
            // object, empty when the store returns nothing, and never need to test for null.
            System.Collections.Generic.List<RawRecords.QUOTING_RULE_LINK> _quoting_rule_link_collection_list_ = new System.Collections.Generic.List<RawRecords.QUOTING_RULE_LINK>();
            // A null dataset skips the loop, so the method returns the empty list instead of
            // throwing when Rows is read.
            if (dbdata_QUOTING_RULE_LINK != null)
            {
                // Row indexes run from 0 to Rows - 1. For example, Rows = 3 adds records for rows
                // 0, 1 and 2, in that order, giving a list Count of 3; Rows = 0 adds nothing.
                for (int i = 0; i < dbdata_QUOTING_RULE_LINK.Rows; i++)
                {
                    // Every record is built from the same dataset plus its own row index, so list
                    // order follows the row order of the dataset.
                    _quoting_rule_link_collection_list_.Add(new RawRecords.QUOTING_RULE_LINK(dbdata_QUOTING_RULE_LINK, i));
                }
            }

            return _quoting_rule_link_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REPORT_GROUP</raw-table>
        /// <index-filter-list>RptGrpID = _RptGrpID</index-filter-list>
        internal RawRecords.REPORT_GROUP Find_REPORT_GROUP_By_RptGrpID(
                Int32 _RptGrpID)
        {
            // The key here is Int32, unlike the Int64 link lookup above, and the filter's TypeCode
            // below follows that width.
            Elmetor.DataStore.DataStoreFilter filter_REPORT_GROUP = new Elmetor.DataStore.DataStoreFilter();
            filter_REPORT_GROUP.Add("RptGrpID", System.TypeCode.Int32, _RptGrpID);
            // ReadOneRecord serves single-record lookups, and the code below reads only its first
            // row.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REPORT_GROUP = m_DbDataStore.ReadOneRecord(
                    "REPORT_GROUP", filter_REPORT_GROUP);

            // Testing for null and also for Rows <= 0 guarantees that row index 0 exists before
            // the constructor reads it. A null return means no match.
            if ((dbdata_REPORT_GROUP == null) || (dbdata_REPORT_GROUP.Rows <= 0)) { return null; }

            // Only row 0 is wrapped; any further rows in the dataset are ignored.
            return new RawRecords.REPORT_GROUP(dbdata_REPORT_GROUP, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REPORT_PARAMETER</raw-table>
        /// <index-filter-list>_HierStrucID</index-filter-list>
        internal RawRecords.REPORT_PARAMETER Find_REPORT_PARAMETER_By_HierStrucID(
                Int64 _HierStrucID)
        {
            // No column condition is added. The filter is passed empty, and the hierarchy ID
            // selects the record through its own argument in the call below.
            Elmetor.DataStore.DataStoreFilter filter_REPORT_PARAMETER = new Elmetor.DataStore.DataStoreFilter();
            // The null is cast to List<string> so the call binds to the four-argument
            // ReadOneRecord overload; an uncast null would leave the overload to infer from an
            // untyped argument. No column-name list is supplied here, unlike the SALES_ITEMIZER
            // hierarchy read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REPORT_PARAMETER = m_DbDataStore.ReadOneRecord(
                    "REPORT_PARAMETER", _HierStrucID, filter_REPORT_PARAMETER, (System.Collections.Generic.List<string>)null);

            // Same no-match rule as the ID lookups: a null or row-less result gives null to the
            // caller.
            if ((dbdata_REPORT_PARAMETER == null) || (dbdata_REPORT_PARAMETER.Rows <= 0)) { return null; }

            // The record is built from the first row of the hierarchy read.
            return new RawRecords.REPORT_PARAMETER(dbdata_REPORT_PARAMETER, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REQUIRED_CONDIMENT</raw-table>
        /// <index-filter-list>ReqdCndmntID = _ReqdCndmntID</index-filter-list>
        internal RawRecords.REQUIRED_CONDIMENT Find_REQUIRED_CONDIMENT_By_ReqdCndmntID(
                Int32 _ReqdCndmntID)
        {
            // A new filter holds only the ReqdCndmntID condition, so the match is on that single
            // column.
            Elmetor.DataStore.DataStoreFilter filter_REQUIRED_CONDIMENT = new Elmetor.DataStore.DataStoreFilter();
            // Int32 TypeCode paired with the Int32 parameter.
            filter_REQUIRED_CONDIMENT.Add("ReqdCndmntID", System.TypeCode.Int32, _ReqdCndmntID);
            // Single-record read, because the code below wraps only one row.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REQUIRED_CONDIMENT = m_DbDataStore.ReadOneRecord(
                    "REQUIRED_CONDIMENT", filter_REQUIRED_CONDIMENT);

            // A missing or empty result returns null, so callers must check for null before using
            // the record.
            if ((dbdata_REQUIRED_CONDIMENT == null) || (dbdata_REQUIRED_CONDIMENT.Rows <= 0)) { return null; }

            // Row 0 becomes the typed REQUIRED_CONDIMENT record.
            return new RawRecords.REQUIRED_CONDIMENT(dbdata_REQUIRED_CONDIMENT, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REVENUE_CENTER</raw-table>
        /// <index-filter-list>RevCtrID = _RevCtrID</index-filter-list>
        internal RawRecords.REVENUE_CENTER Find_REVENUE_CENTER_By_RevCtrID(
                Int32 _RevCtrID)
        {
            // The revenue-center lookup follows the same single-record pattern: one key column,
            // then row 0 or null.
            Elmetor.DataStore.DataStoreFilter filter_REVENUE_CENTER = new Elmetor.DataStore.DataStoreFilter();
            // RevCtrID is filtered with TypeCode.Int32, matching the Int32 parameter.
            filter_REVENUE_CENTER.Add("RevCtrID", System.TypeCode.Int32, _RevCtrID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REVENUE_CENTER = m_DbDataStore.ReadOneRecord(
                    "REVENUE_CENTER", filter_REVENUE_CENTER);

            // If the ID matches nothing, the result is null rather than an exception.
            if ((dbdata_REVENUE_CENTER == null) || (dbdata_REVENUE_CENTER.Rows <= 0)) { return null; }

            // Only the first row is wrapped.
            return new RawRecords.REVENUE_CENTER(dbdata_REVENUE_CENTER, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REVENUE_CENTER_GROUP</raw-table>
        /// <index-filter-list>RvcGroupID = _RvcGroupID</index-filter-list>
        internal RawRecords.REVENUE_CENTER_GROUP Find_REVENUE_CENTER_GROUP_By_RvcGroupID(
                Int32 _RvcGroupID)
        {
            // The group lookup filters on RvcGroupID alone.
            Elmetor.DataStore.DataStoreFilter filter_REVENUE_CENTER_GROUP = new Elmetor.DataStore.DataStoreFilter();
            // The TypeCode.Int32 here matches the list lookup by the same column below, which uses
            // the same width.
            filter_REVENUE_CENTER_GROUP.Add("RvcGroupID", System.TypeCode.Int32, _RvcGroupID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REVENUE_CENTER_GROUP = m_DbDataStore.ReadOneRecord(
                    "REVENUE_CENTER_GROUP", filter_REVENUE_CENTER_GROUP);

            // A null return signals no group with that ID.
            if ((dbdata_REVENUE_CENTER_GROUP == null) || (dbdata_REVENUE_CENTER_GROUP.Rows <= 0)) { return null; }

            // Row 0 becomes the REVENUE_CENTER_GROUP record.
            return new RawRecords.REVENUE_CENTER_GROUP(dbdata_REVENUE_CENTER_GROUP, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>REVENUE_CENTER_GROUP_RVC</raw-table>
        /// <index-filter-list>RvcGroupID = _RvcGroupID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.REVENUE_CENTER_GROUP_RVC> Find_REVENUE_CENTER_GROUP_RVC_List_By_RvcGroupID(
                Int32 _RvcGroupID)
        {
            // The same RvcGroupID column as the group lookup above, but read from the member
            // table, where one group can have many rows.
            Elmetor.DataStore.DataStoreFilter filter_REVENUE_CENTER_GROUP_RVC = new Elmetor.DataStore.DataStoreFilter();
            filter_REVENUE_CENTER_GROUP_RVC.Add("RvcGroupID", System.TypeCode.Int32, _RvcGroupID);
            // ReadRecords returns every matching row, and it may return null.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_REVENUE_CENTER_GROUP_RVC = m_DbDataStore.ReadRecords(
                    "REVENUE_CENTER_GROUP_RVC", filter_REVENUE_CENTER_GROUP_RVC);

            // The list exists before the null test, so a group with no members returns an empty
            // list.
            System.Collections.Generic.List<RawRecords.REVENUE_CENTER_GROUP_RVC> _revenue_center_group_rvc_collection_list_ = new System.Collections.Generic.List<RawRecords.REVENUE_CENTER_GROUP_RVC>();
            // Without this guard, reading Rows on a null dataset would throw.
            if (dbdata_REVENUE_CENTER_GROUP_RVC != null)
            {
                // For example, a group with 2 member rows yields a list of 2 records, for indexes
                // 0 and 1.
                for (int i = 0; i < dbdata_REVENUE_CENTER_GROUP_RVC.Rows; i++)
                {
                    // Each member record wraps its own row index in the shared dataset.
                    _revenue_center_group_rvc_collection_list_.Add(new RawRecords.REVENUE_CENTER_GROUP_RVC(dbdata_REVENUE_CENTER_GROUP_RVC, i));
                }
            }

            return _revenue_center_group_rvc_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE</raw-table>
        /// <index-filter-list>RoleID = _RoleID</index-filter-list>
        internal RawRecords.ROLE Find_ROLE_By_RoleID(
                Int64 _RoleID)
        {
            // Role IDs use Int64, so the TypeCode below is Int64.
            Elmetor.DataStore.DataStoreFilter filter_ROLE = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE.Add("RoleID", System.TypeCode.Int64, _RoleID);
            // Single-record read keyed by RoleID.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE = m_DbDataStore.ReadOneRecord(
                    "ROLE", filter_ROLE);

            // Null is returned when the role does not exist.
            if ((dbdata_ROLE == null) || (dbdata_ROLE.Rows <= 0)) { return null; }

            // The role record is built from row 0.
            return new RawRecords.ROLE(dbdata_ROLE, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE_EMPLOYEE</raw-table>
        /// <index-filter-list>RoleEmployeeID = _RoleEmployeeID</index-filter-list>
        internal RawRecords.ROLE_EMPLOYEE Find_ROLE_EMPLOYEE_By_RoleEmployeeID(
                Int64 _RoleEmployeeID)
        {
            // This lookup is keyed by RoleEmployeeID, the row's own ID, not by RoleID.
            Elmetor.DataStore.DataStoreFilter filter_ROLE_EMPLOYEE = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE_EMPLOYEE.Add("RoleEmployeeID", System.TypeCode.Int64, _RoleEmployeeID);
            // Single-record read; the result may be null or hold no rows.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE_EMPLOYEE = m_DbDataStore.ReadOneRecord(
                    "ROLE_EMPLOYEE", filter_ROLE_EMPLOYEE);

            // The guard keeps the constructor from indexing an empty dataset.
            if ((dbdata_ROLE_EMPLOYEE == null) || (dbdata_ROLE_EMPLOYEE.Rows <= 0)) { return null; }

            // Row 0 becomes the ROLE_EMPLOYEE record.
            return new RawRecords.ROLE_EMPLOYEE(dbdata_ROLE_EMPLOYEE, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE_PRIVILEGE</raw-table>
        /// <index-filter-list>RolePrivilegeID = _RolePrivilegeID</index-filter-list>
        internal RawRecords.ROLE_PRIVILEGE Find_ROLE_PRIVILEGE_By_RolePrivilegeID(
                Int64 _RolePrivilegeID)
        {
            // This lookup matches a single privilege row by its own ID.
            // Find_ROLE_PRIVILEGE_List_By_RoleID below reads every privilege of a role.
            Elmetor.DataStore.DataStoreFilter filter_ROLE_PRIVILEGE = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE_PRIVILEGE.Add("RolePrivilegeID", System.TypeCode.Int64, _RolePrivilegeID);
            // Single-record read of ROLE_PRIVILEGE.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE_PRIVILEGE = m_DbDataStore.ReadOneRecord(
                    "ROLE_PRIVILEGE", filter_ROLE_PRIVILEGE);

            // A null or row-less result returns null.
            if ((dbdata_ROLE_PRIVILEGE == null) || (dbdata_ROLE_PRIVILEGE.Rows <= 0)) { return null; }

            // Only the first matching row is used.
            return new RawRecords.ROLE_PRIVILEGE(dbdata_ROLE_PRIVILEGE, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE_PRIVILEGE</raw-table>
        /// <index-filter-list>RoleID = _RoleID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.ROLE_PRIVILEGE> Find_ROLE_PRIVILEGE_List_By_RoleID(
                Int64 _RoleID)
        {
            // Filters ROLE_PRIVILEGE by RoleID, so every privilege row of one role is returned.
            Elmetor.DataStore.DataStoreFilter filter_ROLE_PRIVILEGE = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE_PRIVILEGE.Add("RoleID", System.TypeCode.Int64, _RoleID);
            // ReadRecords is used here because a role can hold many privileges.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE_PRIVILEGE = m_DbDataStore.ReadRecords(
                    "ROLE_PRIVILEGE", filter_ROLE_PRIVILEGE);

            // A role with no privileges yields an empty list, never null.
            System.Collections.Generic.List<RawRecords.ROLE_PRIVILEGE> _role_privilege_collection_list_ = new System.Collections.Generic.List<RawRecords.ROLE_PRIVILEGE>();
            // A null dataset is treated the same as zero rows.
            if (dbdata_ROLE_PRIVILEGE != null)
            {
                // One record per row, in dataset order.
                for (int i = 0; i < dbdata_ROLE_PRIVILEGE.Rows; i++)
                {
                    // Each ROLE_PRIVILEGE is constructed from its row index.
                    _role_privilege_collection_list_.Add(new RawRecords.ROLE_PRIVILEGE(dbdata_ROLE_PRIVILEGE, i));
                }
            }

            return _role_privilege_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE_VISIBILITY</raw-table>
        /// <index-filter-list>RoleVisibilityID = _RoleVisibilityID</index-filter-list>
        internal RawRecords.ROLE_VISIBILITY Find_ROLE_VISIBILITY_By_RoleVisibilityID(
                Int64 _RoleVisibilityID)
        {
            // Keyed by RoleVisibilityID, the ID of a single visibility row.
            Elmetor.DataStore.DataStoreFilter filter_ROLE_VISIBILITY = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE_VISIBILITY.Add("RoleVisibilityID", System.TypeCode.Int64, _RoleVisibilityID);
            // Single-record read of ROLE_VISIBILITY.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE_VISIBILITY = m_DbDataStore.ReadOneRecord(
                    "ROLE_VISIBILITY", filter_ROLE_VISIBILITY);

            // Null means no visibility row has that ID.
            if ((dbdata_ROLE_VISIBILITY == null) || (dbdata_ROLE_VISIBILITY.Rows <= 0)) { return null; }

            // Row 0 is wrapped as the result.
            return new RawRecords.ROLE_VISIBILITY(dbdata_ROLE_VISIBILITY, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROLE_VISIBILITY</raw-table>
        /// <index-filter-list>RoleID = _RoleID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.ROLE_VISIBILITY> Find_ROLE_VISIBILITY_List_By_RoleID(
                Int64 _RoleID)
        {
            // The same RoleID filter as the privilege list above, applied to ROLE_VISIBILITY, so
            // one role maps to many visibility rows.
            Elmetor.DataStore.DataStoreFilter filter_ROLE_VISIBILITY = new Elmetor.DataStore.DataStoreFilter();
            filter_ROLE_VISIBILITY.Add("RoleID", System.TypeCode.Int64, _RoleID);
            // ReadRecords may return null, which the guard below handles.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROLE_VISIBILITY = m_DbDataStore.ReadRecords(
                    "ROLE_VISIBILITY", filter_ROLE_VISIBILITY);

            // Created up front, so the return value is never null.
            System.Collections.Generic.List<RawRecords.ROLE_VISIBILITY> _role_visibility_collection_list_ = new System.Collections.Generic.List<RawRecords.ROLE_VISIBILITY>();
            // The loop runs only when a dataset came back.
            if (dbdata_ROLE_VISIBILITY != null)
            {
                // For example, Rows = 4 adds records for rows 0 through 3.
                for (int i = 0; i < dbdata_ROLE_VISIBILITY.Rows; i++)
                {
                    // Each ROLE_VISIBILITY wraps one row index.
                    _role_visibility_collection_list_.Add(new RawRecords.ROLE_VISIBILITY(dbdata_ROLE_VISIBILITY, i));
                }
            }

            return _role_visibility_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>ROUTING_GROUP</raw-table>
        /// <index-filter-list>RoutingGroupID = _RoutingGroupID</index-filter-list>
        internal RawRecords.ROUTING_GROUP Find_ROUTING_GROUP_By_RoutingGroupID(
                Int32 _RoutingGroupID)
        {
            // The routing-group lookup uses an Int32 key.
            Elmetor.DataStore.DataStoreFilter filter_ROUTING_GROUP = new Elmetor.DataStore.DataStoreFilter();
            filter_ROUTING_GROUP.Add("RoutingGroupID", System.TypeCode.Int32, _RoutingGroupID);
            // Single-record read keyed by RoutingGroupID.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_ROUTING_GROUP = m_DbDataStore.ReadOneRecord(
                    "ROUTING_GROUP", filter_ROUTING_GROUP);

            // The guard returns null for a missing group.
            if ((dbdata_ROUTING_GROUP == null) || (dbdata_ROUTING_GROUP.Rows <= 0)) { return null; }

            // The routing group is built from the first row.
            return new RawRecords.ROUTING_GROUP(dbdata_ROUTING_GROUP, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SALES_ITEMIZER</raw-table>
        /// <index-filter-list>SlsItmzrID = _SlsItmzrID</index-filter-list>
        internal RawRecords.SALES_ITEMIZER Find_SALES_ITEMIZER_By_SlsItmzrID(
                Int32 _SlsItmzrID)
        {
            // Matches one itemizer by SlsItmzrID. The hierarchy read below returns all itemizers
            // of a hierarchy node instead.
            Elmetor.DataStore.DataStoreFilter filter_SALES_ITEMIZER = new Elmetor.DataStore.DataStoreFilter();
            filter_SALES_ITEMIZER.Add("SlsItmzrID", System.TypeCode.Int32, _SlsItmzrID);
            // Single-record read; only row 0 is used below.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SALES_ITEMIZER = m_DbDataStore.ReadOneRecord(
                    "SALES_ITEMIZER", filter_SALES_ITEMIZER);

            // Null when no itemizer has that ID.
            if ((dbdata_SALES_ITEMIZER == null) || (dbdata_SALES_ITEMIZER.Rows <= 0)) { return null; }

            // The SALES_ITEMIZER record is built from row 0.
            return new RawRecords.SALES_ITEMIZER(dbdata_SALES_ITEMIZER, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SALES_ITEMIZER</raw-table>
        /// <index-filter-list>_HierStrucID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SALES_ITEMIZER> Find_SALES_ITEMIZER_List_By_HierStrucID(
                Int64 _HierStrucID)
        {
            // Holds the column names that are passed as the last argument of the hierarchy read.
            System.Collections.Generic.List<string> filter_SALES_ITEMIZER_list = new System.Collections.Generic.List<string>();
            // The literal has non-zero length, so this test always passes.
            if ("SlsItmzrIndex".Length > 0)
            {
                // SlsItmzrIndex is therefore always in the list passed to ReadRecords.
                filter_SALES_ITEMIZER_list.Add("SlsItmzrIndex");
            }
            if ("".Length > 0)
            {
                filter_SALES_ITEMIZER_list.Add("");
            }
            // Left empty, because the hierarchy ID passed separately is the selector for this
            // read.
            Elmetor.DataStore.DataStoreFilter filter_SALES_ITEMIZER = new Elmetor.DataStore.DataStoreFilter();
            // This four-argument ReadRecords takes the table name, the hierarchy ID, the empty
            // filter and the name list, and it may return null.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SALES_ITEMIZER = m_DbDataStore.ReadRecords(
                    "SALES_ITEMIZER", _HierStrucID, filter_SALES_ITEMIZER, filter_SALES_ITEMIZER_list);

            // The list is always returned; it is empty when the hierarchy node has no itemizers.
            System.Collections.Generic.List<RawRecords.SALES_ITEMIZER> _sales_itemizer_collection_list_ = new System.Collections.Generic.List<RawRecords.SALES_ITEMIZER>();
            // Null guard before Rows is read.
            if (dbdata_SALES_ITEMIZER != null)
            {
                // One record per returned row, for indexes 0 to Rows - 1.
                for (int i = 0; i < dbdata_SALES_ITEMIZER.Rows; i++)
                {
                    // Each SALES_ITEMIZER wraps its row index in the shared dataset.
                    _sales_itemizer_collection_list_.Add(new RawRecords.SALES_ITEMIZER(dbdata_SALES_ITEMIZER, i));
                }
            }

            // The caller owns this new list; later calls build fresh ones.
            return _sales_itemizer_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SCREEN_LOOKUP</raw-table>
        /// <index-filter-list>SluID = _SluID</index-filter-list>
        internal RawRecords.SCREEN_LOOKUP Find_SCREEN_LOOKUP_By_SluID(
                Int32 _SluID)
        {
            // Keyed by SluID, an Int32 value.
            Elmetor.DataStore.DataStoreFilter filter_SCREEN_LOOKUP = new Elmetor.DataStore.DataStoreFilter();
            filter_SCREEN_LOOKUP.Add("SluID", System.TypeCode.Int32, _SluID);
            // Single-record read of SCREEN_LOOKUP.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SCREEN_LOOKUP = m_DbDataStore.ReadOneRecord(
                    "SCREEN_LOOKUP", filter_SCREEN_LOOKUP);

            // Null or zero rows returns null.
            if ((dbdata_SCREEN_LOOKUP == null) || (dbdata_SCREEN_LOOKUP.Rows <= 0)) { return null; }

            // Row 0 becomes the SCREEN_LOOKUP record.
            return new RawRecords.SCREEN_LOOKUP(dbdata_SCREEN_LOOKUP, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SECURE_DETAIL</raw-table>
        /// <index-filter-list>SecureDetailID = _SecureDetailID</index-filter-list>
        internal RawRecords.SECURE_DETAIL Find_SECURE_DETAIL_By_SecureDetailID(
                Int64 _SecureDetailID)
        {
            // SecureDetailID is matched with TypeCode.Int64, following the Int64 parameter.
            Elmetor.DataStore.DataStoreFilter filter_SECURE_DETAIL = new Elmetor.DataStore.DataStoreFilter();
            filter_SECURE_DETAIL.Add("SecureDetailID", System.TypeCode.Int64, _SecureDetailID);
            // Single-record read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SECURE_DETAIL = m_DbDataStore.ReadOneRecord(
                    "SECURE_DETAIL", filter_SECURE_DETAIL);

            // Guard against an absent or empty result.
            if ((dbdata_SECURE_DETAIL == null) || (dbdata_SECURE_DETAIL.Rows <= 0)) { return null; }

            // Only row 0 is wrapped.
            return new RawRecords.SECURE_DETAIL(dbdata_SECURE_DETAIL, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERIAL_NUMBER</raw-table>
        /// <index-filter-list>SerNumID = _SerNumID</index-filter-list>
        internal RawRecords.SERIAL_NUMBER Find_SERIAL_NUMBER_By_SerNumID(
                Int32 _SerNumID)
        {
            // Matches one serial-number row by SerNumID (Int32). The hierarchy variant below
            // returns a list.
            Elmetor.DataStore.DataStoreFilter filter_SERIAL_NUMBER = new Elmetor.DataStore.DataStoreFilter();
            filter_SERIAL_NUMBER.Add("SerNumID", System.TypeCode.Int32, _SerNumID);
            // Single-record read of SERIAL_NUMBER.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERIAL_NUMBER = m_DbDataStore.ReadOneRecord(
                    "SERIAL_NUMBER", filter_SERIAL_NUMBER);

            // Null when the ID is not found.
            if ((dbdata_SERIAL_NUMBER == null) || (dbdata_SERIAL_NUMBER.Rows <= 0)) { return null; }

            // The SERIAL_NUMBER record is built from row 0.
            return new RawRecords.SERIAL_NUMBER(dbdata_SERIAL_NUMBER, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERIAL_NUMBER</raw-table>
        /// <index-filter-list>_HierStrucID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERIAL_NUMBER> Find_SERIAL_NUMBER_List_By_HierStrucID(
                Int64 _HierStrucID)
        {
            // The list is passed to ReadRecords as an object even when no name is added, unlike
            // the REPORT_PARAMETER read, which passes null.
            System.Collections.Generic.List<string> filter_SERIAL_NUMBER_list = new System.Collections.Generic.List<string>();
            if ("".Length > 0)
            {
                filter_SERIAL_NUMBER_list.Add("");
            }
            if ("".Length > 0)
            {
                filter_SERIAL_NUMBER_list.Add("");
            }
            // As in the other hierarchy reads, the hierarchy ID rather than a filter condition
            // selects the rows.
            Elmetor.DataStore.DataStoreFilter filter_SERIAL_NUMBER = new Elmetor.DataStore.DataStoreFilter();
            // Hierarchy read of SERIAL_NUMBER using the four-argument ReadRecords overload.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERIAL_NUMBER = m_DbDataStore.ReadRecords(
                    "SERIAL_NUMBER", _HierStrucID, filter_SERIAL_NUMBER, filter_SERIAL_NUMBER_list);

            // The list is returned even when empty.
            System.Collections.Generic.List<RawRecords.SERIAL_NUMBER> _serial_number_collection_list_ = new System.Collections.Generic.List<RawRecords.SERIAL_NUMBER>();
            // A null dataset leaves the list empty.
            if (dbdata_SERIAL_NUMBER != null)
            {
                // Rows = 0 skips the loop, and Rows = n adds n records.
                for (int i = 0; i < dbdata_SERIAL_NUMBER.Rows; i++)
                {
                    // Each SERIAL_NUMBER wraps one row index.
                    _serial_number_collection_list_.Add(new RawRecords.SERIAL_NUMBER(dbdata_SERIAL_NUMBER, i));
                }
            }

            return _serial_number_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE</raw-table>
        /// <index-filter-list>ServiceID = _ServiceID</index-filter-list>
        internal RawRecords.SERVICE Find_SERVICE_By_ServiceID(
                Int32 _ServiceID)
        {
            // Keyed by ServiceID, an Int32 value.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE.Add("ServiceID", System.TypeCode.Int32, _ServiceID);
            // Single-record read of SERVICE.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE = m_DbDataStore.ReadOneRecord(
                    "SERVICE", filter_SERVICE);

            // Null result for an unknown service ID.
            if ((dbdata_SERVICE == null) || (dbdata_SERVICE.Rows <= 0)) { return null; }

            // Row 0 is wrapped.
            return new RawRecords.SERVICE(dbdata_SERVICE, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE</raw-table>
        /// <index-filter-list>SvcChgID = _SvcChgID</index-filter-list>
        internal RawRecords.SERVICE_CHARGE Find_SERVICE_CHARGE_By_SvcChgID(
                Int32 _SvcChgID)
        {
            // Matches one service charge by SvcChgID. The same key drives the four menu-level,
            // order-device and itemizer list lookups further down.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE.Add("SvcChgID", System.TypeCode.Int32, _SvcChgID);
            // Single-record read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE = m_DbDataStore.ReadOneRecord(
                    "SERVICE_CHARGE", filter_SERVICE_CHARGE);

            // Null or row-less result returns null.
            if ((dbdata_SERVICE_CHARGE == null) || (dbdata_SERVICE_CHARGE.Rows <= 0)) { return null; }

            // The SERVICE_CHARGE record is built from row 0.
            return new RawRecords.SERVICE_CHARGE(dbdata_SERVICE_CHARGE, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_DETAIL</raw-table>
        /// <index-filter-list>SvcChgDtlID = _SvcChgDtlID</index-filter-list>
        internal RawRecords.SERVICE_CHARGE_DETAIL Find_SERVICE_CHARGE_DETAIL_By_SvcChgDtlID(
                Int64 _SvcChgDtlID)
        {
            // Unlike SvcChgID, this detail ID is Int64, and the TypeCode below matches that.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_DETAIL = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_DETAIL.Add("SvcChgDtlID", System.TypeCode.Int64, _SvcChgDtlID);
            // Single-record read of SERVICE_CHARGE_DETAIL.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_DETAIL = m_DbDataStore.ReadOneRecord(
                    "SERVICE_CHARGE_DETAIL", filter_SERVICE_CHARGE_DETAIL);

            // Null means no detail row has that ID.
            if ((dbdata_SERVICE_CHARGE_DETAIL == null) || (dbdata_SERVICE_CHARGE_DETAIL.Rows <= 0)) { return null; }

            // Only the first row is used.
            return new RawRecords.SERVICE_CHARGE_DETAIL(dbdata_SERVICE_CHARGE_DETAIL, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_GROUP</raw-table>
        /// <index-filter-list>ServiceChargeGroupID = _ServiceChargeGroupID</index-filter-list>
        internal RawRecords.SERVICE_CHARGE_GROUP Find_SERVICE_CHARGE_GROUP_By_ServiceChargeGroupID(
                Int32 _ServiceChargeGroupID)
        {
            // The charge-group lookup filters on ServiceChargeGroupID (Int32).
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_GROUP = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_GROUP.Add("ServiceChargeGroupID", System.TypeCode.Int32, _ServiceChargeGroupID);
            // Single-record read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_GROUP = m_DbDataStore.ReadOneRecord(
                    "SERVICE_CHARGE_GROUP", filter_SERVICE_CHARGE_GROUP);

            // Returns null for a missing group.
            if ((dbdata_SERVICE_CHARGE_GROUP == null) || (dbdata_SERVICE_CHARGE_GROUP.Rows <= 0)) { return null; }

            // Row 0 becomes the group record.
            return new RawRecords.SERVICE_CHARGE_GROUP(dbdata_SERVICE_CHARGE_GROUP, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_GROUP_DETAIL</raw-table>
        /// <index-filter-list>ServiceChargeGroupDetailID = _ServiceChargeGroupDetailID</index-filter-list>
        internal RawRecords.SERVICE_CHARGE_GROUP_DETAIL Find_SERVICE_CHARGE_GROUP_DETAIL_By_ServiceChargeGroupDetailID(
                Int32 _ServiceChargeGroupDetailID)
        {
            // Matches one detail row by its own ID. The list lookup below gathers every detail row
            // of a group.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_GROUP_DETAIL = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_GROUP_DETAIL.Add("ServiceChargeGroupDetailID", System.TypeCode.Int32, _ServiceChargeGroupDetailID);
            // Single-record read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_GROUP_DETAIL = m_DbDataStore.ReadOneRecord(
                    "SERVICE_CHARGE_GROUP_DETAIL", filter_SERVICE_CHARGE_GROUP_DETAIL);

            // Guard so that row 0 exists before the constructor runs.
            if ((dbdata_SERVICE_CHARGE_GROUP_DETAIL == null) || (dbdata_SERVICE_CHARGE_GROUP_DETAIL.Rows <= 0)) { return null; }

            // The detail record is built from row 0.
            return new RawRecords.SERVICE_CHARGE_GROUP_DETAIL(dbdata_SERVICE_CHARGE_GROUP_DETAIL, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_GROUP_DETAIL</raw-table>
        /// <index-filter-list>ServiceChargeGroupID = _ServiceChargeGroupID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_GROUP_DETAIL> Find_SERVICE_CHARGE_GROUP_DETAIL_List_By_ServiceChargeGroupID(
                Int32 _ServiceChargeGroupID)
        {
            // Filters details by ServiceChargeGroupID, so all detail rows of one group are
            // returned.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_GROUP_DETAIL = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_GROUP_DETAIL.Add("ServiceChargeGroupID", System.TypeCode.Int32, _ServiceChargeGroupID);
            // ReadRecords returns all matching detail rows, or null.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_GROUP_DETAIL = m_DbDataStore.ReadRecords(
                    "SERVICE_CHARGE_GROUP_DETAIL", filter_SERVICE_CHARGE_GROUP_DETAIL);

            // The list is non-null even when the group has no details.
            System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_GROUP_DETAIL> _service_charge_group_detail_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_GROUP_DETAIL>();
            // The null guard protects the Rows read.
            if (dbdata_SERVICE_CHARGE_GROUP_DETAIL != null)
            {
                // For example, 3 detail rows give indexes 0, 1 and 2.
                for (int i = 0; i < dbdata_SERVICE_CHARGE_GROUP_DETAIL.Rows; i++)
                {
                    // Each detail record wraps its own row.
                    _service_charge_group_detail_collection_list_.Add(new RawRecords.SERVICE_CHARGE_GROUP_DETAIL(dbdata_SERVICE_CHARGE_GROUP_DETAIL, i));
                }
            }

            return _service_charge_group_detail_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_ITEMIZER</raw-table>
        /// <index-filter-list>SvcChgItmzrID = _SvcChgItmzrID</index-filter-list>
        internal RawRecords.SERVICE_CHARGE_ITEMIZER Find_SERVICE_CHARGE_ITEMIZER_By_SvcChgItmzrID(
                Int32 _SvcChgItmzrID)
        {
            // Keyed by SvcChgItmzrID (Int32).
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_ITEMIZER = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_ITEMIZER.Add("SvcChgItmzrID", System.TypeCode.Int32, _SvcChgItmzrID);
            // Single-record read of SERVICE_CHARGE_ITEMIZER.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_ITEMIZER = m_DbDataStore.ReadOneRecord(
                    "SERVICE_CHARGE_ITEMIZER", filter_SERVICE_CHARGE_ITEMIZER);

            // Null when not found.
            if ((dbdata_SERVICE_CHARGE_ITEMIZER == null) || (dbdata_SERVICE_CHARGE_ITEMIZER.Rows <= 0)) { return null; }

            // Row 0 is wrapped.
            return new RawRecords.SERVICE_CHARGE_ITEMIZER(dbdata_SERVICE_CHARGE_ITEMIZER, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_ITEMIZER</raw-table>
        /// <index-filter-list>_HierStrucID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ITEMIZER> Find_SERVICE_CHARGE_ITEMIZER_List_By_HierStrucID(
                Int64 _HierStrucID)
        {
            // The column-name list for the hierarchy read, built the same way as the
            // sales-itemizer version.
            System.Collections.Generic.List<string> filter_SERVICE_CHARGE_ITEMIZER_list = new System.Collections.Generic.List<string>();
            // A non-empty literal, so SvcChgItmzrIndex is always added.
            if ("SvcChgItmzrIndex".Length > 0)
            {
                filter_SERVICE_CHARGE_ITEMIZER_list.Add("SvcChgItmzrIndex");
            }
            if ("".Length > 0)
            {
                filter_SERVICE_CHARGE_ITEMIZER_list.Add("");
            }
            // The filter stays empty; the hierarchy ID selects the rows.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_ITEMIZER = new Elmetor.DataStore.DataStoreFilter();
            // Four-argument ReadRecords with the hierarchy ID and the name list.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_ITEMIZER = m_DbDataStore.ReadRecords(
                    "SERVICE_CHARGE_ITEMIZER", _HierStrucID, filter_SERVICE_CHARGE_ITEMIZER, filter_SERVICE_CHARGE_ITEMIZER_list);

            // Always returned, and empty when nothing matches.
            System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ITEMIZER> _service_charge_itemizer_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ITEMIZER>();
            // A null dataset skips the loop.
            if (dbdata_SERVICE_CHARGE_ITEMIZER != null)
            {
                // One itemizer per returned row.
                for (int i = 0; i < dbdata_SERVICE_CHARGE_ITEMIZER.Rows; i++)
                {
                    // Records follow the dataset's row order.
                    _service_charge_itemizer_collection_list_.Add(new RawRecords.SERVICE_CHARGE_ITEMIZER(dbdata_SERVICE_CHARGE_ITEMIZER, i));
                }
            }

            return _service_charge_itemizer_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_MAIN_MENU_LEVEL</raw-table>
        /// <index-filter-list>SvcChgID = _SvcChgID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_MAIN_MENU_LEVEL> Find_SERVICE_CHARGE_MAIN_MENU_LEVEL_List_By_SvcChgID(
                Int32 _SvcChgID)
        {
            // Every row whose SvcChgID equals the argument is returned, since one charge can have
            // many main-menu-level rows.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_MAIN_MENU_LEVEL = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_MAIN_MENU_LEVEL.Add("SvcChgID", System.TypeCode.Int32, _SvcChgID);
            // ReadRecords may return null.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_MAIN_MENU_LEVEL = m_DbDataStore.ReadRecords(
                    "SERVICE_CHARGE_MAIN_MENU_LEVEL", filter_SERVICE_CHARGE_MAIN_MENU_LEVEL);

            // The empty list is the no-match result.
            System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_MAIN_MENU_LEVEL> _service_charge_main_menu_level_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_MAIN_MENU_LEVEL>();
            // The guard keeps Rows from being read on null.
            if (dbdata_SERVICE_CHARGE_MAIN_MENU_LEVEL != null)
            {
                // Loop over row indexes 0 to Rows - 1.
                for (int i = 0; i < dbdata_SERVICE_CHARGE_MAIN_MENU_LEVEL.Rows; i++)
                {
                    // Each row becomes a SERVICE_CHARGE_MAIN_MENU_LEVEL record.
                    _service_charge_main_menu_level_collection_list_.Add(new RawRecords.SERVICE_CHARGE_MAIN_MENU_LEVEL(dbdata_SERVICE_CHARGE_MAIN_MENU_LEVEL, i));
                }
            }

            return _service_charge_main_menu_level_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_ORDER_DEVICE</raw-table>
        /// <index-filter-list>SvcChgID = _SvcChgID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ORDER_DEVICE> Find_SERVICE_CHARGE_ORDER_DEVICE_List_By_SvcChgID(
                Int32 _SvcChgID)
        {
            // The same SvcChgID key, applied to the order-device table.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_ORDER_DEVICE = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_ORDER_DEVICE.Add("SvcChgID", System.TypeCode.Int32, _SvcChgID);
            // Reads all matching rows.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_ORDER_DEVICE = m_DbDataStore.ReadRecords(
                    "SERVICE_CHARGE_ORDER_DEVICE", filter_SERVICE_CHARGE_ORDER_DEVICE);

            // Non-null list returned in every case.
            System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ORDER_DEVICE> _service_charge_order_device_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_ORDER_DEVICE>();
            // A null result leaves the list empty.
            if (dbdata_SERVICE_CHARGE_ORDER_DEVICE != null)
            {
                // For example, two devices give a Count of 2.
                for (int i = 0; i < dbdata_SERVICE_CHARGE_ORDER_DEVICE.Rows; i++)
                {
                    // Each order-device record wraps its row index.
                    _service_charge_order_device_collection_list_.Add(new RawRecords.SERVICE_CHARGE_ORDER_DEVICE(dbdata_SERVICE_CHARGE_ORDER_DEVICE, i));
                }
            }

            return _service_charge_order_device_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHARGE_SUB_MENU_LEVEL</raw-table>
        /// <index-filter-list>SvcChgID = _SvcChgID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_SUB_MENU_LEVEL> Find_SERVICE_CHARGE_SUB_MENU_LEVEL_List_By_SvcChgID(
                Int32 _SvcChgID)
        {
            // SvcChgID filter on the sub-menu-level table, mirroring the main-menu-level lookup.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHARGE_SUB_MENU_LEVEL = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHARGE_SUB_MENU_LEVEL.Add("SvcChgID", System.TypeCode.Int32, _SvcChgID);
            // Multi-row read, possibly null.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHARGE_SUB_MENU_LEVEL = m_DbDataStore.ReadRecords(
                    "SERVICE_CHARGE_SUB_MENU_LEVEL", filter_SERVICE_CHARGE_SUB_MENU_LEVEL);

            // The list exists before the guard so it can be returned empty.
            System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_SUB_MENU_LEVEL> _service_charge_sub_menu_level_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHARGE_SUB_MENU_LEVEL>();
            // Skip the loop when no dataset is returned.
            if (dbdata_SERVICE_CHARGE_SUB_MENU_LEVEL != null)
            {
                // One iteration per row.
                for (int i = 0; i < dbdata_SERVICE_CHARGE_SUB_MENU_LEVEL.Rows; i++)
                {
                    // Each row becomes a SERVICE_CHARGE_SUB_MENU_LEVEL record.
                    _service_charge_sub_menu_level_collection_list_.Add(new RawRecords.SERVICE_CHARGE_SUB_MENU_LEVEL(dbdata_SERVICE_CHARGE_SUB_MENU_LEVEL, i));
                }
            }

            return _service_charge_sub_menu_level_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_CHG_ITMZR_SERVICE_CHG</raw-table>
        /// <index-filter-list>SvcChgID = _SvcChgID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVICE_CHG_ITMZR_SERVICE_CHG> Find_SERVICE_CHG_ITMZR_SERVICE_CHG_List_By_SvcChgID(
                Int32 _SvcChgID)
        {
            // The link table is filtered by SvcChgID, returning every itemizer link of one charge.
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_CHG_ITMZR_SERVICE_CHG = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_CHG_ITMZR_SERVICE_CHG.Add("SvcChgID", System.TypeCode.Int32, _SvcChgID);
            // Reads all link rows for the charge.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_CHG_ITMZR_SERVICE_CHG = m_DbDataStore.ReadRecords(
                    "SERVICE_CHG_ITMZR_SERVICE_CHG", filter_SERVICE_CHG_ITMZR_SERVICE_CHG);

            // Empty, not null, when the charge has no links.
            System.Collections.Generic.List<RawRecords.SERVICE_CHG_ITMZR_SERVICE_CHG> _service_chg_itmzr_service_chg_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVICE_CHG_ITMZR_SERVICE_CHG>();
            // Null guard.
            if (dbdata_SERVICE_CHG_ITMZR_SERVICE_CHG != null)
            {
                // Row indexes 0 to Rows - 1.
                for (int i = 0; i < dbdata_SERVICE_CHG_ITMZR_SERVICE_CHG.Rows; i++)
                {
                    // Each link record wraps one row.
                    _service_chg_itmzr_service_chg_collection_list_.Add(new RawRecords.SERVICE_CHG_ITMZR_SERVICE_CHG(dbdata_SERVICE_CHG_ITMZR_SERVICE_CHG, i));
                }
            }

            return _service_chg_itmzr_service_chg_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVICE_HOST</raw-table>
        /// <index-filter-list>ServiceHostID = _ServiceHostID</index-filter-list>
        internal RawRecords.SERVICE_HOST Find_SERVICE_HOST_By_ServiceHostID(
                Int32 _ServiceHostID)
        {
            // Keyed by ServiceHostID (Int32).
            Elmetor.DataStore.DataStoreFilter filter_SERVICE_HOST = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVICE_HOST.Add("ServiceHostID", System.TypeCode.Int32, _ServiceHostID);
            // Single-record read of SERVICE_HOST.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVICE_HOST = m_DbDataStore.ReadOneRecord(
                    "SERVICE_HOST", filter_SERVICE_HOST);

            // Null for an unknown host ID.
            if ((dbdata_SERVICE_HOST == null) || (dbdata_SERVICE_HOST.Rows <= 0)) { return null; }

            // Row 0 is wrapped.
            return new RawRecords.SERVICE_HOST(dbdata_SERVICE_HOST, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVING_PERIOD</raw-table>
        /// <index-filter-list>ServingPeriodID = _ServingPeriodID</index-filter-list>
        internal RawRecords.SERVING_PERIOD Find_SERVING_PERIOD_By_ServingPeriodID(
                Int32 _ServingPeriodID)
        {
            // Matches one serving period by ServingPeriodID. The touchscreen lookup below uses the
            // same key.
            Elmetor.DataStore.DataStoreFilter filter_SERVING_PERIOD = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVING_PERIOD.Add("ServingPeriodID", System.TypeCode.Int32, _ServingPeriodID);
            // Single-record read.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVING_PERIOD = m_DbDataStore.ReadOneRecord(
                    "SERVING_PERIOD", filter_SERVING_PERIOD);

            // Null when not found.
            if ((dbdata_SERVING_PERIOD == null) || (dbdata_SERVING_PERIOD.Rows <= 0)) { return null; }

            // The SERVING_PERIOD record is built from row 0.
            return new RawRecords.SERVING_PERIOD(dbdata_SERVING_PERIOD, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>SERVING_PERIOD_TOUCHSCREEN</raw-table>
        /// <index-filter-list>ServingPeriodID = _ServingPeriodID</index-filter-list>
        internal System.Collections.Generic.List<RawRecords.SERVING_PERIOD_TOUCHSCREEN> Find_SERVING_PERIOD_TOUCHSCREEN_List_By_ServingPeriodID(
                Int32 _ServingPeriodID)
        {
            // Every touchscreen row for the serving period is returned.
            Elmetor.DataStore.DataStoreFilter filter_SERVING_PERIOD_TOUCHSCREEN = new Elmetor.DataStore.DataStoreFilter();
            filter_SERVING_PERIOD_TOUCHSCREEN.Add("ServingPeriodID", System.TypeCode.Int32, _ServingPeriodID);
            // ReadRecords is used because a period can map to several touchscreens.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_SERVING_PERIOD_TOUCHSCREEN = m_DbDataStore.ReadRecords(
                    "SERVING_PERIOD_TOUCHSCREEN", filter_SERVING_PERIOD_TOUCHSCREEN);

            // Non-null list returned even with no matches.
            System.Collections.Generic.List<RawRecords.SERVING_PERIOD_TOUCHSCREEN> _serving_period_touchscreen_collection_list_ = new System.Collections.Generic.List<RawRecords.SERVING_PERIOD_TOUCHSCREEN>();
            // A null dataset is treated as zero rows.
            if (dbdata_SERVING_PERIOD_TOUCHSCREEN != null)
            {
                // For example, Rows = 5 adds five records, for indexes 0 through 4.
                for (int i = 0; i < dbdata_SERVING_PERIOD_TOUCHSCREEN.Rows; i++)
                {
                    // Each touchscreen record wraps its own row index.
                    _serving_period_touchscreen_collection_list_.Add(new RawRecords.SERVING_PERIOD_TOUCHSCREEN(dbdata_SERVING_PERIOD_TOUCHSCREEN, i));
                }
            }

            return _serving_period_touchscreen_collection_list_;
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>STORED_VALUE_CARD</raw-table>
        /// <index-filter-list>StoredValueCardID = _StoredValueCardID</index-filter-list>
        internal RawRecords.STORED_VALUE_CARD Find_STORED_VALUE_CARD_By_StoredValueCardID(
                Int32 _StoredValueCardID)
        {
            // StoredValueCardID is Int32 here, while the descriptor lookup below uses an Int64 ID.
            Elmetor.DataStore.DataStoreFilter filter_STORED_VALUE_CARD = new Elmetor.DataStore.DataStoreFilter();
            filter_STORED_VALUE_CARD.Add("StoredValueCardID", System.TypeCode.Int32, _StoredValueCardID);
            // Single-record read of STORED_VALUE_CARD.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_STORED_VALUE_CARD = m_DbDataStore.ReadOneRecord(
                    "STORED_VALUE_CARD", filter_STORED_VALUE_CARD);

            // Null when no card has that ID.
            if ((dbdata_STORED_VALUE_CARD == null) || (dbdata_STORED_VALUE_CARD.Rows <= 0)) { return null; }

            // Row 0 becomes the card record.
            return new RawRecords.STORED_VALUE_CARD(dbdata_STORED_VALUE_CARD, 0);
        }

        /// <summary>Read A Record</summary>
        /// <raw-table>STORED_VALUE_CARD_DESCRIPTOR</raw-table>
        /// <index-filter-list>StoredValueCardDescID = _StoredValueCardDescID</index-filter-list>
        internal RawRecords.STORED_VALUE_CARD_DESCRIPTOR Find_STORED_VALUE_CARD_DESCRIPTOR_By_StoredValueCardDescID(
                Int64 _StoredValueCardDescID)
        {
            // The descriptor ID is matched with TypeCode.Int64, following the Int64 parameter.
            Elmetor.DataStore.DataStoreFilter filter_STORED_VALUE_CARD_DESCRIPTOR = new Elmetor.DataStore.DataStoreFilter();
            filter_STORED_VALUE_CARD_DESCRIPTOR.Add("StoredValueCardDescID", System.TypeCode.Int64, _StoredValueCardDescID);
            // Single-record read of STORED_VALUE_CARD_DESCRIPTOR.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet dbdata_STORED_VALUE_CARD_DESCRIPTOR = m_DbDataStore.ReadOneRecord(
                    "STORED_VALUE_CARD_DESCRIPTOR", filter_STORED_VALUE_CARD_DESCRIPTOR);

            // The guard returns null for a missing descriptor and keeps the constructor from
            // indexing an empty dataset.
            if ((dbdata_STORED_VALUE_CARD_DESCRIPTOR == null) || (dbdata_STORED_VALUE_CARD_DESCRIPTOR.Rows <= 0)) { return null; }

            // Only the first row is wrapped as the descriptor record.
            return new RawRecords.STORED_VALUE_CARD_DESCRIPTOR(dbdata_STORED_VALUE_CARD_DESCRIPTOR, 0);
        }
    } // class DataStoreClient
} // namespace Elmetor.PosCore.DataStore
