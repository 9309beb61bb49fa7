/*
 * Holds the data for a change order and prints it. A change order is a list of counted units, each
 * with a name, quantity and amount, plus header fields, a total and currency settings.
 * ChangeOrderPrinting.Print builds definitions with the employee and revenue-center parameters,
 * and ChangeOrder builds the job. The job is submitted with the revenue center's
 * ChangeOrderReportsCount as an extra argument. ChangeOrder gives the ECMPrintCommon base its text
 * ids through property overrides. Its FormatBody prints a three-column table of units followed by
 * a separator and the total.
 */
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
    /// One counted line of the order. The name is translated with the print language when the line
    /// is printed.
    /// </summary>
    struct ChangeOrderUnit
    {
        internal ITranslatableString Name;
        internal long Quantity;
        internal decimal Amount;

        internal ChangeOrderUnit(ITranslatableString name, long qty, decimal amt)
        {
            Name = name;
            Quantity = qty;
            Amount = amt;
        }
    }

    /// <summary>
    /// Because this is a struct, copies are independent, but every copy shares the same
    /// CountingUnits list.
    /// </summary>
    struct ChangeOrderData
    {
        internal ITranslatableString ReceptacleName;
        internal string SessionGuid;
        internal string Reference;
        internal DbEmployee Employee;
        internal DateTime LocalPrintTime;
        internal decimal Total;

        internal string CurrencySymbol;
        internal int CurrencyDecimalPlaces;
        internal bool CurrencyTrailingSymbol;
        internal bool CurrencyUseThousandsChar;

        internal List<ChangeOrderUnit> CountingUnits;

        /// <summary>
        /// The Total parameter shadows the field of the same name, which is why the assignment uses
        /// this.Total.
        /// </summary>
        internal ChangeOrderData(string reference, string sessionGuid, ITranslatableString receptacleName, DbEmployee employee, DateTime localDateTime, decimal Total)
        {
            ReceptacleName = receptacleName;
            Employee = employee;
            CountingUnits = new List<ChangeOrderUnit>();
            Reference = reference;
            SessionGuid = sessionGuid;
            LocalPrintTime = localDateTime;
            this.Total = Total;
            // A struct constructor must assign every field. The currency settings therefore start
            // as an empty symbol, zero decimals, no trailing symbol and no thousands separator,
            // and they stay so unless the caller sets them.
            CurrencySymbol = "";
            CurrencyDecimalPlaces = 0;
            CurrencyTrailingSymbol = false;
            CurrencyUseThousandsChar = false;
        }
    }

    class ChangeOrderPrinting
    {
        internal static void Print(IPrintInfo printInfo, ECMHeaderData header, ChangeOrderData data)
        {
            try
            {
                PrintDefinitions defs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(defs, printInfo.UwsDef.LangID);
                defs.Employee = data.Employee;
                // RvcParm is copied into defs for the layout, and it is read again at submission
                // for the report count.
                defs.RvcParm = printInfo.RvcParm;
                ChangeOrder changeOrder = new ChangeOrder(defs, header, data);
                PrintJob job;
                changeOrder.CreatePrintJob(out job);
                if (job != null)
                {
                    PrintManager.SubmitUnsupervisedJob(job, false, printInfo.RvcParm.CmParameter.ChangeOrderReportsCount);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user but not rethrown.
                CoreLogging.LogAlways("Change Order Printing Exception: ", ex);
                printInfo.ShowException("Change Order Printing Exception: ", ex);
            }
        }
    }

    class ChangeOrder : ECMPrintCommon
    {
        ChangeOrderData mData;
        /// <summary>
        /// These overrides give the ECMPrintCommon base the text ids for the submitted-by label,
        /// the transaction type and the printed label.
        /// </summary>
        protected override Enum mSubmittedBy
        {
            get
            {
                return (EECMChangeOrderPrintingIds.SUBMITTED_BY);
            }
        }

        protected override Enum mTransactionType
        {
            get
            {
                return EPrintingIds.CHANGE_ORDER;
            }
        }

        internal override Enum Printed
        {
            get
            {
                return (EECMChangeOrderPrintingIds.PRINTED);
            }
        }

        internal ChangeOrder(PrintDefinitions defs, ECMHeaderData headerData, ChangeOrderData data) : base(defs, headerData)
        {
            mData = data;
        }

        protected override void FormatBody()
        {
            AddBlankLines(1);

            AddChangeOrderUnits();
            AddTotal();
        }

        void AddChangeOrderUnits()
        {
            // The group writes into the same print buffer and attributes as this printer, through
            // mPrintStr and mPrintAttribute.
            ECMPrintGroup group = new ECMPrintGroup(mPrintStr, mPrintAttribute);

            ECMPrintColumn nameHeader = new ECMPrintColumn(GetPrintingText(EECMChangeOrderPrintingIds.COUNTED_CLASS));
            // The name column width is 10 in both the header and each row, so the rows line up
            // under the header.
            nameHeader.ColumnWidth = 10;
            ECMPrintColumn quantityHeader = new ECMPrintColumn(GetPrintingText(EECMChangeOrderPrintingIds.QUANTITY));
            quantityHeader.Align = TextAlignment.Right;
            ECMPrintColumn amountHeader = new ECMPrintColumn(GetPrintingText(EECMChangeOrderPrintingIds.AMOUNT));
            amountHeader.Align = TextAlignment.Right;
            // Only the amount header is set to Sizing.Max. The row columns set alignment only.
            amountHeader.Sizing = Sizing.Max;

            group.Header.Columns.Add(nameHeader);
            group.Header.Columns.Add(quantityHeader);
            group.Header.Columns.Add(amountHeader);
            // The units are printed in list order, with quantity and amount right-aligned. The
            // amount uses the order's currency settings.
            foreach (ChangeOrderUnit countUnit in mData.CountingUnits)
            {
                ECMPrintLine line = new ECMPrintLine();
                ECMPrintColumn nameColumn = new ECMPrintColumn(countUnit.Name.GetString(mDefs.LangId));
                nameColumn.ColumnWidth = 10;
                ECMPrintColumn quantityColumn = new ECMPrintColumn(countUnit.Quantity.ToString());
                quantityColumn.Align = TextAlignment.Right;
                ECMPrintColumn amountColumn = new ECMPrintColumn(mFormatter.CurrencyFormatString(countUnit.Amount, mData.CurrencyDecimalPlaces, mData.CurrencySymbol, mData.CurrencyTrailingSymbol, mData.CurrencyUseThousandsChar));
                amountColumn.Align = TextAlignment.Right;

                line.Columns.Add(nameColumn);
                line.Columns.Add(quantityColumn);
                line.Columns.Add(amountColumn);
                group.PrintLines.Add(line);
            }

            // AddLine is passed as the callback through which the group emits each formatted line.
            group.Print(AddLine);
        }
        void AddTotal()
        {
            AddSeparatorLine();
            // With SkipCurrencySymbolInTotal set, only the total is printed without the symbol.
            // The unit amounts above it still carry the symbol.
            string currencySymbol = this.SkipCurrencySymbolInTotal ? string.Empty : mData.CurrencySymbol;
            AddLineLeftAndRightJustified(EECMChangeOrderPrintingIds.TOTAL, mFormatter.CurrencyFormatString(mData.Total, mData.CurrencyDecimalPlaces, currencySymbol, mData.CurrencyTrailingSymbol, mData.CurrencyUseThousandsChar));
        }
    }
}
