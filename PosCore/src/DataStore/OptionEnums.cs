/*
 * Groups the data store's numeric option, privilege, printer, menu-level and pricing codes as
 * enums. Most of them start at 1, which leaves 0 unnamed. The two privilege sets live in separate
 * 30000 and 32000 ranges, so their numbers never meet. Several option enums hold only a single TBD
 * member.
 */
namespace Elmetor.PosCore.DataStore
{
   /// <summary>
   /// Like PrintOptions, KdsLayoutOptions, IslOptions and PriceOptions below, this enum has one
   /// member, TBD, at 1, so any other stored value maps to no name.
   /// </summary>
   public enum MacroOptions
   {
      TBD = 1
   }

   public enum PrintOptions
   {
      TBD = 1
   }

   public enum KdsLayoutOptions
   {
      TBD = 1
   }

   /// <summary>
   /// Only 3 and 8 are named, so values 1, 2 and 4 to 7 have no member.
   /// </summary>
   public enum InterfaceOptions
   {
      IF_INQ_WO_SIGN_IN = 3,
      IF_TBD_8 = 8
   }

   public enum IslOptions
   {
      TBD = 1
   }

   public enum PriceOptions
   {     
      TBD = 1
   }

   /// <summary>
   /// Numbers run from 1 to 78 with 20 left unnamed. Since 78 exceeds the 64 bits of a long, these
   /// values cannot all serve as single-bit masks in one integer.
   /// </summary>
   public enum MenuItemOptions
   {
      Open = 1,
      Cndmnt = 2,
      Negative = 3,
      IncSeat = 4,
      RefReqd = 5,
      ValdReqd = 6,
      AllowItmDsc = 7,
      AllowNonPriced = 8,
      OvrrdPrintGrp = 9,
      MapPriceToSublvl = 10,
      PostToCovers = 11,
      AutoSvc = 12,
      PriceOnOrdr = 13,
      DisableTransDtl = 14,
      WeighedItem = 15,
      CheckMiAvail = 16,
      Name1And2OnChk = 17,
      Name2OnReq = 18,
      Name2OnTs = 19,
      /// <summary>
      /// Number 20 has no member, and the sequence resumes here at 21.
      /// </summary>
      CndmntQty = 21,
      PrintCndmntSep = 22,
      ConsolCndmntPrice = 23,
      LdsItem = 24,
      RepeatLastRnd = 25,
      KeepMainLevelWithRepeatRounds = 26,
      KeepSubLevelWithRepeatRounds = 27,
      EnableMlvlPrefix = 28,
      EnableSlvlPrefix = 29,
      SortCndmntsByPg = 30,
      PromptForSeat = 31,
      Name2OnHht = 32,
      DontDownloadHht = 33,
      BeverageItem = 34,
      FixedPriceMeal = 35,
      RepeatCourseFree = 36,
      CourseParentPrtGrp = 37,
      ItemShareable = 38,
      DontAddToFAndB = 39,
      ConsolCoursePrice = 40,
      ConsolParentWCond = 41,
      ConsolIdentParents = 42,
      SendInChkdtlTmsMsg = 43,
      StoredValue = 44,
      KmsUseCourse = 45,
      OverideParentKdsCourse = 46,
      DontPrintOldPrice = 47,
      NonRevenue = 48,
      ParticipatesInMasterSwitching = 49,
      IsAnonymousItem = 50,
      ItemMustBeComplete = 51,
      PromptIfIncomplete = 52,
      RemoveOnSubsequentPress = 53,
      CondimentEntryAssumesParentCount = 54,
      DiscountAppliesToCondiments = 55,
      AutoDiscountMeal = 56,
      AddOrderDevicesToParents = 57,
      OverideParentOrderDevices = 58,
      AllowIncompleteBasedOnRole = 59,
      Placeholder = 60,
      HidePlaceholder = 61,
      CountMenuItem = 62,
      Autofill = 63,
      RentalDeposit = 64,
      EnhancedPrefixSupport = 65,
      Name3OnOrderOutPut = 66,
      Name3OnTs = 67,
      Name3OnChk = 68,
      PromptToLookUpDefinitionWithRepeat = 69,
      Name2OnOCB = 70,
      Name3OnOCB = 71,
      RefillAllowed = 72,
      DisableNavigation = 73,
      PreventMenuItemsFromBeingHeld = 74,
      KDSSortPriorityAboveNormal = 75,
      PostCountToKdsReports = 76,
      UseCondEffectivity = 77,
      ForgiveItemInclTax = 78
   }

   /// <summary>
   /// Privilege numbers sit in the 30000 range, grouped in tens, with gaps such as 30017 to 30019
   /// and 30026 to 30029.
   /// </summary>
   public enum PmcPrivileges
   {
      RunPmc = 30001,
      ViewOrderDevice = 30002,
      RedirectOrderDevice = 30003,
      ViewCurrency = 30004,
      ChangeCurrency = 30005,
      ViewCashier = 30006,
      IncrementCashierShift = 30007,
      IncrementCurrentEmplShift = 30008,
      IncrementCurrentCashierShift = 30009,
      ChangeServingPeriod = 30010,
      IncrementEmployeeShiftWhenClockingOut = 30011,
      IncrementEmployeeShiftWhenClockingIn = 30012,
      IncrementEmployeeShiftWhenChangingJob = 30013,
      IncrementEmployeeShiftWhenChangingRevenueCenter = 30014,
      PromptBeforeIncrementingEmployeeShift = 30015,
      PromptToIncrementEmployeeShiftAfterShiftReport = 30016,
      ViewMenuItems = 30020,
      EditMenuItemDefinition = 30021,
      EditMenuItemPrice = 30022,
      ChangeMenuItemAvailability = 30023,
      EditMenuItemPrepCost = 30024,
      EditOriginalMenuItemDefinition = 30025,
      ViewEmplDefinition = 30030,
      EditEmplDefinition = 30031,
      ViewEmplTimecard = 30032,
      EditEmplTimecard = 30033,
      ViewEmplPayrate = 30034,
      EditEmplPayrate = 30035,
      AssignEmplIdMagCard = 30036,
      IncrementEmployeeShift = 30037,
      ChangeEmplTrainingStatus = 30038,
      ViewEditTimecardDtlPayrates = 30039,
      EditMiDefNamesClass = 30040,
      /// <summary>
      /// From 30050 the numbers run unbroken to 30069, the highest.
      /// </summary>
      RunDiagnostics = 30050,
      OpenCashDrawerInDiagnostics = 30051,
      AssignEmployeePin = 30052,
      EditRoutingGroups = 30053,
      SetActiveKitchenTheme = 30054,
      AssignEmplIdFingerPrint = 30055,
      ChangeDefaultRevenueCenter = 30056,
      BackupRestoreKdsController = 30057,
      StartOfDay = 30058,
      DoNotAllowSODWithOpenChecks = 30059,
      ViewBarcode = 30060,
      EditBarcode = 30061,
      EditOriginalBarcode = 30062,
      IncrementCashierShiftWhenClockingOut = 30063,
      IncrementCashierShiftWhenClockingIn = 30064,
      IncrementCashierShiftWhenChangingJob = 30065,
      IncrementCashierShiftWhenChangingRevenueCenter = 30066,
      PromptToIncrementCashierShiftAfterShiftReport = 30067,
      PromptBeforeIncrementingCashierShift = 30068,
      PmcReplayCheck = 30069,
   }

   public enum PageTemplateType
   {
      Database = 1,
      Internal = 2,
   }

   /// <summary>
   /// Values 8 and 9 are unnamed, and numbering resumes at 10 with LocalOrder.
   /// </summary>
   public enum PrinterType
   {
      CustomerReceipt= 1,
      GuestCheck = 2,
      MemoCheck = 3,
      Validation = 4,
      Endorsement = 5,
      Voucher = 6,
      Backup = 7,
      LocalOrder = 10,
      Report = 11,
      TimeChit = 12,
      TimeCard = 13,
      BanquetCheck = 14,
   }
    /// <summary>
    /// Unlike most enums here, Custom takes 0, so default(MenuLevelType), such as an unset field,
    /// reads as Custom.
    /// </summary>
    public enum MenuLevelType
    {
        Custom = 0,
        Main = 1,
        Sub = 2,
    };

    /// <summary>
    /// MenuLevels, MemberOfCondiments and MasterOptions each name only the value 1.
    /// </summary>
    public enum MenuLevels
   {
      MainLevel1 = 1
   }

   public enum MemberOfCondiments 
   {
      Member1 = 1
   }

   public enum MenuItemDefinitionOptions
   {
      CheckAvailability =1,
      OutOfMenuItem = 2
   }

   /// <summary>
   /// Values 1 and 2 each hold one distinct binary bit, so OR-ing them gives 3 with both bits set.
   /// The enum carries no [Flags] attribute, so ToString on 3 yields "3" rather than the member
   /// names.
   /// </summary>
   public enum MenuLevelOptionBits 
   {
      RePressRevertsToDefault = 1,
      BoundToParent = 2
   }

   /// <summary>
   /// Same layout as MenuLevelOptionBits: Default and Anonymous are bits 1 and 2 and combine the
   /// same way.
   /// </summary>
   public enum MenuLevelEntryOptionBits 
   {
      Default = 1,
      Anonymous = 2
   }

   public enum MasterOptions
   {
      DisableDisplayOrEditInPmc = 1
   }

   /// <summary>
   /// BaseOnEnteredCount is 0, so an uninitialized PricingCalculation field defaults to it.
   /// </summary>
   public enum PricingCalculation
   {
      BaseOnEnteredCount = 0,
      BaseOnSalesCount = 1
   }

   /// <summary>
   /// Privilege numbers sit in the 32000 range, grouped by tens: wait list and guests from 32001,
   /// reservations from 32010, section layouts from 32020, and tables and seating from 32030 to
   /// 32040.
   /// </summary>
   public enum GMSPrivileges
   {
      AddWaitListEntry = 32001,
      EditWaitListEntry = 32002,
      AbandonWaitListEntry = 32003,
      SeatWaitListEntry = 32004,
      UnseatWaitListEntry = 32005,
      GreetGuest = 32006,
      NoShow = 32007,

      AddReservation = 32010,
      EditReservation = 32011,
      CancelReservation = 32012,
      ApproveReservation = 32013,

      EditSectionLayout = 32020,
      ActivateSectionLayout = 32021,
      DeleteSectionLayout = 32022,

      AssignTableToSection = 32030,
      AssignEmployeeToTable = 32031,
      MarkTableCleanDirty = 32032,
      ChangeTableState = 32033,

      SeatUnsuggestedTable = 32034,
      SeatUnassignedTable = 32035,
      SeatUnavailableTable = 32036,
      AllowLegendAccess = 32037,

      AllowSeatingGuestAboveOrBelowTableCapcity = 32038,
      AllowSeatingWithoutRequiredTablePreference = 32039,
      AllServerAvailabiltyAccess = 32040
   }

   public enum PrivilegeType
   {
      OperationPrivilege = 1,
      ObjectAccessPrivilege = 2,
   }

   /// <summary>
   /// Access levels run from 1 to 5 in declaration order, so a cast of 0 or any number above 5
   /// matches no member.
   /// </summary>
   public enum PrivilegeAccess
   {
      View = 1,
      Edit = 2,
      Add = 3,
      Delete = 4,
      Enable = 5
   }
}
