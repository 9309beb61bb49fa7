/*
 * Holds the shared state of the data store client. It has one public field per read lookup, each
 * able to hold an interceptor object, and the private link to the underlying IDataStore with the
 * current workstation key and default language ID. It also has two public boolean switches, the
 * last DataStoreResult and a private access counter. Read-only getters expose the workstation key,
 * the default language ID and the property hierarchy ID, so only members of the class can change
 * those values. The interceptor fields and switches are plain public fields, so any holder of the
 * instance may assign them at any time and in any order. Two constants give fixed counts for
 * property and revenue center files.
 */
using Elmetor.PosCore;
using Elmetor.PosCore.Extensibility.Database;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.POS.Globalization;
using Elmetor.POS;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.DataStore.DbOrderComponents;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords.CashManagement;
using Elmetor.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Each interceptor is a public field rather than a property, so any code holding the
        /// client can assign or replace it at any moment. No lock, null check or validation guards
        /// the assignment here. Until something assigns it, the field holds its type's default
        /// value.
        /// </summary>
        public ReadAllFinancialCalendarInterceptor ReadAllFinancialCalendarInterceptor;
        /// <summary>
        /// The calendar and calendar history lookups have separate fields of separate types.
        /// Setting one leaves the other at its default, so both must be assigned to cover both
        /// reads.
        /// </summary>
        public ReadAllFinancialCalendarHistInterceptor ReadAllFinancialCalendarHistInterceptor;
        /// <summary>
        /// Each field shares its exact name with its type, which C# allows. Inside the class a bare
        /// name binds to the field, while member access on that name can still reach the type's
        /// static members.
        /// </summary>
        public ReadPropertyByIDInterceptor ReadPropertyByIDInterceptor;
        public ReadPropertyParameterInterceptor ReadPropertyParameterInterceptor;
        public ReadPropertyDescriptorsInterceptor ReadPropertyDescriptorsInterceptor;
        /// <summary>
        /// Currency and language lookups each get their own field, keyed differently. Assigning the
        /// language information field does not affect the language property field, and the reverse
        /// also holds.
        /// </summary>
        public ReadCurrencyByIDInterceptor ReadCurrencyByIDInterceptor;
        public ReadLanguageInformationByIDInterceptor ReadLanguageInformationByIDInterceptor;
        public ReadLanguagePropertyInterceptor ReadLanguagePropertyInterceptor;
        /// <summary>
        /// The tax records, breakpoints and parameter lookups are three independent fields. Code
        /// that must intercept every tax read has to fill all three.
        /// </summary>
        public ReadTaxRecordsInterceptor ReadTaxRecordsInterceptor;
        public ReadTaxBreakpointsInterceptor ReadTaxBreakpointsInterceptor;
        public ReadTaxParameterInterceptor ReadTaxParameterInterceptor;
        /// <summary>
        /// Order types are reachable through three fields: a plural read, a by-ID read and an all
        /// read. Each is its own slot with its own type, so no fallback exists from one to another.
        /// </summary>
        public ReadOrderTypesInterceptor ReadOrderTypesInterceptor;
        public ReadOrderTypeByIDInterceptor ReadOrderTypeByIDInterceptor;
        public ReadAllOrderTypeInterceptor ReadAllOrderTypeInterceptor;
        public ReadOrderMethodByNumInterceptor ReadOrderMethodByNumInterceptor;
        public ReadAllOrderMethodsInterceptor ReadAllOrderMethodsInterceptor;
        /// <summary>
        /// From here on, most entities have parallel fields per lookup key, such as ID, number, NLU
        /// or all. Because each key path is its own field, hooking the by-ID slot leaves by-number
        /// reads unhooked.
        /// </summary>
        public ReadTaxClassByIDInterceptor ReadTaxClassByIDInterceptor;
        public ReadTaxClassByNumInterceptor ReadTaxClassByNumInterceptor;
        public ReadMajorGroupByIDInterceptor ReadMajorGroupByIDInterceptor;
        public ReadMajorGroupByNumInterceptor ReadMajorGroupByNumInterceptor;
        public ReadAllMajorGroupsInterceptor ReadAllMajorGroupsInterceptor;
        public ReadFamilyGroupByIDInterceptor ReadFamilyGroupByIDInterceptor;
        public ReadFamilyGroupByNumInterceptor ReadFamilyGroupByNumInterceptor;
        public ReadAllFamilyGroupsInterceptor ReadAllFamilyGroupsInterceptor;
        /// <summary>
        /// This field's name uses its own spelling. Any assignment must match it exactly, because
        /// no alias field exists for it here.
        /// </summary>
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
        /// <summary>
        /// Workstation reads by ID, by number and for all workstations, plus the property
        /// workstation configuration, occupy four separate slots that must each be assigned on
        /// their own.
        /// </summary>
        public ReadWorkstationByIDInterceptor ReadWorkstationByIDInterceptor;
        public ReadWorkstationByNumInterceptor ReadWorkstationByNumInterceptor;
        public ReadAllWorkstationsInterceptor ReadAllWorkstationsInterceptor;
        public ReadPropertyWSConfigInterceptor ReadPropertyWSConfigInterceptor;
        /// <summary>
        /// Tender media has four lookup fields, including one keyed by NLU. Replacing the object in
        /// one slot never changes what the other three hold.
        /// </summary>
        public ReadTenderMediaByIDInterceptor ReadTenderMediaByIDInterceptor;
        public ReadTenderMediaByNumInterceptor ReadTenderMediaByNumInterceptor;
        public ReadTenderMediaByNluInterceptor ReadTenderMediaByNluInterceptor;
        public ReadAllTenderMediaInterceptor ReadAllTenderMediaInterceptor;
        public ReadAllPeriodInstancesInterceptor ReadAllPeriodInstancesInterceptor;
        /// <summary>
        /// Discounts add a by-type field to the usual ID, number, NLU and all fields. That makes
        /// five independent slots for one entity.
        /// </summary>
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
        public ReadMultiMediaByIDInterceptor ReadMultiMediaByIDInterceptor;
        public ReadMultiMediaByNumInterceptor ReadMultiMediaByNumInterceptor;
        public ReadServiceHostByIDInterceptor ReadServiceHostByIDInterceptor;
        public ReadServiceByIDInterceptor ReadServiceByIDInterceptor;
        public ReadAllServicesInterceptor ReadAllServicesInterceptor;
        /// <summary>
        /// Printer and printer group fields are distinct pairs. The printer group by-ID field's
        /// type carries an Internal segment, and it must be referenced under that exact name.
        /// </summary>
        public ReadPrinterByIDInterceptor ReadPrinterByIDInterceptor;
        public ReadPrinterByNumberInterceptor ReadPrinterByNumberInterceptor;
        public ReadPrintersInterceptor ReadPrintersInterceptor;
        public ReadPrinterGroupByIDInternalInterceptor ReadPrinterGroupByIDInternalInterceptor;
        public ReadPrinterGroupByNumberInterceptor ReadPrinterGroupByNumberInterceptor;
        public ReadPrinterGroupsInterceptor ReadPrinterGroupsInterceptor;
        public ReadInterfaceByIDInterceptor ReadInterfaceByIDInterceptor;
        public ReadInterfaceByNumInterceptor ReadInterfaceByNumInterceptor;
        public ReadAllInterfacesInterceptor ReadAllInterfacesInterceptor;
        /// <summary>
        /// The credit driver instance and barcode format set each have a single lookup field here,
        /// so any other key for these entities has no slot in this class.
        /// </summary>
        public ReadCreditDriverInstanceByIDInterceptor ReadCreditDriverInstanceByIDInterceptor;
        public ReadBarcodeFormatSetByNumInterceptor ReadBarcodeFormatSetByNumInterceptor;
        /// <summary>
        /// Employee class reads come in three fields, one of them for the class operator. Employee
        /// reads come in five: by ID, by ID number, by number, by payroll ID and all.
        /// </summary>
        public ReadEmployeeClassOperatorByIDInterceptor ReadEmployeeClassOperatorByIDInterceptor;
        public ReadEmployeeClassByIDInterceptor ReadEmployeeClassByIDInterceptor;
        public ReadEmployeeClassByNumInterceptor ReadEmployeeClassByNumInterceptor;
        public ReadEmployeeByIDInterceptor ReadEmployeeByIDInterceptor;
        public ReadEmployeeByIdNumberInterceptor ReadEmployeeByIdNumberInterceptor;
        public ReadEmployeeByNumInterceptor ReadEmployeeByNumInterceptor;
        public ReadEmployeeByPayrollIDInterceptor ReadEmployeeByPayrollIDInterceptor;
        public ReadAllEmployeesInterceptor ReadAllEmployeesInterceptor;
        public ReadLocaleInfoByIDInterceptor ReadLocaleInfoByIDInterceptor;
        /// <summary>
        /// Operator lookups by operator ID and by employee ID are separate slots. Intercepting one
        /// key leaves reads through the other key untouched.
        /// </summary>
        public ReadOperatorByIDInterceptor ReadOperatorByIDInterceptor;
        public ReadOperatorByEmployeeIDInterceptor ReadOperatorByEmployeeIDInterceptor;
        public ReadAllOperatorsInterceptor ReadAllOperatorsInterceptor;
        /// <summary>
        /// Payrates, timecard and role reads each have a single field, with no all-records
        /// counterpart declared in this class.
        /// </summary>
        public ReadEmployeePayratesInterceptor ReadEmployeePayratesInterceptor;
        public ReadEmployeeTimecardInterceptor ReadEmployeeTimecardInterceptor;
        public ReadRoleByIDInterceptor ReadRoleByIDInterceptor;
        public ReadCashierByIDInterceptor ReadCashierByIDInterceptor;
        public ReadCashierByNumInterceptor ReadCashierByNumInterceptor;
        public ReadAllCashiersInterceptor ReadAllCashiersInterceptor;
        /// <summary>
        /// Time periods and serving periods follow the ID, number and all pattern. Serving periods
        /// have an extra plural field beside the all field, and the two are separate slots.
        /// </summary>
        public ReadTimePeriodByIDInterceptor ReadTimePeriodByIDInterceptor;
        public ReadTimePeriodByNumInterceptor ReadTimePeriodByNumInterceptor;
        public ReadAllTimePeriodsInterceptor ReadAllTimePeriodsInterceptor;
        public ReadServingPeriodByIDInterceptor ReadServingPeriodByIDInterceptor;
        public ReadServingPeriodByNumInterceptor ReadServingPeriodByNumInterceptor;
        public ReadServingPeriodsInterceptor ReadServingPeriodsInterceptor;
        public ReadAllServingPeriodsInterceptor ReadAllServingPeriodsInterceptor;
        public ReadRoutingGroupByNumInterceptor ReadRoutingGroupByNumInterceptor;
        public ReadAllRoutingGroupsInterceptor ReadAllRoutingGroupsInterceptor;
        /// <summary>
        /// Dining tables, table classes and status definition sets each have their own by-key and
        /// all fields. A holder filling the table fields still leaves the class and status set
        /// fields at their defaults.
        /// </summary>
        public ReadDiningTableByIDInterceptor ReadDiningTableByIDInterceptor;
        public ReadDiningTableByNumInterceptor ReadDiningTableByNumInterceptor;
        public ReadAllDiningTablesInterceptor ReadAllDiningTablesInterceptor;
        public ReadDiningTableClassByNumInterceptor ReadDiningTableClassByNumInterceptor;
        public ReadAllDiningTableClassesInterceptor ReadAllDiningTableClassesInterceptor;
        public ReadDiningTableStatusDefSetByNumInterceptor ReadDiningTableStatusDefSetByNumInterceptor;
        public ReadAllDiningTableStatusDefSetsInterceptor ReadAllDiningTableStatusDefSetsInterceptor;
        public ReadMacroByIDInterceptor ReadMacroByIDInterceptor;
        public ReadMacroByNumInterceptor ReadMacroByNumInterceptor;
        public ReadMenuItemClassByIDInterceptor ReadMenuItemClassByIDInterceptor;
        public ReadMenuItemClassByNumInterceptor ReadMenuItemClassByNumInterceptor;
        public ReadAllMenuItemClassesInterceptor ReadAllMenuItemClassesInterceptor;
        /// <summary>
        /// Unlike its neighbours, this field's type name has no Read prefix. Searches for the menu
        /// item class fields by that prefix will miss it.
        /// </summary>
        public MenuItemClassExistsByNumInterceptor MenuItemClassExistsByNumInterceptor;
        /// <summary>
        /// Combo fields split by group, detail ID and side ID. Each price slot is independent of
        /// the matching menu item slot.
        /// </summary>
        public ReadComboGroupMenuItemsByGroupInterceptor ReadComboGroupMenuItemsByGroupInterceptor;
        public ReadAllComboGroupMenuItemsInterceptor ReadAllComboGroupMenuItemsInterceptor;
        public ReadComboGroupMenuItemPriceByIDInterceptor ReadComboGroupMenuItemPriceByIDInterceptor;
        public ReadComboGroupMenuItemPriceByDetailIDInterceptor ReadComboGroupMenuItemPriceByDetailIDInterceptor;
        public ReadAllComboGroupMenuItemPricesInterceptor ReadAllComboGroupMenuItemPricesInterceptor;
        public ReadComboSidePriceByIDInterceptor ReadComboSidePriceByIDInterceptor;
        public ReadComboSidePriceBySideIDInterceptor ReadComboSidePriceBySideIDInterceptor;
        public ReadAllComboSidePricesInterceptor ReadAllComboSidePricesInterceptor;
        /// <summary>
        /// Required condiments are keyed by menu item class ID, so this field sits apart from the
        /// condiment set fields below it.
        /// </summary>
        public ReadRequiredCondimentsByMiClassIDInterceptor ReadRequiredCondimentsByMiClassIDInterceptor;
        public ReadMenuLevelsInterceptor ReadMenuLevelsInterceptor;
        public ReadCondimentSetByIDInterceptor ReadCondimentSetByIDInterceptor;
        public ReadCondimentSetByNumInterceptor ReadCondimentSetByNumInterceptor;
        public ReadMenuItemMasterGroupByIDInterceptor ReadMenuItemMasterGroupByIDInterceptor;
        public ReadMenuItemMasterGroupByNumInterceptor ReadMenuItemMasterGroupByNumInterceptor;
        /// <summary>
        /// Menu item masters, definitions and prices each have their own slots. A by-master
        /// definitions read is a different field from a by-SLU-index definitions read.
        /// </summary>
        public ReadMenuItemMasterByIDInterceptor ReadMenuItemMasterByIDInterceptor;
        public ReadMenuItemMasterByNumInterceptor ReadMenuItemMasterByNumInterceptor;
        public ReadMenuItemMastersByMasterGroupNumInterceptor ReadMenuItemMastersByMasterGroupNumInterceptor;
        public ReadAllMenuItemMastersInterceptor ReadAllMenuItemMastersInterceptor;
        public ReadMenuItemDefsByMasterInterceptor ReadMenuItemDefsByMasterInterceptor;
        public ReadMenuItemDefinitionByIDInterceptor ReadMenuItemDefinitionByIDInterceptor;
        public ReadAllMenuItemDefinitionsInterceptor ReadAllMenuItemDefinitionsInterceptor;
        public ReadMenuItemDefsBySluIndexInterceptor ReadMenuItemDefsBySluIndexInterceptor;
        public ReadMenuItemPricesByDefInterceptor ReadMenuItemPricesByDefInterceptor;
        public ReadMenuItemPriceByIDInterceptor ReadMenuItemPriceByIDInterceptor;
        /// <summary>
        /// Barcode reads have three slots: a single read by code, a plural read by code and a read
        /// by barcode ID. Singular and plural reads by the same key are still separate fields.
        /// </summary>
        public ReadBarcodeByCodeInterceptor ReadBarcodeByCodeInterceptor;
        public ReadBarcodesByCodeInterceptor ReadBarcodesByCodeInterceptor;
        public ReadBarcodeByBarcodeIdInterceptor ReadBarcodeByBarcodeIdInterceptor;
        /// <summary>
        /// Stored value card and RVC configuration fields are separate pairs, and the RVC pair uses
        /// a plural read instead of an all read.
        /// </summary>
        public ReadStoredValueCardByIDInterceptor ReadStoredValueCardByIDInterceptor;
        public ReadStoredValueCardByNumInterceptor ReadStoredValueCardByNumInterceptor;
        public ReadRvcConfigurationByIDInterceptor ReadRvcConfigurationByIDInterceptor;
        public ReadRvcConfigurationsInterceptor ReadRvcConfigurationsInterceptor;
        /// <summary>
        /// The order type parameter lookup by hierarchy and index has its own slot. It is separate
        /// from the all order type parameters field, and both differ from the order type fields
        /// above.
        /// </summary>
        public ReadOrderTypeParameterByHierAndIndexInterceptor ReadOrderTypeParameterByHierAndIndexInterceptor;
        public ReadAllOrderTypeParametersInterceptor ReadAllOrderTypeParametersInterceptor;
        /// <summary>
        /// Order devices and KDS order devices use separate list and by-ID fields. The linked order
        /// device field is keyed by KDS order device parameter ID and is not derived from either
        /// pair.
        /// </summary>
        public ReadOrderDeviceListInterceptor ReadOrderDeviceListInterceptor;
        public ReadOrderDeviceByIDInterceptor ReadOrderDeviceByIDInterceptor;
        public ReadKdsOrderDeviceListInterceptor ReadKdsOrderDeviceListInterceptor;
        public ReadKdsOrderDeviceByIDInterceptor ReadKdsOrderDeviceByIDInterceptor;
        public ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor;
        /// <summary>
        /// Screen lookups, confirm and DTO parameters, change sets and DTO quoting rules each keep
        /// independent fields. The quoting rules follow the ID, number and all pattern.
        /// </summary>
        public ReadScreenLookupsInterceptor ReadScreenLookupsInterceptor;
        public ReadAllScreenLookupsInterceptor ReadAllScreenLookupsInterceptor;
        public ReadConfirmParameterInterceptor ReadConfirmParameterInterceptor;
        public ReadDTOParameterInterceptor ReadDTOParameterInterceptor;
        public ReadChangeSetByIDInterceptor ReadChangeSetByIDInterceptor;
        public ReadChangeSetByNumInterceptor ReadChangeSetByNumInterceptor;
        public ReadDTOQuotingRuleByIDInterceptor ReadDTOQuotingRuleByIDInterceptor;
        public ReadDTOQuotingRuleByNumInterceptor ReadDTOQuotingRuleByNumInterceptor;
        public ReadAllDTOQuotingRulesInterceptor ReadAllDTOQuotingRulesInterceptor;
        /// <summary>
        /// Revenue center parameter, number lookup and descriptor fields are distinct from the
        /// property-scope fields near the top of the list, even where the kind of data matches.
        /// </summary>
        public ReadRevenueCenterParameterInterceptor ReadRevenueCenterParameterInterceptor;
        public ReadAllNumberLookupsInterceptor ReadAllNumberLookupsInterceptor;
        public ReadRevenueCenterDescriptorsInterceptor ReadRevenueCenterDescriptorsInterceptor;
        /// <summary>
        /// The string number and string entries reads are two separate slots. Intercepting entries
        /// does not intercept the number read.
        /// </summary>
        public ReadStringNumberInterceptor ReadStringNumberInterceptor;
        public ReadStringEntriesInterceptor ReadStringEntriesInterceptor;
        /// <summary>
        /// Main and sub menu levels each have a plural and a by-ID field. The menu levels field
        /// higher up is a third, unrelated slot.
        /// </summary>
        public ReadMainMenuLevelsInterceptor ReadMainMenuLevelsInterceptor;
        public ReadMainMenuLevelByIDInterceptor ReadMainMenuLevelByIDInterceptor;
        public ReadSubMenuLevelsInterceptor ReadSubMenuLevelsInterceptor;
        public ReadSubMenuLevelByIDInterceptor ReadSubMenuLevelByIDInterceptor;
        public ReadCustomReportByNumInterceptor ReadCustomReportByNumInterceptor;
        public ReadAllCustomReportsInterceptor ReadAllCustomReportsInterceptor;
        /// <summary>
        /// Content is spread over content types, content data, content, content group data and
        /// content groups. Only the content field group has a by-name slot.
        /// </summary>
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
        /// <summary>
        /// Alphanumeric keyboard fields include one keyed by language. The by-ID field's type name
        /// lacks the By segment found in most neighbours and must be referenced as written.
        /// </summary>
        public ReadAlphaNumericKeyboardIDInterceptor ReadAlphaNumericKeyboardIDInterceptor;
        public ReadAlphaNumericKeyboardNumInterceptor ReadAlphaNumericKeyboardNumInterceptor;
        public ReadAllAlphaNumericKeyboardsInterceptor ReadAllAlphaNumericKeyboardsInterceptor;
        public ReadAlphaNumericKeyboardsByLangInterceptor ReadAlphaNumericKeyboardsByLangInterceptor;
        /// <summary>
        /// Page templates, pages, page assignment, system template by type, user experience
        /// assignment and application text by name are all independent slots.
        /// </summary>
        public ReadPageTemplateByIDInterceptor ReadPageTemplateByIDInterceptor;
        public ReadPageTemplateByNumInterceptor ReadPageTemplateByNumInterceptor;
        public ReadPageByIDInterceptor ReadPageByIDInterceptor;
        public ReadPageByObjectNumberInterceptor ReadPageByObjectNumberInterceptor;
        public ReadAllPagesInterceptor ReadAllPagesInterceptor;
        public ReadPageAssignmentInterceptor ReadPageAssignmentInterceptor;
        public ReadSystemTemplateByTypeInterceptor ReadSystemTemplateByTypeInterceptor;
        public ReadUserExpAssignmentInterceptor ReadUserExpAssignmentInterceptor;
        public ReadApplicationTextByNameInterceptor ReadApplicationTextByNameInterceptor;
        /// <summary>
        /// Event schedules and schedule instances have separate all fields. Only the schedules have
        /// a by-ID slot.
        /// </summary>
        public ReadAllEventSchedulesInterceptor ReadAllEventSchedulesInterceptor;
        public ReadEventScheduleByIDInterceptor ReadEventScheduleByIDInterceptor;
        public ReadAllEventScheduleInstancesInterceptor ReadAllEventScheduleInstancesInterceptor;
        public ReadExtensionApplicationContentByIDInterceptor ReadExtensionApplicationContentByIDInterceptor;
        /// <summary>
        /// This field and the next one have differently spelled names and separate types. Assigning
        /// one leaves the other at its default, so code wiring the all-contents read must pick the
        /// one its callers use, or fill both.
        /// </summary>
        public ReadAllExtenionApplicationContentsInterceptor ReadAllExtenionApplicationContentsInterceptor;
        public ReadAllExtensionApplicationContentsInterceptor ReadAllExtensionApplicationContentsInterceptor;
        public ReadExtensionApplicationByNumInterceptor ReadExtensionApplicationByNumInterceptor;
        public ReadExtensionApplicationContentByKeyInterceptor ReadExtensionApplicationContentByKeyInterceptor;
        public ReadExtensionApplicationContentByAppKeyInterceptor ReadExtensionApplicationContentByAppKeyInterceptor;
        public ReadExtensionApplicationByIDInterceptor ReadExtensionApplicationByIDInterceptor;
        /// <summary>
        /// These two fields have the same kind of spelling split as the contents pair above. They
        /// are independent slots with independent types.
        /// </summary>
        public ReadAllExtenionApplicationsInterceptor ReadAllExtenionApplicationsInterceptor;
        public ReadAllExtensionApplicationsInterceptor ReadAllExtensionApplicationsInterceptor;
        public ReadExtensionApplicationByNameInterceptor ReadExtensionApplicationByNameInterceptor;
        /// <summary>
        /// The void reason fields and the extension data fields are separate groups. The extension
        /// data group is keyed by table ID, by property and by value.
        /// </summary>
        public ReadVoidReasonByIDInterceptor ReadVoidReasonByIDInterceptor;
        public ReadAllVoidReasonInterceptor ReadAllVoidReasonInterceptor;
        public ReadExtensionDataPropertiesByTableIDInterceptor ReadExtensionDataPropertiesByTableIDInterceptor;
        public ReadExtensionDataPropertyInterceptor ReadExtensionDataPropertyInterceptor;
        public ReadExtensionDataValueInterceptor ReadExtensionDataValueInterceptor;
        /// <summary>
        /// Assembly configuration can be read by number or by type, and each key has its own field.
        /// </summary>
        public ReadAssemblyConfigByNumInterceptor ReadAssemblyConfigByNumInterceptor;
        public ReadAssemblyConfigByTypeInterceptor ReadAssemblyConfigByTypeInterceptor;
        /// <summary>
        /// Dining courses and KDS theme periods have only all fields. KDS themes add separate by-ID
        /// and active by-ID slots.
        /// </summary>
        public ReadAllDiningCoursesInterceptor ReadAllDiningCoursesInterceptor;
        public ReadAllKdsThemePeriodsInterceptor ReadAllKdsThemePeriodsInterceptor;
        public ReadAllKdsThemesInterceptor ReadAllKdsThemesInterceptor;
        public ReadKdsThemeByIDInterceptor ReadKdsThemeByIDInterceptor;
        public ReadActiveKdsThemeByIDInterceptor ReadActiveKdsThemeByIDInterceptor;
        /// <summary>
        /// Service charge groups have by-ID and by-number fields that are separate from the service
        /// charge fields declared earlier.
        /// </summary>
        public ReadServiceChargeGroupByIDInterceptor ReadServiceChargeGroupByIDInterceptor;
        public ReadServiceChargeGroupByNumInterceptor ReadServiceChargeGroupByNumInterceptor;
        /// <summary>
        /// Group event types, subtypes, areas, definition details, definitions and statuses each
        /// keep their own slots. Subtypes add a complete read beside the all read.
        /// </summary>
        public ReadGroupEventTypeByIDInterceptor ReadGroupEventTypeByIDInterceptor;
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
        /// <summary>
        /// Component condiment and component reads are keyed by component object number. The menu
        /// item component read is keyed by menu item definition, so the three do not overlap.
        /// </summary>
        public ReadComponentCondimentByComponentObjectNumberInterceptor ReadComponentCondimentByComponentObjectNumberInterceptor;
        public ReadComponentByObjectNumberInterceptor ReadComponentByObjectNumberInterceptor;
        public ReadMenuItemComponentByMiDefInterceptor ReadMenuItemComponentByMiDefInterceptor;
        /// <summary>
        /// The cash management fields start here, mostly in ID, number and all triples per entity.
        /// Some entities, such as threshold levels or PAR level items, have a by-ID field only.
        /// </summary>
        public ReadCmItemByIDInterceptor ReadCmItemByIDInterceptor;
        public ReadCmItemByNumInterceptor ReadCmItemByNumInterceptor;
        public ReadAllCmItemsInterceptor ReadAllCmItemsInterceptor;
        public ReadCmItemBehaviorByIDInterceptor ReadCmItemBehaviorByIDInterceptor;
        public ReadCmItemBehaviorByNumInterceptor ReadCmItemBehaviorByNumInterceptor;
        public ReadAllCmItemBehaviorsInterceptor ReadAllCmItemBehaviorsInterceptor;
        public ReadCmCashPullThresholdByIDInterceptor ReadCmCashPullThresholdByIDInterceptor;
        public ReadCmCashPullThresholdByNumInterceptor ReadCmCashPullThresholdByNumInterceptor;
        public ReadAllCmCashPullThresholdsInterceptor ReadAllCmCashPullThresholdsInterceptor;
        public ReadCmCmCashPullThresholdLevelByIDInterceptor ReadCmCmCashPullThresholdLevelByIDInterceptor;
        /// <summary>
        /// Receptacle templates and receptacles each have a by-type field besides their ID and
        /// number reads. Only receptacles also have an all field.
        /// </summary>
        public ReadCmReceptacleTemplateByIDInterceptor ReadCmReceptacleTemplateByIDInterceptor;
        public ReadCmReceptacleTemplateByNumInterceptor ReadCmReceptacleTemplateByNumInterceptor;
        public ReadCmReceptacleTemplatesByTypeInterceptor ReadCmReceptacleTemplatesByTypeInterceptor;
        public ReadCmTemplateClassByIDInterceptor ReadCmTemplateClassByIDInterceptor;
        public ReadCmTemplatePARLevelByIDInterceptor ReadCmTemplatePARLevelByIDInterceptor;
        public ReadCmTemplateClassExclusionByIDInterceptor ReadCmTemplateClassExclusionByIDInterceptor;
        public ReadCmVendorByIDInterceptor ReadCmVendorByIDInterceptor;
        public ReadAllCmVendorsInterceptor ReadAllCmVendorsInterceptor;
        public ReadCmAccountByIDInterceptor ReadCmAccountByIDInterceptor;
        public ReadCmAccountByNumInterceptor ReadCmAccountByNumInterceptor;
        public ReadAllCmAccountsInterceptor ReadAllCmAccountsInterceptor;
        public ReadCmParLevelByIDInterceptor ReadCmParLevelByIDInterceptor;
        public ReadCmParLevelByNumInterceptor ReadCmParLevelByNumInterceptor;
        public ReadAllCmParLevelsInterceptor ReadAllCmParLevelsInterceptor;
        public ReadCmParLevelItemByIDInterceptor ReadCmParLevelItemByIDInterceptor;
        public ReadCmReceptacleByIDInterceptor ReadCmReceptacleByIDInterceptor;
        public ReadCmReceptacleByNumInterceptor ReadCmReceptacleByNumInterceptor;
        public ReadAllCmReceptaclesInterceptor ReadAllCmReceptaclesInterceptor;
        public ReadCmReceptaclesByTypeInterceptor ReadCmReceptaclesByTypeInterceptor;
        /// <summary>
        /// Item units are read by ID, by number or all by item. There is no unfiltered all slot for
        /// item units here.
        /// </summary>
        public ReadCmItemUnitByIDInterceptor ReadCmItemUnitByIDInterceptor;
        public ReadCmItemUnitByNumInterceptor ReadCmItemUnitByNumInterceptor;
        public ReadAllCmItemUnitsByItemInterceptor ReadAllCmItemUnitsByItemInterceptor;
        /// <summary>
        /// Countsheets, countsheet pages, groups and group items nest by key. Pages and groups each
        /// add a field keyed by a parent ID, kept apart from their own by-ID fields.
        /// </summary>
        public ReadCountsheetByIDInterceptor ReadCountsheetByIDInterceptor;
        public ReadCountsheetByNumInterceptor ReadCountsheetByNumInterceptor;
        public ReadAllCountsheetsInterceptor ReadAllCountsheetsInterceptor;
        public ReadCountsheetPageByIDInterceptor ReadCountsheetPageByIDInterceptor;
        public ReadCountsheetPageByNumInterceptor ReadCountsheetPageByNumInterceptor;
        public ReadAllCountsheetPagesInterceptor ReadAllCountsheetPagesInterceptor;
        public ReadCountsheetPagesByIDInterceptor ReadCountsheetPagesByIDInterceptor;
        public ReadCountsheetGroupByIDInterceptor ReadCountsheetGroupByIDInterceptor;
        public ReadCountsheetGroupByNumInterceptor ReadCountsheetGroupByNumInterceptor;
        public ReadCountsheetGroupsInterceptor ReadCountsheetGroupsInterceptor;
        public ReadCountsheetGroupsByPageIDInterceptor ReadCountsheetGroupsByPageIDInterceptor;
        public ReadCountsheetGroupItemByIDInterceptor ReadCountsheetGroupItemByIDInterceptor;
        public ReadCountsheetGroupItemsInterceptor ReadCountsheetGroupItemsInterceptor;
        /// <summary>
        /// Cash count thresholds and their class fields follow the ID, number and all shape. The
        /// class has only a by-ID slot.
        /// </summary>
        public ReadCmCashCountThresholdByIDInterceptor ReadCmCashCountThresholdByIDInterceptor;
        public ReadCmCashCountThresholdByNumInterceptor ReadCmCashCountThresholdByNumInterceptor;
        public ReadAllCmCashCountThresholdInterceptor ReadAllCmCashCountThresholdInterceptor;
        public ReadCmCashCountThresholdClassByIDInterceptor ReadCmCashCountThresholdClassByIDInterceptor;

        /// <summary>
        /// The underlying store the client reads through. It is private with no accessor in this
        /// class, so only class members can reach it or swap it.
        /// </summary>
        private IDataStore m_DbDataStore;
        /// <summary>
        /// Backing value for CurrentWorkstationID. Its type resolves relative to this namespace as
        /// DbRecords.DbKey.WorkstationID.
        /// </summary>
        private DbRecords.DbKey.WorkstationID m_WorkstationID;
        /// <summary>
        /// An int field, so it reads 0 until class code assigns it. DefaultLangID returns it as
        /// stored.
        /// </summary>
        private int m_DefaultLangID;

        /// <summary>
        /// Public boolean switch, false until set because bool fields default to false. With no
        /// property around it, any caller may flip it at any time.
        /// </summary>
        public bool CaptureStackTrace;
        /// <summary>
        /// Public boolean switch that also defaults to false. Each read sees whatever was last
        /// written, with no notification on change.
        /// </summary>
        public bool ExceptionOnError;
        /// <summary>
        /// Public and writable by any holder of the client, so a read returns whatever was stored
        /// last, by the class or by a caller. If one client is shared between threads, those writes
        /// and reads can interleave.
        /// </summary>
        public DataStoreResult LastDataStoreResult;
        /// <summary>
        /// Private counter that starts at 0. No property here exposes it, so reading it needs code
        /// inside the class.
        /// </summary>
        private int m_NumAccesses;

        /// <summary>
        /// Get-only property, so outside code can read the default language ID but cannot change
        /// it. Any change must come from a class member writing the backing field.
        /// </summary>
        public int DefaultLangID
        {
            get
            {
                return m_DefaultLangID;
            }
        }

        /// <summary>
        /// Get-only view of the current workstation key. The returned value is whatever the backing
        /// field holds at the moment of the call.
        /// </summary>
        public DbRecords.DbKey.WorkstationID CurrentWorkstationID
        {
            get
            {
                return m_WorkstationID;
            }
        }

        /// <summary>
        /// Get-only property returning a long. It has no setter, so only class members can change
        /// the value it reports.
        /// </summary>
        public long PropertyHierStrucID
        {
            get
            {
                return m_PropertyHierStrucID;
            }
        } 

        /// <summary>
        /// As a public const, this value is copied into each calling assembly at compile time.
        /// Changing it without rebuilding those callers leaves them using the old value.
        /// </summary>
        public const int NumPropertyFiles = 129;
        /// <summary>
        /// The same compile-time copying applies here. This count is independent of the one above,
        /// and nothing here ties the two together.
        /// </summary>
        public const int NumRevenueCenterFiles = 118;

    }
}
