/*
 * Prints a chit for a cash pull. Print fills print definitions for the workstation's language and
 * the data's employee, and has CashPullChit lay out the lines. If a job comes back, it is sent to
 * the print manager as an unsupervised job. CreatePrintJob leaves the job null when
 * GetValidationPrinters fails, so in that case nothing is formatted or submitted. FormatData, the
 * override of the base layout step, writes the header and then the body. It then marks the job for
 * a partial page cut and names it.
 */
using Elmetor.Ops;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.Printing;
using Elmetor.PosCore.Text;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;
using System;

namespace Elmetor.PosCore.Printing
{
    class CashPullChitPrinting
    {
        internal static void Print(IPrintInfo printInfo, CashPullChitData data)
        {
            try
            {
                PrintDefinitions defs = new PrintDefinitions();
                // Defs are filled for the workstation language first, and Employee is set
                // afterward, so the signer shown comes from the chit data.
                printInfo.InitPrinterDefinitions(defs, printInfo.UwsDef.LangID);
                defs.Employee = data.Employee;
                CashPullChit cashPullChit = new CashPullChit(defs, data);
                PrintJob job;
                cashPullChit.CreatePrintJob(out job);
                // The job is still null when no validation printer was found, and then nothing is
                // submitted.
                if (job != null)
                {
                    PrintManager.SubmitUnsupervisedJob(job, false);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and shown but not rethrown, so a failed chit does not
                // stop the caller.
                CoreLogging.LogAlways("Cash Pull Chit Printing Exception: ", ex);
                printInfo.ShowException("Cash Pull Chit Printing Exception: ", ex);
            }
        }
    }

    class CashPullChit : PrintCommon
    {
        CashPullChitData mData;
        internal CashPullChit(PrintDefinitions defs, CashPullChitData data) : base(defs, defs.LangId)
        {
            mData = data;
        }

        internal void CreatePrintJob(out PrintJob job)
        {
            job = null;
            // Without validation printers the method returns before formatting, leaving job null
            // for Print to check.
            if (!GetValidationPrinters())
                return;
            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            FormatHeader();
            FormatBody();
            mPrintJob.BPartialPageCut = true;
            mPrintJob.Description = GetPrintingText(EPrintingIds.CASH_PULL_CHIT);
        }

        private void FormatHeader()
        {
            AddBackupPrinterLines();
            AddCenteredLineDW(EPrintingIds.CASH_PULL_CHIT);
            AddBlankLines(1);
            AddCenteredLine(mData.ReceptacleName.GetString(mDefs.LangId));
            AddCenteredLine(mData.SessionId.ToString());
            AddBlankLines(1);
        }

        private void FormatBody()
        {
            AddLineLeftAndRightJustified(EPrintingIds.PRINTTIME_LABEL, DateTime.Now.ToString(), true);
            AddLineLeftAndRightJustified(EPrintingIds.SERVICE_HOST, mData.ServiceHostName.GetString(mDefs.LangId), false);
            // A drawer number of 0 is treated as no drawer, and its line is left out.
            if (mData.CashDrawerNumber != 0)
                AddLineLeftAndRightJustified(EPrintingIds.CASH_DRAWER, mData.CashDrawerNumber.ToString(), false);
            // The reference line is printed only when one is given. It uses the multi-line
            // right-justified form so that a long reference can wrap.
            if (!string.IsNullOrEmpty(mData.Reference))
                AddLineLeftAndMultiLineRightJustified(EPrintingIds.REF, mData.Reference, false);

            AddLineLeftAndRightJustified(EPrintingIds.AMOUNT, mFormatter.CurrencyFormatString(mData.Amount, mData.CurrencyDecimalPlaces, mData.CurrencySymbol, mData.CurrencyTrailingSymbol, mData.CurrencyUseThousandsChar));
            AddLineLeftAndRightJustified(EPrintingIds.TENDER_CLASS, mData.ClassName, false);

            // The chit has two signature lines: the first is followed by the signer's full name,
            // and the second by the verified-by label.
            AddSignatureLine();

            FormatVoucherLine(EPrintingIds.SIGNED_BY, mData.Employee.FullName);

            AddSignatureLine();
            AddLine(GetPrintingText(EPrintingIds.VERIFIED_BY));
            AddBlankLines(1);
            // The OF text acts as a format string, with the chit number as {0} and the chit count
            // as {1}. For example, the second chit of three passes 2 and 3.
            AddCenteredLine(GetPrintingText(EPrintingIds.PAGE)
                + string.Format(PosCoreTransText.Text.GetString(EPrintingIds.OF), mData.CurrentChitNumber, mData.ChitCount));
        }
    }
}
