/*
 * Reads configuration and reference records from the data store and turns the raw result sets into
 * typed RawRecords objects, one read per call through the m_DbDataStore field. Each method follows
 * one of two shapes. Single-record finders build a filter, call ReadOneRecord and return null when
 * nothing comes back; list finders call ReadRecords and wrap every returned row, returning an
 * empty list rather than null. Most methods key the read by adding one typed column to a
 * DataStoreFilter. Methods taking a hierarchy id instead pass it as a separate argument with an
 * empty filter, and two of them also send an order-by column. Nothing is kept between calls, so
 * every call issues a new read.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
  public partial class DataStoreClient
  {
    /// <summary>
    /// Gathers every STORED_VALUE_CARD_DESCRIPTOR row whose StoredValueCardID column equals the
    /// argument. The list is created before the null test, so both a missing result set and an
    /// empty one give an empty list, never null, and callers can iterate without a null check.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CARD_DESCRIPTOR> Find_STORED_VALUE_CARD_DESCRIPTOR_List_By_StoredValueCardID(int _StoredValueCardID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      // The column name must match the table column exactly. Int32 is paired here with an int
      // argument, and the same pairing holds for every filter entry in this file: int goes with
      // Int32 and long goes with Int64. If a parameter's width changes, its TypeCode has to change
      // with it.
      dataStoreFilter.Add("StoredValueCardID", TypeCode.Int32, (object) _StoredValueCardID);
      // This overload gets only the table name and the filter, with no ordering list, so the code
      // sets no order for the rows it collects.
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("STORED_VALUE_CARD_DESCRIPTOR", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CARD_DESCRIPTOR> descriptorList = new List<Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CARD_DESCRIPTOR>();
      if (rec != null)
      {
        // Each index from 0 to Rows - 1 becomes one record built from the shared result set and
        // that index. For example, Rows = 3 gives objects for rows 0, 1 and 2, added in that
        // order. If Rows is 0 or less, the loop body never runs.
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          descriptorList.Add(new Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CARD_DESCRIPTOR(rec, currentRecord));
      }
      // The returned list is a new instance on every call, so a caller can change it without
      // affecting other callers.
      return descriptorList;
    }

    /// <summary>
    /// Single-record finder keyed by a 64-bit id. It returns null when there is no result set or
    /// the set has no rows; otherwise it wraps row 0 only.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CONFIG Find_STORED_VALUE_CONFIG_By_StoredValueConfigID(long _StoredValueConfigID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("StoredValueConfigID", TypeCode.Int64, (object) _StoredValueConfigID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("STORED_VALUE_CONFIG", dataStoreFilter);
      // Both tests are needed. The null test keeps the Rows read from failing on a missing set,
      // and the Rows test covers a set with no rows. With Rows = 2, only row 0 is wrapped and row
      // 1 is ignored.
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CONFIG) null;
      return new Elmetor.PosCore.DataStore.RawRecords.STORED_VALUE_CONFIG(singleRec, 0);
    }

    /// <summary>
    /// Same single-record shape as the config finder above, keyed by a 64-bit StringNumberID.
    /// Callers must handle a null return when the id is not found.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.STRING_NUMBERS Find_STRING_NUMBERS_By_StringNumberID(long _StringNumberID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("StringNumberID", TypeCode.Int64, (object) _StringNumberID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("STRING_NUMBERS", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.STRING_NUMBERS) null;
      return new Elmetor.PosCore.DataStore.RawRecords.STRING_NUMBERS(singleRec, 0);
    }

    /// <summary>
    /// Looks up one STRING_TABLE row by its 64-bit StringID and returns null when no row matches.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.STRING_TABLE Find_STRING_TABLE_By_StringID(long _StringID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("StringID", TypeCode.Int64, (object) _StringID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("STRING_TABLE", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.STRING_TABLE) null;
      return new Elmetor.PosCore.DataStore.RawRecords.STRING_TABLE(singleRec, 0);
    }

    /// <summary>
    /// List finder keyed by hierarchy. The hierarchy id goes to ReadRecords as its own argument,
    /// not as a filter column, and the filter stays empty, so the hierarchy id is the only key this
    /// method supplies.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL> Find_SUB_MENU_LEVEL_List_By_HierStrucID(long _HierStrucID)
    {
      List<string> orderByList = new List<string>();
      // The test checks the length of a nonempty literal, so it passes on every call. MenuLvlIndex
      // is always added, and the ordering list sent to the store holds exactly that one column.
      if ("MenuLvlIndex".Length > 0)
        orderByList.Add("MenuLvlIndex");
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      // This overload receives the ordering list. The loop below keeps rows in the order they come
      // back, so any ordering the store applies for MenuLvlIndex carries through to the returned
      // list.
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("SUB_MENU_LEVEL", _HierStrucID, dataStoreFilter, orderByList);
      List<Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL> subMenuLevelList = new List<Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL>();
      if (rec != null)
      {
        // Each row is wrapped in turn, so a store that returns no set or zero rows leaves the list
        // empty rather than null.
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          subMenuLevelList.Add(new Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL(rec, currentRecord));
      }
      return subMenuLevelList;
    }

    /// <summary>
    /// Reads the same SUB_MENU_LEVEL table as the list finder above, but by a single SubMenuLvlID
    /// through the filter overload, with no hierarchy id and no ordering.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL Find_SUB_MENU_LEVEL_By_SubMenuLvlID(int _SubMenuLvlID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("SubMenuLvlID", TypeCode.Int32, (object) _SubMenuLvlID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("SUB_MENU_LEVEL", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL) null;
      return new Elmetor.PosCore.DataStore.RawRecords.SUB_MENU_LEVEL(singleRec, 0);
    }

    /// <summary>
    /// Finds one SYSTEM_TEMPLATE by its 32-bit id, returning null when the id has no row.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.SYSTEM_TEMPLATE Find_SYSTEM_TEMPLATE_By_SystemTemplateID(int _SystemTemplateID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("SystemTemplateID", TypeCode.Int32, (object) _SystemTemplateID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("SYSTEM_TEMPLATE", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.SYSTEM_TEMPLATE) null;
      return new Elmetor.PosCore.DataStore.RawRecords.SYSTEM_TEMPLATE(singleRec, 0);
    }

    /// <summary>
    /// Single finder keyed by hierarchy. The id is passed as a separate argument, the filter is
    /// empty and the ordering argument is null, so no column filter and no order are given. If
    /// several rows came back, only row 0 would be used.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TAIWAN_GUI Find_TAIWAN_GUI_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      // Casting null to List<string> gives the literal a type, so the call binds to the
      // four-argument overload that takes the hierarchy id, filter and ordering list.
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TAIWAN_GUI", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TAIWAN_GUI) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TAIWAN_GUI(singleRec, 0);
    }

    /// <summary>
    /// Reads one TAX row by TaxID. The hierarchy-keyed list finder below reads the same table.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TAX Find_TAX_By_TaxID(int _TaxID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TaxID", TypeCode.Int32, (object) _TaxID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TAX", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TAX) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TAX(singleRec, 0);
    }

    /// <summary>
    /// Same shape as the SUB_MENU_LEVEL list finder: the hierarchy id is passed as an argument, the
    /// filter is empty and one ordering column is sent.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TAX> Find_TAX_List_By_HierStrucID(long _HierStrucID)
    {
      List<string> orderByList = new List<string>();
      // The literal has nonzero length, so TaxIndex is added on every call and is the only
      // ordering column sent.
      if ("TaxIndex".Length > 0)
        orderByList.Add("TaxIndex");
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      // The row order that comes back is kept by the loop, so callers see the taxes in that order.
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TAX", _HierStrucID, dataStoreFilter, orderByList);
      List<Elmetor.PosCore.DataStore.RawRecords.TAX> taxList = new List<Elmetor.PosCore.DataStore.RawRecords.TAX>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          taxList.Add(new Elmetor.PosCore.DataStore.RawRecords.TAX(rec, currentRecord));
      }
      return taxList;
    }

    /// <summary>
    /// Reads one TAX_BREAKPOINT by its 32-bit id and returns null on no match.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TAX_BREAKPOINT Find_TAX_BREAKPOINT_By_TaxBrkPtID(int _TaxBrkPtID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TaxBrkPtID", TypeCode.Int32, (object) _TaxBrkPtID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TAX_BREAKPOINT", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TAX_BREAKPOINT) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TAX_BREAKPOINT(singleRec, 0);
    }

    /// <summary>
    /// Reads the TAX_CLASS row itself. Find_TAX_CLASS_TAX_List_By_TaxClassID uses the same key and
    /// Int32 type against the TAX_CLASS_TAX table, so the two calls together give a class and its
    /// linked rows.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS Find_TAX_CLASS_By_TaxClassID(int _TaxClassID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TaxClassID", TypeCode.Int32, (object) _TaxClassID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TAX_CLASS", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS(singleRec, 0);
    }

    /// <summary>
    /// Returns all TAX_CLASS_TAX rows for one class, or an empty list when there are none.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS_TAX> Find_TAX_CLASS_TAX_List_By_TaxClassID(int _TaxClassID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TaxClassID", TypeCode.Int32, (object) _TaxClassID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TAX_CLASS_TAX", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS_TAX> taxClassTaxList = new List<Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS_TAX>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          taxClassTaxList.Add(new Elmetor.PosCore.DataStore.RawRecords.TAX_CLASS_TAX(rec, currentRecord));
      }
      return taxClassTaxList;
    }

    /// <summary>
    /// Hierarchy-keyed single finder with an empty filter and a null ordering list. The result is
    /// null when the store returns no set or no rows.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TAX_PARAMETER Find_TAX_PARAMETER_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TAX_PARAMETER", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TAX_PARAMETER) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TAX_PARAMETER(singleRec, 0);
    }

    /// <summary>
    /// TEAM_DETAIL is keyed by a long, so its filter entry uses Int64.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TEAM_DETAIL Find_TEAM_DETAIL_By_TeamDtlID(long _TeamDtlID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TeamDtlID", TypeCode.Int64, (object) _TeamDtlID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TEAM_DETAIL", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TEAM_DETAIL) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TEAM_DETAIL(singleRec, 0);
    }

    /// <summary>
    /// Reads one TENDER_MEDIA row. The six list finders that follow use this same TendMedID column
    /// and Int32 type against their own tables, so one id fetches the tender and its related rows.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA Find_TENDER_MEDIA_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TENDER_MEDIA", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA(singleRec, 0);
    }

    /// <summary>
    /// TENDER_MEDIA_DETAIL uses a separate 64-bit key, TendMedDtlID, not TendMedID, so this call
    /// cannot be made with a TENDER_MEDIA id.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_DETAIL Find_TENDER_MEDIA_DETAIL_By_TendMedDtlID(long _TendMedDtlID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedDtlID", TypeCode.Int64, (object) _TendMedDtlID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TENDER_MEDIA_DETAIL", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_DETAIL) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_DETAIL(singleRec, 0);
    }

    /// <summary>
    /// Lists TENDER_MEDIA_MAIN_MENU_LEVEL rows for one TendMedID. No ordering list is sent, so row
    /// order is not set here.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_MAIN_MENU_LEVEL> Find_TENDER_MEDIA_MAIN_MENU_LEVEL_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_MAIN_MENU_LEVEL", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_MAIN_MENU_LEVEL> menuLevelList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_MAIN_MENU_LEVEL>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          menuLevelList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_MAIN_MENU_LEVEL(rec, currentRecord));
      }
      return menuLevelList;
    }

    /// <summary>
    /// Lists the order-device rows tied to one tender, with an empty list when there are none.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC> Find_TENDER_MEDIA_ORDR_DVC_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      // Filter-only overload, so the tender id travels as a column filter rather than as the
      // hierarchy argument used elsewhere in this file.
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_ORDR_DVC", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC> tenderMediaOrdrDvcList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          tenderMediaOrdrDvcList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC(rec, currentRecord));
      }
      return tenderMediaOrdrDvcList;
    }

    /// <summary>
    /// Reads the DISABLED table on its own. The result is independent of the TENDER_MEDIA_ORDR_DVC
    /// list above, and nothing here merges the two or removes one from the other.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC_DISABLED> Find_TENDER_MEDIA_ORDR_DVC_DISABLED_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_ORDR_DVC_DISABLED", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC_DISABLED> dvcDisabledList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC_DISABLED>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          dvcDisabledList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_ORDR_DVC_DISABLED(rec, currentRecord));
      }
      return dvcDisabledList;
    }

    /// <summary>
    /// Lists TENDER_MEDIA_PREAMBLE rows for a tender. If Rows is 2, the list holds records built
    /// from rows 0 and 1.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_PREAMBLE> Find_TENDER_MEDIA_PREAMBLE_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_PREAMBLE", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_PREAMBLE> tenderMediaPreambleList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_PREAMBLE>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          tenderMediaPreambleList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_PREAMBLE(rec, currentRecord));
      }
      return tenderMediaPreambleList;
    }

    /// <summary>
    /// Same pattern for the tender's sub menu levels. Unlike
    /// Find_SUB_MENU_LEVEL_List_By_HierStrucID, no ordering column is passed.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_SUB_MENU_LEVEL> Find_TENDER_MEDIA_SUB_MENU_LEVEL_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_SUB_MENU_LEVEL", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_SUB_MENU_LEVEL> menuLevelList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_SUB_MENU_LEVEL>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          menuLevelList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_SUB_MENU_LEVEL(rec, currentRecord));
      }
      return menuLevelList;
    }

    /// <summary>
    /// Returns the tax exemption rows linked to one tender. An empty list means the read found no
    /// rows or returned no set.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_TAX_EXEMPT> Find_TENDER_MEDIA_TAX_EXEMPT_List_By_TendMedID(int _TendMedID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TendMedID", TypeCode.Int32, (object) _TendMedID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("TENDER_MEDIA_TAX_EXEMPT", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_TAX_EXEMPT> taxExemptList = new List<Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_TAX_EXEMPT>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          taxExemptList.Add(new Elmetor.PosCore.DataStore.RawRecords.TENDER_MEDIA_TAX_EXEMPT(rec, currentRecord));
      }
      return taxExemptList;
    }

    /// <summary>
    /// TEXT_DETAIL uses a 64-bit key, so the filter declares Int64.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TEXT_DETAIL Find_TEXT_DETAIL_By_TextDtlID(long _TextDtlID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TextDtlID", TypeCode.Int64, (object) _TextDtlID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TEXT_DETAIL", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TEXT_DETAIL) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TEXT_DETAIL(singleRec, 0);
    }

    /// <summary>
    /// Reads one TIME_PERIOD by a 32-bit id, returning null when no row is found.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TIME_PERIOD Find_TIME_PERIOD_By_TimePeriodID(int _TimePeriodID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TimePeriodID", TypeCode.Int32, (object) _TimePeriodID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TIME_PERIOD", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TIME_PERIOD) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TIME_PERIOD(singleRec, 0);
    }

    /// <summary>
    /// The TzIndex argument is a long, so it is filtered as Int64. A caller holding an int index
    /// gets an implicit widening at the call.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TIME_ZONE Find_TIME_ZONE_By_TzIndex(long _TzIndex)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TzIndex", TypeCode.Int64, (object) _TzIndex);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TIME_ZONE", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TIME_ZONE) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TIME_ZONE(singleRec, 0);
    }

    /// <summary>
    /// Reads one TIMECARD by its 64-bit id, returning null on no match.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TIMECARD Find_TIMECARD_By_TimecardID(long _TimecardID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("TimecardID", TypeCode.Int64, (object) _TimecardID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TIMECARD", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TIMECARD) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TIMECARD(singleRec, 0);
    }

    /// <summary>
    /// Hierarchy-keyed single finder. Passing the id as an argument with an empty filter means no
    /// TIMECLOCK_PARAMETER column is named in this code.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TIMECLOCK_PARAMETER Find_TIMECLOCK_PARAMETER_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TIMECLOCK_PARAMETER", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TIMECLOCK_PARAMETER) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TIMECLOCK_PARAMETER(singleRec, 0);
    }

    /// <summary>
    /// Same hierarchy shape for TMS_PARAMETER: empty filter, null ordering and row 0 only.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.TMS_PARAMETER Find_TMS_PARAMETER_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("TMS_PARAMETER", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.TMS_PARAMETER) null;
      return new Elmetor.PosCore.DataStore.RawRecords.TMS_PARAMETER(singleRec, 0);
    }

    /// <summary>
    /// Returns the USER_EXPERIENCE_ASSIGNMENT row for a hierarchy id, or null when none is
    /// returned.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.USER_EXPERIENCE_ASSIGNMENT Find_USER_EXPERIENCE_ASSIGNMENT_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("USER_EXPERIENCE_ASSIGNMENT", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.USER_EXPERIENCE_ASSIGNMENT) null;
      return new Elmetor.PosCore.DataStore.RawRecords.USER_EXPERIENCE_ASSIGNMENT(singleRec, 0);
    }

    /// <summary>
    /// Reads V_HIERARCHY through the same hierarchy overload, so the id given here is the one the
    /// other hierarchy-keyed finders receive.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.V_HIERARCHY Find_V_HIERARCHY_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("V_HIERARCHY", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.V_HIERARCHY) null;
      return new Elmetor.PosCore.DataStore.RawRecords.V_HIERARCHY(singleRec, 0);
    }

    /// <summary>
    /// Reads one VOID_REASON by its 32-bit id and returns null when the id has no row.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.VOID_REASON Find_VOID_REASON_By_VoidReasonID(int _VoidReasonID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("VoidReasonID", TypeCode.Int32, (object) _VoidReasonID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("VOID_REASON", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.VOID_REASON) null;
      return new Elmetor.PosCore.DataStore.RawRecords.VOID_REASON(singleRec, 0);
    }

    /// <summary>
    /// Reads the WORKSTATION row. Its WorkstationID also keys the three workstation list finders
    /// below, each against its own table.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.WORKSTATION Find_WORKSTATION_By_WorkstationID(int _WorkstationID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WorkstationID", TypeCode.Int32, (object) _WorkstationID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("WORKSTATION", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.WORKSTATION) null;
      return new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION(singleRec, 0);
    }

    /// <summary>
    /// WORKSTATION_DEVICE can be read two ways: by its own WorkstationDeviceID here, or all devices
    /// for a workstation in the next method.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE Find_WORKSTATION_DEVICE_By_WorkstationDeviceID(int _WorkstationDeviceID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WorkstationDeviceID", TypeCode.Int32, (object) _WorkstationDeviceID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("WORKSTATION_DEVICE", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE) null;
      return new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE(singleRec, 0);
    }

    /// <summary>
    /// Filters WORKSTATION_DEVICE on WorkstationID and wraps every returned row. A workstation with
    /// no devices gives an empty list.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE> Find_WORKSTATION_DEVICE_List_By_WorkstationID(int _WorkstationID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WorkstationID", TypeCode.Int32, (object) _WorkstationID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("WORKSTATION_DEVICE", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE> workstationDeviceList = new List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          workstationDeviceList.Add(new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_DEVICE(rec, currentRecord));
      }
      return workstationDeviceList;
    }

    /// <summary>
    /// Lists the order devices assigned to a workstation, using the same Int32 WorkstationID filter
    /// as the device and printer lists.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE> Find_WORKSTATION_ORDER_DEVICE_List_By_WorkstationID(int _WorkstationID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WorkstationID", TypeCode.Int32, (object) _WorkstationID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("WORKSTATION_ORDER_DEVICE", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE> orderDeviceList = new List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          orderDeviceList.Add(new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE(rec, currentRecord));
      }
      return orderDeviceList;
    }

    /// <summary>
    /// Hierarchy-keyed single finder for workstation parameters, with an empty filter and null
    /// ordering. The result is null when nothing is returned.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PARAMETER Find_WORKSTATION_PARAMETER_By_HierStrucID(long _HierStrucID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("WORKSTATION_PARAMETER", _HierStrucID, dataStoreFilter, (List<string>) null);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PARAMETER) null;
      return new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PARAMETER(singleRec, 0);
    }

    /// <summary>
    /// Reads one printer by WkstaPrtID. The list finder below reads the same table by WorkstationID
    /// instead.
    /// </summary>
    internal Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER Find_WORKSTATION_PRINTER_By_WkstaPrtID(int _WkstaPrtID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WkstaPrtID", TypeCode.Int32, (object) _WkstaPrtID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet singleRec = this.m_DbDataStore.ReadOneRecord("WORKSTATION_PRINTER", dataStoreFilter);
      if (singleRec == null || singleRec.Rows <= 0)
        return (Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER) null;
      return new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER(singleRec, 0);
    }

    /// <summary>
    /// Returns every WORKSTATION_PRINTER row for a workstation, in the order returned, since no
    /// ordering list is passed.
    /// </summary>
    internal List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER> Find_WORKSTATION_PRINTER_List_By_WorkstationID(int _WorkstationID)
    {
      Elmetor.DataStore.DataStoreFilter dataStoreFilter = new Elmetor.DataStore.DataStoreFilter();
      dataStoreFilter.Add("WorkstationID", TypeCode.Int32, (object) _WorkstationID);
      Elmetor.EGatewayHandlerCommon.BinaryDataSet rec = this.m_DbDataStore.ReadRecords("WORKSTATION_PRINTER", dataStoreFilter);
      List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER> workstationPrinterList = new List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER>();
      if (rec != null)
      {
        for (int currentRecord = 0; currentRecord < rec.Rows; ++currentRecord)
          workstationPrinterList.Add(new Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER(rec, currentRecord));
      }
      return workstationPrinterList;
    }
  }
}
