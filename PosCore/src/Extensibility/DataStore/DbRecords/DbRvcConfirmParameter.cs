/*
 * Represents one confirm parameter row as public fields: two keys created at construction, a set
 * of option bits, numeric limits and timeouts, and a default view string. Every boolean property
 * is read-only and recomputes its answer from OptionBits on each call, so behaviour is changed by
 * altering the bits rather than the properties. The static ReferencesFile test is separate from
 * instance data and only matches a name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcConfirmParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases the argument before an exact comparison, so "Confirm_Parameter" returns true
        /// while "CONFIRM_PARAMETER " with a trailing space returns false, and a null argument
        /// throws before any comparison.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONFIRM_PARAMETER")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both key fields start as new instances, so a freshly constructed record never holds a
        /// null key reference.
        /// </summary>
        public DbKey.ConfirmParamID ConfirmParamID = new DbKey.ConfirmParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        /// <summary>
        /// The getters below read positions 1 through 70, the same number passed here.
        /// </summary>
        public Bits OptionBits = new Bits(70);

        /// <summary>
        /// None of these fields has an initializer, so on a new record the numbers are 0 and
        /// WorkstationReportsDefaultView is null until it is populated.
        /// </summary>
        public int MaxGuest;
        public int MaxCheckPrint;
        public int PopUpTimeout;
        public int DaysAdjustClsdChk;
        public int DaysReopenClsdChk;
        public int EmpLockDuration;
        public int EmpLockSchStartTime;
        public string WorkstationReportsDefaultView;

        /// <summary>
        /// These two are plain ints like the limits above, with no range check in this class, so
        /// any value, including a negative one, is stored as given.
        /// </summary>
        public int HoldFireWarningTime;
        public int DaysReprintClsdChk;

        #region Confirm Parameter Option Bits

        /// <summary>
        /// Each getter reads one fixed position and has no setter: PromptSplitChkPrnt is true
        /// exactly when position 1 is set, and the result is recomputed on every access rather than
        /// cached.
        /// </summary>
        public bool PromptSplitChkPrnt
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool ProratePmsNoCovers
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool NoConfirmBeginChk
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool NoConfirmPickupChk
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool NoConfirmKybdChng
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool ConfirmVoidEdit
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool ConfirmSeatEdit
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool OrderTypeSubttl
        {
            get { return OptionBits.CheckBit(8); }
        }

        public bool PrmtSplitChkCovers
        {
            get { return OptionBits.CheckBit(9); }
        }

        public bool PrmtReasonCode
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool PrmtForGstInfo
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool NoConfirmAutoCombo
        {
            get { return OptionBits.CheckBit(12); }
        }

        public bool ConvertWeightSystemUOM
        {
            get { return OptionBits.CheckBit(13); }
        }

        /// <summary>
        /// Numbering jumps here from 13 to 17, so positions 14, 15 and 16 have no property in this
        /// class.
        /// </summary>
        public bool MediaCshrReqd
        {
            get { return OptionBits.CheckBit(17); }
        }

        /// <summary>
        /// MediaCshrReqd and CshrReqd read separate positions, 17 and 18, so either can be true
        /// without the other.
        /// </summary>
        public bool CshrReqd
        {
            get { return OptionBits.CheckBit(18); }
        }

        public bool NoPartialTender
        {
            get { return OptionBits.CheckBit(19); }
        }

        public bool DscVoid
        {
            get { return OptionBits.CheckBit(20); }
        }

        public bool SvcVoid
        {
            get { return OptionBits.CheckBit(21); }
        }

        public bool TmedVoid
        {
            get { return OptionBits.CheckBit(22); }
        }

        public bool OpnCashDrwrIf0
        {
            get { return OptionBits.CheckBit(23); }
        }

        public bool PostErrCrtAsVoid
        {
            get { return OptionBits.CheckBit(24); }
        }

        public bool OnlyOneChkAtTbl
        {
            get { return OptionBits.CheckBit(25); }
        }

        public bool ValidMiSvcVoids
        {
            get { return OptionBits.CheckBit(26); }
        }


        public bool ValidMiRetn
        {
            get { return OptionBits.CheckBit(27); }
        }

        public bool JnlDoNotPrntSales
        {
            get { return OptionBits.CheckBit(28); }
        }

        public bool JnlExcptItems
        {
            get { return OptionBits.CheckBit(29); }
        }

        public bool EditMiClsdChk
        {
            get { return OptionBits.CheckBit(30); }
        }

        public bool SvcTtlClsdChk
        {
            get { return OptionBits.CheckBit(31); }
        }

        public bool AllowOvrtndrClsdChk
        {
            get { return OptionBits.CheckBit(32); }
        }

        public bool EnterIdBeforeNoSale
        {
            get { return OptionBits.CheckBit(33); }
        }

        public bool EmplMealVoucher
        {
            get { return OptionBits.CheckBit(34); }
        }

        public bool PriceOverRefno
        {
            get { return OptionBits.CheckBit(35); }
        }

        public bool NoCashDrwrSttl0
        {
            get { return OptionBits.CheckBit(36); }
        }

        public bool EnableCndmntMasking
        {
            get { return OptionBits.CheckBit(37); }
        }

        public bool PopupIf2CdAssigned
        {
            get { return OptionBits.CheckBit(38); }
        }

        public bool UnassignedPickup
        {
            get { return OptionBits.CheckBit(39); }
        }

        public bool ForcePrintCustRcpt
        {
            get { return OptionBits.CheckBit(40); }
        }

        public bool EnableCashManagement
        {
            get { return OptionBits.CheckBit(41); }
        }

        public bool OpenCashDrawerIfChangeDue
        {
            get { return OptionBits.CheckBit(42); }
        }

        public bool AllowPrevRoundChanges
        {
            get { return OptionBits.CheckBit(43); }
        }

        public bool PermitRequiredCondimentsToBeEnteredOutOfOrder
        {
            get { return OptionBits.CheckBit(44); }
        }

        public bool StoreReferenceEntriesAsPlainText
        {
            get { return OptionBits.CheckBit(45); }
        }

        public bool ConfirmRvcChangeWithSignInRvcIndex
        {
            get { return OptionBits.CheckBit(46); }
        }

        /// <summary>
        /// Position 47 is skipped: AllowOriginalPageDesign reads 48, directly after
        /// ConfirmRvcChangeWithSignInRvcIndex at 46.
        /// </summary>
        public bool AllowOriginalPageDesign
        {
            get { return OptionBits.CheckBit(48); }
        }

        public bool EnableShiftTracking
        {
            get { return OptionBits.CheckBit(49); }
        }

        /// <summary>
        /// Cashier shift flags occupy positions 50 to 55 and employee shift flags 56 to 61, but the
        /// two prompt flags are ordered differently. For cashiers, "before incrementing" is 54 and
        /// "after shift report" is 55. For employees, "after shift report" is 60 and "before
        /// incrementing" is 61. Match getters by name, not by offset.
        /// </summary>
        public bool IncrementCashierShiftWhenClockingOut
        {
            get { return OptionBits.CheckBit(50); }
        }

        public bool IncrementCashierShiftWhenClockingIn
        {
            get { return OptionBits.CheckBit(51); }
        }

        public bool IncrementCashierShiftWhenChangingJob
        {
            get { return OptionBits.CheckBit(52); }
        }

        public bool IncrementCashierShiftWhenChangingRevenueCenter
        {
            get { return OptionBits.CheckBit(53); }
        }

        public bool PromptBeforeIncrementingCashierShift
        {
            get { return OptionBits.CheckBit(54); }
        }

        public bool PromptToIncrementCashierShiftAfterShiftReport
        {
            get { return OptionBits.CheckBit(55); }
        }

        public bool IncrementEmployeeShiftWhenClockingOut
        {
            get { return OptionBits.CheckBit(56); }
        }

        public bool IncrementEmployeeShiftWhenClockingIn
        {
            get { return OptionBits.CheckBit(57); }
        }

        public bool IncrementEmployeeShiftWhenChangingJob
        {
            get { return OptionBits.CheckBit(58); }
        }

        public bool IncrementEmployeeShiftWhenChangingRevenueCenter
        {
            get { return OptionBits.CheckBit(59); }
        }

        public bool PromptToIncrementEmployeeShiftAfterShiftReport
        {
            get { return OptionBits.CheckBit(60); }
        }

        public bool PromptBeforeIncrementingEmployeeShift
        {
            get { return OptionBits.CheckBit(61); }
        }

        /// <summary>
        /// PromptGuestCountWhenPostingFinalTender and
        /// PromptForNumberOfGuestsOnOriginalCheckWhenSplit are independent bits, 62 and 63, so both
        /// may be set together.
        /// </summary>
        public bool PromptGuestCountWhenPostingFinalTender
        {
            get { return OptionBits.CheckBit(62); }
        }

        public bool PromptForNumberOfGuestsOnOriginalCheckWhenSplit
        {
            get { return OptionBits.CheckBit(63); }
        }

        public bool UpdateCacheWhenSignedOut
        {
            get { return OptionBits.CheckBit(64); }
        }

        public bool AllowOpenOfCashDrawerOnServiceCharge
        {
            get { return OptionBits.CheckBit(65); }
        }

        public bool EnableHoldAndFireFinalTenderNotification
        {
            get { return OptionBits.CheckBit(66); }
        }


        public bool CheckEventAssociationMandatoryWhenStadiumEventEnabled
        {
            get { return OptionBits.CheckBit(67); }
        }

        public bool RequireReasonOnNoSale
        {
            get { return OptionBits.CheckBit(68); }
        }

        public bool PrmtTransactionCancelReasonCode
        {
            get { return OptionBits.CheckBit(69); }
        }

        /// <summary>
        /// DisableSynchronizationPrompt reads 70, the highest position in this class and the value
        /// given to the Bits constructor.
        /// </summary>
        public bool DisableSynchronizationPrompt
        {
            get { return OptionBits.CheckBit(70); }
        }

        #endregion
    }
}
