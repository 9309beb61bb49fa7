/*
 * Builds the print job for a guest check, customer receipt or journal image of one check by
 * appending lines, attributes and directives to the inherited mPrintJob. The constructor reads
 * GuestCheckPrintParameters and the tender media record into print flags. CreatePrintJob then
 * decides whether anything should print, picks printers, sorts and extends the detail, and
 * formats. The FormatData override runs Format (or the Quebec SRM wrapper around it), then splits
 * the output into pages, pads it and adds a cut. Format emits each section through PrintSection,
 * so CustomReceiptEventArgs can prepend, append, replace or suppress it. The check's PageNumber
 * and LineFind are shared state: formatting and pagination read and advance them, and the journal
 * path saves and restores them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using Elmetor.LES.EGateway;
using Elmetor.LES.MWS.Utils;
using Elmetor.Ops;
using Elmetor.PosCore;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common.Utility;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.Extensibility.Printing;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Text.Language;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Check-specific printer built on PrintDetail. One instance formats one check with the flags
    /// fixed in its constructor. Most methods append to the shared mPrintJob and mPrintStr buffers,
    /// so the order in which sections are called is the order in which lines appear on paper.
    /// </summary>
    public class PrintGuestCheck : PrintDetail
    {
        /// <summary>
        /// FormatWeight indexes this table: index 0 (pounds) gives two decimals, index 1
        /// (kilograms) gives three, and index 2 (ounces) gives one.
        /// </summary>
        internal static string[] WeightFormatStrings = { "##0.00", "##0.000", "##0.0" };

        /// <summary>
        /// Kept so later steps can read round-by-round, split, reprint and journal options after
        /// construction; the constructor may also write a default tender media into it.
        /// </summary>
        private GuestCheckPrintParameters mParameters;
        /// <summary>
        /// Decided once in the constructor. It chooses the receipt printer over the guest check
        /// printer, the receipt header descriptor, the receipt sort mode and the receipt branch of
        /// the print gate.
        /// </summary>
        private bool mIsCustReceipt;
        private bool mPrintCheckOnDemand;
        private bool mPrintSummaryTotals;
        /// <summary>
        /// True only for service-total tenders that request seat checks outside memo printing; it
        /// routes the detail section through FormatSeatDetail.
        /// </summary>
        private bool mPrintSeatCheck;
        /// <summary>
        /// A full seat check gives every seat its own header, summary and trailer, separated by a
        /// paper cut; otherwise seats share one header and trailer.
        /// </summary>
        private bool mPrintFullSeatCheck;
        private bool mModifiedCheck;
        private bool mPrintMemoCheck;
        private bool mPrintCustRcpt;
        private bool mPrintTrailer;
        private bool mPrintTrailerIncludedBlankLine;
        private bool mPrintHeaderIncludedBlankLine;
        private bool mDemoMode;
        private bool mIsForJournal;
        private bool mReprintMemoCheck;
        private bool mPrintKdsGuestCheck;
        internal bool QuebecSrmReprintCheck;
        /// <summary>
        /// Recomputed on each FormatSummaryTotals call. When true, summary amounts print as current
        /// minus previous totals instead of the current totals.
        /// </summary>
        private bool mDeltaTotals;

        /// <summary>
        /// Current and previous BaseTotals taken from the check at construction; delta printing
        /// subtracts mPrevious from mCurrent field by field.
        /// </summary>
        private BaseTotals mCurrent;
        private BaseTotals mPrevious;
        private Elmetor.PosCore.DataStore.DbRecords.GuestCheck mCheck;
        private Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia mDbTender;

        public OpsCustomReceiptEventArgs CustomReceiptEventArgs;
        /// <summary>
        /// Accumulates service charge amounts per tax label for the Belgian summary.
        /// FormatStandardDiscountServiceChargeWithTaxLabelTotals clears it, the auto service charge
        /// pass fills it, and the service charge pass adds to it and prints it.
        /// </summary>
        private Dictionary<string, decimal> ServiceChargeTaxInformation = new Dictionary<string, decimal>();

        /// <summary>
        /// Floor applied to every configured page size when deciding page breaks; a configured
        /// value of 10 is treated as 15.
        /// </summary>
        private const int MIN_LINES_PER_PAGE = 15;
        /// <summary>
        /// Not referenced by the methods in this class.
        /// </summary>
        private const int MIN_DETAIL_PER_PAGE = 5;
        /// <summary>
        /// Floor used by SetPageSizes for slip printers; a smaller configured page length is raised
        /// to this value.
        /// </summary>
        private const int MIN_SLIP_PRINTER_LINES_PER_PAGE = 20;   // Number of lines for a slip printer.
        /// <summary>
        /// Page lengths filled by SetPageSizes; zero or below disables page breaking for that kind
        /// of page in CheckForNewPage.
        /// </summary>
        protected int mPageOneMaximumLines;
        protected int mOtherPageMaximumLines;

        /// <summary>
        /// One shared default used when the caller supplies no tender media. The constructor's flag
        /// reads then see this record's default values, and every such instance refers to the same
        /// object.
        /// </summary>
        public static DbTenderMedia StaticEmptyDbTenderMedia = new DbTenderMedia();

        /// <summary>
        /// The journal format omits the currency symbol on totals; every other output keeps it.
        /// </summary>
        public override bool SkipCurrencySymbolInTotal
        {
            get
            {
                return mIsForJournal;
            }
        }

        /// <summary>
        /// Fixes all print flags from the parameters and the tender record. The order matters:
        /// mIsCustReceipt is settled before the trailer choice, which depends on it, and the tender
        /// record is defaulted before any of its flags are read.
        /// </summary>
        public PrintGuestCheck(GuestCheckPrintParameters parameters, PrintDefinitions defs)
            : base(defs, defs.LangId)
        {
            mCheck = mDefs.Check;
            mCurrent = mCheck.CurrentBaseTotals;
            mPrevious = mCheck.PreviousBaseTotals;
            mPrintMemoCheck = parameters.MemoCheckPrint;
            mReprintMemoCheck = parameters.MemoCheckReprint;
            mPrintKdsGuestCheck = parameters.PrintKdsGuestCheck;
            mParameters = parameters;
            CustomReceiptEventArgs = parameters.CustomReceiptEventArgs;
            // The default is written back into the caller's parameters object, so later readers of
            // parameters.DbTenderMediaDef also see a non-null record.
            if (parameters.DbTenderMediaDef == null)
            {
                parameters.DbTenderMediaDef = StaticEmptyDbTenderMedia;
            }
            mDbTender = parameters.DbTenderMediaDef;
            // A receipt by default only for a fast transaction paid in full and not at a table.
            // For example, a paid fast transaction with DiningTableNum 0 becomes a receipt; the
            // same check at table 4 stays a guest check.
            mIsCustReceipt = mCheck.PaidInFull && mCheck.FastTransactionIfPayInFull && !(mCheck.DiningTableNum > 0);
            // Precedence is forced guest check or waste first, then forced receipt, then journal
            // format. mIsForJournal is set only when neither force flag nor waste applies.
            if (parameters.ForceAsGuestCheck || mCheck.IsWasteActive)
            {
                mIsCustReceipt = false;
            }
            else if (parameters.ForceAsCustomeReceipt)
            {
                mIsCustReceipt = true;
            }
            else if (parameters.FormatForJournal)
            {
                mIsForJournal = true;
            }
            mPrintCheckOnDemand = mDbTender.PrintCheckOnDemand;
            // Autofire memo chits never print summary totals, whatever the tender says.
            mPrintSummaryTotals = mDbTender.PrintSumTtls && !mParameters.AutofireMemoChitPrint;
            mPrintCustRcpt = mDbTender.PrintCustRcpt;
            // Seat checks need a service-total tender and no memo check, plus either seat-check
            // option on the tender.
            mPrintSeatCheck = (mDbTender.TendMedType == TenderTypes.TmedSvcTtlType) && !mPrintMemoCheck && (mDbTender.PrintSeatChk || mDbTender.PrintFullSeatChk);
            mPrintFullSeatCheck = mPrintSeatCheck && mDbTender.PrintFullSeatChk;
            // Receipts use the fast-transaction trailer flag. Guest checks use the tender's
            // trailer flag unless this is an autofire memo chit.
            mPrintTrailer = (mIsCustReceipt ? mDbTender.TrailerForFastTrans : (mDbTender.PrintTrailer && !mParameters.AutofireMemoChitPrint));
            defs.SetAlternateCheckNumber(parameters, this);
            defs.PretendPrinterIsASlipPrinter = GuestCheckPrintParameters.PretendPrinterIsASlipPrinter;
            // Belgian layout is used only outside journal output, even when Belgian tax is
            // enabled.
            mDefs.BelgiumGuestCheck = (mDefs.TaxParameters.EnableBelgianTax && !mIsForJournal);
        }

        /// <summary>
        /// Used for an explicit print request. Forcing the on-demand and receipt flags makes the
        /// gate in CreatePrintJob pass for both kinds of check. Round-by-round printing leaves the
        /// summary and trailer flags as the tender set them; split checks take the trailer flag
        /// from the revenue center format. It must run before CreatePrintJob to have any effect.
        /// </summary>
        internal void ConfigureForForcedPrint()
        {
            mPrintCheckOnDemand = true;
            mPrintCustRcpt = true;
            if (!mParameters.RoundByRound)
            {
                mPrintSummaryTotals = true;
                mPrintTrailer = (mParameters.SplitCheckPrint ? mDefs.RvcParm.Format.PrintSplitChkTrailer : true);
            }
        }

        /// <summary>
        /// Makes the guest check branch of the print gate pass for a KDS device.
        /// </summary>
        internal void ForcePrintOnDemandForKDSDevice()
        {
            mPrintCheckOnDemand = true;
        }

        public int CashDrawerNumber
        {
            get { return mParameters.CashDrawerNumber; }
        }

        /// <summary>
        /// Convenience overload for callers that do not need the on-demand or receipt outputs.
        /// </summary>
        public void CreatePrintJob(out PrintJob job)
        {
            bool onDemandPrint;
            bool isCustReceipt;
            CreatePrintJob(out job, out onDemandPrint, out isCustReceipt);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "Called from the Java world")]
        public void GetCheckFormatHeader(out PrintJob job)
        {
            SetPrintAttributes();
            AddSecondaryLanguage();
            mPrintHeaderIncludedBlankLine = true;
            FormatStandardHeader();
            mPrintHeaderIncludedBlankLine = false;
            job = mPrintJob;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "Called from the Java world")]
        public void GetCheckFormatTrailer(out PrintJob job)
        {
            SetPrintAttributes();
            AddSecondaryLanguage();
            FormatStandardPreTrailer();
            mPrintTrailerIncludedBlankLine = true;
            FormatStandardCheckTrailer();
            mPrintTrailerIncludedBlankLine = false;
            job = mPrintJob;
        }

        [SuppressMessage("Microsoft.Design", "CA1407:AvoidOutParameters", Justification = "The number of methods with 'in-out' parameters is so small as to not be an issue.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "The number of methods with 'in-out' parameters is so small as to not be an issue.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "The number of methods with 'in-out' parameters is so small as to not be an issue.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", Justification = "The number of methods with 'in-out' parameters is so small as to not be an issue.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "Called from the Java world")]
        public void CreatePrintJob(out PrintJob job, out bool onDemand, out bool isCustReceipt)
        {
            // onDemand becomes true only on the receipt branch below; isCustReceipt reports the
            // constructor's decision.
            onDemand = false;
            isCustReceipt = mIsCustReceipt;
            int marker = StopWatch.GetInstance().DtlTimingStart("PrintGuestCheck.CreatePrintJob");
            // job stays null on every early return. In the test that follows, a receipt prints
            // when on-demand receipts are off and the tender prints receipts. A guest check prints
            // for round-by-round, on-demand, autofire memo or autofire fired printing. A reprint
            // always passes.
            job = null;

            // determine if we should print the guest check
            if (!((mIsCustReceipt ?
                // customer receipt printing/round by round printing specific code
                ((mDefs.RvcParm.General.OnDemandCustRcpt == false) && (mPrintCustRcpt)) :
                // guest check printing/round by round printing specific code
                mParameters.RoundByRound
                ||  mPrintCheckOnDemand
                ||  mParameters.AutofireMemoChitPrint
                ||  mParameters.AutofireCheckFiredPrint)) 
                && !mParameters.Reprint)
            {
                // On Demand Guest Check/Cust Rcpt situations

                // In Europe guest checks can be printed on demand and the user gets a copy of the guest check
                // with the payment. This occurs if OnDemandCustRcpt or ForcePrintCustRcpt is checked.

                // OnDemandCustRcpt - when on demand customer receipts are printed the user does not get a copy of the guest check.
                // ForcePrintCustRcpt - When this parameter is set on tender media the cashier gets the on demand printing of the guest
                // check with the payment.

                if (mIsCustReceipt && (mDefs.RvcParm.General.OnDemandCustRcpt || mDefs.RvcParm.Confirm.ForcePrintCustRcpt))
                {
                    // Printing goes ahead as an on-demand receipt: the gate failed, but the
                    // revenue center asks for on-demand or forced receipt printing.
                    onDemand = true;
                }
                else
                {
                    // Nothing should print; job is still null and no timing stop is recorded.
                    return;
                }
            }

            // The KDS guest check path continues even when no printer is found.
            if (!GetPrinters() && !mPrintKdsGuestCheck)
            {
                return;
            }

            // Clears journal mode in case this instance formatted a journal image earlier.
            mIsJournalPrint = false;
            SetPrintAttributes();
            AddSecondaryLanguage();
            // When only appending round-by-round lines, the detail is not re-sorted or extended
            // here.
            if (!mParameters.AppendingRoundByRoundLinesOnly)
            {
                SortCheckDetail(0);
                // An empty detail list stops printing unless totals, trailer, SRM or transfer
                // lines still require a check.
                if ((mSortedList.Count <= 0)  && !  NeedToPrintWithNoDetail())
                {
                    return;
                }

                // The device type tells the extender which configuration applies to the sorted
                // lines before they are formatted.
                DeviceType deviceType = (mIsCustReceipt ? DeviceType.CustomerReceipt : DeviceType.GuestCheck);
                DetailFormatExtender customExtender = new DetailFormatExtender(mDefs.RvcDesc, mDefs.RvcConfig, mDefs.DS, mDefs.ExtensibilityModifyDetailData, mDefs.LangId, false);
                customExtender.ExpandOrExtend(mSortedList, deviceType);
            }
            FormatForPrimaryAndBackupPrinters(out job);

            StopWatch.GetInstance().DtlTimingStop(marker, "PrintGuestCheck.CreatePrintJob");
        }

        /// <summary>
        /// Runs the formatting pass and then post-processes the job: pagination must see the
        /// finished line list, padding must follow pagination, and the final cut comes last.
        /// </summary>
        protected override void FormatData()
        {
            // The Quebec SRM wrapper applies to non-waste checks when the property enables it; it
            // calls Format itself.
            if ((! mCheck.IsWasteActive) && mDefs.PropertyParameter.General.EnableQuebecSRM)
            {
                FormatQuebecSRM();
            }
            else
            {
                Format();
            }
            SplitCheckIntoPages();
            PadPageToMinimumSize();
            AddFullCut();

            // On a slip printer LineFind is kept so the next round can append at the same line
            // (see AppendingToAPreviousSlip). Every other printer starts the next print at line
            // zero.
            if (!mSlipPrinter)
            {
                mCheck.LineFind = 0;
            }
        }

        /// <summary>
        /// Journal image without a hold-and-fire filter.
        /// </summary>
        public void CreateJournalPrintJob(out PrintJob job)
        {

            CreateJournalPrintJob(out job, null);
        }
        /// <summary>
        /// Builds a format-only image for the journal. An optional list of detail links narrows the
        /// sorted lines to held-and-fired items. The check's page and line counters are restored
        /// afterward, so printed-check pagination is undisturbed.
        /// </summary>
        public void CreateJournalPrintJob(out PrintJob job, List<int> holdNfireDetailLinks)
        {
            int marker = StopWatch.GetInstance().DtlTimingStart("PrintGuestCheck.CreatePrintJob");
            job = null;
            mIsJournalPrint = true;
            // Marks the shared parameters as format-only; LogDetails reports this mode when no
            // roll or slip printer is set.
            mParameters.FormatOnly = true;
            SetPrintAttributes();

            SortCheckDetail(0);

            if (mSortedList.Count <= 0)
            {
                return;
            }

            // With a non-empty link list, only menu item lines whose DetailLink is listed are
            // kept. Non-item lines are dropped.
            if (holdNfireDetailLinks != null && holdNfireDetailLinks.Count > 0)
            {
                List<SortedDetailBase> conDetail = new List<SortedDetailBase>();
                foreach (SortedDetailBase eachDetail in mSortedList)
                {
                    MiSortedDetail miDetail = eachDetail as MiSortedDetail;
                    if (miDetail != null)
                    {
                        if (holdNfireDetailLinks.Contains(miDetail.MenuItem.DetailLink))
                        {
                            conDetail.Add(eachDetail);
                        }
                        else if (miDetail.MenuItem.IsComboMealParent)
                        {
                            // there can be combo detail lines that are held back but not the item itself so check that too
                            var comboDetail = miDetail.ComboSides.Where(side => holdNfireDetailLinks.Contains(side.MenuItem.DetailLink));

                            foreach (MiSortedDetail comboDetailMi in comboDetail)
                            {
                                conDetail.Add(comboDetailMi);
                            }
                        }
                    }
                }

                mSortedList = conDetail;
            }

            DeviceType deviceType = mIsCustReceipt ? DeviceType.GuestCheck : DeviceType.CustomerReceipt;
            DetailFormatExtender customExtender 
                = new Elmetor.PosCore.Printing.DetailFormatExtender(mDefs.RvcDesc, 
                                                                   mDefs.RvcConfig, 
                                                                   mDefs.DS, 
                                                                   mDefs.ExtensibilityModifyDetailData,
                                                                   mDefs.LangId, false);
            customExtender.ExpandOrExtend(mSortedList, deviceType);


            // Format advances PageNumber through SetStartingPageNumber and resets LineFind through
            // FormatInitialBlankLines. Saving both here and restoring them after Format keeps the
            // journal pass from changing where the next printed round starts.
            int mSavedPageRemember = mCheck.PageNumber;
            int mLineFindRemember = mCheck.LineFind;
            Format();
            mCheck.PageNumber = mSavedPageRemember;
            mCheck.LineFind = mLineFindRemember;
            job = mPrintJob;

            StopWatch.GetInstance().DtlTimingStop(marker, "PrintGuestCheck.CreatePrintJob");
        }

        public bool IsCustomerReceipt()
        {
            return mIsCustReceipt;
        }

        /// <summary>
        /// Clears any earlier printer list, reads the primary printer (receipt or guest check
        /// printer of the workstation) and the backup printer, and lets AddPrinters decide whether
        /// CreatePrintJob continues.
        /// </summary>
        private bool GetPrinters()
        {
            mPrintJob.Printers.Clear();
            DataStore.DbRecords.DbPrinter primaryPrinter = mDefs.DS.ReadPrinterByID(mIsCustReceipt ? mPrintJob.Workstation.Printers.ReceiptPrinterId() : mPrintJob.Workstation.Printers.GuestCheckPrinterId());
            DataStore.DbRecords.DbPrinter backupPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.BackupPrinterId());
            return AddPrinters(primaryPrinter, backupPrinter);
        }

        private bool AppendingToAPreviousSlip
        {
            get
            {
                return ((mSlipPrinter)
                     && (mParameters.RoundByRound)
                     && (mCheck.PageNumber >= 1)
                     && (mCheck.LineFind >= 1));
            }
        }

        /// <summary>
        /// Emits the check sections in paper order. Page sizes, the starting page and the leading
        /// blank lines are set first, because the header and pagination logic read them.
        /// </summary>
        private void Format()
        {
            if (LogUtils.ShouldLog(ELogLevel.ELOG_LEVEL_DEBUG, EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER))
            {
                LogUtils.LogAlways("Slip Printer = " + mSlipPrinter
                            + "; Round By Round = " + mParameters.RoundByRound
                            + "; Page Number = " + mCheck.PageNumber
                            + "; Line Number = " + mCheck.LineFind
                            + "; Appending = " + AppendingToAPreviousSlip,
                           EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
            }

            // PrintSection reads actions from these arguments, so a default instance is created
            // when the caller supplied none.
            if (CustomReceiptEventArgs == null)
            {
                CustomReceiptEventArgs = new OpsCustomReceiptEventArgs();
            }

            // Captured before SetStartingPageNumber and FormatInitialBlankLines change PageNumber
            // and LineFind, because both feed the appending test.
            bool appendingToSlip = AppendingToAPreviousSlip;
            SetPageSizes();
            SetStartingPageNumber();
            FormatInitialBlankLines();
            AddBackupPrinterLines();
            LogDetails(appendingToSlip);

            // A slip continuation and the journal image both skip the standard header and
            // sub-header.
            if (!appendingToSlip && !mIsForJournal)
            {
                PrintSection(FormatStandardHeader,    CustomReceiptEventArgs.HeaderAction,    CustomReceiptEventArgs.CustomHeader);
                PrintSection(FormatStandardSubHeader, CustomReceiptEventArgs.SubHeaderAction, CustomReceiptEventArgs.CustomSubHeader);
                PrintSection(FormatTeamInfo, CustomReceiptEventArgs.TeamHeaderAction, CustomReceiptEventArgs.TeamHeaderAction);
            }

            // The journal header only contains the team information.
            if (mIsForJournal && mDefs.PropertyParameter.Report.SaveFinalReceipt)
            {
                // The journal header holds only the team information, and only when the property
                // saves final receipts.
                PrintSection(FormatTeamInfo, CustomReceiptEventArgs.TeamHeaderAction, CustomReceiptEventArgs.TeamHeaderAction);
            }

            PrintCheckAddedSplitTransferredLines();

            // Append-only rounds stop after the transfer and split lines; no detail, totals or
            // trailer are produced.
            if (!mParameters.AppendingRoundByRoundLinesOnly)
            {
                PrintSection(FormatStandardCheckDetail, CustomReceiptEventArgs.DetailAction,    CustomReceiptEventArgs.CustomDetail);

                // A full seat check has already printed per-seat summaries and trailers inside
                // FormatSeatDetail, so they are not repeated for the whole check.
                if (!mPrintFullSeatCheck)
                {
                    // Belgian checks print tender lines before the summary unless TmedAfterSummary
                    // moves them after it, then the tax-label lines for discounts and service
                    // charges.
                    if(mDefs.BelgiumGuestCheck)
                    {
                        if(!mDefs.RvcParm.Format.TmedAfterSummary){
                            PrintTenderDetail();
                            AddBlankLines(1);
                        }
                        FormatStandardDiscountServiceChargeWithTaxLabelTotals();

                    }
                    PrintSection(FormatStandardSummaryTotals, CustomReceiptEventArgs.SummaryTotalsAction, CustomReceiptEventArgs.CustomSummaryTotals);
                    // The journal image has no pre-trailer or trailer.
                    if (!mIsForJournal)
                    {
                        PrintSection(FormatStandardPreTrailer,    CustomReceiptEventArgs.PreTrailerAction, CustomReceiptEventArgs.CustomPreTrailer);
                        PrintSection(FormatStandardCheckTrailer,  CustomReceiptEventArgs.TrailerAction,    CustomReceiptEventArgs.CustomTrailer);
                    }
                }
            }
        }

        /// <summary>
        /// Transaction number goes on the left and workstation number on the right. Either one is
        /// an empty string when its option is off.
        /// </summary>
        internal void AddWorkstationAndTransactionLine()
        {
            string printStationText = string.Empty;
            string transactionNumberText = string.Empty;
            if (mDefs.RvcParm.Format.PrintWSOnChecksAndReceipts)
            {
                printStationText = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.WORKSTN_NUMBER), mDefs.Workstation.ObjectNumber.ToString());
            }
            if (mDefs.RvcParm.Format.PrintTransNumberOnChecksAndReceipts)
            {
                transactionNumberText = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.TRANS_NUMBER), mDefs.Check.WorkstationDef.NextTransNumber);
            }
            AddLineLeftAndRightJustified(transactionNumberText, printStationText, false);
        }

        /// <summary>
        /// Re-sorts the detail for each open seat and prints that seat's lines and summary using
        /// totals recalculated for that seat. A seat with no lines is skipped and not counted. The
        /// whole check's totals are recalculated at the end, so later sections see check-level
        /// amounts.
        /// </summary>
        private void FormatSeatDetail()
        {
            int counter = 0;
            foreach (int seat in mCheck.GetOpenSeats())
            {
                SortCheckDetail(seat, true);
                if (mSortedList.Count > 0)
                {
                    // The cut and fresh header come before every printed seat except the first, so
                    // each seat ends on its own slip.
                    if (mPrintFullSeatCheck && (counter >= 1))
                    {
                        CutPaperAndPrintHeaderForNextSeat();
                    }
                    counter++;
                    PrintSeatHeader(seat);
                    mCheck.CalculateTotals(mDefs.CurrencyParameters, mDefs.TaxParameters, seat);
                    PrintSection(FormatCheckDetail, CustomReceiptEventArgs.DetailAction, CustomReceiptEventArgs.CustomDetail);

                    if(mDefs.BelgiumGuestCheck)
                    {
                        if(!mDefs.RvcParm.Format.TmedAfterSummary){
                            PrintTenderDetail();
                            AddBlankLines(1);
                        }
                        FormatStandardDiscountServiceChargeWithTaxLabelTotals();
                    }
                    PrintSection(FormatStandardSummaryTotals, CustomReceiptEventArgs.SummaryTotalsAction, CustomReceiptEventArgs.CustomSummaryTotals);

                    if (mPrintFullSeatCheck)
                    {
                        PrintSection(FormatStandardPreTrailer, CustomReceiptEventArgs.PreTrailerAction, CustomReceiptEventArgs.CustomPreTrailer);
                        PrintSection(FormatStandardCheckTrailer, CustomReceiptEventArgs.TrailerAction, CustomReceiptEventArgs.CustomTrailer);
                    }
                    else
                    {
                        // In a combined seat check a blank line separates one seat's summary from
                        // the next seat header.
                        AddBlankLines(1);
                    }
                }
            }

            if (!mPrintFullSeatCheck)
            {
                // The complete-check banner is printed after the seats only when at least one seat
                // printed; Format then adds the whole check's summary below it.
                PrintAllSeatsHeader(counter);
            }

            // Reset the entire check for the rest of the reports.
            mCheck.CalculateTotals(mDefs.CurrencyParameters, mDefs.TaxParameters);
        }

        /// <summary>
        /// Starts a new physical check for the next seat. Page and line counters restart at zero
        /// and the configured first-page line feeds come before the header.
        /// </summary>
        private void CutPaperAndPrintHeaderForNextSeat()
        {
            AddFullCut();
            mCheck.LineFind = 0;
            mCheck.PageNumber = 0;
            AddBlankLines((int)mDefs.RvcParm.Format.LineFeedsBeforeFirst);
            PrintSection(FormatStandardHeader, CustomReceiptEventArgs.HeaderAction, CustomReceiptEventArgs.CustomHeader);
            PrintSection(FormatStandardSubHeader, CustomReceiptEventArgs.SubHeaderAction, CustomReceiptEventArgs.CustomSubHeader);
        }

        /// <summary>
        /// Three lines plus a blank line, all suppressed when the revenue center hides seat
        /// headers.
        /// </summary>
        private void PrintSeatHeader(int seat)
        {
            if (!mDefs.RvcParm.Format.DoNotPrintSeatHeaders)
            {
                AddAsteriskLine();
                AddCenteredLine(StringUtils.SafeStringFormat("{0} {1}", GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.SEAT), seat));
                AddAsteriskLine();
                AddBlankLines(1);
            }
        }

        /// <summary>
        /// Builds a comma list of the memo check's seat filter with invariant digits; seats {1, 3}
        /// print as "1,3" after the seat label.
        /// </summary>
        private void PrintMultiSeatHeader(int[] seats)
        {
            if (!mDefs.RvcParm.Format.DoNotPrintSeatHeaders)
            {
                AddAsteriskLine();
                StringBuilder multiSeat = new StringBuilder();
                foreach (int seat in seats)
                {
                    multiSeat.AppendFormat(CultureInfo.InvariantCulture, "{0},", seat);
                }

                string seatFilterDescriptor = multiSeat.ToString().TrimEnd(',');
                AddCenteredLine(StringUtils.SafeStringFormat("{0} {1}", GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.SEAT), seatFilterDescriptor));
                AddAsteriskLine();
                AddBlankLines(1);
            }
        }

        /// <summary>
        /// Printed only when at least one seat was printed.
        /// </summary>
        private void PrintAllSeatsHeader(int numSeats)
        {
            if (!mDefs.RvcParm.Format.DoNotPrintSeatHeaders && (numSeats >= 1))
            {
                AddAsteriskLine();
                AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.COMPLETE_CHECK_DETAILS));
                AddAsteriskLine();
            }
        }

        /// <summary>
        /// Initializes SRM data, which can set QuebecSrmReprintCheck through the ref argument, and
        /// takes the print time from it. When SRM is configured and enabled it wraps Format in a
        /// non-fiscal or fiscal frame; otherwise it simply formats. SRM state is reset afterward,
        /// and the check records whether it printed with SRM disabled.
        /// </summary>
        private void FormatQuebecSRM()
        {
            QuebecSRM quebecSrm = new QuebecSRM(mDefs, mDbTender.QuebecSrmDuplicata);
            mPrintJob.NewQuebecSrmExtensibilityDetail = quebecSrm.InitSRMData(ref QuebecSrmReprintCheck);
            mDefs.TimeUtc = quebecSrm.GetPrintTimeUTC();

            if (mPrintJob.QuebecSrmConfiguredAndEnabled)
            {
                // A closing blank check is formatted as non-fiscal. Its header is inserted at the
                // front of the finished data, its footer appended, and the job is flagged so these
                // are not added again.
                if (quebecSrm.ClosingBlankCheck())
                {
                    mPrintJob.QuebecFiscalDocument = false;
                    Format();
                    mPrintJob.PrintData.Insert(0, new PrintJobDataLine(QuebecSRM.GetNonFiscalHeader()));
                    mPrintJob.PrintData += new PrintJobDataLine(QuebecSRM.GetNonFiscalFooter());
                    mPrintJob.NonFiscalHeaderAndTrailerAlreadyAdded = true;
                }
                else
                {
                    // Fiscal document: the fiscal header is written before the check body, and the
                    // footer and closing string after it. The debug limit replaces both with
                    // padding.
                    mPrintJob.QuebecFiscalDocument = true;
                    mPrintJob.SupervisedJobEndTimeUtc = DateTime.MinValue;
                    if (!mDefs.QuebecSrmDebugLimitOutput)
                    {
                        AddLine(quebecSrm.GetFiscalHeader());
                    }
                    DumpQuebecSRMData(quebecSrm);
                    Format();
                    if (mDefs.QuebecSrmDebugLimitOutput)
                    {
                        AddBlankLines(3);
                    }
                    else
                    {
                        AddLine(quebecSrm.GetFiscalFooter());
                        AddLine(quebecSrm.GetQuebecSRMClosingString());
                    }
                }
            }
            else
            {
                Format();
            }

            quebecSrm.ResetValues();
            mCheck.PrintedWithSrmDisabled = !mPrintJob.QuebecSrmConfiguredAndEnabled;
        }

        /// <summary>
        /// Adds the certification test name when certification is set and a name exists, then the
        /// SRM debug text block when debug mode is on.
        /// </summary>
        private void DumpQuebecSRMData(QuebecSRM quebecSRM)
        {
            if ((mDefs.QuebecSrmCertification > 0) && (!String.IsNullOrEmpty(mDefs.QuebecSrmTestName)))
            {
                AddCenteredLine(mDefs.QuebecSrmTestName);
            }
            if (mDefs.QuebecSrmDebugMode)
            {
                AddBlankLines(1);
                PosPrinterData printerData = new PosPrinterData(PosPrinterData.TextAttribute.Normal, PosPrinterData.TextAlignment.Left,  PosPrinterData.TextSize.Normal);
                printerData.TextList = quebecSRM.GetDebugData();
                AddDataObject(printerData);
                AddBlankLines(1);
            }
        }

        // signature is the same as the normal methods on this class
        private delegate void StandardMethod();

        /// <summary>
        /// Combines a standard section with custom data. Prepend puts the custom data before the
        /// standard lines. Append puts it after them. Replace prints only the custom data,
        /// DoNotPrint prints nothing, and any other value prints only the standard lines.
        /// </summary>
        private void PrintSection(StandardMethod standardMethod, CustomPrintType customType, object customData)
        {
            bool standard = customType != CustomPrintType.DoNotPrint && customType != CustomPrintType.Replace;
            bool append = customType == CustomPrintType.Append || customType == CustomPrintType.Replace;

            if (customType == CustomPrintType.Prepend)
            {
                AddDataObject(customData);
            }
            if (standard)
            {
                standardMethod();
            }
            if (append)
            {
                AddDataObject(customData);
            }
        }

        /// <summary>
        /// With SRM debug output limited, the header is omitted entirely. The check information
        /// block prints before the descriptors when configured.
        /// </summary>
        private void FormatStandardHeader()
        {
            if (mDefs.QuebecSrmDebugLimitOutput)
            {
                return;
            }
            if (mCheck.RvcParmDef.Format.PrintInfoBeforeHdr)
            {
                FormatCheckInfo(mCheck.Detail, true);
            }
            FormatHeaderDescriptorLines();
        }

        /// <summary>
        /// Sub-header order: employee and count line, optional event, separator, check
        /// identification, optional open time, special status lines, separator, closed-check edit,
        /// order type, optional check information.
        /// </summary>
        private void FormatStandardSubHeader()
        {
            FormatEmployeeNameAndPrintCountOrPageNumber();
            if (mCheck.RvcParmDef.Format.PrintEventOnChecksAndReceiptsAfterHdr)
            {
                FormatEventDescriptor();
            }
            AddSeparatorLine();
            FormatCheckIdentification();
            if (PrintCheckOpenTime())
            {
                AddCenteredLineSW(mFormatter.DateAndTimeUtc(mCheck.CheckOpenTime, false));
            }
            FormatSpecialLines();
            AddSeparatorLine();
            AddClosedCheckEdit();
            AddOrderTypeLine();
            if (mCheck.RvcParmDef.Format.PrintInfoAfterHdr)
            {
                FormatCheckInfo(mCheck.Detail, true);
            }
        }

        private void FormatTeamInfo()
        {
            if (mCheck.RvcParmDef.Format.PrintTeamInfo)
            {
                AddTeamInfo();
            }
        }

        /// <summary>
        /// Team details print only when the check has a team and team information.
        /// </summary>
        private void AddTeamInfo()
        {
            if (mDefs.Check.CheckTeam != null && mCheck.TeamInformation != null)
            {
                AddTeamInfoCommon(mCheck.TeamInformation);
            }
        }

        /// <summary>
        /// An empty list prints nothing. Otherwise a heading is followed by one line per member,
        /// using the employee record read by ID, and a separator.
        /// </summary>
        private void AddTeamInfoCommon(List<DbTeamMemberDef> teamMemberList)
        {
            DbEmployee employee = new DbEmployee();
            if (teamMemberList.Count != 0)
            {
                AddBlankLines(1);
                AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.TEAM_MEMBERS_HEADER).ToUpper());
                AddBlankLines(1);

                foreach (DbTeamMemberDef teamMember in teamMemberList)
                {
                    employee = mDefs.DS.ReadEmployeeByID(new Elmetor.PosCore.DataStore.DbRecords.DbKey.EmployeeID(teamMember.EmployeeID));                  
                    AddLine(employee.FullName);
                }

                AddSeparatorLine();
            }
        }

        /// <summary>
        /// Status banners in fixed order: SRM reprint, modified, reprint or memo, autofire, demo
        /// mode, reopened.
        /// </summary>
        private void FormatSpecialLines()
        {
            if (QuebecSrmReprintCheck)
            {
                AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.REPRINT).ToUpper());
            }
            if (mModifiedCheck)
            {
                AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.MODIFIED_CHECK).ToUpper());
            }
            AddReprintOrMemoCheckLine();
            AddAutofireLine();
            AddDemoModeLine();
            AddReopenedCheckLine();
        }

        /// <summary>
        /// A memo check always gets a memo banner, using the reprint variant only when it is a memo
        /// reprint and reprint messages are on. Other checks show a reprint count only for a
        /// reprint of a check printed before.
        /// </summary>
        private void AddReprintOrMemoCheckLine()
        {
            if (mPrintMemoCheck)// Memo format overrides reprint format
            {
                if (mReprintMemoCheck && mDefs.RvcParm.Format.GcPrntReprintMsg)
                {
                    AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.MEMO_CHECK_REPRINT).ToUpper()); //Reprint Memo Check
                }
                else
                {
                    AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.MEMO_CHECK).ToUpper()); //Memo Check
                }
            }
            else if (mDefs.RvcParm.Format.GcPrntReprintMsg && mParameters.Reprint && (mCheck.PrintCount > 0))
            {
                AddCenteredLine(String.Format(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.REPRINT_COUNT).ToUpper(), mCheck.PrintCount));
            }
        }

        private void AddDemoModeLine()
        {
            if (mDemoMode)
            {
                AddCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.DEMO_MODE);
            }
        }

		/// <summary>
		/// For a check whose totals are not posted, prints an offline banner when autofire was
		/// missed, or an autofire banner otherwise, followed by the time to fire.
		/// </summary>
		private void AddAutofireLine()
        {
            if (mCheck.DoNotPostTtl)
            {
                if (mCheck.AutofireMissed)
                {
                    AddCenteredLine(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.OFFLINE).ToUpper());
                }
                else
                {
                    AddCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.AUTOFIRE);
                }
                AddPossiblyLongHeaderLine(mFormatter.NameAndDateTime(Elmetor.Ops.PosCoreText.EPrintingIds.TIME_TO_FIRE, mCheck.TimeToFire).ToUpper());
            }
        }

        /// <summary>
        /// Needs both the reopened flag and a non-zero source check number; a voided closed check
        /// uses the void variant of the text.
        /// </summary>
        private void AddReopenedCheckLine()
        {
            if (mCheck.TF_REOPENED_CHECK && mCheck.ReopenedFromCheckNum != 0)
            {
                string reopenedLine = null;
                if (mCheck.ClosedCheckVoid)
                {
                    reopenedLine = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.VOID_CHECK_REOPENED_CHECK_NUMBER).ToUpper(), GetPrintingText(PosCoreText.EPrintingIds.BY), mCheck.ReopenedFromCheckNum);
                }
                else
                {
                    reopenedLine = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.CHECK_REOPENED_CHECK_NUMBER).ToUpper(), GetPrintingText(PosCoreText.EPrintingIds.BY), mCheck.ReopenedFromCheckNum);
                }
                AddPossiblyLongHeaderLine(reopenedLine);
            }
        }

        /// <summary>
        /// Centers the text when it fits the print width, otherwise wraps it through AddLongWord.
        /// </summary>
        private void AddPossiblyLongHeaderLine(string s)
        {
            if (mPrintStr.RoomForRightJustifiedData(s, mPrintWidth))
            {
                AddCenteredLine(s);
            }
            else
            {
                AddLongWord(s, 1, mPrintWidth, false);
            }
        }

        /// <summary>
        /// Chooses the header descriptors with this precedence: training, then customer receipt,
        /// then missed autofire, then the waste header for waste checks or the normal check header.
        /// </summary>
        private void FormatHeaderDescriptorLines()
        {
            Descriptors description = null;
           
            description = mCheck.IsWasteActive ? mDefs.RvcDesc.WasteHeader : mDefs.RvcDesc.CheckHeader;

            if (mCheck.Training)
            {
                description = mDefs.RvcDesc.TrainingHeader;
            }
            else if (mIsCustReceipt)
            {
                description = mDefs.RvcDesc.CustomerReceiptHeader;
            }
            else if (mCheck.AutofireMissed)
            {
                description = mDefs.RvcDesc.AutofireCheckOfflineHeader;
            }
            FormatDescriptors(description, mPrintHeaderIncludedBlankLine);
            if (!mCheck.RvcParmDef.Format.NoGcBlankLines)
            {
                AddBlankLines(1);
            }

            // Waste checks get an extra waste heading line after the descriptors.
            if (mCheck.IsWasteActive)
            {
                FormatDescriptorLine(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EPrintingIds.WASTE_HEADING, mLangData.LangId));
            }
        }

        /// <summary>
        /// Employee on the left and a number on the right. The number is the page number from page
        /// 2 on, otherwise the print count. For example, page 3 prints the page text for 3, while
        /// page 1 with print count 2 prints "2". A zero number, or a memo check, leaves the right
        /// side empty.
        /// </summary>
        private void FormatEmployeeNameAndPrintCountOrPageNumber()
        {
            mPrintStr.Clear();
            mPrintStr.Add(mFormatter.EmplNumCheckName(mCheck.CheckEmployee));
            int number = (mCheck.PageNumber > 1 ? mCheck.PageNumber : mCheck.PrintCount);
            
            if (number == 0)
            {
                mPrintStr.Pad(mPrintWidth);
            }
            else if (!mPrintMemoCheck)
            {
                string numberString;
                if (mCheck.PageNumber > 1)
                {
                    numberString = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.PAGE),
                                                                 mCheck.PageNumber);
                }
                else
                {
                    numberString = number.ToString();
                }
                // When the number does not fit beside the employee text, the employee line is
                // flushed first and the number goes right-justified on a line of its own.
                if (! mPrintStr.RoomForRightJustifiedData(numberString, mPrintWidth))
                {
                    AddPaddedLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                }
                mPrintStr.AddRight(numberString, mPrintWidth);
            }
            AddLine(mPrintStr, mPrintAttribute);

            if (mDefs.RvcParm.Format.PrintWSOnChecksAndReceipts || mDefs.RvcParm.Format.PrintTransNumberOnChecksAndReceipts)
            {
                AddWorkstationAndTransactionLine();
            }

            mPrintStr.Clear();
        }

        /// <summary>
        /// Looks up the event detail and definition. The event code text before the first '|'
        /// becomes a prefix: code "12|x" with name "Banquet" prints "12 - Banquet". A code starting
        /// with '|' or without '|' gets no prefix.
        /// </summary>
        private void FormatEventDescriptor()
        {
            if (mCheck.EventDefDtlID > 0)
            {
                string numberStr = string.Empty;
                string eventText = string.Empty;
                DbGroupEventDefDtl eventDefDtlRec = mDefs.DS.ReadGroupEventDefDtlByID(new GroupEventDefDtlID(mCheck.EventDefDtlID));
                if (eventDefDtlRec != null)
                {
                    DbGroupEventDef eventDefInfo = mDefs.DS.ReadGroupEventDefByID(eventDefDtlRec.GroupEventDefID);
                    if (eventDefInfo != null)
                    {
                        eventText = eventDefInfo.Name.GetText(mLangData.LangId);
                        int index = eventDefInfo.EventCode.IndexOf('|');
                        if (index > 0)
                        {
                            numberStr = eventDefInfo.EventCode.Substring(0, index);
                        }
                        AddBlankLines(1);
                        FormatDescriptorLine((StringUtils.IsBlank(numberStr) ? string.Empty : numberStr + " - ") + eventText);
                    }
                }
            }
        }

        /// <summary>
        /// Seat checks format per seat; every other check formats the sorted detail once.
        /// </summary>
        private void FormatStandardCheckDetail()
        {
            if (mPrintSeatCheck)
            {
                FormatSeatDetail();
            }
            else
            {
                FormatCheckDetail();
            }
        }

        private void FormatCheckDetail()
        {
            // On a roll printer from page 2 on, round-by-round printing with previous balance
            // enabled starts with the forwarded total when it is non-zero.
            if ((mRollPrinter) && (mParameters.RoundByRound) && (mDefs.RvcParm.Format.PrintPrevBal) && (mCheck.PageNumber > 1))
            {
                AddNameAndTotalIfNotZero(Elmetor.Ops.PosCoreText.EPrintingIds.TOTAL_FORWARDED, mCheck.PreviousBalance);
            }

            FormatForJournal = mParameters.FormatForJournal;

            // The price width is computed before column positions, because
            // SetColumnPositionsForPricesAndTaxLabels derives the name end column from it.
            mMaxPriceWidth = GetMaximumPriceWidth();
            if (mPrintMemoCheck)
            {
                PrintMultiSeatHeader(mCheck.Detail.SeatFilter.ToArray());
            }

            SetColumnPositionsForPricesAndTaxLabels();
            foreach (SortedDetailBase line in mSortedList)
            {
                // Tender lines are held back here when TmedAfterSummary is set;
                // FormatStandardSummaryTotals prints them after the summary.
                if(!(mDefs.RvcParm.Format.TmedAfterSummary && (line is TenderSortedDetail))){
                    FormatCheckDetailLine(line);
                }
            }

            AddBlankLines(1);
        }

        /// <summary>
        /// Builds an ordered list of summary kinds and hands it to FormatSummaryTotals. The list
        /// depends on Belgian layout, itemizer printing and the tax mode; inclusive tax totals go
        /// before or after according to the revenue center setting.
        /// </summary>
        private void FormatStandardSummaryTotals()
        {
            // Summary totals print when the tender asks for them, and always in journal output.
            if (!mPrintSummaryTotals && !mIsForJournal)
            {
                return;
            }

            List<ESummaryType> list = new List<ESummaryType>();
            if(mDefs.BelgiumGuestCheck)
            {
                // Belgian order: subtotal, payment, blank line, then the tax label summary.
                list.Add(ESummaryType.SUBTOTAL);
                list.Add(ESummaryType.PAYMENT_TOTAL);
                list.Add(ESummaryType.BLANK_LINE);
                list.Add(ESummaryType.TAX_LABEL_SUMMARY);
            }
            else
            {
                if (mDefs.RvcParm.Tax.PrintInclusiveTaxTotalsBeforeSummary && ! mIsForJournal)
                {
                    AddInclusiveTaxTotals(list);
                }

                // Sales itemizers replace the subtotal line, and the discount total is listed
                // separately.
                if (mDbTender.PrintSlsItmzrs && ! mIsForJournal)
                {
                    list.Add(ESummaryType.SALES_ITEMIZERS);
                    list.Add(ESummaryType.DISCOUNT_TOTAL);
                }
                else
                {
                    list.Add(ESummaryType.SUBTOTAL);
                }

                list.Add(ESummaryType.SVC_CHG_TOTAL);
                list.Add(ESummaryType.AUTO_SVC_CHG_TOTAL);

                // Add-on tax prints as per-rate lines when itemizers are enabled, else as one
                // total; inclusive-only setups add no tax line here.
                if (mDefs.TaxParameters.TaxOpAddOn)
                {
                    if (mDefs.TaxParameters.PrintTaxItemizers && ! mIsForJournal)
                    {
                        list.Add(ESummaryType.TAX_RATE_TOTALS);
                    }
                    else
                    {
                        list.Add(ESummaryType.TAX_TOTAL);
                    }
                }

                list.Add(ESummaryType.PAYMENT_TOTAL);
            }

            // The alternate position for inclusive tax totals is after the payment total; journal
            // output never includes them.
            if (!mDefs.RvcParm.Tax.PrintInclusiveTaxTotalsBeforeSummary && !mIsForJournal)
            {
                AddInclusiveTaxTotals(list);
            }

            FormatSummaryTotals(list);
            if(mDefs.RvcParm.Format.TmedAfterSummary){
                PrintTenderDetail();
            }
        }

		/// <summary>
		/// Inclusive totals only when the tender asks for them. VAT adds per-rate lines (net or
		/// plain) and an optional consolidated total. Add-on tax can add item-inclusive and
		/// check-inclusive totals.
		/// </summary>
		private void AddInclusiveTaxTotals(List<ESummaryType> list)
        {
            if (mDbTender.PrintInclusiveTaxTotals)
            {
                if (mDefs.TaxParameters.TaxOpVat)
                {
                    list.Add(mDefs.RvcParm.Tax.GcPrntNetVat ? ESummaryType.TAX_RATE_TOTALS_NET : ESummaryType.TAX_RATE_TOTALS);

                    if (mDefs.RvcParm.Tax.GcPrntConsolVat)
                    {
                        list.Add(ESummaryType.TAX_TOTAL);
                    }
                }

                if (mDefs.TaxParameters.TaxOpAddOn)
                {
                    if (mDefs.TaxParameters.PrintItemInclusiveTaxTotal)
                    {
                        list.Add(ESummaryType.ITEM_INCLUSIVE_TAX_TOTAL);
                    }

                    if (mDefs.TaxParameters.PrintCheckInclusiveTaxTotal)
                    {
                        list.Add(ESummaryType.CHECK_INCLUSIVE_TAX_TOTAL);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the trailer descriptors (preceded by Canadian tax lines when GST is enabled),
        /// then the optional event, the receipt order number banner, the optional check information
        /// and, for DTO guest checks, the DTO trailer. Under the SRM debug limit the whole trailer
        /// is omitted.
        /// </summary>
        private void FormatStandardCheckTrailer()
        {
            if (mDefs.QuebecSrmDebugLimitOutput)
            {
                return; // the rest of the check Trailer for SRM already sent
            }
            if (mPrintTrailer)
            {
                AddBlankLines(1);
                if (mDefs.TaxParameters.EnableCanadaGst)
                {
                    PrintCanadianTrailer();
                }
                Descriptors description = null;
                description = mCheck.IsWasteActive ? mDefs.RvcDesc.WasteTrailer : mDefs.RvcDesc.CheckTrailer;
                FormatDescriptors(description, mPrintTrailerIncludedBlankLine);
            }
            if (mCheck.RvcParmDef.Format.PrintEventOnChecksAndReceiptsAfterTrlr)
            {
                FormatEventDescriptor();
            }

            if (mIsCustReceipt)
            {
                AddOrderNumberBanner();
            }

            if (mCheck.RvcParmDef.Format.PrintInfoAfterTrlr)
            {
                FormatCheckInfo(mCheck.Detail, true);
            }

            if(mCheck.IsDTOCheck && !mIsCustReceipt && !mCheck.IsWasteActive){
                FormatDTOTrailer();
            }
        }

        /// <summary>
        /// Covers print at the end only for round-by-round checks with covers and the by-round
        /// option. Paid checks then get the closed time; unpaid non-waste checks under SRM get the
        /// print time.
        /// </summary>
        private void FormatStandardPreTrailer()
        {
            AddComboSavingsLine();
            if (mParameters.RoundByRound && mCheck.Covers > 0 && mDefs.RvcParm.Format.ByRoundCovAtEnd)
            {
                AddCoversAtEnd();
            }
            AddEmployeeWorkstationLine();
            if (mCheck.PaidInFull)
            {
                AddClosedLines();
            }
            else if ((!mCheck.IsWasteActive) && (!mCheck.PaidInFull) && mDefs.PropertyParameter.General.EnableQuebecSRM)
            {
                AddTimePrintedLines();
            }
        }

        private void AddTimePrintedLines()
        {
            AddBlankLines(1);
            AddCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.TIME_PRINTED);
            AddCenteredLineSW(mFormatter.DateAndTimeUtc(mDefs.TimeUtc, true));
        }

        /// <summary>
        /// Chooses a Canadian trailer variant from amountDue, which is TotalDue plus Payment.
        /// Threshold2 is tested first and prints every line except the first; otherwise Threshold1
        /// prints only the first line. A zero threshold disables its test. For example, TotalDue 20
        /// and Payment 30 compare 50 against the thresholds.
        /// </summary>
        private void PrintCanadianTrailer()
        {
            // If trailer is not defined then make sure caller doesn't break on index out of bounds error.
            if (mDefs.TaxParameters.CanadianGst.PrintTrailer
             && mDefs.RvcDesc.CanadianTaxTrailer.Count > 0)
            {
                decimal amountDue = mCheck.TotalDue + mCheck.Payment;

                if (mDefs.TaxParameters.CanadianGst.Threshold2 != 0.0m
                 && MathUtils.AbsCompare(amountDue, mDefs.TaxParameters.CanadianGst.Threshold2) >= 0)
                {
                    PrintCanadianTrailerSkippingLine1();
                }
                else if (mDefs.TaxParameters.CanadianGst.Threshold1 != 0.0m
                      && MathUtils.AbsCompare(amountDue, mDefs.TaxParameters.CanadianGst.Threshold1) >= 0)
                {
                    PrintCanadianTrailerLine1Only();
                }
            }
        }

        /// <summary>
        /// Prints the trailer in the primary language and then once per secondary language after a
        /// blank line. The index and blank-line counter restart for each language, and the main
        /// language is restored at the end.
        /// </summary>
        private void PrintCanadianTrailerSkippingLine1()
        {
            int i = 0;
            int blankLineCount = 0;
            PrintCanadianTrailerSkippingLine1(ref i, ref blankLineCount, true);
            foreach (LanguageData data in mPrintLangList)
            {
                AddBlankLines(1);
                blankLineCount = 0;
                i = 0;
                SwitchLanguage(data);
                PrintCanadianTrailerSkippingLine1(ref i, ref blankLineCount, false);
            }
            SwitchToMainLanguage();
        }

        /// <summary>
        /// The post-increment skips exactly the first descriptor and formats all the rest; i is
        /// shared through ref so the caller controls where counting starts.
        /// </summary>
        private void PrintCanadianTrailerSkippingLine1(ref int i, ref int blankLineCount, bool isPrimaryLanguage)
        {
            foreach (Descriptor desc in mDefs.RvcDesc.CanadianTaxTrailer.Values)
            {
                if (i++ != 0)
                {
                    FormatDescriptorLine(false, ref blankLineCount, desc.Name, DescriptorTypes.CanadianTaxTrailer, isPrimaryLanguage);
                }
            }
        }

        /// <summary>
        /// The first trailer descriptor in the primary language and then in each secondary
        /// language, each preceded by a blank line.
        /// </summary>
        private void PrintCanadianTrailerLine1Only()
        {
            int blankLineCount = 0;
            if (mDefs.RvcDesc.CanadianTaxTrailer.Count > 0)
            {
                FormatDescriptorLine(false, ref blankLineCount, mDefs.RvcDesc.CanadianTaxTrailer.Values[0], DescriptorTypes.CanadianTaxTrailer, true);
            }
            foreach (LanguageData data in mPrintLangList)
            {
                AddBlankLines(1);
                blankLineCount = 0;
                SwitchLanguage(data);
                FormatDescriptorLine(false, ref blankLineCount, mDefs.RvcDesc.CanadianTaxTrailer.Values[0], DescriptorTypes.CanadianTaxTrailer, false);
            }
            SwitchToMainLanguage();
        }

        /// <summary>
        /// Delegates the DTO trailer to DTOGuestCheckTrailer with the check and its delivery
        /// employee name; it writes into the same print job.
        /// </summary>
        private void FormatDTOTrailer()
        {
            DTOPrintParameters parameters = new DTOPrintParameters();
            parameters.GC = mCheck;
            parameters.CourierName = mCheck.DeliveryEmployeeName;

            DTOGuestCheckTrailer.Print(mParameters.PrintInfo,
                                                   mDefs,
                                                   mPrintJob,
                                                   parameters);
        }

        /// <summary>
        /// Summarizes the list and prints out different types of ESummaryType class.
        /// </summary>
        /// <param name="list">The <see cref="List"/> of ESummary types.</param>
        protected void FormatSummaryTotals(List<ESummaryType> list)
        {
            //In case of void closed check, totals will never match.
            if (mCheck.ClosedCheckVoid && mDefs.RvcParm.Format.VoidClosedCheckPrintFull)
            {
                mDeltaTotals = true;
            }
            else
            {
                mDeltaTotals = mDefs.RvcParm.Format.PrintDeltaTtls && mParameters.RoundByRound && mParameters.StartRoundNumber > 1 && mParameters.EndRoundNumber == mParameters.StartRoundNumber;
            }

            decimal difference = 0.00M;
            foreach (ESummaryType type in list)
            {
                switch (type)
                {
                    case ESummaryType.DISCOUNT_TOTAL:
                        difference = mDeltaTotals ? mCurrent.DiscountTotal - mPrevious.DiscountTotal : mCurrent.DiscountTotal;
                        PrintSummaryTotalIfNotZero(PosCoreText.EPrintingIds.DISCOUNTS, difference);
                        break;

                    case ESummaryType.PAYMENT_TOTAL:
                        PrintPaymentTotal(true);
                        break;

                    case ESummaryType.PAYMENT_TOTAL_NO_ROUNDING:
                        PrintPaymentTotal(false);
                        break;

                    case ESummaryType.SALES_ITEMIZERS:
                        PrintSalesItemizers();
                        break;

                    // Subtotal is sales plus discount total. With current sales 40, previous sales
                    // 25 and no discounts, delta printing shows 15 and plain printing shows 40.
                    // Belgian checks print the check Subtotal through PrintTotalDueInternal
                    // instead.
                    case ESummaryType.SUBTOTAL:
                        decimal subtotal = mCurrent.SalesTotal + mCurrent.DiscountTotal;
                        decimal previousTotal = mPrevious.SalesTotal + mPrevious.DiscountTotal;
                        difference = mDeltaTotals ? subtotal - previousTotal : subtotal;
                        if(mDefs.BelgiumGuestCheck)
                        {
                            PrintTotalDueInternal(true);
                        }
                        else
                        {
                            PrintSummaryTotalIfNotZero(mDefs.RvcDesc.Subtotal, difference);
                        }

                        break;

                    case ESummaryType.SVC_CHG_TOTAL:
                        difference = mDeltaTotals ? mCurrent.ServiceChargeTotal - mPrevious.ServiceChargeTotal : mCurrent.ServiceChargeTotal;
                        PrintSummaryTotalIfNotZero(mDefs.RvcDesc.Other, difference);
                        break;

                    case ESummaryType.AUTO_SVC_CHG_TOTAL:
                        // Printed only while an auto service charge is active, labelled with that
                        // charge's name.
                        if (mCheck.AutoServiceChargeActive)
                        {
                            difference = mDeltaTotals ? mCurrent.AutoSvcTotal - mPrevious.AutoSvcTotal : mCurrent.AutoSvcTotal;
                            PrintSummaryTotalIfNotZero(mCheck.AutoServiceCharge.Name, difference);
                        }
                        break;

                    case ESummaryType.TAX_RATE_TOTALS:
                        PrintTaxRates(false);
                        break;

                    case ESummaryType.TAX_RATE_TOTALS_NET:
                        PrintTaxRates(true);
                        break;

                    case ESummaryType.TAX_TOTAL:
                        PrintTaxTotal();
                        break;
                    case ESummaryType.TAX_LABEL_SUMMARY:
                        PrintTaxSummaryWithLabels();
                        break;
                    case ESummaryType.CHECK_INCLUSIVE_TAX_TOTAL:
                        difference = mDeltaTotals ? mDefs.Check.CurrentBaseTotals.CheckInclusiveTaxTotal - mDefs.Check.PreviousBaseTotals.CheckInclusiveTaxTotal : mDefs.Check.CurrentBaseTotals.CheckInclusiveTaxTotal;
                        // Inclusive totals can print as zero when the tax parameters ask for it;
                        // otherwise zero lines are skipped.
                        if (mDefs.TaxParameters.PrintZeroInclusiveTaxTotals)
                        {
                            PrintSummaryTotal(PosCoreText.EPrintingIds.CHECK_INCLUSIVE_TAX, difference);
                        }
                        else
                        {
                            PrintSummaryTotalIfNotZero(PosCoreText.EPrintingIds.CHECK_INCLUSIVE_TAX, difference);
                        }

                        break;

                    case ESummaryType.ITEM_INCLUSIVE_TAX_TOTAL:
                        difference = mDeltaTotals ? mDefs.Check.CurrentBaseTotals.ItemInclusiveTaxTotal - mDefs.Check.PreviousBaseTotals.ItemInclusiveTaxTotal : mDefs.Check.CurrentBaseTotals.ItemInclusiveTaxTotal;
                        if (mDefs.TaxParameters.PrintZeroInclusiveTaxTotals)
                        {
                            PrintSummaryTotal(PosCoreText.EPrintingIds.ITEM_INCLUSIVE_TAX, difference);
                        }
                        else
                        {
                            PrintSummaryTotalIfNotZero(PosCoreText.EPrintingIds.ITEM_INCLUSIVE_TAX, difference);
                        }

                        break;
                        
                      case ESummaryType.BLANK_LINE:
                        AddBlankLines(1);
                        break;
                }
            }
        }

        /// <summary>
        /// Itemizer index i uses the descriptor numbered i + 1; zero amounts are skipped.
        /// </summary>
        protected void PrintSalesItemizers()
        {
            for (short i = 0; i < mCurrent.SalesItemizer.Length; i++)
            {
                decimal difference = mDeltaTotals ? mCurrent.SalesItemizer[i] - mPrevious.SalesItemizer[i] : mCurrent.SalesItemizer[i];
                PrintSummaryTotalIfNotZero(mDefs.RvcDesc.SalesItemizers.FindByIndex((short)(i + 1)).Name, difference);
            }
        }

        /// <summary>
        /// The journal gets one plain total-due line, skipped when zero. Printed checks get the
        /// line in the primary language and then in each secondary language.
        /// </summary>
        protected void PrintTotalDue()
        {
            if (mIsForJournal)
            {
                AddNameAndTotalIfNotZero(mDefs.RvcDesc.TotalDue, mCheck.TotalDue);
                return;
            }
            PrintTotalDueInternal(false);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    PrintTotalDueInternal(false);
                }
                SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// Builds the subtotal or total-due line. With PrntTimeAtService the local time goes on the
        /// left and name plus amount on the right, in reversed order for right-to-left languages.
        /// Without it the line is single or double wide as configured.
        /// </summary>
        private void PrintTotalDueInternal(bool isSubTotal)
        {
            string name = isSubTotal ? mDefs.RvcDesc.Subtotal.GetString(mLangData.LangId):
                                       mDefs.RvcDesc.TotalDue.GetString(mLangData.LangId);
            ReverseWordsIfArabaic(ref name);
            string total = isSubTotal? GetBaseCncyWithDesc(mCheck.Subtotal, false):
                                       GetBaseCncyWithDesc(mCheck.TotalDue, false);

            if (mDefs.RvcParm.Format.PrntTimeAtService)
            {
                string time = mFormatter.TimeLocal(DateTime.Now, false);
                string result;
                
                if (mPrimaryLangData.RightToLeft)
                {
                    result = string.Format("{0} {1}", total, name);
                }
                else
                {
                    result = string.Format("{0} {1}", name, total);
                }

                if (mDefs.RvcParm.Format.DontPrintChangePaymentDueinDW)
                {
                    AddLineLeftAndRightJustified(time, result, true);
                }
                else
                {
                    AddLineLeftAndRightJustifiedDW(time, result, true);
                }
            }
            else
            {
                if (mDefs.RvcParm.Format.DontPrintChangePaymentDueinDW)
                {
                    if (isSubTotal)
                        AddLineLeftAndRightJustified(Elmetor.Ops.PosCoreText.EJournalIds.SUBTOTAL,
                                                    mCheck.Subtotal,
                                                    false,
                                                    true);
                    else
                        AddLineLeftAndRightJustified(Elmetor.Ops.PosCoreText.EJournalIds.TOTAL,
                                                    mCheck.TotalDue,
                                                    false,
                                                    true);
                }
                else
                {
                    AddLineLeftAndRightJustifiedDW(name, 
                                                   total, 
                                                   true);
                }
            }
        }
        protected void PrintTaxTotal()
        {
            if (mDefs.TaxParameters.TaxOpAddOn)
            {
                PrintAddOnTaxTotal();
            }
            else
            {
                PrintVatTaxTotal();
            }
        }

        private void PrintAddOnTaxTotal()
        {
            if (mDefs.TaxParameters.EnableCanadaGst)
            {
                FormatCanadaTax();
                return;
            }

            decimal taxTotal = mDeltaTotals ? mCurrent.TaxTotal - mPrevious.TaxTotal : mCurrent.TaxTotal;
            PrintSummaryTotalIfNotZero(mDefs.RvcDesc.Tax, taxTotal);
        }

        /// <summary>
        /// Sums taxable sales and tax over inclusive rates only, delta-aware, and prints one VAT
        /// line. The last argument is taxable minus tax: taxable 110 and tax 10 give 100.
        /// </summary>
        private void PrintVatTaxTotal()
        {
            decimal taxableTotal = 0;
            decimal taxTotal = 0;

            for (int i = 0; i < TaxRates.NumTaxRates; i++)
            {
                if (mDefs.TaxParameters.Taxes.TaxRate[i].IsInclusiveTax)
                {
                    taxableTotal += mDeltaTotals ? mCurrent.TaxableSales[i] - mPrevious.TaxableSales[i] : mCurrent.TaxableSales[i];
                    taxTotal += mDeltaTotals ? mCurrent.Tax[i] - mPrevious.Tax[i] : mCurrent.Tax[i];
                }
            }
            PrintVatLine(mDefs.RvcParm.Tax.GcPrntNetVat, mDefs.RvcDesc.Tax.Name, taxTotal, taxableTotal, taxableTotal - taxTotal);
        }

        protected void PrintTaxRates(bool printNetVat)
        {
            if (mDefs.TaxParameters.TaxOpAddOn)
            {
                FormatAddOnTaxRates();
            }
            else
            {
                FormatVatTaxRates(printNetVat);
            }
        }

        /// <summary>
        /// Prints rounding, payments, and then change due for a paid check or the amount due for an
        /// unpaid one. Rounding and payments print when the current value is non-zero or the delta
        /// is non-zero, and they show the delta when delta totals are on.
        /// </summary>
        protected void PrintPaymentTotal(bool showRounding)
        {
            if ((showRounding && mCurrent.RoundingTotal != 0) || 
                (showRounding && mDeltaTotals && mCurrent.RoundingTotal - mPrevious.RoundingTotal != 0))
            {   
                PrintSummaryTotalIfNotZero(PosCoreText.EPrintingIds.ROUNDING, mDeltaTotals ? mCurrent.RoundingTotal - mPrevious.RoundingTotal : mCurrent.RoundingTotal);
            }

            if (mCurrent.Payments != 0 || (mDeltaTotals && mCurrent.Payments - mPrevious.Payments != 0))
            {
                if (mDefs.RvcParm.Format.PrntAmtPaidDw)
                {
                    AddNameAndCurrencyTotalDW(mDefs.RvcDesc.Payment, mDeltaTotals ? mCurrent.Payments - mPrevious.Payments : mCurrent.Payments);
                }
                else
                {
                    PrintSummaryTotalIfNotZero(mDefs.RvcDesc.Payment, mDeltaTotals ? mCurrent.Payments - mPrevious.Payments : mCurrent.Payments);
                }
            }

            if (mCheck.PaidInFull)
            {
                // The journal shows a plain change line and skips it when zero. Printed checks
                // show change due unless disabled, single or double wide, followed by
                // foreign-currency change.
                if (mIsForJournal)
                {
                    AddNameAndTotalIfNotZero(Elmetor.Ops.PosCoreText.EPrintingIds.CHANGE_DUE, mCheck.ChangeDue);
                }
                else if (!mDefs.RvcParm.Format.DisableChangeDue)
                {
                    if (mDefs.RvcParm.Format.DontPrintChangePaymentDueinDW)
                    {
                        AddLineLeftAndRightJustified(Elmetor.Ops.PosCoreText.EPrintingIds.CHANGE_DUE, mCheck.ChangeDue, false, true);
                    }
                    else
                    {
                        AddNameAndCurrencyTotalDW(Elmetor.Ops.PosCoreText.EPrintingIds.CHANGE_DUE, mCheck.ChangeDue);
                    }

                    PrintForeignCurrencyAmount(mCheck.ForeignChangeDue);
                }
            }
            else
            {
                PrintTotalDue();
                PrintForeignCurrencyAmount(mCheck.ForeignAmountDue);
            }
        }

        /// <summary>
        /// Printed only when a foreign currency is configured and the amount is non-zero.
        /// </summary>
        private void PrintForeignCurrencyAmount(decimal amount)
        {
            if (mDefs.ForeignCurrency != null && amount != 0)
            {
                if (mDefs.RvcParm.Format.DontPrintChangePaymentDueinDW)
                {
                    AddNameAndTotal(mDefs.ForeignCurrency.Name, amount, true);
                }
                else
                {
                    AddLineLeftAndRightJustifiedDW(mDefs.ForeignCurrency.Name, GetCurrencyString(amount), true);
                }
            }
        }

        /// <summary>
        /// Without separate lines, one tax total is printed. With separate lines, each defined rate
        /// with non-zero tax gets a line. When consolidation is on, PST2 is folded into PST1, and
        /// taxable amounts are printed only when the GST rate is defined.
        /// </summary>
        protected void FormatCanadaTax()
        {
            decimal total = 0.00M;

            if (!mDefs.TaxParameters.CanadianGst.PrintSepLines)
            {
                total = mDeltaTotals ? mCurrent.TaxTotal - mPrevious.TaxTotal : mCurrent.TaxTotal;
                AddNameAndTotal(mDefs.RvcDesc.Tax, total);
            }
            else
            {
                // The GST index is stored one-based and converted here, while the PST rate indices
                // are used as stored; any negative index stops the method without printing.
                int gstRateIndex = mDefs.TaxParameters.CanadianGst.TaxIndex - 1;
                int pst1Index = mDefs.TaxParameters.CanadianPst[0].RateIndex;
                int pst2Index = mDefs.TaxParameters.CanadianPst[1].RateIndex;

                if (gstRateIndex < 0 || pst1Index < 0 || pst2Index < 0)
                {
                    return;
                }

                TaxRateDef gstRateDef = mDefs.TaxParameters.Taxes.TaxRate[gstRateIndex];
                for (int i = 0; i < 64; i++)
                {
                    decimal taxTotal = mDeltaTotals ? mCurrent.Tax[i] - mPrevious.Tax[i] : mCurrent.Tax[i];
                    TaxRateDef rateDef = mDefs.TaxParameters.Taxes.TaxRate[i];
                    if (TaxCalc.TaxRateIsDefined(rateDef, mDefs.TaxParameters) && taxTotal != 0.00M)
                    {
                        // With consolidation, the PST1 line carries PST1 plus PST2 tax, and the
                        // PST2 rate is skipped later in the loop.
                        if (i == pst1Index)
                        {
                            // Print consolidated PST
                            if (mDefs.TaxParameters.CanadianGst.PrintConsolidatedPst1AndPst2)
                            {
                                total = mDeltaTotals ? mCurrent.Tax[pst2Index] - mPrevious.Tax[pst2Index] : mCurrent.Tax[pst2Index];
                                taxTotal += total;
                            }
                        }
                        else if (i == pst2Index && mDefs.TaxParameters.CanadianGst.PrintConsolidatedPst1AndPst2)
                        {
                            continue;
                        }

                        if (!mDefs.TaxParameters.CanadianGst.PrintTxblAmt)
                        {
                            AddNameAndTotal(rateDef.Name, taxTotal, false);
                        }
                        else if (TaxCalc.TaxRateIsDefined(gstRateDef, mDefs.TaxParameters))
                        {
                            decimal taxableTotal = 0;
                            // Taxable amount includes extra taxable sales; in delta mode both
                            // parts are reduced by their previous values.
                            taxableTotal = mDeltaTotals ? mCurrent.TaxableSales[i] - mPrevious.TaxableSales[i] + mCurrent.ExtraTaxableSales[i] - mPrevious.ExtraTaxableSales[i] : mCurrent.TaxableSales[i] + mCurrent.ExtraTaxableSales[i];

                            if (i == pst1Index && mDefs.TaxParameters.CanadianGst.PrintConsolidatedPst1AndPst2)
                            {
                                taxableTotal = CompoundCanadianTaxes(gstRateDef, taxableTotal, pst2Index);
                            }

                            AddTaxAndTaxableLine(taxableTotal, rateDef.Name, taxTotal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the tax and taxable line in the primary language, then in each secondary
        /// language, then restores the main language.
        /// </summary>
        private void AddTaxAndTaxableLine(decimal taxTotal, DbStringEntry s, decimal taxableTotal) {
            AddTaxAndTaxableLineInternal(taxTotal, s, taxableTotal);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    AddTaxAndTaxableLineInternal(taxTotal, s, taxableTotal);
                }
                SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// The first amount is right-aligned in ten characters before the rate name (no alignment
        /// when double wide). The second amount is right-justified at mTotalEndColumn, and
        /// right-to-left languages swap the sides. The line is padded, emitted and the buffer
        /// cleared; the name entry is returned unchanged.
        /// </summary>
        private DbStringEntry AddTaxAndTaxableLineInternal(decimal taxTotal, DbStringEntry s, decimal taxableTotal)
        {
            string name;
            string taxTotalString = GetTotal(taxTotal);
            string taxableTotalString = GetTotal(taxableTotal);

            if(mDefs.BelgiumGuestCheck){
                name = string.Format("{0,10} {1}", taxTotalString, s.GetText(mLangData.LangId));
            }
			else if (mPrintAttribute.IsDoubleWide)
            {
                name = string.Format("{0} {1}", taxTotalString, s.GetText(mLangData.LangId));
            }
            else
            {
                name = string.Format("{0,10} {1}", taxTotalString, s.GetText(mLangData.LangId));
            }

            if (mPrimaryLangData.RightToLeft)
            {
                mPrintStr.Add(taxableTotalString);
                mPrintStr.AddRight(name, mTotalEndColumn);
            }
            else
            {
                mPrintStr.Add(name);
                mPrintStr.AddRight(taxableTotalString, mTotalEndColumn);
            }

            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
            return s;
        }

        /// <summary>
        /// Adds the given rate's taxable and extra taxable sales when that rate is defined, less
        /// previous values in delta mode. For example, 100 for PST1 plus 100 for PST2 gives 200.
        /// </summary>
        private decimal CompoundCanadianTaxes(Elmetor.PosCore.DataStore.DbRecords.TaxRateDef gstRateDef, decimal taxableTotal, int rateIndex)
        {
            if (TaxCalc.TaxRateIsDefined(mDefs.TaxParameters.Taxes.TaxRate[rateIndex], mDefs.TaxParameters))
            {
                taxableTotal += mCurrent.TaxableSales[rateIndex] + mCurrent.ExtraTaxableSales[rateIndex];
                if (mDeltaTotals)
                {
                    taxableTotal -= mPrevious.TaxableSales[rateIndex] + mPrevious.ExtraTaxableSales[rateIndex];
                }
            }

            return taxableTotal;
        }

        /// <summary>
        /// Prints each add-on rate whose tax is non-zero, that is not exempt on this check and that
        /// is not inclusive; the exemption test takes a one-based rate number.
        /// </summary>
        protected void FormatAddOnTaxRates()
        {
            for (int i = 0; i < 64; i++)
            {
                decimal total = mDeltaTotals ? mCurrent.Tax[i] - mPrevious.Tax[i] : mCurrent.Tax[i];
                TaxRateDef taxDef = mDefs.TaxParameters.Taxes.TaxRate[i];
               
                if (total != 0.00M && !mCheck.TaxRateIsExempt(i + 1) && !taxDef.IsInclusiveTax)
                {
                    PrintSummaryTotal(taxDef.Name, total);
                }
            }
        }

        /// <summary>
        /// For each inclusive rate with VAT printing enabled and non-zero gross taxable, the fourth
        /// argument to PrintVatLine is the gross taxable amount and the fifth is gross minus tax.
        /// For gross 121 and tax 21, the net VAT line shows 100.
        /// </summary>
        protected void FormatVatTaxRates(bool printNetVATOnCheck)
        {
            for (int i = 0; i < TaxRates.NumTaxRates; i++)
            {
                TaxRateDef taxDef = mDefs.TaxParameters.Taxes.TaxRate[i];
                if (taxDef.IsInclusiveTax && mDefs.TaxParameters.VatPrintEnabled(i))
                {
                    decimal grossTaxable = mDeltaTotals ? mCurrent.TaxableSales[i] - mPrevious.TaxableSales[i] : mCurrent.TaxableSales[i];
                    if (grossTaxable != 0)
                    {
                        decimal taxTotal = mDeltaTotals ? mCurrent.Tax[i] - mPrevious.Tax[i] : mCurrent.Tax[i];
                        decimal netTaxable = grossTaxable;
                        decimal tax = grossTaxable - taxTotal;

                        PrintVatLine(printNetVATOnCheck, taxDef.Name, taxTotal, netTaxable, tax);
                    }
                }
            }
        }

        /// <summary>
        /// A VAT line prints when tax is non-zero or zero inclusive totals are enabled; the net VAT
        /// line is added only when requested.
        /// </summary>
        private void PrintVatLine(bool printNetVATOnCheck, DbStringEntry name, decimal taxTotal, decimal grossTaxable, decimal netTaxable)
        {
            if (mDefs.RvcParm.Tax.PrintZeroInclusiveTaxTotals
                || taxTotal != 0.00M)
            {
                AddTaxAndTaxableLine(taxTotal, name, grossTaxable);

                if (printNetVATOnCheck)
                {

                    PrintSummaryTotal(PosCoreText.EPrintingIds.NET_VAT, netTaxable);
                }
            }
        }

        /// <summary>
        /// The banner prints only when the option is on and the check was adjusted after closing or
        /// reopened.
        /// </summary>
        private void AddClosedCheckEdit()
        {
            if (mDefs.RvcParm.General.PrintClosedCheckEdit)
            {
                if (mCheck.ClosedChkAdj || mCheck.CheckWasReOpened)
                {
                    AddCenteredLineDW(Elmetor.Ops.PosCoreText.EPrintingIds.CLOSED_CHECK_EDIT);
                }
            }
        }

        /// <summary>
        /// Waste checks never show the order type.
        /// </summary>
        private void AddOrderTypeLine()
        {
            if (mCheck.OrderType.PrintOnGuestCheck && !mDefs.Check.IsWasteActive)
            {
                PrintOrderType();
            }
        }

        /// <summary>
        /// For weighed items only: an optional manual-entry marker, then gross and tare lines when
        /// a positive tare is shown, then the net weight with the unit price per weight unit. Tare
        /// prints as a negative value unless negative tare display is turned off.
        /// </summary>
        protected override void PrintWeightLines(DbMenuItemDetail mi, int indentLevel)
        {
            if (!mi.WeighedItem)
            {
                return;
            }

            PosCoreText.EPrintingIds unitWeightId = GetWeightUnitPrintingId(mDefs.PropertyParameter);
            string unitsAbbr = GetPrintingText(unitWeightId);

            bool dontPrintTare = (mi.TareWeight <= 0.0M) || mDefs.PropertyParameter.General.DoNotShowShowTareWeights;

            if (mi.ManEntered)
            {
                AddInNameColumn(PosCoreText.EPrintingIds.MANUAL);
            }
            if (!dontPrintTare)
            {
                AddInNameColumn(StringUtils.SafeStringFormat(" {0,10} {1}", FormatWeight(mi.ItemWeight, unitWeightId, ref unitsAbbr, mDefs.NumberFormatting), GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.GROSS)));
                AddInNameColumn(StringUtils.SafeStringFormat(" {0,10} {1}", FormatWeight(mDefs.PropertyParameter.General.DoNotShowNegativeTareWeights ? mi.TareWeight : -mi.TareWeight, unitWeightId, ref unitsAbbr, mDefs.NumberFormatting), GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.TARE)));
            }

            string tempDescriptor;

            if (!dontPrintTare)
            {
                tempDescriptor = StringUtils.SafeStringFormat("{0} {1}", GetPrintingText(PosCoreText.EPrintingIds.NET), GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.AT));
                GetPrintingText(PosCoreText.EPrintingIds.NET);
            }
            else
            {
                tempDescriptor = GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.AT);
            }
            string tempString = StringUtils.SafeStringFormat(" {0,10} {1} {2}/{3}",
                FormatWeight(mi.NetWeight, unitWeightId, ref unitsAbbr, mDefs.NumberFormatting),
                tempDescriptor,
                GetTotal(mi.WeighedItemsUnitPrice),
                unitsAbbr);
            AddLongName(tempString, indentLevel);
        }

        /// <summary>
        /// Picks the decimal pattern by unit and appends the unit text. For example, 2.5 in
        /// kilograms prints as "2.500" followed by the kilogram abbreviation, using the separators
        /// of numFormatInfo.
        /// </summary>
        internal static string FormatWeight(decimal weight, PosCoreText.EPrintingIds unitWeightId, ref string unitsAbbr, NumberFormatInfo numFormatInfo)
        {
            int formatMagnitude = 0;
            if (unitWeightId == PosCoreText.EPrintingIds.OUNCES_ABBR)
            {
                formatMagnitude = 2;
            }
            else if (unitWeightId == PosCoreText.EPrintingIds.KILOGRAMS_ABBR)
            {
                formatMagnitude = 1;
            }

            return String.Format("{0} {1}", weight.ToString(WeightFormatStrings[formatMagnitude], numFormatInfo), unitsAbbr);
        }
		
        /// <summary>
        /// Name 2 prints only when the item is set to show both names on the check, in the
        /// definitions' language.
        /// </summary>
        protected override void FormatName2(DbMenuItemDetail detail, int indentLevel)
        {
            if (detail.Name1And2OnChk)
            {
                AddLongName(detail.Name2.GetText(mDefs.LangId), indentLevel);
            }
        }

        protected override void AddPieceDescriptor(Elmetor.PosCore.Checks.MiSortedDetail mi, DbMenuItemDetail detail)
        {
            // Items with a zero amount and weighed items get no piece descriptor.
            if (mi.Amount == 0.00M || detail.WeighedItem)
            {
                return;
            }

            string weightIndicator = string.Empty;
            if (!StringUtils.IsBlank(weightIndicator))
            {
                AddPaddedLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
                decimal itemPrice = mi.Amount;
                if (mi.Count != 0)
                {
                    itemPrice = mi.Amount / mi.Count;
                    try
                    {
                        itemPrice = mi.Count == 0 ? mi.Amount : mi.Amount / Convert.ToDecimal(mi.FormattedCount);
                    }
                    catch (Exception)
                    {
                    }
                }

                string tempString = StringUtils.SafeStringFormat("{0} {1}{2}", GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.EACH), GetTotal(itemPrice), weightIndicator);
                mPrintStr.PadToStartColumn(1);
                mPrintStr.Add(tempString);
            }
        }

        /// <summary>
        /// Appends the word for "each" and the unit price to the item name when item prices are
        /// enabled, the amount is non-zero and the absolute count exceeds 1. For amount 12 and
        /// count 3 this gives "Name" followed by "each" and 4.00.
        /// </summary>
        protected override string GetItemPriceText(string name, SortedDetailBase line)
        {
            if (!mDefs.RvcParm.Format.ShowItemPrice)
            {
                return name;
            }

            if (line.Amount == 0 || Math.Abs(line.Count) <= 1)
            {
                return name;
            }

            StringBuilder result = new StringBuilder(40);
            result.Append(name);
            result.Append(' ');
            result.Append(GetPrintingText(PosCoreText.EPrintingIds.EACH));
            result.Append(' ');

            decimal itemPrice = line.Amount;
            if (line.Count != 0)
            {
                itemPrice = line.Amount / line.Count;
                // When FormattedCount converts to a decimal, it replaces Count as the divisor; a
                // conversion exception keeps the Amount / Count result.
                try
                {
                    itemPrice = line.Count == 0 ? line.Amount : line.Amount / Convert.ToDecimal(line.FormattedCount);
                }
                catch (Exception)
                {
                }
            }
            result.Append(GetCurrencyString(itemPrice));

            return result.ToString();
        }

        /// <summary>
        /// With SKU printing on, SKU-entered items show their menu item object number and
        /// barcode-entered items their barcode; other items and a null detail add nothing.
        /// </summary>
        protected override void FormatSkuNumber(DbMenuItemDetail detail, int indentLevel)
        {
            if (detail == null)
                return;

            if (mDefs.RvcParm.Format.PrintSkuNum)
            {
                if (detail.SkuEntry)
                {
                    AddInNameColumn(detail.MiObjNum.ToString(), null, indentLevel);
                }
                else if (detail.BarcodeEntry)
                {
                    AddInNameColumn(detail.barcode.ToString(), null, indentLevel);
                }
            }
        }

        protected override void FormatPriceOverride(Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem detail, int indentLevel)
        {
            if (detail.PriceOverride)
            {

                AddInNameColumn(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.PRICE_OVERRIDE), null, indentLevel);
            }
        }

        private void AddComboSavingsLine()
        {
        }

        /// <summary>
        /// Ounces take precedence over kilograms when both are set; with neither, pounds are used.
        /// </summary>
        public static PosCoreText.EPrintingIds GetWeightUnitPrintingId(DbPropertyParameter propertyParam)
        {
            if (propertyParam.General.ItemWeightsInOunces)
            {
                return PosCoreText.EPrintingIds.OUNCES_ABBR;
            }
            if (propertyParam.General.ItemWeightsInKg)
            {
                return PosCoreText.EPrintingIds.KILOGRAMS_ABBR;
            }
            return PosCoreText.EPrintingIds.POUNDS_ABBR;
        }

        /// <summary>
        /// Fills mSortedList from the check. The sort mode is receipt, journal or guest check, and
        /// masking limits it to the requested rounds and detail links. A voided closed check is
        /// limited to its highest round including voids, keeps voided items, and is reversed after
        /// sorting. A non-zero seat with sortBySeat narrows the result to that seat.
        /// </summary>
        private void SortCheckDetail(int seat, bool sortBySeat = false)
        {
            CheckDetailSorter detailSorter = new CheckDetailSorter();
            SortAndConsolidateParameters sortParameters = new SortAndConsolidateParameters();

            sortParameters.IsClosedCheckVoid = mCheck.ClosedCheckVoid ? true : false;

            if (mIsCustReceipt)
            {
                sortParameters.SetForReceipt(mCheck.RvcParmDef, mParameters.RoundByRound);
            }
            else if (mIsForJournal)
            {
                sortParameters.SetForJournal(mParameters.StartRoundNumber, mParameters.EndRoundNumber);
            }
            else
            {
                sortParameters.SetForGuestCheck(mCheck.RvcParmDef, mParameters.RoundByRound);
            }

            sortParameters.Masking.StartRoundNumber = mParameters.StartRoundNumber;
            sortParameters.Masking.EndRoundNumber = mParameters.EndRoundNumber;
            sortParameters.Masking.CheckDetailLinks = mParameters.CheckDetailLinks;
            sortParameters.IsForJournal = mParameters.FormatForJournal;

            if (mCheck.ClosedCheckVoid)
            {
                int maxRoundNumber = mCheck.Detail.GetMaxRoundNumber(true);
                sortParameters.Masking.SetRoundbyRound(maxRoundNumber, maxRoundNumber);
                sortParameters.Masking.IncludeCurrentRoundVoids = true;
                sortParameters.Masking.ExcludeVoidedItems = false;
                sortParameters.Masking.IncludeVoidItemsOnVoidedClosedCheck = mDefs.RvcParm.Format.VoidClosedCheckPrintFull;
            }
            sortParameters.Consolidation.DoNotConsolidateCurentRound = mDefs.RvcParm.Format.DoNotConsolidateCurrentRound ? true : false;
            sortParameters.IsForBelgium = mDefs.BelgiumGuestCheck ? true : false;

            detailSorter.Seat = seat;
            detailSorter.SortBySeat = sortBySeat;
            detailSorter.Sort(sortParameters, mCheck, null, mDefs.BaseCurrencyDp, out mSortedList, mFormatter.NumFmtInfo);

            if (mCheck.ClosedCheckVoid)
            {
                mSortedList.Reverse();
            }
        }

        /// <summary>
        /// Walks the finished print data and keeps LineFind current. Plain lines, double-high
        /// attributes and line feeds add lines; paper cuts reset the count. When the page is full
        /// and a text line still follows, the forward notice, cut and a new header are inserted at
        /// the current position. The cut that follows resets the count, so the new page's count
        /// starts with its header.
        /// </summary>
        private void SplitCheckIntoPages()
        {
            if (mPageOneMaximumLines > 0)
            {
                bool detailLinesOnPage = false;
                for (int i = 0; i < mPrintJob.PrintData.Count; i++)
                {
                    // The loop bound is re-read on each pass because MoveOnToNextPage inserts data
                    // into the list being walked.
                    if (CheckForNewPage() && CheckForLinesAhead(i))
                    {
                        MoveOnToNextPage(detailLinesOnPage, i);
                        detailLinesOnPage = false;
                    }

                    if (mPrintJob.PrintData[i].GetType() == typeof(PrintJobDataLine))
                    {
                        mCheck.LineFind++;
                        detailLinesOnPage = true;
                    }
                    else if (mPrintJob.PrintData[i].GetType() == typeof(PrintJobDataLineAttribute))
                    {
                        if (((PrintJobDataLineAttribute)mPrintJob.PrintData[i]).IsDoubleHigh)
                        {
                            mCheck.LineFind++;
                        }
                    }
                    else if (mPrintJob.PrintData[i].GetType() == typeof(PrintJobDataDirective))
                    {
                        PrintJobDataDirective directive = (PrintJobDataDirective)mPrintJob.PrintData[i];
                        if (directive.mDirective == PrintJobDataDirective.EPrintJobDataDirective.D_LINEFEED)
                        {
                            mCheck.LineFind += directive.miDirectiveArgument;
                        }
                        else if (directive.mDirective == PrintJobDataDirective.EPrintJobDataDirective.D_PARTIAL_PAPERCUT ||
                            directive.mDirective == PrintJobDataDirective.EPrintJobDataDirective.D_FULL_PAPERCUT)
                        {
                            mCheck.LineFind = 0;
                            detailLinesOnPage = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A pretend slip printer is padded to its full first-page length: LineFind 12 with a
        /// 20-line page adds 8 blank lines. Other printers are padded up to the revenue center's
        /// minimum line count.
        /// </summary>
        private void PadPageToMinimumSize()
        {
            if (mDefs.PretendPrinterIsASlipPrinter && mCheck.LineFind < mPageOneMaximumLines)
            {
                AddBlankLines(mPageOneMaximumLines - mCheck.LineFind);
            }
            else if (mCheck.LineFind < mDefs.RvcParm.Format.MinimumLines)
            {
                AddBlankLines(mDefs.RvcParm.Format.MinimumLines - mCheck.LineFind);
            }
        }

        /// <summary>
        /// Appends the forward notice and a cut, moves them to listIndex, and advances the page. It
        /// then appends the next page's header, trims it if it would overflow the page, and moves
        /// it in directly after the cut.
        /// </summary>
        private void MoveOnToNextPage(bool detailLinesOnPage, int listIndex)
        {
            int originalCount = mPrintJob.PrintData.Count;
            AddCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.PLEASE_FORWARD_SLIP);
            AddFullCut();
            int numAdded = mPrintJob.PrintData.Count - originalCount;
            MovePrintData(listIndex, originalCount, mPrintJob.PrintData.Count - originalCount);
            listIndex += numAdded;
            mCheck.PageNumber++;
            mCheck.LineFind = 0;
            int originalCount2 = AddHeaderForNextPage();
            int numAdded2 = CheckForAndHandleHeaderBeingTooLargeForThePage(listIndex, originalCount2);
            if (numAdded2 > 0)
            {
                MovePrintData(listIndex, originalCount2 , numAdded2);
            }
        }

        /// <summary>
        /// Page 1 uses the first-page size and later pages the other-page size, each floored at
        /// MIN_LINES_PER_PAGE; a size of zero or below never breaks. With LinesFirst 10, page 1
        /// breaks when LineFind + 1 reaches 15, that is at LineFind 14.
        /// </summary>
        private bool CheckForNewPage()
        {
            int pageNumber = mCheck.PageNumber;
            if (pageNumber == 1 && mPageOneMaximumLines <= 0)
            {
                return false;
            }
            else if (pageNumber == 1 && (mCheck.LineFind + 1) >= Math.Max(mPageOneMaximumLines, MIN_LINES_PER_PAGE))
            {
                return true;
            }
            else if (pageNumber > 1 && mOtherPageMaximumLines <= 0)
            {
                return false;
            }
            else if (pageNumber > 1 && (mCheck.LineFind + 1) >= Math.Max(mOtherPageMaximumLines, MIN_LINES_PER_PAGE))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the data count before the header was appended, which is where the header's
        /// entries start.
        /// </summary>
        private int AddHeaderForNextPage()
        {
            int originalCount = mPrintJob.PrintData.Count;
            AddBlankLines(GetNumberOfBlankLinesAtTopOfPage());

            PrintSection(FormatStandardHeader,    CustomReceiptEventArgs.HeaderAction,    CustomReceiptEventArgs.CustomHeader);
            PrintSection(FormatStandardSubHeader, CustomReceiptEventArgs.SubHeaderAction, CustomReceiptEventArgs.CustomSubHeader);

            return originalCount;
        }

        /// <summary>
        /// Counts lines in the new header, starting one entry past its start. Once the count
        /// reaches the page limit (other-page size, floored at 15), every entry from that point to
        /// the end is removed. Returns how many header entries remain for MovePrintData.
        /// </summary>
        private int CheckForAndHandleHeaderBeingTooLargeForThePage(int listIndex, int originalCount2)
        {
            int numAdded2 = mPrintJob.PrintData.Count - originalCount2;
            int numAfterHeader = 0;
            for (int i = originalCount2 + 1; i < mPrintJob.PrintData.Count; i++)
            {
                object dataObj = mPrintJob.PrintData[i];
                if (dataObj.GetType() == typeof(PrintJobDataLine))
                {
                    numAfterHeader++;
                }
                else if (dataObj.GetType() == typeof(PrintJobDataLineAttribute))
                {
                    if (((PrintJobDataLineAttribute)dataObj).IsDoubleHigh)
                    {
                        numAfterHeader++;
                    }
                }
                else if (dataObj.GetType() == typeof(PrintJobDataDirective))
                {
                    PrintJobDataDirective directive = (PrintJobDataDirective)dataObj;
                    if (directive.mDirective == PrintJobDataDirective.EPrintJobDataDirective.D_LINEFEED)
                    {
                        numAfterHeader += directive.miDirectiveArgument;
                    }
                }
                if (numAfterHeader >= Math.Max(mOtherPageMaximumLines, MIN_LINES_PER_PAGE))
                {
                    for (int j = mPrintJob.PrintData.Count - 1; j >= i; j--)
                    {
                        mPrintJob.PrintData.RemoveAt(j);
                    }
                    numAdded2 = mPrintJob.PrintData.Count - originalCount2;
                    break;
                }
            }
            return numAdded2;
        }

        /// <summary>
        /// True only when a plain text line follows start; a page break is not inserted when only
        /// attributes or directives remain.
        /// </summary>
        private bool CheckForLinesAhead(int start)
        {
            for (int i = start + 1; i < mPrintJob.PrintData.Count; i++)
            {
                if (mPrintJob.PrintData[i].GetType() == typeof(PrintJobDataLine))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves count entries from srcIndex to the earlier destIndex. Each insert shifts the
        /// source one place right, hence the +1 in RemoveAt. For [A,B,C,X,Y] with dest 1, src 3 and
        /// count 2, the first pass gives [A,X,B,C,Y] and the second [A,X,Y,B,C].
        /// </summary>
        protected void MovePrintData(int destIndex, int srcIndex, int count)
        {
            for (int dataNum = 0; dataNum < count; dataNum++)
            {
                mPrintJob.PrintData.Insert(destIndex++, mPrintJob.PrintData[srcIndex + dataNum]);
                mPrintJob.PrintData.RemoveAt(srcIndex + dataNum + 1);
            }
        }

        /// <summary>
        /// Decides whether a check with no detail lines should still print. Reasons include SRM
        /// rules for non-waste checks, a trailer or inclusive totals, a paid check already on a
        /// page, and summary totals due on the first print or not yet printed. Japanese amount due,
        /// delta reprints whose tax or auto gratuity changed this round, and round-by-round
        /// transfer lines also qualify.
        /// </summary>
        private bool NeedToPrintWithNoDetail()
        {
            if (! mCheck.IsWasteActive && mDefs.PropertyParameter.General.EnableQuebecSRM && QuebecSRM.PrintWithNoDetail(mCheck))
            {
                return true;
            }
            if (mPrintTrailer || mDbTender.PrintInclusiveTaxTotals)
            {
                return true;
            }
            if (mCheck.PageNumber > 0 && mCheck.PaidInFull)
            {
                return true;
            }
            if (mPrintSummaryTotals && mCheck.PageNumber == 0)
            {
                return true;
            }
            if (mPrintSummaryTotals && !mCheck.SumTtlsPrinted)
            {
                return true;
            }
            if (mCheck.TransState.TaxParm.PrintJapanAmtDue)
            {
                return true;
            }
            if (mDefs.RvcParm.Format.PrintDeltaTtls && mParameters.RoundByRound 
                && mDbTender.ReprintOrder && TaxesOrAutogratuityChangedThisRound() 
                && !mPrintSeatCheck && !mPrintMemoCheck)
            {
                return true;
            }
            if (mParameters.RoundByRound && mCheck.TF_PRINT_CHK_XFER_LINE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums, over every tax rate, current minus previous tax plus split tax; any non-zero sum
        /// means tax changed. Current 8, previous 5 and split 0 give 3, which counts as a change.
        /// The same test is then applied to the auto service total.
        /// </summary>
        private bool TaxesOrAutogratuityChangedThisRound()
        {
            decimal taxChange = 0;

            for (int i = 0; i < 64; i++)
            {
                taxChange += mCurrent.Tax[i];
                taxChange -= mPrevious.Tax[i];
                taxChange += mCheck.SplitBaseTotals.Tax[i];
            }
            if (taxChange != 0)
            {
                return true;
            }
            if (mCurrent.AutoSvcTotal - mPrevious.AutoSvcTotal + mCheck.SplitBaseTotals.AutoSvcTotal != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Receipts print the open time unless the receipt option turns it off; guest checks print
        /// it only when the guest check option turns it on.
        /// </summary>
        private bool PrintCheckOpenTime()
        {
            if (mIsCustReceipt)
            {
                return !mCheck.RvcParmDef.Format.NoCustRcptPrntTime;
            }
            return mCheck.RvcParmDef.Format.GcPrntTime;
        }

        /// <summary>
        /// Prints only the tender lines from the sorted detail; the Belgian and TmedAfterSummary
        /// layouts use it to place tenders separately from the rest.
        /// </summary>
        private void PrintTenderDetail(){
           foreach (SortedDetailBase detail in mSortedList)
            {
                if (detail is TenderSortedDetail)
                {
                    FormatCheckDetailLine(detail);
                }
            }
        }

        /// <summary>
        /// A check never printed (page 0) starts on page 1 when printing round by round or when a
        /// first-page length is set; otherwise it stays on page 0. A check already printed moves to
        /// its next page only on a roll printer under the same condition.
        /// </summary>
        private void SetStartingPageNumber()
        {
            bool roundByRoundCheckOrPageOneLinesSpecified = mParameters.RoundByRound || (mPageOneMaximumLines > 0);
            if (mCheck.PageNumber == 0)
            {
                if (roundByRoundCheckOrPageOneLinesSpecified)
                {
                    mCheck.PageNumber = 1;
                }
            }
            else
            {
                if (mRollPrinter & roundByRoundCheckOrPageOneLinesSpecified)
                {
                    mCheck.PageNumber++;
                }
            }
        }

        /// <summary>
        /// The leading line feeds are stored on the job rather than emitted as data, and LineFind
        /// starts at that count so pagination includes them.
        /// </summary>
        private void FormatInitialBlankLines()
        {
            mPrintJob.NumLeadingLinefeeds = GetNumberOfBlankLinesAtTopOfPage();
            mCheck.LineFind = (int)mPrintJob.NumLeadingLinefeeds;
        }

        /// <summary>
        /// When appending to a slip, the current LineFind is returned, so the feeds skip down to
        /// where the previous round stopped. Pages after the first use LineFeedsBeforeOther when it
        /// is positive, and everything else uses LineFeedsBeforeFirst.
        /// </summary>
        private int GetNumberOfBlankLinesAtTopOfPage()
        {
            if (AppendingToAPreviousSlip)
            {
                return mCheck.LineFind;
            }
            else if ((mCheck.PageNumber > 1) && mDefs.RvcParm.Format.LineFeedsBeforeOther > 0)
            {
                return mDefs.RvcParm.Format.LineFeedsBeforeOther;
            }
            else
            {
                return (int)mDefs.RvcParm.Format.LineFeedsBeforeFirst;
            }
        }

        /// <summary>
        /// Only slip and roll printers get configured page lengths; for other printers the fields
        /// keep their current values. Slips are always floored at MIN_SLIP_PRINTER_LINES_PER_PAGE,
        /// while roll printers are floored only when a first-page length is set.
        /// </summary>
        private void SetPageSizes()
        {
            if (mSlipPrinter || mRollPrinter)
            {
                mPageOneMaximumLines = mDefs.RvcParm.Format.LinesFirst;
                mOtherPageMaximumLines = mDefs.RvcParm.Format.LinesOther;
                if (mSlipPrinter)
                {
                    AdjustPageSizeForBadProgramming(MIN_SLIP_PRINTER_LINES_PER_PAGE);
                }
                else if (mRollPrinter && mPageOneMaximumLines > 0)
                {
                    AdjustPageSizeForBadProgramming(MIN_LINES_PER_PAGE);
                }
            }
        }

        /// <summary>
        /// Raises a first-page length below the minimum to the minimum and logs it. A short
        /// other-page length copies the first-page length. First 10, other 5 and minimum 20 give 20
        /// and 20; first 30 and other 5 give 30 and 30.
        /// </summary>
        private void AdjustPageSizeForBadProgramming(int minLinesPerPage) 
        {
            if (mPageOneMaximumLines < minLinesPerPage)
            {
                mPageOneMaximumLines = minLinesPerPage;
                LogUtils.LogAlways(
                    "Adjusting number of lines per page as not configured appropriately",
                    EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER
                );
            }
            if (mOtherPageMaximumLines < minLinesPerPage)
            {
                mOtherPageMaximumLines = mPageOneMaximumLines;
            }
        }

        /// <summary>
        /// One cover uses the singular text; any other count fills the plural format, for example 4
        /// covers.
        /// </summary>
        private void AddCoversAtEnd()
        {
            string coversString;
            if (mCheck.Covers == 1)
            {
                coversString = GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.COVER);
            }
            else
            {
                coversString = StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.COVERS), mCheck.Covers);
            }
            AddCenteredLineDW(coversString);
        }

        /// <summary>
        /// Falls back to the current print time when the check has no close time
        /// (DateTime.MinValue), then prints the closed marker in every print language and the time.
        /// </summary>
        private void AddClosedLines()
        {
            DateTime checkCloseTime = mCheck.CheckCloseTime;
            if (checkCloseTime == DateTime.MinValue)
            {
                checkCloseTime = mDefs.TimeUtc;
            }
            AddBlankLines(1);
            PrintCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.DATE_CLOSED_MARKER);
            AddCenteredLineSW(mFormatter.DateAndTimeUtc(checkCloseTime, true));
        }

        /// <summary>
        /// Zero means no linked check, so no line is printed.
        /// </summary>
        private void PrintAddedToFromCheckNumber(PosCoreText.EPrintingIds printingTextId, int checkNumber)
        {
            if (checkNumber != 0)
            {
                AddInNameColumn(StringUtils.SafeStringFormat(GetPrintingText(printingTextId), checkNumber), 0);
            }
        }

        /// <summary>
        /// Order on paper: transfer notice, added-to line, added-from line, then one line per split
        /// target.
        /// </summary>
        private void PrintCheckAddedSplitTransferredLines() 
        {
            PrintCheckTransferredInformation();
            PrintAddedToFromCheckNumber(Elmetor.Ops.PosCoreText.EPrintingIds.CHECK_IS_ADDED_TO, mParameters.AddedToCheckNumber);
            PrintAddedToFromCheckNumber(Elmetor.Ops.PosCoreText.EPrintingIds.CHECK_ADDED_FROM, mParameters.AddedFromCheckNumber);
            PrintSplitToLines();
        }

        /// <summary>
        /// Printed only for round-by-round transfers: a notice, then the employee on the left and
        /// the revenue center name on the right.
        /// </summary>
        private void PrintCheckTransferredInformation()
        {
            if (mParameters.RoundByRound && mCheck.TF_PRINT_CHK_XFER_LINE)
            {
                AddCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds.CHECK_IS_TRANSFERRED_TO);
                AddLineLeftAndRightJustified(mFormatter.EmplNumCheckName(mCheck.CheckEmployee),
                                             mDefs.RvcParm.Name.GetString(mDefs.LangId),
                                             true);
            }
        }

        /// <summary>
        /// One name-and-amount line per split target check; a null list prints nothing.
        /// </summary>
        private void PrintSplitToLines()
        {
            if (mParameters.SplitChecksList != null)
            {
                foreach (SplitCheckData split in mParameters.SplitChecksList)
                {
                    AddNameAndTotal(StringUtils.SafeStringFormat(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.SPLIT_TO_CHECK), 
                                                                 split.CheckNumber), 
                                    split.Amount);
                }
            }
        }

        /// <summary>
        /// Skips zero amounts; otherwise prints in all print languages through PrintSummaryTotal.
        /// </summary>
        private void PrintSummaryTotalIfNotZero(Elmetor.Ops.PosCoreText.EPrintingIds printingId, decimal amount)
        {
            if (amount != 0)
            {
                PrintSummaryTotal(printingId, amount); 
            }
        }

        /// <summary>
        /// Prints the line in the primary language, repeats it for each secondary print language,
        /// and restores the main language; the other summary helpers follow the same pattern.
        /// </summary>
        private void PrintSummaryTotal(PosCoreText.EPrintingIds printingId, decimal amount)
        {
            AddNameAndTotal(printingId, amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    AddNameAndTotal(printingId, amount);
                }
                SwitchToMainLanguage();
            }
        }

        private void PrintSummaryTotal(ITranslatableString name, decimal amount)
        {
            AddNameAndTotal(name, amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    AddNameAndTotal(name, amount);
                }
                SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// Returns early on zero, so no language switching occurs for an empty amount.
        /// </summary>
        private void PrintSummaryTotalIfNotZero(Descriptor descriptor, decimal amount)
        {
            if (amount == 0)
            {
                return;
            }

            AddNameAndTotalIfNotZero(descriptor, amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    AddNameAndTotalIfNotZero(descriptor, amount);
                }
                SwitchToMainLanguage();
            }
        }

        private void PrintSummaryTotalIfNotZero(DbStringEntry name, decimal amount)
        {
            if (amount == 0)
            {
                return;
            }

            AddNameAndTotalIfNotZero(name, amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {
                    SwitchLanguage(data);
                    AddNameAndTotalIfNotZero(name, amount);
                }
                SwitchToMainLanguage();
            }
        }

        private void PrintCenteredLine(Elmetor.Ops.PosCoreText.EPrintingIds printingId)
        {
            AddCenteredLine(GetPrintingText(printingId));
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData data in mPrintLangList)
                {

                    SwitchLanguage(data);
                    AddCenteredLine(GetPrintingText(printingId));
                }
                SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// For round-by-round prints with the employee-workstation option, prints the transaction
        /// employee and workstation number. The number joins the same line when there is room;
        /// otherwise it goes right-justified on a second line.
        /// </summary>
        private void AddEmployeeWorkstationLine()
        {
            if (mParameters.RoundByRound && mDefs.RvcParm.Format.EmplUwsLine)
            {
                mPrintStr.Clear();
                mPrintStr.PadToStartColumn(0);
                mPrintStr.Add(mFormatter.EmplNumCheckName(mCheck.TransactionEmployee));
                mPrintStr.Add(" ");
                string number = mDefs.Workstation.ObjectNumber.ToString();
                if (mPrintStr.RoomForRightJustifiedData(number, mPrintWidth))
                {
                    mPrintStr.Add(number);
                }
                else
                {
                    AddPaddedLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.AddRight(number, mPrintWidth);
                }
                AddPaddedLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the secondary print language list, except for waste checks, which return first.
        /// A language is added only when secondary printing is on and no popup language is set. It
        /// is the first language property flagged as second print language, and it must be
        /// non-zero, differ from the current language and have readable language information.
        /// </summary>
        protected void AddSecondaryLanguage()
        {
            if (mCheck.IsWasteActive)
                return;

            mPrintLangList.Clear();
            if (mDefs.RvcParm.Format.PrintSecondaryLanguage && mParameters.PrintInfo.PopupGuestCheckAndCustomerDisplayLangId == 0) 
            {
                // Assumes there is only one secondary print language
                LangID secLang = new LangID();
                List<DbLanguageProperty> list = mDefs.DS.ReadLanguageProperty();
                if (list != null)
                {
                    foreach (DbLanguageProperty prop in list)
                    {
                        if (prop.Is2ndPrintLang)
                        {
                            secLang = prop.LangID;
                            break;
                        }
                    }
                }
                if ((int)secLang != 0 && mLangData.LangId != (int) secLang)
                {
                    DbLanguageInformation langInfo = mDefs.DS.ReadLanguageInformationByID(new LangID(secLang));
                    if (langInfo != null)
                    {
                        LanguageData data = new LanguageData();
                        data.Set((int)secLang, langInfo);
                        mPrintLangList.Add(data);
                    }
                }
            }
        }

        protected override void SetActualPrintAttributes()
        {
            SetLanguageAttributes();
        }

        /// <summary>
        /// Resets the language attributes and recomputes where item names end: the full width when
        /// double wide, else the total column minus the price width.
        /// </summary>
        protected override void UpdatePrintAttributes()
        {
            SetLanguageAttributes();
            mNameEndColumn = mPrintAttribute.IsDoubleWide ? mPrintWidth : (mTotalEndColumn - mMaxPriceWidth);
        }

        /// <summary>
        /// Asian character languages print double wide unless the revenue center forces single
        /// width. Header descriptors use the inverse attribute when red headers are configured, and
        /// widths and columns are recalculated for the chosen attribute.
        /// </summary>
        private void SetLanguageAttributes()
        {
            if (mLangData.AsianCharacters && !mDefs.RvcParm.Format.AsianCharactersSingleWideOnGuestCheck)
            {
                mPrintAttribute = PrintJobDataLineAttribute.DoubleWide;
                mPrintInverseAttribute = PrintJobDataLineAttribute.InverseDW;
            }
            else
            {
                mPrintAttribute = PrintJobDataLineAttribute.Normal;
                mPrintInverseAttribute = PrintJobDataLineAttribute.Inverse;
            }

            mDescriptorAttribute = mDefs.Check.RvcParmDef.Format.PrntHdrRed ? mPrintInverseAttribute : mPrintAttribute;
            SetWidthsAndColumns();
        }

        /// <summary>
        /// At warning level or more verbose, logs the printer kind, the round range, the slip
        /// append line and the page state; it writes only to the log.
        /// </summary>
        private void LogDetails(bool appendingToSlip)
        {
            if (LogUtils.ShouldLog(ELogLevel.ELOG_LEVEL_WARNING, EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER))
            {
                if (mSlipPrinter)
                {
                    LogUtils.LogAlways("Printing check to slip printer",
                                EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                }
                else if (mRollPrinter)
                {
                    LogUtils.LogAlways("Printing check to roll printer",
                                       EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                }
                else if (mParameters.FormatOnly)
                {
                    LogUtils.LogAlways("Creating a check image for SIM or the journal",
                                       EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                }
                else
                {
                    LogUtils.LogAlways("Printing check to non roll or slip printer",
                                       EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                }

                if (mParameters.RoundByRound)
                {
                    if (mParameters.StartRoundNumber == mParameters.EndRoundNumber)
                    {
                        LogUtils.LogAlways("Printing round " + mParameters.StartRoundNumber,
                                            EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                    }
                    else
                    {
                        LogUtils.LogAlways("Printing round " + mParameters.StartRoundNumber + " to round " + mParameters.EndRoundNumber,
                                           EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                    }
                }
                
                if (appendingToSlip)
                {
                    LogUtils.LogAlways("Appending to a previous slip at line " + (1 + mPrintJob.NumLeadingLinefeeds),
                                       EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
                }

                LogUtils.LogAlways("check page " + mCheck.PageNumber + "; line " + mCheck.LineFind + "; page 1 size " + mPageOneMaximumLines,
                                   EGatewayAppParams.LOG_ZONE_INDEX.POS_DATACENTER);
            }
        }

        /// <summary>
        /// Totals discount allocations per tax label with the sign reversed. Each allocation counts
        /// once for each distinct label among its item's tax rates: an allocation of -2 on rates
        /// labelled A, A and B adds 2 to A and 2 to B. The totals print as discount lines.
        /// </summary>
        private void PrintDiscountLines()
        {
            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            foreach (SortedDetailBase currLine in mSortedList)
            {
                if (currLine.DetailItem is DbDiscountDetail)
                {
                    foreach (DiscountAllocation discAlloc in (currLine.DetailItem as DbDiscountDetail).DiscAllocations)
                    {
                        List<string> taxLabelNames = new List<string>();
                        foreach (int taxDef in discAlloc.MenuItemDetail.TaxDataPerRate.Keys)
                        {
                            TaxRateDef tr = mDefs.TaxParameters.Taxes.TaxRate[taxDef];
                            if (!taxLabelNames.Contains(tr.TaxLabel))
                            {
                                taxLabelNames.Add(tr.TaxLabel);
                            }
                        }
                        foreach (string taxLabelName in taxLabelNames)
                        {
                            if (result.ContainsKey(taxLabelName))
                            {
                                decimal temp = result[taxLabelName];
                                temp += (discAlloc.Total * -1);
                                result[taxLabelName] = temp ;
                            }
                            else
                            {
                                result.Add(taxLabelName, discAlloc.Total * -1);
                            }
                        }
                    }
                }
            }            
            AddLabelsToVATLines(result, PosCoreText.EPrintingIds.DISCOUNTS);
        }

        /// <summary>
        /// Adds each service charge line's amount once per tax rate key, merging into the shared
        /// dictionary that may already hold auto service charge amounts, and prints the combined
        /// totals as other-charge lines.
        /// </summary>
        private void PrintServiceChargeLines()
        {
            foreach (SortedDetailBase currLine in mSortedList)
            {
                if (currLine.DetailItem is DbServiceChargeDetail)
                {
                    foreach (int svcTaxDef in (currLine.DetailItem as DbServiceChargeDetail).TaxDataPerRate.Keys)
                    {
                        TaxRateDef tr = mDefs.TaxParameters.Taxes.TaxRate[svcTaxDef];
                        AddToSvcChgTaxSummary(tr, currLine.Amount);
                    }
                }
            }
            AddLabelsToVATLines(ServiceChargeTaxInformation, PosCoreText.EPrintingIds.OTHERS);
        }

        /// <summary>
        /// A voided closed check uses the negated previous auto service total; other checks use the
        /// current total. The amount is added once per active tax rate that has a label.
        /// </summary>
        private void PrintAutoServiceChargeLines()
        {
            decimal autoServiceAmount = (mCheck.ClosedCheckVoid ? -mPrevious.AutoSvcTotal : mCurrent.AutoSvcTotal);
            foreach (TaxRateDef tr in GetActiveTaxRateForAutoSvc())
            {
                string taxLabel = tr.TaxLabel;
                if (taxLabel != null)
                {
                    AddToSvcChgTaxSummary(tr, autoServiceAmount);
                }
            }
        }

        /// <summary>
        /// Sums into an existing label entry or creates one.
        /// </summary>
        private void AddToSvcChgTaxSummary(TaxRateDef trDef, decimal amount)
        {
            if (ServiceChargeTaxInformation.ContainsKey(trDef.TaxLabel))
            {
                ServiceChargeTaxInformation[trDef.TaxLabel] += amount;
            }
            else
            {
                ServiceChargeTaxInformation.Add(trDef.TaxLabel, amount);
            }
        }

        /// <summary>
        /// Returns the tax rates flagged for auto gratuity. Bit numbers are one-based, so rate
        /// index 0 is bit 1. When the check has a valid serving period, a rate must also be active
        /// in the serving period tax mask.
        /// </summary>
        private List<TaxRateDef> GetActiveTaxRateForAutoSvc()
        {
            List<TaxRateDef> taxRateDef = new List<TaxRateDef>();
            for (int rateIndex = 0; rateIndex < TaxRates.NumTaxRates; ++rateIndex)
            {
                if (mCheck.AutoGratutityTaxRate.CheckBit(1 + rateIndex))
                {
                    if(!mCheck.ServingPeriod.ServingPeriodID.Valid || mCheck.CheckServingPeriodTaxMask.RateIsActive(rateIndex + 1))
                    {
                        TaxRateDef tr = mDefs.TaxParameters.Taxes.TaxRate[rateIndex];
                        taxRateDef.Add(tr);
                    }
                }
            }
            return taxRateDef;
        }

        /// <summary>
        /// Prints one line per label with a non-zero total. The line text starts with " 1",
        /// followed by the given printing text, the amount and the tax label.
        /// </summary>
        private void AddLabelsToVATLines(Dictionary<string, decimal> taxLabelSummary, Enum Printing)
        {
            if (taxLabelSummary != null)
            {
                foreach (KeyValuePair<string, decimal> item in taxLabelSummary)
                {
                    if (item.Value != 0)
                    {
                        //Line 1 reserved for Discounted Line item.
                        string line = string.Format("{0} {1}", " 1", GetPrintingText(Printing));
                        AddSummaryLine(line, GetTotal(item.Value), string.Empty, item.Key, false);
                    }
                }
            }
        }

        /// <summary>
        /// Per label-and-percentage totals for the Belgian tax summary: contributing rate IDs,
        /// percentage scaled by 100, and gross, net and tax amounts.
        /// </summary>
        internal class TaxLabelSummary
        {
            internal List<int> mTaxID;
            internal string mLabel;
            internal decimal mGrossTotal;
            internal decimal mPercentage;
            internal decimal mNet;
            internal decimal mTaxTotal;
        }

        private SortedDictionary<string, TaxLabelSummary> mTaxSummary;

        /// <summary>
        /// Groups tax rates that have a label by label and percentage, so two rates with one label
        /// but different percentages stay apart. Add-on tax gives gross = taxable + tax and net =
        /// taxable; taxable 100 and tax 8 give 108 and 100. VAT gives gross = taxable and net =
        /// taxable - tax. The auto service charge is merged in, then all gross lines, all tax lines
        /// and all net lines print.
        /// </summary>
        private void PrintTaxSummaryWithLabels() 
        {
            mTaxSummary = new SortedDictionary<string, TaxLabelSummary>();
            Dictionary<string, TaxLabelSummary> tempSummary = new Dictionary<string, TaxLabelSummary>();
            for (int i = 0; i < TaxRates.NumTaxRates; i++)
            {
                decimal grossTaxable;
                // Delta mode uses the round's change. Otherwise a voided closed check uses the
                // negated previous taxable amount and other checks the current one; tax is chosen
                // the same way.
                grossTaxable = mDeltaTotals ? mCurrent.TaxableSales[i] - mPrevious.TaxableSales[i] : mCheck.ClosedCheckVoid ? -mPrevious.TaxableSales[i] : mCurrent.TaxableSales[i];
                if (grossTaxable != 0)
                {
                    TaxRateDef taxDef = mDefs.TaxParameters.Taxes.TaxRate[i];
                    if(taxDef != null){
                        decimal taxTotal = mDeltaTotals ? mCurrent.Tax[i] - mPrevious.Tax[i] : mCheck.ClosedCheckVoid ? -mPrevious.Tax[i] : mCurrent.Tax[i];
                        decimal tempGross = mDefs.TaxParameters.TaxOpAddOn ? grossTaxable + taxTotal : grossTaxable;
                        decimal tempNet = mDefs.TaxParameters.TaxOpAddOn ? grossTaxable : grossTaxable - taxTotal;

                        if(!String.IsNullOrEmpty(taxDef.TaxLabel)){
                            String labelKey = taxDef.TaxLabel + "_" + taxDef.Percentage;
                            TaxLabelSummary summary;
                            if(tempSummary.ContainsKey(labelKey)){
                                summary = tempSummary[labelKey];
                            }else{
                                summary = new TaxLabelSummary();
                                summary.mLabel = taxDef.TaxLabel;
                                // Percentage is stored as a fraction and scaled for printing, so
                                // 0.21 prints as 21.
                                summary.mPercentage = taxDef.Percentage * 100m;
                                summary.mTaxID = new List<int>();
                                tempSummary.Add(labelKey, summary);
                            }
                            summary.mTaxID.Add(taxDef.TaxID);
                            summary.mTaxTotal += taxTotal;
                            summary.mGrossTotal += tempGross;
                            summary.mNet += tempNet;
                        }
                    }
                }
            }
            if (mCheck.AutoServiceChargeActive)
            {
                if ((mCheck.ClosedCheckVoid ? -mPrevious.AutoSvcTotal : mCurrent.AutoSvcTotal) != 0)
                {
                    AddAutoServiceChargeToTaxSummary(tempSummary);
                }
            }
            // mTaxSummary is rebuilt for each call and keyed by label plus percentage, so output
            // follows that key's order.
            foreach (var item in tempSummary.OrderBy(entry => entry.Value.mLabel))
            {
                mTaxSummary.Add(item.Key,item.Value);    
            }
            PrintGrossSummary();
            PrintTaxSummary();
            PrintNetSummary();
        }

        private void PrintGrossSummary()
        {
            foreach (TaxLabelSummary obj in mTaxSummary.Values)
            {
                AddSummaryLine(Elmetor.Ops.PosCoreText.EPrintingIds.GROSS, obj.mGrossTotal, obj);
            }
        }

        private void PrintTaxSummary()
        {
            foreach (TaxLabelSummary obj in mTaxSummary.Values)
            {
                AddSummaryLine(Elmetor.Ops.PosCoreText.EJournalIds.TAX, obj.mTaxTotal, obj);
            }
        }

        private void PrintNetSummary()
        {
            foreach (TaxLabelSummary obj in mTaxSummary.Values)
            {
                AddSummaryLine(Elmetor.Ops.PosCoreText.EPrintingIds.NET, obj.mNet, obj);
            }
        }

        /// <summary>
        /// Formats one summary row with the printing text, amount, percentage followed by "%", and
        /// the tax label.
        /// </summary>
        private void AddSummaryLine(Enum id, decimal amount, TaxLabelSummary obj)
        {
            AddSummaryLine(GetPrintingText(id),
                            GetTotal(amount),
                            GetTotal(obj.mPercentage) + "%",
                            obj.mLabel, true);
        }

        /// <summary>
        /// Right-to-left languages get one concatenated string. Otherwise the text is on the left,
        /// the percentage and the padded amount are right-justified at mTotalEndColumn, and the tax
        /// label goes at mTaxLabelColumn. A label that does not fit moves to its own line, ending
        /// just before the void or return column. Voided closed checks add the exempt text, and the
        /// row is padded, emitted and the buffer cleared.
        /// </summary>
        private  void AddSummaryLine(string line, string total, string percentage, string taxLabel, bool isPaddingNeeded)
            {
            if(mPrimaryLangData.RightToLeft){
                mPrintStr.Add(taxLabel + " " + total + " " + percentage + " " + line);
            }else{
                if(isPaddingNeeded){
                    mPrintStr.PadToStartColumn(0);
                }
                mPrintStr.Add(line);
                string pad = new string(' ', mMaxPriceWidth - total.Length >0 ? mMaxPriceWidth - total.Length : 0);
                mPrintStr.AddRight(percentage + pad + " " + total, mTotalEndColumn);
                if (!mPrintStr.RoomForRightJustifiedData(taxLabel, mVoidOrReturnFlagColumn))
                {
                    mPrintStr.Pad(mPrintWidth);
                    AddLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.AddLeft(taxLabel, (mVoidOrReturnFlagColumn - (taxLabel.Length + 1)), mVoidOrReturnFlagColumn);
                }
                else
                {
                    mPrintStr.AddLeft(taxLabel, mTaxLabelColumn, mVoidOrReturnFlagColumn);
                }
                if(mCheck.ClosedCheckVoid){
                    mPrintStr.AddLeft(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.Exempted), mVoidOrReturnFlagColumn, mExemptColumn);                   
                }
            }
            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        /// <summary>
        /// Clears the shared service charge dictionary first, so amounts from an earlier call are
        /// not reprinted. The auto service charge is added before discounts and the other service
        /// charges, and a blank line closes the block.
        /// </summary>
        private void FormatStandardDiscountServiceChargeWithTaxLabelTotals()
        {
            ServiceChargeTaxInformation.Clear();
            if (mCheck.AutoServiceChargeActive)
            {
                PrintAutoServiceChargeLines();
            }
            PrintDiscountLines();
            PrintServiceChargeLines();
            AddBlankLines(1);
        }

        /// <summary>
        /// Narrows the flag columns from the right so every flag on a line fits, recursing into
        /// combo sides and condiments first. With print width 40, an exempt flag of length 1 moves
        /// the exempt column to 38. A tax label of length 1 then puts the tax label column at 38
        /// and the total end column at 37. Columns only ever move left.
        /// </summary>
        private void GetFlagStringLength(SortedDetailBase line)
        {
            PrintDetail.ItemFlagData result = new PrintDetail.ItemFlagData();
            Elmetor.PosCore.Checks.MiSortedDetail mi = null;
            if (line != null && line is Elmetor.PosCore.Checks.MiSortedDetail)
            {
                mi = (line as Elmetor.PosCore.Checks.MiSortedDetail);
                if (mi.ComboSides != null)
                {
                    foreach (Elmetor.PosCore.Checks.MiSortedDetail combo in mi.ComboSides)
                    {
                        GetFlagStringLength(combo);
                    }
                }
                if (mi.Condiments != null)
                {
                    foreach (Elmetor.PosCore.Checks.MiSortedDetail condi in mi.Condiments)
                    {
                        GetFlagStringLength(condi);
                    }
                }
                result = GetItemFlagData(mi.DetailItem);
            }
            else
            {
                result = GetItemFlagData(line.DetailItem);
            }

            LineFlagInformation lineDisplayData = new LineFlagInformation();
            lineDisplayData.HaveTaxLabel |= result.TaxLabel != null && result.TaxLabel.Length > 0;
            lineDisplayData.HaveReturns |= result.ReturnFlag != null && result.ReturnFlag.Length > 0;
            lineDisplayData.HaveVoids |= result.VoidFlag != null && result.VoidFlag.Length > 0;
            lineDisplayData.HaveExempts |= result.ExemptFlag != null && result.ExemptFlag.Length > 0;

            if (lineDisplayData.HaveExempts)
            {
                mExemptColumn = Math.Min(mExemptColumn, (mPrintWidth - (result.ExemptFlag.Length + 1)));
            }
            if (lineDisplayData.HaveReturns || lineDisplayData.HaveVoids)
            {
                mVoidOrReturnFlagColumn = Math.Min(mVoidOrReturnFlagColumn, mExemptColumn - (Math.Max(result.ReturnFlag.Length, result.VoidFlag.Length) + 1));
            }
            if (lineDisplayData.HaveTaxLabel)
            {
                // The tax label column never moves further left than six characters from the right
                // edge, whatever the label length.
                mTaxLabelColumn = Math.Max(mPrintWidth - 6,Math.Min(mTaxLabelColumn, (mVoidOrReturnFlagColumn - (result.TaxLabel.Length + 1))));
                mTotalEndColumn = mTaxLabelColumn - 1;
            }
        }

        /// <summary>
        /// Per-line record of which flags a detail line carries.
        /// </summary>
        private class LineFlagInformation
        {
            internal int MaxTaxLabelLength;
            internal bool HaveTaxLabel;
            internal bool HaveVoids;
            internal bool HaveReturns;
            internal bool HaveExempts;
        }

        /// <summary>
        /// Belgian checks reset every flag column to the full width, then narrow them by scanning
        /// the sorted lines, every active discount and every service charge, each wrapped in a
        /// temporary sorted line. The name end column is then derived for all checks.
        /// </summary>
        private void SetColumnPositionsForPricesAndTaxLabels()
        {
            if (mDefs.BelgiumGuestCheck)
            {
                //Reset the Tax and Return label position.
                mExemptColumn = mPrintWidth;
                mVoidOrReturnFlagColumn = mPrintWidth;
                mTaxLabelColumn = mPrintWidth;
                mTotalEndColumn = mPrintWidth;
                //Get all the Required widths.                
                //Since we are sorting in the way we are printing for the belgium print, we need to separate
                //out discount and tenders in separate loops.
                foreach (SortedDetailBase currLine in mSortedList)
                {
                    GetFlagStringLength(currLine);
                }
                foreach (DataStore.DbRecords.CheckDetailItem discount in mDefs.Check.Detail.GetActiveDiscountList())
                {
                    SortedDetailBase temp = new SortedDetailBase(NumberFormatInfo.CurrentInfo);
                    temp.DetailItem = discount;
                    GetFlagStringLength(temp);                    
                }
                foreach (DataStore.DbRecords.CheckDetailItem charge in mDefs.Check.Detail.GetServiceChargeList())
                {
                    SortedDetailBase temp = new SortedDetailBase(NumberFormatInfo.CurrentInfo);
                    temp.DetailItem = charge;
                    GetFlagStringLength(temp);                    
                }
            }
            // Double-wide names use the full width; otherwise names end where the price column
            // begins, before the total end column.
            mNameEndColumn = mPrintAttribute.IsDoubleWide ? mPrintWidth : (mTotalEndColumn - mMaxPriceWidth);
        }

        /// <summary>
        /// For each active auto gratuity rate, computes tax on the auto service amount with
        /// TaxCalc.TaxAlg. Add-on tax gives gross = amount + tax and net = amount; VAT gives gross
        /// = amount and net = amount - tax. When the tax mode is neither, gross and net stay 0. The
        /// result merges into the entry with the same label and percentage or becomes a new entry.
        /// </summary>
        private void AddAutoServiceChargeToTaxSummary(Dictionary<string,TaxLabelSummary> tempSummary)
        {
            foreach (TaxRateDef tr in GetActiveTaxRateForAutoSvc())
            {
                String labelKey = tr.TaxLabel + "_" + tr.Percentage;
                TaxLabelSummary obj = new TaxLabelSummary();
                obj.mLabel = tr.TaxLabel;
                obj.mPercentage = tr.Percentage * 100;
                decimal autoGross = 0m;
                decimal autoNet = 0m;
                decimal autoServiceAmount = (mCheck.ClosedCheckVoid ? -mPrevious.AutoSvcTotal : mCurrent.AutoSvcTotal);
                decimal autoTax = TaxCalc.TaxAlg(autoServiceAmount, tr, mDefs.TaxParameters, mDefs.BaseCurrencyDp);
                if (mDefs.TaxParameters.TaxOpAddOn)
                {
                    autoGross = autoServiceAmount + autoTax;
                    autoNet = autoServiceAmount;
                }
                else if (mDefs.TaxParameters.TaxOpVat)
                {
                    autoGross = autoServiceAmount;
                    autoNet = autoServiceAmount - autoTax;
                }
                obj.mGrossTotal = autoGross;
                obj.mNet = autoNet;
                obj.mTaxTotal = autoTax;
                obj.mTaxID = new List<int> { tr.TaxID };
                if (tempSummary.ContainsKey(labelKey))
                {
                    TaxLabelSummary data = tempSummary[labelKey];
                    data.mTaxTotal += autoTax;
                    data.mGrossTotal += autoGross;
                    data.mNet += autoNet;
                    data.mTaxID.Add(tr.TaxID);
                    tempSummary[labelKey] = data;
                }
                else
                {
                    tempSummary.Add(labelKey, obj);
                }
            }
        }
    }
}
