/*
 * Declares delegate types that each take an int revCtrID and return a list of one DbRecords record
 * kind. Two of them also take a typed DbRecords.DbKey value alongside revCtrID. The using aliases
 * shorten the long DbRecords type names used in these signatures.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime;
using Elmetor.PosCore.DataStore;
using Elmetor.TTLPost.DataStore;
using EGateway.Processors;
using ActiveKdsTheme = Elmetor.PosCore.DataStore.DbRecords.DbActiveKdsTheme;
using DbKeyActiveKdsThemeID = Elmetor.PosCore.DataStore.DbRecords.DbKey.ActiveKdsThemeID;
using AlphaNumericKeyboard = Elmetor.PosCore.DataStore.DbRecords.DbAlphaNumericKeyboard;
using Barcode = Elmetor.PosCore.DataStore.DbRecords.DbBarcode;
using Cashier = Elmetor.PosCore.DataStore.DbRecords.DbCashier;
using Employee = Elmetor.PosCore.DataStore.DbRecords.DbEmployee;
using CmAccount = Elmetor.PosCore.DataStore.DbRecords.DbCmAccount;
using CmCashCountThreshold = Elmetor.PosCore.DataStore.DbRecords.DbCmCashCountThreshold;
using CmCashCountThresholdClass = Elmetor.PosCore.DataStore.DbRecords.DbCmCashCountThresholdClass;
using CmCashPullThreshold = Elmetor.PosCore.DataStore.DbRecords.DbCmCashPullThreshold;
using CmCashPullThresholdLevel = Elmetor.PosCore.DataStore.DbRecords.DbCmCashPullThresholdLevel;
using CmItem = Elmetor.PosCore.DataStore.DbRecords.DbCmItem;
using CmItemBehavior = Elmetor.PosCore.DataStore.DbRecords.DbCmItemBehavior;
using CmItemItem = Elmetor.PosCore.DataStore.DbRecords.DbCmItemItem;
using CmParLevel = Elmetor.PosCore.DataStore.DbRecords.DbCmParLevel;
using CmParLevelItem = Elmetor.PosCore.DataStore.DbRecords.DbCmParLevelItem;
using CmReceptacle = Elmetor.PosCore.DataStore.DbRecords.DbCmReceptacle;
using CmReceptacleTemplate = Elmetor.PosCore.DataStore.DbRecords.DbCmReceptacleTemplate;
using CmTemplateClass = Elmetor.PosCore.DataStore.DbRecords.DbCmTemplateClass;
using CmVendor = Elmetor.PosCore.DataStore.DbRecords.DbCmVendor;
using ComboGroupMenuItemPrice = Elmetor.PosCore.DataStore.DbRecords.DbComboGroupMenuItemPrice;
using ComboGroupMenuItem = Elmetor.PosCore.DataStore.DbRecords.DbComboGroupMenuItem;
using ComboGroup = Elmetor.PosCore.DataStore.DbRecords.DbComboGroup;
using MenuItemMaster = Elmetor.PosCore.DataStore.DbRecords.DbMenuItemMaster;






namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Every delegate here takes revCtrID as its first parameter, so any method with the same
    /// parameter list and return type can be bound to it as a method group.
    /// </summary>
    public delegate List<AlphaNumericKeyboard> ReadAllAlphaNumericKeyboardsInterceptor(int revCtrID);
    public delegate List<Barcode> ReadAllBarcodesInterceptor(int revCtrID);
    /// <summary>
    /// Besides revCtrID this one takes a CmCashCountThresholdID key, yet it still returns a list
    /// rather than a single record.
    /// </summary>
    public delegate List<CmCashCountThreshold> ReadAllCmCashCountThresholdsInterceptor(int revCtrID, DbRecords.DbKey.CmCashCountThresholdID cmCashCountThresholdId);
    public delegate List<CmCashPullThreshold> ReadAllCmCashPullThresholdsInterceptor(int revCtrID);
    public delegate List<CmItemBehavior> ReadAllCmItemBehaviorsInterceptor(int revCtrID);
    /// <summary>
    /// Pairs revCtrID with a CmItemID, and its returned list holds CmItemItem records.
    /// </summary>
    public delegate List<CmItemItem> ReadAllCmItemUnitsByItemInterceptor(int revCtrID, DbRecords.DbKey.CmItemID cmItemId);
    public delegate List<CmItem> ReadAllCmItemsInterceptor(int revCtrID);
    /// <summary>
    /// The three combo group delegates share the same parameter shape, but delegate types are
    /// distinct even with identical signatures, so an instance of one cannot be passed where
    /// another is expected without wrapping it.
    /// </summary>
    public delegate List<ComboGroupMenuItemPrice> ReadAllComboGroupMenuItemPricesInterceptor(int revCtrID);
    public delegate List<ComboGroupMenuItem> ReadAllComboGroupMenuItemsInterceptor(int revCtrID);
    public delegate List<ComboGroup> ReadAllComboGroupsInterceptor(int revCtrID);


}
