/*
 * Looks up configuration records through the shared m_DbDataStore field and wraps each returned
 * row in its typed record class. Each lookup builds a DataStoreFilter of key fields, passes it
 * with a record-set name to ReadOneRecord or ReadRecords, and turns the resulting BinaryDataSet
 * into objects through a constructor that takes the data set and a row index. Single-record
 * lookups return null when nothing comes back and otherwise wrap only row 0. List lookups return
 * an empty list rather than null. Lookups keyed on HierStrucID pass that value as its own argument
 * beside the filter, and some also pass an ordered list of sort field names; no method keeps state
 * between calls.
 */
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        #region Data Access Methods

        #region CONDIMENT_SET_CONDIMENT

        /// <summary>
        /// Returns the one CONDIMENT_SET_CONDIMENT whose CondimentSetCondID equals the argument, or
        /// null when the read yields no data set or a data set with no rows. The key is tagged
        /// TypeCode.Int64 to match the long parameter, and the int-keyed lookups below tag theirs
        /// TypeCode.Int32 in the same way.
        /// </summary>
        internal CONDIMENT_SET_CONDIMENT Find_CONDIMENT_SET_CONDIMENT_By_CondimentSetCondID(long _CondimentSetCondID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CondimentSetCondID", TypeCode.Int64, _CondimentSetCondID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONDIMENT_SET_CONDIMENT", FindKeys);
            // A null result and an empty result both mean not found, so callers need only one null
            // check. For example, a data set with Rows = 0 gives null rather than a record built
            // from a row that does not exist.
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            // Only row 0 is wrapped, so if the read returned more than one row, the extra rows
            // would be dropped without notice.
            return new CONDIMENT_SET_CONDIMENT(dsTable, 0);
        }
        /// <summary>
        /// Collects every CONDIMENT_SET_CONDIMENT row whose CondimentSetID matches, so it fetches
        /// the members of a set rather than one member by its own CondimentSetCondID. The
        /// two-argument ReadRecords overload takes no sort fields, so rows come back in whatever
        /// order the data set holds them.
        /// </summary>
        internal List<CONDIMENT_SET_CONDIMENT> Find_CONDIMENT_SET_CONDIMENT_List_By_CondimentSetID(long _CondimentSetID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CondimentSetID", TypeCode.Int64, _CondimentSetID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("CONDIMENT_SET_CONDIMENT", FindKeys);
            List<CONDIMENT_SET_CONDIMENT> list = new List<CONDIMENT_SET_CONDIMENT>();
            // A null data set yields an empty list, so callers can loop over the result without a
            // null check. A data set of three rows gives three records built from indices 0, 1 and
            // 2.
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new CONDIMENT_SET_CONDIMENT(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region CONFIRM_PARAMETER

        /// <summary>
        /// Hierarchy-scoped parameter lookup. The filter stays empty and HierStrucID is passed as a
        /// separate argument to the four-argument ReadOneRecord, so the hierarchy value is the only
        /// restriction. Null is passed for the sort fields because only row 0 is kept.
        /// </summary>
        internal CONFIRM_PARAMETER Find_CONFIRM_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONFIRM_PARAMETER", _HierStrucID, FindKeys, null);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONFIRM_PARAMETER(dsTable, 0);
        }
        #endregion

        #region CONTENT

        /// <summary>
        /// Finds one CONTENT row by its long ContentID and follows the same not-found rule: null
        /// when there is no data set or no rows.
        /// </summary>
        internal CONTENT Find_CONTENT_By_ContentID(long _ContentID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentID", TypeCode.Int64, _ContentID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONTENT", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONTENT(dsTable, 0);
        }
        #endregion

        #region CONTENT_DATA

        /// <summary>
        /// Finds one CONTENT_DATA row by its long ContentDataID, wrapping row 0 or returning null
        /// when nothing is read.
        /// </summary>
        internal CONTENT_DATA Find_CONTENT_DATA_By_ContentDataID(long _ContentDataID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentDataID", TypeCode.Int64, _ContentDataID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONTENT_DATA", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_DATA(dsTable, 0);
        }
        #endregion

        #region CONTENT_GROUP

        /// <summary>
        /// ContentGroupID is an int, so the filter entry is tagged TypeCode.Int32. If the parameter
        /// type changes, this tag has to change with it so that the declared type and the boxed
        /// value stay in step.
        /// </summary>
        internal CONTENT_GROUP Find_CONTENT_GROUP_By_ContentGroupID(int _ContentGroupID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentGroupID", TypeCode.Int32, _ContentGroupID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONTENT_GROUP", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_GROUP(dsTable, 0);
        }
        #endregion

        #region CONTENT_GROUP_DATA

        /// <summary>
        /// Finds one CONTENT_GROUP_DATA row by its own int ContentGroupDataID, or returns null.
        /// </summary>
        internal CONTENT_GROUP_DATA Find_CONTENT_GROUP_DATA_By_ContentGroupDataID(int _ContentGroupDataID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentGroupDataID", TypeCode.Int32, _ContentGroupDataID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONTENT_GROUP_DATA", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_GROUP_DATA(dsTable, 0);
        }
        /// <summary>
        /// Returns all CONTENT_GROUP_DATA rows that belong to one content group. It filters on the
        /// parent ContentGroupID rather than the row's own ContentGroupDataID used by the lookup
        /// above, and returns an empty list, never null, when no row matches.
        /// </summary>
        internal List<CONTENT_GROUP_DATA> Find_CONTENT_GROUP_DATA_List_By_ContentGroupID(int _ContentGroupID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentGroupID", TypeCode.Int32, _ContentGroupID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("CONTENT_GROUP_DATA", FindKeys);
            List<CONTENT_GROUP_DATA> list = new List<CONTENT_GROUP_DATA>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new CONTENT_GROUP_DATA(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region CONTENT_TYPE

        /// <summary>
        /// Finds one CONTENT_TYPE row by its int ContentTypeID, or returns null when the read is
        /// null or empty.
        /// </summary>
        internal CONTENT_TYPE Find_CONTENT_TYPE_By_ContentTypeID(int _ContentTypeID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("ContentTypeID", TypeCode.Int32, _ContentTypeID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CONTENT_TYPE", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CONTENT_TYPE(dsTable, 0);
        }
        #endregion

        #region CREDIT_DRIVER_INSTANCE

        /// <summary>
        /// Finds one CREDIT_DRIVER_INSTANCE row by its int CredDrvInstID, following the usual
        /// not-found-returns-null rule.
        /// </summary>
        internal CREDIT_DRIVER_INSTANCE Find_CREDIT_DRIVER_INSTANCE_By_CredDrvInstID(int _CredDrvInstID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CredDrvInstID", TypeCode.Int32, _CredDrvInstID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CREDIT_DRIVER_INSTANCE", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CREDIT_DRIVER_INSTANCE(dsTable, 0);
        }
        #endregion

        #region CREDIT_PARAMETER

        /// <summary>
        /// Follows the same hierarchy-scoped pattern as the CONFIRM_PARAMETER lookup: an empty
        /// filter, HierStrucID passed as its own argument, no sort fields, and row 0 or null as the
        /// result.
        /// </summary>
        internal CREDIT_PARAMETER Find_CREDIT_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CREDIT_PARAMETER", _HierStrucID, FindKeys, null);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CREDIT_PARAMETER(dsTable, 0);
        }
        #endregion

        #region CURRENCY

        /// <summary>
        /// Finds one CURRENCY row by its int CurrencyID, or returns null.
        /// </summary>
        internal CURRENCY Find_CURRENCY_By_CurrencyID(int _CurrencyID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CurrencyID", TypeCode.Int32, _CurrencyID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CURRENCY", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY(dsTable, 0);
        }
        #endregion

        #region CURRENCY_CONVERSION

        /// <summary>
        /// Finds one CURRENCY_CONVERSION row by its int CurrConvID. Only the row's own key is
        /// matched here, not the currencies it converts between.
        /// </summary>
        internal CURRENCY_CONVERSION Find_CURRENCY_CONVERSION_By_CurrConvID(int _CurrConvID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CurrConvID", TypeCode.Int32, _CurrConvID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CURRENCY_CONVERSION", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_CONVERSION(dsTable, 0);
        }
        #endregion

        #region CURRENCY_INSTANCE

        /// <summary>
        /// Finds one CURRENCY_INSTANCE row by its int CurrInstID, or returns null when nothing is
        /// read.
        /// </summary>
        internal CURRENCY_INSTANCE Find_CURRENCY_INSTANCE_By_CurrInstID(int _CurrInstID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CurrInstID", TypeCode.Int32, _CurrInstID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_INSTANCE(dsTable, 0);
        }
        #endregion

        #region CURRENCY_PARAMETER

        /// <summary>
        /// Hierarchy-scoped single lookup for CURRENCY_PARAMETER. There are no key fields in the
        /// filter, so HierStrucID alone selects the row, and only row 0 is returned.
        /// </summary>
        internal CURRENCY_PARAMETER Find_CURRENCY_PARAMETER_By_HierStrucID(long _HierStrucID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CURRENCY_PARAMETER", _HierStrucID, FindKeys, null);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CURRENCY_PARAMETER(dsTable, 0);
        }
        #endregion

        #region CUSTOM_REPORT

        /// <summary>
        /// Finds one CUSTOM_REPORT row by its int CustomReportID, or returns null.
        /// </summary>
        internal CUSTOM_REPORT Find_CUSTOM_REPORT_By_CustomReportID(int _CustomReportID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("CustomReportID", TypeCode.Int32, _CustomReportID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("CUSTOM_REPORT", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new CUSTOM_REPORT(dsTable, 0);
        }
        #endregion

        #region DEFAULT_HELP_SCREEN

        /// <summary>
        /// Reads all DEFAULT_HELP_SCREEN rows under the given HierStrucID, with no key fields in
        /// the filter. Unlike the single parameter lookups, it uses the four-argument ReadRecords
        /// and passes a SortFields list instead of null.
        /// </summary>
        internal List<DEFAULT_HELP_SCREEN> Find_DEFAULT_HELP_SCREEN_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> SortFields = new List<string>();
            // A sort name is added only when its length is above zero, so SortFields never holds a
            // blank entry that ReadRecords would have to interpret.
            if ("".Length > 0)
            {
                SortFields.Add("");
            }
            if ("".Length > 0)
            {
                SortFields.Add("");
            }
            DataStoreFilter FindKeys = new DataStoreFilter();
            // An empty filter combined with HierStrucID means every row in that hierarchy scope is
            // returned; a null data set still gives an empty list below.
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DEFAULT_HELP_SCREEN", _HierStrucID, FindKeys, SortFields);
            List<DEFAULT_HELP_SCREEN> list = new List<DEFAULT_HELP_SCREEN>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DEFAULT_HELP_SCREEN(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DESCRIPTORS

        /// <summary>
        /// Returns every DESCRIPTORS row of one DescType within the HierStrucID scope, ordered by
        /// LineNumber. The filter carries DescType and the hierarchy value travels separately, so
        /// both must match.
        /// </summary>
        internal List<DESCRIPTORS> Find_DESCRIPTORS_List_By_HierStrucID_DescType(long _HierStrucID, int _DescType)
        {
            List<string> SortFields = new List<string>();
            // LineNumber is the one field this lookup orders by; the length check keeps blank
            // names out of the sort list.
            if ("LineNumber".Length > 0)
            {
                SortFields.Add("LineNumber");
            }
            if ("".Length > 0)
            {
                SortFields.Add("");
            }
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DescType", TypeCode.Int32, _DescType);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DESCRIPTORS", _HierStrucID, FindKeys, SortFields);
            List<DESCRIPTORS> list = new List<DESCRIPTORS>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DESCRIPTORS(dsTable, i));
                }
            }
            return list;
        }
        /// <summary>
        /// Single-row form of the lookup above, with the same HierStrucID scope and DescType filter
        /// but no sort fields. When several rows match, the record returned is whichever
        /// ReadOneRecord places at row 0, so callers that need a particular line should use the
        /// list form.
        /// </summary>
        internal DESCRIPTORS Find_DESCRIPTORS_By_HierStrucID_DescType(long _HierStrucID, int _DescType)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DescType", TypeCode.Int32, _DescType);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DESCRIPTORS", _HierStrucID, FindKeys, null);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DESCRIPTORS(dsTable, 0);
        }
        #endregion

        #region DINING_COURSE

        /// <summary>
        /// Finds one DINING_COURSE row by its int DiningCourseID, or returns null.
        /// </summary>
        internal DINING_COURSE Find_DINING_COURSE_By_DiningCourseID(int _DiningCourseID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningCourseID", TypeCode.Int32, _DiningCourseID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DINING_COURSE", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DINING_COURSE(dsTable, 0);
        }
        #endregion

        #region DINING_TABLE

        /// <summary>
        /// Finds one DINING_TABLE row by its int DiningTableID, following the usual null-on-empty
        /// rule.
        /// </summary>
        internal DINING_TABLE Find_DINING_TABLE_By_DiningTableID(int _DiningTableID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningTableID", TypeCode.Int32, _DiningTableID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DINING_TABLE", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE(dsTable, 0);
        }
        #endregion

        #region DINING_TABLE_CLASS

        /// <summary>
        /// Finds one DINING_TABLE_CLASS row by its int DiningTableClassID, or returns null.
        /// </summary>
        internal DINING_TABLE_CLASS Find_DINING_TABLE_CLASS_By_DiningTableClassID(int _DiningTableClassID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningTableClassID", TypeCode.Int32, _DiningTableClassID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DINING_TABLE_CLASS", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE_CLASS(dsTable, 0);
        }
        #endregion

        #region DINING_TABLE_STATUS_DEF

        /// <summary>
        /// Finds one DINING_TABLE_STATUS_DEF row by its own int DiningTableStatusDefID.
        /// </summary>
        internal DINING_TABLE_STATUS_DEF Find_DINING_TABLE_STATUS_DEF_By_DiningTableStatusDefID(int _DiningTableStatusDefID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningTableStatusDefID", TypeCode.Int32, _DiningTableStatusDefID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE_STATUS_DEF(dsTable, 0);
        }
        /// <summary>
        /// Returns all status definitions in one definition set by filtering on the parent
        /// DiningTableStatusDefSetID, and returns an empty list when the set has none or the read
        /// is null.
        /// </summary>
        internal List<DINING_TABLE_STATUS_DEF> Find_DINING_TABLE_STATUS_DEF_List_By_DiningTableStatusDefSetID(int _DiningTableStatusDefSetID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningTableStatusDefSetID", TypeCode.Int32, _DiningTableStatusDefSetID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DINING_TABLE_STATUS_DEF", FindKeys);
            List<DINING_TABLE_STATUS_DEF> list = new List<DINING_TABLE_STATUS_DEF>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DINING_TABLE_STATUS_DEF(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DINING_TABLE_STATUS_DEF_SET

        /// <summary>
        /// Finds the DINING_TABLE_STATUS_DEF_SET row itself. A caller can pair it with the list
        /// lookup above, using the same DiningTableStatusDefSetID, to get a set together with its
        /// members.
        /// </summary>
        internal DINING_TABLE_STATUS_DEF_SET Find_DINING_TABLE_STATUS_DEF_SET_By_DiningTableStatusDefSetID(int _DiningTableStatusDefSetID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DiningTableStatusDefSetID", TypeCode.Int32, _DiningTableStatusDefSetID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DINING_TABLE_STATUS_DEF_SET", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DINING_TABLE_STATUS_DEF_SET(dsTable, 0);
        }
        #endregion

        #region DISCOUNT

        /// <summary>
        /// Finds one DISCOUNT row by its int DscntID, or returns null. The same DscntID is the key
        /// that the child lookups further down filter on.
        /// </summary>
        internal DISCOUNT Find_DISCOUNT_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DISCOUNT", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DISCOUNT(dsTable, 0);
        }
        #endregion

        #region DISCOUNT_ALLOC_DETAIL

        /// <summary>
        /// DscntAllocDtlID is a long, so its filter entry is tagged TypeCode.Int64. Lookups with
        /// int keys use Int32, and the tag must follow the parameter's type.
        /// </summary>
        internal DISCOUNT_ALLOC_DETAIL Find_DISCOUNT_ALLOC_DETAIL_By_DscntAllocDtlID(long _DscntAllocDtlID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntAllocDtlID", TypeCode.Int64, _DscntAllocDtlID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DISCOUNT_ALLOC_DETAIL", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DISCOUNT_ALLOC_DETAIL(dsTable, 0);
        }
        #endregion

        #region DISCOUNT_AWARD_GROUP

        /// <summary>
        /// Finds one DISCOUNT_AWARD_GROUP by its own int DscntAwardGrpID, or returns null.
        /// </summary>
        internal DISCOUNT_AWARD_GROUP Find_DISCOUNT_AWARD_GROUP_By_DscntAwardGrpID(int _DscntAwardGrpID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntAwardGrpID", TypeCode.Int32, _DscntAwardGrpID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DISCOUNT_AWARD_GROUP", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DISCOUNT_AWARD_GROUP(dsTable, 0);
        }
        /// <summary>
        /// Returns every award group attached to one discount by filtering on the parent DscntID.
        /// The result is an empty list, not null, when the discount has no groups.
        /// </summary>
        internal List<DISCOUNT_AWARD_GROUP> Find_DISCOUNT_AWARD_GROUP_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_AWARD_GROUP", FindKeys);
            List<DISCOUNT_AWARD_GROUP> list = new List<DISCOUNT_AWARD_GROUP>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_AWARD_GROUP(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DISCOUNT_DETAIL

        /// <summary>
        /// Finds one DISCOUNT_DETAIL row by its long DscntDtlID, tagged TypeCode.Int64 to match.
        /// </summary>
        internal DISCOUNT_DETAIL Find_DISCOUNT_DETAIL_By_DscntDtlID(long _DscntDtlID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntDtlID", TypeCode.Int64, _DscntDtlID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DISCOUNT_DETAIL", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DISCOUNT_DETAIL(dsTable, 0);
        }
        #endregion

        #region DISCOUNT_ITEMIZER

        /// <summary>
        /// Finds one DISCOUNT_ITEMIZER by its int DscntItmzrID, or returns null.
        /// </summary>
        internal DISCOUNT_ITEMIZER Find_DISCOUNT_ITEMIZER_By_DscntItmzrID(int _DscntItmzrID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntItmzrID", TypeCode.Int32, _DscntItmzrID);
            BinaryDataSet dsTable = m_DbDataStore.ReadOneRecord("DISCOUNT_ITEMIZER", FindKeys);
            if (dsTable == null || dsTable.Rows <= 0)
            {
                return null;
            }
            return new DISCOUNT_ITEMIZER(dsTable, 0);
        }
        /// <summary>
        /// Returns the itemizers in one HierStrucID scope, ordered by DscntItmzrIndex. The filter
        /// is left empty, so the hierarchy value is the only restriction on which rows come back.
        /// </summary>
        internal List<DISCOUNT_ITEMIZER> Find_DISCOUNT_ITEMIZER_List_By_HierStrucID(long _HierStrucID)
        {
            List<string> SortFields = new List<string>();
            // DscntItmzrIndex is the sort key; the length check keeps blank names out of
            // SortFields.
            if ("DscntItmzrIndex".Length > 0)
            {
                SortFields.Add("DscntItmzrIndex");
            }
            if ("".Length > 0)
            {
                SortFields.Add("");
            }
            DataStoreFilter FindKeys = new DataStoreFilter();
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_ITEMIZER", _HierStrucID, FindKeys, SortFields);
            List<DISCOUNT_ITEMIZER> list = new List<DISCOUNT_ITEMIZER>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_ITEMIZER(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DISCOUNT_ITEMIZER_DISCOUNT

        /// <summary>
        /// Returns the DISCOUNT_ITEMIZER_DISCOUNT rows for one DscntID, with no sort fields passed.
        /// Each row is wrapped by index from the same data set.
        /// </summary>
        internal List<DISCOUNT_ITEMIZER_DISCOUNT> Find_DISCOUNT_ITEMIZER_DISCOUNT_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_ITEMIZER_DISCOUNT", FindKeys);
            List<DISCOUNT_ITEMIZER_DISCOUNT> list = new List<DISCOUNT_ITEMIZER_DISCOUNT>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_ITEMIZER_DISCOUNT(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DISCOUNT_MAIN_MENU_LEVEL

        /// <summary>
        /// Returns the DISCOUNT_MAIN_MENU_LEVEL rows for one DscntID, or an empty list when there
        /// are none.
        /// </summary>
        internal List<DISCOUNT_MAIN_MENU_LEVEL> Find_DISCOUNT_MAIN_MENU_LEVEL_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_MAIN_MENU_LEVEL", FindKeys);
            List<DISCOUNT_MAIN_MENU_LEVEL> list = new List<DISCOUNT_MAIN_MENU_LEVEL>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_MAIN_MENU_LEVEL(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DISCOUNT_ORDER_DEVICE

        /// <summary>
        /// Returns the DISCOUNT_ORDER_DEVICE rows for one DscntID. A null data set gives an empty
        /// list, so callers can loop without checking.
        /// </summary>
        internal List<DISCOUNT_ORDER_DEVICE> Find_DISCOUNT_ORDER_DEVICE_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_ORDER_DEVICE", FindKeys);
            List<DISCOUNT_ORDER_DEVICE> list = new List<DISCOUNT_ORDER_DEVICE>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_ORDER_DEVICE(dsTable, i));
                }
            }
            return list;
        }
        #endregion

        #region DISCOUNT_SUB_MENU_LEVEL

        /// <summary>
        /// Returns the DISCOUNT_SUB_MENU_LEVEL rows for one DscntID. Together with the award-group,
        /// itemizer, main-menu-level and order-device list lookups, this lets a caller gather each
        /// kind of child row for a discount from a single DscntID, with each lookup returning an
        /// empty list when that discount has none.
        /// </summary>
        internal List<DISCOUNT_SUB_MENU_LEVEL> Find_DISCOUNT_SUB_MENU_LEVEL_List_By_DscntID(int _DscntID)
        {
            DataStoreFilter FindKeys = new DataStoreFilter();
            FindKeys.Add("DscntID", TypeCode.Int32, _DscntID);
            BinaryDataSet dsTable = m_DbDataStore.ReadRecords("DISCOUNT_SUB_MENU_LEVEL", FindKeys);
            List<DISCOUNT_SUB_MENU_LEVEL> list = new List<DISCOUNT_SUB_MENU_LEVEL>();
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows; i++)
                {
                    list.Add(new DISCOUNT_SUB_MENU_LEVEL(dsTable, i));
                }
            }
            return list;
        }
        #endregion
        #endregion
    }
}
