/*
 * Holds the details of one printer problem for a print job and renders them as translated text on
 * demand. The constructor turns the printing return code into a status text ID. GetString then
 * writes the printer name, the job description when it is not blank, and the status text, each on
 * its own line. A closing part chosen by ErrorType follows. BackupPrinter is read only for
 * SENT_TO_BACKUP; if it is null, that line shows the invalid-printer text.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.Printing;
using Elmetor.Ops.PosCoreText;
using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.Printing
{
    public class PrinterErrorData : ITranslatableString
    {
        private PrintJob mPrintJob;
        /// <summary>
        /// Set only by GetString and read by GetPrintingText, so status texts use the language of
        /// the latest GetString call; before the first call it is 0.
        /// </summary>
        private int mLangId;
        private EPrintingStatusIds mErrorId;
        private DbPrinter mPrinter;
        public DbPrinter BackupPrinter;
        public Type ErrorType;

        public enum Type
        {
            ERROR,
            FAILED,
            SENT_TO_BACKUP,
            SEND_TO_BACKUP,
            ABORT
        }
        
        public PrinterErrorData(PrintJob job, DbPrinter printer, PrintingRC rc, Type errorType)
        {
            mPrintJob = job;
            mPrinter = printer;
            mErrorId = PrintCommon.TranslatePrinterStatus(rc);
            ErrorType = errorType;
        }

        public string GetString(int langId)
        {
            // This if for the instance of implementing the interface 
            // ITranslatableString.  I haven't seen it called, but if
            // that happens then use the most recent assigned langId.
            mLangId = langId;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("{0}\n", FormatPrinterName(mPrinter, langId));
            if (!StringUtils.IsBlank(mPrintJob.Description))
            {
                sb.AppendFormat(" {0}\n", mPrintJob.Description);
            }
            sb.AppendFormat("{0}\n", GetPrintingText(mErrorId));

            // ERROR has no case, so its text ends after the status line and its trailing newline.
            // FAILED and SENT_TO_BACKUP append without a leading newline because the status line
            // already ends with one.
            switch (ErrorType)
            {
                case Type.FAILED:
                    sb.Append(GetPrintingText(EPrintingStatusIds.PRINTER_FAILED));
                    break;
                case Type.SENT_TO_BACKUP:
                    sb.AppendFormat("{0}\n{1}", GetPrintingText(EPrintingStatusIds.SENT_TO_BACKUP_PRINTER), FormatPrinterName(BackupPrinter, langId));
                    break;
                case Type.SEND_TO_BACKUP:
                    sb.AppendFormat("\n{0}", GetPrintingText(EPrintingStatusIds.SEND_TO_BACKUP_PRINTER));
                    break;
                case Type.ABORT:
                    sb.AppendFormat("\n{0}", GetPrintingText(EPrintingStatusIds.ABORT_PRINT_JOB));
                    break;
            }

            return sb.ToString();
        }

        public string GetPrintingText(EPrintingStatusIds printingId)
        {
            return PosCoreTransText.Text.GetString(printingId, mLangId);
        }

        /// <summary>
        /// Returns the printer's name in the given language. A null printer or a blank name yields
        /// the invalid-printer text followed by the printer's ToString in parentheses, or by empty
        /// parentheses when the printer is null.
        /// </summary>
        public string FormatPrinterName(DbPrinter printerDef, long langId)
        {
            string printerName = "";
            bool isValid = printerDef != null;
            if (isValid)
            {
                printerName = printerDef.Name.GetText(langId);
                if (StringUtil.IsBlank(printerName))
                {
                    isValid = false; // printer name lookup failed
                }
            }
            if (!isValid)
            {
                return StringUtils.SafeStringFormat("{0} ({1})", GetPrintingText(EPrintingStatusIds.INVALID_PRINTER), (printerDef != null) ? printerDef.ToString() : string.Empty);
            }
            return printerName;
        }

        public bool HasTranslation
        {
            get
            {
                return true;
            }
        }
 
    }
}
