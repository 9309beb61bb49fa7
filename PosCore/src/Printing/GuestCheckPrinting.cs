/*
 * Prints, reprints, journals and renders as text the guest check held in the parameters'
 * PrintInfo. Each entry point builds PrintDefinitions with GetPrintDefinitions, wraps them with
 * the parameters in a PrintGuestCheck formatter, and takes the PrintJob it produces. That job is
 * then submitted through PrintManager, turned into text lines, or logged to a JournalFormatter.
 * For a submitted job, Quebec fiscal documents are waited on first, and only a print still counted
 * as successful updates the check's printed count and page and round state through the parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Elmetor.EGateway.DataObjects;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.EGateway.EGatewayAppParams;
using static Elmetor.LES.EGateway.EGatewayAppParams;
using Elmetor.PosCore.Common;
using Elmetor.LES.MWS.Utils;
using Elmetor.LES.MWS;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Posting;
using Elmetor.PosCore.ServiceComponent.CheckAndSettlementService;
using Elmetor.PosCore.Extensibility.Printing;
using System.Collections;

namespace Elmetor.PosCore.Printing
{
    //Class for Guest Checks stuff.
    internal class GuestCheckPrinting
    {
        /// <summary>
        /// Width of the text image. Shorter lines are padded with spaces to this width; longer
        /// lines are kept whole, because PadRight never truncates.
        /// </summary>
        private const int CHECK_IMAGE_LINE_WIDTH = 40;

        internal static bool ForcePrint(GuestCheckPrintParameters parameters)
        {
            bool printStatus = false;
            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);

            var printer = new PrintGuestCheck(parameters, printDefintions);
            // ForcePrint does not call NeedToPrintGuestCheck. With FormatOnly set, the formatted
            // job is handed back in FormattedJob and the method returns false, so the check state
            // is not updated.
            printer.ConfigureForForcedPrint();

            PrintJob printJob;
            printer.CreatePrintJob(out printJob);

            if (printJob != null)
            {
                // A print count of 0, for example when an extensibility handler declines, leaves
                // the job unsubmitted and the result false.
                int printCount = GetPrintCount(parameters);
                if (printCount > 0)
                {
                    if (parameters.FormatOnly)
                    {
                        parameters.FormattedJob = printJob;
                    }
                    else
                    {
                        PrintManager.SubmitUnsupervisedJob(printJob, false, printCount);
                        printStatus = true;
                    }
                }
            }

            // For a Quebec fiscal document the result becomes whatever the wait reports, so a job
            // that does not complete leaves the check state unchanged.
            if (printStatus && printJob.QuebecFiscalDocument)
            {
                printStatus = PrintManager.WaitForPrintJobToComplete(parameters, printJob);
            }

            if (printStatus)
            {
                parameters.IncrementPrintCountAndSetPageNumberLineNumber(printJob);
            }

            return printStatus;
        }


        internal static IList<String> ForceGetCheckStandardHeader(GuestCheckPrintParameters parameters)
        {
            IList<String> checkHeaderLines = new List<String>();

            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);
            var printer = new PrintGuestCheck(parameters, printDefintions);
            printer.ConfigureForForcedPrint();

            PrintJob printJob;
            // Only the header section is formatted. Plain text lines are kept and padded to 40;
            // directives such as line feeds are dropped, unlike in GetCheckImage.
            printer.GetCheckFormatHeader(out printJob);

            int lineWidth = CHECK_IMAGE_LINE_WIDTH;
            for (int i = 0; i < printJob.PrintData.Count; i++)
            {
                if ((printJob.PrintData[i] is PrintJobDataLine))
                {
                    PrintJobDataLine printLineData = (PrintJobDataLine)printJob.PrintData[i];
                    checkHeaderLines.Add(printLineData.mstrLine.PadRight(lineWidth));
                }
            }

            return checkHeaderLines;
        }

        internal static IList<String> ForceGetCheckStandardTrailer(GuestCheckPrintParameters parameters)
        {
            IList<String> checkTrailerLines = new List<String>();

            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);
           
            var printer = new PrintGuestCheck(parameters, printDefintions);
            printer.ConfigureForForcedPrint();

            PrintJob printJob;
            printer.GetCheckFormatTrailer(out printJob);

            int lineWidth = CHECK_IMAGE_LINE_WIDTH;
            for (int i = 0; i < printJob.PrintData.Count; i++)
            {
                if ((printJob.PrintData[i] is PrintJobDataLine))
                {
                    PrintJobDataLine printLineData = (PrintJobDataLine)printJob.PrintData[i];
                    checkTrailerLines.Add(printLineData.mstrLine.PadRight(lineWidth));
                }
            }

            return checkTrailerLines;
        }

        /// <summary>
        /// Function to print a Guest Check
        /// </summary>
        internal static bool Print(GuestCheckPrintParameters parameters,
                                   out PrintJob onDemandCustomeReceiptPrintJob,
                                   Print2ndCheckQuestion print2ndCheckQuestion = null,
                                   Enum e = null,
                                   bool tfCurCnvActive = false)
        {
            onDemandCustomeReceiptPrintJob = null;

            // Timing starts here and stops just before the return; no path below leaves the method
            // early.
            int stopwatchIndex = StopWatch.GetInstance().DtlTimingStart("CheckSession.PrintGuestCheck");
            CStartAndEndLogger printGuestCheckTimingLog = new CStartAndEndLogger("Print Guest Check", LOG_ZONE_INDEX.LOG_ZONE_INDEX_Print);

            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);
            var printer = new PrintGuestCheck(parameters, printDefintions);

            // A foreign-currency amount due is set only for an unpaid check while currency
            // conversion is active.
            if (!parameters.PrintInfo.GuestChk.PaidInFull & tfCurCnvActive)
                parameters.PrintInfo.GuestChk.ForeignAmountDue = parameters.PrintInfo.ConvertCurrency(parameters.PrintInfo.GuestChk.TotalDue, true);

            // The duplicate flag is copied onto the check on every call, so a previous duplicate
            // setting does not carry over.
            if (!(parameters.Duplicata))
            {
                parameters.PrintInfo.GuestChk.TF_DUPLICATA_QUEBECSRM = false;
            }
            else
            {
                parameters.PrintInfo.GuestChk.TF_DUPLICATA_QUEBECSRM = true;
            }

            // Custom receipt settings must be in place before CreatePrintJob, which also sets
            // autoFire and customPrint.
            SetCustomPrinting(parameters, printer);
            bool printStatus = false;

            bool autoFire;
            bool customPrint;
            PrintJob printJob;
            printer.CreatePrintJob(out printJob, out autoFire, out customPrint);
            if (printJob != null)
            {
                if (customPrint)
                {
                    // A copy of a custom receipt is handed back to the caller; the original job
                    // still goes through the submit logic below.
                    onDemandCustomeReceiptPrintJob = printJob.GetCopy(false);
                }
                // A reprint is submitted once, even for an autofire check, without asking
                // extensibility for a copy count or offering a second check.
                if (parameters.Reprint)
                {
                    PrintManager.SubmitUnsupervisedJob(printJob, false);
                    printStatus = true;
                }
                else if (!autoFire)
                {
                    // On this path copies come from GetPrintCount and a second check may follow.
                    // An autofire job that is not a reprint submits nothing and returns false.
                    int printCount = GetPrintCount(parameters);
                    if (printCount > 0)
                    {
                        PrintManager.SubmitUnsupervisedJob(printJob, false, printCount);
                        // Runs before the fiscal wait below. For Quebec SRM it triggers a separate
                        // forced duplicate print, which sets parameters.Reprint and may itself
                        // update the check state.
                        Print2ndGuestCheck(parameters, printJob, print2ndCheckQuestion, e);
                        printStatus = true;
                    }
                }
            }

            if (printStatus && printJob.QuebecFiscalDocument)
            {
                printStatus = PrintManager.WaitForPrintJobToComplete(parameters, printJob);
            }

            if (printStatus)
            {
                parameters.IncrementPrintCountAndSetPageNumberLineNumber(printJob);
            }

            StopWatch.GetInstance().DtlTimingStop(stopwatchIndex, "CheckSession.PrintGuestCheck");
            printGuestCheckTimingLog.End();

            return printStatus;
        }

        public static string GetCheckImage(GuestCheckPrintParameters parameters, int langId, bool CheckTransactionIsActive)
        {
            List<string> lines = new List<string>();
            GetCheckImage(parameters, langId, CheckTransactionIsActive, lines);

            // Capacity estimate is 40 characters per line plus one spare line; for example, 10
            // lines reserve 440 characters, and longer content simply grows the builder.
            var checkImage = new StringBuilder(CHECK_IMAGE_LINE_WIDTH * (1 + lines.Count));
            foreach (var line in lines)
            {
                checkImage.AppendLine(line.PadRight(CHECK_IMAGE_LINE_WIDTH));
            }

            return checkImage.ToString();
        }

        internal static void GetCheckImage(GuestCheckPrintParameters parameters, int langId, bool CheckTransactionIsActive, List<string> lines)
        {
            GetCheckImage(parameters, langId, CheckTransactionIsActive, lines, null);
        }

        internal static void GetCheckImage(GuestCheckPrintParameters parameters, int langId, bool CheckTransactionIsActive, List<string> lines, List<int> fireRequestedHeldItemsOrTimedFiredDetailLinks)
        {
            // With no active transaction nothing is added, so the string overload returns an empty
            // string.
            if (CheckTransactionIsActive == false)
            {
                return;
            }
            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);
            // A positive langId overrides the language chosen by GetPrintDefinitions; 0 or below
            // keeps it.
            if (0 < langId)
                printDefintions.LangId = langId;

            var printer = new PrintGuestCheck(parameters, printDefintions);

            PrintJob printJob;
            // Built as a journal job with the detail link list passed through; the four-argument
            // overload passes null.
            printer.CreateJournalPrintJob(out printJob, fireRequestedHeldItemsOrTimedFiredDetailLinks);
            if (printJob == null)
            {
                return;
            }

            for (int i = 0; i < printJob.PrintData.Count; i++)
            {
                if ((printJob.PrintData[i] is PrintJobDataLine))
                {
                    PrintJobDataLine printLineData = (PrintJobDataLine)printJob.PrintData[i];

                    lines.Add(printLineData.mstrLine);
                }
                else if ((printJob.PrintData[i] is PrintJobDataDirective))
                {
                    PrintJobDataDirective prtJobDataDirective = (PrintJobDataDirective)printJob.PrintData[i];
                    // A line-feed directive becomes that many empty lines; for example, an
                    // argument of 3 adds three blank lines, and 0 or less adds none. Other
                    // directives are ignored.
                    if (prtJobDataDirective.mDirective == PrintJobDataDirective.EPrintJobDataDirective.D_LINEFEED)
                    {
                        for (int j = 0; j < prtJobDataDirective.miDirectiveArgument; j++)
                        {
                            lines.Add(String.Empty);
                        }
                    }
                }
            }
        }


        internal static void SendCheckImageToJournal(GuestCheckPrintParameters parameters,
                                                     JournalFormatter journal)
        {
            PrintDefinitions printDefintions = GetPrintDefinitions(parameters);
            // The journal image always uses the default language, replacing the one from
            // GetPrintDefinitions.
            printDefintions.LangId = parameters.PrintInfo.Languages.DefaultLangID;

            int stopwatchIndex = StopWatch.GetInstance().DtlTimingStart("CheckSession.PrintJournal");

            var printer = new PrintGuestCheck(parameters, printDefintions);
            SetCustomPrinting(parameters, printer);

            PrintJob printJob;
            printer.CreateJournalPrintJob(out printJob);

            // The journal type is customer receipt image when the formatter reports a customer
            // receipt, otherwise guest check image. An unpaid memo check print overrides both to
            // memo check image.
            JournalType journalType = printer.IsCustomerReceipt() ?
                                              JournalType.CustomerReceiptImage :
                                              JournalType.GuestCheckImage;
            if (!printDefintions.Check.PaidInFull && parameters.MemoCheckPrint)
            {
                journalType = JournalType.MemoCheckImage;
            }

            journal.LogCheckImageJournal(journalType, parameters.PrintInfo.GuestChk, printJob);

            StopWatch.GetInstance().DtlTimingStop(stopwatchIndex, "CheckSession.PrintJournal");
        }

        #region Helper Functions

        private static int GetPrintCount(GuestCheckPrintParameters parameters)
        {
            var option = new OpsQueryPrintReceiptCountEventArgs(Elmetor.PosCore.Extensibility.Printing.ReceiptType.CheckReceipt,
                                                                parameters.PrintInfo.GuestChk.TaxExempt.AnyBitsSet);
            // A handler that returns false cancels printing with a count of 0; with no handler
            // registered, the event args' own Count is used.
            if (parameters.ExtensibilityEvent != null && !parameters.ExtensibilityEvent(option))
            {
                return 0;
            }
            Math.Max(0, option.Count);
            // The count is capped at 5, so a handler asking for 8 copies gets 5.
            return Math.Min(option.Count, 5);
        }


        private static void SetCustomPrinting(GuestCheckPrintParameters parameters, PrintGuestCheck printer)
        {
            // Custom receipt data already on the formatter is kept; the extensibility event is
            // raised only when none is set.
            if (printer.CustomReceiptEventArgs != null)
                return;

            OpsCustomReceiptEventArgs args = new OpsCustomReceiptEventArgs();
            args.CashDrawerNumber = printer.CashDrawerNumber;

            // The args are adopted only when a handler exists and returns true; otherwise the
            // formatter keeps no custom receipt data.
            if (parameters.ExtensibilityEvent != null && parameters.ExtensibilityEvent(args))
                printer.CustomReceiptEventArgs = args;

        }

        private static void Print2ndGuestCheck(GuestCheckPrintParameters parameters, PrintJob job, Print2ndCheckQuestion print2ndCheckQuestion, Enum e)
        {
            if (parameters.DbTenderMediaDef.Prnt2Chks)
            {
                bool status = true;
                // Without a question delegate, or when the tender media does not ask for
                // confirmation, the second check prints without asking.
                if (print2ndCheckQuestion != null && parameters.DbTenderMediaDef.PrmptFor2Chks)
                {
                    status = print2ndCheckQuestion(e);
                }
                if (status && job.QuebecSrmConfiguredAndEnabled)
                {
                    // For Quebec SRM the second copy is a full forced print marked as duplicate,
                    // and parameters.Reprint stays true after this returns.
                    parameters.PrintInfo.GuestChk.TF_DUPLICATA_QUEBECSRM = true;
                    parameters.Reprint = true;
                    ForcePrint(parameters);
                }
                else if (status)
                {
                    // Otherwise a copy of the already formatted job is submitted once.
                    var copy = job.GetCopy(false);
                    PrintManager.SubmitUnsupervisedJob(copy, false);
                }
            }
        }

        private static void UpdateJournal(GuestCheckPrintParameters parameters, PrintJob printJob, JournalType jnlType, IAppOfflineInfo offlineInfo)
        {
        }
        #endregion 

        internal static PrintDefinitions GetPrintDefinitions(GuestCheckPrintParameters parameters)
        {
            PrintDefinitions printerDefinitions = new PrintDefinitions();
            // A nonzero guest check display language also becomes LangId; 0 leaves whatever
            // InitPrinterDefinitions set.
            parameters.PrintInfo.InitPrinterDefinitions(printerDefinitions, parameters.PrintInfo.GuestCheckAndCustomerDisplayLangId);
            if (parameters.PrintInfo.GuestCheckAndCustomerDisplayLangId != 0)
            {
                printerDefinitions.LangId = parameters.PrintInfo.GuestCheckAndCustomerDisplayLangId;
            }

            printerDefinitions.ExtensibilityEvent = parameters.ExtensibilityEvent;
            printerDefinitions.SimEvent = parameters.SimEvent;
            printerDefinitions.ExtensibilityModifyDetailData = new DelegateModifyDetailData(parameters.PrintInfo.AddPrinterExtensibilityData);
            printerDefinitions.TenderMediaType = parameters.DbTenderMediaDef.TendMedType;
            return printerDefinitions;
        }

        /// <summary>
        /// Asks whether to print the second guest check; the enum is passed through from Print
        /// unchanged, and true means print.
        /// </summary>
        public delegate bool Print2ndCheckQuestion(System.Enum e);
    }
}
