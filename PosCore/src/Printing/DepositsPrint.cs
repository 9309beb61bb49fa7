/*
 * Prints a list of deposit details on the workstation's receipt printer. DepositsPrinting.Print
 * fills a PrintDefinitions through IPrintInfo and hands the list to PrintDepositDetails. It
 * submits the resulting job unsupervised, but only when one was produced. PrintDepositDetails
 * keeps the list for FormatData, which lays out an employee-and-time header and then one separated
 * block per deposit.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using System.Collections.Generic;
    using Elmetor.PosCore.Common;
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using Ops = Elmetor.Ops;

    class DepositsPrinting
    {
        internal static void Print(IPrintInfo printInfo, List<DbDepositDetail> list)
        {
            PrintDefinitions defs = new PrintDefinitions();
            // Fills defs with workstation, employee, currency, locale and time data before the
            // formatter is built from them.
            printInfo.InitPrinterDefinitions(defs, printInfo.GuestCheckAndCustomerDisplayLangId);
            PrintDepositDetails print = new PrintDepositDetails(defs, printInfo.GuestCheckAndCustomerDisplayLangId);
            PrintJob job;
            print.CreatePrintJob(list, out job);

            // The job stays null when no printer could be resolved, and then nothing is submitted.
            if (job != null)
            {
                PrintManager.SubmitUnsupervisedJob(job, false);
            }
        }
    }

    internal class PrintDepositDetails : PrintDetail
    {
        private List<DbDepositDetail> mList;

        public PrintDepositDetails(PrintDefinitions defs, int langId) : base(defs, langId)
        {
        }

        public void CreatePrintJob(List<DbDepositDetail> list, out PrintJob job)
        {
            // Set to null first so the caller sees null on the early return when no printers are
            // found.
            job = null;
            // Must be stored before formatting, because FormatData iterates mList.
            mList = list;

            if (!GetPrinters())
            {
                return;
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            AddLineLeftAndRightJustified(mFormatter.EmplNumCheckName(mDefs.Employee),
                                         mFormatter.DateAndTimeUtc(DateTime.Now, false),
                                         true);

            // A blank line goes only between deposits, so three deposits get two blank lines.
            bool firstDeposit = true;
            foreach (DbDepositDetail deposit in mList)
            {
                if (firstDeposit)
                {
                    firstDeposit = false;
                }
                else
                {
                    AddBlankLines(1);
                }

                AddSeparatorLine();
                AddCenteredLine(StringUtils.SafeStringFormat(
                    GetPrintingText(Ops.PosCoreText.EPrintingIds.P100DEPOSITDETAILS_DEPOSIT_ID),
                    new object[] { deposit.Data.mDepositId }));
                // The deposit time is stored as UTC and converted to local time before formatting.
                AddCenteredLine(mFormatter.DateAndTimeUtc(deposit.Data.mDateTimeUtc.ToLocalTime(), false));
                AddSeparatorLine();
                FormatDepositDetail(deposit, true);
            }

            // One page cut follows all deposits.
            mPrintJob.BPageCut = true;
        }

        private bool GetPrinters()
        {
            // Clears printers left from any earlier use of this job before the new ones are added.
            mPrintJob.Printers.Clear();

            DbPrinter primaryPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.ReceiptPrinterId());
            DbPrinter backupPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.BackupPrinterId());

            // Falls back to the guest check printer when no receipt printer record is found. The
            // backup printer is read on its own and may itself be null.
            if (primaryPrinter == null)
            {
                primaryPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.GuestCheckPrinterId());
            }

            return AddPrinters(primaryPrinter, backupPrinter);
        }
    }
}
