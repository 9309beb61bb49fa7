using System;
using System.Collections.Generic;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{

    /// <summary>
    /// Receptacle Status summary count balance by receptacle type struct
    /// </summary>
    internal struct ReceptacleStatusSummaryValue
    {
        /// <summary>
        /// CM Item ID
        /// </summary>
        internal long ClassId;
        /// <summary>
        /// Class Value
        /// </summary>
        internal string ClassValue;
        /// <summary>
        /// Kept apart from ClassValue so the symbol can go before or after the value, chosen by
        /// SymbolAfter.
        /// </summary>
        internal string CurrencySymbol;
        internal bool SymbolAfter;
        internal ReceptacleStatusSummaryValue(long classID, string classValue, 
            string currencySymbol, bool symbolAfter)
        {
            ClassId = classID;
            ClassValue = classValue;
            CurrencySymbol = currencySymbol;
            SymbolAfter = symbolAfter;
        }
    }


    /// <summary>
    /// Receptacle Status Struct - summary report
    /// </summary>
    internal struct ReceptacleStatusSummary
    {
        /// <summary>
        /// Receptacle Type
        /// </summary>
        internal string ReceptacleType;
        /// <summary>
        /// Open Session Count
        /// </summary>
        internal int OpenSessionCount;
        /// <summary>
        /// Balance
        /// </summary>
        internal Decimal Balance;
        /// <summary>
        /// List of Receptacle Status Summary Values
        /// </summary>
        internal List<ReceptacleStatusSummaryValue> ClassValues;

        internal ReceptacleStatusSummary(string receptacleType, Decimal balance, int openSessionCount)
        {
            ReceptacleType = receptacleType;
            Balance = balance;
            OpenSessionCount = openSessionCount;
            ClassValues = new List<ReceptacleStatusSummaryValue>();
        }

        /// <summary>
        /// Balance is fixed at zero here; this form carries its amounts as per-class values
        /// instead.
        /// </summary>
        internal ReceptacleStatusSummary(string receptacleType, int openSessionCount, List<ReceptacleStatusSummaryValue> classList)
        {
            ReceptacleType = receptacleType;
            Balance = 0;
            OpenSessionCount = openSessionCount;
            ClassValues = classList;
        }
    }

    internal struct ReceptacleStatusData
    {
        /// <summary>
        /// Employee
        /// </summary>
        internal DbEmployee Employee;
        /// <summary>
        /// Local Print Time, this would normally be specified as UTC by passing the system time
        /// but the print commons expectes a DateTime object so we will just pass it here
        /// </summary>
        internal DateTime LocalPrintTime;
        /// <summary>
        /// Cash On Hand
        /// </summary>
        internal decimal CashOnHand;
        /// <summary>
        /// List of applicable CM Items
        /// </summary>
        internal List<DbCmItem> ClassList;
        /// <summary>
        /// List of summary values for receptacle counter balance statuses
        /// </summary>
        internal List<ReceptacleStatusSummary> ReceptacleSummaryList;
        /// <summary>
        /// Both lists start empty, so a report with no summaries prints only its header.
        /// </summary>
        internal ReceptacleStatusData(DbEmployee employee, DateTime localDateTime, decimal cashOnHand)
        {
            Employee = employee;
            ReceptacleSummaryList = new List<ReceptacleStatusSummary>();
            LocalPrintTime = localDateTime;
            CashOnHand = cashOnHand;
            ClassList = new List<DbCmItem>();
        }
    }

    internal class ReceptacleStatusPrinting
    {
        /// <summary>
        /// Any failure while building or submitting is logged and shown to the user rather than
        /// passed up; if no job is created nothing is submitted.
        /// </summary>
        internal static void Print(IPrintInfo printInfo, ECMHeaderData headerData, ReceptacleStatusData data)
        {
            try
            {
                PrintDefinitions defs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(defs, (int)printInfo.UwsDef.LangID);
                defs.RvcParm = printInfo.RvcParm;
                PrintReceptacleStatus printing = new PrintReceptacleStatus(defs, headerData, data);
                PrintJob job;
                printing.CreatePrintJob(out job);
                if (job != null)
                {
                    PrintManager.SubmitUnsupervisedJob(job, false);
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways("Receptacle Status Printing Exception: ", e);
                printInfo.ShowException("Receptacle Status Printing Exception: ", e);
            }
        }
    }

    internal class PrintReceptacleStatus : ECMPrintCommon
    {
        /// <summary>
        /// Local mDataStore Structure To Hold Receptacle Status Data
        /// </summary>
        private ReceptacleStatusData mData;
        protected override Enum mSubmittedBy
        {
            get { return EECMCountSheetPrintingIds.ECM_COUNT_SHEET; }
        }

        protected override Enum mTransactionType
        {
            get { return EPrintingIds.RECEPTACLE_STATUS; }
        }

        internal override Enum Printed
        {
            get { return EECMCountSheetPrintingIds.COUNT_SHEET_PRINTED; }
        }

        internal PrintReceptacleStatus(PrintDefinitions defs, ECMHeaderData headerData, ReceptacleStatusData data) : base(defs, headerData)
        {
            mData = data;
        }
        protected override void FormatBody()
        {
            AddReceptacleStatusSummary();
        }

        protected override void AddHeaderCommon()
        {
            AddCenteredLineDW(GetPrintingText(TransactionType));
            AddBlankLines(1);
            AddPropertyName();
            //
            // pass local time since print common functions require DateTime as input
            //
            ECMHeaderData data = HeaderData;
            // Prints the header data's time, not the LocalPrintTime held in the receptacle data.
            AddCenteredLine(data.LocalPrintTime.ToString());
        }

        protected override void AddHeaderDetails()
        {
            
        }

        /// <summary>
        /// One block per receptacle summary: type, open-session count, then class values, ending
        /// with a separator.
        /// </summary>
        private void AddReceptacleStatusSummary()
        {
            new ECMPrintGroup(mPrintStr, mPrintAttribute);
            foreach (var r in mData.ReceptacleSummaryList)
            {
                AddCenteredLine(r.ReceptacleType);
                string sCheckNumPrint = GetPrintingText(EECMReceptacleStatusPrintingIds.RECEPTACLE_STATUS_SESSIONS) + ":";
                AddLineLeftAndRightJustified(sCheckNumPrint, r.OpenSessionCount.ToString(), true);
                // The outer loop over ClassList sets print order; values whose ClassId matches no
                // class item are never printed, and a class with no value prints nothing.
                foreach (var classList in mData.ClassList) // Output items in the sorted order
                {
                    foreach (var x in r.ClassValues)
                    {
                        // CmItemID.Value assumes every class item has an id; a null id would throw
                        // here.
                        if (x.ClassId == classList.CmItemID.Value)
                        {
                            // SymbolAfter decides placement: "12.50" with "€" prints "12.50€",
                            // otherwise "$12.50".
                            if (x.SymbolAfter == true)
                            {
                                AddLineLeftAndRightJustified(classList.Name.ToString() + ":", x.ClassValue + x.CurrencySymbol, false);
                            }
                            else
                            {
                                AddLineLeftAndRightJustified(classList.Name.ToString() + ":", x.CurrencySymbol + x.ClassValue, false);
                            }
                        }
                    }
                }
                AddSeparatorLine(); // add inbetween data
            }
        }
    }
}
