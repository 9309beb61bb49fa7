/*
 * Models a print job: its formatted lines, the target printers, job context, cut flags and status
 * used while the job is handled. PrinterInfo wraps a printer record and builds its service URL.
 * GetCopy makes related jobs. An ordinary copy shares the printer list and copies the lines, while
 * a backup copy gets its own list holding the same printers and no lines. The printer accessors
 * all index Printers by CurrentPrinterIndex, and the 40-column helpers pull out plain text lines
 * while skipping logo markers.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Printing;
using Elmetor.Printing.SrmCommonClasses;
using System;
using System.Collections.Generic;
using System.Text;

namespace Elmetor.PosCore.Printing
{
    public class PrinterInfo
    {
        public DbPrinter Printer;

        public PrinterInfo(DbPrinter def)
        {
            Printer = def;
        }

        /// <summary>
        /// Builds a fresh ServiceDefinition on each call from the printer's host name and its
        /// service port, protocol and URL, then returns FormFullUrl(true).
        /// </summary>
        public string GetUrl()
        {
            global::EGatewayDB.Services.ServiceDefinition svc = new global::EGatewayDB.Services.ServiceDefinition();

            svc.HostName = Printer.ServiceHost.HostName;
            svc.Port = Printer.Service.Port;
            svc.Protocol = Printer.Service.Protocol;
            svc.URL = Printer.Service.URL;
            return svc.FormFullUrl(true);
        }
    }

    public class PrintJob
    {
        public string CheckGuid;
        public PrintJobData PrintData = new PrintJobData();
        public List<PrinterInfo> Printers = new List<PrinterInfo>();
        public DbEmployee Employee = new DbEmployee();
        public DbWorkstation Workstation = new DbWorkstation();
        public long NumLeadingLinefeeds;
        /// <summary>
        /// Defaults to 8 trailing linefeeds; GetCopy carries the value over.
        /// </summary>
        public long NumTrailingLinefeeds = 8;
        /// <summary>
        /// Position in Printers used by GetPrinterUrl, GetPrinterHostName and
        /// GetPrinterServiceHostId; it starts at 0.
        /// </summary>
        public int CurrentPrinterIndex;
        public string Guid;
        /// <summary>
        /// Set by GetCopy to the Guid of the job that was copied, linking a clone to its source.
        /// </summary>
        public string ClonedGuid;
        public string Description = string.Empty;
        public PrintingRC SendPrintingRc;
        public int LangId;
		public DbLanguageInformation LangInfo = new DbLanguageInformation();
		public bool WaitingForUserfeedback;
		public bool QuebecFiscalDocument;
		public bool NonFiscalHeaderAndTrailerAlreadyAdded { get; set; }
		public bool BPageCut;
        public bool BPartialPageCut;
        internal bool IsPoke;
        internal int SpecialActivity;

        /// <summary>
        /// If this flag is set to true, it tells the handler to initialzie interfaces but not print anything.
        /// </summary>
        public bool OnlyInitializeInterface;

        public System.DateTime LastStatusUpdateTime = System.DateTime.UtcNow;
        public ESessionStatus HandlerSessionStatus = ESessionStatus.SigNoStatusManagerEntry;
        /// <summary>
        /// MinValue means the job is not supervised; see IsSupervisedPrint.
        /// </summary>
        public DateTime SupervisedJobEndTimeUtc = DateTime.MinValue;

        public DbExtensibilityDataDetail NewQuebecSrmExtensibilityDetail;

        //This is a print job with all the final data to send to the backup printers.
        internal PrintJob BackupPrintJob;

        public PrintJob(int langId, string description)
        {
            LangId = langId;
            Description = description;
            // Every job, clones included, gets a new Guid from Druid here.
            Guid = new Druid().ToString();
            HandlerSessionStatus = ESessionStatus.SigNoStatusManagerEntry;
        }

        /// <summary>
        /// Fields not assigned here, such as the cut flags, status and BackupPrintJob, keep the
        /// constructor's defaults in the clone.
        /// </summary>
        public PrintJob GetCopy(bool forBackupPrintJob = false)
        {
            PrintJob clone = new PrintJob(LangId, Description);
            clone.PrintData = new PrintJobData();
            clone.LangInfo = this.LangInfo;
            clone.Employee = this.Employee;
            clone.Workstation = this.Workstation;
            clone.CheckGuid = this.CheckGuid;
            clone.ClonedGuid = this.Guid;
            clone.NumLeadingLinefeeds = this.NumLeadingLinefeeds;
            clone.NumTrailingLinefeeds = this.NumTrailingLinefeeds;
            if (forBackupPrintJob)
            {
                // A backup copy gets a new list holding the same PrinterInfo objects, so changing
                // its list leaves the source's list alone; its PrintData stays empty.
                foreach (PrinterInfo pinfo in this.Printers)
                    clone.Printers.Add(pinfo);
            }
            else
            {
                // An ordinary copy shares the source's list object, so adding or removing printers
                // affects both jobs.
                clone.Printers = Printers;
                clone.PrintData.SetData(this.PrintData);
            }

            return clone;
        }

        public string GetPrinterUrl()
        {
            // The List indexer throws ArgumentOutOfRangeException when CurrentPrinterIndex is
            // outside Printers.
            return Printers[CurrentPrinterIndex].GetUrl();
        }

        public string GetPrinterHostName()
        {
            return(Printers[CurrentPrinterIndex].Printer.ServiceHost.HostName);
        }

		public DbKey.ServiceHostID GetPrinterServiceHostId()
        {
			return (Printers[CurrentPrinterIndex].Printer.ServiceHost.ServiceHostID);
        }

        public void UpdateSessionStatus(ESessionStatus sessionStatus)
        {
            HandlerSessionStatus = sessionStatus;
            // The status change is timestamped in UTC so that LastStatusUpdateTime tracks the
            // latest update.
            LastStatusUpdateTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Entries that are not text lines, null lines and logo lines are skipped. Each line is
        /// padded with spaces to 40 characters, but longer lines are not truncated.
        /// </summary>
        public string Get40ColumnImage()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < PrintData.Count; i++)
            {
                if (PrintData[i] is PrintJobDataLine)
                {
                    PrintJobDataLine data = (PrintJobDataLine)PrintData[i];
                    if (data.mstrLine != null && !IsALogo(data.mstrLine))
                    {
                        sb.AppendLine(data.mstrLine.PadRight(40));
                    }
                }
            }

            return(sb.ToString());
        }

        /// <summary>
        /// Uses the same filtering and padding as Get40ColumnImage, but returns the lines as a list
        /// instead of one newline-joined string.
        /// </summary>
        public List<string> Get40ColumnStrings()
        {
            List<string> lines = new List<string>();

            for (int i = 0; i < PrintData.Count; i++)
            {
                if (PrintData[i] is PrintJobDataLine)
                {
                    PrintJobDataLine data = (PrintJobDataLine)PrintData[i];
                    if (data.mstrLine != null && !IsALogo(data.mstrLine))
                    {
                        lines.Add(data.mstrLine.PadRight(40));
                    }
                }
            }

            return(lines);
        }
		/// <summary>
		/// Only the first '^' is checked: "^^[LOGO]" counts as a logo, but "^x^^[LOGO]" does not,
		/// because the character after its first '^' is 'x'.
		/// </summary>
		internal bool IsALogo(string strline)
		{
			int nIndex =0;

			if(!string.IsNullOrEmpty(strline))
			{
				nIndex = strline.IndexOf('^');

				// The bounds test keeps the two indexed reads after nIndex inside the string.
				if(nIndex != -1 && nIndex + 2 < strline.Length && strline[nIndex+1] == '^' && strline[nIndex+2] == '[' &&
					strline.IndexOf(']',nIndex+2) != -1)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Returns true if this job is not supervised or has gone past its end time.
        /// </summary>
		public bool OkToRemovePrintJob { get { return (!IsSupervisedPrint || (IsSupervisedPrint && SupervisedJobEndTimeUtc < DateTime.UtcNow)); } }

        /// <summary>
        /// Supervision is signalled only by SupervisedJobEndTimeUtc holding something other than
        /// MinValue.
        /// </summary>
        public bool IsSupervisedPrint { get { return (this.SupervisedJobEndTimeUtc != DateTime.MinValue); } }
		public bool QuebecSrmConfiguredAndEnabled
		{
			get
			{
				// Only the first printer's setting is consulted; an empty printer list gives
				// false.
				if (this.Printers.Count == 0)
					return false;

				return Printers[0].Printer.QuebecSrmConfiguredAndEnabled; 
			}
		}
    }
}
