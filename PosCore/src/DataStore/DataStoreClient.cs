/*
 * Declares the state of DataStoreClient without any behaviour. It holds public interceptor fields,
 * each named after its own type, that callers can assign on an instance. It also holds public and
 * internal configuration values and callbacks, private references to a store, a scheduler,
 * settings and a cache, counters for accesses, cache hits and downloads, arrays of subscription
 * entries, static index slots, and public constants. Because the class is partial, every private
 * field here is visible to all members of DataStoreClient. Apart from the constants, nothing here
 * has an initialiser, so references start null, numbers start at 0, bools start false and nullable
 * values start null.
 */
namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// The interceptor fields from here down are public and have no initialiser. Each one is
        /// null until a caller assigns it, and any code holding the client can replace or clear it
        /// at any time. Assigning a reference is atomic in C#, so a concurrent reader sees either
        /// the old object or the new one, never a mix of the two.
        /// </summary>
        public ReadAllFinancialCalendarInterceptor ReadAllFinancialCalendarInterceptor;
        public ReadAllFinancialCalendarHistInterceptor ReadAllFinancialCalendarHistInterceptor;
        public ReadPropertyByIDInterceptor ReadPropertyByIDInterceptor;
        public ReadPropertyParameterInterceptor ReadPropertyParameterInterceptor;
        public ReadPropertyDescriptorsInterceptor ReadPropertyDescriptorsInterceptor;
        public ReadCurrencyByIDInterceptor ReadCurrencyByIDInterceptor;
        public ReadCurrencyByNumInterceptor ReadCurrencyByNumInterceptor;
        public ReadAllCurrencyInterceptor ReadAllCurrencyInterceptor;
        public ReadCurrencyInstanceByIDInterceptor ReadCurrencyInstanceByIDInterceptor;
        public ReadCurrencyInstanceByIndexInterceptor ReadCurrencyInstanceByIndexInterceptor;
        public ReadCurrencyInstanceByCurrencyIDInterceptor ReadCurrencyInstanceByCurrencyIDInterceptor;
        public ReadAllCurrencyInstancesInterceptor ReadAllCurrencyInstancesInterceptor;
        public ReadCurrencyParameterInterceptor ReadCurrencyParameterInterceptor;
        public ReadCurrencyConversionByNumberInterceptor ReadCurrencyConversionByNumberInterceptor;
        public ReadCurrencyConversionsByCurrencyIDInterceptor ReadCurrencyConversionsByCurrencyIDInterceptor;
        public ReadCurrencyConversionsByDestCurrencyIDInterceptor ReadCurrencyConversionsByDestCurrencyIDInterceptor;
        public ReadAllCurrencyConversionsInterceptor ReadAllCurrencyConversionsInterceptor;
        public ReadLanguageInformationInterceptor ReadLanguageInformationInterceptor;
        public ReadLanguageInformationByIDInterceptor ReadLanguageInformationByIDInterceptor;
        public ReadLanguagePropertyInterceptor ReadLanguagePropertyInterceptor;
        public ReadTaxRecordsInterceptor ReadTaxRecordsInterceptor;
        public ReadTaxBreakpointsInterceptor ReadTaxBreakpointsInterceptor;
        public ReadTaxParameterInterceptor ReadTaxParameterInterceptor;
        public ReadOrderTypesInterceptor ReadOrderTypesInterceptor;
        public ReadOrderTypeByIDInterceptor ReadOrderTypeByIDInterceptor;
        public ReadAllOrderTypeInterceptor ReadAllOrderTypeInterceptor;
        public ReadOrderMethodByNumInterceptor ReadOrderMethodByNumInterceptor;
        public ReadAllOrderMethodsInterceptor ReadAllOrderMethodsInterceptor;
        public ReadTaxClassByIDInterceptor ReadTaxClassByIDInterceptor;
        public ReadTaxClassByNumInterceptor ReadTaxClassByNumInterceptor;
        public ReadMajorGroupByIDInterceptor ReadMajorGroupByIDInterceptor;
        public ReadMajorGroupByNumInterceptor ReadMajorGroupByNumInterceptor;
        public ReadAllMajorGroupsInterceptor ReadAllMajorGroupsInterceptor;
        public ReadFamilyGroupByIDInterceptor ReadFamilyGroupByIDInterceptor;
        public ReadFamilyGroupByNumInterceptor ReadFamilyGroupByNumInterceptor;
        public ReadAllFamilyGroupsInterceptor ReadAllFamilyGroupsInterceptor;
        public ReadAllNetvupointConfigInterceptor ReadAllNetvupointConfigInterceptor;
        public ReadReportGroupByIDInterceptor ReadReportGroupByIDInterceptor;
        public ReadReportGroupByNumInterceptor ReadReportGroupByNumInterceptor;
        public ReadRevenueCenterGroupByIDInterceptor ReadRevenueCenterGroupByIDInterceptor;
        public ReadRevenueCenterGroupByNumInterceptor ReadRevenueCenterGroupByNumInterceptor;
        public ReadJobCodeByIDInterceptor ReadJobCodeByIDInterceptor;
        public ReadJobCodeByNumInterceptor ReadJobCodeByNumInterceptor;
        public ReadAllJobCodesInterceptor ReadAllJobCodesInterceptor;
        public ReadHelpScreenByIDInterceptor ReadHelpScreenByIDInterceptor;
        public ReadHelpScreenByNumInterceptor ReadHelpScreenByNumInterceptor;
        public ReadAllRevCtrTouchscreensInterceptor ReadAllRevCtrTouchscreensInterceptor;
        public ReadWorkstationByIDInterceptor ReadWorkstationByIDInterceptor;
        public ReadWorkstationByNumInterceptor ReadWorkstationByNumInterceptor;
        public ReadAllWorkstationsInterceptor ReadAllWorkstationsInterceptor;
        public ReadPropertyWSConfigInterceptor ReadPropertyWSConfigInterceptor;
        public ReadTenderMediaByIDInterceptor ReadTenderMediaByIDInterceptor;
        public ReadTenderMediaByNumInterceptor ReadTenderMediaByNumInterceptor;
        public ReadTenderMediaByNluInterceptor ReadTenderMediaByNluInterceptor;
        public ReadAllTenderMediaInterceptor ReadAllTenderMediaInterceptor;
        public ReadAllPeriodInstancesInterceptor ReadAllPeriodInstancesInterceptor;
        public ReadDiscountByIDInterceptor ReadDiscountByIDInterceptor;
        public ReadDiscountByNumInterceptor ReadDiscountByNumInterceptor;
        public ReadDiscountByNluInterceptor ReadDiscountByNluInterceptor;
        public ReadAllDiscountsInterceptor ReadAllDiscountsInterceptor;
        public ReadDiscountsByTypeInterceptor ReadDiscountsByTypeInterceptor;
        public ReadServiceChargeByIDInterceptor ReadServiceChargeByIDInterceptor;
        public ReadServiceChargeByNumInterceptor ReadServiceChargeByNumInterceptor;
        public ReadServiceChargeByNluInterceptor ReadServiceChargeByNluInterceptor;
        public ReadAllServiceChargesInterceptor ReadAllServiceChargesInterceptor;
        public ReadMenuItemGroupByIDInterceptor ReadMenuItemGroupByIDInterceptor;
        public ReadMenuItemGroupByNumInterceptor ReadMenuItemGroupByNumInterceptor;
        public ReadAllMenuItemGroupsInterceptor ReadAllMenuItemGroupsInterceptor;
        public ReadMultiMediaByIDInterceptor ReadMultiMediaByIDInterceptor;
        public ReadMultiMediaByNumInterceptor ReadMultiMediaByNumInterceptor;
        public ReadAllMultiMediaInterceptor ReadAllMultiMediaInterceptor;
        public ReadServiceHostByIDInterceptor ReadServiceHostByIDInterceptor;
        public ReadServiceByIDInternalInterceptor ReadServiceByIDInternalInterceptor;
        public ReadAllServicesInterceptor ReadAllServicesInterceptor;
        public ReadPrinterByIDInternalInterceptor ReadPrinterByIDInternalInterceptor;
        public ReadPrinterByNumberInterceptor ReadPrinterByNumberInterceptor;
        public ReadPrintersInterceptor ReadPrintersInterceptor;
        public ReadPrinterGroupByIDInternalInterceptor ReadPrinterGroupByIDInternalInterceptor;
        public ReadPrinterGroupByNumberInterceptor ReadPrinterGroupByNumberInterceptor;
        public ReadPrinterGroupsInterceptor ReadPrinterGroupsInterceptor;
        public ReadInterfaceByIDInterceptor ReadInterfaceByIDInterceptor;
        public ReadInterfaceByNumInterceptor ReadInterfaceByNumInterceptor;
        public ReadAllInterfacesInterceptor ReadAllInterfacesInterceptor;
        public ReadCreditDriverInstanceByIDInterceptor ReadCreditDriverInstanceByIDInterceptor;
        public ReadBarcodeFormatSetByNumInterceptor ReadBarcodeFormatSetByNumInterceptor;
        public ReadEmployeeClassOperatorByIDInterceptor ReadEmployeeClassOperatorByIDInterceptor;
        public ReadEmployeeClassByIDInterceptor ReadEmployeeClassByIDInterceptor;
        public ReadEmployeeClassByNumInterceptor ReadEmployeeClassByNumInterceptor;
        public ReadEmployeeByIDInterceptor ReadEmployeeByIDInterceptor;
        public ReadEmployeeByIdNumberIntInterceptor ReadEmployeeByIdNumberIntInterceptor;
        public ReadEmployeeByAlternateIdNumberIntInterceptor ReadEmployeeByAlternateIdNumberIntInterceptor;
        public ReadEmployeeByNumInterceptor ReadEmployeeByNumInterceptor;
        public ReadEmployeeByPayrollIDInterceptor ReadEmployeeByPayrollIDInterceptor;
        public ReadAllEmployeesInterceptor ReadAllEmployeesInterceptor;
        public ReadLocaleInfoByIDInterceptor ReadLocaleInfoByIDInterceptor;
        public ReadTimePeriodByIDInterceptor ReadTimePeriodByIDInterceptor;
        public ReadTimePeriodByNumInterceptor ReadTimePeriodByNumInterceptor;
        public ReadAllTimePeriodsInterceptor ReadAllTimePeriodsInterceptor;
        public ReadServingPeriodByIDInterceptor ReadServingPeriodByIDInterceptor;
        public ReadServingPeriodByNumInterceptor ReadServingPeriodByNumInterceptor;
        public ReadServingPeriodsInterceptor ReadServingPeriodsInterceptor;
        public ReadAllServingPeriodsInterceptor ReadAllServingPeriodsInterceptor;
        public ReadRoutingGroupByNumInterceptor ReadRoutingGroupByNumInterceptor;
        public ReadAllRoutingGroupsInterceptor ReadAllRoutingGroupsInterceptor;
        public ReadDiningTableByIDInterceptor ReadDiningTableByIDInterceptor;
        public ReadDiningTableByNumInterceptor ReadDiningTableByNumInterceptor;
        public ReadAllDiningTablesInterceptor ReadAllDiningTablesInterceptor;
        public ReadTMSSectionByIDInterceptor ReadTMSSectionByIDInterceptor;
        public ReadTMSSectionByNumInterceptor ReadTMSSectionByNumInterceptor;
        public ReadAllTMSSectionsInterceptor ReadAllTMSSectionsInterceptor;
        public ReadGMSSectionLayoutTemplateByIDInterceptor ReadGMSSectionLayoutTemplateByIDInterceptor;
        public ReadAllGMSSectionLayoutTemplatesInterceptor ReadAllGMSSectionLayoutTemplatesInterceptor;
        public ReadGMSSectionLayoutTemplateTableByIDInterceptor ReadGMSSectionLayoutTemplateTableByIDInterceptor;
        public ReadAllTMSSectionLayoutTemplateTablesInterceptor ReadAllTMSSectionLayoutTemplateTablesInterceptor;
        public ReadGMSTablePreferenceCategoryByIDInterceptor ReadGMSTablePreferenceCategoryByIDInterceptor;
        public ReadAllGMSTablePreferenceCategoriesInterceptor ReadAllGMSTablePreferenceCategoriesInterceptor;
        public ReadGMSTablePreferenceAttributeByIDInterceptor ReadGMSTablePreferenceAttributeByIDInterceptor;
        public ReadAllGMSTablePreferenceAttributesInterceptor ReadAllGMSTablePreferenceAttributesInterceptor;
        public ReadGMSTablePreferenceAssignmentByIDInterceptor ReadGMSTablePreferenceAssignmentByIDInterceptor;
        public ReadAllGMSTablePreferenceAssignmentsInterceptor ReadAllGMSTablePreferenceAssignmentsInterceptor;
        public ReadGMSTableMergeableAssignmentByIDInterceptor ReadGMSTableMergeableAssignmentByIDInterceptor;
        public ReadAllGMSTableMergeableAssignmentsInterceptor ReadAllGMSTableMergeableAssignmentsInterceptor;
        public ReadGMSServiceAlertByIDInterceptor ReadGMSServiceAlertByIDInterceptor;
        public ReadGMSServiceAlertByNumInterceptor ReadGMSServiceAlertByNumInterceptor;
        public ReadAllGMSServiceAlertsInterceptor ReadAllGMSServiceAlertsInterceptor;
        public ReadGMSCheckAlertByIDInterceptor ReadGMSCheckAlertByIDInterceptor;
        public ReadGMSCheckAlertByNumInterceptor ReadGMSCheckAlertByNumInterceptor;
        public ReadAllGMSCheckAlertsInterceptor ReadAllGMSCheckAlertsInterceptor;
        public ReadGMSReservationPeriodByIDInterceptor ReadGMSReservationPeriodByIDInterceptor;
        public ReadGMSReservationPeriodByNumInterceptor ReadGMSReservationPeriodByNumInterceptor;
        public ReadAllGMSReservationPeriodInterceptor ReadAllGMSReservationPeriodInterceptor;
        public ReadGMSAcceptanceLimitByIDInterceptor ReadGMSAcceptanceLimitByIDInterceptor;
        public ReadAllGMSAcceptanceLimitInterceptor ReadAllGMSAcceptanceLimitInterceptor;
        public ReadGMSOccupancyLimitByIDInterceptor ReadGMSOccupancyLimitByIDInterceptor;
        public ReadAllGMSOccupancyLimitInterceptor ReadAllGMSOccupancyLimitInterceptor;
        public ReadGMSSeatingLimitByIDInterceptor ReadGMSSeatingLimitByIDInterceptor;
        public ReadAllGMSSeatingLimitInterceptor ReadAllGMSSeatingLimitInterceptor;
        public ReadGMSTargetTurnTimeByIDInterceptor ReadGMSTargetTurnTimeByIDInterceptor;
        public ReadAllGMSTargetTurnTimeInterceptor ReadAllGMSTargetTurnTimeInterceptor;
        public ReadDiningTableClassByNumInterceptor ReadDiningTableClassByNumInterceptor;
        public ReadAllDiningTableClassesInterceptor ReadAllDiningTableClassesInterceptor;
        public ReadDiningTableStatusDefSetByNumInterceptor ReadDiningTableStatusDefSetByNumInterceptor;
        public ReadAllDiningTableStatusDefSetsInterceptor ReadAllDiningTableStatusDefSetsInterceptor;
        public ReadMacroByIDInterceptor ReadMacroByIDInterceptor;
        public ReadMacroByNumInterceptor ReadMacroByNumInterceptor;
        public ReadMenuItemClassByNumInterceptor ReadMenuItemClassByNumInterceptor;
        /// <summary>
        /// This field and the one on the next line have different types whose names differ only by
        /// a plural ending. They are separate slots, so assigning one leaves the other null or
        /// unchanged.
        /// </summary>
        public ReadAllMenuItemClassesInterceptor ReadAllMenuItemClassesInterceptor;
        public ReadAllMenuItemClassInterceptor ReadAllMenuItemClassInterceptor;
        public ReadPrintClassByNumInterceptor ReadPrintClassByNumInterceptor;
        public ReadAllPrintClassesInterceptor ReadAllPrintClassesInterceptor;
        public ReadDistributionGroupsInterceptor ReadDistributionGroupsInterceptor;
        public ReadDistributionGroupsRvcInterceptor ReadDistributionGroupsRvcInterceptor;
        public ReadDistributionGrpOrdDvcListInterceptor ReadDistributionGrpOrdDvcListInterceptor;
        public ReadComboMealByIDInterceptor ReadComboMealByIDInterceptor;
        public ReadComboMealByNumInterceptor ReadComboMealByNumInterceptor;
        public ReadAllComboMealsInterceptor ReadAllComboMealsInterceptor;
        public ReadComboDefsByMasterInterceptor ReadComboDefsByMasterInterceptor;
        public ReadComboGroupByIDInterceptor ReadComboGroupByIDInterceptor;
        public ReadComboGroupByNumInterceptor ReadComboGroupByNumInterceptor;
        public ReadAllComboGroupsInterceptor ReadAllComboGroupsInterceptor;
        public ReadComboSideByIDInterceptor ReadComboSideByIDInterceptor;
        public ReadComboSidesByComboIdInterceptor ReadComboSidesByComboIdInterceptor;
        public ReadAllComboSidesInterceptor ReadAllComboSidesInterceptor;
        public ReadComboGroupMenuItemByIDInterceptor ReadComboGroupMenuItemByIDInterceptor;
        public ReadComboGroupMenuItemsByGroupInterceptor ReadComboGroupMenuItemsByGroupInterceptor;
        public ReadAllComboGroupMenuItemsInterceptor ReadAllComboGroupMenuItemsInterceptor;
        public ReadComboGroupMenuItemPriceByIDInterceptor ReadComboGroupMenuItemPriceByIDInterceptor;
        public ReadComboGroupMenuItemPriceByDetailIDInterceptor ReadComboGroupMenuItemPriceByDetailIDInterceptor;
        public ReadAllComboGroupMenuItemPricesInterceptor ReadAllComboGroupMenuItemPricesInterceptor;
        public ReadComboSidePriceByIDInterceptor ReadComboSidePriceByIDInterceptor;
        public ReadComboSidePriceBySideIDInterceptor ReadComboSidePriceBySideIDInterceptor;
        public ReadAllComboSidePricesInterceptor ReadAllComboSidePricesInterceptor;
        public ReadRequiredCondimentsByMiClassIDInterceptor ReadRequiredCondimentsByMiClassIDInterceptor;
        public ReadAllRequiredCondimentsInterceptor ReadAllRequiredCondimentsInterceptor;
        public ReadMenuLevelsInterceptor ReadMenuLevelsInterceptor;
        public ReadCondimentSetByIDInterceptor ReadCondimentSetByIDInterceptor;
        public ReadCondimentSetByNumInterceptor ReadCondimentSetByNumInterceptor;
        public ReadMenuItemMasterGroupByIDInterceptor ReadMenuItemMasterGroupByIDInterceptor;
        public ReadMenuItemMasterGroupByNumInterceptor ReadMenuItemMasterGroupByNumInterceptor;
        public ReadMenuItemMasterByIDInterceptor ReadMenuItemMasterByIDInterceptor;
        public ReadMenuItemMasterByNumInterceptor ReadMenuItemMasterByNumInterceptor;
        public ReadMenuItemMastersByMasterGroupNumInterceptor ReadMenuItemMastersByMasterGroupNumInterceptor;
        public ReadAllRawMenuItemMastersInterceptor ReadAllRawMenuItemMastersInterceptor;
        public ReadMenuItemMenuLevelEntriesByMiDefInterceptor ReadMenuItemMenuLevelEntriesByMiDefInterceptor;
        public ReadAllMenuItemMenuLevelEntriesInterceptor ReadAllMenuItemMenuLevelEntriesInterceptor;
        public ReadMenuItemDefaultCondimentsByMiDefInterceptor ReadMenuItemDefaultCondimentsByMiDefInterceptor;
        public ReadAllMenuItemMenuItemDefaultCondimentsInterceptor ReadAllMenuItemMenuItemDefaultCondimentsInterceptor;
        public ReadRawMenuItemDefsByMasterInterceptor ReadRawMenuItemDefsByMasterInterceptor;
        public ReadMenuItemDefinitionByIDInterceptor ReadMenuItemDefinitionByIDInterceptor;
        public ReadAllRawMenuItemDefinitionsInterceptor ReadAllRawMenuItemDefinitionsInterceptor;
        public ReadMenuItemDefsBySluIndexInterceptor ReadMenuItemDefsBySluIndexInterceptor;
        public ReadRvcConfigurationByIDInterceptor ReadRvcConfigurationByIDInterceptor;
        public ReadRvcConfigurationsInterceptor ReadRvcConfigurationsInterceptor;
        public ReadOrderTypeParameterByHierAndIndexInterceptor ReadOrderTypeParameterByHierAndIndexInterceptor;
        public ReadAllOrderTypeParametersInterceptor ReadAllOrderTypeParametersInterceptor;
        public ReadOrderDeviceListUnsortedInterceptor ReadOrderDeviceListUnsortedInterceptor;
        public ReadOrderDeviceByIDInterceptor ReadOrderDeviceByIDInterceptor;
        public ReadOrderDeviceByHierAndIndexInterceptor ReadOrderDeviceByHierAndIndexInterceptor;
        public ReadKdsOrderDeviceListInterceptor ReadKdsOrderDeviceListInterceptor;
        public ReadKdsOrderDeviceByIDInterceptor ReadKdsOrderDeviceByIDInterceptor;
        public ReadAllStringNumberInterceptor ReadAllStringNumberInterceptor;
        public ReadStringEntriesInternalInterceptor ReadStringEntriesInternalInterceptor;
        public ReadAllStringEntriesInterceptor ReadAllStringEntriesInterceptor;
        public ReadMainMenuLevelsInterceptor ReadMainMenuLevelsInterceptor;
        public ReadMainMenuLevelByIDInterceptor ReadMainMenuLevelByIDInterceptor;
        public ReadSubMenuLevelsInterceptor ReadSubMenuLevelsInterceptor;
        public ReadSubMenuLevelByIDInterceptor ReadSubMenuLevelByIDInterceptor;
        public ReadCustomReportByNumInterceptor ReadCustomReportByNumInterceptor;
        public ReadAllCustomReportsInterceptor ReadAllCustomReportsInterceptor;
        public ReadContentTypesInterceptor ReadContentTypesInterceptor;
        public ReadContentDataByIDInterceptor ReadContentDataByIDInterceptor;
        public ReadAllContentDataInterceptor ReadAllContentDataInterceptor;
        public ReadContentByIDInterceptor ReadContentByIDInterceptor;
        public ReadAllContentInterceptor ReadAllContentInterceptor;
        public ReadContentByNameInterceptor ReadContentByNameInterceptor;
        public ReadContentGroupDataByIDInterceptor ReadContentGroupDataByIDInterceptor;
        public ReadAllContentGroupDataInterceptor ReadAllContentGroupDataInterceptor;
        public ReadContentGroupByIDInterceptor ReadContentGroupByIDInterceptor;
        public ReadAllContentGroupsInterceptor ReadAllContentGroupsInterceptor;
        public ReadAllAlphaNumericKeyboardsInterceptor ReadAllAlphaNumericKeyboardsInterceptor;
        public ReadPageTemplateByIDInterceptor ReadPageTemplateByIDInterceptor;
        public ReadPageTemplateByNumInterceptor ReadPageTemplateByNumInterceptor;
        public ReadPageByIDInterceptor ReadPageByIDInterceptor;
        public ReadPageByObjectNumberInterceptor ReadPageByObjectNumberInterceptor;
        public ReadAllPagesInterceptor ReadAllPagesInterceptor;
        public ReadPageContentAreaByKeyInterceptor ReadPageContentAreaByKeyInterceptor;
        public ReadPageAssignmentInterceptor ReadPageAssignmentInterceptor;
        public ReadPageAssignmentConditionsByHSInterceptor ReadPageAssignmentConditionsByHSInterceptor;
        public ReadSystemTemplateByTypeInterceptor ReadSystemTemplateByTypeInterceptor;
        public ReadAllSystemTemplateInterceptor ReadAllSystemTemplateInterceptor;
        public ReadApplicationTextByNameInterceptor ReadApplicationTextByNameInterceptor;
        public ReadUserExpAssignmentInterceptor ReadUserExpAssignmentInterceptor;
        public ReadPropertyUserExpAssignmentInterceptor ReadPropertyUserExpAssignmentInterceptor;
        public ReadAllEventSchedulesInterceptor ReadAllEventSchedulesInterceptor;
        public ReadEventScheduleByIDInterceptor ReadEventScheduleByIDInterceptor;
        public ReadAllEventScheduleInstancesInterceptor ReadAllEventScheduleInstancesInterceptor;
        public ReadExtensionApplicationContentByKeyInterceptor ReadExtensionApplicationContentByKeyInterceptor;
        public ReadAllExtensionApplicationsRawInterceptor ReadAllExtensionApplicationsRawInterceptor;
        public ReadExtensionApplicationByNameRawInterceptor ReadExtensionApplicationByNameRawInterceptor;
        public ReadVoidReasonByIDInterceptor ReadVoidReasonByIDInterceptor;
        public ReadAllVoidReasonInterceptor ReadAllVoidReasonInterceptor;
        public ReadExtensionDataPropertiesByTableIDInterceptor ReadExtensionDataPropertiesByTableIDInterceptor;
        public ReadExtensionDataPropertyInterceptor ReadExtensionDataPropertyInterceptor;
        public ReadGMSReasonByIDInterceptor ReadGMSReasonByIDInterceptor;
        public ReadAllGMSReasonInterceptor ReadAllGMSReasonInterceptor;
        public ReadExtensionDataValueInterceptor ReadExtensionDataValueInterceptor;
        public ReadAllKdsRevenueCentersInterceptor ReadAllKdsRevenueCentersInterceptor;
        public ReadKdsRevenueCenterByRvcHierIDInterceptor ReadKdsRevenueCenterByRvcHierIDInterceptor;
        public ReadKdsClientByIDInterceptor ReadKdsClientByIDInterceptor;
        public ReadAllKdsClientsInterceptor ReadAllKdsClientsInterceptor;
        public ReadAllProductionItemInterceptor ReadAllProductionItemInterceptor;
        public ReadAllMenuItemProductionItemInterceptor ReadAllMenuItemProductionItemInterceptor;
        public ReadAllMenuItemProductionItemByRvcInterceptor ReadAllMenuItemProductionItemByRvcInterceptor;
        public ReadAllKdsClientProductionItemInterceptor ReadAllKdsClientProductionItemInterceptor;
        public ReadKdsControllerByIDInterceptor ReadKdsControllerByIDInterceptor;
        public ReadAllKdsControllersInterceptor ReadAllKdsControllersInterceptor;
        public ReadKdsLayoutStyleByIDInterceptor ReadKdsLayoutStyleByIDInterceptor;
        public ReadAllKdsLayoutStylesInterceptor ReadAllKdsLayoutStylesInterceptor;
        public ReadKdsBumpbarStyleByIDInterceptor ReadKdsBumpbarStyleByIDInterceptor;
        public ReadAllKdsBumpbarStylesInterceptor ReadAllKdsBumpbarStylesInterceptor;
        public ReadKdsHighlightSchemeByIDInterceptor ReadKdsHighlightSchemeByIDInterceptor;
        public ReadAllKdsHighlightSchemesInterceptor ReadAllKdsHighlightSchemesInterceptor;
        public ReadKdsToolbarStyleByIDInterceptor ReadKdsToolbarStyleByIDInterceptor;
        public ReadAllKdsToolbarStylesInterceptor ReadAllKdsToolbarStylesInterceptor;
        public ReadAllVHierarchyInterceptor ReadAllVHierarchyInterceptor;
        public ReadAssemblyConfigByNumInterceptor ReadAssemblyConfigByNumInterceptor;
        public ReadAssemblyConfigByTypeInterceptor ReadAssemblyConfigByTypeInterceptor;
        public ReadAllDiningCoursesInterceptor ReadAllDiningCoursesInterceptor;
        public ReadAllKdsThemePeriodsInterceptor ReadAllKdsThemePeriodsInterceptor;
        public ReadAllKdsThemesInterceptor ReadAllKdsThemesInterceptor;
        public ReadKdsThemeByIDInterceptor ReadKdsThemeByIDInterceptor;
        public ReadActiveKdsThemeByIDInterceptor ReadActiveKdsThemeByIDInterceptor;
        public ReadKdsThemeKdsClientInterceptor ReadKdsThemeKdsClientInterceptor;
        public ReadKdsThemeOrderDevicesInterceptor ReadKdsThemeOrderDevicesInterceptor;
        public ReadAllKdsThemeOrderDevicesInterceptor ReadAllKdsThemeOrderDevicesInterceptor;
        public ReadAllKdsThemeWsOrderDeviceInterceptor ReadAllKdsThemeWsOrderDeviceInterceptor;
        public ReadKdsThemeOrderTypeInterceptor ReadKdsThemeOrderTypeInterceptor;
        public ReadAllWaitQuoteIntervalInterceptor ReadAllWaitQuoteIntervalInterceptor;
        public ReadAllWaitQuoteIntervalRVCInterceptor ReadAllWaitQuoteIntervalRVCInterceptor;
        public ReadLoyaltySettingsByIDInterceptor ReadLoyaltySettingsByIDInterceptor;
        public ReadLoyaltySettingsByNumInterceptor ReadLoyaltySettingsByNumInterceptor;
        public ReadAllLoyaltySettingsInterceptor ReadAllLoyaltySettingsInterceptor;
        public ReadStoredValueSettingsByIDInterceptor ReadStoredValueSettingsByIDInterceptor;
        public ReadStoredValueSettingsByNumInterceptor ReadStoredValueSettingsByNumInterceptor;
        public ReadAllStoredValueSettingsInterceptor ReadAllStoredValueSettingsInterceptor;
        public ReadCmItemByIDInterceptor ReadCmItemByIDInterceptor;
        public ReadCmItemByNumInterceptor ReadCmItemByNumInterceptor;
        public ReadAllCmItemsInterceptor ReadAllCmItemsInterceptor;
        public ReadCmItemBehaviorByIDInterceptor ReadCmItemBehaviorByIDInterceptor;
        public ReadCmItemBehaviorByNumInterceptor ReadCmItemBehaviorByNumInterceptor;
        public ReadAllCmItemBehaviorsInterceptor ReadAllCmItemBehaviorsInterceptor;
        public ReadCmCashPullThresholdByIdInterceptor ReadCmCashPullThresholdByIdInterceptor;
        public ReadCmCashPullThresholdByNumInterceptor ReadCmCashPullThresholdByNumInterceptor;
        public ReadAllCmCashPullThresholdsInterceptor ReadAllCmCashPullThresholdsInterceptor;
        public ReadCmCashPullThresholdLevelByIDInterceptor ReadCmCashPullThresholdLevelByIDInterceptor;
        public ReadCmReceptacleTemplateByIDInterceptor ReadCmReceptacleTemplateByIDInterceptor;
        public ReadCmReceptacleTemplateByNumInterceptor ReadCmReceptacleTemplateByNumInterceptor;
        public ReadCmReceptacleTemplatesByTypeInterceptor ReadCmReceptacleTemplatesByTypeInterceptor;
        public ReadCmTemplateClassByIDInterceptor ReadCmTemplateClassByIDInterceptor;
        public ReadCmTemplatePARLevelByIDInterceptor ReadCmTemplatePARLevelByIDInterceptor;
        public ReadCmTemplateClassExclusionByIDInterceptor ReadCmTemplateClassExclusionByIDInterceptor;
        public ReadCmVendorByIdInterceptor ReadCmVendorByIdInterceptor;
        public ReadAllCmVendorsInterceptor ReadAllCmVendorsInterceptor;
        public ReadCmAccountByIdInterceptor ReadCmAccountByIdInterceptor;
        public ReadCmAccountByNumInterceptor ReadCmAccountByNumInterceptor;
        public ReadAllCmAccountsInterceptor ReadAllCmAccountsInterceptor;
        public ReadCmParLevelByIdInterceptor ReadCmParLevelByIdInterceptor;
        public ReadCmParLevelByNumInterceptor ReadCmParLevelByNumInterceptor;
        public ReadAllCmParLevelsInterceptor ReadAllCmParLevelsInterceptor;
        public ReadCmParLevelItemByIDInterceptor ReadCmParLevelItemByIDInterceptor;
        public ReadAllCmReceptaclesInterceptor ReadAllCmReceptaclesInterceptor;
        public ReadCmReceptacleByIDInterceptor ReadCmReceptacleByIDInterceptor;
        public ReadCountsheetPageByNumInterceptor ReadCountsheetPageByNumInterceptor;
        public ReadAllCountsheetPagesInterceptor ReadAllCountsheetPagesInterceptor;
        public ReadCountsheetPagesByIDInterceptor ReadCountsheetPagesByIDInterceptor;
        public ReadCountsheetGroupByIDInterceptor ReadCountsheetGroupByIDInterceptor;
        public ReadCountsheetGroupByNumInterceptor ReadCountsheetGroupByNumInterceptor;
        public ReadCountsheetGroupsInterceptor ReadCountsheetGroupsInterceptor;
        public ReadCountsheetGroupsByPageIDInterceptor ReadCountsheetGroupsByPageIDInterceptor;
        public ReadCounsheetGroupItemByIDInterceptor ReadCounsheetGroupItemByIDInterceptor;
        public ReadGroupEventTypeByNumInterceptor ReadGroupEventTypeByNumInterceptor;
        public ReadAllGroupEventTypesInterceptor ReadAllGroupEventTypesInterceptor;
        public ReadGroupEventSubTypeByIDInterceptor ReadGroupEventSubTypeByIDInterceptor;
        public ReadAllGroupEventSubTypesInterceptor ReadAllGroupEventSubTypesInterceptor;
        public ReadCompleteGroupEventSubTypesInterceptor ReadCompleteGroupEventSubTypesInterceptor;
        public ReadGroupEventAreaByIDInterceptor ReadGroupEventAreaByIDInterceptor;
        public ReadGroupEventAreaByNumInterceptor ReadGroupEventAreaByNumInterceptor;
        public ReadAllGroupEventAreasInterceptor ReadAllGroupEventAreasInterceptor;
        public ReadGroupEventDefDtlByIDInterceptor ReadGroupEventDefDtlByIDInterceptor;
        public ReadAllGroupEventDefDtlsInterceptor ReadAllGroupEventDefDtlsInterceptor;
        public ReadGroupEventDefByIDInterceptor ReadGroupEventDefByIDInterceptor;
        public ReadGroupEventDefByNumInterceptor ReadGroupEventDefByNumInterceptor;
        public ReadAllGroupEventDefsInterceptor ReadAllGroupEventDefsInterceptor;
        public ReadGroupEventStatusByIDInterceptor ReadGroupEventStatusByIDInterceptor;
        public ReadGroupEventStatusByDefIDInterceptor ReadGroupEventStatusByDefIDInterceptor;
        public ReadComponentCondimentByComponentObjectNumberInterceptor ReadComponentCondimentByComponentObjectNumberInterceptor;
        public ReadComponentByObjectNumberInterceptor ReadComponentByObjectNumberInterceptor;
        public ReadMenuItemComponentByMiDefInterceptor ReadMenuItemComponentByMiDefInterceptor;

        /// <summary>
        /// This is public with no initialiser, so it reads 0 until a caller sets it. Reads and
        /// writes of an int are atomic in C#, so a concurrent reader gets a whole old or new value.
        /// Nothing here orders such a write relative to updates of other fields.
        /// </summary>
        public int DefaultLangID;
        /// <summary>
        /// Because it is internal, code anywhere in the same assembly can read or change it, while
        /// callers outside the assembly cannot. It starts at 0.
        /// </summary>
        internal int SoftwareLocalVersion;
        /// <summary>
        /// This is a public field, not a property or event. Callers assign it directly, and each
        /// assignment replaces the earlier value outright, with no combining of several handlers.
        /// Reading it before any assignment gives null.
        /// </summary>
        public Elmetor.DataStore.DataStoreEffectivityChangeCallback EffectivityChangeCallback;
        /// <summary>
        /// This is the only reference to the underlying store held in this part of the class. It is
        /// null until assigned.
        /// The datastore to acquire client-level CM records.
        /// </summary>
        private Elmetor.DataStore.IDataStore m_DbDataStore;
        /// <summary>
        /// This is a 64-bit identifier, so assigning it to an int would truncate values above
        /// int.MaxValue.
        /// The property hierarchy LegacyID==0
        /// </summary>
        private long m_PropertyHierStrucID;
        /// <summary>
        /// This is private with no initialiser, so only members of DataStoreClient can set it, and
        /// it stays null until they do.
        /// </summary>
        private IDataStoreDbFileSyncCallback m_DbFileSyncCallback;
        /// <summary>
        /// No cache object comes into being when a client is constructed. The field is null until a
        /// member of the class assigns one, so the first use must find it set.
        /// </summary>
        private CondimentGroupAndSluLookupCache _condimentGroupAndSluCache;
        /// <summary>
        /// Without an assignment this flag is false, so whatever it switches is off by default.
        /// </summary>
        private bool m_LogCacheAccess;
        /// <summary>
        /// This reference and the settings reference on the next line both start null. Being
        /// private, they can only be filled by members of DataStoreClient.
        /// </summary>
        private Elmetor.DataStore.DataStoreScheduler mScheduler;
        private SimphonyUtilities.Settings.DatabaseSettings mDataStoreDbSettings;
        /// <summary>
        /// This and the next two counters start at 0. A percentage formed from two of them as
        /// current*100/total in integer arithmetic needs a total above zero, and it truncates. For
        /// example, 30 of 120 gives 3000/120 = 25, and 1 of 3 gives 100/3 = 33. The product
        /// current*100 also leaves the int range once current passes 21474836.
        /// </summary>
        private int m_DownloadTotalCount;
        private int m_DownloadCurrentCount;
        /// <summary>
        /// This starts at 0, the same as the counters above, so before any assignment it cannot be
        /// told apart from a genuine value of 0.
        /// </summary>
        private int m_PreviousPercent;
        /// <summary>
        /// This flag and the one on the next line are public bools, false unless a caller sets
        /// them. A change made on one client instance applies to every later use of that instance
        /// and to no other instance.
        /// </summary>
        public bool CaptureStackTrace;
        public bool ExceptionOnError;
        /// <summary>
        /// This is a single public slot per client instance. Whatever last assigned it is what a
        /// reader sees, so when one client is shared, a value read after one call may already come
        /// from a later call made elsewhere.
        /// </summary>
        public DataStoreResult LastDataStoreResult;
        /// <summary>
        /// This is a plain instance int starting at 0. Incrementing it is a separate read, add and
        /// write, not one atomic step, so its count is exact only while updates do not overlap.
        /// </summary>
        private int m_NumAccesses;
        /// <summary>
        /// These arrays of the nested SubscriptionEntry type are each null until assigned. An
        /// array's length is fixed once created, so changing the set of entries means building a
        /// new array. Any code that kept the old reference keeps seeing the old entries.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_PropertyFileFinalList;
        private DataStoreClient.SubscriptionEntry[] m_RvcFileFinalList;
        private DataStoreClient.SubscriptionEntry[] m_KdsPropertyFileFinalList;
        private DataStoreClient.SubscriptionEntry[] m_KdsRvcFileFinalList;
        /// <summary>
        /// These two arrays follow the same rules as the four above. Each is an independent field,
        /// so replacing one leaves the others as they were.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_DCALEnterpriseFileFinalList;
        private DataStoreClient.SubscriptionEntry[] m_DCALPropertyFileFinalList;

        /// <summary>
        /// These index slots are static, so one set of values is shared by every DataStoreClient
        /// instance and every thread. Each holds 0 until assigned, and 0 is itself a usable array
        /// index. A slot that was never set therefore gives no error and cannot be told apart from
        /// one set to 0.
        /// </summary>
        private static int ContentData_ContentDataID_Index;
        private static int ContentData_DataBlob_Index;
        private static int ContentData_Source_Index;
        private static int ContentData_FileNameOrigin_Index;
        private static int ContentData_ContentTypeID_Index;
        private static int ContentData_HierStrucID_Index;
        private static int ContentData_WriteToDiskFileName_Index;
        private static int ContentData_Configuration_Index;
        private static int ContentData_Target_Index;
        /// <summary>
        /// This second group of static slots works like the group above but is fully separate.
        /// Assigning values in one group leaves every slot in the other group at 0.
        /// </summary>
        private static int PageContentArea_PageContentAreaID_Index;
        private static int PageContentArea_DynamicAreaKey_Index;
        private static int PageContentArea_ContentDataID_Index;
        private static int PageContentArea_HierStrucID_Index;
        private static int PageContentArea_PageID_Index;
        private static int PageContentArea_Description_Index;
        private static int PageContentArea_ChangeSetObjNum_Index;

        /// <summary>
        /// This counter is per instance, unlike the static slots above. It starts at 0 for each new
        /// client and counts independently of the other instances.
        /// </summary>
        private int m_CacheHitCount;
        /// <summary>
        /// Being a nullable bool, this field has three states. Null, its starting value, stays
        /// distinct from an explicit false, so an unset setting can be told apart from one set to
        /// off.
        /// </summary>
        private bool? m_EnableDbCacheSetting;

        /// <summary>
        /// A public const is copied into every assembly that uses it when that assembly is
        /// compiled. Changing this value, or the one on the next line, only reaches other
        /// assemblies once they are rebuilt.
        /// </summary>
        public const int NumPropertyFiles = 145;
        /// <summary>
        /// The value differs from NumPropertyFiles on the line above, so the two counts cannot be
        /// swapped for one another.
        /// </summary>
        public const int NumRevenueCenterFiles = 143;
        /// <summary>
        /// Like the int constants, this string is copied into consuming assemblies when they are
        /// compiled. Any code that looks up a setting by this key must use the exact same
        /// characters.
        /// </summary>
        public const string GATEWAY_SECURE_PORT_CONFIG_KEY = "EGatewayHttpsPort";
        /// <summary>
        /// This nullable int starts null, not 0, so an ID that was never assigned stays distinct
        /// from a real ID of 0. Being internal, it can be read and set only within this assembly.
        /// </summary>
        internal int? mSvcHostId;
        /// <summary>
        /// This key is a compile-time constant, like the one above. It is copied into callers when
        /// they are built and must match the setting's name character for character.
        /// </summary>
        public const string CM_URL_CONFIG_KEY = "CashManagementURL";
    }
}
