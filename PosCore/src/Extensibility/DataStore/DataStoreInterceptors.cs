/*
 * Declares delegate types for reading records, and nothing else. Each delegate fixes the
 * parameters that identify the wanted data and whether one record or a List of records comes back.
 * Every record type named here comes from the DbRecords namespace. The file has no classes, fields
 * or method bodies, so it holds no state and sets no order of calls. A method can be converted to
 * one of these delegates only if its parameter list matches and its return type is compatible. The
 * using static import of DbKey lets types nested in DbKey be named here without the DbKey prefix.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    #region Delegate Interceptor Declarations
    /// <summary>
    /// Takes a RevCtrID value, a distinct type from the plain int revCtrID parameters that most
    /// other delegates in this file take.
    /// </summary>
    public delegate DbRvcConfiguration ReadRvcConfigurationByIDInterceptor(RevCtrID revCtrID);
    /// <summary>
    /// Has no parameters, so the caller can't narrow the read by revenue center or key; the whole
    /// result arrives as one List.
    /// </summary>
    public delegate List<DbRvcConfiguration> ReadRvcConfigurationsInterceptor();
    public delegate DbCustomReport ReadCustomReportByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbDiningTable ReadDiningTableByIDInterceptor(DiningTableID diningTableID);
    /// <summary>
    /// Returns the same DbDiningTable type as the ID form above, but identifies the record by the
    /// pair of revCtrID and objectNumber, so one objectNumber paired with two revCtrID values is
    /// two separate lookups.
    /// </summary>
    public delegate DbDiningTable ReadDiningTableByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Shares its (int, int) parameters with the other ByNum delegates that take revCtrID, but a
    /// method converts to this type only if its return type is DbDiningTableClass or, for a class,
    /// derives from it.
    /// </summary>
    public delegate DbDiningTableClass ReadDiningTableClassByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbDiningTableStatusDefSet ReadDiningTableStatusDefSetByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbMacro ReadMacroByIDInterceptor(MacroID macroID);
    public delegate DbMacro ReadMacroByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbMainMenuLevel ReadMainMenuLevelByIDInterceptor(MainMenuLvlID mainMenuLvlID);
    public delegate List<DbMainMenuLevel> ReadMainMenuLevelsInterceptor(int revCtrID);
    public delegate DbMenuItemClass ReadMenuItemClassByIDInterceptor(MenuItemClassID menuItemClassID);
    public delegate DbMenuItemClass ReadMenuItemClassByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// One menu item definition can yield several components, returned together as a List; revCtrID
    /// is passed alongside the typed MenuItemDefID key.
    /// </summary>
    public delegate List<DbMenuItemComponent> ReadMenuItemComponentByMiDefInterceptor(int revCtrID, MenuItemDefID menuItemDefID);
    public delegate DbMenuItemDefinition ReadMenuItemDefinitionByIDInterceptor(MenuItemDefID menuItemDefID);
    public delegate List<DbMenuItemDefinition> ReadMenuItemDefsByMasterInterceptor(int revCtrID, MenuItemMasterID menuItemMasterID);
    /// <summary>
    /// sluIndex is a plain int rather than a typed key and is paired with revCtrID; the List return
    /// allows several definitions for one index.
    /// </summary>
    public delegate List<DbMenuItemDefinition> ReadMenuItemDefsBySluIndexInterceptor(int revCtrID, int sluIndex);
    public delegate DbMenuItemGroup ReadMenuItemGroupByIDInterceptor(MenuItemGroupID menuItemGroupID);
    /// <summary>
    /// Unlike the menu item definition reads, this group read takes only objectNumber with no
    /// revCtrID, so the number alone selects the record.
    /// </summary>
    public delegate DbMenuItemGroup ReadMenuItemGroupByNumInterceptor(int objectNumber);
    public delegate DbMenuItemMaster ReadMenuItemMasterByIDInterceptor(MenuItemMasterID menuItemMasterID);
    public delegate DbMenuItemMaster ReadMenuItemMasterByNumInterceptor(int objectNumber);
    public delegate DbMenuItemMasterGroup ReadMenuItemMasterGroupByIDInterceptor(MenuItemMasterGroupID menuItemMasterGroupID);
    public delegate DbMenuItemMasterGroup ReadMenuItemMasterGroupByNumInterceptor(int objectNumber);
    /// <summary>
    /// Takes the master group's object number as an int rather than a MenuItemMasterGroupID, and
    /// returns all matching masters as a List.
    /// </summary>
    public delegate List<DbMenuItemMaster> ReadMenuItemMastersByMasterGroupNumInterceptor(int masterGrpObjNum);
    public delegate DbMenuItemPrice ReadMenuItemPriceByIDInterceptor(MenuItemPriceID menuItemPriceID);
    public delegate List<DbMenuItemPrice> ReadMenuItemPricesByDefInterceptor(int revCtrID, MenuItemDefID menuItemDefID);
    public delegate List<DbMenuLevel> ReadMenuLevelsInterceptor(int revCtrID);
    public delegate DbMultiMedia ReadMultiMediaByIDInterceptor(MediaID mediaID);
    public delegate DbMultiMedia ReadMultiMediaByNumInterceptor(int objectNumber);
    /// <summary>
    /// Identifies the operator by revCtrID plus an EmployeeID rather than an OperatorID; the
    /// OperatorID form follows.
    /// </summary>
    public delegate DbOperator ReadOperatorByEmployeeIDInterceptor(int revCtrID, EmployeeID operatorID);
    public delegate DbOperator ReadOperatorByIDInterceptor(OperatorID operatorID);
    public delegate DbOrderMethod ReadOrderMethodByNumInterceptor(int revCtrID, int OrderMethodObjNum);
    public delegate DbOrderDevice ReadOrderDeviceByIDInterceptor(OrderDeviceID orderDeviceID);
    public delegate List<DbOrderDevice> ReadOrderDeviceListInterceptor(int revCtrID);
    /// <summary>
    /// Keyed by revCtrID together with a KdsOrderDeviceParamsID, the same key type that
    /// ReadKdsOrderDeviceByIDInterceptor takes on its own.
    /// </summary>
    public delegate DbLinkedOrderDevice ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor(int revCtrID, KdsOrderDeviceParamsID kdsOrderDeviceParamsID);
    /// <summary>
    /// Returns one DbPageAssignment for a revCtrID, not a List.
    /// </summary>
    public delegate DbPageAssignment ReadPageAssignmentInterceptor(int revCtrID);
    public delegate DbPage ReadPageByIDInterceptor(PageID pageID);
    public delegate DbPage ReadPageByObjectNumberInterceptor(int revCtrID, int objectNumber);
    public delegate DbPageTemplate ReadPageTemplateByIDInterceptor(PageTemplateID pageTemplateID);
    public delegate DbPageTemplate ReadPageTemplateByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbPrintClass ReadPrintClassByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbPrinter ReadPrinterByIDInterceptor(PrinterID printerID);
    public delegate DbPrinter ReadPrinterByNumberInterceptor(int objectNumber);
    public delegate DbPrinterGroup ReadPrinterGroupByIDInternalInterceptor(PrinterGroupID printerGroupID);
    public delegate DbPrinterGroup ReadPrinterGroupByNumberInterceptor(int objectNumber);
    /// <summary>
    /// Takes a raw int propertyID, while most ByID delegates here take a typed key.
    /// </summary>
    public delegate DbProperty ReadPropertyByIDInterceptor(int propertyID);
    public delegate DbReportGroup ReadReportGroupByIDInterceptor(RptGrpID rptGrpID);
    public delegate DbReportGroup ReadReportGroupByNumInterceptor(int objectNumber);
    public delegate List<DbRequiredCondiment> ReadRequiredCondimentsByMiClassIDInterceptor(int revCtrID, MenuItemClassID menuItemClassID);
    /// <summary>
    /// Returns a single DbRevenueCenterDescriptor for the given revCtrID, not a List.
    /// </summary>
    public delegate DbRevenueCenterDescriptor ReadRevenueCenterDescriptorsInterceptor(int revCtrID);
    public delegate DbRevenueCenterGroup ReadRevenueCenterGroupByIDInterceptor(RvcGroupID rvcGroupID);
    public delegate DbRevenueCenterGroup ReadRevenueCenterGroupByNumInterceptor(int objectNumber);
    public delegate DbRevenueCenterParameter ReadRevenueCenterParameterInterceptor(int revCtrID);
    public delegate DbRole ReadRoleByIDInterceptor(RoleID roleID);
    public delegate DbRoutingGroup ReadRoutingGroupByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Hierarchy is passed as a raw long here, not as the typed HierStrucID used by
    /// ReadOrderTypeParameterByHierAndIndexInterceptor; sluType selects the kind of lookup.
    /// </summary>
    public delegate List<DbScreenLookup> ReadScreenLookupsInterceptor(long hierStrucID, int sluType);
    public delegate DbService ReadServiceByIDInterceptor(ServiceID serviceID);
    public delegate DbServiceCharge ReadServiceChargeByIDInterceptor(SvcChgID svcChgID);
    /// <summary>
    /// Reads by nlu return a List, as do the tender media and discount nlu reads, while the ByNum
    /// and ByID forms return a single record.
    /// </summary>
    public delegate List<DbServiceCharge> ReadServiceChargeByNluInterceptor(int nlu);
    public delegate DbServiceCharge ReadServiceChargeByNumInterceptor(int objectNumber);
    /// <summary>
    /// Both service charge group reads return DbServiceChareGroup, so a change to that type touches
    /// each of them.
    /// </summary>
    public delegate DbServiceChareGroup ReadServiceChargeGroupByIDInterceptor(ServiceChargeGroupID serviceChargeGroupID);
    public delegate DbServiceChareGroup ReadServiceChargeGroupByNumInterceptor(int objectNumber);
    public delegate DbServiceHost ReadServiceHostByIDInterceptor(ServiceHostID serviceHostID);
    public delegate DbServingPeriod ReadServingPeriodByIDInterceptor(ServingPeriodID servingPeriodID);
    public delegate DbServingPeriod ReadServingPeriodByNumInterceptor(int revCtrID, int objectNumber);
    public delegate List<DbServingPeriod> ReadServingPeriodsInterceptor(int revCtrID);
    public delegate DbStoredValueCard ReadStoredValueCardByIDInterceptor(StoredValueCardID storedValueCardID);
    public delegate DbStoredValueCard ReadStoredValueCardByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Shares its StringNumberID key with the next delegate, but returns all matching string table
    /// entries as a List rather than one DbStringNumber.
    /// </summary>
    public delegate List<DbStringTable> ReadStringEntriesInterceptor(StringNumberID stringNumberID);
    public delegate DbStringNumber ReadStringNumberInterceptor(StringNumberID stringNumberID);
    public delegate DbSubMenuLevel ReadSubMenuLevelByIDInterceptor(SubMenuLvlID subMenuLvlID);
    public delegate List<DbSubMenuLevel> ReadSubMenuLevelsInterceptor(int revCtrID);
    /// <summary>
    /// The template type is passed as a string, so a lookup by this delegate depends on matching
    /// that text rather than a typed key.
    /// </summary>
    public delegate List<DbSystemTemplate> ReadSystemTemplateByTypeInterceptor(int revCtrID, string systemTemplateType);
    /// <summary>
    /// Takes one TaxID and returns its breakpoints as a List; the parameterless tax read returns
    /// all DbTax records.
    /// </summary>
    public delegate List<DbTaxBreakpoint> ReadTaxBreakpointsInterceptor(TaxID taxID);
    public delegate DbTaxClass ReadTaxClassByIDInterceptor(TaxClassID taxClassID);
    public delegate DbTaxClass ReadTaxClassByNumInterceptor(int objectNumber);
    public delegate List<DbTax> ReadTaxRecordsInterceptor();
    public delegate DbTenderMedia ReadTenderMediaByIDInterceptor(TendMedID tendMedID);
    public delegate List<DbTenderMedia> ReadTenderMediaByNluInterceptor(int nlu);
    public delegate DbTenderMedia ReadTenderMediaByNumInterceptor(int objectNumber);
    public delegate DbTimePeriod ReadTimePeriodByIDInterceptor(TimePeriodID timePeriodID);
    public delegate DbTimePeriod ReadTimePeriodByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbUserExpAssignment ReadUserExpAssignmentInterceptor(int revCtrID);
    public delegate DbVoidReason ReadVoidReasonByIDInterceptor(VoidReasonID voidReasonID);
    public delegate DbWorkstation ReadWorkstationByIDInterceptor(WorkstationID workstationID);
    public delegate DbKdsOrderDevice ReadKdsOrderDeviceByIDInterceptor(KdsOrderDeviceParamsID kdsOrderDeviceParamsID);
    public delegate List<DbKdsOrderDevice> ReadKdsOrderDeviceListInterceptor(int revCtrID);
    public delegate DbKdsTheme ReadKdsThemeByIDInterceptor(KdsThemeID kdsThemeID);
    public delegate List<DbPrinterGroup> ReadPrinterGroupsInterceptor();
    public delegate List<DbPrinter> ReadPrintersInterceptor();
    /// <summary>
    /// Takes the hierarchy and workstation as raw long values, not the typed WorkstationID used by
    /// ReadWorkstationByIDInterceptor, and adds a configName string to pick the configuration.
    /// </summary>
    public delegate DbWsHeuAlgConfig ReadPropertyWSConfigInterceptor(long hierStrucID, long workstationID, string configName);
    public delegate List<DbDiscount> ReadDiscountByNluInterceptor(int nlu);
    public delegate DbDiscount ReadDiscountByNumInterceptor(int objectNumber);
    public delegate DbDiscount ReadDiscountByIDInterceptor(DscntID dscntID);
    /// <summary>
    /// The type parameter is a short: an int constant within short range converts implicitly, but
    /// an int variable needs an explicit cast when the delegate is invoked.
    /// </summary>
    public delegate List<DbDiscount> ReadDiscountsByTypeInterceptor(short type);
    /// <summary>
    /// Parameterless and returns a single DbTaxParameters, not a List.
    /// </summary>
    public delegate DbTaxParameters ReadTaxParameterInterceptor();
    public delegate DbEmployee ReadEmployeeByIDInterceptor(EmployeeID employeeID);
    public delegate DbEmployee ReadEmployeeByNumInterceptor(int objectNumber);
    public delegate DbEmployeeClass ReadEmployeeClassByIDInterceptor(EmpClassID empClassID);
    public delegate DbEmployeeClass ReadEmployeeClassByNumInterceptor(int objectNumber);
    /// <summary>
    /// Pairs revCtrID with an EmpClassID, unlike the employee class reads, which take only an
    /// EmpClassID or an object number.
    /// </summary>
    public delegate DbEmployeeClassOperator ReadEmployeeClassOperatorByIDInterceptor(int revCtrID, EmpClassID employeeClassOperatorID);
    /// <summary>
    /// An employee can be read by EmployeeID, object number, this string payroll ID or the long ID
    /// number, each with its own delegate.
    /// </summary>
    public delegate DbEmployee ReadEmployeeByPayrollIDInterceptor(string payrollID);
    public delegate List<DbPayrate> ReadEmployeePayratesInterceptor(EmployeeID payRateID);
    public delegate DbEmployee ReadEmployeeByIdNumberInterceptor(long idNumber);
    public delegate DbJobCode ReadJobCodeByIDInterceptor(JobCodeID jobCodeID);
    public delegate DbJobCode ReadJobCodeByNumInterceptor(int objectNumber);
    public delegate DbTimecard ReadEmployeeTimecardInterceptor(EmployeeID timecardID);
    public delegate DbDTOQuotingRule ReadDTOQuotingRuleByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The ID form here still takes revCtrID in addition to the typed QuotingRuleID.
    /// </summary>
    public delegate DbDTOQuotingRule ReadDTOQuotingRuleByIDInterceptor(int revCtrID, QuotingRuleID quotingRuleID);
    public delegate DbRvcDTOParameter ReadDTOParameterInterceptor(int revCtrID);
    public delegate DbLanguageInformation ReadLanguageInformationByIDInterceptor(LangID langID);
    public delegate List<DbLanguageInformation> ReadLanguageInformationInterceptor();
    public delegate List<DbLanguageProperty> ReadLanguagePropertyInterceptor();
    public delegate DbLocaleInformation ReadLocaleInfoByIDInterceptor(LocaleInfoID localeInfoID);
    public delegate DbHelpScreen ReadHelpScreenByIDInterceptor(HlpScrnID hlpScrnID);
    public delegate DbHelpScreen ReadHelpScreenByNumInterceptor(int objectNumber);
    public delegate DbPropertyDescriptor ReadPropertyDescriptorsInterceptor();
    public delegate DbPropertyParameter ReadPropertyParameterInterceptor();
    public delegate List<DbOrderType> ReadOrderTypesInterceptor();
    public delegate DbOrderType ReadOrderTypeByIDInterceptor(OrdTypeID ordTypeID);
    public delegate DbInterface ReadInterfaceByIDInterceptor(InterfaceID interfaceID);
    /// <summary>
    /// Keyed by a typed HierStrucID plus an int order type index rather than an object number.
    /// </summary>
    public delegate DbOrderTypeParameter ReadOrderTypeParameterByHierAndIndexInterceptor(HierStrucID hierStrucId, int ordTypeIndex);
    public delegate DbInterface ReadInterfaceByNumInterceptor(int objectNumber);
    #region Group event delegates
    public delegate DbEventSchedule ReadEventScheduleByIDInterceptor(ScheduleID scheduleID);
    public delegate DbGroupEventArea ReadGroupEventAreaByIDInterceptor(GroupEventAreaID groupEventAreaID);
    public delegate DbGroupEventArea ReadGroupEventAreaByNumInterceptor(int objectNumber);
    public delegate DbGroupEventDef ReadGroupEventDefByIDInterceptor(GroupEventDefID groupEventDefID);
    public delegate DbGroupEventDef ReadGroupEventDefByNumInterceptor(int objectNumber);
    public delegate DbGroupEventDefDtl ReadGroupEventDefDtlByIDInterceptor(GroupEventDefDtlID groupEventDefDtlID);
    /// <summary>
    /// Looks up a status through the owning definition's GroupEventDefID, while the next delegate
    /// uses the status's own ID.
    /// </summary>
    public delegate DbGroupEventStatus ReadGroupEventStatusByDefIDInterceptor(GroupEventDefID groupEventDefID);
    public delegate DbGroupEventStatus ReadGroupEventStatusByIDInterceptor(GroupEventStatusID groupEventStatusID);
    public delegate DbGroupEventSubType ReadGroupEventSubTypeByIDInterceptor(GroupEventSubTypeID groupEventSubTypeID);
    public delegate DbGroupEventType ReadGroupEventTypeByIDInterceptor(GroupEventTypeID groupEventTypeID);
    public delegate DbGroupEventType ReadGroupEventTypeByNumInterceptor(int objectNumber);
    #endregion
    #region Extensibility Related Delegates
    /// <summary>
    /// Finds an application by revCtrID and a name string, while the ByID form uses only its typed
    /// key.
    /// </summary>
    public delegate DbExtensionApplication ReadExtensionApplicationByNameInterceptor(int revCtrID, string name);
    public delegate DbExtensionApplicationContent ReadExtensionApplicationContentByKeyInterceptor(int revCtrID, string key);
    public delegate DbExtensionApplication ReadExtensionApplicationByIDInterceptor(ExtensionApplicationID extensionApplicationID);
    public delegate DbExtensionApplicationContent ReadExtensionApplicationContentByIDInterceptor(ExtensionApplicationContentID extensionApplicationContentID);
    /// <summary>
    /// Needs all three parts (revCtrID, zoneableKey and the owning application's ID) to identify
    /// one content record.
    /// </summary>
    public delegate DbExtensionApplicationContent ReadExtensionApplicationContentByAppKeyInterceptor(int revCtrID, string zoneableKey, ExtensionApplicationID extensionApplicationID);
    /// <summary>
    /// Combines a typed property ID with a raw long dataElementID to reach a single value.
    /// </summary>
    public delegate DbExtensionDataValue ReadExtensionDataValueInterceptor(ExtensionDataPropertyID extDataPropID, long dataElementID);
    public delegate List<DbExtensionDataProperty> ReadExtensionDataPropertiesByTableIDInterceptor(DbTableID dbTableID);
    /// <summary>
    /// Adds a name to the DbTableID to select one property; the previous delegate returns every
    /// property for the table as a List.
    /// </summary>
    public delegate DbExtensionDataProperty ReadExtensionDataPropertyInterceptor(DbTableID dbTableID, string name);
    public delegate DbExtensionApplicationContent ReadExtensionApplicationByNumInterceptor(int objectNumber);
    #endregion
    /// <summary>
    /// Keyed by an int index rather than an object number or typed ID.
    /// </summary>
    public delegate DbCurrencyInstance ReadCurrencyInstanceByIndexInterceptor(int currInstIndex);
    /// <summary>
    /// Parameterless, returning one DbCurrencyParameters record.
    /// </summary>
    public delegate DbCurrencyParameters ReadCurrencyParameterInterceptor();
    /// <summary>
    /// Family groups and major groups each have a ByNum form taking only objectNumber and a ByID
    /// form taking their typed key.
    /// </summary>
    public delegate DbFamilyGroup ReadFamilyGroupByNumInterceptor(int objectNumber);
    public delegate DbFamilyGroup ReadFamilyGroupByIDInterceptor(FamGrpID famGrpID);
    public delegate DbMajorGroup ReadMajorGroupByNumInterceptor(int objectNumber);
    public delegate DbMajorGroup ReadMajorGroupByIDInterceptor(MajGrpID majGrpID);
    #endregion
}
