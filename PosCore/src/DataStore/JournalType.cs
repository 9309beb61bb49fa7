/*
 * Assigns fixed numbers to journal entry kinds. The explicit values fix each number, not the
 * declaration order, so members can be reordered freely, but a new member must take a number that
 * no other member uses.
 */
namespace Elmetor.PosCore.DataStore
{
   public enum JournalType
   {
      /// <summary>
      /// Numbers 1 to 10 form the first block, and 11 to 99 have no member. Casting such a number
      /// to JournalType still compiles and runs, but Enum.IsDefined returns false for it.
      /// </summary>
      Transaction = 1,
      CaVoucher = 2,
      AutoServiceChargeEntry = 3,
      OrderTypeChange = 4,
      CheckSplitTo = 5,
      InitialAuth = 6,
      CheckAddTransfer = 7,
      TransCancel = 8,
      CoversChanged = 9,
      AutofireCheck = 10,
      /// <summary>
      /// The second block runs from 100 to 117 without gaps, and 118 to 127 are unnamed.
      /// </summary>
      BlockCheckTransfer = 100,
      BlockSettleCheck = 101,
      UwsPowerCycle = 102,
      NoSale = 103,
      DeclareTips = 104,
      AssignCashDrawer = 105,
      UnassignCashDrawer = 106,
      PickupLoan = 107,
      ClockIn = 108,
      ClockOut = 109,
      TimeClockAdjust = 110,
      CashDrawerReconnect = 111,
      CashDrawerTimeout = 112,
      AssignCashier = 113,
      UnassignCashier = 114,
      PmcCashDrawerOpen = 115,
      CheckDiscarded = 116,
      ServingPeriodChanged = 117,
      /// <summary>
      /// The third block starts at 128 and continues to 184 at the end of the list.
      /// </summary>
      GuestCheckImage = 128,
      CustomerReceiptImage = 129,
      MemoCheckImage = 130,
      WorkstationReport = 131,
      AuthorizationRequirement = 132,
      SetActiveKitchenTheme = 133,
      Loyalty = 134,
      BackupRestoreKds = 135,
      ClearTotals = 136,
      SeatChange = 137,
      ShiftChange = 138,
      TeamService = 139,
      PrintliststaydownTeams = 140,
      MTabletState = 141,
      ICMAssignTill = 142,
      ICMUnassignTill = 143,
      ICMActivateReceptacle = 144,
      ICMDeactivateReceptacle = 145,
      ICMCountReceptacle = 146,
      ICMAdjustCountReceptacle = 147,
      ICMPaidIn = 148,
      ICMPaidOut = 149,
      ICMTransfer = 149,
      ICMAdjustBankDeposit = 150,
      SODFromOps = 151,
      ICMFundsIn = 152,
      ICMFundsOut = 153,
      ICMAdjustTillStartAmount = 154,
      ICMCashPull = 155,
      ICMDepositFunds = 156,
      ICMQuickStart = 157,
      ICMAssignEmployee = 158,
      ICMChangeOrder = 159,
      ICMAdjustCashDeposit = 160,
      ICMUnassignEmployee = 161,
      ICMAdjustReceptacle = 162,
      CheckSuspended = 163,
      CheckResumed = 164,
      ICMSetStartingAmount = 165,
      ICMAdjustCountSheet = 166,
      ICMFailedCountAttempt = 167,
      ICMReopenReceptacle = 168,
      WorkstationControlFromOps = 169,
      EventsCreateEvent = 170,
      EventsStartEvent = 171,
      EventsEndEvent = 172,
      EventsSetDefaultEvent = 173,
      EventsBeginCheckWithClosedEvent = 174,
      EventsBeginCheckWithoutEvent = 175,
      ICMNoReceptacleSession = 176,
      ICMClassStartingAmount = 177,
      ReFire = 178,
      PickupDateTimeChange = 179,
      DeliveryDateTimeChange = 180,
      CheckPrepQuoteOverride = 181,
      DailyPrepQuoteOverride = 182,
      OrderStatusChange = 183,
      /// <summary>
      /// ConfirmOrder, at 184, is the highest value, so a kind appended after it would take 185.
      /// </summary>
      ConfirmOrder = 184
   }
}
