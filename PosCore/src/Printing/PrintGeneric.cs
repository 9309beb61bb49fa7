/*
 * Builds the contents of one print job from text lines, single control characters, aligned builder
 * lines and raw objects. It also translates a KDS chit string, where embedded control characters
 * switch double-wide and inverse modes and end lines, into attributed 40-column lines. Optional
 * top and bottom "recalled" banners wrap the chit. The accumulated job is handed out through
 * Finish, which NetworkPrintManager uses to send report content or a DataSet to the first printer
 * of the job through a laser print service.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Extensibility.Printing;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Printing.OPOS;
using Elmetor.Ops;
using Elmetor.PosCore.DataStore.DbRecords;
using System.Collections.Generic;
using Elmetor.LES.KDS;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Generic Printing Class. Used to Add Text lines.
    /// Pass Processed PrintText to PrintManager.Print.
    /// </summary>
    public class PrintGeneric : PrintCommon
    {
        #region Kds methods

        #region Enums
        /// <summary>
        /// Compared as an int against KdsRunnerChitAdditionalLines.Location, so the default values
        /// matter: Top is 0 and Bottom is 1.
        /// </summary>
        private enum Location
        {
            Top,
            Bottom
        }

        /// <summary>
        /// Compared as an int against KdsRunnerChitAdditionalLines.MsgType; Recalled (0) is the
        /// only value AppendAdditionalLines prints.
        /// </summary>
        private enum MsgType
        {
            Recalled,
            NOT_IMPLEMENTED
        }

        private enum LineLocation
        {
            Left,
            Center,
            Right
        }
        #endregion

        /// <summary>
        /// A double-wide character takes two columns, so 20 double-wide characters fill the same 40
        /// columns as the single-width line.
        /// </summary>
        private const int KDS_CHIT_WIDTH = 40;
        private const int KDS_DW_WIDTH = 20;

        //linefeed
        private const char ASCII_KDS_LF = (char)10;
        //Double wide on
        private const char ASCII_KDS_DWON = (char)17;
        //double wide off
        private const char  ASCII_KDS_DWOFF = (char)0x12;
        //inverse on
        private const char ASCII_KDS_INVON = (char)0x13;
        //inverse off
        private const char ASCII_KDS_INVOFF = (char)0x15;

        // These are the individual control characters you need to look for when iterating the chit text
        private static HashSet<char> KdsControlChars = new HashSet<char>
            {
                ASCII_KDS_LF,
                ASCII_KDS_DWON,
                ASCII_KDS_DWOFF,
                ASCII_KDS_INVON,
                ASCII_KDS_INVOFF
        };

        /// <summary>
        /// Filled by AddKdsAdditionalLines and read by AppendAdditionalLines for both the top and
        /// the bottom of each chit AddKdsChit formats; null means no banners.
        /// </summary>
        public List<KdsRunnerChitAdditionalLines> AdditionalLines;

        #endregion

        /// <summary>
        /// Records the workstation on the job and registers the primary and backup printers on it.
        /// </summary>
        public PrintGeneric(DbPrinter printer, DbPrinter backupPrinter, DbWorkstation uws,
            int langId, string description)
            : base(langId, description)
        {
            mPrintJob.Workstation = uws;

            AddPrinters(printer, backupPrinter);
        }

		public PrintGeneric(DataStoreClient DS, DbPrinter printer, DbPrinter backupPrinter, DbWorkstation uws,
			   int langId, string description)
			: base(DS, langId, description)
		{
			mPrintJob.Workstation = uws;

			AddPrinters(printer, backupPrinter);
		}

        /// <summary>
        /// Taken from the job's print data, so it reflects the printer rather than the KDS widths
        /// that AddKdsChit sets.
        /// </summary>
        public int Width
        {
            get { return mPrintJob.PrintData.PrinterWidth; }
        }

        internal bool BAddFullCut { get; set; }

        /// <summary>
        /// Hands out the accumulated job and stamps it with the BAddFullCut flag, so set that flag
        /// before calling Finish.
        /// </summary>
        public void Finish(out PrintJob job)
        {
            job = mPrintJob;
            job.BPageCut = BAddFullCut;
        }

        public void SetSupervisedJobExpirationTime(DateTime dateTime)
        {
            mPrintJob.SupervisedJobEndTimeUtc = dateTime;
        }


        public void Add(String s, PosPrinterData.TextAttribute textAtt,
            PosPrinterData.TextAlignment textAlign,
            PosPrinterData.TextSize textSize)
        {
            PosPrinterData data = new PosPrinterData(textAtt, textAlign, textSize);
            data.Text = s;
            AddData(data);
        }

	    /// <summary>
	    /// This function adds a control character as a line item.
	    /// This implementation assumes that the control character will not have 
	    /// other text on the line - the control character should be on it's own line.
	    /// </summary>
        public void Add(Boolean dwOn, char c, PosPrinterData.TextAttribute textAtt,	PosPrinterData.TextAlignment textAlign)
        {
            PosPrinterData d = new PosPrinterData(textAtt, textAlign, PosPrinterData.TextSize.Normal);
            PosPrinterData dw = new PosPrinterData(textAtt, textAlign, PosPrinterData.TextSize.DoubleWide);

            // A zero character adds nothing at all, not even the attribute.
            if (c == 0)
            {
                return;
            }
            else
            {
                // The attribute entry comes first so that the following partial text is printed in
                // that size; only Normal and DoubleWide are possible here.
                if (dwOn)
                {
                    AddData(GetPrintAttribute(dw));
                    AddPartialData(String.Empty + c, dw);
                }
                else
                {
                    AddData(GetPrintAttribute(d));
                    AddPartialData(String.Empty + c, d);
                }
            }
        }

        public string GetPrintGuid()
        {
            return mPrintJob.Guid;
        }

        public void Add(ArrayList lines, PosPrinterData.TextAttribute textAtt,
            PosPrinterData.TextAlignment textAlign,
            PosPrinterData.TextSize textSize)
        {
            PosPrinterData data = new PosPrinterData(textAtt, textAlign, textSize);
            data.TextList = lines;
            AddData(data);
        }

        public void Add(string[] lines, PosPrinterData.TextAttribute textAtt,
            PosPrinterData.TextAlignment textAlign,
            PosPrinterData.TextSize textSize)
        {
            PosPrinterData data = new PosPrinterData(textAtt, textAlign, textSize);
            data.TextArray = lines;
            AddData(data);
        }

        public void Add(object o)
        {
            AddDataObject(o);
        }

        /// <summary>
        /// LineBuilder assumes whatever gets added starts with a single space
        /// and gets right justified with the overall width. If there is more
        /// than a single space to the left, a Space code is added to maintain
        /// the right alignment
        /// </summary>
        public void Add(LineBuilder str, PosPrinterData.TextAttribute textAtt,
            PosPrinterData.TextAlignment textAlign,
            PosPrinterData.TextSize textSize)
        {
            string line = str.Get();
            // The split applies only when the alignment index falls strictly inside the line. For
            // "Tax  1.50" with index 3, "Tax" is printed in the size attribute, then a
            // normal-width space, and then "  1.50" in the size attribute again. On this path
            // textAtt and textAlign are not used.
            if (str.AlignmentIndex > 0 && str.AlignmentIndex < line.Length)
            {
                PrintJobDataLineAttribute attr = GetAttribute(textSize);
                AddData(attr);
                AddPartialData(line.Substring(0, str.AlignmentIndex));
                AddData(PrintJobDataLineAttribute.Normal);
                AddPartialData(" ");
                AddData(attr);
                AddData(line.Substring(str.AlignmentIndex));
            }
            else
            {
                // An index of 0, or one at or past the end, prints the whole line as ordinary
                // text.
                Add(str.Get(), textAtt, textAlign, textSize);
            }
        }

        #region Kds methods

        /// <summary>
        /// A null argument keeps any earlier list; otherwise the list is rebuilt from scratch on
        /// each call.
        /// </summary>
        public void AddKdsAdditionalLines(ArrayList additionalLines)
        {
            if (additionalLines != null)
            {
                AdditionalLines = new List<KdsRunnerChitAdditionalLines>();
                foreach (object line in additionalLines)
                {
                    AdditionalLines.Add(line as KdsRunnerChitAdditionalLines);
                }
            }
        }

        /// <summary>
        /// Uses the shared single-width and double-wide builders, so it must run after AddKdsChit
        /// has created them for the KDS widths.
        /// </summary>
        private void AppendAdditionalLines(Location location)
        {
            LineBuilder lb = mPrintStrSW;
            if (AdditionalLines != null)
            {
                foreach (KdsRunnerChitAdditionalLines line in AdditionalLines)
                {
                    if (line.Location == (int)location)
                    {
                        lb = line.Doublewide ? mPrintStrDW : mPrintStrSW;
                        string locationText = string.Empty;
                        switch (line.MsgType)
                        {
                            case (int)MsgType.Recalled:
                                locationText = PosCoreTransText.Text.GetString(
                                    PosCoreText.EKDSRunnerChitLinesIds.Recalled,
                                    mPrintJob.LangId);
                                // Centres the localized text in the full width of the chosen size
                                // and emits it at once with the line's own double-wide and inverse
                                // flags.
                                lb.AddCenter(locationText, 1, mFormatter.GetWidth(line.Doublewide));
                                AddKdsLine(line.Doublewide, line.Inverse);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reconfigures this printer object to 40 single-width and 20 double-wide columns with
        /// fresh builders, and then streams the chit one character at a time.
        /// </summary>
        public void AddKdsChit(string chit)
        {
            mPrintWidth = KDS_CHIT_WIDTH;
            mPrintSingleWidth = KDS_CHIT_WIDTH;
            mPrintDoubleWidth = KDS_DW_WIDTH;
            mPrintStrSW = new LineBuilder(mPrintSingleWidth);
            mPrintStrDW = new LineBuilder(mPrintDoubleWidth);

            bool dwOn = false;
            bool invOn = false;

            LineBuilder lb = mPrintStrSW;

            AppendAdditionalLines(Location.Top);

            // Set when a control character forces out pending text, so an immediately following
            // linefeed doesn't add a second, blank line. Example: "AB" then a double-wide-on
            // character then "CD" and a linefeed. "AB" is printed single width at the mode switch,
            // and "CD" is printed double wide when the linefeed arrives. That linefeed is then
            // absorbed, giving two lines and no blank.
            bool linefeedFirst = false;
            for (int i = 0; i < chit.Length; i++)
            {
                // Any character outside KdsControlChars is copied into the current builder as
                // text.
                if (KdsControlChars.Contains(chit[i]))
                {
                    // Handle an idiosynracy in KDS vs GDL...
                    if (lb.Length > 0)
                    {
                        AddKdsLine(dwOn, invOn);
                        linefeedFirst = true;
                    }

                    switch (chit[i])
                    {
                        case ASCII_KDS_DWON:
                            dwOn = true;
                            break;
                        case ASCII_KDS_DWOFF:
                            dwOn = false;
                            break;
                        case ASCII_KDS_INVON:
                            invOn = true;
                            break;
                        case ASCII_KDS_INVOFF:
                            invOn = false;
                            break;
                        case ASCII_KDS_LF:
                            // A linefeed with nothing pending and no preceding flush calls
                            // AddKdsLine on an empty builder, which adds one blank line. Two
                            // linefeeds in a row therefore give one blank line.
                            if (linefeedFirst)
                            {
                                linefeedFirst = false;
                            }
                            else
                            {
                                AddKdsLine(dwOn, invOn);
                            }
                            break;
                        case (char)0x14:
                        default:
                            break;
                    }
                    // Switches the builder after the mode change, so the following text goes to
                    // the builder whose width matches the new mode.
                    lb = dwOn ? mPrintStrDW : mPrintStrSW;
                }
                else
                {
                    lb.Add(chit[i]);
                    linefeedFirst = false;
                }
            }
            // Flushes trailing text that had no final linefeed, using the modes still in effect.
            if (lb.Length > 0)
            {
                AddKdsLine(dwOn, invOn);
            }

            AppendAdditionalLines(Location.Bottom);
        }

        /// <summary>
        /// Picks the builder by the double-wide flag, so callers must pass the same mode that text
        /// was gathered under.
        /// </summary>
        private void AddKdsLine(bool dwOn, bool invOn)
        {
            LineBuilder lb = dwOn ? mPrintStrDW : mPrintStrSW;

            if (lb.Length > 0)
            {
                PrintJobDataLineAttribute.EPrintJobDataLineAttribute attr =
                    PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_NORMAL;
                if (dwOn)
                {
                    attr = attr | PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_DBL_WIDE;
                }

                if (invOn)
                {
                    attr = attr | PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_INVERSE;
                }
                // Pads to the builder's maximum column before printing. Example: with double-wide
                // and inverse both on, "CD" becomes a 20-column line carrying A_NORMAL |
                // A_DBL_WIDE | A_INVERSE.
                lb.Pad(lb.GetMaxColumn());
                AddLine(lb.Get(), new PrintJobDataLineAttribute((int)attr));
                lb.Clear();
            }
            else
            {
                // An empty builder yields a blank line rather than nothing, which is how linefeeds
                // produce vertical spacing.
                AddBlankLines(1);
            }
        }

        #endregion

        public void SetNumberLeadingLineFeeds(int number)
        {        
            mPrintJob.NumLeadingLinefeeds = number;
        }
        public void SetNumberTrailingLineFeeds(int number)
        {
            mPrintJob.NumTrailingLinefeeds = number;
        }


        /// <summary>
        /// Any size not listed, including Normal, maps to the Normal attribute.
        /// </summary>
        private PrintJobDataLineAttribute GetAttribute(PosPrinterData.TextSize textSize)
        {
            switch (textSize)
            {
                case PosPrinterData.TextSize.DoubleHigh:
                    return PrintJobDataLineAttribute.DoubleHigh;
                case PosPrinterData.TextSize.DoubleWide:
                    return PrintJobDataLineAttribute.DoubleWide;
                case PosPrinterData.TextSize.DoubleWideAndHigh:
                    return PrintJobDataLineAttribute.DoubleHighWide;
                default:
                    return PrintJobDataLineAttribute.Normal;
            }
        }


        /// <summary>
        /// Returns 0 when there is no job.
        /// </summary>
        public int NumOfPrinters()
        {
            if (mPrintJob != null)
                return mPrintJob.Printers.Count;
            else
                return 0;
        }

        
    }

    class NetworkPrintManager
    {
        /// <summary>
        /// Finishes the job of oGen, so it also applies that generator's full-cut flag.
        /// </summary>
        public static bool SendPrintRequestToCustomPagePrinter(PrintGeneric oGen, string strRptContent, string strServiceUrl)
        {
            PrintJob job = null;
            oGen.Finish(out job);

            // Only the first printer of the job is checked and used; the method returns false
            // without sending when there is none or when its connection string lacks the marker.
            if (job.Printers.Count() == 0)
                return false;

            //check for laser printer
            if (!job.Printers[0].Printer.ConnectionString.Contains("HPLaser.Ethernet"))
                return false;

            LaserPrintRequest lpr = new LaserPrintRequest();
            lpr.strPrintJob = strRptContent;
            string sConfigString = job.Printers[0].Printer.ConfigurationString;
            // The host is everything before the first comma and the port everything after it;
            // "h,p" gives host "h" and port "p".
            int idx = sConfigString.IndexOf(',');
            lpr.strHostName = sConfigString.Substring(0, idx);
            lpr.strPort = sConfigString.Substring(idx + 1);
            lpr.strPrinterName = job.Printers[0].Printer.Name.ToString();
            lpr.strGuid = job.Guid;

            LaserPrinterCommunications lpc = new LaserPrinterCommunications(100, strServiceUrl);
            lpc.RunLaserPrintRequest(lpr);

            // Returns true once the request is sent, whatever the service answers.
            return true;
        }

        public static bool SendPrintRequestToCustomPagePrinter(PrintGeneric oGen, System.Data.DataSet reportData, string strServiceUrl)
        {
            PrintJob job = null;
            oGen.Finish(out job);

            if (job.Printers.Count() == 0)
                return false;

            //check for laser printer
            if (!job.Printers[0].Printer.ConnectionString.Contains("Printer.CustomPage"))
                return false;

            LaserPrintRequest lpr = new LaserPrintRequest();
            lpr.strPrintJob = null;
            lpr.reportData = reportData;

            // The parts are split on every comma, so "h,p,x" gives host "h" and port "p". The full
            // string is also passed along unchanged.
            string[] sConfig = job.Printers[0].Printer.ConfigurationString.Split(new char[] { ',' });
            lpr.strHostName = sConfig[0];
            lpr.strPort = sConfig[1];

            lpr.strPrinterName = job.Printers[0].Printer.Name.ToString();
            lpr.strGuid = job.Guid;
            lpr.ConfigurationString = job.Printers[0].Printer.ConfigurationString;
            LaserPrinterCommunications lpc = new LaserPrinterCommunications(100, strServiceUrl);
            LaserPrintResponse lpResp = lpc.RunLaserPrintRequest(lpr);

            // Unlike the other overload, this one reports success only when a response arrives
            // with RC equal to 0.
            if (lpResp != null && lpResp.RC == 0)
                return true;
            else
                return false;

        }
        
    }
}
