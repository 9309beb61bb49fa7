using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
    #region Standard CRUD functions delegates

    #region Get all entities delegate functions
    /// <summary>
    /// This is the delegate function for reading all Combo records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCombo> ReadAllComboMealsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Combo Side Price records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComboSidePrice> ReadAllComboSidePricesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Combo Sides records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComboSide> ReadAllComboSidesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Content records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbContent> ReadAllContentInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Content Data records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbContentData> ReadAllContentDataInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Content Group records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbContentGroup> ReadAllContentGroupsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Content Group Data records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbContentGroupData> ReadAllContentGroupDataInterceptor();

    /// <summary>
    /// This is the delegate function for reading all CountsheetPage records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCountsheetPage> ReadAllCountsheetPagesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all CM Countsheet records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCountsheet> ReadAllCountsheetsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Currency records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCurrency> ReadAllCurrencyInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Currency Conversion records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCurrencyConversion> ReadAllCurrencyConversionsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Currency Instance records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCurrencyInstance> ReadAllCurrencyInstancesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Custom Report records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCustomReport> ReadAllCustomReportsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all DTO Quoting Rules records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDTOQuotingRule> ReadAllDTOQuotingRulesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Dining Course records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDiningCourse> ReadAllDiningCoursesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Dining Table Class records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDiningTableClass> ReadAllDiningTableClassesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Dining Table Status Def Set records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDiningTableStatusDefSet> ReadAllDiningTableStatusDefSetsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Dining Table records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDiningTable> ReadAllDiningTablesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Discount records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbDiscount> ReadAllDiscountsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Employee records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbEmployee> ReadAllEmployeesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all EventSchedule records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbEventSchedule> ReadAllEventSchedulesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all EventScheduleInstance records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbEventScheduleInstance> ReadAllEventScheduleInstancesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Extension Applications records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbExtensionApplication> ReadAllExtensionApplicationsRawInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all FamilyGroup records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbFamilyGroup> ReadAllFamilyGroupsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Financial Calendar records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbFinancialCalendar> ReadAllFinancialCalendarInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Financial Calendar Hist records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbFinancialCalendarHist> ReadAllFinancialCalendarHistInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GMS Acceptance Limit records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSAcceptanceLimit> ReadAllGMSAcceptanceLimitInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Check Alerts records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSCheckAlert> ReadAllGMSCheckAlertsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Occupancy Limit records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSOccupancyLimit> ReadAllGMSOccupancyLimitInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Reason records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSReason> ReadAllGMSReasonInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GMS Reservation Period records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSReservationPeriod> ReadAllGMSReservationPeriodInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Seating Limit records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSSeatingLimit> ReadAllGMSSeatingLimitInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Section Layout Template records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSSectionLayoutTemplate> ReadAllGMSSectionLayoutTemplatesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Service Alerts records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSServiceAlert> ReadAllGMSServiceAlertsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Table Mergeable Assignment records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSTableMergeableAssignment> ReadAllGMSTableMergeableAssignmentsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Table Preference Assignment records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSTablePreferenceAssignment> ReadAllGMSTablePreferenceAssignmentsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Table Preference Attribute records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSTablePreferenceAttribute> ReadAllGMSTablePreferenceAttributesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Section Preference Category records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSTablePreferenceCategory> ReadAllGMSTablePreferenceCategoriesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Target Turn Time records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSTargetTurnTime> ReadAllGMSTargetTurnTimeInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GroupEventArea records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGroupEventArea> ReadAllGroupEventAreasInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GroupEventDef records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGroupEventDef> ReadAllGroupEventDefsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GroupEventDef records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGroupEventDefDtl> ReadAllGroupEventDefDtlsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GroupEventSubType records.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbGroupEventSubType ReadAllGroupEventSubTypesInterceptor(DbRecords.DbKey.GroupEventTypeID groupEventTypeID);

    /// <summary>
    /// This is the delegate function for reading all GroupEventType records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGroupEventType> ReadAllGroupEventTypesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all GMS Layout Template Table records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSSectionLayoutTemplateTable> ReadAllTMSSectionLayoutTemplateTablesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all GMS Section records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTMSSection> ReadAllTMSSectionsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Interface records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbInterface> ReadAllInterfacesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all JobCode records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbJobCode> ReadAllJobCodesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsBumpbarStyle records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsBumpbarStyle> ReadAllKdsBumpbarStylesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsClient records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsClient> ReadAllKdsClientsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KDSClientProductionItems records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsClientProductionItem> ReadAllKdsClientProductionItemInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsController records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsController> ReadAllKdsControllersInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsHighlightScheme records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsHighlightScheme> ReadAllKdsHighlightSchemesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsLayoutStyle records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsLayoutStyle> ReadAllKdsLayoutStylesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsRevenueCenter records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsRevenueCenter> ReadAllKdsRevenueCentersInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsThemeOrderDevice records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsThemeOrderDevice> ReadAllKdsThemeOrderDevicesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all KDSThemePeriods records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsThemePeriod> ReadAllKdsThemePeriodsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all KdsThemeWsOrderDevice records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsThemeWsOrderDevice> ReadAllKdsThemeWsOrderDeviceInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsTheme records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsTheme> ReadAllKdsThemesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all KdsToolbarStyle records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbKdsToolbarStyle> ReadAllKdsToolbarStylesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Loyalty Settings records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbLoyaltySettings> ReadAllLoyaltySettingsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all MajorGroup records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMajorGroup> ReadAllMajorGroupsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Menu Item Class records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemClass> ReadAllMenuItemClassesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Menu Item Class records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemClass> ReadAllMenuItemClassInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Menu Item Defaul Condiment records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemDefaultCondiment> ReadAllMenuItemMenuItemDefaultCondimentsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Menu Item Group records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemGroup> ReadAllMenuItemGroupsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Menu Item Menu Level records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemMenuLevelEntry> ReadAllMenuItemMenuLevelEntriesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Menu Item Price records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemPrice> ReadAllMenuItemPricesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Menu Item Production Item records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemProductionItem> ReadAllMenuItemProductionItemInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Menu Item Production Item records by revenue center.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemProductionItem> ReadAllMenuItemProductionItemByRvcInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all MultiMedia records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMultiMedia> ReadAllMultiMediaInterceptor();

    /// <summary>
    /// This is the delegate function for reading all netvupoint config records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbNetvupointConfig> ReadAllNetvupointConfigInterceptor();

    /// <summary>
    /// This is the delegate function for reading all NumberLookup records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbNumberLookup> ReadAllNumberLookupsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Operator records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbOperator> ReadAllOperatorsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all OrderMethod records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbOrderMethod> ReadAllOrderMethodsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all OrderType records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbOrderType> ReadAllOrderTypeInterceptor();

    /// <summary>
    /// This is the delegate function for reading all OrderTypeParameter records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbOrderTypeParameter> ReadAllOrderTypeParametersInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Page records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbPage> ReadAllPagesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all PeriodInstance records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbPeriodInstance> ReadAllPeriodInstancesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Print Class records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbPrintClass> ReadAllPrintClassesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all ProductionItem records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbProductionItem> ReadAllProductionItemInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all MenuItemDefinition records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemDefinition> ReadAllRawMenuItemDefinitionsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all MenuItemMaster records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbMenuItemMaster> ReadAllRawMenuItemMastersInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Required Condiment records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbRequiredCondiment> ReadAllRequiredCondimentsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all RevCtrTouchscreens.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbRevCtrTouchscreen> ReadAllRevCtrTouchscreensInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Role Employee records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbRoleEmployee> ReadAllRoleEmployeesByEmployeeIDAndRvcInterceptor(int revCtrID, DbRecords.DbKey.EmployeeID employeeID);

    /// <summary>
    /// This is the delegate function for reading all RoutingGroup records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbRoutingGroup> ReadAllRoutingGroupsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all ServingPeriod records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbServingPeriod> ReadAllServingPeriodsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all ServiceCharge records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbServiceCharge> ReadAllServiceChargesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Services records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbService> ReadAllServicesInterceptor();

    /// <summary>
    /// This is the delegate function for reading all StoredValueSettings records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbStoredValueSettings> ReadAllStoredValueSettingsInterceptor();

    /// <summary>
    /// This is the delegate function for reading all StringTable records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbStringTable> ReadAllStringEntriesInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all String Number records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbStringNumber> ReadAllStringNumberInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Suggestion Factor records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGMSSuggestionFactor> ReadAllSuggestionFactorsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all System Template records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbSystemTemplate> ReadAllSystemTemplateInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Tender Media records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTenderMedia> ReadAllTenderMediaInterceptor();

    /// <summary>
    /// This is the delegate function for reading all TimePeriod records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbTimePeriod> ReadAllTimePeriodsInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all VHierarchy records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbVHierarchy> ReadAllVHierarchyInterceptor();

    /// <summary>
    /// This is the delegate function for reading all Void Reason records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbVoidReason> ReadAllVoidReasonInterceptor();

    /// <summary>
    /// This is the delegate function for reading all WaitQuoteInterval records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbWaitQuoteInterval> ReadAllWaitQuoteIntervalInterceptor();

    /// <summary>
    /// This is the delegate function for reading all WaitQuoteInterval records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbWaitQuoteInterval> ReadAllWaitQuoteIntervalRVCInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading all Workstation records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbWorkstation> ReadAllWorkstationsInterceptor();

    #endregion

    #region Get entity by MID delegate functions

    /// <summary>
    /// This is the delegate function for reading an application text by name.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbApplicationText ReadApplicationTextByNameInterceptor(int revCtrID, byte applicationKey, string textKey);

    #endregion

    #region Read entity by primary key number delegate functions
    /// <summary>
    /// This is the delegate function for reading an AssemblyConfig config record by AssemblyConfig revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbAssemblyConfig ReadAssemblyConfigByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading an AssemblyConfig config record by AssemblyConfig revCtrId and moduleType.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbAssemblyConfig> ReadAssemblyConfigByTypeInterceptor(int revCtrID, int moduleType);

    /// <summary>
    /// This is the delegate function for reading Barcode by Code.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbBarcode ReadBarcodeByCodeInterceptor(int revCtrID, long code);

    /// <summary>
    /// This is the delegate function for reading Barcode by MasterID and specific revenue center.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbBarcode ReadBarcodeByIDInterceptor(int revCtrID, DbRecords.DbKey.BarcodeID barcodeID);

    /// <summary>
    /// This is the delegate function for reading Barcode by MasterID and specific revenue center.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbBarcode ReadBarcodeByNumInterceptor(int revCtrID, int ObjectNumber);

    /// <summary>
    /// This is the delegate function for reading an BarcodeFormatSet by number.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbBarcodeFormatSet ReadBarcodeFormatSetByNumInterceptor(int objectNumber);

    /// <summary>
    /// This is the delegate function for reading bar codes by Bar code.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbBarcode> ReadBarcodesByCodeInterceptor(int revCtrID, long code);

    /// <summary>
    /// This is the delegate function for reading a Cashier config record by Cashier relational id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCashier ReadCashierByIDInterceptor(int revCtrID, DbRecords.DbKey.CashierID cashierID);

    /// <summary>
    /// This is the delegate function for reading a Cashier config record by Cashier revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// objectNumber is the number shown to users, not the CashierID key.
    /// </summary>
    public delegate DbRecords.DbCashier ReadCashierByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading an ChangeSet by ID.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbChangeSet ReadChangeSetByIDInterceptor(int changeSetID);

    /// <summary>
    /// This is the delegate function for reading an ChangeSet by ObjectNumber alone.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbChangeSet ReadChangeSetByNumInterceptor(int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm account record by cm account id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmAccount ReadCmAccountByIdInterceptor(int revCtrID, DbRecords.DbKey.CmAccountID cmAccountID);

    /// <summary>
    /// This is the delegate function for reading a CmAccount config record by CmAccount revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmAccount ReadCmAccountByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm cash count threshold record by cm cash count threshold iD.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashCountThreshold ReadCmCashCountThresholdByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashCountThresholdID cmCashCountThresholdID);

    /// <summary>
    /// This is the delegate function for reading a CmCashCountThreshold config record by CmCashCountThreshold revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashCountThreshold ReadCmCashCountThresholdByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm cash count threshold Class record by cm cash count threshold iD.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashCountThresholdClass ReadCmCashCountThresholdClassByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashCountThresholdClassID cmCashCountThresholdClassID);

    /// <summary>
    /// This is the delegate function for reading a cm cash pull threshold record by cm cash pull threshold id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashPullThreshold ReadCmCashPullThresholdByIdInterceptor(int revCtrID, DbRecords.DbKey.CmCashPullThresholdID cmCashPullThresholdID);

    /// <summary>
    /// This is the delegate function for reading a CmCashPullThreshold config record by CmCashPullThreshold revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashPullThreshold ReadCmCashPullThresholdByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm cash pull threshold level record by cm cash pull threshold level id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmCashPullThresholdLevel ReadCmCashPullThresholdLevelByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashPullThresholdLevelID cmCashPullThresholdLevelID);

    /// <summary>
    /// This is the delegate function for reading a cm item behavior record by cm item behavior iD.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItemBehavior ReadCmItemBehaviorByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemBehaviorID cmItemBehaviorID);

    /// <summary>
    /// This is the delegate function for reading a CmItemBehavior config record by CmItemBehavior revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItemBehavior ReadCmItemBehaviorByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm item record by cm item id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItem ReadCmItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemID cmItemID);

    /// <summary>
    /// This is the delegate function for reading a CmItem config record by CmItem revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItem ReadCmItemByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm item unit record by cm item unit id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItemItem ReadCmItemUnitByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemUnitID cmItemUnitID);

    /// <summary>
    /// This is the delegate function for reading a CmItemUnit config record by CmItemUnit revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmItemItem ReadCmItemUnitByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a CmParLevel record by cm parlevel id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmParLevel ReadCmParLevelByIdInterceptor(int revCtrID, DbRecords.DbKey.CmParLevelID cmParLevelID);

    /// <summary>
    /// This is the delegate function for reading a CmParLevel config record by CmParLevel revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmParLevel ReadCmParLevelByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a CmParLevelItem record by cm parlevelitem id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmParLevelItem ReadCmParLevelItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmParLeveItemID cmParLeveItemID);

    /// <summary>
    /// This is the delegate function for reading a cm receptacle record by cm receptacle id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmReceptacle ReadCmReceptacleByIDInterceptor(int revCtrID, DbRecords.DbKey.CmReceptacleID cmReceptacleID);

    /// <summary>
    /// This is the delegate function for reading a cm receptacle config record by cm receptacle number.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmReceptacle ReadCmReceptacleByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a cm receptacle template record by cm receptacle template id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmReceptacleTemplate ReadCmReceptacleTemplateByIDInterceptor(int revCtrID, DbRecords.DbKey.CmReceptacleTemplateID cmReceptacleTemplateID);

    /// <summary>
    /// This is the delegate function for reading an CmReceptacleTemplate config record by CmReceptacleTemplate revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmReceptacleTemplate ReadCmReceptacleTemplateByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a list of cm receptacle templates by cm receptacle template type.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCmReceptacleTemplate> ReadCmReceptacleTemplatesByTypeInterceptor(int revCtrID, byte type);

    /// <summary>
    /// This is the delegate function for reading a list of cm receptacles by cm receptacle type.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCmReceptacle> ReadCmReceptaclesByTypeInterceptor(int revCtrID, byte type);

    /// <summary>
    /// This is the delegate function for reading a cm template class record by cm template class id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmTemplateClass ReadCmTemplateClassByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplateClassID cmTemplateClassID);

    /// <summary>
    /// This is the delegate function for reading a cm template class record by cm template class id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmTemplateClassExclusion ReadCmTemplateClassExclusionByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplateClassExclusionID cmTemplateClassExclusionID);

    /// <summary>
    /// This is the delegate function for reading a cm template par level record by cm template par level id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmTemplatePARLevel ReadCmTemplatePARLevelByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplatePARLevelID cmTemplatePARLevelID);

    /// <summary>
    /// This is the delegate function for reading a cm vendor record by cm vendor id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCmVendor ReadCmVendorByIdInterceptor(int revCtrID, DbRecords.DbKey.CmVendorID cmVendorID);

    /// <summary>
    /// This is the delegate function for reading a ComboDef record by MenuItemMaster revCtrId and masterObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbCombo> ReadComboDefsByMasterInterceptor(int revCtrID, int menuItemMasterObjNum);

    /// <summary>
    /// This is the delegate function for reading a ComboGroup record by ComboGroup relational id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboGroup ReadComboGroupByIDInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupID comboGroupID);

    /// <summary>
    /// This is the delegate function for reading an ComboGroup config record by ComboGroup revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboGroup ReadComboGroupByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a ComboGroupMenuItem record.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboGroupMenuItem ReadComboGroupMenuItemByIDInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupDetailID comboGroupDetailID);

    /// <summary>
    /// This is the delegate function for reading a ComboGroupMenuItemPrice record by ComboGroupDetailID.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComboGroupMenuItemPrice> ReadComboGroupMenuItemPriceByDetailIDInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupDetailID comboGroupDetailId);

    /// <summary>
    /// This is the delegate function for reading a ComboGroupMenuItemPrice record.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboGroupMenuItemPrice ReadComboGroupMenuItemPriceByIDInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupDetailPriceID comboGroupDetailPriceID);

    /// <summary>
    /// This is the delegate function for reading a list of ComboGroupMenuItem record by ComboGroup relational id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComboGroupMenuItem> ReadComboGroupMenuItemsByGroupInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupID comboGroupId);

    /// <summary>
    /// This is the delegate function for reading an Combo record by CombosID relational id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCombo ReadComboMealByIDInterceptor(int revCtrID, DbRecords.DbKey.ComboID comboID);

    /// <summary>
    /// This is the delegate function for reading an Combo record by Combo revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCombo ReadComboMealByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading a ComboSide record by combo id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboSide ReadComboSideByIDInterceptor(int revCtrID, DbRecords.DbKey.ComboSideID comboSideID);

    /// <summary>
    /// This is the delegate function for reading a ComboSidePrice record.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComboSidePrice ReadComboSidePriceByIDInterceptor(DbRecords.DbKey.ComboGroupPriceID comboGroupPriceID);

    /// <summary>
    /// This is the delegate function for reading ComboSidePrice records by combo side id.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComboSidePrice> ReadComboSidePriceBySideIDInterceptor(int revCtrID, DbRecords.DbKey.ComboSideID comboSideid);

    /// <summary>
    /// This is the delegate function for reading an combo sides list by ID.
    /// This delegate function should return a DbRecord List.
    /// </summary>
    public delegate List<DbRecords.DbComboSide> ReadComboSidesByComboIdInterceptor(int revCtrID, DbRecords.DbKey.ComboID comboId);

    /// <summary>
    /// This is the delegate function for reading all complete GroupEventSubTypes records.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbGroupEventSubType> ReadCompleteGroupEventSubTypesInterceptor();

    /// <summary>
    /// This is the delegate function for reading an Component config record by Component revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbComponent ReadComponentByObjectNumberInterceptor(int revCtrID, long componentObjNum);

    /// <summary>
    /// This is the delegate function for reading an Component condiment config record by ComponentObjectNumber and componentObjNum.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbComponentCondiment> ReadComponentCondimentByComponentObjectNumberInterceptor(int revCtrID, long componentObjNum);

    /// <summary>
    /// This is the delegate function for reading an CondimentSet record by CondimentSet relational id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCondimentSet ReadCondimentSetByIDInterceptor(DbRecords.DbKey.CondimentSetID condimentSetID);

    /// <summary>
    /// This is the delegate function for reading an CondimentSet config record by CondimentSet revCtrId and ObjectNumber.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCondimentSet ReadCondimentSetByNumInterceptor(int revCtrID, int objectNumber);

    /// <summary>
    /// This is the delegate function for reading an rvc confirm parameter record by revCtrId.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbRvcConfirmParameter ReadConfirmParameterInterceptor(int revCtrID);

    /// <summary>
    /// This is the delegate function for reading an content record by content id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbContent ReadContentByIDInterceptor(int revCtrID, DbRecords.DbKey.ContentID contentID);

    /// <summary>
    /// This is the delegate function for reading an content record by content name.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbContent ReadContentByNameInterceptor(int revCtrID, string contentID);

    /// <summary>
    /// This is the delegate function for reading an content data record by contentdata id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbContentData ReadContentDataByIDInterceptor(int revCtrID, DbRecords.DbKey.ContentDataID contentDataID);

    /// <summary>
    /// This is the delegate function for reading an content group record by content group id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbContentGroup ReadContentGroupByIDInterceptor(DbRecords.DbKey.ContentGroupID contentGroupID);

    /// <summary>
    /// This is the delegate function for reading an content group data record by content group data id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbContentGroupData ReadContentGroupDataByIDInterceptor(DbRecords.DbKey.ContentGroupDataID contentGroupDataID);

    /// <summary>
    /// This is the delegate function for reading all content types.
    /// This delegate function should return a list of DbRecord.
    /// </summary>
    public delegate List<DbRecords.DbContentType> ReadContentTypesInterceptor();

    /// <summary>
    /// This is the delegate function for reading a Countsheet Group Item Record by ID.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCountsheetGroupItems ReadCounsheetGroupItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetGroupDetailID cmCountsheetGroupDetailID);

    /// <summary>
    /// This is the delegate function for reading an countsheet record by countsheet id.
    /// This delegate function should return a DbRecord.
    /// </summary>
    public delegate DbRecords.DbCountsheet ReadCountsheetByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountSheetID cmCountSheetID);
    #endregion

    #endregion
}
