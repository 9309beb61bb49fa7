/*
 * Declares delegate types, each fixing the shape of one read of configuration records from the
 * DbRecords namespace: which arguments it takes and whether it yields one record or a List of
 * them. Many are keyed by an int revCtrID, an int objectNumber, a typed identifier nested in
 * DbRecords.DbKey, or a mix of these, while others take no arguments. The types hold no logic or
 * state. Any method, lambda or method group whose parameter list and return type match exactly can
 * be assigned to one, and no call order among them is set here.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// The only input is a raw int revCtrID, so any int compiles, including zero or a negative
    /// number. What the value selects is left to whatever method is assigned. If several handlers
    /// are combined into one instance with +=, invoking it runs each in turn but hands back only
    /// the last handler's List; earlier Lists are dropped, not merged.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbComboGroup> ReadAllComboGroupsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbCombo> ReadAllComboMealsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbComboSidePrice> ReadAllComboSidePricesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbComboSide> ReadAllComboSidesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbContentData> ReadAllContentDataInterceptor(int revCtrID);
    /// <summary>
    /// With no parameters, an implementation cannot receive a revCtrID or any other scope through
    /// the call. Contrast the revCtrID-taking reads above and below it.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbContentGroupData> ReadAllContentGroupDataInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbContentGroup> ReadAllContentGroupsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbContent> ReadAllContentInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheetPage> ReadAllCountsheetPagesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheet> ReadAllCountsheetsInterceptor(int revCtrID);
    /// <summary>
    /// Filters by a typed DbKey.CurrConvID rather than an int, and returns a List even though a
    /// single identifier is given.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCurrencyConversion> ReadAllCurrencyConversionsInterceptor(DbRecords.DbKey.CurrConvID currConvID);
    public delegate System.Collections.Generic.List<DbRecords.DbCurrencyInstance> ReadAllCurrencyInstancesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbCurrency> ReadAllCurrencyInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbCustomReport> ReadAllCustomReportsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbDTOQuotingRule> ReadAllDTOQuotingRulesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbDiningCourse> ReadAllDiningCoursesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbDiningTableClass> ReadAllDiningTableClassesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbDiningTableStatusDefSet> ReadAllDiningTableStatusDefSetsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbDiningTable> ReadAllDiningTablesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbDiscount> ReadAllDiscountsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbEmployee> ReadAllEmployeesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbEventScheduleInstance> ReadAllEventScheduleInstancesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbEventSchedule> ReadAllEventSchedulesInterceptor();
    /// <summary>
    /// Same parameter list and return type as the delegate at 29, but the two are distinct delegate
    /// types. A method group fits either one. An existing instance of one cannot be stored as the
    /// other without wrapping, for example new
    /// ReadAllExtensionApplicationContentsInterceptor(existing.Invoke).
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbExtensionApplicationContent> ReadAllExtenionApplicationContentsInterceptor();
    /// <summary>
    /// Matches the delegate at 30 in signature, with the same rule: a handler built for one type
    /// must be wrapped before it can be used as the other.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbExtensionApplication> ReadAllExtenionApplicationsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbExtensionApplicationContent> ReadAllExtensionApplicationContentsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbExtensionApplication> ReadAllExtensionApplicationsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbFamilyGroup> ReadAllFamilyGroupsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbFinancialCalendarHist> ReadAllFinancialCalendarHistInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbFinancialCalendar> ReadAllFinancialCalendarInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbGroupEventArea> ReadAllGroupEventAreasInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbGroupEventDefDtl> ReadAllGroupEventDefDtlsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbGroupEventDef> ReadAllGroupEventDefsInterceptor();
    /// <summary>
    /// Despite the ReadAll prefix, this returns a single DbGroupEventSubType for one
    /// GroupEventTypeID, not a List. The List-returning, argument-free form is at 120.
    /// </summary>
    public delegate DbRecords.DbGroupEventSubType ReadAllGroupEventSubTypesInterceptor(DbRecords.DbKey.GroupEventTypeID groupEventTypeID);
    public delegate System.Collections.Generic.List<DbRecords.DbGroupEventType> ReadAllGroupEventTypesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbInterface> ReadAllInterfacesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbJobCode> ReadAllJobCodesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbKdsThemePeriod> ReadAllKdsThemePeriodsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbKdsTheme> ReadAllKdsThemesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbMajorGroup> ReadAllMajorGroupsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbMenuItemClass> ReadAllMenuItemClassesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbMenuItemDefinition> ReadAllMenuItemDefinitionsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbMenuItemMaster> ReadAllMenuItemMastersInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbNetvupointConfig> ReadAllNetvupointConfigInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbNumberLookup> ReadAllNumberLookupsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbOperator> ReadAllOperatorsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbOrderMethod> ReadAllOrderMethodsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbOrderType> ReadAllOrderTypeInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbOrderTypeParameter> ReadAllOrderTypeParametersInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbPage> ReadAllPagesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbPeriodInstance> ReadAllPeriodInstancesInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbRevCtrTouchscreen> ReadAllRevCtrTouchscreensInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbRoutingGroup> ReadAllRoutingGroupsInterceptor(int revCtrID);
    /// <summary>
    /// Both parameters are int, so swapping revCtrID and sluType compiles without a warning and
    /// only changes the meaning of the call.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbScreenLookup> ReadAllScreenLookupsInterceptor(int revCtrID, int sluType);
    public delegate System.Collections.Generic.List<DbRecords.DbServiceCharge> ReadAllServiceChargesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbService> ReadAllServicesInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbServingPeriod> ReadAllServingPeriodsInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbTenderMedia> ReadAllTenderMediaInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbTimePeriod> ReadAllTimePeriodsInterceptor(int revCtrID);
    public delegate System.Collections.Generic.List<DbRecords.DbVoidReason> ReadAllVoidReasonInterceptor();
    public delegate System.Collections.Generic.List<DbRecords.DbWorkstation> ReadAllWorkstationsInterceptor();
    /// <summary>
    /// Fetches the same record type as 66 by a different key: here a typed AlphanumericKeyboardID,
    /// there a plain int objectNumber. Neither takes a revCtrID, unlike most ByNum reads in this
    /// file, which pair objectNumber with revCtrID.
    /// </summary>
    public delegate DbRecords.DbAlphaNumericKeyboard ReadAlphaNumericKeyboardIDInterceptor(DbRecords.DbKey.AlphanumericKeyboardID alphanumericKeyboardID);
    public delegate DbRecords.DbAlphaNumericKeyboard ReadAlphaNumericKeyboardNumInterceptor(int objectNumber);
    /// <summary>
    /// Narrows by both revCtrID and a typed LangID, and may yield several keyboards for the pair.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbAlphaNumericKeyboard> ReadAlphaNumericKeyboardsByLangInterceptor(int revCtrID, DbRecords.DbKey.LangID langID);
    /// <summary>
    /// Looks up one text by three parts. The byte applicationKey spans 0 to 255, and the string
    /// textKey is a reference type, so null is accepted by the signature.
    /// </summary>
    public delegate DbRecords.DbApplicationText ReadApplicationTextByNameInterceptor(int revCtrID, byte applicationKey, string textKey);
    /// <summary>
    /// Takes revCtrID and objectNumber and returns one config. The ByType form at 70 takes only
    /// revCtrID and returns a List, despite its name.
    /// </summary>
    public delegate DbRecords.DbAssemblyConfig ReadAssemblyConfigByNumInterceptor(int revCtrID, int objectNumber);
    public delegate System.Collections.Generic.List<DbRecords.DbAssemblyConfig> ReadAssemblyConfigByTypeInterceptor(int revCtrID);
    public delegate DbRecords.DbBarcode ReadBarcodeByBarcodeIdInterceptor(int revCtrID, DbRecords.DbKey.BarcodeID BarcodeID);
    /// <summary>
    /// Has the same (int, long) parameters as 74, but returns one DbBarcode where 74 returns a
    /// List. A lambda written for one therefore won't convert to the other, because the return
    /// types differ.
    /// </summary>
    public delegate DbRecords.DbBarcode ReadBarcodeByCodeInterceptor(int revCtrID, long code);
    /// <summary>
    /// Looked up by object number alone, with no revCtrID.
    /// </summary>
    public delegate DbRecords.DbBarcodeFormatSet ReadBarcodeFormatSetByNumInterceptor(int objectNumber);
    public delegate System.Collections.Generic.List<DbRecords.DbBarcode> ReadBarcodesByCodeInterceptor(int revCtrID, long code);
    public delegate DbRecords.DbCashier ReadCashierByIDInterceptor(DbRecords.DbKey.CashierID cashierID);
    public delegate DbRecords.DbCashier ReadCashierByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The ID is a plain int here, not a DbKey type, just like objectNumber at 78. The compiler
    /// cannot tell an ID from an object number, so passing one where the other is meant compiles.
    /// </summary>
    public delegate DbRecords.DbChangeSet ReadChangeSetByIDInterceptor(int changeSetID);
    public delegate DbRecords.DbChangeSet ReadChangeSetByNumInterceptor(int objectNumber);
    /// <summary>
    /// From here the Cm reads mostly come in pairs: a typed DbKey identifier or a
    /// revCtrID-plus-objectNumber lookup, both scoped by revCtrID.
    /// </summary>
    public delegate DbRecords.DbCmAccount ReadCmAccountByIDInterceptor(int revCtrID, DbRecords.DbKey.CmAccountID cmAccountID);
    public delegate DbRecords.DbCmAccount ReadCmAccountByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCmCashCountThreshold ReadCmCashCountThresholdByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashCountThresholdID cmCashCountThresholdID);
    public delegate DbRecords.DbCmCashCountThreshold ReadCmCashCountThresholdByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCmCashCountThresholdClass ReadCmCashCountThresholdClassByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashCountThresholdClassID cmCashCountThresholdClassID);
    public delegate DbRecords.DbCmCashPullThreshold ReadCmCashPullThresholdByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashPullThresholdID cmCashPullThresholdID);
    public delegate DbRecords.DbCmCashPullThreshold ReadCmCashPullThresholdByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The name repeats Cm as it stands. It takes a CmCashPullThresholdLevelID and returns one
    /// DbCmCashPullThresholdLevel.
    /// </summary>
    public delegate DbRecords.DbCmCashPullThresholdLevel ReadCmCmCashPullThresholdLevelByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCashPullThresholdLevelID cmCashPullThresholdLevelID);
    public delegate DbRecords.DbCmItemBehavior ReadCmItemBehaviorByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemBehaviorID cmItemBehaviorID);
    public delegate DbRecords.DbCmItemBehavior ReadCmItemBehaviorByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCmItem ReadCmItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemID cmItemID);
    public delegate DbRecords.DbCmItem ReadCmItemByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The key is a CmItemUnitID, but the return type is DbCmItemItem; the same holds for the ByNum
    /// form at 92.
    /// </summary>
    public delegate DbRecords.DbCmItemItem ReadCmItemUnitByIDInterceptor(int revCtrID, DbRecords.DbKey.CmItemUnitID cmItemUnitID);
    public delegate DbRecords.DbCmItemItem ReadCmItemUnitByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCmParLevel ReadCmParLevelByIDInterceptor(int revCtrID, DbRecords.DbKey.CmParLevelID cmParLevelID);
    public delegate DbRecords.DbCmParLevel ReadCmParLevelByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The key type name CmParLeveItemID is used exactly as declared in DbKey.
    /// </summary>
    public delegate DbRecords.DbCmParLevelItem ReadCmParLevelItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmParLeveItemID cmParLeveItemID);
    public delegate DbRecords.DbCmReceptacle ReadCmReceptacleByIDInterceptor(int revCtrID, DbRecords.DbKey.CmReceptacleID cmReceptacleID);
    public delegate DbRecords.DbCmReceptacle ReadCmReceptacleByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCmReceptacleTemplate ReadCmReceptacleTemplateByIDInterceptor(int revCtrID, DbRecords.DbKey.CmReceptacleTemplateID cmReceptacleTemplateID);
    public delegate DbRecords.DbCmReceptacleTemplate ReadCmReceptacleTemplateByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Returns every template for a revCtrID with no type filter in the signature. Compare 101,
    /// which adds one.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCmReceptacleTemplate> ReadCmReceptacleTemplatesByTypeInterceptor(int revCtrID);
    /// <summary>
    /// The byte type filter allows 256 values, 0 to 255. Like every argument here, it is passed
    /// straight to whatever handler is assigned.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCmReceptacle> ReadCmReceptaclesByTypeInterceptor(int revCtrID, byte type);
    public delegate DbRecords.DbCmTemplateClass ReadCmTemplateClassByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplateClassID cmTemplateClassID);
    public delegate DbRecords.DbCmTemplateClassExclusion ReadCmTemplateClassExclusionByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplateClassExclusionID cmTemplateClassExclusionID);
    public delegate DbRecords.DbCmTemplatePARLevel ReadCmTemplatePARLevelByIDInterceptor(int revCtrID, DbRecords.DbKey.CmTemplatePARLevelID cmTemplatePARLevelID);
    public delegate DbRecords.DbCmVendor ReadCmVendorByIDInterceptor(int revCtrID, DbRecords.DbKey.CmVendorID cmVendorID);
    /// <summary>
    /// Selects combo definitions by the object number of a menu item master, an int, together with
    /// revCtrID, and may return several.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCombo> ReadComboDefsByMasterInterceptor(int revCtrID, int menuItemMasterObjNum);
    public delegate DbRecords.DbComboGroup ReadComboGroupByIDInterceptor(DbRecords.DbKey.ComboGroupID comboGroupID);
    public delegate DbRecords.DbComboGroup ReadComboGroupByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbComboGroupMenuItem ReadComboGroupMenuItemByIDInterceptor(DbRecords.DbKey.ComboGroupDetailID comboGroupDetailID);
    /// <summary>
    /// Returns every price for one combo group detail within a revCtrID. The delegate at 111
    /// fetches a single price by its own typed ID and takes no revCtrID.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbComboGroupMenuItemPrice> ReadComboGroupMenuItemPriceByDetailIDInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupDetailID comboGroupDetailId);
    public delegate DbRecords.DbComboGroupMenuItemPrice ReadComboGroupMenuItemPriceByIDInterceptor(DbRecords.DbKey.ComboGroupDetailPriceID comboGroupDetailPriceID);
    /// <summary>
    /// Lists the menu items of one combo group, keyed by a typed ComboGroupID plus revCtrID.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbComboGroupMenuItem> ReadComboGroupMenuItemsByGroupInterceptor(int revCtrID, DbRecords.DbKey.ComboGroupID comboGroupId);
    public delegate DbRecords.DbCombo ReadComboMealByIDInterceptor(DbRecords.DbKey.ComboID comboID);
    public delegate DbRecords.DbCombo ReadComboMealByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbComboSide ReadComboSideByIDInterceptor(DbRecords.DbKey.ComboSideID comboSideID);
    public delegate DbRecords.DbComboSide ReadComboSideByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// The key is a ComboGroupPriceID, but the result is a DbComboSidePrice. The List form at 118
    /// filters by ComboSideID instead.
    /// </summary>
    public delegate DbRecords.DbComboSidePrice ReadComboSidePriceByIDInterceptor(DbRecords.DbKey.ComboGroupPriceID comboGroupPriceID);
    public delegate System.Collections.Generic.List<DbRecords.DbComboSidePrice> ReadComboSidePriceBySideIDInterceptor(int revCtrID, DbRecords.DbKey.ComboSideID comboSideid);
    /// <summary>
    /// Lists the sides that belong to one combo, identified by its typed ComboID.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbComboSide> ReadComboSidesByComboIdInterceptor(int revCtrID, DbRecords.DbKey.ComboID comboId);
    public delegate System.Collections.Generic.List<DbRecords.DbGroupEventSubType> ReadCompleteGroupEventSubTypesInterceptor();
    /// <summary>
    /// The object number is a long here, unlike the int objectNumber used elsewhere. Values above
    /// int.MaxValue (2,147,483,647) are therefore representable only in these component reads, and
    /// a long cannot be passed where an int parameter is expected without an explicit cast.
    /// </summary>
    public delegate DbRecords.DbComponent ReadComponentByObjectNumberInterceptor(int revCtrID, long componentObjNum);
    /// <summary>
    /// Keyed by the same revCtrID and long componentObjNum as 121, but it returns the component's
    /// condiments as a List.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbComponentCondiment> ReadComponentCondimentByComponentObjectNumberInterceptor(int revCtrID, long componentObjNum);
    public delegate DbRecords.DbCondimentSet ReadCondimentSetByIDInterceptor(DbRecords.DbKey.CondimentSetID condimentSetID);
    public delegate DbRecords.DbCondimentSet ReadCondimentSetByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Returns a single parameter record for one revCtrID, with no further key.
    /// </summary>
    public delegate DbRecords.DbRvcConfirmParameter ReadConfirmParameterInterceptor(int revCtrID);
    public delegate DbRecords.DbContent ReadContentByIDInterceptor(DbRecords.DbKey.ContentID contentID);
    /// <summary>
    /// The second parameter is a string even though it is named contentID. The delegate at 126
    /// takes the typed ContentID instead.
    /// </summary>
    public delegate DbRecords.DbContent ReadContentByNameInterceptor(int revCtrID, string contentID);
    public delegate DbRecords.DbContentData ReadContentDataByIDInterceptor(DbRecords.DbKey.ContentDataID contentDataID);
    public delegate DbRecords.DbContentGroup ReadContentGroupByIDInterceptor(DbRecords.DbKey.ContentGroupID contentGroupID);
    public delegate DbRecords.DbContentGroupData ReadContentGroupDataByIDInterceptor(DbRecords.DbKey.ContentGroupDataID contentGroupDataID);
    public delegate System.Collections.Generic.List<DbRecords.DbContentType> ReadContentTypesInterceptor();
    public delegate DbRecords.DbCountsheet ReadCountsheetByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountSheetID cmCountSheetID);
    public delegate DbRecords.DbCountsheet ReadCountsheetByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCountsheetGroup ReadCountsheetGroupByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupID);
    public delegate DbRecords.DbCountsheetGroup ReadCountsheetGroupByNumInterceptor(int revCtrID, int objectNumber);
    public delegate DbRecords.DbCountsheetGroupItems ReadCountsheetGroupItemByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetGroupDetailID cmCountsheetGroupDetailID);
    /// <summary>
    /// Lists the items of one countsheet group by its typed ID. The delegate at 136 reads one item
    /// by its own detail ID.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheetGroupItems> ReadCountsheetGroupItemsInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetGroupID cmCountsheetGroupId);
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheetGroup> ReadCountsheetGroupsByPageIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageId);
    /// <summary>
    /// The countsheet is identified by a plain long here, while 142 identifies it by the typed
    /// CmCountSheetID. The two reads do not share a key type.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheetGroup> ReadCountsheetGroupsInterceptor(int revCtrID, long cmCountsheetId);
    public delegate DbRecords.DbCountsheetPage ReadCountsheetPageByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountsheetPageID cmCountsheetPageID);
    public delegate DbRecords.DbCountsheetPage ReadCountsheetPageByNumInterceptor(int revCtrID, int objectNumber);
    public delegate System.Collections.Generic.List<DbRecords.DbCountsheetPage> ReadCountsheetPagesByIDInterceptor(int revCtrID, DbRecords.DbKey.CmCountSheetID cmCountsheetId);
    /// <summary>
    /// Single lookup by a typed CredDrvInstID with no revCtrID.
    /// </summary>
    public delegate DbRecords.DbCreditDriverInstance ReadCreditDriverInstanceByIDInterceptor(DbRecords.DbKey.CredDrvInstID credDrvInstID);
    public delegate DbRecords.DbCurrency ReadCurrencyByIDInterceptor(DbRecords.DbKey.CurrencyID currencyID);
    public delegate DbRecords.DbCurrency ReadCurrencyByNumInterceptor(int revCtrID, int objectNumber);
    /// <summary>
    /// Looked up by object number alone, with no revCtrID, unlike the currency read at 145.
    /// </summary>
    public delegate DbRecords.DbCurrencyConversion ReadCurrencyConversionByNumberInterceptor(int objectNumber);
    /// <summary>
    /// Both parameters are CurrencyID, source first and destination second. Swapping them still
    /// compiles but asks for the opposite pair, so for currencies A and B, (A, B) and (B, A) are
    /// different requests.
    /// </summary>
    public delegate DbRecords.DbCurrencyConversion ReadCurrencyConversionInterceptor(DbRecords.DbKey.CurrencyID currencyID, DbRecords.DbKey.CurrencyID destCurrencyID);
    /// <summary>
    /// Lists conversions whose source is the given currency. The delegate at 149 lists those whose
    /// destination is the given currency.
    /// </summary>
    public delegate System.Collections.Generic.List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByCurrencyIDInterceptor(DbRecords.DbKey.CurrencyID currencyID);
    public delegate System.Collections.Generic.List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByDestCurrencyIDInterceptor(DbRecords.DbKey.CurrencyID destCurrencyID);
    /// <summary>
    /// Finds one instance by the currency it belongs to, given through the parameter named currid.
    /// The delegate at 151 finds one by the instance's own CurrInstID.
    /// </summary>
    public delegate DbRecords.DbCurrencyInstance ReadCurrencyInstanceByCurrencyIDInterceptor(DbRecords.DbKey.CurrencyID currid);
    public delegate DbRecords.DbCurrencyInstance ReadCurrencyInstanceByIDInterceptor(DbRecords.DbKey.CurrInstID currInstID);
}
