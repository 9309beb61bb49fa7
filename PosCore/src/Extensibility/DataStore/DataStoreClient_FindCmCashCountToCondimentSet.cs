/*
 * Looks up rows in the cash-management, combo, component and condiment tables of the class's
 * m_DbDataStore field by a single key column, and wraps each row in the matching RawRecords type.
 * Every method builds a fresh DataStoreFilter, adds one column name with its TypeCode and value,
 * and passes it with a literal table name to either ReadOneRecord or ReadRecords. Single-record
 * lookups wrap row 0 of the returned BinaryDataSet and return null when the set is null or has no
 * rows. List lookups wrap every row in order and return an empty list, never null, when nothing
 * comes back. The methods keep no state of their own apart from the shared m_DbDataStore field.
 */
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using System.Collections.Generic;
using System;
namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the CM_CASH_COUNT_THRSHLD_CLS row whose CmCashCountThresholdClassID equals the
        /// argument, or null when the store returns no data set or an empty one, so callers must
        /// test for null before using the result.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_COUNT_THRSHLD_CLS Find_CM_CASH_COUNT_THRSHLD_CLS_By_CmCashCountThresholdClassID(long _CmCashCountThresholdClassID)
        {
            // A new filter is made on every call, so conditions from one lookup cannot carry into
            // the next; this filter holds only the key column added below.
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            // The column name travels as a plain string beside TypeCode.Int64, with no
            // compile-time tie to the table schema, so a renamed or retyped column has to be
            // mirrored here by hand.
            filter.Add("CmCashCountThresholdClassID", TypeCode.Int64, _CmCashCountThresholdClassID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_CASH_COUNT_THRSHLD_CLS", filter);
            // Both tests are needed: a null set and a set with zero rows each mean "not found",
            // and the && short-circuit keeps ds.Rows from being read when ds is null.
            if(ds != null && ds.Rows > 0)
            {
                // Only row 0 is wrapped; if the data set held more than one row, say 2, the row at
                // index 1 would be ignored.
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_COUNT_THRSHLD_CLS(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Same single-row pattern for CM_CASH_PULL_THRESHOLD keyed by CmCashPullThresholdID; a
        /// null return means no matching row.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD Find_CM_CASH_PULL_THRESHOLD_By_CmCashPullThresholdID(long _CmCashPullThresholdID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCashPullThresholdID", TypeCode.Int64, _CmCashPullThresholdID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns every CM_CASH_PULL_THRESHOLD_LEVEL row whose CmCashPullThresholdID matches,
        /// using ReadRecords instead of ReadOneRecord so that all matches come back rather than
        /// one.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL> Find_CM_CASH_PULL_THRESHOLD_LEVEL_List_By_CmCashPullThresholdID(long _CmCashPullThresholdID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCashPullThresholdID", TypeCode.Int64, _CmCashPullThresholdID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_CASH_PULL_THRESHOLD_LEVEL", filter);
            // The list is created before the null test, so a null data set yields an empty list
            // and callers can iterate the result without checking for null.
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL>();
            if(ds != null)
            {
                // Rows are wrapped in the order the data set holds them: with 3 rows the loop
                // builds records for indexes 0, 1 and 2 and stops when i reaches ds.Rows; with 0
                // rows the body never runs and the list stays empty.
                for (int i = 0; i < ds.Rows; i++)
                {
                    // Each record is built from the same data set plus its own row index.
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// Single-row counterpart of the list lookup above: it selects one level by the level's own
        /// ID, where the list lookup filters on the parent threshold's ID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL Find_CM_CASH_PULL_THRESHOLD_LEVEL_By_CmCashPullThresholdLevelID(long _CmCashPullThresholdLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCashPullThresholdLevelID", TypeCode.Int64, _CmCashPullThresholdLevelID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_CASH_PULL_THRESHOLD_LEVEL", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Count sheet by CmCountSheetID; this column is spelled with a capital S, unlike the
        /// CmCountsheet columns used for groups, details and pages below, and each string must
        /// match its own table exactly.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET Find_CM_COUNTSHEET_By_CmCountSheetID(long _CmCountSheetID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCountSheetID", TypeCode.Int64, _CmCountSheetID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Count sheet group by CmCountsheetGroupID; returns null when the store gives back a null
        /// or empty data set.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP Find_CM_COUNTSHEET_GROUP_By_CmCountsheetGroupID(long _CmCountsheetGroupID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCountsheetGroupID", TypeCode.Int64, _CmCountsheetGroupID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_GROUP", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Count sheet group detail by CmCountsheetGroupDetailID, following the same not-found rule
        /// of returning null.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL Find_CM_COUNTSHEET_GROUP_DETAIL_By_CmCountsheetGroupDetailID(long _CmCountsheetGroupDetailID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCountsheetGroupDetailID", TypeCode.Int64, _CmCountsheetGroupDetailID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_GROUP_DETAIL", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_GROUP_DETAIL(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Count sheet page by CmCountsheetPageID; only row 0 of the result is wrapped.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE Find_CM_COUNTSHEET_PAGE_By_CmCountsheetPageID(long _CmCountsheetPageID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmCountsheetPageID", TypeCode.Int64, _CmCountsheetPageID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_COUNTSHEET_PAGE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET_PAGE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_ITEM row by CmItemID; a null result means no matching row was read.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM Find_CM_ITEM_By_CmItemID(long _CmItemID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmItemID", TypeCode.Int64, _CmItemID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_ITEM", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_ITEM_BEHAVIOR row by CmItemBehaviorID; the same ID is the filter key for the
        /// CM_ITEM_POS_ITEMS list lookup that follows.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR Find_CM_ITEM_BEHAVIOR_By_CmItemBehaviorID(long _CmItemBehaviorID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmItemBehaviorID", TypeCode.Int64, _CmItemBehaviorID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_ITEM_BEHAVIOR", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns all CM_ITEM_POS_ITEMS rows whose CmItemBehaviorID matches, in data-set order;
        /// the result is an empty list, not null, when nothing is found.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_POS_ITEMS> Find_CM_ITEM_POS_ITEMS_List_By_CmItemBehaviorID(long _CmItemBehaviorID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmItemBehaviorID", TypeCode.Int64, _CmItemBehaviorID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_ITEM_POS_ITEMS", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_POS_ITEMS> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_POS_ITEMS>();
            if(ds != null)
            {
                // ds.Rows is read on every pass of the loop test, and the null check above
                // guarantees ds is set here.
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_POS_ITEMS(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// CM_ITEM_UNITS row by CmItemUnitID; null when the store returns no rows.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_UNITS Find_CM_ITEM_UNITS_By_CmItemUnitID(long _CmItemUnitID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmItemUnitID", TypeCode.Int64, _CmItemUnitID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_ITEM_UNITS", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_UNITS(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_PAR_LEVEL row by CmParLevelID; the same ID filters the CM_PAR_LEVEL_ITEM list lookup
        /// below.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL Find_CM_PAR_LEVEL_By_CmParLevelID(long _CmParLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmParLevelID", TypeCode.Int64, _CmParLevelID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns every CM_PAR_LEVEL_ITEM row whose CmParLevelID matches; for example, a data set
        /// of 4 rows gives a list of 4 records at indexes 0 to 3.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM> Find_CM_PAR_LEVEL_ITEM_List_By_CmParLevelID(long _CmParLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmParLevelID", TypeCode.Int64, _CmParLevelID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_PAR_LEVEL_ITEM", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM>();
            if(ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// Single CM_PAR_LEVEL_ITEM row; the key column is spelled CmParLeveItemID in both the
        /// method name and the filter, and it is the filter string that reaches the store.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID(long _CmParLeveItemID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmParLeveItemID", TypeCode.Int64, _CmParLeveItemID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_PAR_LEVEL_ITEM", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Unlike every other lookup here, nothing is added to the filter: the HierStrucID goes to
        /// a different ReadOneRecord overload as its own argument, with the empty filter passed
        /// alongside, so which row is selected rests on how that overload uses the ID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PARAMETER Find_CM_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_PARAMETER", _HierStrucID, filter);
            // The not-found rule is the same as elsewhere: a null or empty data set returns null.
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PARAMETER(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_RECEPTACLE row by CmReceptacleID; null means not found.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE Find_CM_RECEPTACLE_By_CmReceptacleID(long _CmReceptacleID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleID", TypeCode.Int64, _CmReceptacleID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_RECEPTACLE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_RECEPTACLE_TEMPLATE row by CmReceptacleTemplateID; this ID is also the filter key for
        /// the three template list lookups that follow.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE Find_CM_RECEPTACLE_TEMPLATE_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_RECEPTACLE_TEMPLATE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns all CM_TEMPLATE_CLASS rows whose CmReceptacleTemplateID matches; an empty list
        /// means the template has no class rows or no data set came back.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS> Find_CM_TEMPLATE_CLASS_List_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_TEMPLATE_CLASS", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS>();
            if(ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// Single CM_TEMPLATE_CLASS row by its own CmTemplateClassID, as opposed to the list above
        /// that filters on the parent template.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS Find_CM_TEMPLATE_CLASS_By_CmTemplateClassID(long _CmTemplateClassID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmTemplateClassID", TypeCode.Int64, _CmTemplateClassID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns all CM_TEMPLATE_CLASS_EXCLUDE rows whose CmReceptacleTemplateID matches, never
        /// null.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE> Find_CM_TEMPLATE_CLASS_EXCLUDE_List_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_TEMPLATE_CLASS_EXCLUDE", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE>();
            if(ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// Single CM_TEMPLATE_CLASS_EXCLUDE row by CmTemplateClassExclusionID; the column name
        /// differs in form from the table name and must be kept as written.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE Find_CM_TEMPLATE_CLASS_EXCLUDE_By_CmTemplateClassExclusionID(long _CmTemplateClassExclusionID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmTemplateClassExclusionID", TypeCode.Int64, _CmTemplateClassExclusionID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_TEMPLATE_CLASS_EXCLUDE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns all CM_TEMPLATE_PAR_LEVEL rows whose CmReceptacleTemplateID matches, in the
        /// order the data set holds them.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL> Find_CM_TEMPLATE_PAR_LEVEL_List_By_CmReceptacleTemplateID(long _CmReceptacleTemplateID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmReceptacleTemplateID", TypeCode.Int64, _CmReceptacleTemplateID);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("CM_TEMPLATE_PAR_LEVEL", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL>();
            if(ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// Single CM_TEMPLATE_PAR_LEVEL row keyed by CmTemplatePARLevelID, with PAR in capitals as
        /// the column is named.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL Find_CM_TEMPLATE_PAR_LEVEL_By_CmTemplatePARLevelID(long _CmTemplatePARLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmTemplatePARLevelID", TypeCode.Int64, _CmTemplatePARLevelID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_TEMPLATE_PAR_LEVEL", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// CM_VENDOR row by CmVendorID; null when no row is returned.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_VENDOR Find_CM_VENDOR_By_CmVendorID(long _CmVendorID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CmVendorID", TypeCode.Int64, _CmVendorID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CM_VENDOR", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_VENDOR(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// The COMBO lookups take an int and tag the value TypeCode.Int32, unlike the long and
        /// Int64 keys of the CM_ tables, so the parameter type and the TypeCode must be changed
        /// together if a key is widened.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO Find_COMBO_By_ComboID(int _ComboID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboID", TypeCode.Int32, _ComboID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// COMBO_GROUP row by the Int32 ComboGroupID; null when not found.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP Find_COMBO_GROUP_By_ComboGroupID(int _ComboGroupID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroupID", TypeCode.Int32, _ComboGroupID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// COMBO_GROUP_DETAIL row by the Int32 ComboGroupDetailID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_DETAIL Find_COMBO_GROUP_DETAIL_By_ComboGroupDetailID(int _ComboGroupDetailID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroupDetailID", TypeCode.Int32, _ComboGroupDetailID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_DETAIL(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// COMBO_GROUP_DETAIL_PRICE row by the Int32 ComboGroupDetailPriceID; a null or empty data
        /// set gives null.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_DETAIL_PRICE Find_COMBO_GROUP_DETAIL_PRICE_By_ComboGroupDetailPriceID(int _ComboGroupDetailPriceID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroupDetailPriceID", TypeCode.Int32, _ComboGroupDetailPriceID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP_DETAIL_PRICE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_DETAIL_PRICE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// COMBO_GROUP_PRICE row by the Int32 ComboGroupPriceID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_PRICE Find_COMBO_GROUP_PRICE_By_ComboGroupPriceID(int _ComboGroupPriceID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroupPriceID", TypeCode.Int32, _ComboGroupPriceID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP_PRICE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_PRICE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Substitution rows use a long key tagged Int64, while the list lookup below filters the
        /// same table on ComboGroup as Int32, so the two methods pass different key types.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS Find_COMBO_GROUP_SUBSTITUTIONS_By_ComboGroupSubstitutionId(long _ComboGroupSubstitutionId)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroupSubstitutionId", TypeCode.Int64, _ComboGroupSubstitutionId);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_GROUP_SUBSTITUTIONS", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns every COMBO_GROUP_SUBSTITUTIONS row whose ComboGroup column equals the argument;
        /// the list is empty, not null, when there are none.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS> Find_COMBO_GROUP_SUBSTITUTIONS_List_By_ComboGroup(int _ComboGroup)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboGroup", TypeCode.Int32, _ComboGroup);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("COMBO_GROUP_SUBSTITUTIONS", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS>();
            if(ds != null)
            {
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_GROUP_SUBSTITUTIONS(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// COMBO_SIDE row by the Int32 ComboSideID; null when not found.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_SIDE Find_COMBO_SIDE_By_ComboSideID(int _ComboSideID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComboSideID", TypeCode.Int32, _ComboSideID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMBO_SIDE", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMBO_SIDE(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// COMPONENT row by the Int64 ComponentID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT Find_COMPONENT_By_ComponentID(long _ComponentID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComponentID", TypeCode.Int64, _ComponentID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMPONENT", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Single COMPONENT_CONDIMENT row by its own ComponentCondimentID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT Find_COMPONENT_CONDIMENT_By_ComponentCondimentID(long _ComponentCondimentID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComponentCondimentID", TypeCode.Int64, _ComponentCondimentID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("COMPONENT_CONDIMENT", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT(ds, 0);
            }

            return null;
        }

        /// <summary>
        /// Returns all COMPONENT_CONDIMENT rows whose ComponentObjNum matches; this filters on an
        /// object-number column, not on ComponentID, so passing a ComponentID here matches on a
        /// different column.
        /// </summary>
        internal List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT> Find_COMPONENT_CONDIMENT_List_By_ComponentObjNum(long _ComponentObjNum)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ComponentObjNum", TypeCode.Int64, _ComponentObjNum);
            BinaryDataSet ds = this.m_DbDataStore.ReadRecords("COMPONENT_CONDIMENT", filter);
            List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT> objList = new List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT>();
            if(ds != null)
            {
                // With no rows the loop body is skipped and the empty list is returned unchanged.
                for (int i = 0; i < ds.Rows; i++)
                {
                    objList.Add(new Elmetor.PosCore.Extensibility.DataStore.RawRecords.COMPONENT_CONDIMENT(ds, i));
                }
            }
            return objList;
        }

        /// <summary>
        /// CONDIMENT_SET row by CondimentSetID; like every single-row lookup here it wraps row 0
        /// and returns null otherwise.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONDIMENT_SET Find_CONDIMENT_SET_By_CondimentSetID(long _CondimentSetID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new DataStoreFilter();
            filter.Add("CondimentSetID", TypeCode.Int64, _CondimentSetID);
            BinaryDataSet ds = this.m_DbDataStore.ReadOneRecord("CONDIMENT_SET", filter);
            if(ds != null && ds.Rows > 0)
            {
                return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONDIMENT_SET(ds, 0);
            }

            return null;
        }

    }
}
