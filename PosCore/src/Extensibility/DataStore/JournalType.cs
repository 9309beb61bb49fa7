/*
 * Numbers the kinds of journal entries for checks, workstation events, cash drawer and time clock
 * actions, printed images, kitchen and team events, and cash management and order handling. The
 * first ten members take 1 to 10 and every later member is 100 or more, so the two ranges never
 * overlap. Blank lines group related members, and numbering in the later groups has gaps.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Description of JournalType.
    /// </summary>
    public enum JournalType 
    {
        Transaction					                = 1,
        CaVoucher					                = 2,
        AutoServiceChargeEntry		                = 3,
        OrderTypeChange				                = 4,
        CheckSplitTo				                = 5,
        InitialAuth					                = 6,
        CheckAddTransfer			                = 7,
        TransCancel					                = 8,
        CoversChanged				                = 9,
        AutofireCheck				                = 10,

        /// <summary>
        /// Numbering jumps from 10 to 100 here, leaving 11 to 99 without a member.
        /// </summary>
        BlockCheckTransfer			                = 100,
        BlockSettleCheck			                = 101,
        UwsPowerCycle				                = 102,

        /// <summary>
        /// Blank lines split groups here without breaking the count, which runs from 100 to 117
        /// unbroken.
        /// </summary>
        NoSale						                = 103,
        DeclareTips					                = 104,

        AssignCashDrawer			                = 105,
        UnassignCashDrawer			                = 106,
        PickupLoan					                = 107,
        ClockIn						                = 108,
        ClockOut					                = 109,
        TimeClockAdjust				                = 110,

        CashDrawerReconnect			                = 111,
        CashDrawerTimeout			                = 112,
        AssignCashier				                = 113,
        UnassignCashier				                = 114,
        PmcCashDrawerOpen			                = 115,

        CheckDiscarded				                = 116,
        ServingPeriodChanged		                = 117,

        /// <summary>
        /// Values 118 to 127 have no member; from 128 the count runs unbroken to 141, with each
        /// blank-line group holding one to five members.
        /// </summary>
        GuestCheckImage				                = 128,
        CustomerReceiptImage		                = 129,
        MemoCheckImage				                = 130,

        WorkstationReport			                = 131,

        AuthorizationRequirement	                = 132,

        SetActiveKitchenTheme                       = 133,

        Loyalty                                     = 134,

        BackupRestoreKds                            = 135,
        ClearTotals                                 = 136,

        SeatChange                                  = 137,
        ShiftChange                                 = 138,
        TeamService                                 = 139,
        PrintliststaydownTeams                      = 140,
        MTabletState                                = 141,

		/// <summary>
		/// Members with the ICM prefix run from 142 onward, with other entry kinds such as
		/// SODFromOps at 151 and CheckSuspended at 163 numbered among them.
		/// </summary>
		ICMAssignTill								= 142,
		ICMUnassignTill								= 143,
		ICMActivateReceptacle						= 144,
		ICMDeactivateReceptacle						= 145,
		ICMCountReceptacle							= 146,
		ICMAdjustCountReceptacle					= 147,
		ICMPaidIn									= 148,
		ICMPaidOut									= 149,
        ICMTransfer								    = 149,
        ICMAdjustBankDeposit						= 150,
        SODFromOps	                                = 151,	
		ICMFundsIn									= 152,
		ICMFundsOut									= 153,
		ICMAdjustTillStartAmount					= 154,
		ICMCashPull													= 155,
		ICMDepositFunds												= 156,
		ICMQuickStart												= 157,
		ICMAssignEmployee											= 158,
		ICMChangeOrder												= 159,
		ICMAdjustCashDeposit										= 160,
		ICMUnassignEmployee											= 161,
		ICMAdjustReceptacle											= 162,

		CheckSuspended												= 163,
        CheckResumed												= 164,
        ICMSetStartingAmount                                        = 165,
        /// <summary>
        /// Value 166 is skipped, so ICMFailedCountAttempt sits at 167 right after
        /// ICMSetStartingAmount at 165.
        /// </summary>
        ICMFailedCountAttempt                                       = 167,
		ICMReopenReceptacle                                         = 168,

        WorkstationControlFromOps									= 169,

		/// <summary>
		/// Values 170 to 175 have no member; numbering resumes at 176.
		/// </summary>
		ICMNoReceptacleSession                                      = 176,
		ICMClassStartingAmount                                      = 177,

		/// <summary>
		/// The last members, 178 to 184, are contiguous, ending with ConfirmOrder as the highest
		/// value.
		/// </summary>
		ReFire														= 178, 
		PickupDateTimeChange										= 179, 
		DeliveryDateTimeChange										= 180, 

		CheckPrepQuoteOverride										= 181, 
		DailyPrepQuoteOverride										= 182, 

		OrderStatusChange											= 183, 

		ConfirmOrder												= 184,
	};
}
