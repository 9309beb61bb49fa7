/*
 * Reads configuration records from the data store by key and wraps each result row in its matching
 * record class. Every method builds a new DataStoreFilter that names one column with its type code
 * and value, passes it with a table name to m_DbDataStore, and turns the returned BinaryDataSet
 * into objects by handing the dataset and a row index to the record constructor. Single-record
 * lookups use ReadOneRecord and return null when nothing comes back. List lookups use ReadRecords
 * and return an empty list instead. Lookups keyed by HierStrucID pass that id as its own argument
 * and may add a filter column and an order list.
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
        /// Collects every CM_TEMPLATE_CLASS_EXCLUDE row whose CmReceptacleTemplateID equals the
        /// argument, in a new list built on each call.
        /// </summary>
        internal List<CM_TEMPLATE_CLASS_EXCLUDE> Find_CM_TEMPLATE_CLASS_EXCLUDE_List_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            // A new filter per call keeps the conditions of one lookup out of the next; this one
            // holds only the single column added below.
            DataStoreFilter filter = new DataStoreFilter();
            // TypeCode.Int64 matches the long parameter; for example, an argument of 42 yields the
            // single condition CmReceptacleTemplateID = 42, compared as a 64-bit integer.
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            // ReadRecords asks for all rows that meet the filter, unlike the ReadOneRecord call
            // used by the single-record lookups.
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("CM_TEMPLATE_CLASS_EXCLUDE", filter);
            List<CM_TEMPLATE_CLASS_EXCLUDE> list = new List<CM_TEMPLATE_CLASS_EXCLUDE>();
            // A null dataset is handled the same way as no matches, so the method returns an empty
            // list rather than null.
            if (binary_data != null)
            {
                // Rows is the row count of the dataset; with 3 matching rows the loop visits
                // indexes 0, 1 and 2, and with 0 rows it adds nothing.
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    // Each record is built from the shared dataset plus its row index, so the
                    // order of the list follows the order of rows in the dataset.
                    list.Add(new CM_TEMPLATE_CLASS_EXCLUDE(binary_data, i));
                }
            }
            // Callers can iterate the result without a null check, because it is never null.
            return list;
        }
        //-----------------------------------------------------------
        internal CM_TEMPLATE_CLASS_EXCLUDE Find_CM_TEMPLATE_CLASS_EXCLUDE_By_CmTemplateClassExclusionID(long _CmTemplateClassExclusionID)
        {
            // Looks up one record by its own CmTemplateClassExclusionID, not by the template id
            // used by the list lookup above.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmTemplateClassExclusionID", TypeCode.Int64, _CmTemplateClassExclusionID);
            // ReadOneRecord is asked for a single row, and the table name and filter column must
            // belong to the same table for the lookup to match anything.
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS_EXCLUDE", filter);
            // A null dataset and a dataset with zero rows both mean no match; checking Rows first
            // means row 0 is read only when it exists.
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            // Only row 0 is read, so if more than one row came back, any rows after the first are
            // ignored.
            return new CM_TEMPLATE_CLASS_EXCLUDE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<CM_TEMPLATE_PAR_LEVEL> Find_CM_TEMPLATE_PAR_LEVEL_List_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            // Filters on the same CmReceptacleTemplateID column and Int64 type as the
            // class-exclusion list, so one template id can be passed to both lookups.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("CM_TEMPLATE_PAR_LEVEL", filter);
            List<CM_TEMPLATE_PAR_LEVEL> list = new List<CM_TEMPLATE_PAR_LEVEL>();
            // As in the other list lookups, a null dataset leaves the list empty instead of making
            // the method return null.
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    list.Add(new CM_TEMPLATE_PAR_LEVEL(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal CM_TEMPLATE_PAR_LEVEL Find_CM_TEMPLATE_PAR_LEVEL_By_CmTemplatePARLevelID(long _CmTemplatePARLevelID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // The column name is passed as a string, so its spelling, including the upper-case
            // PAR, must match the store's column exactly; the compiler cannot check it.
            filter.Add("CmTemplatePARLevelID", TypeCode.Int64, _CmTemplatePARLevelID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CM_TEMPLATE_PAR_LEVEL", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            // A null result from this method means the id was not found, and a found record always
            // comes from row 0.
            return new CM_TEMPLATE_PAR_LEVEL(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CM_VENDOR Find_CM_VENDOR_By_CmVendorID(long _CmVendorID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Vendor ids are long and filtered as Int64; an int argument still compiles here
            // because C# widens int to long implicitly.
            filter.Add("CmVendorID", TypeCode.Int64, _CmVendorID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CM_VENDOR", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CM_VENDOR(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO Find_COMBO_By_ComboID(int _ComboID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // COMBO ids are int, so the filter uses TypeCode.Int32; for example,
            // Find_COMBO_By_ComboID(7) reads the COMBO row where ComboID = 7, compared as a 32-bit
            // value.
            filter.Add("ComboID", TypeCode.Int32, _ComboID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO_GROUP Find_COMBO_GROUP_By_ComboGroupID(int _ComboGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // ComboGroupID is an int key filtered as Int32, following the same pattern as the
            // COMBO lookup above.
            filter.Add("ComboGroupID", TypeCode.Int32, _ComboGroupID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_GROUP", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_GROUP(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO_GROUP_DETAIL Find_COMBO_GROUP_DETAIL_By_ComboGroupDetailID(int _ComboGroupDetailID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Same Int32 single-key pattern, applied to the detail rows of a combo group.
            filter.Add("ComboGroupDetailID", TypeCode.Int32, _ComboGroupDetailID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_GROUP_DETAIL(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO_GROUP_DETAIL_PRICE Find_COMBO_GROUP_DETAIL_PRICE_By_ComboGroupDetailPriceID(int _ComboGroupDetailPriceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // The price row for a group detail has its own id, so finding it does not go through
            // ComboGroupDetailID.
            filter.Add("ComboGroupDetailPriceID", TypeCode.Int32, _ComboGroupDetailPriceID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL_PRICE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_GROUP_DETAIL_PRICE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO_GROUP_PRICE Find_COMBO_GROUP_PRICE_By_ComboGroupPriceID(int _ComboGroupPriceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Group prices are looked up by ComboGroupPriceID alone; nothing here links them back
            // to a ComboGroupID.
            filter.Add("ComboGroupPriceID", TypeCode.Int32, _ComboGroupPriceID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_GROUP_PRICE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_GROUP_PRICE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMBO_GROUP_SUBSTITUTIONS Find_COMBO_GROUP_SUBSTITUTIONS_By_ComboGroupSubstitutionId(long _ComboGroupSubstitutionId)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Substitution ids are long and filtered as Int64, while the list lookup below filters
            // on the int ComboGroup column as Int32, so the two keys of this table differ in
            // width.
            filter.Add("ComboGroupSubstitutionId", TypeCode.Int64, _ComboGroupSubstitutionId);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_GROUP_SUBSTITUTIONS", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_GROUP_SUBSTITUTIONS(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<COMBO_GROUP_SUBSTITUTIONS> Find_COMBO_GROUP_SUBSTITUTIONS_List_By_ComboGroup(int _ComboGroup)
        {
            // Finds every substitution row tied to one combo group; unlike the other filter
            // columns in this class, this key column has no ID suffix.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroup", TypeCode.Int32, _ComboGroup);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("COMBO_GROUP_SUBSTITUTIONS", filter);
            List<COMBO_GROUP_SUBSTITUTIONS> list = new List<COMBO_GROUP_SUBSTITUTIONS>();
            if (binary_data != null)
            {
                // With a dataset of zero rows the loop body never runs, and the empty list is
                // returned.
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    list.Add(new COMBO_GROUP_SUBSTITUTIONS(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal COMBO_SIDE Find_COMBO_SIDE_By_ComboSideID(int _ComboSideID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Combo sides are keyed by an int ComboSideID with an Int32 filter.
            filter.Add("ComboSideID", TypeCode.Int32, _ComboSideID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMBO_SIDE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMBO_SIDE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMPONENT Find_COMPONENT_By_ComponentID(long _ComponentID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Component ids are long, so this lookup uses TypeCode.Int64.
            filter.Add("ComponentID", TypeCode.Int64, _ComponentID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMPONENT", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMPONENT(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal COMPONENT_CONDIMENT Find_COMPONENT_CONDIMENT_By_ComponentCondimentID(long _ComponentCondimentID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // ComponentCondimentID is a long key, and the filter type code follows it as Int64.
            filter.Add("ComponentCondimentID", TypeCode.Int64, _ComponentCondimentID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("COMPONENT_CONDIMENT", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new COMPONENT_CONDIMENT(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONDIMENT_SET Find_CONDIMENT_SET_By_CondimentSetID(long _CondimentSetID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Condiment sets are read by a long CondimentSetID, the same value that the list
            // lookup below uses to gather the set's condiments.
            filter.Add("CondimentSetID", TypeCode.Int64, _CondimentSetID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONDIMENT_SET", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONDIMENT_SET(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONDIMENT_SET_CONDIMENT Find_CONDIMENT_SET_CONDIMENT_By_CondimentSetCondID(long _CondimentSetCondID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // CondimentSetCondID identifies one condiment entry within a set, unlike
            // CondimentSetID, which identifies the set itself.
            filter.Add("CondimentSetCondID", TypeCode.Int64, _CondimentSetCondID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONDIMENT_SET_CONDIMENT", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONDIMENT_SET_CONDIMENT(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<CONDIMENT_SET_CONDIMENT> Find_CONDIMENT_SET_CONDIMENT_List_By_CondimentSetID(long _CondimentSetID)
        {
            // Returns all condiment rows for one condiment set, the list counterpart of the
            // single-record lookup by CondimentSetCondID above.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CondimentSetID", TypeCode.Int64, _CondimentSetID);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("CONDIMENT_SET_CONDIMENT", filter);
            List<CONDIMENT_SET_CONDIMENT> list = new List<CONDIMENT_SET_CONDIMENT>();
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    list.Add(new CONDIMENT_SET_CONDIMENT(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal CONFIRM_PARAMETER Find_CONFIRM_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            // No column is added, so the filter stays empty and the only narrowing comes from the
            // HierStrucID argument given to ReadOneRecord.
            DataStoreFilter filter = new DataStoreFilter();
            // Note: No Unique Key, Using Default Order
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONFIRM_PARAMETER", _HierStrucID, filter, null);
            // When several rows share the HierStrucID, the row at index 0 is the one the store's
            // default order puts first, so callers cannot choose which one they get.
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            // The parameter record is built from whichever row came first, as described above.
            return new CONFIRM_PARAMETER(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONTENT Find_CONTENT_By_ContentID(long _ContentID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Content ids are long and filtered as Int64.
            filter.Add("ContentID", TypeCode.Int64, _ContentID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONTENT", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONTENT(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONTENT_DATA Find_CONTENT_DATA_By_ContentDataID(long _ContentDataID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // ContentDataID is a long key with a matching Int64 type code.
            filter.Add("ContentDataID", TypeCode.Int64, _ContentDataID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONTENT_DATA", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_DATA(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONTENT_GROUP Find_CONTENT_GROUP_By_ContentGroupID(int _ContentGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Content groups use an int key, so the filter type is Int32.
            filter.Add("ContentGroupID", TypeCode.Int32, _ContentGroupID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONTENT_GROUP", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_GROUP(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CONTENT_GROUP_DATA Find_CONTENT_GROUP_DATA_By_ContentGroupDataID(int _ContentGroupDataID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Looks up one CONTENT_GROUP_DATA row by its own id; the list lookup below gathers all
            // rows of a group by ContentGroupID instead.
            filter.Add("ContentGroupDataID", TypeCode.Int32, _ContentGroupDataID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONTENT_GROUP_DATA", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_GROUP_DATA(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<CONTENT_GROUP_DATA> Find_CONTENT_GROUP_DATA_List_By_ContentGroupID(int _ContentGroupID)
        {
            // Returns every data row of one content group, filtered on the int ContentGroupID
            // column.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ContentGroupID", TypeCode.Int32, _ContentGroupID);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("CONTENT_GROUP_DATA", filter);
            List<CONTENT_GROUP_DATA> list = new List<CONTENT_GROUP_DATA>();
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    list.Add(new CONTENT_GROUP_DATA(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal CONTENT_TYPE Find_CONTENT_TYPE_By_ContentTypeID(int _ContentTypeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Content types are keyed by an int ContentTypeID with an Int32 filter.
            filter.Add("ContentTypeID", TypeCode.Int32, _ContentTypeID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CONTENT_TYPE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_TYPE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CREDIT_DRIVER_INSTANCE Find_CREDIT_DRIVER_INSTANCE_By_CredDrvInstID(int _CredDrvInstID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Credit driver instances are keyed by an int CredDrvInstID and read with
            // ReadOneRecord.
            filter.Add("CredDrvInstID", TypeCode.Int32, _CredDrvInstID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CREDIT_DRIVER_INSTANCE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CREDIT_DRIVER_INSTANCE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CREDIT_PARAMETER Find_CREDIT_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            // This is the same HierStrucID-only lookup as for CONFIRM_PARAMETER: an empty filter
            // and a null order list.
            DataStoreFilter filter = new DataStoreFilter();
            // Note: No Unique Key, Using Default Order
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CREDIT_PARAMETER", _HierStrucID, filter, null);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CREDIT_PARAMETER(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CURRENCY Find_CURRENCY_By_CurrencyID(int _CurrencyID)
        {
            // Currency ids are int and filtered as Int32.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CurrencyID", TypeCode.Int32, _CurrencyID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CURRENCY", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CURRENCY_CONVERSION Find_CURRENCY_CONVERSION_By_CurrConvID(int _CurrConvID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Conversion rows are found by their own CurrConvID, not by a pair of currency ids.
            filter.Add("CurrConvID", TypeCode.Int32, _CurrConvID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CURRENCY_CONVERSION", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_CONVERSION(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CURRENCY_INSTANCE Find_CURRENCY_INSTANCE_By_CurrInstID(int _CurrInstID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // CurrInstID is an int key with a matching Int32 type code.
            filter.Add("CurrInstID", TypeCode.Int32, _CurrInstID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_INSTANCE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CURRENCY_PARAMETER Find_CURRENCY_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            // The filter carries no column, so HierStrucID is the only condition on
            // CURRENCY_PARAMETER.
            DataStoreFilter filter = new DataStoreFilter();
            // Note: No Unique Key, Using Default Order
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CURRENCY_PARAMETER", _HierStrucID, filter, null);
            // As with the other HierStrucID lookups, a null or empty dataset returns null.
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_PARAMETER(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal CUSTOM_REPORT Find_CUSTOM_REPORT_By_CustomReportID(int _CustomReportID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Custom reports are keyed by an int CustomReportID.
            filter.Add("CustomReportID", TypeCode.Int32, _CustomReportID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("CUSTOM_REPORT", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new CUSTOM_REPORT(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<DEFAULT_HELP_SCREEN> Find_DEFAULT_HELP_SCREEN_List_By_HierStrucID(long _HierStrucID)
        {
            // The order list starts empty and is passed to ReadRecords as a list, unlike the null
            // passed by the HierStrucID single-record lookups.
            List<string> order_search_fields = new List<string>();
            // Both tests check empty strings, whose Length is 0, so neither Add runs and the order
            // list reaches ReadRecords with no entries.
            if ("".Length > 0)
            {
                order_search_fields.Add("");
            }
            if ("".Length > 0)
            {
                order_search_fields.Add("");
            }
            // No filter column is added, so every DEFAULT_HELP_SCREEN row for the HierStrucID is
            // requested.
            DataStoreFilter filter = new DataStoreFilter();
            // This ReadRecords overload takes the HierStrucID as its own argument, ahead of the
            // filter and the order list.
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("DEFAULT_HELP_SCREEN", _HierStrucID, filter, order_search_fields);
            List<DEFAULT_HELP_SCREEN> list = new List<DEFAULT_HELP_SCREEN>();
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    list.Add(new DEFAULT_HELP_SCREEN(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal List<DESCRIPTORS> Find_DESCRIPTORS_List_By_HierStrucID_DescType(long _HierStrucID, int _DescType)
        {
            // The order list built here determines the sort order of the descriptors that are
            // returned.
            List<string> order_search_fields = new List<string>();
            // This test is true because "LineNumber" is not empty, so LineNumber becomes the only
            // sort field; the second test checks an empty string and adds nothing.
            if ("LineNumber".Length > 0)
            {
                order_search_fields.Add("LineNumber");
            }
            if ("".Length > 0)
            {
                order_search_fields.Add("");
            }
            DataStoreFilter filter = new DataStoreFilter();
            // DescType narrows the rows within the HierStrucID; for example, HierStrucID 10 with
            // DescType 3 asks for the type-3 rows under id 10, sorted by LineNumber.
            filter.Add("DescType", TypeCode.Int32, _DescType);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("DESCRIPTORS", _HierStrucID, filter, order_search_fields);
            List<DESCRIPTORS> list = new List<DESCRIPTORS>();
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    // Because of the order list, list index 0 holds the first row by LineNumber.
                    list.Add(new DESCRIPTORS(binary_data, i));
                }
            }
            return list;
        }
        //-----------------------------------------------------------
        internal DESCRIPTORS Find_DESCRIPTORS_By_HierStrucID_DescType(long _HierStrucID, int _DescType)
        {
            // Uses the same DescType filter as the list lookup but no LineNumber order, so the
            // returned row need not have the lowest LineNumber; use the list version when order
            // matters.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DescType", TypeCode.Int32, _DescType);
            // Note: No Unique Key, Using Default Order
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("DESCRIPTORS", _HierStrucID, filter, null);
            // A null dataset or a dataset with zero rows means no descriptor of that type exists
            // under the HierStrucID.
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new DESCRIPTORS(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal DINING_COURSE Find_DINING_COURSE_By_DiningCourseID(int _DiningCourseID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Dining courses are keyed by an int DiningCourseID with an Int32 filter.
            filter.Add("DiningCourseID", TypeCode.Int32, _DiningCourseID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("DINING_COURSE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new DINING_COURSE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal DINING_TABLE Find_DINING_TABLE_By_DiningTableID(int _DiningTableID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // DiningTableID is an int key, so a table is read with the Int32 type code.
            filter.Add("DiningTableID", TypeCode.Int32, _DiningTableID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("DINING_TABLE", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal DINING_TABLE_CLASS Find_DINING_TABLE_CLASS_By_DiningTableClassID(int _DiningTableClassID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Table classes have their own DiningTableClassID, which is looked up separately from
            // the tables.
            filter.Add("DiningTableClassID", TypeCode.Int32, _DiningTableClassID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("DINING_TABLE_CLASS", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE_CLASS(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal DINING_TABLE_STATUS_DEF Find_DINING_TABLE_STATUS_DEF_By_DiningTableStatusDefID(int _DiningTableStatusDefID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // Looks up one status definition by its own id; the list lookup below gathers a whole
            // definition set.
            filter.Add("DiningTableStatusDefID", TypeCode.Int32, _DiningTableStatusDefID);
            BinaryDataSet binary_data = m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF", filter);
            if (binary_data == null || binary_data.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE_STATUS_DEF(binary_data, 0);
        }
        //-----------------------------------------------------------
        internal List<DINING_TABLE_STATUS_DEF> Find_DINING_TABLE_STATUS_DEF_List_By_DiningTableStatusDefSetID(int _DiningTableStatusDefSetID)
        {
            // Lists every status definition in one definition set, filtered on the int
            // DiningTableStatusDefSetID.
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("DiningTableStatusDefSetID", TypeCode.Int32, _DiningTableStatusDefSetID);
            BinaryDataSet binary_data = m_DbDataStore.ReadRecords("DINING_TABLE_STATUS_DEF", filter);
            List<DINING_TABLE_STATUS_DEF> list = new List<DINING_TABLE_STATUS_DEF>();
            if (binary_data != null)
            {
                for (int i = 0; i < binary_data.Rows; i++)
                {
                    // Each definition in the set becomes one record, in dataset row order.
                    list.Add(new DINING_TABLE_STATUS_DEF(binary_data, i));
                }
            }
            // As in every list lookup here, the caller receives an empty list when nothing
            // matches.
            return list;
        }
    }
}
