using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Elmetor.EGatewayHandlerCommon;

using Elmetor.PosCore.Common;
using Elmetor.LES.EGateway;

namespace Elmetor.PosCore.Printing
{
	/// <summary>
	/// Constructs PrintJobDataLine, PrintJobDataLineAttribute, 
	/// and PrintJobDataDirective
	/// Also contains functions to drawn on a stream
	/// Printer data format is OPOS-specific, see Unicode_Printer_User_Manual.pdf
	/// Sections 2.3 & 2.4
	/// </summary>
	public class PrintJobData
	{
		#region Constructor section
		public PrintJobData() {}
		#endregion

		#region Data members
		Stream	s;						//output stream currently being written
		int		iCurrentAttribute;		//current font characteristics
		int		NumTrailingLFs;			//number of line-feeds after the receipt before cutting paper
		bool	mIsBackup;				//this receipt is a backup - don't print trailers yet
		bool	bPaperCutLast;			//avoid printing linefeeds after a paper cut
		public	String	PrinterModel;
		public	bool IsUnicodePrinter;	//printer is capable of printing Unicode data (KPMS)
		public	int PrinterWidth = 40;	//printable width of the printer (EPSONS only)
		bool PrinterModelShouldMap;
		public bool HighResolution;
		public bool MultiLanguage;

		public static String PRT_MOD_TMT88 { get { return "TM T88"; } }
		public static String PRT_MOD_TMU200 { get { return "TM U200"; } }
		public static String PRT_MOD_TMU220 { get { return "TM U220"; } }
		public static String PRT_MOD_TMU230 { get { return "TM U230"; } }

		static public string PTR_ATR_THM_FONTID_DEFAULT = "U24";
		static public string PTR_ATR_IMP_FONTID_DEFAULT = "U16";

		// ASCII Escape Sequence
		internal static byte	ASCII_ESC = 0x1b; //ESC
		internal	string		ASCII_MAP_FONT = "Amap";
		internal static char ASCII_KDS_LF = '\n'; // Adding os specific format for kds
		internal static char ASCII_KDS_DWON = '\u0011'; // Unicode DC1 // Turning ON the display again
		internal static char ASCII_KDS_DWOFF = '\u0012'; // Unicode DC2 // Turning OFF the display.

		// OPOS Escape Sequence
		internal static byte[]	ASCII_ESC_ARR		= { ASCII_ESC }; // tell parser;
		internal static byte[]	OPOS_NORMAL			= { ASCII_ESC, (byte )'|', (byte )'N' };
		internal static byte[]	OPOS_SIN_WIDE		= { ASCII_ESC, (byte )'|', (byte )'1', (byte )'C' };
		internal static byte[]	OPOS_DBL_WIDE		= { ASCII_ESC, (byte )'|', (byte )'2', (byte )'C' };
		internal static byte[]	OPOS_DBL_HIGH		= { ASCII_ESC, (byte )'|', (byte )'3', (byte )'C' };
		internal static byte[]	OPOS_DBL_HIGHWIDE	= { ASCII_ESC, (byte )'|', (byte )'4', (byte )'C' };
		internal static byte[]	OPOS_FULLCUT		= { ASCII_ESC, (byte )'|', (byte )'P' };//printer firmware expects ESC | P
		internal static byte[]	OPOS_PARTIALCUT		= { ASCII_ESC, (byte )'|', (byte )'5', (byte )'0', (byte )'P' };//printer firmware expects ESC | 50P
		internal static byte[]	OPOS_FF				= { ASCII_ESC, (byte )'~', (byte )'d', (byte )'M' };
		internal static byte[]	OPOS_INVERSE_ON		= { ASCII_ESC, (byte )'|', (byte )'1', (byte )'f', (byte )'C' };
		internal static byte[]	OPOS_INVERSE_OFF	= { ASCII_ESC, (byte )'|', (byte )'0', (byte )'f', (byte )'C' };
		internal static byte[]	OPOS_START_PRINT		= { ASCII_ESC, (byte )'~', (byte )'b', (byte )'M' }; // start print when transaction 
		internal static byte[]	OPOS_END_PRINT		= { ASCII_ESC, (byte )'~', (byte )'c', (byte )'M' }; // end print when committed.
		internal static byte[]	OPOS_EOL			= { ASCII_ESC, (byte )'|', (byte )'1', (byte )'l', (byte )'F' };		//OPOS_EOL=OPOS_ONE_BLANKLINE
		internal static byte[]	OPOS_BGN_UNICODE	= { ASCII_ESC, (byte )'~', (byte )'i', (byte )'M' };
		internal static byte[]	OPOS_END_UNICODE	= { ASCII_ESC, (byte )'~', (byte )'j', (byte )'M' };
		internal static byte[]	OPOS_UNCLAMP		= { ASCII_ESC, (byte )'~', (byte )'f', (byte )'M' };
		internal static byte[]	OPOS_HIGH_RESOLUTION= { ASCII_ESC, (byte )'~', (byte )'r', (byte )'M' };
		internal static byte[]	OPOS_MULTI_LANGUAGE_ON	= { ASCII_ESC, (byte )'~', (byte )'l', (byte )'M' };
		internal static byte[]	OPOS_MULTI_LANGUAGE_OFF= { ASCII_ESC, (byte )'~', (byte )'n', (byte )'M' };
		internal static string	OPOS_LF_FMT			= "|{0}lF";
		internal static string	OPOS_BMP_FMT		= "|[{0}]tL";
		internal static string	OPOS_NCOLUMS_FMT	= "~{0}aM";
		internal static string	OPOS_FONT_FMT		= "~[{0}]kM";
		internal static string	OPOS_FONT2_FMT		= "~[{0}]sM";
		internal static string	OPOS_RAW_DATA		= "~[{0}]xM";

		// OPOS outputs a 1 blank line if it sees ESC | 0 l F
		internal static byte[] OPOS_ONE_BLANKLINE = { (byte )'|', (byte )'1', (byte )'l', (byte )'F' };

		ArrayList	mDataArray			= new ArrayList (100);
		ArrayList	mBackupDataArray	= new ArrayList(10);
		//ASCIIEncoding = SBCS ASCII encoding 
		ASCIIEncoding	aE				= new ASCIIEncoding();

		System.Text.UnicodeEncoding	uE = new System.Text.UnicodeEncoding();

		#endregion


		#region Accessor section
		/// <summary>
		/// The left operand is changed and returned. No new job is created.
		/// </summary>
		static public PrintJobData operator +(PrintJobData data, PrintJobDataItem item)
		{
			data.mDataArray.Add(item);
			return data;
		}

		static public PrintJobData operator -(PrintJobData data, PrintJobDataItem item)
		{
			// ArrayList.Remove takes out only the first item equal to the one given, and does
			// nothing if there is none.
			data.mDataArray.Remove(item);
			return data;
		}

		static public PrintJobData operator +(PrintJobData data, PrintJobData data2)
		{
			// Items are shared by reference with data2, and data2's backup list is not merged. The
			// left operand is changed and returned, so a + b changes a.
			data.mDataArray.AddRange(data2.mDataArray);
			return data;
		}

		static public void AddBackupData(PrintJobData data, PrintJobDataItem item)
		{
			data.mBackupDataArray.Add(item);
		}

		public void RemoveAt(int index)
		{
			mDataArray.RemoveAt(index);
		}

		public void Insert(int index, PrintJobDataItem item)
		{
			mDataArray.Insert(index, item);
		}

		public void Clear()
		{
			mDataArray.Clear();
			mBackupDataArray.Clear();
		}

		public int Count
		{
			get
			{
				return mDataArray.Count;
			}
		}

		public PrintJobDataItem this[int index]
		{
			get
			{
				// An index out of range gives null instead of throwing.
				if (index >= 0 && index < mDataArray.Count)
				{
					return mDataArray[index] as PrintJobDataItem;
				}
				return null;
			}
		}

		public void SetData(PrintJobData printJobData)
		{
			this.PrinterModel = printJobData.PrinterModel;
			this.IsUnicodePrinter = printJobData.IsUnicodePrinter;
			this.PrinterWidth = printJobData.PrinterWidth;
			this.HighResolution = printJobData.HighResolution;
			this.MultiLanguage = printJobData.MultiLanguage;
			// The lists are shared by reference, not copied. Adding to or clearing either object
			// changes both. Font, stream and attribute state are not taken.
			this.mDataArray = printJobData.mDataArray;
			this.mBackupDataArray = printJobData.mBackupDataArray;
		}

		private void LogDetails(long numLeadingLinefeeds)
		{
			if (LogUtils.ShouldLog(
						ELogLevel.LOG_MFA, 
						EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING))
			{
                LogUtils.LogAlways(String.Format("Unicode print = {0}; width = {1}; high resolution = {2}; multi language = {3}",
                            this.IsUnicodePrinter, this.PrinterWidth, this.HighResolution, this.MultiLanguage),
                            EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING);
			}

			if (LogUtils.ShouldLog(
						ELogLevel.LOG_PROGRESS, 
						EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING))
			{
				if (numLeadingLinefeeds > 0)
				{
					LogUtils.LogAlways(String.Format("Linefeeds ({0})", numLeadingLinefeeds),
									   EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING);
				}

				foreach (Object attrMember in mDataArray)
				{
					// Only normal attributes are skipped. Lines, directives and other attributes
					// are each logged with ToString.
					if (!(attrMember is PrintJobDataLineAttribute) ||
						!((PrintJobDataLineAttribute)attrMember).IsNormal)
					{
						LogUtils.LogAlways(
									attrMember.ToString(),
									EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING);
					}
				}
			}
		}
		#endregion


		#region Member functions to print to a stream
        internal const int DBL_WIDE = 8;
        internal const int DBL_HIGH = 4;
        /// <summary>
        /// When true, Hebrew runs in text lines are reversed inside the line before printing, and
        /// the stored line is overwritten.
        /// </summary>
        internal bool REVERSE_WORD = false;
		/// <summary>
		/// This writes ESC followed by "~{width}aM". For example, PrinterWidth 42 gives ESC ~42aM.
		/// </summary>
		internal void SpecifyNumbeOfColumns() 
		{
			s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
			byte [] line = aE.GetBytes(string.Format(OPOS_NCOLUMS_FMT, PrinterWidth));
			s.Write(line, 0, line.Length);
		}

		/// <summary>
		/// Specifies the font for all Unicode lines
		/// </summary>
		/// <param name="unicodeFontId">The ID of the unicode font.
		/// This ID is the index to font as specified in the font
		/// configuration file ("POSCore_ESC_POS_Printer_PrinterName.xml")</param>
		void SpecifyFont(string unicodeFontId)
		{
			// A blank font id writes no font commands at all, so the printer keeps its current
			// font.
			if (!StringUtils.IsBlank(unicodeFontId))
			{
				// The map font "Amap" goes out first, then the requested Unicode font. Both are
				// wrapped in ESC ~[...]sM and ESC ~[...]kM.
				s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
				byte[] line1 = aE.GetBytes(string.Format(OPOS_FONT2_FMT,
								   ASCII_MAP_FONT));
				s.Write(line1, 0, line1.Length);
				s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
				byte[] line2 = aE.GetBytes(string.Format(OPOS_FONT_FMT,
					unicodeFontId));
				s.Write(line2, 0, line2.Length);
			}
		}

		void SpecifyResolution()
		{
			if (HighResolution)
			{
				s.Write(OPOS_HIGH_RESOLUTION, 0, OPOS_HIGH_RESOLUTION.Length);
			}
		}

		void SpecifyMultiLanguage()
		{
			if (MultiLanguage)
			{
				s.Write(OPOS_MULTI_LANGUAGE_ON, 0, OPOS_MULTI_LANGUAGE_ON.Length);
			}
			else
			{
				// The off command is always sent when the flag is clear, so the printer never
				// keeps the mode from an earlier job.
				s.Write(OPOS_MULTI_LANGUAGE_OFF, 0, OPOS_MULTI_LANGUAGE_OFF.Length);
			}
		}

		void AddLineFeeds(int count)
		{
			// A count of zero or less writes nothing. For example, 3 writes ESC |3lF.
			if (count > 0)
			{
				// Tell the OPOS that the following stream is a format command
				s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
				// Put this event through OPOS interface
				byte[] line = aE.GetBytes(string.Format(OPOS_LF_FMT, count));
				s.Write(line, 0, line.Length);
			}

		}

		#region Conversion to OPOS Printer Data Format
		/// <summary>
		/// Formats this PrintBlockData using OPOS data format
		/// </summary>
		/// <param name="stream">output stream</param>
		/// <param name="fontId">The ID of the unicode font.
		/// This ID is the index to font as specified in the font
		/// configuration file ("POSCore_ESC_POS_Printer_PrinterName.xml")</param>
		/// <param name="numLeadingLinefeeds">number of line-feeds before printing the receipt</param>
		/// <param name="isBackup">is this file contents a backup?</param>
		/// <param name="numTrailingLineFeeds">number of line-feeds after printing the receipt
		/// before partial/full cut</param>
		/// <param name="isQuebecSRM"> is this transaction a print for Quebec SRM? </param>
		public void ToOposPrintData(Stream stream, string fontId, long numLeadingLinefeeds,
									long numTrailingLineFeeds, bool isBackup, bool isQuebecSRM)
		{
			LogDetails(numLeadingLinefeeds);

			s = stream;

			// This is narrowed from long to int. A value above int.MaxValue wraps around, usually
			// to a negative number, and AddLineFeeds skips any count of zero or less.
			NumTrailingLFs = (int)numTrailingLineFeeds;
			mIsBackup = isBackup;

			byte[] line;

			bPaperCutLast = false;

			PrinterModelShouldMap = false;
			if (PrinterModel != null){
				// Only these four model strings turn on remapping of bytes above 0x7F. The match
				// is exact and case-sensitive, so "TM-T88" or "tm t88" sends the bytes unchanged.
				if (PrinterModel == PRT_MOD_TMT88 || PrinterModel == PRT_MOD_TMU200 ||PrinterModel == PRT_MOD_TMU220 || PrinterModel == PRT_MOD_TMU230)
				{
					PrinterModelShouldMap = true;
				}
			}
 
			// The setup order is columns, font, resolution, language, then normal mode. All of it
			// must come before the leading feeds and the body, so the first printed line already
			// uses these settings.
			SpecifyNumbeOfColumns();
			SpecifyFont(fontId);
			SpecifyResolution();
			SpecifyMultiLanguage();

			s.Write(OPOS_NORMAL, 0, OPOS_NORMAL.Length);
			// This is reset on each call, so an attribute left over from an earlier job never
			// carries into this one.
			iCurrentAttribute = (int)PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_NORMAL;

			AddLineFeeds((int)numLeadingLinefeeds);

			// The backup header comes right after the leading feeds and before any body line. A
			// D_BACKUP_HEADER directive can print it again inside the body.
			if (mIsBackup)
			{
				PrintBackupHeader();
			}

			for (int i = 0; i < mDataArray.Count; ++i)
			{
                if (REVERSE_WORD &&  mDataArray[i] is PrintJobDataLine)
                {
                    PrintJobDataLine pl4 =  mDataArray[i] as PrintJobDataLine;
                    if (StringUtils.HasHebrewCharacters(pl4.mstrLine))
                    {
                        //This would split the string in the format: "[other chars] hebrew words [other chars]". Other chars would be returned as empty strings
                        String pattern = "[^\\u0590-\\u05FF\\uFB1D-\\uFB4F^\\s]";//Has Hebrew Unicode range
                       // The split pattern matches any character that is not Hebrew and not
                       // whitespace. What is left are runs of Hebrew and spaces, and matched
                       // characters leave empty entries behind. For "abc שלום 12", the pieces that
                       // are not empty after trimming are reversed in place.
                       String[] parts=Regex.Split(pl4.mstrLine.ToString(), pattern);

                        for(int j=0; j<parts.Length; j++)
                        {
                            parts[j] = parts[j].Trim();
                            if(!string.IsNullOrEmpty(parts[j]))
                            {// if its not an empty string, reverse it and replace
                                // Replace changes every copy of the piece in the line, including
                                // one inside text already reversed. The line object in mDataArray
                                // is changed for good, so running this twice on the same data
                                // reverses it back.
                                pl4.mstrLine=pl4.mstrLine.Replace(parts[j], StringUtils.ReverseWord(parts[j]));
                            }
                        }
                    }
                  }
                PrintLine(mDataArray[i]);
            }

			// if we had not paper cut as last command, then initiate line feed now 
			if (!bPaperCutLast && NumTrailingLFs>0 && !isQuebecSRM)
			{
				s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
				line = aE.GetBytes(string.Format(OPOS_LF_FMT, NumTrailingLFs));
				s.Write(line, 0, line.Length);
			}
		}
		/// <summary>
		/// Formats this PrintBlockData using KDS data format
		/// </summary>
		public void ToKdsData(Stream stream)
		{
			s = stream;
			// Normal attributes are dropped, and so are line feeds and paper cuts. Everything else
			// is written in order. Display screens split on OPOS_EOL, and an extra feed would show
			// as an extra line.
			for (int i = 0; i < mDataArray.Count; ++i)
			{
                //for drive through displays we need to bold the items
				if (mDataArray[i].GetType() == typeof(PrintJobDataLineAttribute))
				{
                    if (!(mDataArray[i] as PrintJobDataLineAttribute).IsNormal)
					{
						PrintLine(mDataArray[i]);
						// An attribute that is not normal is written together with the next two
						// items, with no check of their type. The index moves past them, so the
						// loop does not see them again. The list must hold at least two items
						// after such an attribute.
						PrintLine(mDataArray[++i]);
						PrintLine(mDataArray[++i]);
					}
				}
				else if (mDataArray[i].GetType() == typeof(PrintJobDataDirective))
				{
					//Serailizing the print block data to KDS format will remove the directives.
					// with directive there is new line which will appear as another layout which may not be used
					if ((mDataArray[i] as PrintJobDataDirective).mDirective
						!= PrintJobDataDirective.EPrintJobDataDirective.D_LINEFEED
						&&
						(mDataArray[i] as PrintJobDataDirective).mDirective
						!= PrintJobDataDirective.EPrintJobDataDirective.D_FULL_PAPERCUT
                        &&
						(mDataArray[i] as PrintJobDataDirective).mDirective
                        != PrintJobDataDirective.EPrintJobDataDirective.D_PARTIAL_PAPERCUT)
						PrintLine(mDataArray[i]);
				}
				else
				{
					PrintLine(mDataArray[i]);
				}
			}

		}
		#endregion
		#endregion

		public List<string> GenerateFormattedPrintOutputForKDS()
		{
			byte[] kdsByteArray = null;
			using (MemoryStream kdsData = new MemoryStream())
			{
				// This is set before ToKdsData so every line goes through the single-byte path,
				// with no begin/end Unicode markers and no two-byte text. Note that it stays set
				// on this instance after the call.
				this.IsUnicodePrinter = false;
				this.ToKdsData(kdsData);
				kdsByteArray = kdsData.ToArray();
			}
			StringBuilder sourceStringBuilder = new StringBuilder();
			sourceStringBuilder.AppendLine(Encoding.Default.GetString(kdsByteArray));
			// Unicode lines are written as two bytes per character, so their text leaves zero
			// bytes in the stream. They are removed here before splitting.
			sourceStringBuilder.Replace("\0", string.Empty);
			// The stream is decoded with the system default code page, and OPOS_EOL is turned into
			// text with UTF-8 to act as the separator. Both give the same characters only because
			// every byte of OPOS_EOL is below 0x80. Empty pieces are dropped, so a line with no
			// text leaves no entry in the list.
			List<string> target = new List<string>(sourceStringBuilder.ToString().Split(new string[] { Encoding.UTF8.GetString(OPOS_EOL) }, StringSplitOptions.RemoveEmptyEntries));
			for (int i = 0; i < target.Count; i++)
			{
				target[i] = target[i].Replace(Encoding.UTF8.GetString(OPOS_NORMAL), string.Empty);
			}
			return target;
		}

		
		#region Member functions to lay out printable data on stream
		void PrintLine(Object o)
		{
			if (o.GetType() == typeof(PrintJobDataLine))
			{
				PrintDataLine(o as PrintJobDataLine);
				return;
			}
			else if (o.GetType() == typeof(PrintJobDataLineAttribute))
			{
				PrintDataLineAttribute(o as PrintJobDataLineAttribute);
				return;
			}
			else if (o.GetType() == typeof(PrintJobDataDirective))
			{
				PrintDirective(o as PrintJobDataDirective);
				return;
			}
		}

		private void PrintDataLine(PrintJobDataLine l)
		{
			// reset paper cut flag
			bPaperCutLast = false;

			// Unicode is used only when both the printer and the line allow it. Otherwise the text
			// goes out one byte per character.
			bool dataLineShouldBeUnicode = IsUnicodePrinter && l.mbUnicode;

			// A line can carry both raw bytes and text. The raw bytes always go out first.
			if (l.mbArr!=null) 
			{
				PrintByteArrayAsRawData(l.mbArr);
			}
			if (l.mstrLine!=null)
			{
				// Inverse is turned on before the size command. The size commands are a chain of
				// else-ifs, so double high and wide together send only the combined command.
				if (((iCurrentAttribute & (int)PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_INVERSE) != 0))
				{
					s.Write(OPOS_INVERSE_ON, 0, OPOS_INVERSE_ON.Length);
				}

				if ((iCurrentAttribute & DBL_HIGH) != 0 && (iCurrentAttribute & DBL_WIDE) != 0)
				{
					s.Write(OPOS_DBL_HIGHWIDE, 0, OPOS_DBL_HIGHWIDE.Length);
				}
				else if ((iCurrentAttribute & DBL_HIGH) != 0)
				{
					s.Write(OPOS_DBL_HIGH, 0, OPOS_DBL_HIGH.Length);
				}
				else if ((iCurrentAttribute & DBL_WIDE) != 0)
				{
					s.Write(OPOS_DBL_WIDE, 0, OPOS_DBL_WIDE.Length);
				}
				else if (iCurrentAttribute == (int)PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_NORMAL)
				{
					s.Write(OPOS_NORMAL, 0, OPOS_NORMAL.Length);
				}

				WriteString(ref l.mstrLine, dataLineShouldBeUnicode);

				// Partial lines leave out the end of line, so the next line's text goes on the
				// same printed line.
				if (l.mPartialLine == false)
				{
					s.Write(OPOS_EOL, 0, OPOS_EOL.Length);
				}
			}
		}

		private void WriteString(ref string data, bool dataLineShouldBeUnicode)
		{
			if (dataLineShouldBeUnicode)
			{
				s.Write(OPOS_BGN_UNICODE, 0, OPOS_BGN_UNICODE.Length);
			}

			// The Unicode path writes UTF-16 little-endian with no byte-order mark.
			byte[] line = dataLineShouldBeUnicode ? uE.GetBytes(data) : MappedGetBytes(data, PrinterModelShouldMap);
			s.Write(line, 0, line.Length);

			if (dataLineShouldBeUnicode)
			{
				s.Write(OPOS_END_UNICODE, 0, OPOS_END_UNICODE.Length);
			}
		}
		/// <summary>
		/// This method is deprecated and no longer used since BCUs now understand OPOS
		/// data format which includes an opcode to print raw data
		/// </summary>
		private void PrintByteArrayAsCharacters(PrintJobDataLine l, bool dataLineShouldBeUnicode)
		{
			if (dataLineShouldBeUnicode)
			{
				s.Write(OPOS_BGN_UNICODE, 0, OPOS_BGN_UNICODE.Length);
			}

			s.Write(l.mbArr, 0, l.mbArr.Length);

			if (dataLineShouldBeUnicode)
			{
				s.Write(OPOS_END_UNICODE, 0, OPOS_END_UNICODE.Length);
			}
		}

		/// <summary>
		/// Prints the contents of data as ASCII data
		/// Escape sequence: 0x1b x #bytes byte1 byte2...
		/// Print buffer size limited to 256 bytes by OPOS printer service
		/// </summary>
		private void PrintByteArrayAsRawData(byte[] data)
		{
			// Anything over 256 bytes is logged and dropped whole. The data is never cut to fit.
			if (data.Length > 256)
			{
				LogUtils.LogAlways("Raw printer data discarded as size greater than 256 bytes", 
								   EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_PRINTING);
				return;
			}

			s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
            // Each byte becomes two lowercase hex digits inside ESC ~[...]xM. For example, {0x1B,
            // 0x40} becomes ESC ~[1b40]xM.
            byte[] rawData = aE.GetBytes(string.Format(OPOS_RAW_DATA, ConvertToHex(data)));
            s.Write(rawData, 0, rawData.Length);
		}

        public static String ConvertToHex(Byte[] data)
        {
            StringBuilder hexString = new StringBuilder();

            foreach (int x in data)
            {
                // {0:x2} needs an integer. The value goes through a string and then UInt32, so
                // each byte from 0 to 255 gives exactly two digits.
                hexString.Append(String.Format("{0:x2}", Convert.ToUInt32(x.ToString())));
            }

            return hexString.ToString();
        }

		private void PrintDataLineAttribute(PrintJobDataLineAttribute a)
		{
			if (a.mAttribute == (int)PrintJobDataLineAttribute.EPrintJobDataLineAttribute.A_NORMAL)
			{
				s.Write(OPOS_NORMAL, 0, OPOS_NORMAL.Length);
			}
			// Any attribute value is kept. Only normal sends a command now. Other values take
			// effect when the next text line is written.
			iCurrentAttribute = a.mAttribute;
		}

		private void PrintDirective(PrintJobDataDirective d)
		{
			byte[] arr = null;
			switch (d.mDirective)
			{
				case PrintJobDataDirective.EPrintJobDataDirective.D_FORMFEED:
					arr = OPOS_FF;
					break;

				case PrintJobDataDirective.EPrintJobDataDirective.D_FULL_PAPERCUT:
					// paper cut monitored for a line feed
					bPaperCutLast = true;
					AddLineFeeds(NumTrailingLFs);

					arr = OPOS_FULLCUT;
					break;

				case PrintJobDataDirective.EPrintJobDataDirective.D_PARTIAL_PAPERCUT:
					// paper cut monitored for a line feed
					bPaperCutLast = true;
					AddLineFeeds(NumTrailingLFs);

					arr = OPOS_PARTIALCUT;
					break;

				case PrintJobDataDirective.EPrintJobDataDirective.D_LINEFEED:
					s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
					arr = aE.GetBytes(string.Format(OPOS_LF_FMT, d.miDirectiveArgument) );

					break;
				case PrintJobDataDirective.EPrintJobDataDirective.D_PRINT_BITMAP:
					// bitmaps can demand new line 
					bPaperCutLast = false;
					s.Write(ASCII_ESC_ARR, 0, ASCII_ESC_ARR.Length);
					// Put this command through OPOS interface
					arr= aE.GetBytes(string.Format(OPOS_BMP_FMT, d.msDirectiveArgument));
					break;

				case PrintJobDataDirective.EPrintJobDataDirective.D_UNCLAMP:
					arr = OPOS_UNCLAMP;
					break;

				case PrintJobDataDirective.EPrintJobDataDirective.D_BACKUP_HEADER:
					// One feed goes before the header. The header itself prints only when the job
					// is a backup, but the feed is written either way. It returns early because no
					// command is left to write.
					AddLineFeeds(1);
					PrintBackupHeader();
					return;
			}

			if (arr != null)
			{
				s.Write(arr, 0, arr.Length);
			}
		}

		private void PrintBackupHeader()
		{
			// Backup items print only when ToOposPrintData was called with isBackup true.
			if(mIsBackup)
			{
				foreach(PrintJobDataItem item in mBackupDataArray)
				{
					PrintLine(item);
				}
			}
		}
		#endregion

		/// <summary>
		/// This table maps Windows ANSI characters to Code page character
		/// </summary>
		private byte MapByteForTmt88(byte inputData) 
		{
			//Printer is TMT88, use Atomic conversion tables that
			// maps international characters from Windows ANSI to Code Page
			byte val = inputData;
			switch (val)
			{
				case 199: val = 128; break;
				case 252: val = 129; break;
				case 233: val = 130; break;
				case 226: val = 131; break;
				case 228: val = 132; break;
				case 224: val = 133; break;
				case 229: val = 134; break;
				case 231: val = 135; break;
				case 234: val = 136; break;
				case 235: val = 137; break;
				case 232: val = 138; break;
				case 239: val = 139; break;
				case 238: val = 140; break;
				case 236: val = 141; break;
				case 196: val = 142; break;
				case 197: val = 143; break;
				case 201: val = 144; break;
				case 230: val = 145; break;
				case 198: val = 146; break;
				case 244: val = 147; break;
				case 246: val = 148; break;
				case 242: val = 149; break;
				case 251: val = 150; break;
				case 249: val = 151; break;
				case 255: val = 152; break;
				case 214: val = 153; break;
				case 220: val = 154; break;
				case 162: val = 155; break;
				case 163: val = 156; break;
				case 165: val = 157; break;
				case 225: val = 160; break;
				case 237: val = 161; break;
				case 243: val = 162; break;
				case 250: val = 163; break;
				case 241: val = 164; break;
				case 209: val = 165; break;
				case 170: val = 166; break;
				case 186: val = 167; break;
				case 191: val = 168; break;
				case 189: val = 171; break;
				case 188: val = 172; break;
				case 161: val = 173; break;
				case 171: val = 174; break;
				case 187: val = 175; break;
				case 223: val = 225; break;
				case 181: val = 230; break;
				case 177: val = 241; break;
				case 247: val = 246; break;
				case 176: val = 248; break;
				case 183: val = 250; break;
				case 178: val = 253; break;
				// Any byte above 0x7F that is not in this table prints as '?' (63).
				default: val = 63; break;
			}

			return val;
		}

		/// <summary>
		/// Replaces all non-ASCII ANSI (> 0x7F) characters with their intended
		/// ASCII characters for TMT88 printers
		/// </summary>
		/// <param name="line">string whose characters are to be (possibly)
		/// replaced</param>
		/// <param name="printerModelShouldMap">specifies whether to actually
		/// do the replacement</param>
		/// <returns>a byte array of ASCII characters</returns>
		byte[] MappedGetBytes(string line, bool printerModelShouldMap)
		{
			// There is one output byte per UTF-16 char. The cast to byte keeps only the low 8
			// bits, so characters above U+00FF lose their high byte.
			byte[] mappedData = new byte[line.Length];
			int index = 0;
			foreach (char c in line)
			{
				byte val = (byte)c;
				// Bytes from 0 to 0x7F always pass through unchanged, whatever the model.
				if ((val > 0x7f) && printerModelShouldMap)
				{
					val = MapByteForTmt88(val);
				}
				mappedData[index++] = val;
			}
			return mappedData;
		}
	}

	#region PrintBlockData class
	/// <summary>
	/// This is the base container class for storing lines to be printed
	/// </summary>
	abstract public class PrintJobDataItem 
	{ 
		protected PrintJobDataItem() {}
	}
	#endregion

	#region PrintBlockDataLine class
	/// <summary>
	/// This descendant of PrintBlockData holds a line of output
	/// </summary>
	public class PrintJobDataLine : PrintJobDataItem
	{
		#region Constructor section
		public	string	mstrLine;
		public	byte[]	mbArr;
		public bool mPartialLine;
		/// <summary>
		/// This defaults to true, so text lines go out as Unicode whenever the printer allows it,
		/// unless the constructor says otherwise.
		/// </summary>
		public bool mbUnicode = true; // true : if this line should be sent as unicode when necessary

		public override string ToString()
		{
			if (mstrLine==null) return string.Empty;
			return mstrLine;
		}

		// This constructor sends this string as unicode to the printer, if the printer supports it
		public PrintJobDataLine(string strLine)
		{	
			mstrLine = strLine;
		}

		public PrintJobDataLine(LineBuilder str) 
		{
			mstrLine = str.Get();
		}

		// This constructor leaves the decision to the caller whether to send the string to the printer
		// as unicode or not
		public PrintJobDataLine(string strLine, bool bUnicode)
		{	
			mstrLine = strLine;
			mbUnicode = bUnicode;
		}

		public PrintJobDataLine(byte[] bArr)
		{
			mbArr = bArr;
		}
		#endregion
	}
	#endregion

	#region PrintJobDataDirective class
	/// <summary>
	/// This descendant of PrintBlockData holds structured information
	/// </summary>
	public class PrintJobDataDirective : PrintJobDataItem 
	{		
		#region Constructor section
		public enum EPrintJobDataDirective
		{
			D_NONE,
			D_FULL_PAPERCUT,
			D_PARTIAL_PAPERCUT,
			D_FORMFEED,
			D_LINEFEED,
			D_PRINT_BITMAP,
			D_UNCLAMP,
			D_BACKUP_HEADER
		}

		public EPrintJobDataDirective mDirective;
		public int	miDirectiveArgument;
		public string	msDirectiveArgument="";

		public override string ToString()
		{
			switch(mDirective)
			{
				case EPrintJobDataDirective.D_FULL_PAPERCUT:
					return "Cut";
				case EPrintJobDataDirective.D_PARTIAL_PAPERCUT:
					return "Partial Cut";
				case EPrintJobDataDirective.D_FORMFEED:
					return "FormFeed";
				case EPrintJobDataDirective.D_LINEFEED:
					return string.Format("Linefeeds ({0})", miDirectiveArgument);
				case EPrintJobDataDirective.D_PRINT_BITMAP:
					return "Bitmap";
				case EPrintJobDataDirective.D_BACKUP_HEADER:
					return "Backup Placeholder";
				default:
					return "Unknown";

			}
		}

		public PrintJobDataDirective(EPrintJobDataDirective eDir)
		{
			mDirective = eDir;
		}

		public PrintJobDataDirective(EPrintJobDataDirective eDir, int iDirectiveArgument)
		{
			mDirective = eDir;
			miDirectiveArgument = iDirectiveArgument;
		}

		public PrintJobDataDirective(EPrintJobDataDirective eDir, string sDirectiveArgument)
		{
			mDirective = eDir;
			msDirectiveArgument = sDirectiveArgument;
		}

		public static PrintJobDataDirective FullCut
		{
			get
			{
				return new PrintJobDataDirective(
									EPrintJobDataDirective.D_FULL_PAPERCUT);
			}
		}

		public static PrintJobDataDirective PartialCut
		{
			get
			{
				return new PrintJobDataDirective(
									EPrintJobDataDirective.D_PARTIAL_PAPERCUT);
			}
		}

		public static PrintJobDataDirective FormFeed
		{
			get
			{
				return new PrintJobDataDirective(
									EPrintJobDataDirective.D_FORMFEED);
			}
		}

		public static PrintJobDataDirective LineFeed(int lines)
		{
			return new PrintJobDataDirective(
								EPrintJobDataDirective.D_LINEFEED, lines);
		}

		public static PrintJobDataDirective Unclamp
		{
			get
			{
				return new PrintJobDataDirective(
									EPrintJobDataDirective.D_UNCLAMP);
			}
		}

		public static PrintJobDataDirective BackupHeader
		{
			get
			{
				return new PrintJobDataDirective(
									EPrintJobDataDirective.D_BACKUP_HEADER);
			}
		}
		#endregion
	}
	#endregion
	
	#region PrintBlockDataLineAttribute class
	public class PrintJobDataLineAttribute : PrintJobDataItem
	{
		#region Constructor section
		public enum EPrintJobDataLineAttribute
		{
			/// <summary>
			/// These are bit flags. DBL_HIGH is 4, DBL_WIDE is 8 and inverse is 0x10, and the
			/// combined values are their ORs, for example 0x1C = 4 | 8 | 0x10.
			/// </summary>
			A_NORMAL			= 0x00,
			A_DBL_HIGH			= 0x04,
			A_DBL_WIDE			= 0x08,
			A_INVERSE			= 0x10,
			A_DBL_HIGH_WIDE		= 0x0C,
			A_DBL_HIGH_INVERSE	= 0x14,
			A_DBL_WIDE_INVERSE	= 0x18,
			A_DBL_HIGH_WIDE_INVERSE = 0x1C,
		}
		public	int	mAttribute;

		public PrintJobDataLineAttribute(int iAttribute)
		{
			mAttribute = iAttribute;
		}

		public override string ToString()
		{
			switch(mAttribute)
			{
				case (int)EPrintJobDataLineAttribute.A_NORMAL:
					return "Normal";
				case (int)EPrintJobDataLineAttribute.A_DBL_HIGH:
					return "Double Height";
				case (int)EPrintJobDataLineAttribute.A_DBL_WIDE:
					return "Double Width";
				case (int)EPrintJobDataLineAttribute.A_INVERSE:
					return "Inverse";
				case (int)EPrintJobDataLineAttribute.A_DBL_HIGH_WIDE:
					return "Double Height Width";
				case (int)EPrintJobDataLineAttribute.A_DBL_HIGH_INVERSE:
					return "Inverse Double Height";
				case (int)EPrintJobDataLineAttribute.A_DBL_WIDE_INVERSE:
					return "Inverse Double Widht";
				case (int)EPrintJobDataLineAttribute.A_DBL_HIGH_WIDE_INVERSE:
					return "Inverse Double Height Widht";
				default:
					return "Unknown DataLineAttribute";
			}
		}

		public bool IsNormal
		{
			get { return mAttribute == (int)EPrintJobDataLineAttribute.A_NORMAL; }
		}

		public bool IsDoubleWide
		{
			get { return (mAttribute & PrintJobData.DBL_WIDE) != 0; }
		}

		public bool IsDoubleHigh
		{
			get { return (mAttribute & PrintJobData.DBL_HIGH) != 0; }
		}

		public bool IsDoubleWideHigh
		{
			get
			{
				// This is true when either the high bit or the wide bit is set, not only when both
				// are.
				return (mAttribute & (PrintJobData.DBL_HIGH | PrintJobData.DBL_WIDE)) != 0;
			}
		}

		public static PrintJobDataLineAttribute Normal
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_NORMAL);
			}
		}

		public static PrintJobDataLineAttribute DoubleHigh
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_DBL_HIGH);
			}
		}

		public static PrintJobDataLineAttribute DoubleWide
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_DBL_WIDE);
			}
		}

		public static PrintJobDataLineAttribute Inverse
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_INVERSE);
			}             
		}

		public static PrintJobDataLineAttribute InverseDW
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_DBL_WIDE_INVERSE);
			}
		}

		public static PrintJobDataLineAttribute DoubleHighWide
		{
			get
			{
				return new PrintJobDataLineAttribute(
								(int)EPrintJobDataLineAttribute.A_DBL_HIGH_WIDE);
			}
		}

		public static PrintJobDataLineAttribute InverseDWH
		{
			get
			{
				return new PrintJobDataLineAttribute(
						(int)EPrintJobDataLineAttribute.A_DBL_HIGH_WIDE_INVERSE);
			}
		}
		#endregion
	}
	#endregion
}
