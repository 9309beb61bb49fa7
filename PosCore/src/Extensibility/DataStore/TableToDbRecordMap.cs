/*
 * Holds a single static lookup from upper-case string keys to lists of record types from the
 * DbRecords namespace. The lookup is built once, when the class is first touched, and callers then
 * read it through the public Map field. No method wraps the dictionary, so callers index or query
 * it directly and must handle keys that are absent. A key may name one type or several, and one
 * type may appear under many keys, so the mapping is many-to-many rather than a one-to-one table.
 * The dictionary and its lists stay mutable after construction and are shared by every caller in
 * the process.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It has no instance
    /// members and all its data lives in the static Map, so creating an instance adds nothing. Its
    /// static initializer runs before the first access to Map. If that initializer throws, for
    /// example on a duplicate key, every later access to the class fails with
    /// TypeInitializationException.
    /// </summary>
    class TableToDbRecordMap
    {
        /// <summary>
        /// Each entry is added through Add, so a repeated key would throw ArgumentException during
        /// class initialization, and keys must stay unique. Lookups use the default ordinal,
        /// case-sensitive comparer: Map["TAX_PARAMETER"] yields DbRevenueCenterParameter,
        /// DbRvcTaxParameter and DbTaxParameters, while Map["tax_parameter"] or any unlisted key
        /// throws KeyNotFoundException, and TryGetValue returns false instead. Types recur across
        /// keys, such as DbDiscount alone under DISCOUNT_ORDER_DEVICE and three other DISCOUNT
        /// keys, so finding every key for one type means scanning all entries. The field is not
        /// readonly, so reassigning it or editing a list changes what every caller sees.
        /// </summary>
        public static Dictionary<string, List<Type>> Map = new Dictionary<string, List<Type>>
        {
            {
                "ACTIVE_KDS_THEME",
                new List<Type>
                {
                    typeof(DbActiveKdsTheme)
                }
            },
            {
                "ADD_TRANSFER_REVENUE_CENTER",
                new List<Type>
                {
                    typeof(DbAddTransferRevenueCenter),
                    typeof(DbRevenueCenterParameter)
                }
            },
            {
                "ALPHANUMERIC_KEYBOARD",
                new List<Type>
                {
                    typeof(DbAlphaNumericKeyboard)
                }
            },
            {
                "APPLICATION_TEXT",
                new List<Type>
                {
                    typeof(DbApplicationText)
                }
            },
            {
                "ASSEMBLY_CONFIG",
                new List<Type>
                {
                    typeof(DbAssemblyConfig)
                }
            },
            {
                "AUTO_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter)
                }
            },
            {
                "AUTOFIRE_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcAutofireParameter)
                }
            },
            {
                "BARCODE",
                new List<Type>
                {
                    typeof(DbBarcode)
                }
            },
            {
                "BARCODE_FORMAT",
                new List<Type>
                {
                    typeof(DbBarcodeFormat),
                    typeof(DbBarcodeFormatSet)
                }
            },
            {
                "BARCODE_FORMAT_SET",
                new List<Type>
                {
                    typeof(DbBarcodeFormatSet)
                }
            },
            {
                "CANADIAN_GST",
                new List<Type>
                {
                    typeof(DbCanadianGst),
                    typeof(DbTaxParameters)
                }
            },
            {
                "CANADIAN_PST",
                new List<Type>
                {
                    typeof(DbCanadianPst),
                    typeof(DbTaxParameters)
                }
            },
            {
                "CASHIER",
                new List<Type>
                {
                    typeof(DbCashier)
                }
            },
            {
                "CHANGE_SET_TIMETABLE",
                new List<Type>
                {
                    typeof(DbChangeSet),
                    typeof(DbChangeSetTimetable)
                }
            },
            {
                "CHARGE_TENDER_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcChargeTenderParameter)
                }
            },
            {
                "CHECK_DETAIL",
                new List<Type>
                {
                    typeof(CheckDetailItem)
                }
            },
            {
                "CHECK_DETAIL_ORDER_DEVICE",
                new List<Type>
                {
                    typeof(DbCheckDetailOrderDevice)
                }
            },
            {
                "CHECK_DETAIL_TAX",
                new List<Type>
                {
                    typeof(DbCheckDetailTax)
                }
            },
            {
                "CHECK_NUMBER_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcCheckNumberParameter)
                }
            },
            {
                "CHECKS",
                new List<Type>
                {
                    typeof(Check)
                }
            },
            {
                "CM_ACCOUNT",
                new List<Type>
                {
                    typeof(DbCmAccount)
                }
            },
            {
                "CM_CASH_COUNT_THRESHOLD",
                new List<Type>
                {
                    typeof(DbCmCashCountThreshold)
                }
            },
            {
                "CM_CASH_COUNT_THRSHLD_CLS",
                new List<Type>
                {
                    typeof(DbCmCashCountThreshold),
                    typeof(DbCmCashCountThresholdClass)
                }
            },
            {
                "CM_CASH_PULL_THRESHOLD",
                new List<Type>
                {
                    typeof(DbCmCashPullThreshold)
                }
            },
            {
                "CM_CASH_PULL_THRESHOLD_LEVEL",
                new List<Type>
                {
                    typeof(DbCmCashPullThreshold),
                    typeof(DbCmCashPullThresholdLevel)
                }
            },
            {
                "CM_COUNTSHEET",
                new List<Type>
                {
                    typeof(DbCountsheet)
                }
            },
            {
                "CM_COUNTSHEET_GROUP",
                new List<Type>
                {
                    typeof(DbCountsheetGroup)
                }
            },
            {
                "CM_COUNTSHEET_GROUP_DETAIL",
                new List<Type>
                {
                    typeof(DbCountsheetGroupItems)
                }
            },
            {
                "CM_COUNTSHEET_PAGE",
                new List<Type>
                {
                    typeof(DbCountsheetPage)
                }
            },
            {
                "CM_ITEM",
                new List<Type>
                {
                    typeof(DbCmItem)
                }
            },
            {
                "CM_ITEM_BEHAVIOR",
                new List<Type>
                {
                    typeof(DbCmItemBehavior)
                }
            },
            {
                "CM_ITEM_POS_ITEMS",
                new List<Type>
                {
                    typeof(DbCmItemBehavior),
                    typeof(DbCmItemPosItems)
                }
            },
            {
                "CM_ITEM_UNITS",
                new List<Type>
                {
                    typeof(DbCmItemItem)
                }
            },
            {
                "CM_PAR_LEVEL",
                new List<Type>
                {
                    typeof(DbCmParLevel)
                }
            },
            {
                "CM_PAR_LEVEL_ITEM",
                new List<Type>
                {
                    typeof(DbCmParLevel),
                    typeof(DbCmParLevelItem)
                }
            },
            {
                "CM_PARAMETER",
                new List<Type>
                {
                    typeof(DbRvcCmParameter)
                }
            },
            {
                "CM_RECEPTACLE",
                new List<Type>
                {
                    typeof(DbCmReceptacle)
                }
            },
            {
                "CM_RECEPTACLE_TEMPLATE",
                new List<Type>
                {
                    typeof(DbCmReceptacleTemplate)
                }
            },
            {
                "CM_TEMPLATE_CLASS",
                new List<Type>
                {
                    typeof(DbCmReceptacleTemplate),
                    typeof(DbCmTemplateClass)
                }
            },
            {
                "CM_TEMPLATE_CLASS_EXCLUDE",
                new List<Type>
                {
                    typeof(DbCmReceptacleTemplate),
                    typeof(DbCmTemplateClassExclusion)
                }
            },
            {
                "CM_TEMPLATE_PAR_LEVEL",
                new List<Type>
                {
                    typeof(DbCmReceptacleTemplate),
                    typeof(DbCmTemplatePARLevel)
                }
            },
            {
                "CM_VENDOR",
                new List<Type>
                {
                    typeof(DbCmVendor)
                }
            },
            {
                "COMBO",
                new List<Type>
                {
                    typeof(DbCombo)
                }
            },
            {
                "COMBO_GROUP",
                new List<Type>
                {
                    typeof(DbComboGroup)
                }
            },
            {
                "COMBO_GROUP_DETAIL",
                new List<Type>
                {
                    typeof(DbComboGroupMenuItem)
                }
            },
            {
                "COMBO_GROUP_DETAIL_PRICE",
                new List<Type>
                {
                    typeof(DbComboGroupMenuItemPrice)
                }
            },
            {
                "COMBO_GROUP_PRICE",
                new List<Type>
                {
                    typeof(DbComboSidePrice)
                }
            },
            {
                "COMBO_GROUP_SUBSTITUTIONS",
                new List<Type>
                {
                    typeof(DbComboGroup),
                    typeof(DbSubstitutionGroup)
                }
            },
            {
                "COMBO_SIDE",
                new List<Type>
                {
                    typeof(DbComboSide)
                }
            },
            {
                "COMPONENT",
                new List<Type>
                {
                    typeof(DbComponent)
                }
            },
            {
                "COMPONENT_CONDIMENT",
                new List<Type>
                {
                    typeof(DbComponent),
                    typeof(DbComponentCondiment)
                }
            },
            {
                "CONDIMENT_SET",
                new List<Type>
                {
                    typeof(DbCondimentSet)
                }
            },
            {
                "CONDIMENT_SET_CONDIMENT",
                new List<Type>
                {
                    typeof(DbCondimentSet),
                    typeof(DbCondimentSetCondiment)
                }
            },
            {
                "CONFIRM_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcConfirmParameter)
                }
            },
            {
                "CONTENT",
                new List<Type>
                {
                    typeof(DbContent)
                }
            },
            {
                "CONTENT_DATA",
                new List<Type>
                {
                    typeof(DbAlphaNumericKeyboard),
                    typeof(DbAssemblyConfig),
                    typeof(DbContent),
                    typeof(DbContentData),
                    typeof(DbContentGroupData),
                    typeof(DbCustomReport),
                    typeof(DbExtensionApplicationContent),
                    typeof(DbPageContentArea),
                    typeof(DbPageTemplate),
                    typeof(DbSystemTemplate)
                }
            },
            {
                "CONTENT_GROUP",
                new List<Type>
                {
                    typeof(DbContentGroup)
                }
            },
            {
                "CONTENT_GROUP_DATA",
                new List<Type>
                {
                    typeof(DbContentGroup),
                    typeof(DbContentGroupData)
                }
            },
            {
                "CONTENT_TYPE",
                new List<Type>
                {
                    typeof(DbContentType)
                }
            },
            {
                "CREDIT_DRIVER_INSTANCE",
                new List<Type>
                {
                    typeof(DbCreditDriverInstance)
                }
            },
            {
                "CREDIT_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyCreditParameter),
                    typeof(DbPropertyParameter),
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcCreditParameter)
                }
            },
            {
                "CURRENCY",
                new List<Type>
                {
                    typeof(DbCurrency),
                    typeof(DbCurrencyParameters)
                }
            },
            {
                "CURRENCY_CONVERSION",
                new List<Type>
                {
                    typeof(DbCurrencyConversion)
                }
            },
            {
                "CURRENCY_INSTANCE",
                new List<Type>
                {
                    typeof(DbCurrencyInstance)
                }
            },
            {
                "CURRENCY_PARAMETER",
                new List<Type>
                {
                    typeof(DbCurrencyParameters)
                }
            },
            {
                "CUSTOM_REPORT",
                new List<Type>
                {
                    typeof(DbCustomReport)
                }
            },
            {
                "DEFAULT_HELP_SCREEN",
                new List<Type>
                {
                    typeof(DbPropertyParameter)
                }
            },
            {
                "DESCRIPTORS",
                new List<Type>
                {
                    typeof(DbRevenueCenterDescriptor)
                }
            },
            {
                "DINING_COURSE",
                new List<Type>
                {
                    typeof(DbDiningCourse)
                }
            },
            {
                "DINING_TABLE",
                new List<Type>
                {
                    typeof(DbDiningTable)
                }
            },
            {
                "DINING_TABLE_CLASS",
                new List<Type>
                {
                    typeof(DbDiningTableClass)
                }
            },
            {
                "DINING_TABLE_STATUS_DEF",
                new List<Type>
                {
                    typeof(DbDiningTableStatusDef),
                    typeof(DbDiningTableStatusDefSet)
                }
            },
            {
                "DINING_TABLE_STATUS_DEF_SET",
                new List<Type>(){ typeof(DbDiningTableStatusDefSet) }
            },
            {
                "DISCOUNT",
                new List<Type>{typeof(DbDiscount)}
            },
            {
                "DISCOUNT_ALLOC_DETAIL",
                new List<Type>{typeof(DbDiscountAllocationDetail)}
            },
            {
                "DISCOUNT_AWARD_GROUP",
                new List<Type>{
                    typeof(DbDiscount),
                    typeof(DbDiscountAwardGroup)}
            },
            {
                "DISCOUNT_DETAIL",
                new List<Type>{typeof(DbDiscountDetail)}
            },
            {
                "DISCOUNT_ITEMIZER",
                new List<Type>
                {
                    typeof(DbDiscountItemizer),
                    typeof(DbPropertyDescriptor)
                }
            },
            {
                "DISCOUNT_ITEMIZER_DISCOUNT",
                new List<Type>
                {
                    typeof(DbDiscount)
                }
            },
            {
                "DISCOUNT_MAIN_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbDiscount)
                }
            },
            {
                "DISCOUNT_ORDER_DEVICE",
                new List<Type>
                {
                    typeof(DbDiscount)
                }
            },
            {
                "DISCOUNT_SUB_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbDiscount)
                }
            },
            {
                "DISCOUNT_TRIGGER_GROUP",
                new List<Type>
                {
                    typeof(DbDiscount),
                    typeof(DbDiscountTriggerGroup)
                }
            },
            {
                "DSCNT_ITMZR_DSCNT_DTL",
                new List<Type>
                {
                    typeof(DbDiscountItemizerDiscountDetail)
                }
            },
            {
                "DTO_ORDER_METHOD_SETTING",
                new List<Type>
                {
                    typeof(DbOrderMethod)
                }
            },
            {
                "DTO_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcDTOParameter)
                }
            },
            {
                "DTO_QUOTING_RULE",
                new List<Type>
                {
                    typeof(DbDTOQuotingRule)
                }
            },
            {
                "EFFECTIVITY",
                new List<Type>
                {
                    typeof(DbDiscount),
                    typeof(DbEffectivity),
                    typeof(DbKdsThemePeriod)
                }
            },
            {
                "EMPLOYEE",
                new List<Type>
                {
                    typeof(DbEmployee)
                }
            },
            {
                "EMPLOYEE_CLASS",
                new List<Type>
                {
                    typeof(DbEmployeeClass)
                }
            },
            {
                "EMPLOYEE_CLASS_OPERATOR",
                new List<Type>
                {
                    typeof(DbEmployeeClass),
                    typeof(DbEmployeeClassOperator),

                }
            },
            {
                "EMPLOYEE_CLASS_TOUCHSCREEN",
                new List<Type>{
                    typeof(DbEmployeeClass),
                    typeof(DbEmployeeClassTouchscreen)
                }
            },
            {
                "EMPLOYEE_INSTANCE",
                new List<Type>
                {
                    typeof(DbEmployee)
                }
            },
            {
                "EVENT_SCHEDULE",
                new List<Type>{typeof(DbEventSchedule)}
            },
            {
                "EVENT_SCHEDULE_INSTANCE",
                new List<Type>{typeof(DbEventScheduleInstance)}
            },
            {
                "EXTENSION_APPLICATION",
                new List<Type>
                {
                    typeof(DbExtensionApplication)
                }
            },
            {
                "EXTENSION_APPLICATION_CONTENT",
                new List<Type>
                {
                    typeof(DbExtensionApplication),
                    typeof(DbExtensionApplicationContent)
                }
            },
            {
                "EXTENSION_DATA_PROPERTY",
                new List<Type>
                {
                    typeof(DbExtensionDataProperty)
                }
            },
            {
                "EXTENSION_DATA_VALUE",
                new List<Type>
                {
                    typeof(DbExtensionDataValue)
                }
            },
            {
                "FAMILY_GROUP",
                new List<Type>
                {
                    typeof(DbFamilyGroup)
                }
            },
            {
                "FINANCIAL_CALENDAR",
                new List<Type>
                {
                    typeof(DbFinancialCalendar)
                }
            },
            {
                "FINANCIAL_CALENDAR_HIST",
                new List<Type>
                {
                    typeof(DbFinancialCalendarHist)
                }
            },
            {
                "FORMAT_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcFormatParameter)
                }
            },
            {
                "GROUP_EVENT_AREA",
                new List<Type>{typeof(DbGroupEventArea)}
            },
            {
                "GROUP_EVENT_DEF",
                new List<Type>{typeof(DbGroupEventDef)}
            },
            {
                "GROUP_EVENT_DEF_DTL",
                new List<Type>{typeof(DbGroupEventDef),
                    typeof(DbGroupEventDefDtl)}
            },
            {
                "GROUP_EVENT_STATUS",
                new List<Type>
                {
                    typeof(DbGroupEventDef),
                    typeof(DbGroupEventStatus)
                }
            },
            {
                "GROUP_EVENT_SUB_TYPE",
                new List<Type>{typeof(DbGroupEventSubType)}
            },
            {
                "GROUP_EVENT_TYPE",
                new List<Type>{typeof(DbGroupEventType)}
            },
            {
                "GUEST_INFORMATION_DETAIL",
                new List<Type>{typeof(DbGuestInformationDetail)}
            },
            {
                "HELP_SCREEN",
                new List<Type>
                {
                    typeof(DbHelpScreen)
                }
            },
            {
                "HIERARCHY_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyHierarchyParameter), 
                    typeof(DbPropertyParameter),
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcHierarchyParameter)
                }
            },
            {
                "HIERARCHY_STRUCTURE",
                new List<Type>
                {
                    typeof(DbHierarchyStructure),
                    typeof(DbPropertyParameter),
                    typeof(DbRevenueCenterParameter)
                }
            },
            {
                "HIERARCHY_UNIT",
                new List<Type>
                {
                    typeof(DbHierarchyUnit),
                    typeof(DbPropertyParameter),
                    typeof(DbRevenueCenterParameter)
                }
            },
            {
                "INTERFACE",
                new List<Type>{typeof(DbInterface)}
            },
            {
                "INTERFACE_LINK",
                new List<Type>{typeof(DbInterface),
                    typeof(DbInterfaceLink),
                    typeof(DbInterfaceLinks),
                    typeof(DbRevenueCenterParameter)}
            },
            {
                "JOB_CODE",
                new List<Type>
                {
                    typeof(DbJobCode)
                }
            },
            {
                "KDS_LINKED_ORDER_DEVICES",
                new List<Type>
                {
                    typeof(DbKdsOrderDevice),
                    typeof(DbLinkedOrderDevice)
                }
            },
            {
                "KDS_ORDER_DEVICE_PARAMETERS",
                new List<Type>
                {
                    typeof(DbKdsOrderDevice)
                }
            },
            {
                "KDS_THEME",
                new List<Type>
                {
                    typeof(DbKdsTheme)
                }
            },
            {
                "KDS_THEME_PERIOD",
                new List<Type>
                {
                    typeof(DbKdsThemePeriod)
                }
            },
            {
                "LANGUAGE_INFORMATION",
                new List<Type>{
                    typeof(DbLanguageInformation)
                }
            },
            {
                "LANGUAGE_INFORMATION_TEXT",
                new List<Type>{typeof(DbLanguageInformation),
                    typeof(DbLanguageText)}
            },
            {
                "LANGUAGE_PROPERTY",
                new List<Type>{typeof(DbLanguageProperty)}
            },
            {
                "LOCALE_INFORMATION",
                new List<Type>
                {
                    typeof(DbEmployee),
                    typeof(DbLocaleInformation),
                    typeof(DbProperty)
                }
            },
            {
                "MACRO",
                new List<Type>
                {
                    typeof(DbMacro)
                }
            },
            {
                "MACRO_STEP",
                new List<Type>
                {
                    typeof(DbMacro),
                    typeof(DbMacroStep)
                }
            },
            {
                "MAIN_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbMainMenuLevel),
                    typeof(DbRevenueCenterDescriptor)
                }
            },
            {
                "MAJOR_GROUP",
                new List<Type>
                {
                    typeof(DbMajorGroup)
                }
            },
            {
                "MENU_ITEM_CLASS",
                new List<Type>
                {
                    typeof(DbMenuItemClass)
                }
            },
            {
                "MENU_ITEM_COMPONENT",
                new List<Type>
                {
                    typeof(DbMenuItemComponent)
                }
            },
            {
                "MENU_ITEM_DEFAULT_CONDIMENT",
                new List<Type>
                {
                    typeof(DbMenuItemDefaultCondiment),
                    typeof(DbMenuItemDefinition)
                }
            },
            {
                "MENU_ITEM_DEFINITION",
                new List<Type>
                {
                    typeof(DbMenuItemDefinition)
                }
            },
            {
                "MENU_ITEM_DETAIL",
                new List<Type>
                {
                    typeof(DbMenuItemDetail)
                }
            },
            {
                "MENU_ITEM_GROUP",
                new List<Type>
                {
                    typeof(DbMenuItemGroup)
                }
            },
            {
                "MENU_ITEM_GROUP_DETAIL",
                new List<Type>
                {
                    typeof(DbMenuItemGroup),
                    typeof(DbMenuItemGroupDetail)
                }
            },
            {
                "MENU_ITEM_MASTER",
                new List<Type>
                {
                    typeof(DbMenuItemMaster)
                }
            },
            {
                "MENU_ITEM_MASTER_GROUP",
                new List<Type>
                {
                    typeof(DbMenuItemMasterGroup)
                }
            },
            {
                "MENU_ITEM_MENU_LEVEL_ENTRY",
                new List<Type>
                {
                    typeof(DbMenuItemDefinition),
                    typeof(DbMenuItemMenuLevelEntry)
                }
            },
            {
                "MENU_ITEM_PRICE",
                new List<Type>
                {
                    typeof(DbMenuItemPrice)
                }
            },
            {
                "MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbMenuLevel)
                }
            },
            {
                "MENU_LEVEL_ENTRY",
                new List<Type>
                {
                    typeof(DbMenuLevel),
                    typeof(DbMenuLevelEntry)
                }
            },
            {
                "MULTIMEDIA",
                new List<Type>
                {
                    typeof(DbMultiMedia)
                }
            },
            {
                "MULTIMEDIA_DATA",
                new List<Type>
                {
                    typeof(DbMultiMedia),
                    typeof(DbMultiMediaData)
                }
            },
            {
                "NETVUPOINT_CONFIG",
                new List<Type>
                {
                    typeof(DbNetvupointConfig)
                }
            },
            {
                "NUMBER_LOOKUP",
                new List<Type>
                {
                    typeof(DbNumberLookup),
                    typeof(DbRevenueCenterDescriptor)
                }
            },
            {
                "OPERATOR",
                new List<Type>
                {
                    typeof(DbOperator)
                }
            },
            {
                "OPERATOR_TOUCHSCREEN",
                new List<Type>
                {
                    typeof(DbOperator),
                    typeof(DbOperatorTouchscreen)
                }
            },
            {
                "ORDER_DEVICE",
                new List<Type>
                {
                    typeof(DbOrderDevice)
                }
            },
            {
                "ORDER_TYPE",
                new List<Type>
                {
                    typeof(DbOrderType),
                    typeof(DbPropertyParameter)
                }
            },
            {
                "ORDER_TYPE_PARAMETER",
                new List<Type>
                {
                    typeof(DbOrderTypeParameter),
                    typeof(DbRevenueCenterParameter)
                }
            },
            {
                "PAGE",
                new List<Type>
                {
                    typeof(DbPage)
                }
            },
            {
                "PAGE_ASSIGNMENT",
                new List<Type>
                {
                    typeof(DbPageAssignment)
                }
            },
            {
                "PAGE_CONTENT_AREA",
                new List<Type>
                {
                    typeof(DbPageContentArea)
                }
            },
            {
                "PAGE_TEMPLATE",
                new List<Type>
                {
                    typeof(DbPageTemplate)
                }
            },
            {
                "PAY_RATE",
                new List<Type>
                {
                    typeof(DbPayrate)
                }
            },
            {
                "PERIOD",
                new List<Type>
                {
                    typeof(DbDTOQuotingRule),
                    typeof(DbServingPeriod),
                    typeof(DbTimePeriod)
                }
            },
            {
                "PERIOD_INSTANCE",
                new List<Type>{typeof(DbPeriodInstance)}
            },
            {
                "PMS_TOTAL_DETAIL",
                new List<Type>
                {
                    typeof(DbPmsTotalDetail)
                }
            },
            {
                "POSTING_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbPropertyPostingParameter),
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcPostingParameter)
                }
            },
            {
                "PRINT_CLASS",
                new List<Type>
                {
                    typeof(DbPrintClass)
                }
            },
            {
                "PRINTER",
                new List<Type>
                {
                    typeof(DbPrinter)
                }
            },
            {
                "PRINTER_GROUP",
                new List<Type>
                {
                    typeof(DbPrinterGroup)
                }
            },
            {
                "PRINTER_GROUP_DETAIL",
                new List<Type>
                {
                    typeof(DbPrinterGroup),
                    typeof(DbPrinterGroupPrinters)
                }
            },
            {
                "PROPERTY",
                new List<Type>
                {
                    typeof(DbProperty)
                }
            },
            {
                "QUOTING_RULE_LINK",
                new List<Type>
                {
                    typeof(DbDTOQuotingRule),
                    typeof(DbQuotingRuleLink)
                }
            },
            {
                "REPORT_GROUP",
                new List<Type>
                {
                    typeof(DbReportGroup)
                }
            },
            {
                "REPORT_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbPropertyReportingParameter)
                }
            },
            {
                "REQUIRED_CONDIMENT",
                new List<Type>
                {
                    typeof(DbRequiredCondiment)
                }
            },
            {
                "REVENUE_CENTER",
                new List<Type>
                {
                    typeof(DbRvcConfiguration)
                }
            },
            {
                "REVENUE_CENTER_GROUP",
                new List<Type>
                {
                    typeof(DbRevenueCenterGroup)
                }
            },
            {
                "REVENUE_CENTER_GROUP_RVC",
                new List<Type>
                {
                    typeof(DbRevenueCenterGroup),
                    typeof(DbRevenueCenterGroupRvc)
                }
            },
            {
                "ROLE",
                new List<Type>
                {
                    typeof(DbRole)
                }
            },
            {
                "ROLE_EMPLOYEE",
                new List<Type>{typeof(DbRoleEmployee)}
            },
            {
                "ROLE_PRIVILEGE",
                new List<Type>{typeof(DbRole), typeof(DbRolePrivilege)}
            },
            {
                "ROLE_VISIBILITY",
                new List<Type>{typeof(DbRole), typeof(DbRoleVisibility)}
            },
            {
                "ROUTING_GROUP",
                new List<Type>
                {
                    typeof(DbRoutingGroup)
                }
            },
            {
                "SALES_ITEMIZER",
                new List<Type>
                {
                    typeof(DbRevenueCenterDescriptor),
                    typeof(DbSalesItemizer)
                }
            },
            {
                "SCREEN_LOOKUP",
                new List<Type>
                {
                    typeof(DbScreenLookup)
                }
            },
            {
                "SECURE_DETAIL",
                new List<Type>
                {
                    typeof(DbSecureDetail)
                }
            },
            {
                "SERIAL_NUMBER",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbRevenueCenterParameter),
                    typeof(DbSerialNumber)
                }
            },
            {
                "SERVICE",
                new List<Type>
                {
                    typeof(DbCreditDriverInstance),
                    typeof(DbPrinter),
                    typeof(DbService),
                    typeof(DbWorkstation)
                }
            },
            {
                "SERVICE_CHARGE",
                new List<Type>
                {
                    typeof(DbServiceCharge)
                }
            },
            {
                "SERVICE_CHARGE_DETAIL",
                new List<Type>
                {
                    typeof(DbServiceChargeDetail)
                }
            },
            {
                "SERVICE_CHARGE_GROUP",
                new List<Type>
                {
                    typeof(DbServiceChareGroup)
                }
            },
            {
                "SERVICE_CHARGE_GROUP_DETAIL",
                new List<Type>
                {
                    typeof(DbServiceChareGroup),
                    typeof(DbServiceChargeGroupDetail)
                }
            },
            {
                "SERVICE_CHARGE_ITEMIZER",
                new List<Type>
                {
                    typeof(DbPropertyDescriptor), 
                    typeof(DbServiceChargeItemizer)
                }
            },
            {
                "SERVICE_CHARGE_MAIN_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbServiceCharge)
                }
            },
            {
                "SERVICE_CHARGE_ORDER_DEVICE",
                new List<Type>
                {
                    typeof(DbServiceCharge)
                }
            },
            {
                "SERVICE_CHARGE_SUB_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbServiceCharge)
                }
            },
            {
                "SERVICE_CHG_ITMZR_SERVICE_CHG",
                new List<Type>
                {
                    typeof(DbServiceCharge)
                }
            },
            {
                "SERVICE_HOST",
                new List<Type>
                {
                    typeof(DbCreditDriverInstance), 
                    typeof(DbPrinter),
                    typeof(DbService),
                    typeof(DbServiceHost),
                    typeof(DbWorkstation)
                }
            },
            {
                "SERVING_PERIOD",
                new List<Type>
                {
                    typeof(DbServingPeriod)
                }
            },
            {
                "SERVING_PERIOD_TOUCHSCREEN",
                new List<Type>
                {
                    typeof(DbServingPeriod),
                    typeof(DbServingPeriodTouchscreen)
                }
            },
            {
                "STORED_VALUE_CARD",
                new List<Type>
                {
                    typeof(DbStoredValueCard)
                }
            },
            {
                "STORED_VALUE_CARD_DESCRIPTOR",
                new List<Type>
                {
                    typeof(DbStoredValueCard),
                    typeof(DbStoredValueCardDescriptors)
                }
            },            
            {
                "STRING_NUMBERS",
                new List<Type>
                {
                    typeof(DbStringNumber)
                }
            },
            {
                "STRING_TABLE",
                new List<Type>
                {
                    typeof(DbStringTable)
                }
            },
            {
                "SUB_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbRevenueCenterDescriptor),
                    typeof(DbSubMenuLevel)
                }
            },
            {
                "SYSTEM_TEMPLATE",
                new List<Type>
                {
                    typeof(DbSystemTemplate)
                }
            },
            {
                "TAIWAN_GUI",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbPropertyTaiwanGui),
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcTaiwanGui)
                }
            },
            {
                "TAX",
                new List<Type>
                {
                    typeof(DbTax)
                }
            },
            {
                "TAX_BREAKPOINT",
                new List<Type>
                {
                    typeof(DbTaxBreakpoint)
                }
            },
            {
                "TAX_CLASS",
                new List<Type>
                {
                    typeof(DbTaxClass)
                }
            },
            {
                "TAX_CLASS_TAX",
                new List<Type>
                {
                    typeof(DbTaxClass)
                }
            },
            {
                "TAX_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcTaxParameter),
                    typeof(DbTaxParameters)
                }
            },
            {
                "TEAM_DETAIL",
                new List<Type>{typeof(DbTeamDetail)}
            },
            {
                "TENDER_MEDIA",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TENDER_MEDIA_DETAIL",
                new List<Type>
                {
                    typeof(DbTenderMediaDetail)
                }
            },
            {
                "TENDER_MEDIA_MAIN_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TENDER_MEDIA_ORDR_DVC",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TENDER_MEDIA_ORDR_DVC_DISABLED",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TENDER_MEDIA_PREAMBLE",
                new List<Type>
                {
                    typeof(DbTenderMedia),
                    typeof(DbTmedPreambles)
                }
            },
            {
                "TENDER_MEDIA_SUB_MENU_LEVEL",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TENDER_MEDIA_TAX_EXEMPT",
                new List<Type>
                {
                    typeof(DbTenderMedia)
                }
            },
            {
                "TEXT_DETAIL",
                new List<Type>
                {
                    typeof(DbTextDetail)
                }
            },
            {
                "TIME_PERIOD",
                new List<Type>{typeof(DbTimePeriod)}
            },
            {
                "TIME_ZONE",
                new List<Type>
                {
                    typeof(DbTimeZone)
                }
            },
            {
                "TIMECARD",
                new List<Type>
                {
                    typeof(DbTimecard)
                }
            },            
            {
                "TIMECLOCK_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbPropertyTimeclockParameter)
                }
            },
            {
                "TMS_PARAMETER",
                new List<Type>
                {
                    typeof(DbRevenueCenterParameter),
                    typeof(DbRvcTmsParameter)
                }
            },
            {
                "USER_EXPERIENCE_ASSIGNMENT",
                new List<Type>
                {
                    typeof(DbUserExpAssignment)
                }
            },
            {
                "VOID_REASON",
                new List<Type>
                {
                    typeof(DbVoidReason)
                }
            },
            {
                "WORKSTATION",
                new List<Type>
                {
                    typeof(DbWorkstation)
                }
            },
            {
                "WORKSTATION_DEVICE",
                new List<Type>
                {
                    typeof(DbWorkstation),
                    typeof(DbWorkstationDevice)
                }
            },
            {
                "WORKSTATION_ORDER_DEVICE",
                new List<Type>
                {
                    typeof(DbWorkstation)
                }
            },
            {
                "WORKSTATION_PARAMETER",
                new List<Type>
                {
                    typeof(DbPropertyParameter),
                    typeof(DbPropertyWorkstationParameter)
                }
            },
            {
                "WORKSTATION_PRINTER",
                new List<Type>
                {
                    typeof(DbWorkstation),
                    typeof(DbWorkstationPrinter)
                }
            },
            {
                "WORKSTATION_REV_CTR_TOUCHSCRN",
                new List<Type>
                {
                    typeof(DbRevCtrTouchscreen),
                    typeof(DbWorkstation)
                }
            },
            {
                "WORKSTATION_ROUTING_GROUP",
                new List<Type>
                {
                    typeof(DbWorkstation),
                    typeof(DbWorkstationRoutingGroup)
                }
            },
            {
                "WS_HEU_ALG_CONFIG",
                new List<Type>
                {
                    typeof(DbWsHeuAlgConfig)
                }
            }
        };
    }
}
