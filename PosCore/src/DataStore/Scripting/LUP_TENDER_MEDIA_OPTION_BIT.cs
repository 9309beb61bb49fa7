/*
 * Gives each tender media option bit a named 1-based position as a plain int constant, so a bit
 * test can name its position without the cast an enum member would need.
 */
namespace Elmetor.PosCore.DataStore.Scripting
{
    /// <summary>
    /// Tender media option bit positions (1-based, as Bits.CheckBit takes them). Some positions
    /// carry two names whose meaning depends on the tender type; the numbers are the ones the
    /// extension copy of DbTenderMedia reads.
    /// </summary>
    public static class LUP_TENDER_MEDIA_OPTION_BIT
    {
        /// <summary>
        /// MAX is the highest position named below, 97 (RoundChangeDueDown), not the number of
        /// names, because some positions carry two names and some carry none.
        /// </summary>
        public const int MAX = 97;

        /// <summary>
        /// OpenCashDwr and HoldStatPrevItem have the same value, so testing or setting either one
        /// touches position 1; the same holds for each shared pair on positions 2, 3, 14, 16, 19
        /// and 33.
        /// </summary>
        public const int OpenCashDwr = 1;
        public const int HoldStatPrevItem = 1;
        public const int AmtReqd = 2;
        public const int TipPaid = 2;
        public const int AssumePaidInFull = 3;
        public const int ChainOrdr = 3;
        public const int AllowUseWCurCnv = 4;
        public const int RefReqd = 5;
        public const int ValdReqd = 6;
        public const int AllowUseWRecall = 7;
        public const int PrintCustRcpt = 8;
        public const int ChgTipReqd = 9;
        public const int PostGrossRcpts = 10;
        public const int PostChrgdRcpts = 11;
        public const int AutoSvcExmpt = 12;
        public const int PrintMemoChk = 13;
        public const int PrintSeatChk = 14;
        /// <summary>
        /// Names in a pair are equal constants, so two of them cannot both be case labels in one
        /// switch, because the compiler rejects the duplicate.
        /// </summary>
        public const int TxexCoupon = 14;
        public const int IncSingleFilter = 15;
        public const int PrintFullSeatChk = 16;
        public const int NoJapanTaxThresh = 16;
        public const int ChkExpDate = 17;
        public const int HaloEnabled = 18;
        public const int HaloAmtEntry = 19;
        public const int ReprintChk = 19;
        public const int PrintSlsItmzrs = 20;
        public const int PrintSumTtls = 21;
        public const int PrintTrailer = 22;
        public const int PrintCheckOnDemand = 23;
        public const int PrintInclusiveTaxTotals = 24;
        public const int EndorsementReqd = 25;
        public const int EmplMealTip = 26;
        public const int Mod10Chksum = 27;
        public const int TrailerForFastTrans = 28;
        public const int PmsPostZeroTtl = 29;
        public const int Pms2RefLines = 30;
        public const int Pms19RefNum = 31;
        public const int DoNotNetPmtWChng = 32;
        /// <summary>
        /// CaedcReqd and ReqdCcAuth both read position 33, the last position in the list that has
        /// two names.
        /// </summary>
        public const int CaedcReqd = 33;
        public const int ReqdCcAuth = 33;
        public const int CaedcPromptForImmed = 34;
        public const int ValDhcGiftCertificate = 35;
        public const int TipLessThanPayment = 36;
        public const int MustPayInFull = 37;
        public const int CallIsl = 38;
        public const int ReversePmsItmzrs = 39;
        public const int SwitchOnPmsFailure = 40;
        public const int ThaiTaxInvoiceLine = 41;
        public const int ThaiTaxAccRecLine = 42;
        public const int NoCaVoucher = 43;
        public const int UseNumScrnRefForHht = 44;
        public const int AutoSendForHht = 45;
        public const int ChkPrntOnFinalTenderOnly = 46;
        public const int PrmtToSendChkPrint = 47;
        public const int ItemShareable = 48;
        public const int PrmptForStartDate = 49;
        public const int PrmptForIssueNum = 50;
        public const int DhcNoTmedAcctChecks = 51;
        public const int BlinkRearDisplay = 52;
        public const int RndToNextHighestDollar = 53;
        public const int Prnt2Chks = 54;
        public const int PrmptFor2Chks = 55;
        /// <summary>
        /// RoundChangeDueOnly (56) is a separate bit from RndToNextHighestDollar (53), RoundToTens
        /// (88), Round2ndLeastSignificantDigit (96) and RoundChangeDueDown (97), so a record can
        /// carry any combination of them.
        /// </summary>
        public const int RoundChangeDueOnly = 56;
        public const int DonotIncScvChgInProratePms = 57;
        public const int RequireSignatureCapture = 58;
        public const int RequireScVerification = 59;
        /// <summary>
        /// Position 60 has no name, so the numbering jumps from 59 to 61.
        /// </summary>
        public const int AvsOnManualEntry = 61;
        public const int AvsOnAutoSwipe = 62;
        public const int AvsIsFullAddress = 63;
        public const int CvvOnManualEntry = 64;
        public const int CvvOnAutoSwipe = 65;
        public const int StoredValue = 66;
        public const int PrintBalOnSvcChit = 67;
        public const int MaskAcctNum = 68;
        public const int EncryptRefNum = 69;
        public const int AllowQuickpay = 70;
        public const int SchedEmplOnly = 71;
        public const int BreakEmplOnly = 72;
        public const int ReprintOrder = 73;
        public const int SuspendOrder = 74;
        /// <summary>
        /// Positions 75 to 78 have no name; CanadianDebit comes after SuspendOrder at 74.
        /// </summary>
        public const int CanadianDebit = 79;
        public const int AllowPartialAuthorization = 80;
        /// <summary>
        /// Position 81 has no name.
        /// </summary>
        public const int PromptForReason = 82;
        public const int PersistAutomaticDiscounts = 83;
        public const int QuebecSrmDuplicata = 84;
        public const int NotAllowedWithPlaceholders = 85;
        public const int ReplacePlaceholders = 86;
        public const int TendersAndChangeDueMustBeRounded = 87;
        public const int RoundToTens = 88;
        public const int PostTokenInfo = 89;
        public const int PrintBanquetCheck = 90;
        public const int AffectsCashManagement = 91;
        public const int AddToCashPullAccumulator = 92;
        public const int HFOption1 = 93;
        public const int HFOption2 = 94;
        public const int SendOrder = 95;
        public const int Round2ndLeastSignificantDigit = 96;
        public const int RoundChangeDueDown = 97;
    }
}
