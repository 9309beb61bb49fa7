/*
 * Builds the print job that sends a check's detail to one order device (a kitchen printer or KDS)
 * and lays out its ticket. CreatePrintJob first resolves printers from the redirect device and
 * loads up to three print languages. It then sorts the check detail into mSortedList with
 * CheckDetailSorter and lets extensibility adjust that list before formatting. FormatData picks
 * one of three layouts: a custom extensibility layout, a dopplebon layout with a header and
 * trailer per sorted line, or a single header/detail/trailer ticket. The detail printers share
 * mLine as the current line and reassign it while walking condiments, prefixes and combo sides.
 * Extra-language lines are printed between SwitchLanguage and SwitchToMainLanguage calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Transaction;
using Elmetor.Ops;

namespace Elmetor.PosCore.Printing
{
    public class PrintOrder : PrintDetail
    {
		/// <summary>
		/// Floor for trailing line feeds in FormatOrderTrailer: a device configured with 4 gets 6,
		/// one configured with 9 keeps 9.
		/// </summary>
		private const long MIN_LINE_FEEDS_AFTER_ORDER = 6;
		private const int PRINT_NEXT_SEAT_LINE = -1;
		/// <summary>
		/// Handed by ref to PrintDetailLine where a name line carries no price or count; a ref
		/// argument needs a variable, not a literal.
		/// </summary>
		protected string mEmptyString = String.Empty;

		/// <summary>
		/// Current sorted line read by the seat, course and detail-line helpers; nested printing of
		/// prefixes, condiments and combo sides overwrites it.
		/// </summary>
		protected SortedDetailBase mLine;

		/// <summary>
		/// Zero-based index of this device, compared with OrdDvcIndex - 1 so this device is skipped
		/// when collecting secondary items.
		/// </summary>
		protected int mDeviceIndex;
		protected DbOrderDevice mOrderDevice;
		/// <summary>
		/// Supplies the printer ids in GetPrinters, while mOrderDevice supplies layout, language
		/// and sorting options.
		/// </summary>
		protected DbOrderDevice mRedirectOrderDevice;
		/// <summary>
		/// When ExcludeRecall, GetSortParams turns off ExcludeHeldItems so held items are sorted
		/// in.
		/// </summary>
		protected TenderMediaHoldType mTenderMediaHoldType;
		private bool mReprintOrder;
		internal List<RvcOrderType> OrderTypeList;
		internal RvcOrderType OrderType;
		/// <summary>
		/// Other devices scanned for broadcast secondary items; when null, PrintSecondaryItems
		/// prints nothing.
		/// </summary>
		internal List<DbOrderDevice> OrderDevices;
		private bool mPrintAsSecondaryItem;
		/// <summary>
		/// Restricts sorting to refire items and adds the refire header, unless the reprint header
		/// already applies.
		/// </summary>
		internal bool mRefire;
		/// <summary>
		/// Language slots filled by SetPrintLanguages; a LangId of 0 in slots 2 and 3 means that
		/// language is not printed.
		/// </summary>
		private LanguageData mLang1;
		private LanguageData mLang2;
		private LanguageData mLang3;
		/// <summary>
		/// Source of the dining course definitions used for course header labels.
		/// </summary>
		private TransactionState mTS;

		/// <summary>
		/// Returns the course name in the current print language, or the number as text when no
		/// definition exists, so course 3 with no entry prints "3".
		/// </summary>
		public string GetDiningCourseLabel(int KdsCourseNum)
		{
			return mTS.DiningCourseDefs.ContainsKey(KdsCourseNum) ? mTS.DiningCourseDefs[KdsCourseNum].Name.GetText(mLangData.LangId) : KdsCourseNum.ToString();
		}

		/// <summary>
		/// A null tender media definition leaves reprint off and the hold type at its default, so
		/// no hold-type change is made to sorting.
		/// </summary>
		public PrintOrder(DbTenderMedia def, PrintDefinitions defs,
			DbOrderDevice device, DbOrderDevice redirectDevice, int deviceIndex, TransactionState ts) :
			base(defs, defs.LangId)
		{
			mOrderDevice = device;
			mRedirectOrderDevice = redirectDevice;
			mDeviceIndex = deviceIndex;
			if (def != null)
			{
				mReprintOrder = def.ReprintOrder;
				mTenderMediaHoldType = def.TenderMediaHoldType;
			}
			mPrintJob.PrintData.PrinterWidth = defs.Width;
			mTS = ts;
		}

		/// <summary>
		/// Reads language info for the device's main language and, when their ids are nonzero, its
		/// second and third languages. The job's LangInfo becomes the first of the three, in that
		/// order, whose IsVmap is set. If none is set, LangInfo keeps whatever it had.
		/// </summary>
		private void SetPrintLanguages()
		{
			//get all possible language data
			DbLanguageInformation langInfo1 = mDefs.DS.ReadLanguageInformationByID(new DbKey.LangID(mOrderDevice.LangID));
			mLang1.Set((int)mOrderDevice.LangID, langInfo1);

			DbLanguageInformation langInfo2 = null;
			if (mOrderDevice.Lang2ID != 0)
			{
				langInfo2 = mDefs.DS.ReadLanguageInformationByID(new DbKey.LangID(mOrderDevice.Lang2ID));
				mLang2.Set((int)mOrderDevice.Lang2ID, langInfo2);
			}

			DbLanguageInformation langInfo3 = null;
			if (mOrderDevice.Lang3ID != 0)
			{
				langInfo3 = mDefs.DS.ReadLanguageInformationByID(new DbKey.LangID(mOrderDevice.Lang3ID));
				mLang3.Set((int)mOrderDevice.Lang3ID, langInfo3);
			}

			//mPrintJob.LangInfo must use wide char set language if possible!
			if (mLang1.IsVmap)
			{
				mPrintJob.LangInfo = langInfo1;
				return;
			}
			else if (langInfo2 != null && mLang2.IsVmap)
			{
				mPrintJob.LangInfo = langInfo2;
				return;
			}
			else if (langInfo3 != null && mLang3.IsVmap)
			{
				mPrintJob.LangInfo = langInfo3;
				return;
			}
		}

		/// <summary>
		/// The job stays null when no printer could be added, when sorting yields no lines, or when
		/// formatting produced no print data, so callers must test for null.
		/// </summary>
		public void CreatePrintJob(out PrintJob job)
		{
			job = null;

			if (!GetPrinters())
			{
				return;
			}

			// Must run before formatting, since detail printing switches to mLang2 and mLang3 and
			// checks their ids.
			SetPrintLanguages();

			SortCheckDetail(mOrderDevice, menuItemsOnly: false);
			if (mSortedList.Count <= 0)
			{
				return;
			}

			// Extensibility sees and may change the sorted lines before any layout is done.
			GetChangesFromExtensibility(mSortedList, mDefs, mDefs.DS, mDefs.LangId);

			FormatForPrimaryAndBackupPrinters(out job);

			if (job.PrintData.Count == 0)
			{
				job = null;
			}
		}

		/// <summary>
		/// Clears any printers already on the job so a repeated call does not accumulate them. The
		/// ids come from the redirect device. A KDS uses its secondary backup id as the primary and
		/// has no backup (id 0). A local printer takes the workstation's local order and backup
		/// printers. The AddPrinters result decides whether CreatePrintJob continues.
		/// </summary>
		private bool GetPrinters()
		{
			mPrintJob.Printers.Clear();

			DbKey.PrinterID primaryId = new DbKey.PrinterID((int)mRedirectOrderDevice.PrimaryID);
			DbKey.PrinterID backupId = new DbKey.PrinterID((int)mRedirectOrderDevice.SecondaryBackupID);

			//If the primary device type is paging then swap the paging id with
			//the primary printer id.
			if (mRedirectOrderDevice.IsKds())
			{
				primaryId = backupId;
				backupId = new DbKey.PrinterID(0);
			}
			else if (mRedirectOrderDevice.IsLocalPrinter())
			{
				primaryId = mDefs.Workstation.Printers.LocalOrderPrinterId();
				backupId = mDefs.Workstation.Printers.BackupPrinterId();
			}

			DbPrinter primaryPrinter = mDefs.DS.ReadPrinterByID(primaryId);
			DbPrinter backupPrinter = mDefs.DS.ReadPrinterByID(backupId);

			return AddPrinters(primaryPrinter, backupPrinter);
		}

		//SECTIONS OF AN ORDER DEVICE
		protected override void FormatData()
		{
			// A nonblank custom name hands the whole layout to extensibility; backup printer lines
			// and the standard sections are not added on that path.
			if (!StringUtils.IsBlank(mOrderDevice.CustomName))
			{
				CustomFormat();
			}
			else
			{
				AddBackupPrinterLines();

				if (mOrderDevice.PrintDopplebon)
				{
					FormatDopplebon();
				}
				else
				{
					FormatNormal();
				}
			}
		}

		private void FormatNormal()
		{
			FormatOrderHeader();
			FormatOrderDetail();
			FormatOrderTrailer();
		}

		/// <summary>
		/// Prints each sorted line as its own ticket section with a header, detail and trailer.
		/// Sections are separated by a partial cut and a backup header placeholder. With a summary
		/// enabled, a full normal ticket comes first, and the flag starts false so even the first
		/// section gets a cut. Example without summary, 3 lines: sections 2 and 3 are each preceded
		/// by a cut.
		/// </summary>
		private void FormatDopplebon()
		{
			bool formatHeaderTrailer = true;

			if (mOrderDevice.PrintDopSummary)
			{
				FormatNormal();
				formatHeaderTrailer = false;
			}

			foreach (SortedDetailBase sortedDetail in mSortedList)
			{
				if (!formatHeaderTrailer)
				{
					AddPartialCut();
					AddBackupHeaderPlaceholder();
				}
				formatHeaderTrailer = false;

				FormatOrderHeader();

				//This seems to work and get rid of the Condiment indents on
				//double wide printers.  But it might not be perfect in all languages.    
				mPrintJob.PrintData += mPrintDWAttribute;

				// Trackers restart for each section so every section prints its own seat and
				// course headers.
				int seatNumber = -1;
				int courseNumber = -1;

				PrintAreaHeadersAndDetail(ref seatNumber, ref courseNumber, sortedDetail);

				//This seems to work and get rid of the Condiment indents on
				//double wide printers.  (Part One)       
				mPrintJob.PrintData += PrintJobDataLineAttribute.Normal;

				FormatOrderTrailer();
			}
			// With a summary, FormatNormal already printed secondary items through
			// FormatOrderDetail, so they are printed here only without one.
			if (!mOrderDevice.PrintDopSummary)
			{
				PrintSecondaryItems();
			}
		}

		private void FormatOrderHeader()
		{
			// Leading line feeds come from the device; trailing ones are set in
			// FormatOrderTrailer.
			mPrintJob.NumLeadingLinefeeds = mOrderDevice.LineFeedsBeforeOrder;

			// Check info can print before the header, after it, and again after the trailer, each
			// controlled by its own device flag.
			if (mOrderDevice.PrintInfoBeforeHdr)
			{
				FormatCheckInfo(mDefs.Check.Detail, false);
			}

			if (mOrderDevice.PrintRvc)
			{
				AddCenteredLineDW(mDefs.RvcParm.Name);
			}

			// Languages with Asian characters get the header in double width, others in single
			// width.
			if (mLangData.AsianCharacters)
			{
				AddCenteredLineDW(mOrderDevice.Header);
			}
			else
			{
				AddCenteredLineSW(mOrderDevice.Header);
			}

			PrintBlankLine();

			FormatEmployeeName();

			AddSeparatorLine();

			FormatCheckIdentification();

			AddSeparatorLine();

			// Reprint takes precedence; a reprinted refire shows only the reprint header.
			if(mReprintOrder)
			{
				AddCenteredHeaderTrailerLine(PosCoreText.EPrintingIds.ReprintOrderHdr);
			}
			else if (mRefire)
			{
				AddCenteredHeaderTrailerLine(PosCoreText.EPrintingIds.RefireOrderHdr);
			}
			

			AddOrderTypeLine();

			if (mOrderDevice.PrintInfoAfterHdr)
			{
				FormatCheckInfo(mDefs.Check.Detail, false);
			}
		}

		private void FormatOrderDetail()
		{
			mPrintJob.PrintData += mPrintDWAttribute;
			// Reset before the detail lines; the right-to-left layout uses it when placing prices.
			mMaxPriceWidth = 0;

			// -1 matches no seat or course, so the first line always prints its headers when they
			// apply.
			int seatNumber = -1;
			int courseNumber = -1;

			foreach (SortedDetailBase sortedDetail in mSortedList)
			{
				mLine = sortedDetail;
				PrintAreaHeadersAndDetail(ref seatNumber, ref courseNumber, sortedDetail);
			}
			mPrintJob.PrintData += PrintJobDataLineAttribute.Normal;
		
			PrintSecondaryItems();
		}

		/// <summary>
		/// Adds items from other printer devices that broadcast secondary items, using the
		/// secondary print attributes. mSortedList is replaced by each device's menu-item-only sort
		/// and the primary list is put back at the end. The seat and course trackers are shared
		/// across all those devices.
		/// </summary>
		private void PrintSecondaryItems()
		{
			if (mOrderDevice.PrintSecondaryItems
				&& OrderDevices != null)
			{
				mPrintAsSecondaryItem = true;
				List<SortedDetailBase> primarySortedList = mSortedList;

				//do not print a blank line before the 1st
				//SecondaryItem header in a Seat/Course group
				int seatNumber = -1;
				int courseNumber = -1;

				AddBlankLines(1);

				SetSecondaryItemPrintAttributes();

				foreach (DbOrderDevice orderDevice in OrderDevices)
				{
					// OrdDvcIndex is one-based, so a device whose index minus 1 equals
					// mDeviceIndex is this device and is skipped; with mDeviceIndex 2, the device
					// with OrdDvcIndex 3 is skipped.
					if (orderDevice.IsPrinter()
						&& (orderDevice.BroadcastSecondaryItems)
						&& ((orderDevice.OrdDvcIndex - 1) != mDeviceIndex)) //first pass through is 1
					{
						// This replaces mSortedList with the other device's menu items only; it is
						// restored below.
						SortCheckDetail(orderDevice, menuItemsOnly: true);
						if (mSortedList.Count != 0)
						{
							if(mOrderDevice.PrintSecondaryHeader)
							{
								AddCenteredLine(orderDevice.Header);
							}

							foreach (SortedDetailBase sortedDetail in mSortedList)
							{
								mLine = sortedDetail;
								PrintAreaHeadersAndDetail(ref seatNumber, ref courseNumber, sortedDetail);
							}

							PrintBlankLine();
						}
					}
				}

				mPrintAsSecondaryItem = false;
				mSortedList = primarySortedList;
			}
		}

		/// <summary>
		/// Prints the seat and course headers that apply, a blank line, then the line with its
		/// condiments and combo sides. The blank line is dropped only for secondary items on a
		/// device that suppresses blank lines. Without interspersed languages, the whole block is
		/// repeated in language 2 and then language 3.
		/// </summary>
		private void PrintAreaHeadersAndDetail(ref int seatNumber, ref int courseNumber, SortedDetailBase line)
		{
			mLine = line;
			PrintSeatHeader(ref seatNumber);
			PrintCourseHeader(ref courseNumber);

			if ((!mPrintAsSecondaryItem) || (!mOrderDevice.SuppressBlankLines))
			{
				PrintBlankLine();
			}

			PrintOneDetail(0);

			if (!mOrderDevice.IntersperseLanguages)
			{
				PrintDetailAndCondimentsInOtherLanguages(line);
			}
		}

		/// <summary>
		/// Prints the line, then for each condiment its prefixes and the condiment itself. When the
		/// prefix is not formatted on the condiment line, prefixes indent one level and the
		/// condiment two; otherwise the condiment indents one. Example at level 0: prefix at 1,
		/// condiment at 2. Combo sides recurse one level deeper, so their condiments indent
		/// further.
		/// </summary>
		private void PrintOneDetail(int indentLevel)
		{
			PrintOneDetailInAllLanguages(indentLevel);

			if ( mLine is MiSortedDetail ) 
			{
				MiSortedDetail sortedMi = mLine as MiSortedDetail;

				foreach (MiSortedDetail sortedCondiment in sortedMi.Condiments)
				{
					if (!sortedCondiment.FormatPrefixOnCondimentLine)
					{
						foreach (MiSortedDetail sortedPrefix in sortedCondiment.Prefixs)
						{
							mLine = sortedPrefix;
							PrintOneDetailInAllLanguages(indentLevel+1);
						}
					}

					mLine = sortedCondiment;
					int prefixSubtractions = 1;
					if (!sortedCondiment.FormatPrefixOnCondimentLine)
					{
						prefixSubtractions = (sortedCondiment.Prefixs.Count > 0) ? 2 : 1;
					}
					PrintOneDetailInAllLanguages(indentLevel + prefixSubtractions);
				}

				// Restores the parent so the combo-side check below tests the menu item, not its
				// last condiment.
				mLine = sortedMi;
			}

			if (mLine is MiSortedDetail)
			{
				foreach (MiSortedDetail sortedSideMi in ((MiSortedDetail)mLine).ComboSides)
				{
					mLine = sortedSideMi;
					PrintOneDetail(indentLevel + 1);
				}
			}
		}

		private void PrintDetailAndCondimentsInOtherLanguages(SortedDetailBase line)
		{
			//printer in Language2 and Language3 if they exist
			if (mLang2.LangId != 0)
			{
				SwitchLanguage(mLang2);
				PrintDetailAndCondimentsInOtherLanguages(line, 0);
				SwitchToMainLanguage();
			}
			if (mLang3.LangId != 0)
			{
				SwitchLanguage(mLang3);
				PrintDetailAndCondimentsInOtherLanguages(line, 0);
				SwitchToMainLanguage();
			}
		}
		/// <summary>
		/// Unlike PrintOneDetail, this prints prefixes on their own line at the parent's level
		/// whatever FormatPrefixOnCondimentLine says. Each condiment goes one level deeper, plus
		/// one more when it has prefixes.
		/// </summary>
		private void PrintDetailAndCondimentsInOtherLanguages(SortedDetailBase line, int indentLevel)
		{
			mLine = line;
			PrintDetailLine(indentLevel);	//prints menu item or discount

			if (mLine is MiSortedDetail)
			{
				MiSortedDetail sortedMi = mLine as MiSortedDetail;

				foreach (MiSortedDetail sortedCondiment in sortedMi.Condiments)
				{
					foreach (MiSortedDetail sortedPrefix in sortedCondiment.Prefixs)
					{
						mLine = sortedPrefix;
						PrintDetailLine(indentLevel);
					}
					mLine = sortedCondiment;
					PrintDetailLine(indentLevel+1+((sortedCondiment.Prefixs.Count > 0) ? 1 : 0));
				}
				mLine = sortedMi;
			}

			if (mLine is MiSortedDetail)
			{
				foreach (MiSortedDetail sortedSideMi in ((MiSortedDetail)mLine).ComboSides)
				{
					PrintDetailAndCondimentsInOtherLanguages(sortedSideMi, indentLevel+1);
				}
			}
		}

		/// <summary>
		/// With interspersed languages, each line is followed at once by its second- and
		/// third-language versions, instead of the block being repeated after the item.
		/// </summary>
		private void PrintOneDetailInAllLanguages(int indentLevel)
		{
			PrintDetailLine(indentLevel);

			if (mOrderDevice.IntersperseLanguages == true)
			{
				if (mLang2.LangId != 0)
				{
					SwitchLanguage(mLang2);
					PrintDetailLine(indentLevel);
					SwitchToMainLanguage();
				}

				if (mLang3.LangId != 0)
				{
					SwitchLanguage(mLang3);
					PrintDetailLine(indentLevel);
					SwitchToMainLanguage();
				}
			}
		}

		/// <summary>
		/// Secondary items print in inverse when the device wants them in red. Widths and line
		/// builders are rebuilt for the new attribute.
		/// </summary>
		private void SetSecondaryItemPrintAttributes()
		{
			if (mOrderDevice.PrintSecondaryItemsInRed)
			{
				mPrintAttribute = PrintJobDataLineAttribute.Inverse;
			}
			else
			{
				mPrintAttribute = PrintJobDataLineAttribute.Normal;
			}

			SetWidthsAndColumns();
			CreateLineBuilders();
		}

		/// <summary>
		/// When one seat applies, "Seat N" prints only when N differs from the last seat printed
		/// and is not 0, and the tracker is updated. When a consolidated line spans several seats,
		/// all of them print, possibly wrapped, and the tracker is reset to -1 so the next line's
		/// seat header prints again. Example: seats 1, 1, 2 give headers before the first and third
		/// lines.
		/// </summary>
		private void PrintSeatHeader(ref int seatNumber)
		{
			if (mOrderDevice.PrintSeatTitle)
			{
				List<string> seatLines = new List<string>(1);
				List<int> seatList = GetSeatList();

				if ((mLine.DetailList.Count == 1) || (seatList.Count == 1))
				{
					if (seatNumber == mLine.Seat
						|| mLine.Seat == 0)
					{
						return;
					}

					seatLines.Add(GetPrintingText(PosCoreText.EPrintingIds.Seat) + " " + mLine.Seat.ToString());
					seatNumber = mLine.Seat;
				}
				else
				{
					if (seatList.Count == 0)
					{
						return;
					}

					GetMultipleSeatLine(seatLines, seatList);
					seatNumber = -1;
				}

				PrintBlankLine();

				foreach (string line in seatLines)
				{
					mPrintStr.Clear();
					mPrintStr.Add(line);
					AddPaddedLine(mPrintStr, mPrintInverseAttribute);
				}
			}
		}

		/// <summary>
		/// Applies only to menu items with a single detail entry. It prints when the course changes
		/// and is not 0. The label depends on the inverse-line width: over 16 gives "[ Name ]",
		/// exactly 16 gives "[Name]", and narrower prints only the course number.
		/// </summary>
		private void PrintCourseHeader(ref int courseNumber)
		{
			if (mLine is MiSortedDetail)
			{
				MiSortedDetail mi = mLine as MiSortedDetail;

				if (mOrderDevice.PrintCourseHeader && (mLine.DetailList.Count == 1))
				{
					if (courseNumber == mi.KdsCourseNum
						|| mi.KdsCourseNum == 0)
					{
						return;
					}

					PrintBlankLine();

					string stringToPrint;
					if (GetWidth(mPrintInverseAttribute) > 16)
					{
						stringToPrint = "[ " + GetDiningCourseLabel(mi.KdsCourseNum) + " ]";
					}
					else if (GetWidth(mPrintInverseAttribute) == 16)
					{
						stringToPrint = "[" + GetDiningCourseLabel(mi.KdsCourseNum) + "]";
					}
					else
					{
						stringToPrint = mi.KdsCourseNum.ToString();
					}

					courseNumber = mi.KdsCourseNum;

					mPrintStr.Clear();
					mPrintStr.Add(stringToPrint);
					AddPaddedLine(mPrintStr, mPrintInverseAttribute);
				}
			}
		}

		/// <summary>
		/// Collects distinct positive seats in ascending order; seats 3, 1, 3, 0 give [1, 3].
		/// </summary>
		private List<int> GetSeatList()
		{
			List<int> seatList = new List<int>();

			foreach (CheckDetailItem cdi in mLine.DetailList)
			{
				if (cdi.Seat > 0 && !seatList.Contains(cdi.Seat))
				{
					seatList.Add(cdi.Seat);
				}
			}

			seatList.Sort();

			return seatList;
		}

		/// <summary>
		/// Starts with the seat label and appends " n" per seat, with the "and" text before every
		/// seat but the first on a line. Before each seat it reserves four characters; if they
		/// would pass the double-width limit, the line is flushed. The next line starts without the
		/// label or the "and" text.
		/// </summary>
		private void GetMultipleSeatLine(List<string> list, List<int> seatList)
		{
			if (seatList.Count > 0)
			{
				string prefix = GetPrintingText(PosCoreText.EPrintingIds.And);
				bool doPrefix = false;

				StringBuilder sb = new StringBuilder(mPrintDoubleWidth);
				sb.Append(GetPrintingText(PosCoreText.EPrintingIds.Seat));

				foreach (int number in seatList)
				{
					if ((sb.Length + 4) > mPrintDoubleWidth)
					{
						list.Add(sb.ToString());
						sb = new StringBuilder(mPrintDoubleWidth);
						doPrefix = false;
					}

					if (doPrefix)
					{
						sb.Append(prefix);
					}

					sb.Append(" " + number.ToString());
					doPrefix = true;
				}

				list.Add(sb.ToString());
			}
		}

		/// <summary>
		/// Chooses the line's attribute, price and count, then prints the names, any discount line,
		/// order-type info, reference lines and item discounts. Inverse applies to a voided line
		/// when the device has no void line, to items flagged red, and to condiments when the
		/// device highlights them. A device void line cancels inverse and prints the void line
		/// once, only in the main language and only for non-condiments.
		/// </summary>
		private void PrintDetailLine(int indentLevel)
		{
			bool textLangIsMainLang = (mLangData.LangId == mPrimaryLangData.LangId);
			// Prices and counts print only in the main language or when either language has native
			// numerals; other language lines show names only.
			bool printNativeNumerals = textLangIsMainLang || mLangData.HasNativeNumerals || mPrimaryLangData.HasNativeNumerals;
			bool isCondiment = false;
			bool printComboFlag = false;

			bool isVoidedItem = mLine.IsVoidedItem();
			CheckDetailItem cdi = mLine.DetailList[0];
			DbMenuItemDetail item = cdi as DbMenuItemDetail;
			DbDiscountDetail discountItem = null;
			MiSortedDetail sortedMi = mLine as MiSortedDetail;
			string price = String.Empty;

			//hilite if hilite true or (void==true and not voidline)
			bool printWideInverseLine = isVoidedItem && (!mOrderDevice.VoidLine);
			if (item != null)
			{
				if (item.PrintInRedOnOrderDevices())
				{
					printWideInverseLine = true;
				}
				isCondiment = item.Cndmnt || item.Cond1 || item.Cond2;

				if (isCondiment && mOrderDevice.HiliteCndmnt)
				{
					printWideInverseLine = true;
				}

				if (printNativeNumerals && item.PriceOnOrdr && (!StringUtils.IsBlank(mLine.FormattedAmount)))
				{
					price = mLine.FormattedAmount;
					ConvertNumericStringIfCustomNumerals(ref price);
				}

				if (item.IsComboMealMainOrSide && indentLevel == 0)
				{
					printComboFlag = true;
				}
			}
			else
			{
				discountItem = cdi as DbDiscountDetail;
				if (printNativeNumerals && (!StringUtils.IsBlank(mLine.FormattedAmount)))
				{
					price = mLine.FormattedAmount;
					ConvertNumericStringIfCustomNumerals(ref price);
				}
			}

			if (mOrderDevice.VoidLine && isVoidedItem)
			{
				printWideInverseLine = false;

				if (textLangIsMainLang && (!isCondiment))
				{
					FormatVoidLine(mLine.DetailItem);
				}
			}

			string seatString = String.Empty;
			// Example: seat 2 gives " " + seats text + "2 ", placed before the count.
			if (mOrderDevice.PrintTheSeatNextToTheDetailElement && cdi.Seat > 0)
			{
				seatString = " " + GetPrintingText(PosCoreText.EPrintingIds.Seats) + cdi.Seat.ToString() + " ";
			}

			//set the count string
			string countString = string.Empty;
			if (printNativeNumerals)
			{
				// In right-to-left layout the seat text is placed on both sides of the count.
				if (mPrimaryLangData.RightToLeft)
				{
					countString = seatString + " " + mLine.FormattedCount + seatString;
				}
				else
				{
					countString = seatString + " " + mLine.FormattedCount;
				}

				ConvertNumericStringIfCustomNumerals(ref countString);
			}

			// Lines with a formatted name print just that name; otherwise up to three names come
			// from the device settings, each on its own line without price or count.
			string name, name2 = string.Empty, name3 = string.Empty;
			if (mLine.FormattedName)
			{
				name = mLine.Name.GetString(mLangData.LangId);
			}
			else
			{
				mDefs.GetNamesToPrint(item, out name, out name2, out name3, mOrderDevice);
			}

			AppendPrefixNamesIfNeeded(sortedMi, ref name, ref name2, ref name3);

			//need to change the attribute if red else let FormatPrintJob() do its thing
			if (printWideInverseLine)
			{
				mPrintJob.PrintData += mPrintInverseAttribute;
			}
			else
			{
				mPrintJob.PrintData += mPrintDWAttribute;
			}

			//print first line (Name from Mi Or Disc Or LongName1) all languages
			if (!StringUtils.IsBlank(name))
			{
				PrintDetailLine(printWideInverseLine, ref price, ref name, ref countString, indentLevel, printComboFlag);
			}

			//name2 from Mi row - print name2AndName2Note on second line
			if ((!StringUtils.IsBlank(name2)))
			{
				PrintDetailLine(printWideInverseLine, ref mEmptyString, ref name2, ref mEmptyString, indentLevel, printComboFlag);
			}

			//name3 from Mi row - print name3AndName3Note on third line
			if ((!StringUtils.IsBlank(name3)))
			{
				PrintDetailLine(printWideInverseLine, ref mEmptyString, ref name3, ref mEmptyString, indentLevel, printComboFlag);
			}

			if (discountItem != null)
			{
				name = discountItem.Name.GetString(mLangData.LangId);
				PrintDetailLine(printWideInverseLine, ref price, ref name, ref mEmptyString, indentLevel, printComboFlag);
			}

			//put order type info on separate lines if ord dvc parm says so
			PrintOrderTypeInfoLine(cdi, indentLevel);

			//print long line in all languages
			PrintReferenceLines(cdi, indentLevel);

			//print Discounts in this language only
			PrintMiDiscountLines(mLine, indentLevel);

			// Back to the double-wide attribute so later lines are not left inverse.
			if (printWideInverseLine)
			{
				mPrintJob.PrintData += mPrintDWAttribute;
			}
		}

		/// <summary>
		/// Saves mPrintAttribute and restores it on both the right-to-left and left-to-right paths.
		/// For top-level lines the count is right-aligned in two characters and followed by a
		/// space, so " 1" becomes " 1 ". The price is right-justified at mTotalEndColumn on the
		/// first line when it fits. Otherwise it prints alone on the next line.
		/// </summary>
		private void PrintDetailLine(bool printInInverse,
			ref string price, ref string name,
			ref string countString, int indentLevel, bool printComboFlag)
		{
			//mPrintAttribute contains the width prefs for all mPrintStr elements
			PrintJobDataLineAttribute origPrintAttribute = mPrintAttribute;

			if (printInInverse)
			{
				mPrintAttribute = mPrintInverseAttribute;
			}

			mPrintStr.Clear();

			if (mPrimaryLangData.RightToLeft)
			{
				PrintDetailLineRTL(printInInverse,
					ref price, ref name, ref countString, indentLevel, printComboFlag);

				mPrintAttribute = origPrintAttribute;

				return;
			}

            // The combo flag is added only in the main language, so translated lines do not repeat
            // it.
            if (printComboFlag && (mLangData.LangId == mPrimaryLangData.LangId))
			{
				AddComboFlagOrPrintComboLine(ref name);
			}

			if (StringUtils.IsBlank(countString))
			{
				mPrintStr.PadToStartColumn(indentLevel);
			}
			else if (indentLevel > 0)
			{
				mPrintStr.PadToStartColumn(indentLevel);
				mPrintStr.Add(countString + " ");				
			}
			else
			{
				mPrintStr.Add(string.Format("{0,2} ", countString), 1, mPrintWidth);
			}

			SplitLongNames(name);

			//Add price to first line.
			bool roomForFirstReceiptName = true;
			if (!StringUtils.IsBlank(price))
			{
				roomForFirstReceiptName = mPrintStr.RoomForRightJustifiedData(price, mTotalEndColumn);

				if (roomForFirstReceiptName == true)
				{
					mPrintStr.AddRight(price, mTotalEndColumn);
				}
			}

			AddPaddedLine(mPrintStr, mPrintAttribute);

			if (roomForFirstReceiptName == false)
			{
				mPrintStr.Clear();
				mPrintStr.AddRight(price, mTotalEndColumn);
				AddPaddedLine(mPrintStr, mPrintAttribute);
			}

			mPrintAttribute = origPrintAttribute;
		}

		/// <summary>
		/// Places the price at the right first, splits the name into the room left, then appends
		/// the count. Indented lines get a count only when it is nonblank. The caller restores the
		/// print attribute.
		/// </summary>
		private void PrintDetailLineRTL(bool printInInverse,
			ref string price, ref string name,
			ref string countString, int indentLevel, bool printComboFlag)
		{
			if (printComboFlag && (mLangData.LangId == mPrimaryLangData.LangId))
			{
				AddComboFlagOrPrintComboLine(ref name);
			}

			int startColumn, receiptWidthUsed;
			GetRTLColumnsAndCountString(indentLevel, ref countString, out startColumn, out receiptWidthUsed);

			//add the right hand data first (COUNT or CUSTOM NUMERALS): put 1 space between data) 
			if (!StringUtils.IsBlank(price))
			{
				mPrintStr.AddRight(price, mMaxPriceWidth);
			}

			SplitLongNamesRTL(name, 1 + mMaxPriceWidth, receiptWidthUsed);

			//for indented languages don't add count unless there is something in it
			//the above should only be true for condiments and prefixes
			if ((indentLevel == 0) || (!StringUtils.IsBlank(countString)))
			{
				AppendCountRTL(countString, startColumn);
			}

			AddPaddedLine(mPrintStr, mPrintAttribute);
		}

		/// <summary>
		/// For a Cond1 item with prefixes when prefixes are not on a separate line, each of the
		/// three names gets every prefix's matching name and a space in front. Prefix "P" and name
		/// "N" give "P N".
		/// </summary>
		private void AppendPrefixNamesIfNeeded(MiSortedDetail sortedMi, ref string name, ref string name2, ref string name3)
		{
			//if printing prefix with the modifier then prepend the name,
			//name2, and name3 with the prefixes
			if ((sortedMi != null) && sortedMi.DetailItem.Cond1 && (!mOrderDevice.PrintPrefixOnSeparateLine)
				&& (sortedMi.Prefixs.Count > 0))
			{
				string prefixNames = string.Empty;
				string prefixNames2 = string.Empty;
				string prefixNames3 = string.Empty;
				foreach (MiSortedDetail sortedPrefix in sortedMi.Prefixs)
				{
					string singleName, singleName2, singleName3;
					mDefs.GetNamesToPrint(sortedPrefix.DetailItem as DbMenuItemDetail, out singleName, out singleName2, out singleName3, mOrderDevice);
					prefixNames += singleName + " ";
					prefixNames2 += singleName2 + " ";
					prefixNames3 += singleName3 + " ";
				}
				name = prefixNames + name;
				name2 = prefixNames2 + name2;
				name3 = prefixNames3 + name3;
			}
		}

		/// <summary>
		/// Non-Asian languages append the combo text to the name. Asian languages add it as a
		/// separate upper-case centered line, which is emitted before the item line.
		/// </summary>
		private void AddComboFlagOrPrintComboLine(ref string name)
		{
			if (mOrderDevice.PrintComboFlag)
			{
				if (!mLangData.AsianCharacters)
				{
					name += " " + GetPrintingText(PosCoreText.EPrintingIds.ComboMeal);
				}
				else
				{
					AddCenteredLine(GetPrintingText(PosCoreText.EPrintingIds.ComboMealCAPSAsian).ToUpper());
				}
			}
		}

		private void FormatOrderTrailer()
		{
			PrintBlankLine();

			AddSeparatorLine();

			FormatDateTime();

			AddOrderNumberBanner();

			if (mOrderDevice.PrintInfoAfterTrlr == true)
			{
				FormatCheckInfo(mDefs.Check.Detail, false);
			}

			mPrintJob.NumTrailingLinefeeds = (mOrderDevice.LineFeedsAfterOrder < MIN_LINE_FEEDS_AFTER_ORDER) ?
						MIN_LINE_FEEDS_AFTER_ORDER : mOrderDevice.LineFeedsAfterOrder;
			// Each order ends with a partial cut, which is also what separates dopplebon sections.
			mPrintJob.BPartialPageCut = true;
		}

		private void FormatEmployeeName()
		{
			DbEmployee empl = mPrintJob.Employee;
			// Unless the device prints the transaction employee, the check owner is shown, read
			// from the data store when it differs from the job's employee.
			if ((mOrderDevice.PrintTransName == false) && (empl.EmployeeID != mDefs.Check.EmployeeID))
			{
				empl = mDefs.DS.ReadEmployeeByID(mDefs.Check.EmployeeID);
			}

			if (empl != null)
			{
				if (mLangData.AsianCharacters)
				{
					FormatEmployeeNameDW(empl);
				}
				else
				{
					FormatEmployeeNameSW(empl);
				}
			}
		}

		private void FormatEmployeeNameSW(DbEmployee empl)
		{
			mPrintStrSW.Clear();
			mPrintStrSW.Add(mFormatter.EmplNumCheckName(empl));
			mPrintStrSW.Pad(mPrintSingleWidth);
			AddLine(mPrintStrSW.Get(), PrintJobDataLineAttribute.Normal);
		}

		private void FormatEmployeeNameDW(DbEmployee empl)
		{
			mPrintStr.Clear();
			mPrintStr.Add(mFormatter.EmplNumCheckName(empl));
			mPrintStr.Pad(mPrintWidth);
			AddLine(mPrintStr.Get(), PrintJobDataLineAttribute.DoubleWide);
			mPrintStr.Clear();
		}		

		private void FormatDateTime()
		{
			AddCenteredLineSW(mFormatter.DateAndTimeUtc(mDefs.TimeUtc, true));
		}

		private void AddOrderTypeLine()
		{
			// Waste checks never print the order type line.
			if (mDefs.Check.OrderType.PrintOnOrderDevices && (!mDefs.Check.IsWasteActive))
			{
				PrintOrderType();
			}
		}

		/// <summary>
		/// Builds sort and consolidation settings for the given device, using its zero-based index,
		/// the reprint flag and the order type filter.
		/// </summary>
		private SortAndConsolidateParameters GetSortParams(DbOrderDevice dvc)
		{
			SortAndConsolidateParameters param = new SortAndConsolidateParameters();
			param.SetForOrderDevice(dvc.OrdDvcIndex - 1, dvc, mReprintOrder);
			param.SetOrderTypeFilter(OrderType, OrderTypeList);
			if (mTenderMediaHoldType == TenderMediaHoldType.ExcludeRecall)
			{
				param.Masking.ExcludeHeldItems = false;
			}
			param.IsForJournal = FormatForJournal; // Doesn't matter for sorting
			return param;
		}

		/// <summary>
		/// Replaces mSortedList. PrintSecondaryItems depends on this and restores the list itself.
		/// Refire mode keeps only refire items, and condiment order follows the device's setting.
		/// </summary>
		private void SortCheckDetail(DbOrderDevice dvc, bool menuItemsOnly = false)
		{
			SortAndConsolidateParameters sortParams = GetSortParams(dvc);
			sortParams.Masking.IncludeMenuItemsOnly = menuItemsOnly;
			sortParams.Masking.IncludeRefireItemsOnly = mRefire;
			sortParams.Sorting.CondimentSortType = (CondimentSortType)dvc.CondimentSortType;

			var sorter = new CheckDetailSorter();
			sorter.Sort(sortParams, mDefs.Check, mDefs.DS, mDefs.BaseCurrencyDp, out mSortedList, mFormatter.NumFmtInfo);
		}

		/// <summary>
		/// Passes the sorted lines and custom name to the extensibility delegate. A string,
		/// PosPrinterData, string array or ArrayList result is added to the job; any other result,
		/// or no delegate, adds nothing.
		/// </summary>
		private void CustomFormat()
		{
			if (mDefs.ExtensibilityCustomPrintJob != null)
			{
				object result = mDefs.ExtensibilityCustomPrintJob(mSortedList,
					Extensibility.Ops.DeviceType.OrderDevice, mOrderDevice.CustomName);

				if (result is String)
				{
					AddDataIfNotEmpty(result as String);
				}
				else if (result is Extensibility.Printing.PosPrinterData)
				{
					AddData(result as Extensibility.Printing.PosPrinterData);
				}
                else if (result is string[])
                {
                    AddData(result as string[]);
                }
				else if (result is System.Collections.ArrayList)
				{
					AddData(result as ArrayList);
				}
			}
		}

		private void PrintBlankLine()
		{
			AddBlankLines( 1);
		}

		protected void AddCenteredHeaderTrailerLine(PosCoreText.EPrintingIds id)
		{
			AddCenteredLineDW(id);
		}

		/// <summary>
		/// Both attribute hooks recompute from the current language, so switching language can
		/// change line widths.
		/// </summary>
		protected override void SetActualPrintAttributes()
        {
            SetLanguageAttributes();
		}

		protected override void UpdatePrintAttributes() //Check language for Double-High
		{
			SetLanguageAttributes();
		}

		/// <summary>
		/// Asian-character languages use double high and wide, with its inverse. Other languages
		/// use double wide unless the device prints single wide, in which case the base attribute
		/// is Normal but DoubleWide stays available for emphasis. Widths and columns are then
		/// recomputed for the chosen attributes.
		/// </summary>
		private void SetLanguageAttributes()
		{
			if (mLangData.AsianCharacters)
			{
				mPrintDWAttribute = PrintJobDataLineAttribute.DoubleHighWide;
				mPrintInverseAttribute = PrintJobDataLineAttribute.InverseDWH;

				//Initial Print Attribute
				mPrintAttribute = mPrintDWAttribute;
			}
			else
			{
				if (mOrderDevice.PrintSingleWide)
				{
					mPrintAttribute = PrintJobDataLineAttribute.Normal;
					mPrintInverseAttribute = PrintJobDataLineAttribute.Inverse;
					mPrintDWAttribute = PrintJobDataLineAttribute.DoubleWide;
				}
				else
				{
					mPrintDWAttribute = PrintJobDataLineAttribute.DoubleWide;
					mPrintInverseAttribute = PrintJobDataLineAttribute.InverseDW;

					mPrintAttribute = mPrintDWAttribute;
				}
			}

			SetWidthsAndColumns();
		}

		/// <summary>
		/// Builds a DetailFormatExtender from the print definitions and passes the sorted lines to
		/// ExpandOrExtend for the order device type.
		/// </summary>
		public static void GetChangesFromExtensibility(List<SortedDetailBase> sortedList,
			PrintDefinitions defs, DataStoreClient DS, int langId)
		{
			var detailFormatter = new DetailFormatExtender(defs.RvcDesc, defs.RvcConfig, defs.DS,
				defs.ExtensibilityModifyDetailData, defs.LangId, true);
			detailFormatter.ExpandOrExtend(sortedList, Extensibility.Ops.DeviceType.OrderDevice);
		}
	}
}
