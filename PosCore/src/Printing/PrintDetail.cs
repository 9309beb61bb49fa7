/*
 * Lays out the detail section of a guest check or journal. It covers menu items with their
 * condiments, combo sides, discounts and fees, plus tenders, deposits and other lines, building
 * each printed line in the shared mPrintStr buffer and emitting it through the base class's line
 * writers. FormatCheckDetailLine is the entry point: it prints any void, return or exempt banners,
 * then dispatches on the sorted detail's concrete type, and the menu item path recurses with
 * growing indentation. Each "InAllLanguages" helper prints a line in the current language, repeats
 * it for every extra print language, and then switches back to the main language. Layout also
 * depends on whether the primary language is right-to-left, the double-wide attribute, journal
 * versus check mode (FormatForJournal), and the Belgium guest check setting that adds tax labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Elmetor.Ops;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Text;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Detail-line formatter built on PrintCommon; the virtual hooks near the end (weight lines,
    /// name 2, SKU, price override, item price text) do nothing here, so any extra content they
    /// produce comes from overrides.
    /// </summary>
    public class PrintDetail : PrintCommon
    {
        protected bool mPrintSeatsInFlagArea = false;
        /// <summary>
        /// Incremented after the auto service charge exemption line is printed in
        /// FormatTenderMediaLine; that line prints only while this is zero, so an instance prints
        /// it once, for the first auto-exempt tender it handles.
        /// </summary>
        private int mAutoSvcExemptCount;
        /// <summary>
        /// Short per-item flag texts placed at the right of a detail line; fields left unset stay
        /// null, and string concatenation treats null as empty.
        /// </summary>
        protected class ItemFlagData
        {
            internal string TaxLabel;
            internal string VoidFlag;
            internal string ReturnFlag;
            internal string ExemptFlag;
            internal string HeldFlag;
            internal string FireTime;

            /// <summary>
            /// Left-to-right order is tax label, void, return, exempt, held, then fire time; the
            /// separating space is added only when a fire time exists, e.g. void text "V" and fire
            /// time "5m" give "V 5m".
            /// </summary>
            internal string GetFlagString()
            {
                if (FireTime == null || FireTime.Length == 0)
                {
                    return TaxLabel + VoidFlag + ReturnFlag + ExemptFlag + HeldFlag + FireTime;
                }
                else
                {
                    return TaxLabel + VoidFlag + ReturnFlag + ExemptFlag + HeldFlag + " " + FireTime;
                }
            }

            /// <summary>
            /// Mirror of GetFlagString for right-to-left output: fire time comes first, followed by
            /// a space only if present, then held, exempt, return, void and tax label.
            /// </summary>
            internal string GetFlagStringRTL()
            {
                if (FireTime == null || FireTime.Length == 0)
                {
                    return FireTime + HeldFlag + ExemptFlag + ReturnFlag + VoidFlag + TaxLabel;
                }
                else
                {
                    return FireTime + " "+ HeldFlag + ExemptFlag + ReturnFlag + VoidFlag + TaxLabel;
                }
            }
        }

        /// <summary>
        /// When true, lines are laid out for the journal: hold-and-fire status text, held flag and
        /// fire time are added, and previous-round menu items print without price; when false, the
        /// Belgium tax label may be added instead.
        /// </summary>
        public bool FormatForJournal { get; set; }
        /// <summary>
        /// Sorted detail lines scanned by GetMaximumPriceWidth; it must be set to a non-null list
        /// before that method is called.
        /// </summary>
        protected internal List<SortedDetailBase> mSortedList = null;

        public PrintDetail(PrintDefinitions defs, int langId)
            : base(defs, langId) { }

        /// <summary>
        /// Order matters here: the banners from AddVoidReturnTaxExemptLines print above the item,
        /// the type-specific body follows, and the line's extensibility data object is added last
        /// so it comes after the printed text.
        /// </summary>
        protected void FormatCheckDetailLine(SortedDetailBase line)
        {
            AddVoidReturnTaxExemptLines(line);

            if (line is MiSortedDetail)
            {
                FormatMenuItemLine(line as MiSortedDetail, 0);
            }
            else if (line is TenderSortedDetail)
            {
                FormatTenderMediaLine(line as TenderSortedDetail);
            }
            else if(line is DepositSortedDetail)
            {
                // Deposits inside the detail section print their deposit id rather than the check
                // number (includeCheckIdentification is false).
                FormatDepositDetail(line.DetailItem as DbDepositDetail, false);
            }
            else
            {
                FormatOtherLines(line, 0);
            }

            AddDataObject(line.ExtensibilityData);
        }

        protected void FormatTenderMediaLine(TenderSortedDetail line)
        {
            DbTenderMediaDetail tmedDetail = line.DetailItem as DbTenderMediaDetail;
            // The charged tip is printed first so it appears above the tender name, and it prints
            // even when the tax exemption branch below returns early.
            FormatChargedTip(tmedDetail);

            // For service-total tenders that ask for an exemption line, FormatTaxExemption prints
            // the exemption and references itself; returning here also skips the extensibility
            // data lines at the end.
            if(FormatTaxExemption(line))
            {
                return;
            }

            // A count of 1 or -1 prints a plain name and total, possibly flagged exempt; any other
            // count goes through FormatCountNameAndTotal so the count prefix appears.
            if (Math.Abs(line.Count) == 1)
            {
                // Should this tender record be tax exempt?
                bool formatTaxExemptLine = line.FormatTaxExemptLine || ((tmedDetail != null) && (tmedDetail.IsTaxExemptCoupon || tmedDetail.TaxExempt)) ||
                                   ((tmedDetail != null) && tmedDetail.AutoSvcExmpt) ||
                                   mDefs.Check.MenuItemTaxIsExempted;

                //IS2035 - Country QC, SRM Payment Type is Credit, then do not print "T" flag.
                if (mDefs.PropertyParameter.General.EnableQuebecSRM && (tmedDetail.SRMPayType == (int)EGSRMPayType.Credit))
                {
                    formatTaxExemptLine = false;
                }

                if (formatTaxExemptLine)
                {
                    // The auto service charge exemption amount is the check's sales total times
                    // the auto service charge Percentage; if Percentage held 0.10 and sales were
                    // 50.00, the line would show 5.00 flagged with the exempt letter.
                    if (tmedDetail.AutoSvcExmpt && mAutoSvcExemptCount == 0)
                    {
                        AddNameAndTotal(GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.tid_auto_svc_exempt),
                            mDefs.Check.SalesTotal * mDefs.Check.AutoServiceCharge.Percentage, true, GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter));
                        mAutoSvcExemptCount++;
                    }
                    AddNameAndTotal(line.DetailItem.Name, line.Amount, true, GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter));
                    // The tax forgiven line needs all three conditions: the tender is a tax exempt
                    // coupon, the revenue center format option is on, and the forgiven total is
                    // nonzero.
                    if (tmedDetail.IsTaxExemptCoupon && mDefs.Check.RvcParmDef.Format.PrntTxexCouponLine
                        && tmedDetail.TaxForgivenTotal != decimal.Zero)
                        FormatTaxForgiven(GetPrintingText(PosCoreText.EPrintingIds.tid_tax_forgiven), tmedDetail.TaxForgivenTotal, GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter));
                }
                else
                {
                    PrintNameAndTotalInAllLanguages(line);
                }

                // References for a single tender sit one indent level under it.
                PrintReferenceLines(line.DetailItem, 1);
                
            }
            else
            {
                FormatCountNameAndTotal(line, line.DetailItem, 0);
            }

            // extensiblity data lines
            PrintExtensibilityData(line.ExtensibilityDetailList, 1);
        }

        /// <summary>
        /// The same name and amount are passed on every pass; any difference between passes comes
        /// from the language state set by SwitchLanguage. The final switch restores the main
        /// language for the lines that follow.
        /// </summary>
        private void PrintNameAndTotalInAllLanguages(TenderSortedDetail line)
        {
            

            base.AddNameAndTotal(line.DetailItem.Name, line.Amount, true);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData lang in mPrintLangList)
                {
                    this.SwitchLanguage(lang);
                    base.AddNameAndTotal(line.DetailItem.Name, line.Amount, true);
                }
                this.SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// Emits one line per deposit field, skipping blank ones; includeCheckIdentification
        /// chooses between a check number line and a deposit id line in the name column.
        /// </summary>
        protected void FormatDepositDetail(DbDepositDetail deposit, bool includeCheckIdentification)
        {
            var data = deposit.Data;
            if (includeCheckIdentification)
            {
                AddDepositInformation(StringUtils.SafeStringFormat(GetPrintingText(PosCoreText.EPrintingIds.tid_deposit_check_number), data.mCheckNumber));
            }
            else 
            { 
                AddInNameColumn(StringUtils.SafeStringFormat(GetPrintingText(PosCoreText.EPrintingIds.tid_deposit_identification), data.mDepositId));
            }

            AddDepositInformation(StringUtils.SafeStringFormat(GetPrintingText(PosCoreText.EPrintingIds.tid_deposit_data_amount),
                        GetBaseCncyWithDesc(data.mDepositAmount)));

            if (!StringUtils.IsBlank(data.mDescription))
            {
                AddDepositInformation(data.mDescription);
            }

            if(!StringUtils.IsBlank(data.mDepositNotes))
            {
                AddDepositInformation(data.mDepositNotes);
            }

            if(!StringUtils.IsBlank(data.mReturnNotes))
            {
                AddDepositInformation(data.mReturnNotes);
            }

            // Printed if either name part is present; a missing part leaves a leading or trailing
            // space around the other.
            if(!StringUtils.IsBlank(data.mFirstname) || !StringUtils.IsBlank(data.mLastname))
            {
                AddDepositInformation(string.Format("{0} {1}", data.mFirstname, data.mLastname));
            }

            if(!StringUtils.IsBlank(data.mAddress))
            {
                AddDepositInformation(data.mAddress);
            }

            if(!StringUtils.IsBlank(data.mPhoneNumber1))
            {
                AddDepositInformation(StringUtils.SafeStringFormat(GetPrintingText(PosCoreText.EPrintingIds.tid_deposit_contact), data.mPhoneNumber1));
            }

            if (!StringUtils.IsBlank(data.mPhoneNumber2))
            {
                AddDepositInformation(StringUtils.SafeStringFormat(GetPrintingText(PosCoreText.EPrintingIds.tid_deposit_contact), data.mPhoneNumber2));
            }

        }

        /// <summary>
        /// Clears mPrintStr first, discarding anything partly built, then starts at column 1, wraps
        /// long text with SplitLongNames and flushes one padded line.
        /// </summary>
        private void AddDepositInformation(string s)
        {
            mPrintStr.Clear();
            mPrintStr.PadToStartColumn(1);
            SplitLongNames(s);
            AddPaddedLine(mPrintStr, mPrintAttribute); 
        }

        /// <summary>
        /// Shared layout for discounts, fees and any sorted detail that is not a menu item, tender
        /// or deposit: count, name and total, references, then extensibility lines at the same
        /// indent.
        /// </summary>
        protected void FormatOtherLines(SortedDetailBase line, int indentLevel)
        {
            FormatCountNameAndTotal(line, line.DetailItem, indentLevel);

            // extensiblity data lines
            PrintExtensibilityData(line.ExtensibilityDetailList, indentLevel);
        }

        /// <summary>
        /// Indent is the start level plus the item's condiment level, e.g. start 0 and condiment
        /// level 2 give 2. Sub-lines print in a fixed order: price override, SKU, main line(s),
        /// name 2, long name, weight, order type, references, discounts, fees, extensibility data,
        /// condiments, then combo sides.
        /// </summary>
        protected void FormatMenuItemLine(MiSortedDetail mi, int startIndentLevel)
        {
            DbMenuItemDetail miDetail = mi.MenuItem;
            int indentLevel = startIndentLevel + miDetail.CondimentLevel;

            if (mDefs.BelgiumGuestCheck)
            {
                // Belgium checks print flat; setting IndentSpaceCount to 0 on the shared buffer
                // also affects every later line built with it.
                mPrintStr.IndentSpaceCount = 0;
                indentLevel = 0;
            }

            FormatPriceOverride(miDetail, indentLevel);

            FormatSkuNumber(miDetail, indentLevel);

            PrintMenuItemLineInAllLanguages(mi, miDetail, indentLevel);

            FormatName2(miDetail, indentLevel);

            // Prints any long name line
            AddLongName(miDetail.LongDescriptor.GetText(mLangData.LangId), indentLevel);

            PrintWeightLines(miDetail, indentLevel);

            PrintOrderTypeInfoLine(miDetail, indentLevel);
            
            // must add reference, comp, svc chg/tax exempt, and promo cupon name
            PrintReferenceLines(miDetail, indentLevel);

            FormatItemDiscounts(mi, indentLevel);

            FormatFees(mi, indentLevel);

            // Extensiblity data lines
            PrintExtensibilityData(mi.ExtensibilityDetailList, indentLevel);

            // Condiments get startIndentLevel rather than indentLevel because their own
            // CondimentLevel is added back when each is formatted.
            FormatCondiments(mi, startIndentLevel);

            // When the parent was a timed-fire or held item, only combo sides that were also
            // timed-fire or held print; otherwise every side prints, each one level deeper than
            // the parent.
            Func<MiSortedDetail, bool> whereFunc = menuItem => true;
            if (mi.MenuItem.WasTimedFireItem || mi.MenuItem.WasHeldItem)
            {
                whereFunc = (menuItem) => menuItem.MenuItem.WasTimedFireItem || menuItem.MenuItem.WasHeldItem;
            }
            foreach (MiSortedDetail comboSide in mi.ComboSides.Where(whereFunc))
            {
                FormatMenuItemLine(comboSide, startIndentLevel + 1);
            }
        }

        private void PrintMenuItemLineInAllLanguages(MiSortedDetail mi, DbMenuItemDetail miDetail, int indentLevel)
        {

            

            PrintMenuItemLineInternal(mi, miDetail, indentLevel);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData lang in mPrintLangList)
                {
                    this.SwitchLanguage(lang);
                    PrintMenuItemLineInternal(mi, miDetail, indentLevel);
                }
                this.SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// Builds the display name: Name3 replaces it when Name3OnChk is set and Name3 is
        /// non-empty, then prefixes are prepended with trailing spaces, e.g. prefixes "No" and
        /// "Extra" on "Onion" give "No Extra Onion". The name then passes through the
        /// GetItemPriceText hook before the direction-specific layout and the flush.
        /// </summary>
        private void PrintMenuItemLineInternal(MiSortedDetail mi, DbMenuItemDetail miDetail, int indentLevel)
        {
            mPrintStr.Clear();
            string name = mi.Name.GetString(mLangData.LangId);
            if (miDetail.Name3OnChk)
            {
                string alternateName = miDetail.Name3.GetString(mLangData.LangId);
                name = string.IsNullOrEmpty(alternateName) ? name : alternateName;
            }


            if (mi.FormatPrefixOnCondimentLine && mi.Prefixs.Count > 0)
            {
                // Typically formatted at the start of the line (see FormatVariableCondMenuItemLine)
                // But sometimes we need to print it with the menu item that the condiment is for instead.
                string prefixNames = String.Empty;
                foreach (var prefix in mi.Prefixs)
                {
                    prefixNames += prefix.Name.GetString(mLangData.LangId) + " ";
                }
                name = prefixNames + name;
            }

            name = GetItemPriceText(name, mi);
            // Flags are computed once; the left-to-right formatter takes them by ref but only
            // reads them.
            ItemFlagData flagString = GetItemFlagData(miDetail);
            if (mPrimaryLangData.RightToLeft)
            {
                FormatMenuItemLineRTL(mi, indentLevel, name, flagString);
            }
            else
            {
                FormatMenuItemLineLTR(mi, indentLevel, name, ref flagString);
            }
            AddPaddedLine(mPrintStr, mPrintAttribute); 
            mPrintStr.Clear();
        }

        /// <summary>
        /// Lays out a left-to-right menu item line in mPrintStr: optional journal marker and count,
        /// name, price, then flags; the caller flushes the result.
        /// </summary>
        private void FormatMenuItemLineLTR(MiSortedDetail mi, int indentLevel, string name, ref ItemFlagData flagString)
        {
            if (indentLevel > 0)
            {
                mPrintStr.PadToStartColumn(indentLevel);
            }

            // The count prefix appears only for top-level items or when the absolute count exceeds
            // 1, so a single indented condiment shows no count.
            if (indentLevel == 0 || Math.Abs(mi.Count) > 1)
            {
                // journal specific print of hold and fire and corected name
                if (mi.MenuItem.HoldAndFireStatus == HOLD_N_FIRE_STATUS.ItemHasFired && FormatForJournal && mi.MenuItem.PrevRnd && !mi.MenuItem.WasHeldItem)
                {
                    mPrintStr.Add(new DbStringEntry(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.ESortedDetailFormattingIds.Held_Item_Fired)).ToString());
                }

				// journal specific print of hold and fire and corected name
                if (mi.MenuItem.HoldAndFireStatus == HOLD_N_FIRE_STATUS.ItemHasFired && FormatForJournal && mi.MenuItem.PrevRnd && mi.MenuItem.WasHeldItem)  
                {
                    mPrintStr.Add(new DbStringEntry(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.ESortedDetailFormattingIds.Held_Item_Recalled)).ToString());
                }

				mPrintStr.Add(GetCountString(mi, indentLevel));
            }

            // Padding again after the count puts the name at the indent column whatever the
            // count's width.
            mPrintStr.PadToStartColumn(indentLevel);

            SplitLongNames(name);

            // On the journal, items from a previous round (PrevRnd) print without a price; checks
            // always show the price.
            if (FormatForJournal)// Check for if we are a journal to print the corrected price
            {
                if (!(mi.DetailItem as DbMenuItemDetail).PrevRnd)  // Check to see if the item has been refired if so print the correct price if print price choice is on when we refire
                    AddPriceToLineLeftToRight(mi);
            }
            else
            {
                AddPriceToLineLeftToRight(mi);// we are a check not a journal just print the correct pirce
            }

            /*Based on Belgium compliance need to print tax label information
             in between in custom language based on countrty. After this we will be printing
            the tax related information on the check like exempt, void and return information.*/
            if (!mPrintAttribute.IsDoubleWide)
            {
                if (mDefs.BelgiumGuestCheck)
                {
                    AddFlagsStringToLine(flagString);
                }
                else
                {
                    string printFlagString = flagString.GetFlagString();
                   
                    // Fit test ignores leading spaces. If the flags do not fit and contain no
                    // space, the line is flushed and the flags go alone on a new line. If they
                    // contain a space, the part before it stays on this line and the rest (the
                    // fire time) moves to the next, e.g. "VH 5m" becomes "VH" then "5m".
                    if (mPrintStr.RoomForRightJustifiedData(
                        printFlagString.TrimStart(new char[] { ' ' }), mPrintWidth))
                    {
                        mPrintStr.Add(printFlagString, mTotalEndColumn, mPrintWidth);
                    }
                    else if (printFlagString.IndexOf(" ") < 0)
                    {
                        AddLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                        mPrintStr.Add(printFlagString, mTotalEndColumn, mPrintWidth);
                    }
                    else
                    {
                        mPrintStr.Add(printFlagString.Substring(0, printFlagString.IndexOf(" ")),
                        mTotalEndColumn, mPrintWidth);
               
                        AddLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                        mPrintStr.Add(printFlagString.Substring(printFlagString.IndexOf(" ")+1),
                        mTotalEndColumn, mPrintWidth);
                    }
                }
            }
        }
        /// <summary>
        /// Prints the uppercased void text as a centered double-wide line only when the item is
        /// voided.
        /// </summary>
        protected void FormatVoidLine(CheckDetailItem item)
        {
            if (item.Void)
            {
                AddCenteredLineDW(GetPrintingText(PosCoreText.EPrintingIds.tid_void_line_id).ToUpper());
            }
        }

        protected void FormatCountNameAndTotal(SortedDetailBase line, CheckDetailItem detail, int indentLevel)
        {
            PrintCountNameAndTotalInAllLanguages(line, detail, indentLevel);

            
            // Tenders flagged for an exemption line get the exempt reference after the main line
            // and before their other references.
            if (line is TenderSortedDetail)
            {
                if ((line as TenderSortedDetail).FormatTaxExemptLine)
                {
                    AddReferenceLine(GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_id), indentLevel);
                }
            }
            
            PrintReferenceLines(detail, indentLevel);
        }

        private void PrintCountNameAndTotalInAllLanguages(SortedDetailBase line, CheckDetailItem detail, int indentLevel)
        {
            PrintCountNameAndTotalInternal(line, detail, indentLevel);
            if (mPrintLangList.Count > 0)
            {
                foreach (LanguageData lang in mPrintLangList)
                {
                    this.SwitchLanguage(lang);
                    PrintCountNameAndTotalInternal(line, detail, indentLevel);
                }
                this.SwitchToMainLanguage();
            }
        }

        /// <summary>
        /// In the left-to-right branch, the count always uses top-level formatting (GetCountString
        /// with indent 0) even for indented lines, and non-Belgium flags are right-aligned at the
        /// full print width rather than at the total column.
        /// </summary>
        private void PrintCountNameAndTotalInternal(SortedDetailBase line, CheckDetailItem detail, int indentLevel)
        {
            mPrintStr.Clear();

            if (mPrimaryLangData.RightToLeft)
            {
                PrintCountNameAndTotalInternalRTL(line, detail, indentLevel);
            }
            else
            {
                if (indentLevel > 0)
                {
                    mPrintStr.PadToStartColumn(indentLevel);
                }

                String name = detail.Name.GetText(mLangData.LangId);

                if (indentLevel == 0 || Math.Abs(line.Count) > 1)
                {
                    mPrintStr.Add(GetCountString(line, 0));
                }

                mPrintStr.PadToStartColumn(indentLevel);

                SplitLongNames(name);

                AddPriceToLineLeftToRight(line);

                if (!mPrintAttribute.IsDoubleWide)
                {
                    ItemFlagData flagString = GetItemFlagData(detail);
                    if (mDefs.BelgiumGuestCheck)
                    {
                        AddFlagsStringToLine(flagString);
                    }
                    else
                    {
                        String printFlagString = flagString.GetFlagString();

                        mPrintStr.AddRight(printFlagString, mPrintWidth);
                    }
                }
    
            }
            AddPaddedLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        /// <summary>
        /// Right-to-left lines are built left to right: flags first, then price, then name and
        /// count at the right edge. Flags longer than 2 characters go to a second line unless the
        /// text from the first space onward is at most 2 characters. For example, "5m V" keeps " V"
        /// on this line and moves "5m" to the next, while "5m VT" moves entirely.
        /// </summary>
        private void FormatMenuItemLineRTL(MiSortedDetail mi, int indentLevel, String name, ItemFlagData flagString)
        {
            String printFlagString = "";
            String printFlagString1 = "";
           
            if (!mPrintAttribute.IsDoubleWide)
            {
                printFlagString = flagString.GetFlagStringRTL();
                if (printFlagString.Length > 2)
                {
                    if (printFlagString.IndexOf(' ') < 0 || printFlagString.Substring(printFlagString.IndexOf(' ')).Length > 2)
                    {
                        //we have length, print in the line where there is room.
                        printFlagString1 = printFlagString;
                        //we will print it later in second line
                    }
                    else
                    {
                        //lengthline.Length < 2 then no second line. Print after adding price 
                        //and at end of taxlabel.
                        mPrintStr.Add(printFlagString.Substring(printFlagString.IndexOf(' ')));
                        printFlagString1 = printFlagString.Substring(0, printFlagString.IndexOf(' '));
                    }
                }
                else
                {
                    mPrintStr.Add(printFlagString);
                }
            }
            AddPriceToLineRTL(mi);
            String countString = GetCountString(mi, indentLevel);
            AppendNameAndCountRTL(mi, indentLevel, name, countString);
            // Deferred flags flush the current line and start a new one holding only them; the
            // caller flushes that second line.
            if(printFlagString1.Length > 0)
            {
                AddLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
                mPrintStr.Add(printFlagString1);
            }
        }

        /// <summary>
        /// Right-to-left count line: flags (unless double-wide), price, then name and count at the
        /// right edge.
        /// </summary>
        private void PrintCountNameAndTotalInternalRTL(SortedDetailBase line, CheckDetailItem detail, int indentLevel)
        {
            
            //Belgium compliance - need to print the tax label information between price and menu item(name).
            if (!mPrintAttribute.IsDoubleWide)
            {
                String printFlagString = GetItemFlagData(detail).GetFlagStringRTL();
                mPrintStr.Add(printFlagString);
            }
            AddPriceToLineRTL(line);

            String name = detail.Name.GetText(mLangData.LangId);
            String countString = GetCountString(line, 0);
           

            AppendNameAndCountRTL(line, indentLevel, name, countString);
        }

        /// <summary>
        /// The name occupies the region from two columns past the current buffer length (room
        /// reserved next to the price) up to endColumn; the count is added only for top-level lines
        /// or counts above 1 in absolute value.
        /// </summary>
        private void AppendNameAndCountRTL(SortedDetailBase mi, int indentLevel, String name, String countString)
        {
            int countColumn = 0;
            int endColumn = 0;
            GetRTLColumnsAndCountString(indentLevel, ref countString, out countColumn, out endColumn);

            int startColumn = 2 + mPrintStr.Length;// the 2 is to allow for two price characters
            SplitLongNamesRTL(name, startColumn, endColumn);

            if (indentLevel == 0 || Math.Abs(mi.Count) > 1)
            {
                AppendCountRTL(countString, countColumn);
            }
        }

        /// <summary>
        /// If the count cannot fit right-justified before countColumn, the current content is
        /// flushed and the count starts a fresh line.
        /// </summary>
        protected void AppendCountRTL(String countString, int countColumn)
        {
            if (!mPrintStr.RoomForRightJustifiedData(countString, countColumn))
            {
                AddPaddedLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
            }
            mPrintStr.AddRight(countString, countColumn);
        }

        /// <summary>
        /// countColumn is the print width minus the indent in spaces, and endColumn sits one to its
        /// left, pulled further left for multi-character counts. With width 40, indent 1 and 2
        /// spaces per indent, countColumn is 38 and endColumn 37; count " 12 " trims to "12 "
        /// (length 3), giving 37 - 2*2 = 33. Only leading spaces are trimmed, so the trailing space
        /// counts, and the trimmed string is handed back through ref.
        /// </summary>
        protected void GetRTLColumnsAndCountString(int indentLevel, ref String countString, out int countColumn, out int endColumn)
        {
            int indentLevelSpace = indentLevel * mPrintStr.IndentSpaceCount;
            countColumn = mPrintWidth - indentLevelSpace;
            endColumn = countColumn - 1;

            if (!StringUtils.IsBlank(countString))
            {
                countString = countString.TrimStart(new char[] { ' ' });
                if (countString.Length > 1)
                {
                    endColumn = endColumn - (countString.Length - 1) * mPrintStr.IndentSpaceCount;
                }
            }
        }

        /// <summary>
        /// Prints each discount of a menu item at the given indent using the count, name and total
        /// layout; a null discount list or a non-menu-item line prints nothing.
        /// </summary>
        protected void PrintMiDiscountLines(SortedDetailBase sdb, int indentLevel)
        {
            if (sdb is MiSortedDetail)
            {
                List<DscSortedDetail> clList = (sdb as MiSortedDetail).Discounts;
                if (clList != null)
                {
                    foreach (DscSortedDetail dl in clList)
                    {
                        FormatCountNameAndTotal(dl, dl.DetailItem, indentLevel);
                    }
                }
            }
        }

        protected void PrintOrderTypeInfoLine(CheckDetailItem item, int indentLevel)
        {
            // The wide format of the overridden order type name is requested only for top-level
            // lines.
            bool checkWideFormat = indentLevel == 0; // only print overridden order type name for the
            // non overridden order type
            string orderTypeName = mDefs.Check.ReturnOverriddenOrderTypeName(item, mLangData.LangId, checkWideFormat);

            if (!string.IsNullOrEmpty(orderTypeName))
            {
                AddReferenceLine("[" + orderTypeName + "]", indentLevel);
            }
        }

        /// <summary>
        /// Only references with StatusExtraValue 0 print. Discount-detail references are
        /// word-wrapped. An item-taken reference adds the exempt line unless a coupon reference
        /// earlier in the list already did, and then still prints its descriptor. A coupon
        /// reference prints only the exempt line. Item fee tax references print nothing, and any
        /// other type prints its descriptor.
        /// </summary>
        protected void PrintReferenceLines(CheckDetailItem item, int indentLevel)
        {
            bool taxInfoPrinted = false;
            foreach (DbReferenceDetail rd in item.ReferenceEntries)
            {
                // ignore references that have been voided
                if (rd.StatusExtraValue == 0)
                {
                    if (rd.SubTypeNum == (int)EPosObjectTypes.Ravenna_Object_Discount_Detail)
                    {
                        AddReferenceLineWithBreaks(rd.Descriptor, indentLevel, ' ');
                    }
                    else
                    {
                        if (rd.SubTypeNum == (int) SubType.Item_Taken)
                        {
                            if(taxInfoPrinted == false)
                                AddTaxExemptLine(item);
                        }
                        else if(rd.SubTypeNum == (int) SubType.Coupon_Reference)
                        {
                            AddTaxExemptLine(item);
                            taxInfoPrinted = true;
                            continue;
                        }
                        else if(rd.SubTypeNum == (Int32) SubType.Item_Fee_Tax)
                        {
                            continue;
                        }

                        AddReferenceLine(rd.Descriptor, indentLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the single-argument AddInNameColumn, which prints from indent 0 and wraps
        /// text wider than the line.
        /// </summary>
        protected void AddReferenceLine(String refLine, int indentLevel)
        {
            indentLevel++;

            AddInNameColumn(refLine);
        }

        // Only a taxexempt reference line can be generated for a tender or menu item
        protected void AddTaxExemptLine(CheckDetailItem item)
        {
            decimal taxExemptAmount = new decimal();

            if(item is DbTenderMediaDetail)
            {
                taxExemptAmount = mDefs.Check.TaxExemptAmount;
            }
            else if (item is DbMenuItemDetail)
            {
                taxExemptAmount = item.TaxExemptAmount;
            }

            AddNameAndTotal(GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_id),
                            taxExemptAmount, true, GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter));
        }

        /// <summary>
        /// Word wrap: each word is followed by the delimiter, and a word that does not fit starts a
        /// new line at indentLevel + 1. A single word longer than the line is still placed alone on
        /// a fresh line. Consecutive delimiters yield empty words, which add extra delimiters.
        /// </summary>
        protected void AddReferenceLineWithBreaks(String refLine, int indentLevel, char delimeter)
        {
            indentLevel++;
            String[] words = refLine.Split(delimeter);

            mPrintStr.Clear();
            mPrintStr.PadToStartColumn(indentLevel);

            foreach (String word in words)
            {
                if (mPrintStr.HasRoomForAppend(word.Length))
                {
                    mPrintStr.Add(word);
                    mPrintStr.Add(delimeter.ToString());
                }
                else
                {
                    AddPaddedLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.PadToStartColumn(indentLevel);
                    mPrintStr.Add(word);
                    mPrintStr.Add(delimeter.ToString());
                }
            }

            AddPaddedLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        protected void AddInNameColumn(Elmetor.Ops.PosCoreText.EPrintingIds id)
        {
            AddInNameColumn(GetPrintingText(id));
        }

        protected void AddInNameColumn(String s)
        {
            AddInNameColumn(s, null, 0);
        }

        /// <summary>
        /// Blank text is ignored. Padding to the indent measures the indent width, and the buffer
        /// is cleared again before printing; text longer than the max column minus that width is
        /// wrapped by character count.
        /// </summary>
        protected void AddInNameColumn(String s, String flags, int indentLevel)
        {
             if (StringUtils.IsBlank(s))
                return;

            mPrintStr.PadToStartColumn(indentLevel);
            int currentLength = mPrintStr.Length;
            mPrintStr.Clear();

            if (s.Length > mPrintStr.GetMaxColumn() - currentLength)
            {
                AddALineWrapping(s, flags, indentLevel);
            }
            else
            {
                AddALine(s, flags, indentLevel);
            }
            mPrintStr.Clear();
        }

        /// <summary>
        /// Splits s into chunks of maxColumn - currentLength characters with no regard for words,
        /// e.g. max column 30, indent width 4 and a 60-character string give lines of 26, 26 and 8
        /// characters.
        /// </summary>
        private void AddALineWrapping(String s, String flags, int indentLevel)
        {
            int startIndex = 0;
            int currentLength = 0;
            int maxColumn = mPrintStr.GetMaxColumn();
            mPrintStr.PadToStartColumn(indentLevel);
            currentLength = mPrintStr.Length;
            mPrintStr.Clear();
            string remainingString = s;
            while (startIndex < s.Length)
            {
                if (remainingString.Length > maxColumn - currentLength)
                {
                    AddALine(remainingString.Substring(0, maxColumn - currentLength), flags, indentLevel);
                    startIndex = startIndex + (maxColumn - currentLength);
                }
                else
                {
                    AddALine(remainingString, flags, indentLevel);
                    startIndex = startIndex + remainingString.Length;
                }

                if(startIndex < s.Length)
                    remainingString = s.Substring(startIndex, (s.Length - startIndex));
            }
        }

        /// <summary>
        /// Flags, when present, are right-justified at the full print width on the same line as the
        /// text.
        /// </summary>
        private void AddALine(String s, String flags, int indentLevel)
        {
            mPrintStr.PadToStartColumn(indentLevel);
            mPrintStr.Add(s);
            if (!StringUtils.IsBlank(flags))
            {
                mPrintStr.AddRight(flags, mPrintWidth);
            }
            AddPaddedLine(mPrintStr, mPrintAttribute); 
        }

        /// <summary>
        /// With no formatted count, top-level lines get two spaces so names stay aligned, and
        /// indented lines get nothing. Top-level counts are right-aligned to width 2 plus a space
        /// ("3" gives " 3 ", "123" gives "123 "), while indented counts just get a trailing space
        /// ("3 ").
        /// </summary>
        protected string GetCountString(SortedDetailBase line, int indent)
        {
            if (String.IsNullOrEmpty(line.FormattedCount))
            {
                return indent > 0 ? String.Empty : "  ";
            }
            string s1 = line.FormattedCount;

            ConvertNumericStringIfCustomNumerals(ref s1);

            if (indent == 0)
            {
                return string.Format("{0,2} ", s1);
            }
            else
            {
                return s1 + " ";
            }
        }

        /// <summary>
        /// Appends the top-level form of the line's count to s1 unless it is blank.
        /// </summary>
        protected void AppendCount(StringBuilder s1, SortedDetailBase line)
        {
            string count = GetCountString(line, 0);
            if (!StringUtils.IsBlank(count))
            {
                s1.Append(count);
            }
        }
        /// <summary>
        /// Each of void, return and exempt becomes its flag text or a one-space placeholder (empty
        /// for timed-fire items), and Trim then turns placeholders into empty strings. Journal mode
        /// adds the held flag for on-hold items that are not timed-fire and the fire time for
        /// timed-fire items. Check mode under Belgium adds the tax labels for lines with a nonzero
        /// total.
        /// </summary>
        protected ItemFlagData GetItemFlagData(CheckDetailItem line)
        {
            bool isExempt = line.TaxExempt ||
                (line is DbTenderMediaDetail && ((DbTenderMediaDetail)line).IsTaxExemptCoupon);
            Boolean isTimedFiredItem = (line is DbMenuItemDetail && ((DbMenuItemDetail)line).IsTimedFireItem);
            string voidFlag = line.Void ? GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.tid_void_flag_id) : isTimedFiredItem ? string.Empty : " ";
            string refidFlag = line.Return ? GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.tid_return_flag_id) : isTimedFiredItem ? string.Empty : " ";
            string exemptFlag = isExempt ? GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter) : isTimedFiredItem ? string.Empty : " ";
            ItemFlagData itemFlagData=new ItemFlagData();
            itemFlagData.VoidFlag=voidFlag.Trim();
            itemFlagData.ReturnFlag=refidFlag.Trim();
            itemFlagData.ExemptFlag=exemptFlag.Trim();
            if (FormatForJournal)
            {
                if ((line is DbMenuItemDetail && ((DbMenuItemDetail)line).OnHold) && !isTimedFiredItem)
                {
                    itemFlagData.HeldFlag=GetPrintingText(Elmetor.Ops.PosCoreText.EPrintingIds.tid_held_flag_id);
                }
                if (isTimedFiredItem)
                {
                    itemFlagData.FireTime=(line as DbMenuItemDetail).TimedFireTimeSpanString;
                }
            }
            else
            {
                if (mDefs.BelgiumGuestCheck)
                {
                    string taxLabel = line.Total != decimal.Zero ?
                        GetTaxLabelInformation(line) : string.Empty;
                    itemFlagData.TaxLabel=taxLabel.Trim();
                }
            }
            return itemFlagData;
        }

        /// <summary>
        /// A blank price adds nothing. Menu items get price plus tax codes when tax rate printing
        /// is enabled. Otherwise a price that does not fit is moved, right-aligned at the total
        /// column, to a new line after the current one is padded and flushed.
        /// </summary>
        protected void AddPriceToLineLeftToRight(SortedDetailBase line)
        {
            string priceString = GetPriceString(line);
            if (!StringUtils.IsBlank(priceString))
            {
                //Belgium compliance setting in COM parameters. If setting is enabled then even
                //for Item print rate also.SKC as for custom compliance
                bool bItemPrintRateOnRcpt = false;
                if (((line.DetailItem is DbMenuItemDetail) && (mDefs.TaxParameters.EnableTaxRatePrinting)))
                {
                    bItemPrintRateOnRcpt = true;
                }

                if (bItemPrintRateOnRcpt)
                {
                    AddPriceAndTaxesToLineLeftToRight(line, priceString);
                }
                else if(mPrintStr.RoomForRightJustifiedData(priceString, mTotalEndColumn) == false)
                {
                    mPrintStr.Pad(mPrintWidth);
                    AddLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.AddRight(priceString, mTotalEndColumn);
                }
                else
                {
                    mPrintStr.AddRight(priceString, mTotalEndColumn);
                }
            }
        }

        protected void AddPriceToLineRTL(SortedDetailBase line)
        {
            String priceString = GetPriceString(line);
            AddPriceToStringRTL(priceString);
        }

        /// <summary>
        /// endColumn is the space left before the total column, minus the price length and 2. With
        /// 20 left and price "12.50" that is 13, so tax text "T1 T2 " (length 6) fits and "12.50 T1
        /// T2" is right-aligned on this line. Longer tax text leaves the lengths unequal and is
        /// wrapped token by token by PrintTaxInformation.
        /// </summary>
        protected void AddPriceAndTaxesToLineLeftToRight(SortedDetailBase line, String priceString)
        {
            string taxInformation = GetTaxInformation(line);

            if (!mPrintStr.RoomForRightJustifiedData(priceString, mTotalEndColumn))
            {
                mPrintStr.Pad(mPrintWidth);
                AddLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
            }

            int endColumn = mPrintStr.GetRemainingSpace(mTotalEndColumn) - priceString.Length - 2;
            if (taxInformation.Length < endColumn)
            {
                endColumn = taxInformation.Length;
            }

            if (taxInformation.Length != endColumn)
            {
                PrintTaxInformation(priceString + " " + taxInformation.Trim());
            }
            else
            {
                priceString = priceString + " " + taxInformation.Substring(0, endColumn).Trim();
                
                if (!mPrintStr.RoomForRightJustifiedData(priceString, mTotalEndColumn))
                {
                    mPrintStr.Pad(mPrintWidth);
                    AddLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                }

                mPrintStr.AddRight(priceString, mTotalEndColumn);
            }
        }

        /// <summary>
        /// Belgium suppresses zero prices entirely; nonzero tenders show the amount in base
        /// currency with its description; everything else uses the preformatted amount, converted
        /// when custom numerals are in use.
        /// </summary>
        protected string GetPriceString(SortedDetailBase line)
        {
            if (mDefs.BelgiumGuestCheck && line.Amount == 0)
                return string.Empty;
            else if(line.Amount != 0 && line is TenderSortedDetail)
                return GetBaseCncyWithDesc(line.Amount);
            else
            {
                String priceString = line.FormattedAmount;
                ConvertNumericStringIfCustomNumerals(ref priceString);
                return priceString;
            }
        }

        /// <summary>
        /// Splits the price-plus-tax text on spaces and accumulates tokens while the accumulated
        /// text still fits right-justified before the total column. When a token would overflow,
        /// the accumulated part is printed, the line is padded and flushed, and the token starts
        /// the next line. The last token either joins the accumulated text or goes alone on a new
        /// line, and the method returns.
        /// </summary>
        private void PrintTaxInformation(string price)
        {
            string[] priceSplit = price.Split(new char[] { ' ' });
            string lastElement = priceSplit[priceSplit.Length - 1];
            string tempAppend = string.Empty;

            foreach (string t in priceSplit)
            {
                int endColumn = mPrintStr.GetRemainingSpace(mTotalEndColumn);
                string temp = (tempAppend + t).Trim();
                if (t == lastElement)
                {
                    if (mPrintStr.RoomForRightJustifiedData(temp, mTotalEndColumn))
                    {
                        mPrintStr.AddRight(temp, mTotalEndColumn);
                    }
                    else
                    {
                        mPrintStr.AddRight(tempAppend.Trim(), mTotalEndColumn);
                        mPrintStr.Pad(mPrintWidth);
                        AddLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                        mPrintStr.AddRight(t, mTotalEndColumn);
                    }
                    return;
                }
                else
                {
                    if (mPrintStr.RoomForRightJustifiedData(temp, mTotalEndColumn))
                    {
                        tempAppend = tempAppend + t + " ";
                    }
                    else
                    {
                        tempAppend = tempAppend.Trim();
                        mPrintStr.AddRight(tempAppend, mTotalEndColumn);
                        mPrintStr.Pad(mPrintWidth);
                        AddLine(mPrintStr, mPrintAttribute);
                        mPrintStr.Clear();
                        tempAppend = t + " ";
                    }
                }
            }
        }

        /// <summary>
        /// Only positive amounts with per-rate tax data list rates. A non-exempt item adds "T" plus
        /// each zero-based rate key plus one (key 0 gives "T1"). An exempt item lists every active
        /// rate from 1 to 64 in its TaxEnabled set, once, then stops. With no per-rate data and any
        /// enabled tax bit the result is "NT"; otherwise it is empty. The cast assumes a menu item,
        /// which is how AddPriceToLineLeftToRight calls it.
        /// </summary>
        protected string GetTaxInformation(SortedDetailBase line)
        {
            string taxInformation = string.Empty;
            if (line.DetailItem.TaxDataPerRate.Count > 0 && line.Amount > decimal.Zero)
            {
                foreach (KeyValuePair<int, DetailTaxDataPerRateItem> o in line.DetailItem.TaxDataPerRate)
                {
                    // if tax is applicable
                    if (!line.DetailItem.TaxExempt)
                    {
                        taxInformation = taxInformation + "T" + (o.Key + 1) + " ";
                    }
                    else    
                    {
                        //print T if tax rate setup is not exempt
                        TaxRates t = (line.DetailItem as DbMenuItemDetail).TaxEnabled;
                        int numTaxes = 64;
                        for (int i = 1; i <= numTaxes; i++)
                        {
                            if (t.RateIsActive(i))
                            {
                                taxInformation = taxInformation + "T" + i + " ";
                            }
                        }
                        break;
                    }
                }
            }
            else if (line.DetailItem.TaxDataPerRate.Count == 0 && (line.DetailItem as DbMenuItemDetail).TaxEnabled.AnyBitsSet)
            {
                taxInformation = "NT";
            }
            return taxInformation;
        }


        /// <summary>
        /// Hooks below are empty here so plain checks print none of these lines; derived formatters
        /// override them to add content.
        /// </summary>
        virtual protected void PrintWeightLines(DbMenuItemDetail mi, int indentLevel) { }

        virtual protected void FormatName2(DbMenuItemDetail detail, int indentLevel) { }

        virtual protected void AddPieceDescriptor(MiSortedDetail mi, DbMenuItemDetail detail) { }

        /// <summary>
        /// Default leaves the name unchanged; overrides can fold price text into the name before
        /// layout.
        /// </summary>
        protected virtual string GetItemPriceText(string name, SortedDetailBase line)
        {
            return name;
        }

        protected virtual void FormatSkuNumber(DbMenuItemDetail detail, int indentLevel) { }

        /// <summary>
        /// Maps each rate index in the line's tax data to its rate definition's label and joins the
        /// distinct labels with commas in key order, e.g. two rates both labeled "A" give "A".
        /// </summary>
        internal string GetTaxLabelInformation(CheckDetailItem line)
        {
            StringBuilder taxInformation = new StringBuilder();
            List<String> uniqueTaxLabels = new List<string>();
            foreach (int taxRateIndex in line.TaxDataPerRate.Keys)
            {
                TaxRateDef taxRateDef = mDefs.TaxParameters.Taxes.TaxRate[taxRateIndex];
                if (!uniqueTaxLabels.Contains(taxRateDef.TaxLabel))
                {
                    uniqueTaxLabels.Add(taxRateDef.TaxLabel);
                }
            }
            string taxLabel = string.Join(",", uniqueTaxLabels.ToArray());
            taxInformation.Append(taxLabel);
            return taxInformation.ToString();
        }
        
        virtual protected void FormatPriceOverride(CheckDetailItem detail, int indentLevel) { }

        /// <summary>
        /// Appends the tax forgiven flag text to s1 only when the item has a nonzero forgiven
        /// total.
        /// </summary>
        protected void AppendTaxForgivenFlag(StringBuilder s1, DbMenuItemDetail miDetail)
        {
            if (miDetail.TaxForgivenTotal != decimal.Zero)
            {
                s1.Append(GetPrintingText(PosCoreText.EPrintingIds.tid_tax_forgiven_flag_id));
            }
        }

        /// <summary>
        /// Blank names are skipped; otherwise the name is wrapped from the indent column, padded to
        /// full width and flushed as its own line(s).
        /// </summary>
        protected void AddLongName(string name, int indentLevel)
        {
            if (StringUtils.IsBlank(name))
                return;

            mPrintStr.Clear();

            mPrintStr.PadToStartColumn(indentLevel);

            SplitLongNames(name);

            mPrintStr.Pad(mPrintWidth);

            AddLine(mPrintStr, mPrintAttribute);

            mPrintStr.Clear();
        }

        /// <summary>
        /// Returns true only after printing: the tender line must be non-null, be a service total
        /// and request an exemption line. The exemption uses the check-level TaxExemptAmount, and
        /// references follow at indent 0.
        /// </summary>
        protected bool FormatTaxExemption(TenderSortedDetail tmedDetail)
        {
            if (tmedDetail == null) 
                return false;

            if (!tmedDetail.DetailItem.IsServiceTotal())
                return false;

            if (tmedDetail.FormatTaxExemptLine)
            {
                AddNameAndTotal(GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_id),
                    mDefs.Check.TaxExemptAmount, true, GetPrintingText(PosCoreText.EPrintingIds.tid_tax_exempt_letter));
                PrintReferenceLines(tmedDetail.DetailItem, 0);
                return true;

            }
            return false;
        }

        /// <summary>
        /// Builds a single unwrapped line: left-to-right is "text amount flag" and right-to-left
        /// reverses it to "flag amount text"; an empty flag is left out, e.g. "Tax Forgiven 1.23"
        /// without a flag.
        /// </summary>
        protected void FormatTaxForgiven(String s, decimal amount, String flag)
        {
            String amountString = GetBaseCncyWithDesc(amount);
            String s1;
            if (mPrimaryLangData.RightToLeft)
            {
                s1 = !(string.IsNullOrEmpty(flag))? string.Format("{0} {1} {2}", flag, amountString, s) : string.Format("{0} {1}", amountString, s);
            }
            else
            {
                s1 = !(string.IsNullOrEmpty(flag))? string.Format("{0} {1} {2}", s, amountString, flag) : string.Format("{0} {1}", s, amountString);
            }

            mPrintStr.Clear();
            mPrintStr.PadToStartColumn(0);
            mPrintStr.Add(s1);
            mPrintStr.Pad(mPrintWidth);
            AddLine(mPrintStr, mPrintAttribute);
            mPrintStr.Clear();
        }

        /// <summary>
        /// Needs a nonzero tip and a readable tender media record. The tip's own service charge
        /// number is used when nonzero, otherwise the tender's charged tip number. The service
        /// charge name and tip amount print first, followed by a percentage line when one can be
        /// computed.
        /// </summary>
        protected void FormatChargedTip(DbTenderMediaDetail tmedDetail)
        {
            if (tmedDetail == null)
                return;

            if (tmedDetail.ChargeTip != decimal.Zero)
            {
                DbTenderMedia tenderMedia = mDefs.DS.ReadTenderMediaByID(new TendMedID(tmedDetail.TendMedID));
                if (tenderMedia != null)
                {
                    DbServiceCharge sc = null;
                    if (tmedDetail.ChargeTipSvcChgNum != 0)
                    {
                        sc = mDefs.DS.ReadServiceChargeByNum(tmedDetail.ChargeTipSvcChgNum);
                    }
                    else
                    {
                        sc = mDefs.DS.ReadServiceChargeByNum(tenderMedia.ChargedTipNumber);
                    }

                    if (sc != null)
                    {
                        AddNameAndTotal(sc.Name, tmedDetail.ChargeTip, true);

                        decimal percentage;
                        if (tmedDetail.GetChargeTipPercentage(out percentage))
                        {
                            AddInNameColumn(mFormatter.PercentageToString(percentage));
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Unless the prefixes are folded into the condiment's own line, each prefix prints as a
        /// separate line before its condiment at the same start indent.
        /// </summary>
        protected void FormatCondiments(MiSortedDetail mi, int startIndentLevel)
        {
            foreach(MiSortedDetail item in mi.Condiments)
            {
                if (!item.FormatPrefixOnCondimentLine)
                {
                    foreach (var prefix in item.Prefixs)
                    {
                        FormatMenuItemLine(prefix, startIndentLevel);
                    }
                }
                FormatMenuItemLine(item, startIndentLevel);
            }
        }

        /// <summary>
        /// Discounts sit one level deeper than their item and use the generic count, name and total
        /// layout.
        /// </summary>
        protected void FormatItemDiscounts(MiSortedDetail mi, int indentLevel)
        {
            foreach (var discount in mi.Discounts)
            {
                FormatOtherLines(discount, 1 + indentLevel);
            }
        }

        /// <summary>
        /// Fees are laid out like discounts, one level deeper than their item.
        /// </summary>
        protected void FormatFees(MiSortedDetail mi, int indentLevel)
        {
            foreach (var fee in mi.Fees)
            {
                FormatOtherLines(fee, 1 + indentLevel);
            }
        }

        /// <summary>
        /// The name starts one column past whatever is already in the buffer, leaving a single
        /// separating space.
        /// </summary>
        protected void SplitLongNames(String name)
        {
            int startColumn =  1 + mPrintStr.Length; // the 1 is to account for a single character of padding
            SplitLongNames(name, startColumn, false, false);
        }

        /// <summary>
        /// Longest formatted amount across the sorted list, each item's condiments, its combo sides
        /// and their condiments; discounts, fees and deeper nesting are not examined, and an empty
        /// list gives 0.
        /// </summary>
        protected int GetMaximumPriceWidth()
        {
            int maxWidth = 0;
            foreach (SortedDetailBase line in mSortedList)
            {
                maxWidth = Math.Max(maxWidth, line.FormattedAmount.Length);
                if (line is MiSortedDetail)
                {
                    MiSortedDetail mi = line as MiSortedDetail;
                    foreach (MiSortedDetail cond in mi.Condiments)
                    {
                        maxWidth = Math.Max(maxWidth, cond.FormattedAmount.Length);
                    }
                    foreach (MiSortedDetail cs in mi.ComboSides)
                    {
                        maxWidth = Math.Max(maxWidth, cs.FormattedAmount.Length);
                        foreach (MiSortedDetail cond in cs.Condiments)
                        {
                            maxWidth = Math.Max(maxWidth, cond.FormattedAmount.Length);
                        }
                    }
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// Double-wide output prints centered banners for void, return and (except for tenders) tax
        /// exempt; normal-width output prints only the void banner, and only when the revenue
        /// center's void line option is on.
        /// </summary>
        private void AddVoidReturnTaxExemptLines(SortedDetailBase line)
        {
            // Order of precedence specified by the owner-wide printing standard
            // 1 - Void
            // 2 - Return
            // 3 - Tax Exempt

            if (mPrintAttribute.IsDoubleWide)
            {
                if (line.DetailItem.Void)
                {
                    FormatVoidLine(line.DetailItem);
                }

                if (line.DetailItem.Return)
                {
                    AddCenteredLineDW(GetPrintingText(PosCoreText.EPrintingIds.tid_return_id).ToUpper());
                }

                if (line.DetailItem.TaxExempt && !(line is TenderSortedDetail))
                {
                    AddCenteredLineDW(PosCoreText.EPrintingIds.tid_tax_exempt_id);
                }
            }
            else
            {
                if (mDefs.RvcParm.Format.GcPrintVvvVoidLine)
                {

                    FormatVoidLine(line.DetailItem);
                }
            }
        }

        /// <summary>
        /// A null list is allowed; each entry's name is looked up in the current language and blank
        /// names are skipped.
        /// </summary>
        private void PrintExtensibilityData(List<ExtensibilityDataSortedDetail> list, int indentLevel)
        {
            if (list != null)
            {
                foreach (ExtensibilityDataSortedDetail e in list)
                {
                    String name = e.Name.GetString(mLangData.LangId);
                    if (!StringUtils.IsBlank(name))
                    {
                        AddInNameColumn(name, indentLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Belgium layout. The tax label is placed at its own column; the remaining flags start at
        /// the void/return column, with the void flag left out when the void banner option already
        /// prints it. Overflow of the remaining flags is handled the same way as in the
        /// left-to-right flag logic.
        /// </summary>
        private void AddFlagsStringToLine(ItemFlagData flagData)
        {
            if (mPrintStr.RoomForRightJustifiedData(flagData.TaxLabel, mPrintWidth))
            {
                string remainingString = "";
                mPrintStr.AddLeft(flagData.TaxLabel, mTaxLabelColumn, mPrintWidth);
                if (mDefs.RvcParm.Format.GcPrintVvvVoidLine)
                {
                    remainingString += flagData.ReturnFlag;
                }
                else
                {
                    remainingString += flagData.VoidFlag + flagData.ReturnFlag;
                }

                if (flagData.FireTime == null || flagData.FireTime.Length == 0)
                {
                    remainingString += flagData.ExemptFlag + flagData.HeldFlag;
                }
                else
                {
                    remainingString += flagData.ExemptFlag + flagData.HeldFlag + " " + flagData.FireTime;
                }

                if (mPrintStr.RoomForRightJustifiedData(
                    remainingString.TrimStart(new char[] { ' ' }), mPrintWidth))
                {
                    mPrintStr.Add(remainingString, mVoidOrReturnFlagColumn, mPrintWidth);
                }
                else if (remainingString.IndexOf(" ") < 0)
                {
                    AddLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.Add(remainingString, mTotalEndColumn, mPrintWidth);
                }
                else
                {
                    mPrintStr.Add(remainingString.Substring(0, remainingString.IndexOf(" ")),
                                                            mTotalEndColumn, mPrintWidth);
               
                    AddLine(mPrintStr, mPrintAttribute);
                    mPrintStr.Clear();
                    mPrintStr.Add(remainingString.Substring(remainingString.IndexOf(" ") + 1),
                                                            mTotalEndColumn, mPrintWidth);
                }
            }
            else
            {
                mPrintStr.Pad(mPrintWidth);
                AddLine(mPrintStr, mPrintAttribute);
                mPrintStr.Clear();
                // With the label not fitting, the line is flushed and the label is placed so it
                // ends just before the void/return column, e.g. column 36 and label "A,B" start it
                // at 32, with all flags following from that column.
                mPrintStr.Add(flagData.TaxLabel, 
                        mVoidOrReturnFlagColumn - (flagData.TaxLabel.Length + 1), 
                        mVoidOrReturnFlagColumn);
                if (flagData.FireTime == null || flagData.FireTime.Length == 0)
                {
                    mPrintStr.Add(flagData.VoidFlag + flagData.ReturnFlag +
                        flagData.ExemptFlag + flagData.HeldFlag,
                                            mVoidOrReturnFlagColumn, mPrintWidth);
                }
                else
                {
                    mPrintStr.Add(flagData.VoidFlag + flagData.ReturnFlag +
                        flagData.ExemptFlag + flagData.HeldFlag + " " + flagData.FireTime,
                                            mVoidOrReturnFlagColumn, mPrintWidth);
                }
            }
        }


    }
}
