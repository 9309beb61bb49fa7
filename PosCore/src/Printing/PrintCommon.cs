/*
 * Builds the lines of a print job for receipts, checks and other output, as a base class whose
 * FormatData is filled in by subclasses. A typical run picks printers with AddPrinters, then calls
 * SetPrintAttributes to derive the line attribute, the column widths and the shared LineBuilder
 * buffers, in that order. The Add* helpers then append text lines, attribute switches and
 * directives to mPrintJob.PrintData. Most helpers clear one of the shared builders, fill and pad
 * it, emit it with AddLine and clear it again, so builder contents do not survive a call.
 * SwitchLanguage rewrites mLangData and mDefs.LangId, and every later text lookup and numeral
 * conversion follows them until SwitchToMainLanguage restores the primary language.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Elmetor.Ops;
using Elmetor.Ops.PosCoreText;
using Elmetor.Printing;
using Elmetor.PosCore;
using Elmetor.PosCore.Authorize;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.Extensibility.Printing;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.Region;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.WorkstationLib;
using CheckDetailItem = Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem;

namespace Elmetor.PosCore.Printing
{
    public class PrintCommon
    {
        /// <summary>
        /// Static and writable, so it is shared by every instance and a change affects all later
        /// print jobs.
        /// </summary>
        public static int MAX_WEIGHT_LINE_LENGTH = 20;
        /// <summary>
        /// Formats currency, check numbers, guest counts and employee names; SetWidth and
        /// SwitchLanguage keep it in step with this class's width and language.
        /// </summary>
        public PrintFmt mFormatter;
        /// <summary>
        /// Holds the data store, check, parameters and current language id. SwitchLanguage writes
        /// LangId here, and SetConfigurationWhenPretendingToBeASlipPrinter may clear a flag here,
        /// so a definitions object passed in by a caller is changed as well.
        /// </summary>
        protected PrintDefinitions mDefs = new PrintDefinitions();
        /// <summary>
        /// Languages printed after the primary one; FormatDescriptors and AddNameAndCurrencyTotalDW
        /// repeat their output once per entry.
        /// </summary>
        protected List<LanguageData> mPrintLangList = new List<LanguageData>();
        protected PrintJob mPrintJob;
        /// <summary>
        /// Attributes for ordinary, inverse, descriptor, single-wide and double-wide lines.
        /// SetActualPrintAttributes moves the normal and inverse ones to double-wide variants for
        /// languages with Asian characters, and the descriptor attribute follows mPrintAttribute.
        /// </summary>
        protected PrintJobDataLineAttribute mPrintAttribute = PrintJobDataLineAttribute.Normal;
        protected PrintJobDataLineAttribute mPrintInverseAttribute = PrintJobDataLineAttribute.Inverse;
        protected PrintJobDataLineAttribute mPrintInverseDWAttribute = PrintJobDataLineAttribute.InverseDW;
        protected PrintJobDataLineAttribute mDescriptorAttribute = PrintJobDataLineAttribute.Normal;
        protected PrintJobDataLineAttribute mPrintSWAttribute = PrintJobDataLineAttribute.Normal;
        protected PrintJobDataLineAttribute mPrintDWAttribute = PrintJobDataLineAttribute.DoubleWide;
        /// <summary>
        /// Set by AddPrinters from substrings of the printer's connection string; mRollPrinter is
        /// only updated when the printer is not a slip printer.
        /// </summary>
        protected bool mSlipPrinter;
        protected bool mRollPrinter;
        protected bool mBTPrinter;
        /// <summary>
        /// mLangData is the language currently being printed and mPrimaryLangData is the one given
        /// to the constructor; both start equal, and SwitchLanguage changes only mLangData.
        /// </summary>
        internal LanguageData mLangData;
        internal LanguageData mPrimaryLangData;
        /// <summary>
        /// The constructors leave these builders null. CreateLineBuilders, called from
        /// SetPrintAttributes, creates them; FormatDescriptorLine can also create the descriptor
        /// builder on demand. Formatting that uses mPrintStr, mPrintStrSW or mPrintStrDW therefore
        /// needs SetPrintAttributes to have run first.
        /// </summary>
        protected LineBuilder mPrintDescriptorStr;
        protected LineBuilder mPrintStr;
        protected LineBuilder mPrintStrSW;
        protected LineBuilder mPrintStrDW;
        /// <summary>
        /// Raw widths come from SetWidth and stay fixed for the printer. The print widths and total
        /// columns are recomputed by SetWidthsAndColumns from the current attribute. Example: on a
        /// 40-column printer the raw widths are 40 and 20, and a double-wide attribute makes
        /// mPrintWidth 20.
        /// </summary>
        protected int mRawWidth;
        protected int mRawDoubleWidth;
        protected int mPrintWidth;
        protected int mPrintSingleWidth;
        protected int mPrintDoubleWidth;
        /// <summary>
        /// Column where right-justified amounts end; the columns after it, up to the print width,
        /// hold the optional flag string passed to AddNameAndTotal.
        /// </summary>
        protected int mTotalEndColumn;
        protected int mTotalEndColumnDW;
        protected int mNameEndColumn;
        protected bool mIsJournalPrint;
        /// <summary>
        /// Read only by the right-to-left layouts; zero means amounts are appended as they are
        /// instead of being right-aligned in a fixed price field.
        /// </summary>
        protected int mMaxPriceWidth;
        /// <summary>
        /// 1-based column where voucher data starts; SetWidthsAndColumns resets it to 12, or to 7
        /// for double-wide layouts.
        /// </summary>
        protected int mVoucherDataColumn = 12;
        protected int mVoidOrReturnFlagColumn;
        protected int mExemptColumn;
        protected int mTaxLabelColumn;

        /// <summary>
        /// Sets a 40-column width before loading language data; AddPrinters applies
        /// printer-specific widths later. No data store is set here, so SetLanguageData passes null
        /// language information.
        /// </summary>
        protected PrintCommon(int langId, string description)
        {
            mPrintJob = new PrintJob(langId, description);
            mFormatter = new PrintFmt(langId, mDefs);
            SetWidth(40);
            SetLanguageData(langId);
        }

        /// <summary>
        /// Stores the data store before anything else, so SetLanguageData can read the language
        /// record for langId.
        /// </summary>
        protected PrintCommon(DataStoreClient DS, int langId, string description)
        {
            mDefs.DS = DS;
            mPrintJob = new PrintJob(langId, description);
            mFormatter = new PrintFmt(langId, mDefs);
            SetWidth(40);
            SetLanguageData(langId);
        }

        /// <summary>
        /// Builds the job description from the translated check label, the alternate check number
        /// and the employee's last name when both the number and the employee are present;
        /// otherwise the description stays empty. The workstation, employee and check guid are
        /// copied onto the job.
        /// </summary>
        protected PrintCommon(PrintDefinitions defs, int langId)
        {
            if (defs != null)
            {
                mDefs = defs;
            }

            string description = string.Empty;
            if ((defs.AltCheckNumber != 0) && (defs.Employee != null))
            {
                description = StringUtils.SafeStringFormat("{0} {1}, {2}",
                                                           GetPrintingText(EPrintingIds.CHECK), defs.AltCheckNumber,
                                                           defs.Employee.LastName);
            }

            mPrintJob = new PrintJob(langId, description);
            mFormatter = new PrintFmt(langId, defs);
            SetWidth(40);

            // cg2.94
            mPrintJob.Workstation = defs.Workstation;
            mPrintJob.Employee = defs.Employee;
            mPrintJob.CheckGuid = defs.Check.Guid;
            // cg2.94e

            SetLanguageData(langId);
        }

        /// <summary>
        /// Registers the primary printer on the job, adds a backup when allowed, and adjusts width
        /// and resolution for the primary. Returns false without adding anything when the primary
        /// is null, or when both its ServiceHostID and KdsClientID are zero. Otherwise it returns
        /// true, even if the backup is rejected.
        /// </summary>
        protected bool AddPrinters(DbPrinter printer, DbPrinter backupPrinter)
        {
            if (printer == null)
            {
                return false;
            }

            if ((printer.ServiceHost.ServiceHostID == 0)  && (printer.KdsClientID == 0))
            {
                CoreLogging.LogAlways("Invalid printer configuration - no owning workstation or Kds Display Device " + printer.Name.GetText(mDefs.LangId));
                return false;
            }

            mPrintJob.PrintData.MultiLanguage = printer.MultiLanguageCard;
            // The printer kind comes from substrings of the connection string. The pretend-slip
            // check runs after these assignments so that it sees the roll flag for this printer.
            mBTPrinter = printer.ConnectionString.Contains("Bluetooth");
            mSlipPrinter = printer.ConnectionString.Contains("SlipPrinter");

            if (!mSlipPrinter)
            {
                mRollPrinter = printer.ConnectionString.Contains("RollPrinter");
            }

            SetConfigurationWhenPretendingToBeASlipPrinter();

            // Only thermal printers change HighResolution: Ethernet ones follow the LowResolution
            // setting and any other connection is forced to high. Non-thermal printers leave the
            // previous value in place.
            if (printer.Thermal)
            {
                if (printer.ConnectionString.Contains("Ethernet"))
                {
                    mPrintJob.PrintData.HighResolution = !printer.LowResolution;
                }
                else
                {
                    mPrintJob.PrintData.HighResolution = true;
                }
            }

            // Slip printers are reset to 40 columns. Bluetooth printers take their column count
            // from the helper, with 32 passed to it, and have their configuration string rewritten
            // on the printer record. Other printers keep the current width.
            if (mSlipPrinter)
            {
                SetWidth(40);
            }
            else if (mBTPrinter)
            {
                SetWidth(BTHelper.GetBluetoothNumberOfColumns(printer, 32));
                printer.ConfigurationString = BTHelper.GetConfiguration(printer.PrinterID, printer.ConfigurationString);
            }

            PrinterInfo info = new PrinterInfo(printer);
            mPrintJob.Printers.Add(info);

            // Add backup printer
            if (backupPrinter != null)
            {
                // A backup is added only when it matches the primary's slip type, is a different
                // printer and has a nonzero service host. A type mismatch is logged; the other
                // rejections are silent.
                if (printer.IsSlipPrinter != backupPrinter.IsSlipPrinter)
                {
                    CoreLogging.LogAlways(string.Format("Backup printer [{0}] will not be used as it is not the same type of printer as the primary printer [{1}] primaryType [{2}]", backupPrinter.PrinterID, printer.PrinterID, printer.IsSlipPrinter));
                }
                else if ((printer.PrinterID != backupPrinter.PrinterID) &&
                    (backupPrinter.ServiceHost.ServiceHostID != 0))
                {
                    info = new PrinterInfo(backupPrinter);
                    mPrintJob.Printers.Add(info);
                }
            }
            return true;
        }

        protected virtual void FormatData()
        {   
        }

        /// <summary>
        /// Formats once into mPrintJob and returns that job. When the backup printer differs from
        /// the primary in connection, options or line feeds, a copy of the job gets the backup as
        /// its only printer. FormatData then runs again against the copy, with widths recomputed
        /// for it, and the copy is attached as BackupPrintJob. At the end mPrintJob points back at
        /// the returned job, so later Add* calls go to the primary job.
        /// </summary>
        protected void FormatForPrimaryAndBackupPrinters(out PrintJob job)
        {
            SetPrintAttributes();
            FormatData();

            job = mPrintJob;

            if (PrimaryAndBackupPrintersAreDifferentTypes())
            {
                mPrintJob = job.GetCopy(true);
                // Runs after mPrintJob has been pointed at the copy: it reads the printer list
                // from the original job but clears and refills the copy's list.
                MakeTheBackupPrinterThePrimaryPrinter(job);

                FormatData();
                job.BackupPrintJob = mPrintJob;
            }

            mPrintJob = job;
        }

        /// <summary>
        /// Does nothing unless the given job has exactly two printers. AddPrinters, called with no
        /// backup, re-derives the slip, Bluetooth and width settings from the backup printer.
        /// SetPrintAttributes then rebuilds the columns and line builders for that width.
        /// </summary>
        protected void MakeTheBackupPrinterThePrimaryPrinter(PrintJob job)
        {
            if (job.Printers.Count == 2)
            {
                PrinterInfo info = job.Printers[0];
                PrinterInfo copy = job.Printers[1];
                mPrintJob.Printers.Clear();
                AddPrinters(copy.Printer, null);

                SetPrintAttributes();
            }
        }

        /// <summary>
        /// Returns true only when there are exactly two printers and any one of these differs
        /// between them: connection string, option bits as text, line feeds per form feed or
        /// trailing line feeds.
        /// </summary>
        protected bool PrimaryAndBackupPrintersAreDifferentTypes()
        {
            if (mPrintJob.Printers == null || mPrintJob.Printers.Count != 2)
            {
                return false;
            }

            DbPrinter dbPrimaryPrinter = mPrintJob.Printers[0].Printer;
            DbPrinter dbBackupPrinter = mPrintJob.Printers[1].Printer;
            if (dbPrimaryPrinter.ConnectionString.CompareTo(dbBackupPrinter.ConnectionString) != 0)
            {
                return true;
            }

            if (dbPrimaryPrinter.OptionBits.ToString() != dbBackupPrinter.OptionBits.ToString())
            {
                return true;
            }

            if ((dbPrimaryPrinter.LineFeedsPerFormFeed != dbBackupPrinter.LineFeedsPerFormFeed) ||
                (dbPrimaryPrinter.TrailingLinefeeds != dbBackupPrinter.TrailingLinefeeds))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Derives every width from the printer's column count and pushes it to the print data and
        /// the formatter. Example: width 40 gives a double width of 20, a total end column of 34
        /// and a double-wide total end column of 17. Width 32 keeps 2 columns after totals instead
        /// of 6, giving 30 and 15. SetWidthsAndColumns later recomputes the total columns from the
        /// raw width without the 32-column case.
        /// </summary>
        private void SetWidth(int width)
        {
            mRawWidth = width;
            mRawDoubleWidth = width >> 1;
            mPrintWidth = width;
            mPrintSingleWidth = width;
            mPrintDoubleWidth = width >> 1;

            if (width == 32)
            {
                mTotalEndColumn = width - 2;
                mTotalEndColumnDW = ((width - 2) + 1) >> 1; // add half the width to account for a 1 space indent plus ther indent for the start column of 40
            }
            else
            {
                mTotalEndColumn = width - 6;
                mTotalEndColumnDW = ((width - 6) + 1) >> 1; // add half the width to account for a 3 space indent plus ther indent for the start column of 40
            }

            mNameEndColumn = width;

            mPrintJob.PrintData.PrinterWidth = width;
            mFormatter.SetWidth(width);
        }

        /// <summary>
        /// Maps a printer return code to a status text id. Failure, operation in progress, status
        /// not available and any unlisted code all become ERROR.
        /// </summary>
        public static EPrintingStatusIds TranslatePrinterStatus(PrintingRC status) 
        {
            switch (status)
            {
            case PrintingRC.Failure:
                return EPrintingStatusIds.ERROR;
            case PrintingRC.PrintOperationInProgress:
                return EPrintingStatusIds.ERROR;
            case PrintingRC.PrinterStatusNotAvailable:
                return EPrintingStatusIds.ERROR;
            case PrintingRC.NoPaper:
                return EPrintingStatusIds.NO_PAPER;
            case PrintingRC.CoverOpen:
                return EPrintingStatusIds.COVER_OPEN;
            case PrintingRC.DeviceOffline:
                return EPrintingStatusIds.OFFLINE;
            case PrintingRC.MechanicalFault:
                return EPrintingStatusIds.MECH_FAULT;
            case PrintingRC.PrinterJammed:
                return EPrintingStatusIds.PRINTER_JAMMED;
            case PrintingRC.PrinterNotSupported:
                return EPrintingStatusIds.NOT_SUPPORTED;
            case PrintingRC.NoData:
                return EPrintingStatusIds.NO_DATA;
            case PrintingRC.WorkstationNotFound:
                return EPrintingStatusIds.WS_NOT_FOUND;
            //new RCs
            case PrintingRC.LineNotEmpty:
                return EPrintingStatusIds.LINE_NOT_EMPTY;
            case PrintingRC.UnknownPrintCommand:
                return EPrintingStatusIds.UNKNOWN_COMMAND;
            case PrintingRC.UnknownFont:
                return EPrintingStatusIds.UNKNOWN_FONT;
            case PrintingRC.NoPrinterDefined:
                return EPrintingStatusIds.NO_PRINTER_DEFINED;
            case PrintingRC.WrongAPIVersion:
                return EPrintingStatusIds.WRONG_API_VERSION;
            case PrintingRC.PrinterPaperTakenTimedOut:
                return EPrintingStatusIds.PAPER_TAKEN_TIMEDOUT;
            default:
                return EPrintingStatusIds.ERROR;
            }
        }

        protected void AddSeparatorLine()
        {
            // Separator and asterisk lines are filled by the formatter to its current width.
            AddLine(mFormatter.FillLine('-'));
        }

        public void AddLine(string s)
        {
            // Null is ignored, while an empty string still adds a line; no attribute change is
            // written.
            if (s != null)
            {
                mPrintJob.PrintData += new PrintJobDataLine(s);
            }
        }

        public void AddAsteriskLine()
        {
            AddLine(mFormatter.FillLine('*'));
        }

        protected void AddCenteredLine(EPrintingIds id)
        {
            AddCenteredLine(GetPrintingText(id));
        }

        protected void AddCenteredLine(ITranslatableString name)
        {
            AddCenteredLine(name.GetString(mDefs.LangId));
        }

        /// <summary>
        /// On a 32-column layout, a string of 32 or more characters is cut to its middle 30; a
        /// 40-character string keeps characters 5 through 34. Blank strings add nothing. Arabic
        /// text has its word order reversed, and the line is centered and padded to mPrintWidth
        /// with the normal print attribute.
        /// </summary>
        protected void AddCenteredLine(string s)
        {
            if ((mPrintWidth == 32) && s.Length >= 32)
            {
                s = string.Copy(s.Substring((s.Length - 30) / 2, 30));
            }
            if (!StringUtils.IsBlank(s))
            {
                ReverseWordsIfArabaic(ref s);
                mPrintStr.Clear();
                mPrintStr.AddCenter(s, 1, mPrintWidth);
                mPrintStr.Pad(mPrintWidth);
                AddLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
            }
        }

        protected void AddCenteredLineDW(ITranslatableString s)
        {
            AddCenteredLineDW(s.GetString(mDefs.LangId));
        }

        protected void AddCenteredLineSW(ITranslatableString s)
        {
            AddCenteredLineSW(s.GetString(mDefs.LangId));
        }

        protected void AddCenteredLineDW(EPrintingIds id)
        {
            AddCenteredLineDW(GetPrintingText(id));
        }

        protected void AddCenteredLineDW(string s)
        {
            AddCenteredLineDW(ref s, mPrintDWAttribute);
        }

        /// <summary>
        /// Centers within the double width using the caller's attribute; unlike AddCenteredLine, it
        /// neither truncates the text nor reverses Arabic words.
        /// </summary>
        protected void AddCenteredLineDW(ref string s, PrintJobDataLineAttribute attribute)
        {
            if (!StringUtils.IsBlank(s))
            {
                mPrintStrDW.Clear();
                mPrintStrDW.AddCenter(s, 1, mPrintDoubleWidth);
                mPrintStrDW.Pad(mPrintDoubleWidth);
                AddLine(mPrintStrDW, attribute);
                mPrintStrDW.Clear();
            }
        }

        /// <summary>
        /// Uses the single-width builder and width, so the text is centered across the full raw
        /// width even when the normal attribute is double-wide.
        /// </summary>
        protected void AddCenteredLineSW(string s)
        {
            if (!StringUtils.IsBlank(s))
            {
                mPrintStrSW.Clear();
                mPrintStrSW.AddCenter(s, 1, mPrintSingleWidth);
                mPrintStrSW.Pad(mPrintSingleWidth);
                AddLine(mPrintStrSW, mPrintSWAttribute);
                mPrintStrSW.Clear();
            }
        }

        protected void AddName(ITranslatableString s)
        {
            // Writes the text from the line start, without the name-column indent that
            // AddNameInNameColumn applies to single-wide lines.
            mPrintStr.Clear();
            mPrintStr.Add(s.GetString(mDefs.LangId));
            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        protected void AddNameInNameColumn(ITranslatableString s)
        {
            mPrintStr.Clear();
            if (!mPrintAttribute.IsDoubleWide)
            {
                mPrintStr.PadToStartColumn(0);
            }

            mPrintStr.Add(s.GetString(mDefs.LangId));
            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }
        protected void AddNameAndTotal(ITranslatableString s, decimal amount, bool inNameColumn)
        {
            AddNameAndTotal(s.GetString(mDefs.LangId), amount, inNameColumn, null);
        }

        protected void AddNameAndTotal(ITranslatableString s, decimal amount, bool inNameColumn, string flag)
        {
            AddNameAndTotal(s.GetString(mDefs.LangId), amount, inNameColumn, flag);
        }

        protected void AddNameAndTotalIfNotZero(ITranslatableString s, decimal amount)
        {
            // The IfNotZero variants add nothing for a zero amount.
            if (amount != 0)
            {
                AddNameAndTotal(s.GetString(mDefs.LangId), amount, false, null);
            }
        }

        protected void AddNameAndTotal(EPrintingIds id, decimal amount)
        {
            AddNameAndTotal(GetPrintingText(id), amount, false, null);
        }

        protected void AddNameAndTotalIfNotZero(EPrintingIds id, decimal amount)
        {
            if (amount != 0)
            {
                AddNameAndTotal(GetPrintingText(id), amount, false, null);
            }
        }

        protected void AddNameAndTotal(ITranslatableString descriptor, decimal amount)
        {
            AddNameAndTotal(descriptor.GetString(mDefs.LangId), amount, false, null);
        }

        protected void AddNameAndTotal(string s, decimal amount)
        {
            AddNameAndTotal(s, amount, false, null);
        }

        /// <summary>
        /// Builds one line with the name on the left and the formatted amount right-justified to
        /// mTotalEndColumn, followed by the optional flag up to mPrintWidth. On a 40-column
        /// single-wide line the amount ends at column 34 and the flag uses columns 35 to 40. A name
        /// too long for the line is wrapped by SplitLongNames, which emits the earlier lines, so
        /// the amount lands on the last line. Right-to-left primary languages use the mirrored
        /// layout in AddNameAndTotalRTL.
        /// </summary>
        protected void AddNameAndTotal(string s, decimal amount, bool inNameColumn, string flag)
        {
            mPrintStr.Clear();
            string totalString = GetBaseCncyWithDesc(amount, SkipCurrencySymbolInTotal);

            if (mPrimaryLangData.RightToLeft)
            {
                AddNameAndTotalRTL(s, totalString, inNameColumn, flag);
            }
            else
            {
                // The name-column indent is skipped only for double-wide lines that are not
                // requested in the name column.
                if ((inNameColumn) || (!mPrintAttribute.IsDoubleWide))
                {
                    mPrintStr.PadToStartColumn(0);
                }

                // Columns are 1-based, so the name begins right after whatever indent was written.
                SplitLongNames(s, 1 + mPrintStr.Length, false);
                mPrintStr.AddRight(totalString, mTotalEndColumn);
                if (!string.IsNullOrEmpty(flag))
                {
                    mPrintStr.Add(flag, mTotalEndColumn, mPrintWidth);
                }
            }

            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        /// <summary>
        /// Lays out the line mirrored. The flag and a space come first. The amount follows,
        /// right-aligned in a field of mMaxPriceWidth + 1 columns when that width is set. The name
        /// is right-justified toward the line end. Example: flag "V" takes 2 columns and a price
        /// width of 8 puts the amount's right edge at column 11. When an indent applies, the name's
        /// end column drops by the name start column.
        /// </summary>
        protected void AddNameAndTotalRTL(string s, string formattedAmount, bool inNameColumn, string flag)
        {
            if (!string.IsNullOrEmpty(flag))
            {
                mPrintStr.Add(flag);
                mPrintStr.Add(" ");
            }

            if (!StringUtils.IsBlank(formattedAmount))
            {
                if (mMaxPriceWidth > 0)
                {
                    int column = mPrintStr.Length + mMaxPriceWidth + 1;
                    mPrintStr.AddRight(formattedAmount, column);
                }
                else
                {
                    mPrintStr.Add(formattedAmount);
                }
            }

            int lineEndColumn = mPrintWidth;
            if ((inNameColumn) || (! mPrintAttribute.IsDoubleWide))
            {
                lineEndColumn = lineEndColumn - mPrintStr.GetNameStartColumn(0);
            }
            SplitLongNamesRTL(s, 1 + mPrintStr.Length, lineEndColumn);
        }

        /// <summary>
        /// Right-aligns the price to end at column mMaxPriceWidth + 1, or + 3 on single-wide lines
        /// to allow for the margins. A price width of 8 gives column 9 double-wide and 11
        /// single-wide. With no price width the price is appended as is, and a blank price adds
        /// nothing.
        /// </summary>
        protected void AddPriceToStringRTL(string priceString)
        {
            int lineEndColumn = mMaxPriceWidth + 1;  // 1 for space separator
            if (!mPrintAttribute.IsDoubleWide)
            {
                lineEndColumn = lineEndColumn + 2;   // 2 for margins
            }

            if (!StringUtils.IsBlank(priceString))
            {
                if (mMaxPriceWidth > 0)
                {
                    mPrintStr.AddRight(priceString, lineEndColumn);
                }
                else
                {
                    mPrintStr.Add(priceString);
                }
            }
        }

        /// <summary>
        /// Virtual hook: returning true drops the currency symbol from the totals printed by
        /// AddNameAndTotal; the base keeps it.
        /// </summary>
        public virtual bool SkipCurrencySymbolInTotal
        {
            get  { return false; }
        }

        /// <summary>
        /// Indents single-wide lines to the start column for the given indent level; double-wide
        /// lines start at the left edge.
        /// </summary>
        protected void AddInNameColumn(string s, int indentLevel)
        {
            mPrintStr.Clear();
            if (!mPrintAttribute.IsDoubleWide)
            {
                mPrintStr.PadToStartColumn(indentLevel);
            }

            mPrintStr.Add(s);
            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        /// <summary>
        /// Prints the labelled double-wide total in the current language, then once per extra
        /// language. The label is looked up again after each switch because GetPrintingText follows
        /// mDefs.LangId. The main language is restored only when extra languages were printed.
        /// </summary>
        protected void AddNameAndCurrencyTotalDW(EPrintingIds id, decimal amount)
        {
            AddNameAndCurrencyTotalDWInternal(GetPrintingText(id), amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData lang in mPrintLangList)
                {
                    SwitchLanguage(lang);
                    AddNameAndCurrencyTotalDWInternal(GetPrintingText(id), amount);
                }
                SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// Looks the descriptor up by mLangData's language id, which SwitchLanguage updates, so
        /// each repeat shows the translated name.
        /// </summary>
        protected void AddNameAndCurrencyTotalDW(ITranslatableString descriptor, decimal amount)
        {
            AddNameAndCurrencyTotalDWInternal(descriptor.GetString(mLangData.LangId), amount);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData lang in mPrintLangList)
                {
                    SwitchLanguage(lang);
                    AddNameAndCurrencyTotalDWInternal(descriptor.GetString(mLangData.LangId), amount);
                }
                SwitchToMainLanguage();
            }
        }
        private void AddNameAndCurrencyTotalDWInternal(string s, decimal amount)
        {
            // Reverses Arabic word order and formats the amount with its currency symbol
            // regardless of SkipCurrencySymbolInTotal. Label and amount are then split across the
            // double-wide line, with the amount moved to a second line if it does not fit.
            ReverseWordsIfArabaic(ref s);
            string totalString = GetBaseCncyWithDesc(amount, false);
            AddLineLeftAndRightJustifiedDW(s, totalString, true);
        }

        protected void AddLineDW(string s)
        {
            // Adds the text as is in double-wide, with no centering, padding or Arabic reversal.
            AddLine(s, PrintJobDataLineAttribute.DoubleWide); 
        }

        /// <summary>
        /// Pads to the width that matches the attribute and clears the builder after emitting it,
        /// so the caller's builder is empty afterwards.
        /// </summary>
        protected void AddPaddedLine(LineBuilder str, PrintJobDataLineAttribute attribute)
        {
            str.Pad(GetWidth(attribute));
            AddLine(str, attribute);
            str.Clear();
        }

        protected void AddPaddedLine(EPrintingIds printingId)
        {
            AddPaddedLine(GetPrintingText(printingId));
        }

        protected void AddPaddedLine(string s)
        {
            if (!StringUtils.IsBlank(s))
            {
              mPrintStr.Clear();
              mPrintStr.Add(s);
              mPrintStr.Pad(mPrintWidth);
              AddLine(mPrintStr, mPrintAttribute);
              mPrintStr.Clear(); 
            }
        }

        /// <summary>
        /// Brackets the line between the attribute and a reset to Normal, so the attribute applies
        /// to this line only. Null text adds nothing, not even the attribute.
        /// </summary>
        protected void AddLine(string s, PrintJobDataLineAttribute attrib)
        {
            if (s != null)
            {
                mPrintJob.PrintData += attrib;
                mPrintJob.PrintData += new PrintJobDataLine(s);
                mPrintJob.PrintData += PrintJobDataLineAttribute.Normal;
            }
        }

        /// <summary>
        /// When the builder's alignment index lies strictly inside its text, the line is sent in
        /// parts: the text before the index as a partial line, a single space under the Normal
        /// attribute, then the rest under the attribute again. Example: an index of 10 in a
        /// 40-character line sends characters 0 to 9, a space, then characters 10 to 39. Otherwise
        /// the whole builder is one line. The attribute is reset to Normal either way.
        /// </summary>
        protected void AddLine(LineBuilder str, PrintJobDataLineAttribute attrib)
        {
            mPrintJob.PrintData += attrib;
            if ((str.AlignmentIndex > 0) && (str.AlignmentIndex < str.Length))
            {
                string data = str.Get();

                    AddPartialData(data.Substring(0, str.AlignmentIndex));
                    mPrintJob.PrintData += PrintJobDataLineAttribute.Normal;
                    AddPartialData(" ");
                    mPrintJob.PrintData += attrib;
                    mPrintJob.PrintData += new PrintJobDataLine(data.Substring(str.AlignmentIndex));
            }
            else
            {
                mPrintJob.PrintData += new PrintJobDataLine(str);
            }
            mPrintJob.PrintData += PrintJobDataLineAttribute.Normal;
        }

        /// <summary>
        /// Adds one directive covering several line feeds. Zero or negative counts add nothing, so
        /// callers can pass a pending blank-line counter without checking it.
        /// </summary>
        public void AddBlankLines(int count)
        {
            if (count > 0)
            {
                mPrintJob.PrintData += PrintJobDataDirective.LineFeed(count);
            }
        }

        public void AddFormFeed()
        {
            // Each of these directive helpers appends a single printer directive and no text.
            mPrintJob.PrintData += PrintJobDataDirective.FormFeed;
        }

        public void AddFullCut()
        {
            mPrintJob.PrintData += PrintJobDataDirective.FullCut;
        }

        public void AddPartialCut()
        {
            mPrintJob.PrintData += PrintJobDataDirective.PartialCut;
        }

        public void AddUnclamp()
        {
            mPrintJob.PrintData += PrintJobDataDirective.Unclamp;
        }

        public void AddBackupHeaderPlaceholder()
        {
            mPrintJob.PrintData += PrintJobDataDirective.BackupHeader;
        }

        protected void AddOrderNumberBanner()
        {
            // Prints only when the revenue center's order-number banner option is set and the
            // alternate check number is positive. It adds a blank line, then the translated
            // order-number text formatted with that number, centered in inverse double-wide,
            // double-high.
            if (mDefs.RvcParm.Format.OrderNumBanner && (mDefs.AltCheckNumber > 0))
            {
                AddBlankLines(1);
                string s = StringUtils.SafeStringFormat(GetPrintingText(EPrintingIds.ONLY_ORDER_NUMBER), mDefs.AltCheckNumber);
                AddCenteredLineDW(ref s, PrintJobDataLineAttribute.InverseDWH);
            }
        }

        /// <summary>
        /// Prints the descriptor lines in the primary language, then repeats them once per extra
        /// language. Each repeat starts with a blank line and a reset blank counter. Logos are
        /// printed only in the primary pass. The main language is switched back at the end even
        /// when there are no extra languages.
        /// </summary>
        protected void FormatDescriptors(Descriptors descriptors, bool printIncludedBlankLines)
        {
            int blankLineCount = 0;

            foreach (Descriptor entry in descriptors.Values)
            {
                  FormatDescriptorLine(printIncludedBlankLines, ref blankLineCount, entry, entry.DescType, true);
            }

            foreach (LanguageData language in mPrintLangList)
            {
                AddBlankLines(1);
                blankLineCount = 0;
                SwitchLanguage(language);

                foreach (Descriptor multiLangEntry in descriptors.Values)
                {
                    FormatDescriptorLine(printIncludedBlankLines, ref blankLineCount, multiLangEntry, multiLangEntry.DescType, false);
                }
            }
            SwitchToMainLanguage();
        }

        /// <summary>
        /// Blank descriptors are held back in blankLineCount and written just before the next line
        /// with text, so when printTrailingBlankLines is false the blank lines at the end of the
        /// set are dropped. Example: entries "A", "", "", "B", "" print A, two blank lines, B. With
        /// the flag set, each entry prints as it comes and the counter stays at zero. Text with the
        /// extensibility prefix goes to PrintExtensibilityData instead of being printed.
        /// </summary>
        protected void FormatDescriptorLine(bool printTrailingBlankLines, ref int blankLineCount, ITranslatableString entry, DescriptorTypes descType, bool isPrimaryLanguage)
        {
            string s = entry.GetString(mLangData.LangId);

            if (!isPrimaryLanguage && mPrintJob.IsALogo(s))
            {
                return;
            }

            ReverseWordsIfArabaic(ref s);
            bool foundLineWithText = !StringUtils.IsEmpty(s);

            if (foundLineWithText && (PrintExtensibilityData(s, ref blankLineCount, descType)))
            {
                return;
            }

            if (printTrailingBlankLines || foundLineWithText)
            {
                AddBlankLines(blankLineCount);
                blankLineCount = 0;
                FormatDescriptorLine(s);
            }
            else
            {
                blankLineCount += 1;
            }
        }

        /// <summary>
        /// Returns false and does nothing unless the text starts with two @ signs; otherwise it
        /// returns true, so the caller does not print the marker text itself. Pending blank lines
        /// are flushed first. The general extensibility handler receives the full text. The
        /// header/trailer handler separately receives a name chosen by descriptor type: the text
        /// after the prefix for most header and trailer types, or a fixed name for the gift receipt
        /// ones. Other types skip the second handler. Each handler's printer data is appended
        /// through AddDataObject.
        /// </summary>
        protected bool PrintExtensibilityData(string s, ref int blankLineCount, DescriptorTypes descType)
        {
            if (!s.StartsWith("@@"))
            {
                return false;
            }

            AddBlankLines(blankLineCount);
            blankLineCount = 0;

            // allow a multi-note type extensibility event to process the data
            if (mDefs.ExtensibilityEvent != null)
            {
                OpsPrinterDataArgs e = new OpsPrinterDataArgs(s);
                // The journal flag is copied only when this formatter is a PrintGuestCheck.
                if (this is PrintGuestCheck)
                {
                    PrintGuestCheck p = this as PrintGuestCheck;
                    if (p != null)
                    {
                        e.IsJournalPrint = p.mIsJournalPrint;
                    }
                }
                mDefs.ExtensibilityEvent(e);
                AddDataObject(e.PrinterData);
            }

            // also allow a header or trailer type sim note type extensibility event to process the data.
            if (mDefs.SimEvent != null)
            {
                OpsPrinterDataArgs e = null;
                string extensibilityMessageName = string.Empty;
                OpsPrinterDataArgs.PrintTypes type;
                switch (descType)
                {
                    case DescriptorTypes.CustomerReceiptHeader:
                    case DescriptorTypes.CheckHeader:
                    case DescriptorTypes.TrainingHeader:
                    case DescriptorTypes.CreditCardHeader:
                    case DescriptorTypes.BarcodeGiftReceiptHeader:
                        extensibilityMessageName = s.Substring(2); // strip off the @@ prefix
                        type = OpsPrinterDataArgs.PrintTypes.Header;
                        break;
                    case DescriptorTypes.CheckTrailer:
                    case DescriptorTypes.CanadianTaxTrailer:
                    case DescriptorTypes.CreditCardTrailer:
                    case DescriptorTypes.AltCreditCardTrailer:
                    case DescriptorTypes.BarcodeGiftReceiptTrailer:
                        extensibilityMessageName = s.Substring(2); // strip off the @@ prefix
                        type = OpsPrinterDataArgs.PrintTypes.Trailer;
                        break;
                    case DescriptorTypes.GiftReceiptHeader:
                        extensibilityMessageName = "GiftRcptHdr1";
                        type = OpsPrinterDataArgs.PrintTypes.Header;
                        break;
                    case DescriptorTypes.GiftReceiptTrailer:
                        extensibilityMessageName = "GiftRcptTrlr1";
                        type = OpsPrinterDataArgs.PrintTypes.Trailer;
                        break;
                    default:
                        return true;
                }
                e = new OpsPrinterDataArgs(extensibilityMessageName, type);
                if (this is PrintGuestCheck)
                {
                    PrintGuestCheck p = (this as PrintGuestCheck);
                    if (p != null)
                    {
                        e.IsJournalPrint = p.mIsJournalPrint;
                    }
                }
                mDefs.SimEvent(e);
                AddDataObject(e.PrinterData);
            }

            return true;
        }

        /// <summary>
        /// Prints the main text, then the string entries of TextList, skipping entries of other
        /// types, then each entry of TextArray. All of them use the alignment and attribute taken
        /// from data, and empty strings add nothing.
        /// </summary>
        protected void AddData(PosPrinterData data)
        {
            AddData(data, data.Text);

            if (data.TextList != null)
            {
                foreach (object t in data.TextList)
                {
                    if (t is string)
                    {
                        AddData(data, t as string);
                    }
                }
            }

            if (data.TextArray != null)
            {
                foreach (string t in data.TextArray)
                {
                    AddData(data, t);
                }
            }
        }

        private void AddData(PosPrinterData data, string text)
        {
            if (!StringUtils.IsEmpty(text))
            {
                string s = GetJustifiedText(data, text);
                PrintJobDataLineAttribute attrib = GetPrintAttribute(data);
                AddLine(s, attrib);
            }
        }

        /// <summary>
        /// Combines inverse and size into one attribute. Normal size stays single-wide, DoubleWide
        /// maps to the double-wide form, and any other size maps to the double-high-and-wide form.
        /// Example: Inverse with DoubleWide gives InverseDW, and a non-inverse DoubleWideAndHigh
        /// gives DoubleHighWide.
        /// </summary>
        internal static PrintJobDataLineAttribute GetPrintAttribute(PosPrinterData data)
        {
            PrintJobDataLineAttribute attrib = PrintJobDataLineAttribute.Normal;
            if (data.Attribute == PosPrinterData.TextAttribute.Inverse)
            {
                if (data.Size == PosPrinterData.TextSize.Normal)
                {
                    attrib = PrintJobDataLineAttribute.Inverse;
                }
                else if (data.Size == PosPrinterData.TextSize.DoubleWide)
                {
                    attrib = PrintJobDataLineAttribute.InverseDW;
                }
                else
                {
                    attrib = PrintJobDataLineAttribute.InverseDWH;
                }
            }
            else
            {
                if (data.Size == PosPrinterData.TextSize.Normal)
                {
                    attrib = PrintJobDataLineAttribute.Normal;
                }
                else if (data.Size == PosPrinterData.TextSize.DoubleWide)
                {
                    attrib = PrintJobDataLineAttribute.DoubleWide;
                }
                else
                {
                    attrib = PrintJobDataLineAttribute.DoubleHighWide;
                }
            }
            return attrib;
        }

        protected void AddData(PosPrinterDirective directive)
        {
            // Only form feed, full cut, partial cut and a single line feed are translated; other
            // directive commands add nothing.
            switch (directive.Directive)
            {
                case PosPrinterDirective.Command.FormFeed:
                    AddFormFeed();
                    break;
                case PosPrinterDirective.Command.FullCut:
                    AddFullCut();
                    break;
                case PosPrinterDirective.Command.PartialCut:
                    AddPartialCut();
                    break;
                case PosPrinterDirective.Command.Linefeed:
                    AddBlankLines(1);
                    break;
            }
        }

        /// <summary>
        /// Both double sizes use a double-wide builder, and any non-normal size asks the formatter
        /// for the double width. Left alignment pads after the text, Normal and Center center it,
        /// and any other alignment right-justifies it to the width. Only the centered branch turns
        /// null into blank.
        /// </summary>
        private string GetJustifiedText(PosPrinterData data, string text)
        {
            // p2.70 start; set based on an attribute
            bool isDoubleWide = (data.Size == PosPrinterData.TextSize.DoubleWide) ||
                (data.Size == PosPrinterData.TextSize.DoubleWideAndHigh);
            // not sure if wide or wide and high really matters
            int width = mFormatter.GetWidth(data.Size != PosPrinterData.TextSize.Normal);
            // p2.70 end
            LineBuilder builder = GetLineBuilder(isDoubleWide);

            if (data.Alignment == PosPrinterData.TextAlignment.Left)
            {
                builder.Add(text);
                builder.Pad(width);
            }
            else if ((data.Alignment == PosPrinterData.TextAlignment.Normal) ||
                (data.Alignment == PosPrinterData.TextAlignment.Center))
            {
                builder.AddCenter(StringUtils.BlankIfNull(text), 1, width);
                builder.Pad(width);
            }
            else
            {
                builder.AddRight(text, width);
            }
            return builder.Get();
        }

        protected void AddData(string data)
        {
            AddLine(data);
        }

        protected void AddPartialData(string s)
        {
            // Sets mPartialLine on the line; AddLine uses this helper for the leading pieces of a
            // line split at its alignment index.
            PrintJobDataLine line = new PrintJobDataLine(s);
            line.mPartialLine = true;
            mPrintJob.PrintData += line;
        }

        /// <summary>
        /// Applies the same alignment choices as GetJustifiedText, with a single-wide builder and a
        /// width of 0, then adds the result as a partial line.
        /// </summary>
        protected void AddPartialData(string text, PosPrinterData data)
        {
            int width = 0;	// p2.70 

            LineBuilder builder = GetLineBuilder(false);

            if (data.Alignment == PosPrinterData.TextAlignment.Left)
            {
                builder.Add(text);
                builder.Pad(width);
            }
            else if ((data.Alignment == PosPrinterData.TextAlignment.Normal) ||
                (data.Alignment == PosPrinterData.TextAlignment.Center))
            {
                builder.AddCenter(StringUtils.BlankIfNull(text), 1, width);
                builder.Pad(width);
            }
            else
            {
                builder.AddRight(text, width);
            }

            text = builder.Get();
            builder = null;

            // just add the data
            PrintJobDataLine line = new PrintJobDataLine(text);
            line.mPartialLine = true;
            mPrintJob.PrintData += line;
        }

        protected void AddDataIfNotEmpty(string data)
        {
            if (!StringUtils.IsBlank(data)) AddLine(data);
        }

        /// <summary>
        /// Adds each string directly as its own line, without the null check that AddLine applies.
        /// </summary>
        protected void AddData(string[] data)
        {
            foreach (string s in data)
            {
                mPrintJob.PrintData += new PrintJobDataLine(s);
            }
        }

        protected void AddData(byte[] data)
        {
            mPrintJob.PrintData += new PrintJobDataLine(data);
        }

        protected void AddData(PrintJobDataItem data)
        {
            mPrintJob.PrintData += data;
        }

        protected void AddData(ArrayList data)
        {
            foreach (object o in data)
            {
                AddDataObject(o);
            }
        }

        protected void AddData(List<string> data)
        {
            foreach (string o in data)
            {
                AddDataObject(o);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of printer data, such as the data returned by the
        /// extensibility handlers. ArrayList entries are dispatched recursively. Objects of any
        /// other type, including null, are ignored.
        /// </summary>
        protected void AddDataObject(object o)
        {
            if (o is string)
            {
                AddData(o as string);
            }
            else if (o is PosPrinterData)
            {
                AddData(o as PosPrinterData);
            }
            else if (o is PosPrinterDirective)
            {
                AddData(o as PosPrinterDirective);
            }
            else if (o is string[])
            {
                AddData(o as string[]);
            }
            else if (o is ArrayList) // cg2.52
            {
                AddData(o as ArrayList);
            }
            else if (o is byte[]) // cg2.52
            {
                AddData(o as byte[]);
            }
            else if (o is List<string>) 
            {
                AddData(o as List<string>);
            }
        }

        /// <summary>
        /// Creates the descriptor builder on first use if SetPrintAttributes has not. It then
        /// prints the text directly when the builder reports room for it, or word-wraps it through
        /// FormatLongDescriptor at the width of the descriptor attribute.
        /// </summary>
        protected void FormatDescriptorLine(string s)
        {
            if (mPrintDescriptorStr == null)
            {
                mPrintDescriptorStr = GetLineBuilder(mDescriptorAttribute);
            }

            mPrintDescriptorStr.Clear();
            int width = GetWidth(mDescriptorAttribute);
            if (mPrintDescriptorStr.RoomForRightJustifiedData(s, 1))
            {
                PrintDescriptorLine(ref s, width);
            }
            else
            {
                FormatLongDescriptor(ref s, width);
            }
        }

        /// <summary>
        /// Wraps a descriptor into lines of at most width columns. Spaces are first forced into
        /// runs longer than the width. Words are then packed onto the current line, which is
        /// flushed when the next word does not fit. A word still longer than the width is cut to
        /// its first width characters and printed alone. Whatever remains is printed at the end.
        /// </summary>
        private void FormatLongDescriptor(ref string s, int width)
        {
            char[] separator = new char[] { ' ' };
            s = ReFormatLongDescriptor(s, width, separator);
            
            string[] words = s.Split(separator);

            foreach (string w in words)
            {
                if (mPrintStr.GetPrintLength(w) <= width)
                {
                    if (!mPrintDescriptorStr.RoomForRightJustifiedData(w, width))
                    {
                        PrintDescriptorLine(mPrintDescriptorStr, width);
                    }

                    if (mPrintDescriptorStr.Length > 0)
                    {
                        mPrintDescriptorStr.AddWithPreceedingSpace(w);
                    }
                    else
                    {
                        mPrintDescriptorStr.Add(w);
                    }
                }
                else
                {
                    string part = w.Substring(0, width);
                    PrintDescriptorLine(ref part, width);
                }
            }

            if (mPrintDescriptorStr.Length > 0)
            {
                PrintDescriptorLine(mPrintDescriptorStr, width);
            }
        }

        /// <summary>
        /// Inserts a separator wherever a stretch of text without a separator reaches width in
        /// print length; the count restarts at each existing separator. Example with width 5 and
        /// one column per character: "ABCDEFGH" becomes "ABCDE FGH", and "AB CDEFG" becomes "AB
        /// CDEFG " because the count restarts after the space. An empty or null separator array
        /// returns the text unchanged.
        /// </summary>
        private string ReFormatLongDescriptor(string s, int width, char[] separator)
        {
            if (separator == null || separator.Length == 0) { return s; }

            StringBuilder formattedString = new StringBuilder();
            char[] chars = s.ToCharArray();
            int printLength = 0;
            foreach(char c in chars)
            {
                formattedString.Append(c);
                printLength = printLength + Elmetor.PosCore.Common.StringUtils.GetPrintLength(c);
                if (c == separator[0])
                {
                    printLength = 0;
                }
                if (printLength >= width)
                {
                    formattedString.Append(separator[0]);
                    printLength = 0;
                }
            }
            return formattedString.ToString();
        }

        /// <summary>
        /// Takes the text out and clears mPrintDescriptorStr before printing, because the string
        /// overload builds the line in that same builder; without the clear, the text would be
        /// added twice.
        /// </summary>
        private void PrintDescriptorLine(LineBuilder str, int width)
        {
            string s = str.Get();
            mPrintDescriptorStr.Clear();
            PrintDescriptorLine(ref s, width);
        }

        /// <summary>
        /// Left-aligns when the revenue center option turns off centering of headers and trailers,
        /// and centers otherwise; the line is then padded to width and the builder cleared.
        /// </summary>
        private void PrintDescriptorLine(ref string s, int width)
        {
            if (mDefs.RvcParm.Format.DontCenterHdrTrlr)
            {
                mPrintDescriptorStr.Add(s);
            }
            else
            {
                mPrintDescriptorStr.AddCenter(s, 1, width);
            }
            mPrintDescriptorStr.Pad(width);
            AddLine(mPrintDescriptorStr, mDescriptorAttribute);
            mPrintDescriptorStr.Clear();
        }

        /// <summary>
        /// Scans from index Count down to 1, treating the collection as 1-based, and stops at the
        /// last descriptor with text in the current language; index ends at 0 when all are empty.
        /// </summary>
        private void FindLastDescriptorWithData(Descriptors descriptors, out int index)
        {
            for (index = descriptors.Count; index >= 1; --index)
            {
                if (!StringUtils.IsEmpty(descriptors[index].GetText(mDefs.LangId)))
                {
                    break;
                }
            }
        }

        protected void FormatCheckIdentification()
        {
            // Uses the double-wide builder and width when the print attribute is double-wide or
            // the revenue center asks for a wide table or check number.
            if (mPrintAttribute.IsDoubleWide || mDefs.RvcParm.Format.TblNumWide || mDefs.RvcParm.Format.ChkNumWide)
            {
                AddCheckNumberTableNumberAndGuestCount(mPrintStrDW, mPrintDoubleWidth, mPrintDWAttribute);
            }
            else
            {
                AddCheckNumberTableNumberAndGuestCount(mPrintStr, mPrintWidth, mPrintAttribute);
            }
        }

        /// <summary>
        /// Fits the check number, table, guest count and alternate id on as few lines as possible.
        /// With no table, guests or alternate id, the check number is centered alone. Otherwise the
        /// check number starts the line. The table is centered mid-line when guests also print and
        /// it fits; if not, it is right-justified or moved to its own line. Guests are
        /// right-justified, starting a new line if needed. The alternate id is added on the right
        /// if it fits, or else centered on its own line.
        /// </summary>
        private void AddCheckNumberTableNumberAndGuestCount(LineBuilder str, int width, PrintJobDataLineAttribute attribute)
        {
            // A filtered check paid with a payment-type tender prints its memo check number
            // instead of the alternate check number.
            long chkNum = ((mDefs.Check.FilteringActive) && (mDefs.TenderMediaType == TenderTypes.TmedPaymentType) ? mDefs.Check.MemoCheckNum : mDefs.AltCheckNumber);
            string checkNumber = GetCheckNumber(chkNum);
            string guestCount = GetGuestCount(mDefs.Check.Covers);
            string tableLine = GetTableLine();

            if (StringUtils.IsBlank(tableLine) && StringUtils.IsBlank(guestCount) && StringUtils.IsBlank(mDefs.Check.AlternateId))
            {
                if (attribute.IsDoubleWide)
                {
                    AddCenteredLineDW(checkNumber);
                }
                else
                {
                    AddCenteredLine(checkNumber);
                }
            }
            else
            {
                str.Clear();
                str.Add(checkNumber);

                if (!StringUtils.IsBlank(tableLine))
                {
                    if (!StringUtils.IsBlank(guestCount) && str.RoomForCenteredData(tableLine))
                    {
                        // Centers the table around the middle of the line. Example: width 40 and
                        // "TBL 12" (6 columns) give halfWidth 20 and halfLength 3, so the table
                        // spans columns 17 to 23.
                        int halfWidth = (width >> 1);
                        int halfLength = (StringUtils.GetPrintLength(tableLine) + 1) >> 1;
                        str.AddCenter(tableLine, halfWidth - halfLength, halfWidth + halfLength);
                    }
                    else if (str.RoomForRightJustifiedData(tableLine, width))
                    {
                        str.AddRight(tableLine, width);
                        AddLine(str, attribute);
                        str.Clear();
                    }
                    else
                    {
                        AddPaddedLine(str, attribute);
                        str.Clear();
                        str.Add(tableLine);
                    }
                }

                if (!StringUtils.IsBlank(guestCount))
                {
                    if ((str.Length > 0) && (!str.RoomForRightJustifiedData(guestCount, width)))
                    {
                        AddPaddedLine(str, attribute);
                        str.Clear();
                    }
                    str.AddRight(guestCount, width);
                }

                if ((str.Length > 0) && (!StringUtils.IsBlank(mDefs.Check.AlternateId)) &&
                    (str.RoomForRightJustifiedData(mDefs.Check.AlternateId, width)))
                {
                    str.AddRight(mDefs.Check.AlternateId, width);
                    AddLine(str, attribute);
                    str.Clear();
                }
                else
                {
                    if (str.Length > 0)
                    {
                        AddLine(str, attribute);
                        str.Clear();
                    }
                    if (!StringUtils.IsBlank(mDefs.Check.AlternateId))
                    {
                        AddCenteredLine(mDefs.Check.AlternateId);
                    }
                }
            }
        }

        public void AddLineLeftAndRightJustified(string lhs, string rhs, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustified(mPrintStr, lhs, rhs, rightJustifyTextOn2ndLine, mPrintWidth, mPrintAttribute, false);
        }

        public void AddLineLeftAndRightJustified(Enum printingId, string rhs, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustified(mPrintStr, GetPrintingText(printingId), rhs, rightJustifyTextOn2ndLine, mPrintWidth, mPrintAttribute, false);
        }

        public void AddLineLeftAndRightJustified(Enum printingId, ITranslatableString rhs, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustified(mPrintStr, GetPrintingText(printingId), rhs.GetString(mDefs.LangId), rightJustifyTextOn2ndLine, mPrintWidth, mPrintAttribute, false);
        }
        
        public void AddLineLeftAndMultiLineRightJustified(Enum printingId, string rhs, bool rightJustifyTextOn2ndLine = false)
        {
            AddLineLeftAndRightJustified(mPrintStr, GetPrintingText(printingId), rhs, rightJustifyTextOn2ndLine, mPrintWidth, mPrintAttribute, true);
        }

        protected void AddLineLeftAndRightJustified(Enum printingID, string value)
        {
            AddLineLeftAndRightJustified(GetPrintingText(printingID), value, false);
        }

        public void AddLineLeftAndRightJustifiedDW(ITranslatableString name, string rhs, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustifiedDW(name.GetString(mDefs.LangId), rhs, rightJustifyTextOn2ndLine);
        }

        public void AddLineLeftAndRightJustified(Enum printingId, decimal amount, bool skipCurrencySymbol, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustified(mPrintStr, GetPrintingText(printingId), mFormatter.BaseCncyWithDesc(amount, skipCurrencySymbol), 
                rightJustifyTextOn2ndLine, mPrintWidth, mPrintAttribute, false);
        }

        public void AddLineLeftAndRightJustifiedDW(string lhs, string rhs, bool rightJustifyTextOn2ndLine)
        {
            AddLineLeftAndRightJustified(mPrintStrDW, lhs, rhs, rightJustifyTextOn2ndLine, mPrintDoubleWidth, mPrintDWAttribute, false);
        }

        /// <summary>
        /// Puts the left text at the start and the right text right-justified on one line; in a
        /// right-to-left primary language the two are swapped. If the right text does not fit, the
        /// left part is printed alone and the right text goes on the following line. The two flags
        /// choose whether it is word-wrapped from column 2, right-justified or left-aligned there.
        /// A blank right text only pads the line.
        /// </summary>
        private void AddLineLeftAndRightJustified(LineBuilder str, string lhsText, string rhsText, bool rightJustifyTextOn2ndLine, int printWidth, PrintJobDataLineAttribute printAttribute, bool addMultiLinesForLongText)
        {
            str.Clear();
            // Belgian guest checks indent to the name start column and end the line at the total
            // column when that column is narrower than the print width.
            if (mDefs.BelgiumGuestCheck)
            {
                str.PadToStartColumn(0); 
                if (mTotalEndColumn < printWidth)
                {
                    printWidth = mTotalEndColumn;
                }
            }

            str.Add(mPrimaryLangData.RightToLeft ? rhsText : lhsText);
            string text = mPrimaryLangData.RightToLeft ? lhsText : rhsText;
            if (StringUtils.IsBlank(text))
            {
                str.Pad(printWidth);
            }
            else if (str.RoomForRightJustifiedData(text, printWidth))
            {
                str.AddRight(text, printWidth);
            }
            else
            {
                AddPaddedLine(str, printAttribute);
                str.Clear();
                if(addMultiLinesForLongText)
                {
                    SplitLongNames(text, 2, true, rightJustifyTextOn2ndLine);
                }
                else if (rightJustifyTextOn2ndLine)
                {
                    str.AddRight(text, printWidth);
                }
                else 
                {
                    str.Add(text);
                    str.Pad(printWidth);
                }
            }
            AddLine(str, printAttribute);
            str.Clear();
        }

        /// <summary>
        /// True only for extensibility data detail lines whose application name starts with a fixed
        /// check-information prefix; other detail types, or an empty name, give false.
        /// </summary>
        public static bool IsCheckInfo(CheckDetailItem line)
        {
            if (line.DetailType != DtlType.DtlExtensibilityDataType) { return false; }
            DbExtensibilityDataDetail details = (DbExtensibilityDataDetail)line;
            if (string.IsNullOrEmpty(details.ExtensibilityAppName)) { return false; }
            return details.ExtensibilityAppName.StartsWith("ELMETORChkInfo");
        }

        /// <summary>
        /// Prints the display name of each check-information line in check order, centered and
        /// trimmed at single width or padded from the line start. The revenue center option skips
        /// blank names explicitly, and both helpers add nothing for blank text.
        /// </summary>
        protected void FormatCheckInfo(CheckDetail chkdtl, bool fCentered)
        {
            foreach (CheckDetailItem line in chkdtl.GetParentList())
            {
                if (IsCheckInfo(line))
                {
                    DbExtensibilityDataDetail details = (DbExtensibilityDataDetail)line;
                    if (mDefs.RvcParm.Format.SkipBlankChks && (StringUtils.IsBlank(details.DisplayName)))
                    {
                        continue;
                    }

                    if (fCentered) {
                        AddCenteredLineSW(StringUtils.BlankIfNull(details.DisplayName).Trim());
                    }
                    else
                    {
                        AddPaddedLine(StringUtils.BlankIfNull(details.DisplayName));
                    }                    
                }
            }
        }
        
        /// <summary>
        /// Returns the translated table label, a space and the table name, or an empty string when
        /// there is no table name; the check identification layout treats that as no table.
        /// </summary>
        protected string GetTableLine()
        {
            string tableName = GetTableName();

            if (StringUtils.IsBlank(tableName))
            {
                return string.Empty;
            }
    
            return GetPrintingText(EPrintingIds.TBL) + " " + tableName;
        }

        /// <summary>
        /// Returns empty when the check has no table id or the table is not found. Otherwise it
        /// uses the table name, unless the revenue center option to use the object number is set,
        /// and falls back to the object number when the name is blank. The group label and group
        /// number are appended. Example: object number 12 and group 2 give "12", the label, then
        /// "2". Digits are converted to native numerals last.
        /// </summary>
        protected string GetTableName()
        {
            string tableName = string.Empty;

            if (mDefs.Check.DiningTableID != 0)
            {
                DbDiningTable table = mDefs.DS.ReadDiningTableByID(mDefs.RvcConfig.RevCtrID, new DbKey.DiningTableID(mDefs.Check.DiningTableID));
                if (table != null)
                {
                    // message 3907 is "Use Container Number Instead of Table Name" which means print the container number not the table name for carry orders
                    if (!mDefs.Check.RvcParmDef.General.UseTblObjNum)
                    {
                        tableName = table.Name.GetText(mDefs.LangId);
                    }

                    if (StringUtils.IsBlank(tableName))
                    {
                        tableName = table.ObjectNumber.ToString();
                    }

                    string groupLabel = GetPrintingText(EPrintingIds.GRP_NO);
                    tableName = tableName + groupLabel + mDefs.Check.GroupNum.ToString();
                }
            }
            ConvertNumericStringIfCustomNumerals(ref tableName);
            return tableName;
        }

        protected void FormatVoucherLine(EPrintingIds labelId, ITranslatableString s)
        {
            FormatVoucherLine(labelId, s.GetString(mDefs.LangId));
        }

        protected void FormatVoucherLine(EPrintingIds labelId, EPrintingIds dataId)
        {
            FormatVoucherLine(labelId, GetPrintingText(dataId));
        }

        /// <summary>
        /// Double-wide layouts put label and data on one line, moving the data right-justified to
        /// the next line when it does not fit; single-wide layouts write the label and continue in
        /// AddVoucherData.
        /// </summary>
        protected void FormatVoucherLine(EPrintingIds labelId, string data)
        {
            if (mPrintAttribute.IsDoubleWide)
            {
                AddLineLeftAndRightJustified(GetPrintingText(labelId), data, true);
            }
            else
            {
                mPrintStr.Clear();
                mPrintStr.Add(GetPrintingText(labelId));
                AddVoucherData(data);
            }
        }

        /// <summary>
        /// Expects mPrintStr to hold the label. In single-wide layouts the label is padded to one
        /// column less than mVoucherDataColumn, so the data starts at that column (12 by default),
        /// and long data wraps under it before the line is padded and emitted. Double-wide layouts
        /// use the label text as the left side of a justified line.
        /// </summary>
        protected void AddVoucherData(string data)
        {
            if (mPrintAttribute.IsDoubleWide)
            {
                AddLineLeftAndRightJustified(mPrintStr.Get(), data, true);
            }
            else
            {
                mPrintStr.Pad(mVoucherDataColumn - 1);
                SplitLongNames(data, mVoucherDataColumn, false);
                AddPaddedLine(mPrintStr, mPrintAttribute);
            }
        }

        protected void PrintOrderType()
        {
            // Prints the order type name only when the check marks the order type as active,
            // looking it up by its index in the property's order type list.
            if (mDefs.Check.TF_ORDR_TYPE_ACTIVE)
            {
                AddCenteredLineDW(mDefs.PropertyParameter.OrderTypes.GetName(mDefs.Check.OrderType.OrdTypeIndex));
            }
        }

        /// <summary>
        /// Falls back to number and last name when the number-last-first form has no room on a line
        /// of print width.
        /// </summary>
        protected void AddFullEmployeeName(DbEmployee employee)
        {
            string empNumLastFirst = mFormatter.EmplNumLastFirst(employee);
            if (!mPrintStr.RoomForRightJustifiedData(empNumLastFirst, mPrintWidth))
            {
                empNumLastFirst = mFormatter.EmplNumLastName(employee);

            }
            AddPaddedLine(empNumLastFirst);
        }

        protected void AddPropertyName()
        {
            AddCenteredLine(mDefs.PropertyParameter.Name);
        }

        protected void AddRevenueCenterName()
        {
            AddCenteredLine(mDefs.RvcParm.Name);
        }

        protected void AddSignatureLine()
        {
            AddBlankLines(2);
            AddPaddedLine(EPrintingIds.SIGNATURE_LINE);
        }

        protected void AddTeamName(string teamName)
        {
            AddCenteredLine(teamName);
        }

        protected void AddTeamHeading(string teamHeading)
        {
            AddCenteredLine(teamHeading);
        }

        protected void AddTeamMemberDetail(string teamMemberDetail)
        {
            AddCenteredLine(teamMemberDetail);
        }

        /// <summary>
        /// teamMemberDetail is read at the same index as teamDetail, so it needs at least as many
        /// entries. Each team gets a name line, a blank line, its members centered one per line (or
        /// a fixed message when there are none), and a separator. These strings are not translated.
        /// </summary>
        protected void AddTeamDetail(List<string> teamDetail, List<IList> teamMemberDetail)
        {
            for (int i = 0; i < teamDetail.Count; i++ )
            {
                AddTeamName("Team Name: " + teamDetail[i]);
                AddBlankLines(1);
                if (teamMemberDetail[i].Count == 0)
                {
                    AddCenteredLine("No employees are assigned to this team");
                }
                for (int j = 0; j < teamMemberDetail[i].Count; j++)
                {
                    AddTeamMemberDetail(teamMemberDetail[i][j].ToString());
                }
                AddSeparatorLine();
            }

        }

        /// <summary>
        /// Appends spaces to the end of s1 until its print length reaches count; a builder that is
        /// already that long is unchanged.
        /// </summary>
        protected void AddLeadingSpaces(StringBuilder s1, int count)
        {
            while (StringUtils.GetPrintLength(s1) < count)
            {
                s1.Append(" ");
            }
        }

        protected void AddBackupPrinterLines()
        {
            // Adds an upper-cased, centered double-wide banner through PrintJobData.AddBackupData,
            // bracketed by the inverse double-wide attribute and a reset to Normal.
            string s = GetCenteredTextDW(EPrintingIds.BKUP_START).ToUpper();
            PrintJobData.AddBackupData(mPrintJob.PrintData, mPrintInverseDWAttribute);
            PrintJobData.AddBackupData(mPrintJob.PrintData, new PrintJobDataLine(s));
            PrintJobData.AddBackupData(mPrintJob.PrintData, PrintJobDataLineAttribute.Normal);
        }

        /// <summary>
        /// Centers the translated text in the double-wide builder and returns it padded to the
        /// double width, leaving the builder empty.
        /// </summary>
        protected string GetCenteredTextDW(EPrintingIds id)
        {
            mPrintStrDW.Clear();
            mPrintStrDW.AddCenter(GetPrintingText(id), 1, mPrintDoubleWidth);
            mPrintStrDW.Pad(mPrintDoubleWidth);
            string s = mPrintStrDW.Get();
            mPrintStrDW.Clear();
            return s;
        }

        /// <summary>
        /// Returns the widths recomputed by SetWidthsAndColumns. When the print attribute is
        /// double-wide, mPrintWidth is itself the half width, so a non-double-wide attribute also
        /// gets the half width. GetRawWidth returns the printer's unadjusted widths instead.
        /// </summary>
        protected int GetWidth(PrintJobDataLineAttribute attribute)
        {
            return attribute.IsDoubleWide ? mPrintDoubleWidth : mPrintWidth;
        }

        protected int GetRawWidth(PrintJobDataLineAttribute attribute)
        {
            return attribute.IsDoubleWide ? mRawDoubleWidth : mRawWidth;
        }

        /// <summary>
        /// Looks the text up by mDefs.LangId, which SwitchLanguage changes, so the result follows
        /// the language currently being printed.
        /// </summary>
        protected string GetPrintingText(Enum printingId)
        {
            return PosCoreTransText.Text.GetString(printingId, mDefs.LangId);
        }

        protected string GetPrintingText(EPrintingIds printingId)
        {
            return PosCoreTransText.Text.GetString(printingId, mDefs.LangId);
        }

        protected LineBuilder GetLineBuilder(PrintJobDataLineAttribute attribute)
        {
            return GetLineBuilder(attribute.IsDoubleWide);
        }

        // p2.70
        protected LineBuilder GetLineBuilder(bool doubleWide)
        {
            // Each call returns a new builder. Double-wide output uses the thermal double-wide
            // builder sized to mPrintWidth, with its last column set to mPrintDoubleWidth;
            // otherwise it is a plain builder of mPrintWidth columns.
            if (doubleWide)
            {
                LineBuilderDWThermal builder = new LineBuilderDWThermal(mPrintWidth);
                builder.SetMaxColumn(mPrintDoubleWidth);
                return builder;
            }
            else
            {
                return new LineBuilder(mPrintWidth);
            }
        }
        // p2.70 

        public string ReverseInputString(string Input)
        {
            // Reverses the order of space-separated words while keeping each word intact, so "a b
            // c" becomes "c b a". Consecutive spaces produce empty words, so the number of spaces
            // is kept.
            StringBuilder MyStr = new StringBuilder();
            char[] sSeparatorChar = { ' ' };

            string[] MyString;
            MyString = Input.Split(sSeparatorChar);

            for (int i = MyString.Length - 1; i >= 0; i--)
            {
                MyStr.Append(MyString[i]);
                if (i != 0)
                    MyStr.Append(' ');
            }
            return MyStr.ToString();
        }

        /// <summary>
        /// Adds a name to mPrintStr, wrapping it over several lines when it does not fit before
        /// mNameEndColumn. Text containing CR LF pairs keeps its own breaks. Wrapped chunks are
        /// packed word by word: the first stays on the current line, and each later one flushes the
        /// line and starts at startColumn. A word longer than a whole chunk is broken by
        /// AddLongWord. The last line is left in mPrintStr for the caller to finish.
        /// </summary>
        protected void SplitLongNames(string name, int startColumn, bool indentFirstLine, bool rightJustifyTextOn2ndLine = false)
        {
            if (StringUtils.IsBlank(name))
            {
                return;
            }

            // Arabic detection runs once on the whole name, so every chunk is reversed the same
            // way.
            bool reverse = LineBuilder.HasArabicCharacters(name);

            if (name.Contains("\r\n"))
            {
                AddPreformattedLines(name, startColumn);
                return;
            }

            if (mPrintStr.RoomForRightJustifiedData(name, mNameEndColumn))
            {
                ReverseWordsIfArabaic(ref name, reverse);
                mPrintStr.Add(name);
                return;
            }

            char[] chars = new char[] { ' ' };
            string[] names = name.Split(chars);

            // was just taking out the pests but this works out approximately
            int longestPossibleLength = 1 + mNameEndColumn - startColumn;
            if (longestPossibleLength < 10)
            {
                longestPossibleLength = mPrintWidth / 2;
            }

            for (int i = 0; i < names.Length; i++)
            {
                string data = string.Empty;

                // Chunks placed from a start column after 1 lose one column of length. After
                // placement, the loop index is advanced past the words just placed.
                bool adjustLength = (startColumn > 1) && ((i > 0) | (indentFirstLine));
                int words = GetNumberOfWordsToAdd(i, names, (adjustLength ? longestPossibleLength - 1 : longestPossibleLength), out data);

                if (words > 0)
                {
                    ReverseWordsIfArabaic(ref data, reverse);
                    if (i == 0)
                    {
                        if (rightJustifyTextOn2ndLine)
                        {
                            mPrintStr.AddRight(data, startColumn, mPrintWidth);
                        }
                        else if (indentFirstLine)
                        {
                            mPrintStr.Add(data, startColumn, mPrintWidth);
                        }
                        else
                        {
                            mPrintStr.Add(data);
                        }
                    }
                    else
                    {
                        AddPaddedLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                        if (rightJustifyTextOn2ndLine)
                        {
                            mPrintStr.AddRight(data, startColumn, mPrintWidth);
                        }
                        else
                        {
                            mPrintStr.Add(data, startColumn, mPrintWidth);
                        }
                    }
                    i = i + (words - 1);
                }
                else
                {
                    AddLongWord(names[i], startColumn, longestPossibleLength, rightJustifyTextOn2ndLine);
                }
            }
        }

        /// <summary>
        /// Right-to-left counterpart of SplitLongNames. The name is right-justified one column
        /// before endColumn, or flush with the print width if it fits only up to endColumn.
        /// Otherwise it wraps right-justified, restarting from column 1 when fewer than 10 columns
        /// are available. Example: endColumn 40 and startColumn 35 give 5, so startColumn becomes 1
        /// and the length becomes 39 - 1 - 1 = 37.
        /// </summary>
        protected void SplitLongNamesRTL(string name, int startColumn, int endColumn)
        {
            if (StringUtils.IsBlank(name))
            {
                return;
            }

            bool reverse = LineBuilder.HasArabicCharacters(name);
            int rightJustifyColumn = endColumn - 1;     // 1 for space separator

            if (name.Contains("\r\n"))
            {
                ReverseWordsIfArabaic(ref name, reverse);
                AddPreformattedLines(name, startColumn);
                return;
            }

            if (mPrintStr.RoomForRightJustifiedData(name, rightJustifyColumn))
            {
                ReverseWordsIfArabaic(ref name, reverse);
                mPrintStr.AddRight(name, rightJustifyColumn);
                return;
            }
            else if (mPrintStr.RoomForRightJustifiedData(name, endColumn))
            {
                ReverseWordsIfArabaic(ref name, reverse);
                mPrintStr.AddRight(name, mPrintWidth);
                return;
            }

            // Check for space for name on 2nd line
            char[] chars = new char[] { ' ' };
            string[] names = name.Split(chars);

            int longestPossibleLength = endColumn - startColumn;
            // No room on 1st line, try to put it on 2nd line, indented 1 char from left edge
            // the indent keeps wrapped names from running into the numbers
            if (longestPossibleLength < 10)
            {
                startColumn = 1;
                longestPossibleLength = rightJustifyColumn - 1 - startColumn;
                if (longestPossibleLength < 10)
                {
                    endColumn = mPrintWidth;
                    longestPossibleLength = endColumn - startColumn;
                }
            }

            for (int i = 0; i < names.Length; i++)
            {
                // Wrapping stops once the available length is negative.
                if (longestPossibleLength < 0)
                {
                    break;
                }
                
                string data = string.Empty;
                int words = GetNumberOfWordsToAdd(i, names, longestPossibleLength, out data);

                if (words > 0)
                {
                    ReverseWordsIfArabaic(ref data, reverse);

                    if (i != 0)
                    {
                        AddPaddedLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                    }
                    mPrintStr.AddRight(data, rightJustifyColumn);
                    i = i + (words - 1);
                }
                else
                {
                    AddLongWord(names[i], startColumn, longestPossibleLength);
                }
            }
        }

        private void ReverseWordsIfArabaic(ref string s, bool hasArabicCharacters)
        {
            if (hasArabicCharacters)
            {
                s = ReverseInputString(s);
            }
        }

        // called from the formatting code to print arabic stuff when there is no bidi support - ar 120235 - cg2.52
        protected void ReverseWordsIfArabaic(ref string s)
        {
            if (LineBuilder.HasArabicCharacters(s))
            {
                s = ReverseInputString(s);
            }
        }

        /// <summary>
        /// Counts how many words from startOffset fit within longestPossibleLength and returns them
        /// joined with spaces in data. After each word the running length is the joined text plus
        /// one space, so the next word must fit together with its separator. Example with one
        /// column per character and a limit of 16: "Grilled" fits at 7, "Chicken" at 8 + 7 = 15,
        /// and "Sandwich" fails at 16 + 8 = 24, giving 2 words and "Grilled Chicken". Zero means
        /// the first word alone is too long.
        /// </summary>
        private int GetNumberOfWordsToAdd(int startOffset, string[] names, int longestPossibleLength, out string data)
        {
            int numWordsToAdd = 0;
            int length = 0;
            int spaceLength = mPrintStr.GetPrintLength(" ");

            data = string.Empty;
            for (int i = startOffset; i < names.Length; i++)
            {
                if ((length + mPrintStr.GetPrintLength(names[i])) > longestPossibleLength)
                {
                    return numWordsToAdd;
                }
                if (numWordsToAdd != 0)
                {
                    data = data + " ";
                }
                numWordsToAdd++;
                data = data + names[i];
                length = mPrintStr.GetPrintLength(data) + spaceLength;
            }

            return numWordsToAdd;
        }

        private void AddPreformattedLines(string name, int startColumn)
        {
            // Splits on CR and LF separately, so each CR LF pair yields an empty entry that is
            // skipped as blank. Each non-blank entry after the first flushes the current line,
            // then is placed between startColumn and mNameEndColumn, right-aligned in
            // right-to-left primary languages.
            string[] data = name.Split(new char[] { '\r', '\n' });

            for (int i = 0; i < data.Length; i++)
            {
                if (!StringUtils.IsBlank(data[i]))
                {
                    if (i != 0)
                    {
                        AddPaddedLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                    }

                    if (mPrimaryLangData.RightToLeft)
                    {
                        mPrintStr.AddRight(data[i], startColumn, mNameEndColumn);
                    }
                    else
                    {
                        mPrintStr.Add(data[i], startColumn, mNameEndColumn);
                    }
                }
            }

        }

        /// <summary>
        /// Breaks a word longer than longestPossibleLength across lines. Existing text at or past
        /// startColumn is flushed first. A piece that fits is written and flushed, and the rest
        /// recurses until it fits, then stays in mPrintStr. Example with one column per character:
        /// 50 characters and a limit of 20 print two lines of 20 and leave 10.
        /// </summary>
        protected void AddLongWord(string word, int startColumn, int longestPossibleLength, bool rightJustifyTextOn2ndLine = false)
        {
            // start on a new line if data was in the string builder
            if (mPrintStr.Length >= startColumn)
            {
                AddPaddedLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
                mPrintStr.Pad(startColumn - 1);
            }

            int charsAdded = 0;

            mPrintStr.AddPartialWord(word, longestPossibleLength, out charsAdded);
            AddPaddedLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();

            string remainingWord = word.Substring(charsAdded);

            if (mPrintStr.GetPrintLength(remainingWord) > longestPossibleLength)
            {
                mPrintStr.Pad(startColumn - 1);
                AddLongWord(remainingWord, startColumn, longestPossibleLength);
            }
            else
            {
                if (rightJustifyTextOn2ndLine)
                {
                    mPrintStr.AddRight(remainingWord, mNameEndColumn);
                }
                else
                {
                    mPrintStr.Add(remainingWord, startColumn, mNameEndColumn);
                }
            }


        }

        protected void SetPrintAttributes()
        {
            // The order matters: the widths depend on the chosen attribute, and the line builders
            // are sized from those widths.
            SetActualPrintAttributes();
            SetWidthsAndColumns();
            CreateLineBuilders();
        }

        /// <summary>
        /// Languages with Asian characters switch normal and inverse text to double-wide;
        /// descriptors then use the same attribute as ordinary lines.
        /// </summary>
        protected virtual void SetActualPrintAttributes()
        {
            // p2.70 just set a few attributes based on whether or not this LCD is an Asian language
            if (mLangData.AsianCharacters)
            {
                mPrintAttribute = PrintJobDataLineAttribute.DoubleWide;
                mPrintInverseAttribute = PrintJobDataLineAttribute.InverseDW;
            }
            mDescriptorAttribute = mPrintAttribute;
        }

        /// <summary>
        /// Hook that SwitchLanguage runs after each language change; the base does nothing.
        /// </summary>
        protected virtual void UpdatePrintAttributes()
        {
        }

        /// <summary>
        /// Example on a 40-column printer: single-wide gives print width 40, total end 34,
        /// double-wide total end 17 and voucher column 12; a double-wide attribute gives print
        /// width 20, both total ends 20 and voucher column 7.
        /// </summary>
        protected void SetWidthsAndColumns()
        {
            mPrintWidth = GetRawWidth(mPrintAttribute);
            mNameEndColumn = mPrintWidth;
            mVoucherDataColumn = 12;

            if (mPrintAttribute.IsDoubleWide)
            {
                mPrintSingleWidth = mRawWidth;
                mPrintDoubleWidth = mRawDoubleWidth;
                mTotalEndColumn = mPrintWidth;
                mTotalEndColumnDW = mTotalEndColumn;
                mVoucherDataColumn = 7;
            }
            else
            {
                mPrintSingleWidth = mRawWidth;
                mPrintDoubleWidth = mRawDoubleWidth;
                mTotalEndColumn = mRawWidth - 6;
                mTotalEndColumnDW = (mRawWidth - 6 + 1) >> 1;
            }
        }

        /// <summary>
        /// Replaces all four shared builders with new empty ones. The single-width builder always
        /// uses the raw width, while mPrintStr follows the print attribute.
        /// </summary>
        protected void CreateLineBuilders()
        {
            mPrintStr = GetLineBuilder(mPrintAttribute);
            mPrintStrSW = new LineBuilder(mPrintSingleWidth);
            mPrintStrDW = GetLineBuilder(true);
            mPrintDescriptorStr = GetLineBuilder(mDescriptorAttribute);
        }

        /// <summary>
        /// Maps each digit to the character at that index in the current language's numeral string,
        /// so '7' becomes numerals[7]; other characters are copied unchanged. The numeral string
        /// needs at least ten characters.
        /// </summary>
        public string ConvertNumerals(string Input)
        {
            char[] chars = Input.ToCharArray();
            string numerals = mLangData.Numerals;
            StringBuilder newNumerals = new StringBuilder();
            foreach (char c in chars)
            {
                if (Char.IsDigit(c))
                    newNumerals.Append(numerals[Int32.Parse(c.ToString())]);
                else
                    newNumerals.Append(c);
            }
            return newNumerals.ToString();
        }

        /// <summary>
        /// Replaces the job's printers with the workstation's validation printer and its backup, as
        /// read from the data store, and returns AddPrinters' result, which is false when the read
        /// for the validation printer returns null.
        /// </summary>
        protected bool GetValidationPrinters()
        {
            mPrintJob.Printers.Clear();
            DbPrinter primary = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.ValidationPrinterId());
            DbPrinter secondary = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.BackupPrinterId());
            return (AddPrinters(primary, secondary));
        }

        /// <summary>
        /// When pretending is requested and the printer was detected as a roll printer, it is
        /// treated as a slip printer from then on. For any other printer the pretend flag is
        /// cleared in the shared definitions, so later users of mDefs see it off.
        /// </summary>
        private void SetConfigurationWhenPretendingToBeASlipPrinter()
        {
            // if the pretend flag is on, check for roll printer - the slip flag is implied - cg2.52
            if (mDefs.PretendPrinterIsASlipPrinter)
            {
                if (mRollPrinter)
                {
                    mSlipPrinter = true;
                    mRollPrinter = false;
                    return;
                }
                mDefs.PretendPrinterIsASlipPrinter = false;
            }

        }

        /// <summary>
        /// Without a data store the language information is null. The current and primary language
        /// data and the job's language info are all set from the same record.
        /// </summary>
        private void SetLanguageData(int langId)
        {
            DbLanguageInformation info = null;
            if ((mDefs != null) && (mDefs.DS != null))
            {
                info = mDefs.DS.ReadLanguageInformationByID(new DbKey.LangID(langId));
            }
            mLangData.Set(langId, info);
            mPrimaryLangData.Set(langId, info);
            mPrintJob.LangInfo = info;

        }

        /// <summary>
        /// Changes the language for everything that follows: text lookups through mDefs.LangId,
        /// numeral conversion through mLangData, the formatter, and subclass attributes through
        /// UpdatePrintAttributes. mPrimaryLangData is untouched, so SwitchToMainLanguage can return
        /// to it.
        /// </summary>
        protected void SwitchLanguage(LanguageData langData)
        {
            mLangData = langData;
            mDefs.LangId = langData.LangId;
            mFormatter.SwitchLanguage(langData);
            UpdatePrintAttributes();

        }

        protected virtual void SwitchToMainLanguage()
        {
            SwitchLanguage(mPrimaryLangData);
        }

        /// <summary>
        /// This and the Get* formatters below format through mFormatter, then convert the digits
        /// when the current language has native numerals.
        /// </summary>
        protected string GetBaseCncyWithDesc(decimal amount, bool skipCurrencySymbolInTotal = false)
        {
            string s = mFormatter.BaseCncyWithDesc(amount, skipCurrencySymbolInTotal);
            ConvertNumericStringIfCustomNumerals(ref s);
            return s;
        }

        protected string GetCheckNumber(long checkNumber)
        {
            string s = mFormatter.CheckNumber(checkNumber);
            ConvertNumericStringIfCustomNumerals(ref s);
            return s;
        }

        protected string GetTotal(decimal amount)
        {
            string s = mFormatter.Total(amount);
            ConvertNumericStringIfCustomNumerals(ref s);
            return s;
        }

        protected string GetCurrencyString(decimal amount)
        {
            string s = mFormatter.CurrencyToString(amount);
            ConvertNumericStringIfCustomNumerals(ref s);
            return s;
        }

        protected string GetGuestCount(int count)
        {
            // Zero guests yields an empty string, which the check identification layout treats as
            // no guest count.
            if (count == 0)
            {
                return string.Empty;
            }
            string s = mFormatter.GuestCount(count);
            ConvertNumericStringIfCustomNumerals(ref s);
            return s;
        }

        protected void ConvertNumericStringIfCustomNumerals(ref string s)
        {
            if (mLangData.HasNativeNumerals)
            {
                s = ConvertNumerals(s);
            }
        }

        /// <summary>
        /// Marks the job as a poke and removes its trailing line feeds.
        /// </summary>
        internal void SetForPoke()
        {
            mPrintJob.IsPoke = true;
            mPrintJob.NumTrailingLinefeeds = 0;
        }
    }
}
