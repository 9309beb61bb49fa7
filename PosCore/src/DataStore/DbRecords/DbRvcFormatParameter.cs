using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Ars;
using POSCommonClasses.ErrorHandling;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mapping class for RVC_STRUC_FORMAT_PARAMETER
    /// </summary>
    public class DbRvcFormatParameter : DbRecordBase
    {
        public DbKey.FmtParamID FmtParamID;
        public DbKey.HierStrucID HierStrucID;
        public int LineFeedsBeforeOrder;
        public int LinesFirst;
        /// <summary>
        /// Unlike the neighbouring line counts, this field is a long, because Create copies it
        /// straight from the raw record's value.
        /// </summary>
        public long LineFeedsBeforeFirst;
        public int LinesOther;
        public int LineFeedsBeforeOther;
        public int MinimumLines;
        public int InformationLines;
        /// <summary>
        /// The 61 here matches the highest option read below (Opt 61). This initial set is only
        /// used when Create finds no row; otherwise Create replaces it with the stored bits. If you
        /// add an option past 61, raise this count too.
        /// </summary>
        public Bits OptionBits = new Bits(61);
        public int ScreenSort;
        public int ReceiptSort;
        public int CheckSort;
        public int HelpSort;
        public int InvoiceThreshold;
        public int CustInfoThreshold;

        /// <summary>
        /// Include Item Price on Kitchen Receipt
        /// </summary>
        public bool ShowItemPrice
        {
            get
            {
                // Opt 1
                return (OptionBits.CheckBit(1));
            }
        }

        /// <summary>
        /// Less spaces at check number side (Check 36 Only)
        /// </summary>
        public bool ChkNumWide
        {
            get
            {
                // Opt 2
                return (OptionBits.CheckBit(2));
            }
        }

        /// <summary>
        /// Less spaces at table number side (Check 36 Only)
        /// </summary>
        public bool TblNumWide
        {
            get
            {
                // Opt 3
                return (OptionBits.CheckBit(3));
            }
        }

        /// <summary>
        /// Condiment word wrap, on Guest Checks and Receipts
        /// </summary>
        public bool GcWrapCndmnts
        {
            get
            {
                // Opt 4
                return (OptionBits.CheckBit(4));
            }
        }

        /// <summary>
        /// Print the trailer on the Guest Checks and Receipts
        /// </summary>
        public bool PrintSplitChkTrailer
        {
            get
            {
                // Opt 5
                return (OptionBits.CheckBit(5));
            }
        }

        /// <summary>
        /// No Blank Lines on Guest Checks and Receipts
        /// </summary>
        public bool NoGcBlankLines
        {
            get
            {
                // Opt 6
                return (OptionBits.CheckBit(6));
            }
        }

        /// <summary>
        /// Show Split Check Number Double-Wide (Check 36)
        /// </summary>
        public bool SplitChkNumDw
        {
            get
            {
                // Opt 7
                return (OptionBits.CheckBit(7));
            }
        }

        /// <summary>
        /// Prompt To Print Tmed on Recalled Checks
        /// </summary>
        public bool PrntRecallTmed
        {
            get
            {
                // Opt 8
                return (OptionBits.CheckBit(8));
            }
        }

        /// <summary>
        /// Guest Check Print Reprint Message
        /// </summary>
        public bool GcPrntReprintMsg
        {
            get
            {
                // Opt 9
                return (OptionBits.CheckBit(9));
            }
        }

        /// <summary>
        /// Guest Check Print Time, Cashier, Empl
        /// </summary>
        public bool GcPrntTime
        {
            get
            {
                // Opt 10
                return (OptionBits.CheckBit(10));
            }
        }

        /// <summary>
        /// Print Previous Tenders and Balance on Guest Checks
        /// </summary>
        public bool PrintPrevBal
        {
            get
            {
                // Opt 11
                return (OptionBits.CheckBit(11));
            }
        }

        /// <summary>
        /// Print Items, Summary, Media Balance, then Thank You
        /// </summary>
        public bool TmedAfterSummary
        {
            get
            {
                // Opt 12
                return (OptionBits.CheckBit(12));
            }
        }

        /// <summary>
        /// Print Orig Check Total and Revised Check Total
        /// </summary>
        public bool PrintDeltaTtls
        {
            get
            {
                // Opt 13
                return (OptionBits.CheckBit(13));
            }
        }

        /// <summary>
        /// Print Time at Check Service on Guest Check
        /// </summary>
        public bool PrntTimeAtService
        {
            get
            {
                // Opt 14
                return (OptionBits.CheckBit(14));
            }
        }

        /// <summary>
        /// Print Amount Paid Double-Wide (Check 36 only)
        /// </summary>
        public bool PrntAmtPaidDw
        {
            get
            {
                // Opt 15
                return (OptionBits.CheckBit(15));
            }
        }

        /// <summary>
        /// Print a _________ Line for Guest Check Voids
        /// </summary>
        public bool GcPrintVvvVoidLine
        {
            get
            {
                // Opt 16
                return (OptionBits.CheckBit(16));
            }
        }

        /// <summary>
        /// Print Tax Exempt or Coupon Number Line on Check 36
        /// </summary>
        public bool PrntTxexCouponLine
        {
            get
            {
                // Opt 17
                return (OptionBits.CheckBit(17));
            }
        }

        /// <summary>
        /// Remove RVC Header From Journal Tape
        /// </summary>
        public bool NoRvcOnJnl
        {
            get
            {
                // Opt 18
                return (OptionBits.CheckBit(18));
            }
        }

        /// <summary>
        /// Display Customer Check Totals in MLVL
        /// </summary>
        public bool MlvlOnCustDisp
        {
            get
            {
                // Opt 19
                return (OptionBits.CheckBit(19));
            }
        }

        /// <summary>
        /// Cut Paper After Printing Customer Receipt
        /// </summary>
        public bool CustRcptAutocut
        {
            get
            {
                // Opt 20
                return (OptionBits.CheckBit(20));
            }
        }

        /// <summary>
        /// Print Order Number Banner on Check (Check 36 Only)
        /// </summary>
        public bool OrderNumBanner
        {
            get
            {
                // Opt 21
                return (OptionBits.CheckBit(21));
            }
        }

        /// <summary>
        /// Remove Empl Num, Rev Ctr, Wstn on Guest Checks
        /// </summary>
        public bool EmplUwsLine
        {
            get
            {
                // Opt 22
                return (OptionBits.CheckBit(22));
            }
        }

        /// <summary>
        /// Print SKU Number on Production Printer
        /// </summary>
        public bool PrintSkuNum
        {
            get
            {
                // Opt 23
                return (OptionBits.CheckBit(23));
            }
        }

        /// <summary>
        /// Skip Blank Checks on Production Printers
        /// </summary>
        public bool SkipBlankChks
        {
            get
            {
                // Opt 24
                return (OptionBits.CheckBit(24));
            }
        }

        /// <summary>
        /// Do Not Display Checks Overview Before Tender Media List
        /// </summary>
        public bool NoDispChks
        {
            get
            {
                // Opt 25
                return (OptionBits.CheckBit(25));
            }
        }

        /// <summary>
        /// Print Check Information Before Check Header
        /// </summary>
        public bool PrintInfoBeforeHdr
        {
            get
            {
                // Opt 26
                return (OptionBits.CheckBit(26));
            }
        }

        /// <summary>
        /// Print Check Information After Check Header
        /// </summary>
        public bool PrintInfoAfterHdr
        {
            get
            {
                // Opt 27
                return (OptionBits.CheckBit(27));
            }
        }

        /// <summary>
        /// Print Check Information After Check Trailer
        /// </summary>
        public bool PrintInfoAfterTrlr
        {
            get
            {
                // Opt 28
                return (OptionBits.CheckBit(28));
            }
        }

        /// <summary>
        /// Show Team Information on Check
        /// </summary>
        public bool UseTeamInfo
        {
            get
            {
                // Opt 29
                return (OptionBits.CheckBit(29));
            }
        }

        /// <summary>
        /// Print Total Due on Paid Checks on KP
        /// </summary>
        public bool PrtTtlDueOnPaid
        {
            get
            {
                // Opt 30
                return (OptionBits.CheckBit(30));
            }
        }

        /// <summary>
        /// Remove Course Names From Checks and Receipts
        /// </summary>
        public bool NoCoursesOnChecks
        {
            get
            {
                // Opt 31
                return (OptionBits.CheckBit(31));
            }
        }

        /// <summary>
        /// Do Not Center Header and Trailer Lines
        /// </summary>
        public bool DontCenterHdrTrlr
        {
            get
            {
                // Opt 32
                return (OptionBits.CheckBit(32));
            }
        }

        /// <summary>
        /// Remove Check Time on Customer Receipt
        /// </summary>
        public bool NoCustRcptPrntTime
        {
            get
            {
                // Opt 33
                return (OptionBits.CheckBit(33));
            }
        }

        /// <summary>
        /// By Round - Apply Course Cover Chrg at Checkout
        /// </summary>
        public bool ByRoundCovAtEnd
        {
            get
            {
                // Opt 34
                return (OptionBits.CheckBit(34));
            }
        }

        /// <summary>
        /// Do Not Show Condiment Prompts On Check
        /// </summary>
        public bool HideCond
        {
            get
            {
                // Opt 35
                return (OptionBits.CheckBit(35));
            }
        }

        /// <summary>
        /// Print Two Checks When Printing Duplicate
        /// </summary>
        public bool Prnt2Chks
        {
            get
            {
                // Opt 36
                return (OptionBits.CheckBit(36));
            }
        }

        /// <summary>
        /// Print Header in Red After Seat Number Reassigned
        /// </summary>
        public bool PrntHdrRed
        {
            get
            {
                // Opt 37
                return (OptionBits.CheckBit(37));
            }
        }

        /// <summary>
        /// Print Trailer in Red After Check Changed
        /// </summary>
        public bool PrntTrlrRed
        {
            get
            {
                // Opt 38
                return (OptionBits.CheckBit(38));
            }
        }

        /// <summary>
        /// Print Member Details (No Account Information)
        /// </summary>
        public bool DsplMemberDtlOnly
        {
            get
            {
                // Opt 39
                return (OptionBits.CheckBit(39));
            }
        }

        /// <summary>
        /// Print Account Information on Original Guest Check
        /// </summary>
        public bool DsplGstInfoOnChk
        {
            get
            {
                // Opt 40
                return (OptionBits.CheckBit(40));
            }
        }

        /// <summary>
        /// Print Transgroup Information in Final Receipt
        /// </summary>
        public bool PrintTeamInfo
        {
            get
            {
                // Opt 41
                return (OptionBits.CheckBit(41));
            }
        }

        /// <summary>
        /// Print Offline Line Tax
        /// </summary>
        public bool PrintOfflineLine
        {
            get
            {
                // Opt 42
                return (OptionBits.CheckBit(42));
            }
        }



        /// <summary> Sort Condiments At Time Of Order
        /// </summary>
        public bool SortCurrentRoundCondiments
        {
            get
            {
                // Opt 45
                return (OptionBits.CheckBit(45));
            }
        }

        /// <summary> Sort Items At Time Of Order
        /// </summary>
        public bool SortCurrentRound
        {
            get
            {
                // Opt 46
                return (OptionBits.CheckBit(46));
            }
        }

        /// <summary> Unique Seat Headers
        /// </summary>
        public bool DoNotPrintSeatHeaders
        {
            get
            {
                // Opt 47
                return (OptionBits.CheckBit(47));
            }
        }

        /// <summary> Asian Chracters Single Wide On Guest Check
        /// </summary>
        public bool AsianCharactersSingleWideOnGuestCheck
        {
            get
            {
                // Opt 48
                return (OptionBits.CheckBit(48));
            }
        }


        /// <summary> Disable Change Due Calculations in Data Workstation Tender Jorunal
        /// </summary>
        public bool DisableChangeDue
        {
            get
            {
                // Opt 49
                return (OptionBits.CheckBit(49));
            }
        }

        /// <summary> Display Guest Check Display Prefix Key Names On Separate Lines
        /// </summary>
        public bool DisplayPrefixOnSeparateLine
        {
            get
            {
                // Opt 50
                return (OptionBits.CheckBit(50));
            }
        }

        /// <summary> Print The Whole Check In Case Of Void On Closed Check
        /// </summary>
        public bool VoidClosedCheckPrintFull
        {
            get
            {
                // Opt 51
                return (OptionBits.CheckBit(51));
            }
        }


        /// <summary> Print Secondary Language on printouts
        /// </summary>
        public bool PrintSecondaryLanguage
        {
            get
            {
                // Opt 52
                return (OptionBits.CheckBit(52));
            }
        }

        /// <summary>
        /// Reads position 53 the same way as its neighbours; Create does nothing special for it.
        /// </summary>
        public bool EnableCapsLockOnStart
        {
            get
            {
                // Opt 53
                return (OptionBits.CheckBit(53));
            }
        }

        /// <summary>
        /// Print WS on checks and receipts
        /// </summary>
        public bool PrintWSOnChecksAndReceipts
        {
            get
            {
                // Opt 54
                return (OptionBits.CheckBit(54));
            }
        }

        /// <summary>
        /// Print Trans Number on checks and receipts
        /// </summary>
        public bool PrintTransNumberOnChecksAndReceipts
        {
            get
            {
                // Opt 55
                return (OptionBits.CheckBit(55));
            }
        }

        /// <summary>
        /// Disable Price Data For Waste Check
        /// </summary>
        public bool DisablePriceDataForWasteCheck
        {
            get
            {
                // Opt 56
                return (OptionBits.CheckBit(56));
            }
        }

        /// <summary> Don't Print Due Amount/Change Due in Data Workstation Tender Jorunal
        /// </summary>
        public bool DontPrintChangePaymentDueinDW
        {
            get
            {
                // Opt 57
                return (OptionBits.CheckBit(57));
            }
        }

        /// <summary> Don't consolidate current round items to round 0
        /// </summary>
        public bool DoNotConsolidateCurrentRound
        {
            get
            {
                // Opt 58
                return (OptionBits.CheckBit(58));
            }
        }

        /// <summary> Print Event Details On Checks and Receipts After Check Header
        /// </summary>
        public bool PrintEventOnChecksAndReceiptsAfterHdr
        {
            get
            {
                // Opt 59
                return (OptionBits.CheckBit(59));
            }
        }

        /// <summary> Print Event Details On Checks and Receipts After Check Trailer
        /// </summary>
        public bool PrintEventOnChecksAndReceiptsAfterTrlr
        {
            get
            {
                // Opt 60
                return (OptionBits.CheckBit(60));
            }
        }

        /// <summary> Guest Count Differs
        /// </summary>
        public bool ShowAsteriskIndicator
        {
            get
            {
                // Opt 61
                return (OptionBits.CheckBit(61));
            }
        }

        #region static methods

        /// <summary>
        /// This method is used to determine from the args of a command property if the ris command references a record in this
        /// file.
        /// </summary>
        /// <param name="args">
        /// 	  The args field from a command property table entry. 
        /// This should contain the file mnemonic of our file if it references the raw file.
        /// </param>
        /// <returns>
        /// true if the info in the command property table references this record file otherwise false.
        /// </returns>
        /// <seealso cref="S:Elmetor.PosCore.DataStore.Record" />
        public static bool ReferencesFile(string args)
        {
            // Matching is exact after upper-casing, with no trimming. "format_parameter" matches,
            // but " FORMAT_PARAMETER" with a leading space does not. A null args throws before any
            // comparison. ToUpper uses the current culture.
            if(args.ToUpper() == "FORMAT_PARAMETER")
                return (true);
            else
                return false;
        }

        /// <summary>
        /// Always returns a record, never null. When no row exists for id, the keys and numbers
        /// keep their defaults and every option reads false from the 61-bit set.
        /// </summary>
        internal static DbRvcFormatParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcFormatParameter rec = new DbRvcFormatParameter();

            // id is matched against the row's HierStrucID, not its FmtParamID. One row is expected
            // per hierarchy node.
            FORMAT_PARAMETER raw_rec = ds.Find_FORMAT_PARAMETER_By_HierStrucID(id);

            if (raw_rec != null)
            {
                rec.FmtParamID = new DbKey.FmtParamID(raw_rec.FmtParamID);
                rec.HierStrucID = new DbKey.HierStrucID(raw_rec.HierStrucID);
                rec.LineFeedsBeforeOrder = raw_rec.LineFeedsBeforeOrder;
                rec.LinesFirst = raw_rec.LinesFirst;
                rec.LineFeedsBeforeFirst = raw_rec.LineFeedsBeforeFirst;
                rec.LinesOther = raw_rec.LinesOther;
                rec.LineFeedsBeforeOther = raw_rec.LineFeedsBeforeOther;
                rec.MinimumLines = raw_rec.MinimumLines;
                rec.InformationLines = raw_rec.InformationLines;
                // The stored value is wrapped in a new Bits, so the option getters read this set
                // rather than the field initializer.
                rec.OptionBits = new Bits(raw_rec.OptionBits);
                rec.ScreenSort = raw_rec.ScreenSort;
                rec.ReceiptSort = raw_rec.ReceiptSort;
                rec.CheckSort = raw_rec.CheckSort;
                rec.HelpSort = raw_rec.HelpSort;
                rec.InvoiceThreshold = raw_rec.InvoiceThreshold;
                rec.CustInfoThreshold = raw_rec.CustInfoThreshold;
            }

            return rec;
        }
        #endregion static methods

    }
}
