/*
 * Looks up configuration records by one key column and turns the raw rows into typed record
 * objects. Each method builds a fresh DataStoreFilter holding a column name, an explicit TypeCode
 * and the key value. It passes that filter and a table name to the shared m_DbDataStore, then
 * wraps the returned BinaryDataSet by giving the dataset and a row index to the record type's
 * constructor. Single-record lookups use ReadOneRecord and return null when nothing comes back;
 * list lookups use ReadRecords and return an empty list rather than null. The main menu level list
 * is the exception: it passes its hierarchy key and a sort column to a different ReadRecords
 * overload with an empty filter.
 */
using System;
using System.Collections.Generic;

using Elmetor;
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore
{
  public partial class DataStoreClient
  {
    #region Gerated Getters

    /// <summary>
    /// Fetches one bump bar style row by its key. The TypeCode is given explicitly, so it has to be
    /// changed together with the parameter type if the key width ever changes.
    /// </summary>
    internal KDS_BUMPBAR_STYLE Find_KDS_BUMPBAR_STYLE_By_KdsBumpbarStyleID(long _KdsBumpbarStyleID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsBumpbarStyleID", TypeCode.Int64, _KdsBumpbarStyleID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_BUMPBAR_STYLE", dFilter);
      // A null dataset and a dataset with no rows both mean no match and become null, so callers
      // need only one null check. For example, Rows = 0 returns null, while Rows = 1 wraps row 0.
      if (null == dataRows || dataRows.Rows <= 0) return null;
      // Only row index 0 is wrapped; any further rows in the dataset are ignored by this method.
      return new KDS_BUMPBAR_STYLE(dataRows, 0);
    }
    internal KDS_CLIENT Find_KDS_CLIENT_By_KdsClientID(long _KdsClientID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsClientID", TypeCode.Int64, _KdsClientID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_CLIENT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_CLIENT(dataRows, 0);
    }
    /// <summary>
    /// Same single-row pattern, keyed on the production item ID. An unknown ID yields null rather
    /// than a record, so callers must check before use.
    /// </summary>
    internal KDS_CLIENT_PRODUCTION_ITEM Find_KDS_CLIENT_PRODUCTION_ITEM_By_KdsClientProdItemID(long _KdsClientProdItemID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsClientProdItemID", TypeCode.Int64, _KdsClientProdItemID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_CLIENT_PRODUCTION_ITEM", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_CLIENT_PRODUCTION_ITEM(dataRows, 0);
    }
    internal KDS_CONTROLLER Find_KDS_CONTROLLER_By_KdsControllerID(long _KdsControllerID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsControllerID", TypeCode.Int64, _KdsControllerID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_CONTROLLER", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_CONTROLLER(dataRows, 0);
    }
    internal KDS_HIGHLIGHT_SCHEME Find_KDS_HIGHLIGHT_SCHEME_By_KdsHighlightSchemeID(long _KdsHighlightSchemeID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsHighlightSchemeID", TypeCode.Int64, _KdsHighlightSchemeID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_HIGHLIGHT_SCHEME", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_HIGHLIGHT_SCHEME(dataRows, 0);
    }
    /// <summary>
    /// Looks up one layout element by its own ID, while the list method below reads the same table
    /// by the owning style's key.
    /// </summary>
    internal KDS_LAYOUT_ELEMENT Find_KDS_LAYOUT_ELEMENT_By_KdsLayoutElementID(long _KdsLayoutElementID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsLayoutElementID", TypeCode.Int64, _KdsLayoutElementID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_LAYOUT_ELEMENT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_LAYOUT_ELEMENT(dataRows, 0);
    }
    /// <summary>
    /// Returns every layout element whose KdsLayoutStyleID equals the argument, so it pairs with
    /// the style lookup further down that uses the same key.
    /// </summary>
    internal List<KDS_LAYOUT_ELEMENT> Find_KDS_LAYOUT_ELEMENT_List_By_KdsLayoutStyleID(long _KdsLayoutStyleID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsLayoutStyleID", TypeCode.Int64, _KdsLayoutStyleID);
      // ReadRecords is used instead of ReadOneRecord, so every matching row is returned, not just
      // the first.
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("KDS_LAYOUT_ELEMENT", dFilter);
      // The list is created before the null check, so callers always get a usable list and can
      // iterate it without testing for null.
      List<KDS_LAYOUT_ELEMENT> rows = new List<KDS_LAYOUT_ELEMENT>();
      if (null != dataRows)
      {
        // Each row index gets its own wrapper over the shared dataset. For example, Rows = 3 adds
        // objects built from indices 0, 1 and 2, in dataset order; Rows = 0 leaves the list empty.
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new KDS_LAYOUT_ELEMENT(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Fetches the style record for the same key that the element list above filters on.
    /// </summary>
    internal KDS_LAYOUT_STYLE Find_KDS_LAYOUT_STYLE_By_KdsLayoutStyleID(long _KdsLayoutStyleID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsLayoutStyleID", TypeCode.Int64, _KdsLayoutStyleID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_LAYOUT_STYLE", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_LAYOUT_STYLE(dataRows, 0);
    }
    /// <summary>
    /// Collects the linked device rows that share one order device parameters key; the
    /// single-record lookup for that parameters row appears below and takes the same value.
    /// </summary>
    internal List<KDS_LINKED_ORDER_DEVICES> Find_KDS_LINKED_ORDER_DEVICES_List_By_KdsOrderDeviceParamsID(long _KdsOrderDeviceParamsID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsOrderDeviceParamsID", TypeCode.Int64, _KdsOrderDeviceParamsID);
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("KDS_LINKED_ORDER_DEVICES", dFilter);
      List<KDS_LINKED_ORDER_DEVICES> rows = new List<KDS_LINKED_ORDER_DEVICES>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new KDS_LINKED_ORDER_DEVICES(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Finds one linked device row by its own key rather than by the parameters key used in the
    /// list method above.
    /// </summary>
    internal KDS_LINKED_ORDER_DEVICES Find_KDS_LINKED_ORDER_DEVICES_By_KdsLinkedOrderDeviceId(long _KdsLinkedOrderDeviceId)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsLinkedOrderDeviceId", TypeCode.Int64, _KdsLinkedOrderDeviceId);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_LINKED_ORDER_DEVICES", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_LINKED_ORDER_DEVICES(dataRows, 0);
    }
    /// <summary>
    /// Reads the parameters row whose KdsOrderDeviceParamsID is also the filter key for the linked
    /// device list, so both can be loaded from one ID.
    /// </summary>
    internal KDS_ORDER_DEVICE_PARAMETERS Find_KDS_ORDER_DEVICE_PARAMETERS_By_KdsOrderDeviceParamsID(long _KdsOrderDeviceParamsID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsOrderDeviceParamsID", TypeCode.Int64, _KdsOrderDeviceParamsID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_ORDER_DEVICE_PARAMETERS", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_ORDER_DEVICE_PARAMETERS(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on the KDS_RVCHIER table by KdsRvcID, following the same null-on-no-row
    /// rule.
    /// </summary>
    internal KDS_RVCHIER Find_KDS_RVCHIER_By_KdsRvcID(long _KdsRvcID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsRvcID", TypeCode.Int64, _KdsRvcID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_RVCHIER", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_RVCHIER(dataRows, 0);
    }
    /// <summary>
    /// Loads one theme by ID. The theme link tables that follow are each read by their own row key,
    /// not by the theme ID.
    /// </summary>
    internal KDS_THEME Find_KDS_THEME_By_KdsThemeID(long _KdsThemeID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemeID", TypeCode.Int64, _KdsThemeID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME(dataRows, 0);
    }
    /// <summary>
    /// Reads one theme-to-client link row by its own key; returns null when the key is absent.
    /// </summary>
    internal KDS_THEME_KDS_CLIENT Find_KDS_THEME_KDS_CLIENT_By_KdsThemeKdsClientID(long _KdsThemeKdsClientID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemeKdsClientID", TypeCode.Int64, _KdsThemeKdsClientID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME_KDS_CLIENT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME_KDS_CLIENT(dataRows, 0);
    }
    internal KDS_THEME_ORDER_DEVICE Find_KDS_THEME_ORDER_DEVICE_By_KdsThemeOrderDeviceID(long _KdsThemeOrderDeviceID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemeOrderDeviceID", TypeCode.Int64, _KdsThemeOrderDeviceID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME_ORDER_DEVICE", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME_ORDER_DEVICE(dataRows, 0);
    }
    /// <summary>
    /// Reads one theme-to-order-type link row by its own key.
    /// </summary>
    internal KDS_THEME_ORDER_TYPE Find_KDS_THEME_ORDER_TYPE_By_KdsThemeOrderTypeID(long _KdsThemeOrderTypeID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemeOrderTypeID", TypeCode.Int64, _KdsThemeOrderTypeID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME_ORDER_TYPE", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME_ORDER_TYPE(dataRows, 0);
    }
    internal KDS_THEME_PERIOD Find_KDS_THEME_PERIOD_By_KdsThemePeriodID(long _KdsThemePeriodID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemePeriodID", TypeCode.Int64, _KdsThemePeriodID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME_PERIOD", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME_PERIOD(dataRows, 0);
    }
    /// <summary>
    /// Reads one theme link row for the KDS_THEME_WS_ORDER_DEVICE table, using the same single-row
    /// rules as the other link lookups.
    /// </summary>
    internal KDS_THEME_WS_ORDER_DEVICE Find_KDS_THEME_WS_ORDER_DEVICE_By_KdsThemeWsOrderDeviceID(long _KdsThemeWsOrderDeviceID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsThemeWsOrderDeviceID", TypeCode.Int64, _KdsThemeWsOrderDeviceID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_THEME_WS_ORDER_DEVICE", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_THEME_WS_ORDER_DEVICE(dataRows, 0);
    }
    /// <summary>
    /// Fetches one toolbar button by its own ID; the list method below groups buttons by toolbar
    /// style instead.
    /// </summary>
    internal KDS_TOOLBAR_BUTTON Find_KDS_TOOLBAR_BUTTON_By_KdsToolbarButtonID(long _KdsToolbarButtonID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsToolbarButtonID", TypeCode.Int64, _KdsToolbarButtonID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_TOOLBAR_BUTTON", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_TOOLBAR_BUTTON(dataRows, 0);
    }
    /// <summary>
    /// Gathers all buttons whose KdsToolbarStyleID matches. The result is empty, not null, when the
    /// style has no buttons or the store returns no dataset.
    /// </summary>
    internal List<KDS_TOOLBAR_BUTTON> Find_KDS_TOOLBAR_BUTTON_List_By_KdsToolbarStyleID(long _KdsToolbarStyleID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsToolbarStyleID", TypeCode.Int64, _KdsToolbarStyleID);
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("KDS_TOOLBAR_BUTTON", dFilter);
      List<KDS_TOOLBAR_BUTTON> rows = new List<KDS_TOOLBAR_BUTTON>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new KDS_TOOLBAR_BUTTON(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Loads the toolbar style row for the same key that the button list filters on.
    /// </summary>
    internal KDS_TOOLBAR_STYLE Find_KDS_TOOLBAR_STYLE_By_KdsToolbarStyleID(long _KdsToolbarStyleID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("KdsToolbarStyleID", TypeCode.Int64, _KdsToolbarStyleID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("KDS_TOOLBAR_STYLE", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new KDS_TOOLBAR_STYLE(dataRows, 0);
    }
    /// <summary>
    /// From here several keys are Int32, and the filter uses TypeCode.Int32 to match the parameter
    /// type.
    /// </summary>
    internal LANGUAGE_INFORMATION Find_LANGUAGE_INFORMATION_By_LangID(Int32 _LangID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LangID", TypeCode.Int32, _LangID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("LANGUAGE_INFORMATION", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new LANGUAGE_INFORMATION(dataRows, 0);
    }
    /// <summary>
    /// Gathers every text row for one language ID; the same LangID also finds the
    /// LANGUAGE_INFORMATION row above.
    /// </summary>
    internal List<LANGUAGE_INFORMATION_TEXT> Find_LANGUAGE_INFORMATION_TEXT_List_By_LangID(Int32 _LangID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LangID", TypeCode.Int32, _LangID);
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("LANGUAGE_INFORMATION_TEXT", dFilter);
      List<LANGUAGE_INFORMATION_TEXT> rows = new List<LANGUAGE_INFORMATION_TEXT>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new LANGUAGE_INFORMATION_TEXT(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Fetches one language text row by its own ID instead of by language.
    /// </summary>
    internal LANGUAGE_INFORMATION_TEXT Find_LANGUAGE_INFORMATION_TEXT_By_LanguageInformationTextID(Int32 _LanguageInformationTextID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LanguageInformationTextID", TypeCode.Int32, _LanguageInformationTextID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("LANGUAGE_INFORMATION_TEXT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new LANGUAGE_INFORMATION_TEXT(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on LANGUAGE_PROPERTY with an Int32 key.
    /// </summary>
    internal LANGUAGE_PROPERTY Find_LANGUAGE_PROPERTY_By_LangPropertyID(Int32 _LangPropertyID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LangPropertyID", TypeCode.Int32, _LangPropertyID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("LANGUAGE_PROPERTY", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new LANGUAGE_PROPERTY(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on LOCALE_INFORMATION with an Int32 key.
    /// </summary>
    internal LOCALE_INFORMATION Find_LOCALE_INFORMATION_By_LocaleInfoID(Int32 _LocaleInfoID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LocaleInfoID", TypeCode.Int32, _LocaleInfoID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("LOCALE_INFORMATION", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new LOCALE_INFORMATION(dataRows, 0);
    }
    /// <summary>
    /// This key is back to Int64, so the filter switches to TypeCode.Int64.
    /// </summary>
    internal LOYALTY_CONFIG Find_LOYALTY_CONFIG_By_LoyaltyConfigID(long _LoyaltyConfigID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("LoyaltyConfigID", TypeCode.Int64, _LoyaltyConfigID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("LOYALTY_CONFIG", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new LOYALTY_CONFIG(dataRows, 0);
    }
    /// <summary>
    /// Loads one macro by ID; its steps are read separately by the list method that follows, using
    /// the same MacroID.
    /// </summary>
    internal MACRO Find_MACRO_By_MacroID(Int32 _MacroID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MacroID", TypeCode.Int32, _MacroID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MACRO", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MACRO(dataRows, 0);
    }
    /// <summary>
    /// Returns all step rows for one macro. No sort column is passed, so the list keeps whatever
    /// row order the dataset has.
    /// </summary>
    internal List<MACRO_STEP> Find_MACRO_STEP_List_By_MacroID(Int32 _MacroID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MacroID", TypeCode.Int32, _MacroID);
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("MACRO_STEP", dFilter);
      List<MACRO_STEP> rows = new List<MACRO_STEP>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new MACRO_STEP(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Reads main menu levels for one hierarchy key through a ReadRecords overload that also takes
    /// a sort list. The key travels as its own argument instead of inside the filter.
    /// </summary>
    internal List<MAIN_MENU_LEVEL> Find_MAIN_MENU_LEVEL_List_By_HierStrucID(long _HierStrucID)
    {
      // The sort list holds column names; here it ends up with MenuLvlIndex as its only entry.
      List<string> sortOrder = new List<string>();
      if ("MenuLvlIndex".Length > 0) sortOrder.Add("MenuLvlIndex");
      if (("").Length > 0) sortOrder.Add("");
      // The filter stays empty; the hierarchy key passed beside it on the next line is the only
      // narrowing value given.
      DataStoreFilter dFilter = new DataStoreFilter();
      // The table name, hierarchy key, empty filter and sort list are passed together, and the
      // returned rows are wrapped in dataset order.
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("MAIN_MENU_LEVEL", _HierStrucID, dFilter, sortOrder);
      List<MAIN_MENU_LEVEL> rows = new List<MAIN_MENU_LEVEL>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new MAIN_MENU_LEVEL(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Fetches one menu level by its Int32 level ID, unlike the list above, which is keyed by a
    /// long hierarchy ID.
    /// </summary>
    internal MAIN_MENU_LEVEL Find_MAIN_MENU_LEVEL_By_MainMenuLvlID(Int32 _MainMenuLvlID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MainMenuLvlID", TypeCode.Int32, _MainMenuLvlID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MAIN_MENU_LEVEL", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MAIN_MENU_LEVEL(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on MAJOR_GROUP by its Int32 key.
    /// </summary>
    internal MAJOR_GROUP Find_MAJOR_GROUP_By_MajGrpID(Int32 _MajGrpID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MajGrpID", TypeCode.Int32, _MajGrpID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MAJOR_GROUP", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MAJOR_GROUP(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on MENU_ITEM_CLASS by its Int32 key.
    /// </summary>
    internal MENU_ITEM_CLASS Find_MENU_ITEM_CLASS_By_MenuItemClassID(Int32 _MenuItemClassID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemClassID", TypeCode.Int32, _MenuItemClassID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_CLASS", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_CLASS(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on MENU_ITEM_COMPONENT by its Int64 key.
    /// </summary>
    internal MENU_ITEM_COMPONENT Find_MENU_ITEM_COMPONENT_By_MenuItemComponentID(long _MenuItemComponentID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemComponentID", TypeCode.Int64, _MenuItemComponentID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_COMPONENT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_COMPONENT(dataRows, 0);
    }
    /// <summary>
    /// Fetches one default condiment row by its own ID; the list method below reads the same table
    /// by menu item definition.
    /// </summary>
    internal MENU_ITEM_DEFAULT_CONDIMENT Find_MENU_ITEM_DEFAULT_CONDIMENT_By_MenuItemDefaultCondID(long _MenuItemDefaultCondID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemDefaultCondID", TypeCode.Int64, _MenuItemDefaultCondID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_DEFAULT_CONDIMENT", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_DEFAULT_CONDIMENT(dataRows, 0);
    }
    /// <summary>
    /// Returns all default condiment rows for one menu item definition, which can be loaded with
    /// the same MenuItemDefID by the next method.
    /// </summary>
    internal List<MENU_ITEM_DEFAULT_CONDIMENT> Find_MENU_ITEM_DEFAULT_CONDIMENT_List_By_MenuItemDefID(long _MenuItemDefID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemDefID", TypeCode.Int64, _MenuItemDefID);
      BinaryDataSet dataRows = m_DbDataStore.ReadRecords("MENU_ITEM_DEFAULT_CONDIMENT", dFilter);
      List<MENU_ITEM_DEFAULT_CONDIMENT> rows = new List<MENU_ITEM_DEFAULT_CONDIMENT>();
      if (null != dataRows)
      {
        for (int idx = 0; idx < dataRows.Rows; ++idx) rows.Add(new MENU_ITEM_DEFAULT_CONDIMENT(dataRows, idx));
      }
      return rows;
    }
    /// <summary>
    /// Loads the definition row whose key also filters the default condiment list above.
    /// </summary>
    internal MENU_ITEM_DEFINITION Find_MENU_ITEM_DEFINITION_By_MenuItemDefID(long _MenuItemDefID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemDefID", TypeCode.Int64, _MenuItemDefID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_DEFINITION", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_DEFINITION(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on MENU_ITEM_DETAIL by its Int64 key.
    /// </summary>
    internal MENU_ITEM_DETAIL Find_MENU_ITEM_DETAIL_By_MenuItemDtlID(long _MenuItemDtlID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemDtlID", TypeCode.Int64, _MenuItemDtlID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_DETAIL", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_DETAIL(dataRows, 0);
    }
    /// <summary>
    /// Single-row lookup on MENU_ITEM_GROUP by an Int32 key; returns null when no row matches.
    /// </summary>
    internal MENU_ITEM_GROUP Find_MENU_ITEM_GROUP_By_MenuItemGroupID(Int32 _MenuItemGroupID)
    {
      DataStoreFilter dFilter = new DataStoreFilter();
      dFilter.Add("MenuItemGroupID", TypeCode.Int32, _MenuItemGroupID);
      BinaryDataSet dataRows = m_DbDataStore.ReadOneRecord("MENU_ITEM_GROUP", dFilter);
      if (null == dataRows || dataRows.Rows <= 0) return null;
      return new MENU_ITEM_GROUP(dataRows, 0);
    }
    #endregion
  }
}
