using System;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Payment.Ops.PosPay;
using Elmetor.PosCore.Text;
using Elmetor.Ops.PosCoreText;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Prints a tip declaration slip; for an edit that moves tips to another employee it prints a
    /// reversal for the old employee and a total for the new one.
    /// </summary>
    public class PrintTipChit : PrintCommon
    {
        private DbEmployee mTipDeclaredByEmpl;
        private bool mIsEdit;
        // data for print job:
        private DbEmployee mEmployee;
        private bool mDirectTips;
        private decimal mAmount;
        private decimal? mAdjustedTipTotal;
        private DbEmployee mNewEmployee;
        
        public PrintTipChit(PrintDefinitions defs, DbEmployee tipDeclaredByEmpl, bool isEdit) : base(defs, defs.LangId)
        {
            mTipDeclaredByEmpl = tipDeclaredByEmpl;
            mIsEdit = isEdit;
        }

        public void CreatePrintJob(DbEmployee employee, bool directTips, decimal amount, decimal? adjustedTipTotal, DbEmployee newEmployee, 
                out PrintJob job)
        {
            job = null;

            // The data fields are only set after a printer is found; with no printer the job stays
            // null and the fields keep older values.
            if (!GetValidationPrinters())
            {
                return; // there is no printer specified for this print!
            }

            mEmployee = employee;
            mDirectTips = directTips;
            mAmount = amount;
            mAdjustedTipTotal = adjustedTipTotal;
            mNewEmployee = newEmployee;

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            //
            // 1-substitute employee who is printing tip chit
            //
            FormatHeader(mEmployee);

            //
            // 2-if the declaring employee is different from the printing employee print both
            //
            if (mTipDeclaredByEmpl != null)
            {
                FormatEmployeeLine(mTipDeclaredByEmpl);
            }

            // 
            //declare tip amount values
            //
            EPrintingIds printText;
            if (mDirectTips)
            {
                printText = EPrintingIds.DIRECT_TIPS;
            }
            else
            {
                printText = EPrintingIds.CC_TIPS;
            }

            // Edit overrides the direct or card tip label, so all amount lines on an edited slip
            // use the edit text.
            if (mIsEdit)
            {
                printText = EPrintingIds.EDIT_TIPS;
                //
                // 3-if there is a new employee print a negative value of the amount
                // for the previous employee
                // 
                if (mNewEmployee != null)
                {
                    // A negated line reverses the amount for the previous owner, e.g. 20.00 moved
                    // prints -20.00 here and then 20.00 below.
                    AddNameAndTotalIfNotZero(printText, -mAmount);
                }
            }

            //
            // 4-print the tip amount
            //
            AddNameAndTotalIfNotZero(printText, mAmount);

            //
            // 5-if there is a new employee print the new employee with its tips
            //
            if (mAdjustedTipTotal != null)
            {
                if (mNewEmployee != null)
                {
                    FormatEmployeeLine(mNewEmployee);
                }
                    
                // Printed even without a new employee, under the header employee; zero amounts are
                // skipped.
                AddNameAndTotalIfNotZero(printText, mAdjustedTipTotal.Value);
            }

            //
            // partial cut after each tip chit print
            //
            mPrintJob.BPartialPageCut = true;

            //
            // now add our special description
            // 
            mPrintJob.Description = GetPrintingText(EPrintingIds.TIP_CHIT);
        }

        /// <summary>
        /// add name header and comma delimited employee ID and number
        /// </summary>
        /// <param name="empl"></param>
        private void FormatEmployeeLine(DbEmployee empl)
        {
            // Prints the label with a blank in place of the name, then the employee number and
            // name on an indented line.
            string completion = PosCoreTransText.Text.GetString(EJournalIds.EMPLOYEE);

            //
            // add empty string as the name will always be present in this case
            //
            AddLine(String.Format(completion, " "), PrintJobDataLineAttribute.Normal);
            AddLine("  " + mFormatter.EmplNumLastFirst(empl), PrintJobDataLineAttribute.Normal);
        }

        private void FormatHeader(DbEmployee employee)
        {
            // there may be a backup Printer Line: add it first
            AddBackupPrinterLines();

            //
            // show format rvc, employee name and date
            //
            AddSeparatorLine();
            AddFullEmployeeName(employee);

            AddRevenueCenterName();

            AddCenteredLineSW(mFormatter.DateAndTimeUtc(DateTime.UtcNow, false));

            AddSeparatorLine();
        }
    }
}
