/*
 * Looks up configuration rows through the m_DbDataStore field and turns them into typed record
 * wrappers from the RawRecords namespace. Most methods build a DataStoreFilter with one key
 * column, its TypeCode and the value, then take one of two paths. Single lookups call
 * ReadOneRecord and return a wrapper around row 0, or null. List lookups call ReadRecords, wrap
 * every returned row in order, and return an empty list when nothing comes back. Two list methods
 * leave the filter empty and instead pass a hierarchy id as its own argument together with a sort
 * list; the methods share no state beyond m_DbDataStore and need no call order.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Lists INTERFACE_LINK rows for one hierarchy id. Unlike the key-filtered lookups, the id
        /// is not put into the filter; it goes to the four-argument ReadRecords overload together
        /// with an empty filter and the sort list built below.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.INTERFACE_LINK> Find_INTERFACE_LINK_List_By_HierStrucID (long _HierStrucID)
        {
            // Names of sort columns handed to ReadRecords; each candidate is added only when its
            // name is non-empty.
            System.Collections.Generic.List<string> sortbyList = new System.Collections.Generic.List<string> ();
            if ("".Length > 0) sortbyList.Add ("");
            if ("".Length > 0) sortbyList.Add ("");
            // No condition is added to this filter; the hierarchy id travels as a separate
            // argument instead.
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("INTERFACE_LINK", _HierStrucID, filter, sortbyList);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.INTERFACE_LINK> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.INTERFACE_LINK> ();
            // A null set is handled like a set with zero rows: the loop is skipped and the empty
            // list is returned, so callers get a list, never null, from this method.
            if (records != null) {
                // Wraps rows by index in the set's own order; for a set reporting 3 rows, indices
                // 0, 1 and 2 give three wrappers in that order.
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    // Each wrapper is built from the shared result set and its row index.
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.INTERFACE_LINK (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Single JOB_CODE lookup by JobCodeID. The TypeCode given to the filter mirrors the
        /// parameter type, and this holds for every method here: int ids use Int32 and long ids use
        /// Int64.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE Find_JOB_CODE_By_JobCodeID (int _JobCodeID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("JobCodeID", System.TypeCode.Int32, _JobCodeID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("JOB_CODE", filter);
            // A null result and a set whose Rows is zero or below both mean not found, so null is
            // returned instead of reading a row that is not there.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            // Only row 0 is wrapped; if the store returned more than one row, the others are not
            // read here.
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE (records, 0);
        }

        /// <summary>
        /// Lists KDS_LINKED_ORDER_DEVICES rows whose KdsOrderDeviceParamsID equals the given long.
        /// This uses the three-argument ReadRecords overload with the filter only and no sort list.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES> Find_KDS_LINKED_ORDER_DEVICES_List_By_KdsOrderDeviceParamsID (long _KdsOrderDeviceParamsID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("KdsOrderDeviceParamsID", System.TypeCode.Int64, _KdsOrderDeviceParamsID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("KDS_LINKED_ORDER_DEVICES", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES> ();
            // With no result, the list comes back empty, so callers can loop over it without a
            // null check.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Fetches one KDS_LINKED_ORDER_DEVICES row by its own KdsLinkedOrderDeviceId, the same
        /// table the list method above reads by KdsOrderDeviceParamsID; null means no such row.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES Find_KDS_LINKED_ORDER_DEVICES_By_KdsLinkedOrderDeviceId (long _KdsLinkedOrderDeviceId)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("KdsLinkedOrderDeviceId", System.TypeCode.Int64, _KdsLinkedOrderDeviceId);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("KDS_LINKED_ORDER_DEVICES", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_LINKED_ORDER_DEVICES (records, 0);
        }

        /// <summary>
        /// Reads one KDS_ORDER_DEVICE_PARAMETERS row by KdsOrderDeviceParamsID, the same column and
        /// Int64 type that the linked-devices list filters on, so one long value serves both calls.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_ORDER_DEVICE_PARAMETERS Find_KDS_ORDER_DEVICE_PARAMETERS_By_KdsOrderDeviceParamsID (long _KdsOrderDeviceParamsID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("KdsOrderDeviceParamsID", System.TypeCode.Int64, _KdsOrderDeviceParamsID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("KDS_ORDER_DEVICE_PARAMETERS", filter);
            // Returns null both when the store gives back nothing and when the set has no rows.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_ORDER_DEVICE_PARAMETERS (records, 0);
        }

        /// <summary>
        /// Single KDS_THEME lookup by the long KdsThemeID; yields null when the store returns no
        /// set or an empty one.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_THEME Find_KDS_THEME_By_KdsThemeID (long _KdsThemeID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("KdsThemeID", System.TypeCode.Int64, _KdsThemeID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("KDS_THEME", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_THEME (records, 0);
        }

        /// <summary>
        /// Single KDS_THEME_PERIOD lookup by KdsThemePeriodID, following the same filter, read-one
        /// and wrap-row-0 steps as the other single lookups.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_THEME_PERIOD Find_KDS_THEME_PERIOD_By_KdsThemePeriodID (long _KdsThemePeriodID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("KdsThemePeriodID", System.TypeCode.Int64, _KdsThemePeriodID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("KDS_THEME_PERIOD", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.KDS_THEME_PERIOD (records, 0);
        }

        /// <summary>
        /// Reads one LANGUAGE_INFORMATION row by the int LangID; the same LangID value and Int32
        /// type feed the text list below.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION Find_LANGUAGE_INFORMATION_By_LangID (int _LangID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("LangID", System.TypeCode.Int32, _LangID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("LANGUAGE_INFORMATION", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION (records, 0);
        }

        /// <summary>
        /// Lists LANGUAGE_INFORMATION_TEXT rows sharing one LangID. The result keeps the order of
        /// the returned set, since the filter carries no sort.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT> Find_LANGUAGE_INFORMATION_TEXT_List_By_LangID (int _LangID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("LangID", System.TypeCode.Int32, _LangID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("LANGUAGE_INFORMATION_TEXT", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT> ();
            // Missing results collapse to an empty list here, just as in the other list lookups.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Fetches a single LANGUAGE_INFORMATION_TEXT row by its own LanguageInformationTextID,
        /// whereas the list above selects by LangID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT Find_LANGUAGE_INFORMATION_TEXT_By_LanguageInformationTextID (int _LanguageInformationTextID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("LanguageInformationTextID", System.TypeCode.Int32, _LanguageInformationTextID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("LANGUAGE_INFORMATION_TEXT", filter);
            // Zero rows or a null set give null, so callers must check before using the record.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_INFORMATION_TEXT (records, 0);
        }

        /// <summary>
        /// Single LANGUAGE_PROPERTY lookup keyed by the int LangPropertyID, passed as Int32.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_PROPERTY Find_LANGUAGE_PROPERTY_By_LangPropertyID (int _LangPropertyID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("LangPropertyID", System.TypeCode.Int32, _LangPropertyID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("LANGUAGE_PROPERTY", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.LANGUAGE_PROPERTY (records, 0);
        }

        /// <summary>
        /// Single LOCALE_INFORMATION lookup by LocaleInfoID; returns the wrapper for row 0 or null
        /// when nothing matched.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.LOCALE_INFORMATION Find_LOCALE_INFORMATION_By_LocaleInfoID (int _LocaleInfoID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("LocaleInfoID", System.TypeCode.Int32, _LocaleInfoID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("LOCALE_INFORMATION", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.LOCALE_INFORMATION (records, 0);
        }

        /// <summary>
        /// Reads one MACRO row by the int MacroID; the step list below filters MACRO_STEP on the
        /// same column name and type.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO Find_MACRO_By_MacroID (int _MacroID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MacroID", System.TypeCode.Int32, _MacroID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MACRO", filter);
            // Both a null set and an empty set end here with null.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO (records, 0);
        }

        /// <summary>
        /// Lists every MACRO_STEP row for one MacroID. No sort list is passed, so the list order is
        /// the order of the rows in the returned set.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO_STEP> Find_MACRO_STEP_List_By_MacroID (int _MacroID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MacroID", System.TypeCode.Int32, _MacroID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MACRO_STEP", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO_STEP> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO_STEP> ();
            // With no result from the store, the loop does not run and the list stays empty.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MACRO_STEP (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Lists MAIN_MENU_LEVEL rows for one hierarchy id, using the same hierarchy-argument
        /// overload as the INTERFACE_LINK list but with a sort column supplied.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL> Find_MAIN_MENU_LEVEL_List_By_HierStrucID (long _HierStrucID)
        {
            System.Collections.Generic.List<string> sortbyList = new System.Collections.Generic.List<string> ();
            // MenuLvlIndex passes its length guard, so it is the only name placed in the sort list
            // given to ReadRecords.
            if ("MenuLvlIndex".Length > 0) sortbyList.Add ("MenuLvlIndex");
            if ("".Length > 0) sortbyList.Add ("");
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            // The hierarchy id goes as its own argument, and the filter built on the line above
            // carries no conditions.
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MAIN_MENU_LEVEL", _HierStrucID, filter, sortbyList);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL> ();
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Fetches one MAIN_MENU_LEVEL row by the int MainMenuLvlID, where the list method above
        /// selects by a long hierarchy id.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL Find_MAIN_MENU_LEVEL_By_MainMenuLvlID (int _MainMenuLvlID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MainMenuLvlID", System.TypeCode.Int32, _MainMenuLvlID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MAIN_MENU_LEVEL", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAIN_MENU_LEVEL (records, 0);
        }

        /// <summary>
        /// Single MAJOR_GROUP lookup by the int MajGrpID, passed as Int32.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP Find_MAJOR_GROUP_By_MajGrpID (int _MajGrpID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MajGrpID", System.TypeCode.Int32, _MajGrpID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MAJOR_GROUP", filter);
            // A set with zero rows counts as not found, just like a null set.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP (records, 0);
        }

        /// <summary>
        /// Single MENU_ITEM_CLASS lookup by MenuItemClassID; null when nothing matched.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS Find_MENU_ITEM_CLASS_By_MenuItemClassID (int _MenuItemClassID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemClassID", System.TypeCode.Int32, _MenuItemClassID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_CLASS", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_CLASS (records, 0);
        }

        /// <summary>
        /// Single MENU_ITEM_COMPONENT lookup by the long MenuItemComponentID, passed as Int64.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_COMPONENT Find_MENU_ITEM_COMPONENT_By_MenuItemComponentID (long _MenuItemComponentID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemComponentID", System.TypeCode.Int64, _MenuItemComponentID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_COMPONENT", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_COMPONENT (records, 0);
        }

        /// <summary>
        /// Fetches one MENU_ITEM_DEFAULT_CONDIMENT row by its own id; the method below reads the
        /// same table by MenuItemDefID instead.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT Find_MENU_ITEM_DEFAULT_CONDIMENT_By_MenuItemDefaultCondID (long _MenuItemDefaultCondID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemDefaultCondID", System.TypeCode.Int64, _MenuItemDefaultCondID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_DEFAULT_CONDIMENT", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT (records, 0);
        }

        /// <summary>
        /// Lists MENU_ITEM_DEFAULT_CONDIMENT rows for one MenuItemDefID, the same key and Int64
        /// type that Find_MENU_ITEM_DEFINITION_By_MenuItemDefID uses for its single read.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT> Find_MENU_ITEM_DEFAULT_CONDIMENT_List_By_MenuItemDefID (long _MenuItemDefID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemDefID", System.TypeCode.Int64, _MenuItemDefID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MENU_ITEM_DEFAULT_CONDIMENT", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT> ();
            // If the store returns nothing, the list comes back empty rather than null.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFAULT_CONDIMENT (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Reads one MENU_ITEM_DEFINITION row by MenuItemDefID; the same long value can then be
        /// passed to the default-condiment and menu-level-entry list methods, which filter on that
        /// column.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFINITION Find_MENU_ITEM_DEFINITION_By_MenuItemDefID (long _MenuItemDefID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemDefID", System.TypeCode.Int64, _MenuItemDefID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_DEFINITION", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DEFINITION (records, 0);
        }

        /// <summary>
        /// Single MENU_ITEM_DETAIL lookup by the long MenuItemDtlID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DETAIL Find_MENU_ITEM_DETAIL_By_MenuItemDtlID (long _MenuItemDtlID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemDtlID", System.TypeCode.Int64, _MenuItemDtlID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_DETAIL", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_DETAIL (records, 0);
        }

        /// <summary>
        /// Reads one MENU_ITEM_GROUP row by the int MenuItemGroupID, the same key the group-detail
        /// list method filters on.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP Find_MENU_ITEM_GROUP_By_MenuItemGroupID (int _MenuItemGroupID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemGroupID", System.TypeCode.Int32, _MenuItemGroupID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_GROUP", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP (records, 0);
        }

        /// <summary>
        /// Fetches a single MENU_ITEM_GROUP_DETAIL row by its own MenuItemGroupDetailID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL Find_MENU_ITEM_GROUP_DETAIL_By_MenuItemGroupDetailID (int _MenuItemGroupDetailID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemGroupDetailID", System.TypeCode.Int32, _MenuItemGroupDetailID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_GROUP_DETAIL", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL (records, 0);
        }

        /// <summary>
        /// Lists MENU_ITEM_GROUP_DETAIL rows for one MenuItemGroupID, wrapping each row of the
        /// returned set in order.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL> Find_MENU_ITEM_GROUP_DETAIL_List_By_MenuItemGroupID (int _MenuItemGroupID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemGroupID", System.TypeCode.Int32, _MenuItemGroupID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MENU_ITEM_GROUP_DETAIL", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL> ();
            // The null check lets a missing result produce an empty list instead of failing on
            // records.Rows.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_GROUP_DETAIL (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Single MENU_ITEM_MASTER lookup by the int MenuItemMasterID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MASTER Find_MENU_ITEM_MASTER_By_MenuItemMasterID (int _MenuItemMasterID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemMasterID", System.TypeCode.Int32, _MenuItemMasterID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_MASTER", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MASTER (records, 0);
        }

        /// <summary>
        /// Single MENU_ITEM_MASTER_GROUP lookup by the long MenuItemMasterGroupID; null means not
        /// found.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MASTER_GROUP Find_MENU_ITEM_MASTER_GROUP_By_MenuItemMasterGroupID (long _MenuItemMasterGroupID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemMasterGroupID", System.TypeCode.Int64, _MenuItemMasterGroupID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_MASTER_GROUP", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MASTER_GROUP (records, 0);
        }

        /// <summary>
        /// Fetches one MENU_ITEM_MENU_LEVEL_ENTRY row by its own long id, whereas the list below
        /// selects by MenuItemDefID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY Find_MENU_ITEM_MENU_LEVEL_ENTRY_By_MenuItemMenuLevelEntryID (long _MenuItemMenuLevelEntryID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemMenuLevelEntryID", System.TypeCode.Int64, _MenuItemMenuLevelEntryID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_MENU_LEVEL_ENTRY", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY (records, 0);
        }

        /// <summary>
        /// Lists MENU_ITEM_MENU_LEVEL_ENTRY rows for one MenuItemDefID, without a sort list.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY> Find_MENU_ITEM_MENU_LEVEL_ENTRY_List_By_MenuItemDefID (long _MenuItemDefID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemDefID", System.TypeCode.Int64, _MenuItemDefID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MENU_ITEM_MENU_LEVEL_ENTRY", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY> ();
            // No result means an empty list; the loop bound comes from the set's Rows count.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_MENU_LEVEL_ENTRY (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Single MENU_ITEM_PRICE lookup by the long MenuItemPriceID.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_PRICE Find_MENU_ITEM_PRICE_By_MenuItemPriceID (long _MenuItemPriceID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuItemPriceID", System.TypeCode.Int64, _MenuItemPriceID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_ITEM_PRICE", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_ITEM_PRICE (records, 0);
        }

        /// <summary>
        /// Reads one MENU_LEVEL row by the long MenuLevelID; that value also drives the
        /// MENU_LEVEL_ENTRY list below.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL Find_MENU_LEVEL_By_MenuLevelID (long _MenuLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuLevelID", System.TypeCode.Int64, _MenuLevelID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_LEVEL", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL (records, 0);
        }

        /// <summary>
        /// Fetches a single MENU_LEVEL_ENTRY row by the int MenuLevelEntryID. The list below keys
        /// the same table on a long MenuLevelID instead.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY Find_MENU_LEVEL_ENTRY_By_MenuLevelEntryID (int _MenuLevelEntryID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuLevelEntryID", System.TypeCode.Int32, _MenuLevelEntryID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MENU_LEVEL_ENTRY", filter);
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY (records, 0);
        }

        /// <summary>
        /// Lists MENU_LEVEL_ENTRY rows for one MenuLevelID, passed as Int64 to match the long
        /// parameter.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY> Find_MENU_LEVEL_ENTRY_List_By_MenuLevelID (long _MenuLevelID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MenuLevelID", System.TypeCode.Int64, _MenuLevelID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MENU_LEVEL_ENTRY", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY> ();
            // A null set is handled like zero rows, so the returned list is empty but never null.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MENU_LEVEL_ENTRY (records, recordIndex));
                }
            }
            return records_list;
        }

        /// <summary>
        /// Reads one MULTIMEDIA row by the int MediaID; the data list below filters MULTIMEDIA_DATA
        /// on the same column and type.
        /// </summary>
        internal Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA Find_MULTIMEDIA_By_MediaID (int _MediaID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MediaID", System.TypeCode.Int32, _MediaID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadOneRecord ("MULTIMEDIA", filter);
            // Returns null for a missing or empty result, so the row 0 read below runs only when
            // at least one row is present.
            if (records == null || records.Rows <= 0) {
                return null;
            }
            return new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA (records, 0);
        }

        /// <summary>
        /// Lists all MULTIMEDIA_DATA rows for one MediaID, in the order of the returned set.
        /// </summary>
        internal System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA_DATA> Find_MULTIMEDIA_DATA_List_By_MediaID (int _MediaID)
        {
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter ();
            filter.Add ("MediaID", System.TypeCode.Int32, _MediaID);
            Elmetor.EGatewayHandlerCommon.BinaryDataSet records = m_DbDataStore.ReadRecords ("MULTIMEDIA_DATA", filter);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA_DATA> records_list = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA_DATA> ();
            // When the store returns nothing, the empty list is returned as is.
            if (records != null) {
                for (int recordIndex = 0; recordIndex < records.Rows; recordIndex++) {
                    records_list.Add (new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MULTIMEDIA_DATA (records, recordIndex));
                }
            }
            return records_list;
        }
    }
}
