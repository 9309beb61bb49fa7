/*
 * Looks up rows of menu, media, operator, order, page, pay, period, printer, production and
 * property tables through m_DbDataStore and wraps each returned row in the record class of the
 * same name. Methods take one of three shapes: a single-row read by an ID column through
 * ReadOneRecord and a DataStoreFilter, a multi-row read by a parent ID through ReadRecords, or a
 * read scoped by a hierarchy ID that is passed to the store as its own argument rather than placed
 * in the filter. Single-row lookups give null when nothing is found, while list lookups give an
 * empty list, so callers test the two results differently. Every record is built from the
 * BinaryDataSet the store returned plus a row index into it.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
#endregion

#region Declarations
namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region RecordFunctions
        /// <summary>
        /// Looks up one MENU_ITEM_GROUP_DETAIL row by its MenuItemGroupDetailID and returns it
        /// wrapped, or null when nothing matches. The single-record finders below follow this same
        /// shape and differ only in table name, key column and key width.
        /// </summary>
        internal MENU_ITEM_GROUP_DETAIL Find_MENU_ITEM_GROUP_DETAIL_By_MenuItemGroupDetailID(System.Int32 _MenuItemGroupDetailID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            // The key is described to the store by column name, TypeCode and value. TypeCode.Int32
            // here matches the parameter's type, and the Int64 finders pass TypeCode.Int64, so
            // changing a parameter's type means changing the TypeCode beside it as well.
            filter.Add("MenuItemGroupDetailID", System.TypeCode.Int32, _MenuItemGroupDetailID);

            // ReadOneRecord is asked for one row of the named table that matches the filter; the
            // table name is passed as a plain string and must match the store's name for it.
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_GROUP_DETAIL", filter);
            // A null data set and a zero row count both mean not found. When rows exist only row 0
            // is wrapped, so if a key ever matched more than one row the others would not reach
            // the caller.
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_GROUP_DETAIL(dataSet, 0);
        }
        /// <summary>
        /// Collects every MENU_ITEM_GROUP_DETAIL row whose MenuItemGroupID equals the argument,
        /// that is, all detail rows under one group.
        /// </summary>
        internal List<MENU_ITEM_GROUP_DETAIL> Find_MENU_ITEM_GROUP_DETAIL_List_By_MenuItemGroupID(System.Int32 _MenuItemGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            // Here the filter names the parent column rather than the table's own ID, which is
            // what lets several rows match.
            filter.Add("MenuItemGroupID", System.TypeCode.Int32, _MenuItemGroupID);


            // ReadRecords, unlike ReadOneRecord, returns all rows that match the filter.
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("MENU_ITEM_GROUP_DETAIL", filter);
            // The list is created before the null check, so the method returns an empty list,
            // never null, when the store gives back no data set; callers can iterate the result
            // without testing it first.
            List<MENU_ITEM_GROUP_DETAIL> objectsList = new List<MENU_ITEM_GROUP_DETAIL>();
            if (dataSet != null)
            {
                // Each index from 0 to Rows - 1 becomes one record reading that row of the shared
                // data set; with three rows the list gets records built from rows 0, 1 and 2, in
                // that order.
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new MENU_ITEM_GROUP_DETAIL(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Same single-row pattern as the group detail finder, keyed on the Int32 MenuItemMasterID.
        /// </summary>
        internal MENU_ITEM_MASTER Find_MENU_ITEM_MASTER_By_MenuItemMasterID(System.Int32 _MenuItemMasterID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuItemMasterID", System.TypeCode.Int32, _MenuItemMasterID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_MASTER(dataSet, 0);
        }
        /// <summary>
        /// Keyed on a 64-bit MenuItemMasterGroupID, so the filter entry uses TypeCode.Int64; null
        /// means no matching row.
        /// </summary>
        internal MENU_ITEM_MASTER_GROUP Find_MENU_ITEM_MASTER_GROUP_By_MenuItemMasterGroupID(System.Int64 _MenuItemMasterGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuItemMasterGroupID", System.TypeCode.Int64, _MenuItemMasterGroupID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_MASTER_GROUP", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_MASTER_GROUP(dataSet, 0);
        }
        /// <summary>
        /// Single MENU_ITEM_MENU_LEVEL_ENTRY row by its Int64 ID, or null when absent.
        /// </summary>
        internal MENU_ITEM_MENU_LEVEL_ENTRY Find_MENU_ITEM_MENU_LEVEL_ENTRY_By_MenuItemMenuLevelEntryID(System.Int64 _MenuItemMenuLevelEntryID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuItemMenuLevelEntryID", System.TypeCode.Int64, _MenuItemMenuLevelEntryID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_MENU_LEVEL_ENTRY", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_MENU_LEVEL_ENTRY(dataSet, 0);
        }
        /// <summary>
        /// Returns all menu level entries for one MenuItemDefID, filtered as an Int64; the result
        /// is an empty list rather than null when none are found, as with the other list finders.
        /// </summary>
        internal List<MENU_ITEM_MENU_LEVEL_ENTRY> Find_MENU_ITEM_MENU_LEVEL_ENTRY_List_By_MenuItemDefID(System.Int64 _MenuItemDefID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("MenuItemDefID", System.TypeCode.Int64, _MenuItemDefID);


            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("MENU_ITEM_MENU_LEVEL_ENTRY", filter);
            List<MENU_ITEM_MENU_LEVEL_ENTRY> objectsList = new List<MENU_ITEM_MENU_LEVEL_ENTRY>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new MENU_ITEM_MENU_LEVEL_ENTRY(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single MENU_ITEM_PRICE row by its Int64 ID, or null when absent.
        /// </summary>
        internal MENU_ITEM_PRICE Find_MENU_ITEM_PRICE_By_MenuItemPriceID(System.Int64 _MenuItemPriceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuItemPriceID", System.TypeCode.Int64, _MenuItemPriceID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_PRICE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_PRICE(dataSet, 0);
        }
        /// <summary>
        /// The key column is MenuItemProdItemID, and the filter must use that exact name even
        /// though the table is MENU_ITEM_PRODUCTION_ITEM.
        /// </summary>
        internal MENU_ITEM_PRODUCTION_ITEM Find_MENU_ITEM_PRODUCTION_ITEM_By_MenuItemProdItemID(System.Int64 _MenuItemProdItemID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuItemProdItemID", System.TypeCode.Int64, _MenuItemProdItemID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_ITEM_PRODUCTION_ITEM", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_ITEM_PRODUCTION_ITEM(dataSet, 0);
        }
        /// <summary>
        /// Single MENU_LEVEL row by its Int64 MenuLevelID, or null.
        /// </summary>
        internal MENU_LEVEL Find_MENU_LEVEL_By_MenuLevelID(System.Int64 _MenuLevelID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuLevelID", System.TypeCode.Int64, _MenuLevelID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_LEVEL", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_LEVEL(dataSet, 0);
        }
        /// <summary>
        /// MENU_LEVEL_ENTRY is keyed here by an Int32 MenuLevelEntryID, while the list finder below
        /// filters the same table by an Int64 MenuLevelID, so the two methods pass different
        /// TypeCodes for the same table.
        /// </summary>
        internal MENU_LEVEL_ENTRY Find_MENU_LEVEL_ENTRY_By_MenuLevelEntryID(System.Int32 _MenuLevelEntryID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MenuLevelEntryID", System.TypeCode.Int32, _MenuLevelEntryID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MENU_LEVEL_ENTRY", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MENU_LEVEL_ENTRY(dataSet, 0);
        }
        /// <summary>
        /// All MENU_LEVEL_ENTRY rows under one MenuLevelID, or an empty list when there are none.
        /// </summary>
        internal List<MENU_LEVEL_ENTRY> Find_MENU_LEVEL_ENTRY_List_By_MenuLevelID(System.Int64 _MenuLevelID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("MenuLevelID", System.TypeCode.Int64, _MenuLevelID);


            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("MENU_LEVEL_ENTRY", filter);
            List<MENU_LEVEL_ENTRY> objectsList = new List<MENU_LEVEL_ENTRY>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new MENU_LEVEL_ENTRY(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single MULTIMEDIA row by its Int32 MediaID, or null.
        /// </summary>
        internal MULTIMEDIA Find_MULTIMEDIA_By_MediaID(System.Int32 _MediaID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("MediaID", System.TypeCode.Int32, _MediaID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("MULTIMEDIA", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new MULTIMEDIA(dataSet, 0);
        }
        /// <summary>
        /// All MULTIMEDIA_DATA rows sharing one MediaID; several data rows may belong to a single
        /// media ID, and they are returned in the order the data set holds them.
        /// </summary>
        internal List<MULTIMEDIA_DATA> Find_MULTIMEDIA_DATA_List_By_MediaID(System.Int32 _MediaID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("MediaID", System.TypeCode.Int32, _MediaID);


            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("MULTIMEDIA_DATA", filter);
            List<MULTIMEDIA_DATA> objectsList = new List<MULTIMEDIA_DATA>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new MULTIMEDIA_DATA(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single NETVUPOINT_CONFIG row; the key column is spelled NetvupointConfigId, and the
        /// filter passes it exactly as written.
        /// </summary>
        internal NETVUPOINT_CONFIG Find_NETVUPOINT_CONFIG_By_NetvupointConfigId(System.Int32 _NetvupointConfigId)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("NetvupointConfigId", System.TypeCode.Int32, _NetvupointConfigId);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("NETVUPOINT_CONFIG", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new NETVUPOINT_CONFIG(dataSet, 0);
        }
        /// <summary>
        /// Single NUMBER_LOOKUP row by its Int32 NluID, or null.
        /// </summary>
        internal NUMBER_LOOKUP Find_NUMBER_LOOKUP_By_NluID(System.Int32 _NluID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("NluID", System.TypeCode.Int32, _NluID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("NUMBER_LOOKUP", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new NUMBER_LOOKUP(dataSet, 0);
        }
        /// <summary>
        /// Reads NUMBER_LOOKUP rows by hierarchy rather than by a column value: the hierarchy ID
        /// goes to ReadRecords as its own argument and the filter stays empty, so no column
        /// condition is added on top of the hierarchy scope.
        /// </summary>
        internal List<NUMBER_LOOKUP> Find_NUMBER_LOOKUP_List_By_HierStrucID(System.Int64 _HierStrucID)
        {
            // A column-name list holding NluIndex is built and handed to ReadRecords together with
            // the hierarchy ID.
            List<string> columnNames = new List<string>();
            if ("NluIndex".Length > 0) columnNames.Add("NluIndex");
            if ("".Length > 0) columnNames.Add("");
            DataStoreFilter filter = new DataStoreFilter();
            // This ReadRecords overload takes the table, the hierarchy ID, the filter and the
            // column list; the rows that come back are wrapped one by one exactly as in the
            // filter-based list finders.
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("NUMBER_LOOKUP", _HierStrucID, filter, columnNames);
            List<NUMBER_LOOKUP> objectsList = new List<NUMBER_LOOKUP>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new NUMBER_LOOKUP(dataSet, i));
                }
            }
            // As with the other list finders, a null data set leaves this list empty rather than
            // producing null.
            return objectsList;
        }
        /// <summary>
        /// Single OPERATOR row by its Int64 OperatorID, or null.
        /// </summary>
        internal OPERATOR Find_OPERATOR_By_OperatorID(System.Int64 _OperatorID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("OperatorID", System.TypeCode.Int64, _OperatorID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("OPERATOR", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new OPERATOR(dataSet, 0);
        }
        /// <summary>
        /// Touchscreen rows for one operator; the OperatorID is Int64 here as in the single
        /// operator lookup above, so the same ID value serves both methods.
        /// </summary>
        internal List<OPERATOR_TOUCHSCREEN> Find_OPERATOR_TOUCHSCREEN_List_By_OperatorID(System.Int64 _OperatorID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("OperatorID", System.TypeCode.Int64, _OperatorID);


            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("OPERATOR_TOUCHSCREEN", filter);
            List<OPERATOR_TOUCHSCREEN> objectsList = new List<OPERATOR_TOUCHSCREEN>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new OPERATOR_TOUCHSCREEN(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single ORDER_DEVICE row by its Int32 OrderDeviceID, or null.
        /// </summary>
        internal ORDER_DEVICE Find_ORDER_DEVICE_By_OrderDeviceID(System.Int32 _OrderDeviceID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("OrderDeviceID", System.TypeCode.Int32, _OrderDeviceID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("ORDER_DEVICE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new ORDER_DEVICE(dataSet, 0);
        }
        /// <summary>
        /// Hierarchy-scoped read of ORDER_TYPE, built the same way as the NUMBER_LOOKUP one but
        /// with OrdTypeIndex in the column list.
        /// </summary>
        internal List<ORDER_TYPE> Find_ORDER_TYPE_List_By_HierStrucID(System.Int64 _HierStrucID)
        {
            List<string> columnNames = new List<string>();
            if ("OrdTypeIndex".Length > 0) columnNames.Add("OrdTypeIndex");
            if ("".Length > 0) columnNames.Add("");
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("ORDER_TYPE", _HierStrucID, filter, columnNames);
            List<ORDER_TYPE> objectsList = new List<ORDER_TYPE>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new ORDER_TYPE(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single ORDER_TYPE row by OrdTypeID; unlike the hierarchy read above, this goes through
        /// the ordinary filter path with an Int32 key.
        /// </summary>
        internal ORDER_TYPE Find_ORDER_TYPE_By_OrdTypeID(System.Int32 _OrdTypeID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("OrdTypeID", System.TypeCode.Int32, _OrdTypeID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("ORDER_TYPE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new ORDER_TYPE(dataSet, 0);
        }
        /// <summary>
        /// Single ORDER_TYPE_PARAMETER row by its Int32 OrdTypParamID, or null.
        /// </summary>
        internal ORDER_TYPE_PARAMETER Find_ORDER_TYPE_PARAMETER_By_OrdTypParamID(System.Int32 _OrdTypParamID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("OrdTypParamID", System.TypeCode.Int32, _OrdTypParamID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("ORDER_TYPE_PARAMETER", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new ORDER_TYPE_PARAMETER(dataSet, 0);
        }
        /// <summary>
        /// Hierarchy-scoped read of ORDER_TYPE_PARAMETER; its column list names OrdTypeIndex, the
        /// same column name used for ORDER_TYPE.
        /// </summary>
        internal List<ORDER_TYPE_PARAMETER> Find_ORDER_TYPE_PARAMETER_List_By_HierStrucID(System.Int64 _HierStrucID)
        {
            List<string> columnNames = new List<string>();
            if ("OrdTypeIndex".Length > 0) columnNames.Add("OrdTypeIndex");
            if ("".Length > 0) columnNames.Add("");
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("ORDER_TYPE_PARAMETER", _HierStrucID, filter, columnNames);
            List<ORDER_TYPE_PARAMETER> objectsList = new List<ORDER_TYPE_PARAMETER>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new ORDER_TYPE_PARAMETER(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single PAGE row by its Int32 PageID, or null.
        /// </summary>
        internal PAGE Find_PAGE_By_PageID(System.Int32 _PageID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PageID", System.TypeCode.Int32, _PageID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAGE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAGE(dataSet, 0);
        }
        /// <summary>
        /// Finds the PAGE_ASSIGNMENT for a hierarchy ID. The ID goes to ReadOneRecord directly, the
        /// filter is left empty and the column list is null, and as in the other single finders
        /// only row 0 is wrapped.
        /// </summary>
        internal PAGE_ASSIGNMENT Find_PAGE_ASSIGNMENT_By_HierStrucID(System.Int64 _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAGE_ASSIGNMENT", _HierStrucID, filter, null);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAGE_ASSIGNMENT(dataSet, 0);
        }
        /// <summary>
        /// Single PAGE_ASSIGNMENT_CONDITION row by its Int32 ID, or null.
        /// </summary>
        internal PAGE_ASSIGNMENT_CONDITION Find_PAGE_ASSIGNMENT_CONDITION_By_PageAssignmentCondID(System.Int32 _PageAssignmentCondID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PageAssignmentCondID", System.TypeCode.Int32, _PageAssignmentCondID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAGE_ASSIGNMENT_CONDITION", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAGE_ASSIGNMENT_CONDITION(dataSet, 0);
        }
        /// <summary>
        /// Single PAGE_CONTENT_AREA row by its Int32 ID, or null.
        /// </summary>
        internal PAGE_CONTENT_AREA Find_PAGE_CONTENT_AREA_By_PageContentAreaID(System.Int32 _PageContentAreaID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PageContentAreaID", System.TypeCode.Int32, _PageContentAreaID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAGE_CONTENT_AREA", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAGE_CONTENT_AREA(dataSet, 0);
        }
        /// <summary>
        /// Single PAGE_TEMPLATE row by its Int32 PageTemplateID, or null.
        /// </summary>
        internal PAGE_TEMPLATE Find_PAGE_TEMPLATE_By_PageTemplateID(System.Int32 _PageTemplateID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PageTemplateID", System.TypeCode.Int32, _PageTemplateID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAGE_TEMPLATE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAGE_TEMPLATE(dataSet, 0);
        }
        /// <summary>
        /// Single PAY_RATE row by its Int64 PayRateID, or null.
        /// </summary>
        internal PAY_RATE Find_PAY_RATE_By_PayRateID(System.Int64 _PayRateID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PayRateID", System.TypeCode.Int64, _PayRateID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PAY_RATE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PAY_RATE(dataSet, 0);
        }
        /// <summary>
        /// Single PERIOD row keyed by an Int32 PeriodID.
        /// </summary>
        internal PERIOD Find_PERIOD_By_PeriodID(System.Int32 _PeriodID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PeriodID", System.TypeCode.Int32, _PeriodID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PERIOD", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PERIOD(dataSet, 0);
        }
        /// <summary>
        /// PERIOD_INSTANCE is keyed by an Int64 PeriodInstID, a wider key than the Int32 used for
        /// PERIOD above.
        /// </summary>
        internal PERIOD_INSTANCE Find_PERIOD_INSTANCE_By_PeriodInstID(System.Int64 _PeriodInstID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PeriodInstID", System.TypeCode.Int64, _PeriodInstID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PERIOD_INSTANCE", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PERIOD_INSTANCE(dataSet, 0);
        }
        /// <summary>
        /// Single PMS_TOTAL_DETAIL row by its Int64 PmsTtlDtlID, or null.
        /// </summary>
        internal PMS_TOTAL_DETAIL Find_PMS_TOTAL_DETAIL_By_PmsTtlDtlID(System.Int64 _PmsTtlDtlID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PmsTtlDtlID", System.TypeCode.Int64, _PmsTtlDtlID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PMS_TOTAL_DETAIL", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PMS_TOTAL_DETAIL(dataSet, 0);
        }
        /// <summary>
        /// Same hierarchy-scoped single-row read as PAGE_ASSIGNMENT, for POSTING_PARAMETER; null
        /// when the store returns no row for that hierarchy ID.
        /// </summary>
        internal POSTING_PARAMETER Find_POSTING_PARAMETER_By_HierStrucID(System.Int64 _HierStrucID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("POSTING_PARAMETER", _HierStrucID, filter, null);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new POSTING_PARAMETER(dataSet, 0);
        }
        /// <summary>
        /// Single PRINT_CLASS row by its Int64 PrintClassID, or null.
        /// </summary>
        internal PRINT_CLASS Find_PRINT_CLASS_By_PrintClassID(System.Int64 _PrintClassID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PrintClassID", System.TypeCode.Int64, _PrintClassID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PRINT_CLASS", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PRINT_CLASS(dataSet, 0);
        }
        /// <summary>
        /// Single PRINTER row; PrinterID is Int32, unlike the Int64 printer group key below.
        /// </summary>
        internal PRINTER Find_PRINTER_By_PrinterID(System.Int32 _PrinterID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PrinterID", System.TypeCode.Int32, _PrinterID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PRINTER", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PRINTER(dataSet, 0);
        }
        /// <summary>
        /// Single PRINTER_GROUP row by its Int64 PrinterGroupID, or null.
        /// </summary>
        internal PRINTER_GROUP Find_PRINTER_GROUP_By_PrinterGroupID(System.Int64 _PrinterGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PrinterGroupID", System.TypeCode.Int64, _PrinterGroupID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PRINTER_GROUP", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PRINTER_GROUP(dataSet, 0);
        }
        /// <summary>
        /// All PRINTER_GROUP_DETAIL rows for one printer group, using the same Int64 PrinterGroupID
        /// as the group lookup above; empty list when the group has none.
        /// </summary>
        internal List<PRINTER_GROUP_DETAIL> Find_PRINTER_GROUP_DETAIL_List_By_PrinterGroupID(System.Int64 _PrinterGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("PrinterGroupID", System.TypeCode.Int64, _PrinterGroupID);


            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("PRINTER_GROUP_DETAIL", filter);
            List<PRINTER_GROUP_DETAIL> objectsList = new List<PRINTER_GROUP_DETAIL>();
            if (dataSet != null)
            {
                for (int i = 0; i < dataSet.Rows; i++)
                {
                    objectsList.Add(new PRINTER_GROUP_DETAIL(dataSet, i));
                }
            }
            return objectsList;
        }
        /// <summary>
        /// Single PRODUCTION_ITEM row by its Int64 ProductionItemID, or null.
        /// </summary>
        internal PRODUCTION_ITEM Find_PRODUCTION_ITEM_By_ProductionItemID(System.Int64 _ProductionItemID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ProductionItemID", System.TypeCode.Int64, _ProductionItemID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PRODUCTION_ITEM", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PRODUCTION_ITEM(dataSet, 0);
        }
        /// <summary>
        /// Single PROPERTY row by its Int32 PropertyID; null when the store returns no data set or
        /// no rows.
        /// </summary>
        internal PROPERTY Find_PROPERTY_By_PropertyID(System.Int32 _PropertyID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("PropertyID", System.TypeCode.Int32, _PropertyID);

            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("PROPERTY", filter);
            if (dataSet == null || dataSet.Rows <= 0)
                return null;
            else
                return new PROPERTY(dataSet, 0);
        }
        #endregion
    }
}
#endregion
