using System;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;


namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Prints a clock in/clock out chit.
    /// </summary>
    public class PrintClockChit : PrintCommon
    {
        /// <summary>
        /// clock chit parameters.
        /// </summary>
        protected ClockInChitParameters mParameters;

        /// <summary>
        /// Offline operation
        /// </summary>
        protected bool mOfflineOperation;

        /// <summary>
        /// Print Clock Chit constructor.
        /// </summary>
        /// <param name="defs"></param>
        public PrintClockChit(PrintDefinitions defs) : base(defs, defs.LangId)
        {
        }

        /// <summary>
        /// Print Clock Chit constructor.
        /// </summary>
        public PrintClockChit(PrintDefinitions defs, int langId)
            : base(defs, langId)
        {
        }

        /// <summary>
        /// Initialize a print clock chit job.
        /// </summary>
        /// <param name="printerId">The printer to print to.</param>
        /// <returns>True if initialized; false otherwise.</returns>
        protected bool Initialize(DbKey.PrinterID printerId)
        {
            GetPrinters(printerId);
            SetPrintAttributes();

            return true;
        }

        /// <summary>
        /// Print the clock chit header.
        /// </summary>
        protected void PrintHeader()
        {
            AddSeparatorLine();
            AddFullEmployeeName(mParameters.Employee);
            AddCurrentTime();
            AddSeparatorLine();
        }

        /// <summary>
        /// Add the current time to the chit.
        /// </summary>
        protected void AddCurrentTime()
        {
            // Stored in UTC; printed in the machine's local time.
            DateTime localTime = mParameters.DateTimeUtc.ToLocalTime();

            // Assumes EDaysOfWeekIds lists Sunday through Saturday consecutively, matching
            // DayOfWeek where Sunday is 0.
            string day = PosCoreTransText.Text.GetString((EDaysOfWeekIds)((int)EDaysOfWeekIds.Sunday + localTime.DayOfWeek), this.mDefs.LangId);

            mPrintStr.Clear();
            mPrintStr.Add(day);
            mPrintStr.Add(" ");
            mPrintStr.Add(localTime.ToShortDateString());

            String data = localTime.ToLongTimeString();

            // When date and time don't fit together, the date prints on its own line and the time
            // right-justified below.
            if (!mPrintStr.RoomForRightJustifiedData(data, this.mPrintWidth))
            {
                mPrintStr.Pad(this.mPrintWidth);
                this.AddLine(mPrintStr, this.mPrintAttribute);
                mPrintStr.Clear();
            }

            mPrintStr.AddRight(data, this.mPrintWidth);
            this.AddLine(mPrintStr, this.mPrintAttribute);
        }

        /// <summary>
        /// Prints a print id line to the chit.
        /// </summary>
        /// <param name="printingId"></param>
        protected void PrintJob(EPrintingIds printingId)
        {
            // Output is "label: jobcode" with the colon only when a job description exists.
            this.mPrintStr.Clear();
            this.mPrintStr.Add(this.GetPrintingText(printingId));
            string data = GetJobCodeDescription();
            if (!StringUtils.IsBlank(data))
            {
                this.mPrintStr.Add(": ");
            }
            this.AddLineLeftAndRightJustified(this.mPrintStr.Get(), data, true);
            this.mPrintStr.Clear();
        }

        /// <summary>
        /// Prints the revenue center.
        /// </summary>
        /// <param name="rvcName"></param>
        protected void PrintRevenueCenter(DbStringEntry rvcName)
        {
            this.AddName(rvcName);
        }


        /// <summary>
        /// Get the job code description from the paramters. 
        /// </summary>
        /// <returns></returns>
        protected string GetJobCodeDescription()
        {
            // Precedence: job code record, then number plus name, then name alone. A zero number
            // with a blank name yields an empty string.
            if (mParameters.JobCode != null)
            {
                return mParameters.JobCode.ObjectNumber.ToString() + " " + mParameters.JobCode.Name.GetText(this.mDefs.LangId);
            }
            if (mParameters.JobCodeNumber != 0L || !StringUtils.IsBlank(mParameters.JobName))
            {
                return mParameters.JobCodeNumber.ToString() + " " + mParameters.JobName;
            }
            if (!StringUtils.IsBlank(mParameters.JobName))
            {
                return mParameters.JobName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Print the offline section of the chit.
        /// </summary>
        /// <param name="text">The offline operation description.</param>
        protected void PrintOfflineSection(string text)
        {
            AddBlankLines(1);
            AddCenteredLine(text);
            AddCenteredLine(EPrintingIds.PartialPageCut);
            AddCenteredLine(EPrintingIds.SigRetainReceipt);
        }

        /// <summary>
        /// Sets a partial page cut and the job description from the printingId.
        /// </summary>
        /// <param name="printingId"></param>
        protected void AddCutAndPrintJobDescription(EPrintingIds printingId)
        {
            mPrintJob.BPartialPageCut = true;
            mPrintJob.Description = GetPrintingText(printingId);
        }

        /// <summary>
        /// Clears earlier printers; the secondary is the workstation's backup printer.
        /// </summary>
        protected bool GetPrinters(DbKey.PrinterID printerId)
        {
            mPrintJob.Printers.Clear();

            // read the printer object.
            DbPrinter primaryPrinter = mDefs.DS.ReadPrinterByID(printerId);

            // read the workstation's backup printer object.
            DbPrinter secondaryPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.BackupPrinterId());
            return AddPrinters(primaryPrinter, secondaryPrinter);
        }
    }

    /// <summary>
    /// A structure containing all the needed information to print a clock chit.
    /// </summary>
    public class ClockInChitParameters
    {
        /// <summary>
        /// The employee who trigger the chit to print.
        /// </summary>
        public DbEmployee Employee = new DbEmployee();

        /// <summary>
        /// The current time
        /// </summary>
        public DateTime DateTimeUtc = DateTime.UtcNow;

        /// <summary>
        /// Revenue center name
        /// </summary>
        public DbStringEntry RvcName;

        /// <summary>
        /// Job code
        /// </summary>
        public DbJobCode JobCode;

        /// <summary>
        /// Job code number
        /// </summary>
        public long JobCodeNumber;

        /// <summary>
        /// Job name
        /// </summary>
        public string JobName;

        /// <summary>
        /// The constructor for the chit parameters class.
        /// </summary>
        /// <param name="employee">The employee who trigger the chit to print.</param>
        /// <param name="jobCode">The operation job code.</param>
        /// <param name="rvcName">The revenue center name.</param>
        /// <param name="dateUtc">The current time.</param>
        public ClockInChitParameters(DbEmployee employee, DbJobCode jobCode, DbStringEntry rvcName, DateTime dateUtc)
        {
            // All four fields are replaced, so the defaults only apply when set through fields
            // afterward.
            Employee = employee;
            JobCode = jobCode;
            RvcName = rvcName;
            DateTimeUtc = dateUtc;
        }
    }
}
