/*
 * Declares delegate types that fix the shape of record reads in the data store, one type for each
 * lookup of configuration records such as countsheets, currencies, discounts, employees, KDS
 * objects, menu items, pages and printers. Each type takes the lookup arguments and returns either
 * one DbRecords record or a List of them. The arguments are a revCtrID where the read is scoped by
 * it, a key typed in DbRecords.DbKey, an object number, an index, a string, or nothing. Nothing
 * here holds state or fixes a call order; what happens on a call depends entirely on the method
 * bound to an instance of each type.
 */
using System;
using System.Collections.Generic;
 
namespace Elmetor.PosCore.DataStore
{
	#region delegates
	/// <summary>
	/// ByNum types take a plain Int32 objectNumber, while ByID types take a typed key. Pairs such
	/// as this one and the group pair below return the same record type, so either route reaches
	/// the same kind of record. Whether that is the same record instance depends on the bound
	/// method.
	/// </summary>
	public delegate DbRecords.DbCountsheet ReadCountsheetByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	/// <summary>
	/// The key is a DbRecords.DbKey type, not a plain integer. A method bound to this delegate must
	/// declare its second parameter as that key type.
	/// </summary>
	public delegate DbRecords.DbCountsheetGroup ReadCountsheetGroupByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupID);
	public delegate DbRecords.DbCountsheetGroup ReadCountsheetGroupByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	/// <summary>
	/// Items are looked up by the owning group's key and come back as a List. Together with the
	/// page and group reads around it, the signatures allow walking from a countsheet to its pages,
	/// to their groups, and then to their items.
	/// </summary>
	public delegate List<DbRecords.DbCountsheetGroupItems> ReadCountsheetGroupItemsInterceptor ( Int32 revCtrID, DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupId);
	public delegate List<DbRecords.DbCountsheetGroup> ReadCountsheetGroupsByPageIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageId);
	/// <summary>
	/// This read takes the countsheet as a raw Int64. The pages read below takes it as
	/// DbKey.CmCountSheetID, so a caller going down both routes holds the same countsheet in two
	/// forms.
	/// </summary>
	public delegate List<DbRecords.DbCountsheetGroup> ReadCountsheetGroupsInterceptor ( Int32 revCtrID, Int64 cmCountsheetId);
	public delegate DbRecords.DbCountsheetPage ReadCountsheetPageByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageID);
	public delegate DbRecords.DbCountsheetPage ReadCountsheetPageByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate List<DbRecords.DbCountsheetPage> ReadCountsheetPagesByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.CmCountSheetID cmCountsheetId);
	/// <summary>
	/// There is no revCtrID parameter. A bound method receives only the key and cannot tell which
	/// revenue center the caller is working in unless it captures that elsewhere.
	/// </summary>
	public delegate DbRecords.DbCreditDriverInstance ReadCreditDriverInstanceByIDInterceptor ( DbRecords.DbKey.CredDrvInstID credDrvInstID);
	public delegate DbRecords.DbCurrency ReadCurrencyByIDInterceptor ( DbRecords.DbKey.CurrencyID currencyID);
	/// <summary>
	/// The currency ByNum read is scoped by revCtrID. The currency conversion ByNumber read on the
	/// next line takes only the object number.
	/// </summary>
	public delegate DbRecords.DbCurrency ReadCurrencyByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbCurrencyConversion ReadCurrencyConversionByNumberInterceptor ( Int32 objectNumber);
	/// <summary>
	/// This type and the next one have identical signatures but are distinct delegate types. One
	/// method can be bound to either, but an instance of one cannot be assigned to a variable of
	/// the other without wrapping it, for example `new B(a)` or `x =&gt; a(x)`.
	/// </summary>
	public delegate List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByCurrencyIDInterceptor ( DbRecords.DbKey.CurrencyID currencyID);
	public delegate List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByDestCurrencyIDInterceptor ( DbRecords.DbKey.CurrencyID destCurrencyID);
	/// <summary>
	/// A currency instance can be reached three ways: by its currency's key, by its own CurrInstID,
	/// or by an Int32 index. All three return the same record type.
	/// </summary>
	public delegate DbRecords.DbCurrencyInstance ReadCurrencyInstanceByCurrencyIDInterceptor ( DbRecords.DbKey.CurrencyID currid);
	public delegate DbRecords.DbCurrencyInstance ReadCurrencyInstanceByIDInterceptor ( DbRecords.DbKey.CurrInstID currInstID);
	public delegate DbRecords.DbCurrencyInstance ReadCurrencyInstanceByIndexInterceptor ( Int32 currInstIndex);
	/// <summary>
	/// This type has no parameters, so a bound method must decide for itself which parameters
	/// record to return. Typically it does so from an instance or lambda's captured state.
	/// </summary>
	public delegate DbRecords.DbCurrencyParameters ReadCurrencyParameterInterceptor ( );
	public delegate DbRecords.DbCustomReport ReadCustomReportByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	/// <summary>
	/// The revCtrID is the only input, and one DbRvcDTOParameter comes back for it.
	/// </summary>
	public delegate DbRecords.DbRvcDTOParameter ReadDTOParameterInterceptor ( Int32 revCtrID);
	public delegate DbRecords.DbDTOQuotingRule ReadDTOQuotingRuleByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.QuotingRuleID quotingRuleID);
	public delegate DbRecords.DbDTOQuotingRule ReadDTOQuotingRuleByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbDiningTable ReadDiningTableByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.DiningTableID diningTableID);
	public delegate DbRecords.DbDiningTable ReadDiningTableByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbDiningTableClass ReadDiningTableClassByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbDiningTableStatusDefSet ReadDiningTableStatusDefSetByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbDiscount ReadDiscountByIDInterceptor ( DbRecords.DbKey.DscntID dscntID);
	/// <summary>
	/// The result is a List, so one nlu value can yield several discounts or none. The ByNum read
	/// below returns a single record.
	/// </summary>
	public delegate List<DbRecords.DbDiscount> ReadDiscountByNluInterceptor ( Int32 nlu);
	public delegate DbRecords.DbDiscount ReadDiscountByNumInterceptor ( Int32 objectNumber);
	/// <summary>
	/// The type is Int16. Delegate variance does not apply to value types, so a method taking Int32
	/// will not bind here.
	/// </summary>
	public delegate List<DbRecords.DbDiscount> ReadDiscountsByTypeInterceptor ( Int16 type);
	public delegate List<DbRecords.DbDistributionGroup> ReadDistributionGroupsInterceptor ( DbRecords.DbKey.HierStrucID hierStrucID);
	public delegate List<DbRecords.DbDistributionGroup> ReadDistributionGroupsRvcInterceptor ( Int32 revCtrID);
	public delegate List<DbRecords.DbDistributionGrpOrdDvcs> ReadDistributionGrpOrdDvcListInterceptor ( Int32 distributionGroupID);
	/// <summary>
	/// The alternate ID number is an Int32, while the ID-number read two lines below takes an
	/// Int64. A method must match each type exactly to bind.
	/// </summary>
	public delegate DbRecords.DbEmployee ReadEmployeeByAlternateIdNumberIntInterceptor ( Int32 altIdNumber);
	public delegate DbRecords.DbEmployee ReadEmployeeByIDInterceptor ( DbRecords.DbKey.EmployeeID employeeID);
	public delegate DbRecords.DbEmployee ReadEmployeeByIdNumberIntInterceptor ( Int64 idNumber);
	public delegate DbRecords.DbEmployee ReadEmployeeByNumInterceptor ( Int32 objectNumber);
	/// <summary>
	/// The payroll ID is a reference type, so a null argument is possible. What happens on null is
	/// up to the bound method.
	/// </summary>
	public delegate DbRecords.DbEmployee ReadEmployeeByPayrollIDInterceptor ( String payrollID);
	public delegate DbRecords.DbEmployeeClass ReadEmployeeClassByIDInterceptor ( DbRecords.DbKey.EmpClassID empClassID);
	public delegate DbRecords.DbEmployeeClass ReadEmployeeClassByNumInterceptor ( Int32 objectNumber);
	/// <summary>
	/// The key passed is a DbKey.EmpClassID, so the lookup is by employee class key within the
	/// given revCtrID.
	/// </summary>
	public delegate DbRecords.DbEmployeeClassOperator ReadEmployeeClassOperatorByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.EmpClassID employeeClassOperatorID);
	/// <summary>
	/// The argument is a DbKey.EmployeeID, so pay rates are fetched per employee and returned as a
	/// List. The timecard read below is keyed the same way but returns one DbTimecard.
	/// </summary>
	public delegate List<DbRecords.DbPayrate> ReadEmployeePayratesInterceptor ( DbRecords.DbKey.EmployeeID payRateID);
	public delegate DbRecords.DbTimecard ReadEmployeeTimecardInterceptor ( DbRecords.DbKey.EmployeeID timecardID);
	public delegate DbRecords.DbEventSchedule ReadEventScheduleByIDInterceptor ( DbRecords.DbKey.ScheduleID scheduleID);
	public delegate DbRecords.DbExtensionApplication ReadExtensionApplicationByNameRawInterceptor ( Int32 revCtrID, String name);
	/// <summary>
	/// Content is located by three values together: revCtrID, a zoneable string key and the
	/// extension application's key.
	/// </summary>
	public delegate DbRecords.DbExtensionApplicationContent ReadExtensionApplicationContentByKeyInterceptor ( Int32 revCtrID, String zoneableKey, DbRecords.DbKey.ExtensionApplicationID extensionApplicationID);
	public delegate List<DbRecords.DbExtensionDataProperty> ReadExtensionDataPropertiesByTableIDInterceptor ( DbRecords.DbKey.DbTableID dbTableID);
	/// <summary>
	/// A property is identified by its table key plus a string name. The property's own key, read
	/// below, is then paired with an Int64 data element ID to fetch a value.
	/// </summary>
	public delegate DbRecords.DbExtensionDataProperty ReadExtensionDataPropertyInterceptor ( DbRecords.DbKey.DbTableID dbTableID, String name);
	public delegate DbRecords.DbExtensionDataValue ReadExtensionDataValueInterceptor ( DbRecords.DbKey.ExtensionDataPropertyID extDataPropID, Int64 dataElementID);
	public delegate DbRecords.DbFamilyGroup ReadFamilyGroupByIDInterceptor ( DbRecords.DbKey.FamGrpID famGrpID);
	public delegate DbRecords.DbFamilyGroup ReadFamilyGroupByNumInterceptor ( Int32 objectNumber);
	/// <summary>
	/// The GMS reads in this block return a mix of DbTMS and DbGMS record types. Binding depends
	/// only on parameter and return types, so a method returning DbTMSAcceptanceLimit fits here
	/// regardless of the delegate's name.
	/// </summary>
	public delegate DbRecords.DbTMSAcceptanceLimit ReadGMSAcceptanceLimitByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.AcceptanceLimitID acceptanceLimitID);
	public delegate DbRecords.DbTMSCheckAlert ReadGMSCheckAlertByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.CheckAlertID checkAlertID);
	public delegate DbRecords.DbTMSCheckAlert ReadGMSCheckAlertByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbTMSOccupancyLimit ReadGMSOccupancyLimitByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.OccupancyLimitID occupancyLimitID);
	public delegate DbRecords.DbGMSReason ReadGMSReasonByIDInterceptor ( DbRecords.DbKey.GMSReasonDescID gMSReasonDescID);
	public delegate DbRecords.DbTMSReservationPeriod ReadGMSReservationPeriodByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.ReservationPeriodID reservationPeriodID);
	public delegate DbRecords.DbTMSReservationPeriod ReadGMSReservationPeriodByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbTMSSeatingLimit ReadGMSSeatingLimitByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.SeatingLimitID seatingLimitID);
	public delegate DbRecords.DbGMSSectionLayoutTemplate ReadGMSSectionLayoutTemplateByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.TemplateID templateID);
	/// <summary>
	/// The key type here is the generically named DbKey.ID, used as stands.
	/// </summary>
	public delegate DbRecords.DbGMSSectionLayoutTemplateTable ReadGMSSectionLayoutTemplateTableByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.ID iD);
	public delegate DbRecords.DbTMSServiceAlert ReadGMSServiceAlertByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.ServiceAlertID serviceAlertID);
	public delegate DbRecords.DbTMSServiceAlert ReadGMSServiceAlertByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbGMSTableMergeableAssignment ReadGMSTableMergeableAssignmentByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.MergeableAssignID mergeableAssignID);
	public delegate DbRecords.DbGMSTablePreferenceAssignment ReadGMSTablePreferenceAssignmentByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.PreferenceAssignID preferenceAssignID);
	public delegate DbRecords.DbGMSTablePreferenceAttribute ReadGMSTablePreferenceAttributeByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.PreferenceAttrDefID preferenceAttrDefID);
	public delegate DbRecords.DbGMSTablePreferenceCategory ReadGMSTablePreferenceCategoryByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.PreferenceCatDefID preferenceCatDefID);
	public delegate DbRecords.DbTMSTargetTurnTime ReadGMSTargetTurnTimeByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.TargetTurnTimeID targetTurnTimeID);
	public delegate DbRecords.DbGroupEventArea ReadGroupEventAreaByIDInterceptor ( DbRecords.DbKey.GroupEventAreaID groupEventAreaID);
	public delegate DbRecords.DbGroupEventArea ReadGroupEventAreaByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbGroupEventDef ReadGroupEventDefByIDInterceptor ( DbRecords.DbKey.GroupEventDefID groupEventDefID);
	public delegate DbRecords.DbGroupEventDef ReadGroupEventDefByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbGroupEventDefDtl ReadGroupEventDefDtlByIDInterceptor ( DbRecords.DbKey.GroupEventDefDtlID groupEventDefDtlID);
	/// <summary>
	/// Status can be reached by the owning event definition's key or by its own status key. Both
	/// return one DbGroupEventStatus.
	/// </summary>
	public delegate DbRecords.DbGroupEventStatus ReadGroupEventStatusByDefIDInterceptor ( DbRecords.DbKey.GroupEventDefID groupEventDefID);
	public delegate DbRecords.DbGroupEventStatus ReadGroupEventStatusByIDInterceptor ( DbRecords.DbKey.GroupEventStatusID groupEventStatusID);
	public delegate DbRecords.DbGroupEventSubType ReadGroupEventSubTypeByIDInterceptor ( DbRecords.DbKey.GroupEventSubTypeID groupEventSubTypeID);
	public delegate DbRecords.DbGroupEventType ReadGroupEventTypeByIDInterceptor ( DbRecords.DbKey.GroupEventTypeID groupEventTypeID);
	public delegate DbRecords.DbGroupEventType ReadGroupEventTypeByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbHelpScreen ReadHelpScreenByIDInterceptor ( DbRecords.DbKey.HlpScrnID hlpScrnID);
	public delegate DbRecords.DbHelpScreen ReadHelpScreenByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbInterface ReadInterfaceByIDInterceptor ( DbRecords.DbKey.InterfaceID interfaceID);
	public delegate DbRecords.DbInterface ReadInterfaceByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbJobCode ReadJobCodeByIDInterceptor ( DbRecords.DbKey.JobCodeID jobCodeID);
	public delegate DbRecords.DbJobCode ReadJobCodeByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbKdsBumpbarStyle ReadKdsBumpbarStyleByIDInterceptor ( DbRecords.DbKey.KdsBumpbarStyleID kdsBumpbarStyleID);
	public delegate DbRecords.DbKdsClient ReadKdsClientByIDInterceptor ( DbRecords.DbKey.KdsClientID kdsClientID);
	public delegate DbRecords.DbKdsController ReadKdsControllerByIDInterceptor ( DbRecords.DbKey.KdsControllerID kdsControllerID);
	public delegate DbRecords.DbKdsHighlightScheme ReadKdsHighlightSchemeByIDInterceptor ( DbRecords.DbKey.KdsHighlightSchemeID kdsHighlightSchemeID);
	public delegate DbRecords.DbKdsLayoutStyle ReadKdsLayoutStyleByIDInterceptor ( DbRecords.DbKey.KdsLayoutStyleID kdsLayoutStyleID);
	/// <summary>
	/// KDS order devices are keyed by KdsOrderDeviceParamsID plus revCtrID. The linked-order-device
	/// read further down uses the same pair.
	/// </summary>
	public delegate DbRecords.DbKdsOrderDevice ReadKdsOrderDeviceByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.KdsOrderDeviceParamsID kdsOrderDeviceParamsID);
	public delegate List<DbRecords.DbKdsOrderDevice> ReadKdsOrderDeviceListInterceptor ( Int32 revCtrID);
	/// <summary>
	/// The revenue center is identified here by a DbKey.HierStrucID rather than a revCtrID integer.
	/// </summary>
	public delegate DbRecords.DbKdsRevenueCenter ReadKdsRevenueCenterByRvcHierIDInterceptor ( DbRecords.DbKey.HierStrucID rvcHierStrucID);
	public delegate DbRecords.DbKdsTheme ReadKdsThemeByIDInterceptor ( DbRecords.DbKey.KdsThemeID kdsThemeID);
	public delegate List<DbRecords.DbKdsThemeKdsClient> ReadKdsThemeKdsClientInterceptor ( DbRecords.DbKey.KdsThemeID kdsThemeID);
	public delegate List<DbRecords.DbKdsThemeOrderDevice> ReadKdsThemeOrderDevicesInterceptor ( Int32 revCtrID, DbRecords.DbKey.KdsThemeID kdsThemeID);
	/// <summary>
	/// One theme order type is addressed by three values: revCtrID, the theme's key and an Int32
	/// orderTypeIndex.
	/// </summary>
	public delegate DbRecords.DbKdsThemeOrderType ReadKdsThemeOrderTypeInterceptor ( Int32 revCtrID, DbRecords.DbKey.KdsThemeID kdsThemeID, Int32 orderTypeIndex);
	public delegate DbRecords.DbKdsToolbarStyle ReadKdsToolbarStyleByIDInterceptor ( DbRecords.DbKey.KdsToolbarStyleID kdsToolbarStyleID);
	public delegate DbRecords.DbLanguageInformation ReadLanguageInformationByIDInterceptor ( DbRecords.DbKey.LangID langID);
	/// <summary>
	/// This type and the next take no arguments and return Lists, so each is a whole-set read.
	/// </summary>
	public delegate List<DbRecords.DbLanguageInformation> ReadLanguageInformationInterceptor ();
	public delegate List<DbRecords.DbLanguageProperty> ReadLanguagePropertyInterceptor ();
	public delegate DbRecords.DbLinkedOrderDevice ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.KdsOrderDeviceParamsID kdsOrderDeviceParamsID);
	public delegate DbRecords.DbLocaleInformation ReadLocaleInfoByIDInterceptor ( DbRecords.DbKey.LocaleInfoID localeInfoID);
	public delegate DbRecords.DbLoyaltySettings ReadLoyaltySettingsByIDInterceptor ( DbRecords.DbKey.LoyaltyConfigID loyaltyConfigID);
	public delegate DbRecords.DbLoyaltySettings ReadLoyaltySettingsByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbMacro ReadMacroByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.MacroID macroID);
	public delegate DbRecords.DbMacro ReadMacroByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbMainMenuLevel ReadMainMenuLevelByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.MainMenuLvlID mainMenuLvlID);
	public delegate List<DbRecords.DbMainMenuLevel> ReadMainMenuLevelsInterceptor ( Int32 revCtrID);
	public delegate DbRecords.DbMajorGroup ReadMajorGroupByIDInterceptor ( DbRecords.DbKey.MajGrpID majGrpID);
	public delegate DbRecords.DbMajorGroup ReadMajorGroupByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbMenuItemClass ReadMenuItemClassByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate List<DbRecords.DbMenuItemComponent> ReadMenuItemComponentByMiDefInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
	public delegate List<DbRecords.DbMenuItemDefaultCondiment> ReadMenuItemDefaultCondimentsByMiDefInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
	public delegate DbRecords.DbMenuItemDefinition ReadMenuItemDefinitionByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
	public delegate List<DbRecords.DbMenuItemDefinition> ReadMenuItemDefsBySluIndexInterceptor ( Int32 revCtrID, Int32 sluIndex);
	public delegate DbRecords.DbMenuItemGroup ReadMenuItemGroupByIDInterceptor ( DbRecords.DbKey.MenuItemGroupID menuItemGroupID);
	public delegate DbRecords.DbMenuItemGroup ReadMenuItemGroupByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbMenuItemMaster ReadMenuItemMasterByIDInterceptor ( DbRecords.DbKey.MenuItemMasterID menuItemMasterID);
	public delegate DbRecords.DbMenuItemMaster ReadMenuItemMasterByNumInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByIDInterceptor ( DbRecords.DbKey.MenuItemMasterGroupID menuItemMasterGroupID);
	public delegate DbRecords.DbMenuItemMasterGroup ReadMenuItemMasterGroupByNumInterceptor ( Int32 objectNumber);
	public delegate List<DbRecords.DbMenuItemMaster> ReadMenuItemMastersByMasterGroupNumInterceptor ( Int32 masterGrpObjNum);
	public delegate List<DbRecords.DbMenuItemMenuLevelEntry> ReadMenuItemMenuLevelEntriesByMiDefInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
	public delegate DbRecords.DbMenuItemPrice ReadMenuItemPriceByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemPriceID menuItemPriceID);
	public delegate List<DbRecords.DbMenuItemPrice> ReadMenuItemPricesByDefInterceptor ( Int32 revCtrID, DbRecords.DbKey.MenuItemDefID menuItemDefID);
	public delegate List<DbRecords.DbMenuLevel> ReadMenuLevelsInterceptor ( Int32 revCtrID);
	public delegate DbRecords.DbMultiMedia ReadMultiMediaByIDInterceptor ( DbRecords.DbKey.MediaID mediaID);
	public delegate DbRecords.DbMultiMedia ReadMultiMediaByNumInterceptor ( Int32 objectNumber);
	/// <summary>
	/// This read returns a DbOperator but is keyed by DbKey.EmployeeID. The next line reaches an
	/// operator by its own DbKey.OperatorID.
	/// </summary>
	public delegate DbRecords.DbOperator ReadOperatorByEmployeeIDInternalInterceptor ( Int32 revCtrID, DbRecords.DbKey.EmployeeID operatorID);
	public delegate DbRecords.DbOperator ReadOperatorByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.OperatorID operatorID);
	/// <summary>
	/// The order device index is an Int16, while the order type parameter read keyed the same way
	/// below uses an Int32 index. A method must match each type exactly.
	/// </summary>
	public delegate DbRecords.DbOrderDevice ReadOrderDeviceByHierAndIndexInterceptor ( DbRecords.DbKey.HierStrucID hierStrucId, Int16 ordDvcIndex);
	public delegate DbRecords.DbOrderDevice ReadOrderDeviceByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.OrderDeviceID orderDeviceID);
	public delegate List<DbRecords.DbOrderDevice> ReadOrderDeviceListUnsortedInterceptor ( Int32 revCtrID);
	/// <summary>
	/// The parameter name's casing does not matter for binding, because delegate compatibility is
	/// decided by parameter and return types alone.
	/// </summary>
	public delegate DbRecords.DbOrderMethod ReadOrderMethodByNumInterceptor ( Int32 revCtrID, Int32 OrderMethodObjNum);
	public delegate DbRecords.DbOrderType ReadOrderTypeByIDInterceptor ( DbRecords.DbKey.OrdTypeID ordTypeID);
	public delegate DbRecords.DbOrderTypeParameter ReadOrderTypeParameterByHierAndIndexInterceptor ( DbRecords.DbKey.HierStrucID hierStrucId, Int32 ordTypeIndex);
	public delegate List<DbRecords.DbOrderType> ReadOrderTypesInterceptor ();
	/// <summary>
	/// Conditions come back as a List per revCtrID, while the page assignment on the next line is a
	/// single record per revCtrID.
	/// </summary>
	public delegate List<DbRecords.DbPageAssignmentCondition> ReadPageAssignmentConditionsByHSInterceptor ( Int32 revCtrID);
	public delegate DbRecords.DbPageAssignment ReadPageAssignmentInterceptor ( Int32 revCtrID);
	public delegate DbRecords.DbPage ReadPageByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.PageID pageID);
	public delegate DbRecords.DbPage ReadPageByObjectNumberInterceptor ( Int32 revCtrID, Int32 objectNumber);
	/// <summary>
	/// A content area is found by revCtrID, the page's key and a string dynamic area key.
	/// </summary>
	public delegate DbRecords.DbPageContentArea ReadPageContentAreaByKeyInterceptor ( Int32 revCtrID, DbRecords.DbKey.PageID pageID, String dynamicAreaKey);
	public delegate DbRecords.DbPageTemplate ReadPageTemplateByIDInterceptor ( Int32 revCtrID, DbRecords.DbKey.PageTemplateID pageTemplateID);
	public delegate DbRecords.DbPageTemplate ReadPageTemplateByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	public delegate DbRecords.DbPrintClass ReadPrintClassByNumInterceptor ( Int32 revCtrID, Int32 objectNumber);
	/// <summary>
	/// Printers can be reached by DbKey.PrinterID or by object number. Neither read takes a
	/// revCtrID.
	/// </summary>
	public delegate DbRecords.DbPrinter ReadPrinterByIDInternalInterceptor ( DbRecords.DbKey.PrinterID printerID);
	public delegate DbRecords.DbPrinter ReadPrinterByNumberInterceptor ( Int32 objectNumber);
	public delegate DbRecords.DbPrinterGroup ReadPrinterGroupByIDInternalInterceptor ( DbRecords.DbKey.PrinterGroupID printerGroupID);
	#endregion
 
}
