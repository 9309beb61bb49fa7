using Elmetor.Ops;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Print;
using Elmetor.PosCore.Text;

using System;
using System.Collections.Generic;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// One page of a count sheet, holding its groups and an optional heading; a null PageName
    /// prints no heading.
    /// </summary>
    struct CountSheetPage
    {
        internal ITranslatableString PageName;
        internal decimal Total;
        internal IList<CountSheetGroup> Groups;

        public CountSheetPage(ITranslatableString pageName, decimal total)
        {
            PageName = pageName;
            Total = total;
            Groups = new List<CountSheetGroup>();
        }
    }

    struct CountSheetGroup
    {
        internal bool IsDenominated;
        internal ITranslatableString GroupName;
        internal decimal Total;
        internal IList<UnitTotal> UnitTotals;

        internal string CurrencySymbol;
        internal int CurrencyDecimalPlaces;
        internal bool CurrencyTrailingSymbol;
        internal bool CurrencyUseThousandsChar;

        internal DbCmItem CmClass;

        public CountSheetGroup(ITranslatableString groupName, decimal total, bool isDenomianted, DbCmItem cmClass)
        {
            IsDenominated = isDenomianted;
            GroupName = groupName;
            Total = total;
            UnitTotals = new List<UnitTotal>();
            CurrencySymbol = "";
            CurrencyDecimalPlaces = 0;
            CurrencyTrailingSymbol = false;
            CurrencyUseThousandsChar = false;
            CmClass = cmClass;
        }
    }

    struct UnitTotal
    {
        internal ITranslatableString Name;
        internal string Reference;
        internal long Quantity;
        internal decimal Amount;

        /// <summary>
        /// A non-denominated entry identified by its reference; a quantity of -1 marks that it
        /// carries no count, and only entries with a reference are printed in non-denominated
        /// groups.
        /// </summary>
        public UnitTotal(string reference, decimal amount)
        {
            Name = new DbStringEntry(reference);
            Reference = reference;
            Amount = amount;
            Quantity = -1;
        }

        /// <summary>
        /// A denominated entry with a name and count; its null Reference keeps it out of the
        /// non-denominated listing.
        /// </summary>
        public UnitTotal(ITranslatableString name, long quantity, decimal amount)
        {
            Name = name;
            Reference = null;
            Amount = amount;
            Quantity = quantity;
        }
    }

    struct Adjustment
    {
        internal ITranslatableString ClassName;
        internal decimal Amount;
        internal ITranslatableString Reason;

        public Adjustment(ITranslatableString className, decimal amount, ITranslatableString reason)
        {
            ClassName = className;
            Amount = amount;
            Reason = reason;
        }
    }

    struct ClassTotal
    {
        internal ITranslatableString ClassName;
        internal decimal AdjustmentAmount;
        internal string CurrencySymbol;
        internal int CurrencyDecimalPlaces;
        internal bool CurrencyTrailingSymbol;
        internal bool CurrencyUseThousandsChar;

        internal decimal CountedAmount;
        internal decimal ExpectedAmount;
        internal decimal Variance;
        internal ITranslatableString reason;

        public ClassTotal(ITranslatableString className, decimal adjustmentAmount, decimal countedAmount, decimal expectedAmount, decimal variance, ITranslatableString reason)
        {
            ClassName = className;
            AdjustmentAmount = adjustmentAmount;
            CurrencySymbol = "";
            CurrencyDecimalPlaces = 0;
            CurrencyTrailingSymbol = false;
            CurrencyUseThousandsChar = false;

            CountedAmount = countedAmount;
            ExpectedAmount = expectedAmount;
            Variance = variance;
            this.reason = reason;
        }
    }

    struct CountTotal
    {
        internal bool ShowBlindTotals;
        internal decimal CountedAmount;
        internal decimal ExpectedAmount;
        internal decimal VarianceCount;
        internal ITranslatableString reason;

        public CountTotal(decimal countedAmount, decimal expectedAmount, decimal varianceCount, bool showBlindTotals, ITranslatableString reason)
        {
            CountedAmount = countedAmount;
            ExpectedAmount = expectedAmount;
            VarianceCount = varianceCount;
            this.reason = reason;
            ShowBlindTotals = showBlindTotals;
        }
    }

    struct CountSheetChitData
    {
        internal string SessionID;
        internal DbEmployee Employee;
        internal ITranslatableString ReceptacleTitle;
        internal CountTotal CountTotal;
        internal IList<CountSheetPage> Pages;
        internal IList<Adjustment> Adjustments;
        internal IList<ClassTotal> ClassTotals;

        public CountSheetChitData(string sessionID, DbEmployee employee, ITranslatableString receptacleTitle, CountTotal countTotal)
        {
            SessionID = sessionID;
            Employee = employee;
            ReceptacleTitle = receptacleTitle;
            CountTotal = countTotal;
            Pages = new List<CountSheetPage>();
            Adjustments = new List<Adjustment>();
            ClassTotals = new List<ClassTotal>();
        }
    }

    /// <summary>
    /// Builds and submits a count sheet; failures are logged and shown rather than thrown.
    /// </summary>
    class CountSheetChitPrinting
    {
        internal static void Print(IPrintInfo printInfo, ECMHeaderData header, CountSheetChitData data)
        {
            try
            {
                PrintDefinitions defs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(defs, printInfo.UwsDef.LangID);
                CountSheetChit countSheetChit = new CountSheetChit(defs, header, data);
                PrintJob job;
                countSheetChit.CreatePrintJob(out job);
                if (job != null)
                {
                    PrintManager.SubmitUnsupervisedJob(job, false);
                }
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways("Change Order Printing Exception: ", ex);
                printInfo.ShowException("Change Order Printing Exception: ", ex);
            }
        }
    }

    class CountSheetChit : ECMPrintCommon
    {
        CountSheetChitData mData;
        DbCmItem mLastClass;
        protected override Enum mSubmittedBy
        {
            get
            {
                return (EECMCountSheetPrintingIds.SUBMITTED_BY);
            }
        }

        protected override Enum mTransactionType
        {
            get
            {
                return EPrintingIds.COUNT_SHEET;
            }
        }

        internal override Enum Printed
        {
            get
            {
                return (EECMCountSheetPrintingIds.PRINTED);
            }
        }

        internal CountSheetChit(PrintDefinitions defs, ECMHeaderData headerData, CountSheetChitData data) : base(defs, headerData)
        {
            mData = data;
        }

        /// <summary>
        /// Order on the slip: count pages, class totals, over/short details, then the signing and
        /// verifying lines.
        /// </summary>
        protected override void FormatBody()
        {
            // Reset on every format so the first group always prints its class heading.
            mLastClass = null;
            AddBlankLines(1);
            AddPages();
            AddClassTotals();
            AddSeparatorLine();
            AddOverShort();
            AddSignatureLine();
            FormatVoucherLine(EPrintingIds.SIGNED_BY, mData.Employee.FullName);
            // Space for signature
            AddSignatureLine();
            AddLine(GetPrintingText(EPrintingIds.VERIFIED_BY));
        }

        void AddPages()
        {
            foreach (var page in mData.Pages)
                AddPage(page);
        }

        void AddOverShort()
        {
            // Over/short details appear only when blind totals are shown and the overall variance
            // is nonzero; classes with zero variance are skipped inside.
            if (!(mData.CountTotal.ShowBlindTotals && mData.CountTotal.VarianceCount != 0))
               return;

            AddCenteredLine(GetPrintingText(EECMCountSheetPrintingIds.OVER_SHORT));
            AddBlankLines(1);
            foreach (var total in mData.ClassTotals)
            {
                if (total.Variance != 0)
                {
                    string currSymbol = SkipCurrencySymbolInTotal ? string.Empty : total.CurrencySymbol;
                    AddLineLeftAndRightJustified(EECMCountSheetPrintingIds.CLASS, total.ClassName, false);
                    AddLineLeftAndRightJustified(EECMCountSheetPrintingIds.COUNTED_COLUMN, mFormatter.CurrencyFormatString(total.CountedAmount, total.CurrencyDecimalPlaces, currSymbol, total.CurrencyTrailingSymbol, total.CurrencyUseThousandsChar), false);
                    AddLineLeftAndRightJustified(EECMCountSheetPrintingIds.ExpectedAmountLabel, mFormatter.CurrencyFormatString(total.ExpectedAmount, total.CurrencyDecimalPlaces, currSymbol, total.CurrencyTrailingSymbol, total.CurrencyUseThousandsChar), false);
                    AddLineLeftAndRightJustified(EECMCountSheetPrintingIds.VAR, mFormatter.CurrencyFormatString(total.Variance, total.CurrencyDecimalPlaces, currSymbol, total.CurrencyTrailingSymbol, total.CurrencyUseThousandsChar), false);
                    // The reason line prints only when the reason text is non-empty; a null reason
                    // would throw here.
                    if (!string.IsNullOrEmpty(total.reason.ToString()))
                        AddLineLeftAndRightJustified(EECMCountSheetPrintingIds.REASON, total.reason, true);
                    
                    AddBlankLines(1);
                }
            }
        }

        void AddClassTotals()
        {
            AddCenteredLine(GetPrintingText(EECMCountSheetPrintingIds.CLASS_TOTALS));
            AddBlankLines(1);
            Add2ColumnHeader(GetPrintingText(EECMCountSheetPrintingIds.CLASS_COLUMN), GetPrintingText(EECMCountSheetPrintingIds.AMOUNT_COLUMN));
            foreach (var total in mData.ClassTotals)
            {
                // Class totals print the counted amount, not the expected amount or variance.
                string currSymbol = SkipCurrencySymbolInTotal ? "" : total.CurrencySymbol;
                AddLineLeftAndRightJustified(total.ClassName.GetString(mDefs.LangId), mFormatter.CurrencyFormatString(total.CountedAmount, total.CurrencyDecimalPlaces, currSymbol, total.CurrencyTrailingSymbol, total.CurrencyUseThousandsChar), false);
            }

            AddBlankLines(1);
        }

        void AddPage(CountSheetPage page)
        {
            // The symbol is chosen per group because each group carries its own currency settings.
            string currSymbol = string.Empty;
            if (page.PageName != null)
            {
                AddLine(page.PageName.GetString(mDefs.LangId));
                AddSeparatorLine();
            }
            foreach (var group in page.Groups)
            {
                currSymbol = SkipCurrencySymbolInTotal ? string.Empty : group.CurrencySymbol;
                AddGroup(group, currSymbol);
            }
        }

        void AddGroup(CountSheetGroup group, string currencySymbol)
        {
            // A class heading is printed only when a group's class differs by reference from the
            // previous group's, so consecutive groups of one class share a heading; a blank line
            // separates it from an earlier class.
            if (!ReferenceEquals(mLastClass, group.CmClass))
            {
                if (mLastClass != null)
                    AddBlankLines(1);
                AddSeparatorLine();
                // Group class cannot be null here, because the Name lookup would throw.
                AddLine(string.Format("{0}", group.CmClass.Name.ToString()));
                AddSeparatorLine();
                mLastClass = group.CmClass;
            }
            AddLine(string.Format("{0}", group.GroupName.GetString(mDefs.LangId)));
            AddBlankLines(1);
            if (group.IsDenominated)
                PrintDenominatedGroup(group, currencySymbol);
            else
                PrintNonDenominatedGroup(group, currencySymbol);

            // The group total label is a format string filled with the group name, for example a
            // total line naming Coins.
            AddLineLeftAndRightJustified(
                    string.Format(GetPrintingText(EECMCountSheetPrintingIds.GROUP_TOTAL), group.GroupName.GetString(mDefs.LangId)),
                mFormatter.CurrencyFormatString(group.Total, group.CurrencyDecimalPlaces, currencySymbol, group.CurrencyTrailingSymbol, group.CurrencyUseThousandsChar), false);
            AddSeparatorLine();
        }

        void PrintNonDenominatedGroup(CountSheetGroup group, string currencySymbol)
        {
            Add2ColumnHeader(GetPrintingText(EECMCountSheetPrintingIds.NON_DENOMINATED_NAME), GetPrintingText(EECMCountSheetPrintingIds.AMOUNT));
            foreach (var unit in group.UnitTotals)
            {                
                // Entries without a reference, such as denominated ones, are skipped in this
                // listing.
                if (unit.Reference != null)
                    AddLineLeftAndRightJustified(unit.Reference, mFormatter.CurrencyFormatString(unit.Amount, group.CurrencyDecimalPlaces, currencySymbol, group.CurrencyTrailingSymbol, group.CurrencyUseThousandsChar), false);
            }
        }

        void PrintDenominatedGroup(CountSheetGroup group, string currencySymbol)
        {
            ECMPrintGroup printGroup = new ECMPrintGroup(mPrintStr, mPrintAttribute);

            ECMPrintColumn nameHeader = new ECMPrintColumn(GetPrintingText(EECMCountSheetPrintingIds.DENOMINATION_NAME));
            ECMPrintColumn quantityHeader = new ECMPrintColumn(GetPrintingText(EECMCountSheetPrintingIds.QUANTITY));
            quantityHeader.Align = TextAlignment.Right;
            ECMPrintColumn amountHeader = new ECMPrintColumn(GetPrintingText(EECMCountSheetPrintingIds.AMOUNT));
            amountHeader.Align = TextAlignment.Right;
            amountHeader.Sizing = Sizing.Max;

            printGroup.Header.Columns.Add(nameHeader);
            printGroup.Header.Columns.Add(quantityHeader);
            printGroup.Header.Columns.Add(amountHeader);
            foreach (UnitTotal countUnit in group.UnitTotals)
            {
                ECMPrintLine line = new ECMPrintLine();
                ECMPrintColumn nameColumn = new ECMPrintColumn(countUnit.Name.GetString(mDefs.LangId));
                // Only row names get width 10; the header name column keeps its default width.
                nameColumn.ColumnWidth = 10;
                ECMPrintColumn quantityColumn = new ECMPrintColumn(countUnit.Quantity.ToString());
                quantityColumn.Align = TextAlignment.Right;
                ECMPrintColumn amountColumn = new ECMPrintColumn(mFormatter.CurrencyFormatString(countUnit.Amount, group.CurrencyDecimalPlaces, currencySymbol,
                    group.CurrencyTrailingSymbol, group.CurrencyUseThousandsChar));
                amountColumn.Align = TextAlignment.Right;

                line.Columns.Add(nameColumn);
                line.Columns.Add(quantityColumn);
                line.Columns.Add(amountColumn);
                printGroup.PrintLines.Add(line);
            }

            printGroup.Print(AddLine);            
        }
    }
}
