/*
 * Represents one format parameter row: two keys created at construction, a set of option bits,
 * line counts and feeds, sort selectors and two thresholds. The read-only boolean properties each
 * test one position of OptionBits on every call, so all of them reflect whatever that shared field
 * holds at the moment. The static ReferencesFile test works without an instance and only checks a
 * name.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcFormatParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases args and requires an exact match with FORMAT_PARAMETER, so
        /// "format_parameter" is accepted, "FORMAT PARAMETER" with a space is not, and a null args
        /// throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "FORMAT_PARAMETER")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both keys are created with the record, so a new instance never has a null key.
        /// </summary>
        public DbKey.FmtParamID FmtParamID = new DbKey.FmtParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        /// <summary>
        /// The getters below read positions 1 through 61, the same number passed here.
        /// </summary>
        public Bits OptionBits = new Bits(61);

        /// <summary>
        /// Numeric fields start at 0 on a new record and carry no range checks here.
        /// </summary>
        public int LineFeedsBeforeOrder;
        public int LinesFirst;
        /// <summary>
        /// LineFeedsBeforeFirst is a long, unlike its int neighbours, so assigning it to an int
        /// needs an explicit cast.
        /// </summary>
        public long LineFeedsBeforeFirst;
        public int LinesOther;
        public int LineFeedsBeforeOther;
        public int MinimumLines;
        public int InformationLines;
        /// <summary>
        /// ScreenSort, ReceiptSort, CheckSort and HelpSort are plain ints; this class stores them
        /// without interpreting or validating the value.
        /// </summary>
        public int ScreenSort;
        public int ReceiptSort;
        public int CheckSort;
        public int HelpSort;
        public int InvoiceThreshold;
        public int CustInfoThreshold;

        #region Format Parameter OptionBits

        /// <summary>
        /// ShowItemPrice is true only when position 1 is set. No property here has a setter, so
        /// flags change only through OptionBits.
        /// </summary>
        public bool ShowItemPrice 
        { 
            get { return OptionBits.CheckBit(1); } 
        }

        public bool ChkNumWide 
        { 
            get { return OptionBits.CheckBit(2); } 
        }

        public bool TblNumWide 
        { 
            get { return OptionBits.CheckBit(3); } 
        }

        public bool GcWrapCndmnts 
        { 
            get { return OptionBits.CheckBit(4); } 
        }

        public bool PrintSplitChkTrailer 
        { 
            get { return OptionBits.CheckBit(5); } 
        }

        public bool NoGcBlankLines 
        { 
            get { return OptionBits.CheckBit(6); } 
        }

        public bool SplitChkNumDw 
        { 
            get { return OptionBits.CheckBit(7); } 
        }

        public bool PrntRecallTmed 
        { 
            get { return OptionBits.CheckBit(8); } 
        }

        public bool GcPrntReprintMsg 
        { 
            get { return OptionBits.CheckBit(9); } 
        }

        public bool GcPrntTime 
        { 
            get { return OptionBits.CheckBit(10); } 
        }

        public bool PrintPrevBal 
        { 
            get { return OptionBits.CheckBit(11); } 
        }

        public bool TmedAfterSummary 
        { 
            get { return OptionBits.CheckBit(12); } 
        }

        public bool PrintDeltaTtls 
        { 
            get { return OptionBits.CheckBit(13); } 
        }

        public bool PrntTimeAtService 
        { 
            get { return OptionBits.CheckBit(14); } 
        }

        public bool PrntAmtPaidDw 
        { 
            get { return OptionBits.CheckBit(15); } 
        }

        public bool GcPrintVvvVoidLine 
        { 
            get { return OptionBits.CheckBit(16); } 
        }

        public bool PrntTxexCouponLine 
        { 
            get { return OptionBits.CheckBit(17); } 
        }

        public bool NoRvcOnJnl 
        { 
            get { return OptionBits.CheckBit(18); } 
        }

        public bool MlvlOnCustDisp 
        { 
            get { return OptionBits.CheckBit(19); } 
        }

        public bool CustRcptAutocut 
        { 
            get { return OptionBits.CheckBit(20); } 
        }

        public bool OrderNumBanner 
        { 
            get { return OptionBits.CheckBit(21); } 
        }

        public bool EmplUwsLine 
        { 
            get { return OptionBits.CheckBit(22); } 
        }

        public bool PrintSkuNum 
        { 
            get { return OptionBits.CheckBit(23); } 
        }

        public bool SkipBlankChks 
        { 
            get { return OptionBits.CheckBit(24); } 
        }

        public bool NoDispChks 
        { 
            get { return OptionBits.CheckBit(25); } 
        }

        /// <summary>
        /// PrintInfoBeforeHdr, PrintInfoAfterHdr and PrintInfoAfterTrlr read independent positions
        /// 26 to 28, so nothing in this class stops more than one of them being true at once.
        /// </summary>
        public bool PrintInfoBeforeHdr 
        { 
            get { return OptionBits.CheckBit(26); } 
        }

        public bool PrintInfoAfterHdr 
        { 
            get { return OptionBits.CheckBit(27); } 
        }

        public bool PrintInfoAfterTrlr 
        { 
            get { return OptionBits.CheckBit(28); } 
        }

        public bool UseTeamInfo 
        { 
            get { return OptionBits.CheckBit(29); } 
        }

        public bool PrtTtlDueOnPaid 
        { 
            get { return OptionBits.CheckBit(30); } 
        }

        public bool NoCoursesOnChecks 
        { 
            get { return OptionBits.CheckBit(31); } 
        }

        public bool DontCenterHdrTrlr 
        { 
            get { return OptionBits.CheckBit(32); } 
        }

        public bool NoCustRcptPrntTime 
        { 
            get { return OptionBits.CheckBit(33); } 
        }

        public bool ByRoundCovAtEnd 
        { 
            get { return OptionBits.CheckBit(34); } 
        }

        public bool HideCond 
        { 
            get { return OptionBits.CheckBit(35); } 
        }

        public bool Prnt2Chks 
        { 
            get { return OptionBits.CheckBit(36); } 
        }

        /// <summary>
        /// PrntHdrRed and PrntTrlrRed read separate positions, 37 and 38, and can be set
        /// independently.
        /// </summary>
        public bool PrntHdrRed 
        { 
            get { return OptionBits.CheckBit(37); } 
        }

        public bool PrntTrlrRed 
        { 
            get { return OptionBits.CheckBit(38); } 
        }

        public bool DsplMemberDtlOnly 
        { 
            get { return OptionBits.CheckBit(39); } 
        }

        public bool DsplGstInfoOnChk 
        { 
            get { return OptionBits.CheckBit(40); } 
        }

        public bool PrintTeamInfo 
        { 
            get { return OptionBits.CheckBit(41); } 
        }

        public bool PrintOfflineLine 
        { 
            get { return OptionBits.CheckBit(42); } 
        }

        /// <summary>
        /// Numbering skips 43 and 44: SortCurrentRoundCondiments reads 45 directly after
        /// PrintOfflineLine at 42.
        /// </summary>
        public bool SortCurrentRoundCondiments 
        { 
            get { return OptionBits.CheckBit(45); } 
        }

        public bool SortCurrentRound 
        { 
            get { return OptionBits.CheckBit(46); } 
        }

        public bool DoNotPrintSeatHeaders 
        { 
            get { return OptionBits.CheckBit(47); } 
        }

        public bool AsianCharactersSingleWideOnGuestCheck 
        { 
            get { return OptionBits.CheckBit(48); } 
        }

        public bool DisableChangeDue 
        { 
            get { return OptionBits.CheckBit(49); } 
        }

        public bool DisplayPrefixOnSeparateLine 
        { 
            get { return OptionBits.CheckBit(50); } 
        }

        public bool VoidClosedCheckPrintFull 
        { 
            get { return OptionBits.CheckBit(51); } 
        }

        public bool PrintSecondaryLanguage 
        { 
            get { return OptionBits.CheckBit(52); } 
        }

        /// <summary>
        /// Position 53 is skipped: PrintWSOnChecksAndReceipts reads 54 after PrintSecondaryLanguage
        /// at 52.
        /// </summary>
        public bool PrintWSOnChecksAndReceipts 
        { 
            get { return OptionBits.CheckBit(54); } 
        }

        public bool PrintTransNumberOnChecksAndReceipts 
        { 
            get { return OptionBits.CheckBit(55); } 
        }

        public bool DisablePriceDataForWasteCheck 
        { 
            get { return OptionBits.CheckBit(56); } 
        }

        public bool DontPrintChangePaymentDueinDW 
        { 
            get { return OptionBits.CheckBit(57); } 
        }

        public bool DoNotConsolidateCurrentRound 
        { 
            get { return OptionBits.CheckBit(58); } 
        }

        /// <summary>
        /// The event-printing pair at 59 and 60 are separate bits, so the after-header and
        /// after-trailer flags can both be true together.
        /// </summary>
        public bool PrintEventOnChecksAndReceiptsAfterHdr 
        { 
            get { return OptionBits.CheckBit(59); } 
        }

        public bool PrintEventOnChecksAndReceiptsAfterTrlr 
        { get { return OptionBits.CheckBit(60); } 
        }

        /// <summary>
        /// ShowAsteriskIndicator reads 61, the highest position and the value given to the Bits
        /// constructor.
        /// </summary>
        public bool ShowAsteriskIndicator 
        { 
            get { return OptionBits.CheckBit(61); } 
        }

        #endregion
    }
}
