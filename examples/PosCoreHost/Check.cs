// The host's side of a guest check: two items and a service charge rung on a check, totaled through PosCore's BaseTotaler.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmetor.PosCore.DiscountEngine;
using Elmetor.PosCore.Posting;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace PosCoreHost
{
    public static class Check
    {
        /// <summary>A check with two items (12.50, 4.25) and the configured service charge, all taxed by rate 1.</summary>
        public static GuestCheck Ring(DataStoreClient ds)
        {
            var check = new GuestCheck();
            check.Detail.AddParentItem(Item(ds, 1001, "Burger", 12.50m));
            check.Detail.AddParentItem(Item(ds, 1002, "Soda", 4.25m));
            DbServiceCharge svc = ds.ReadServiceChargeByNum(20);
            var sc = new DbServiceChargeDetail { Name = new DbStringEntry("Service " + svc.Percentage * 100 + "%"), SalesCount = 1, Total = Math.Round(16.75m * svc.Percentage, 2), Taxes = Rate1() };
            check.Detail.AddParentItem(sc);
            return check;
        }

        /// <summary>Totals the check with the configuration's tax parameters and a two-place base currency.</summary>
        public static BaseTotals Total(DataStoreClient ds, GuestCheck check)
        {
            var currency = new DbCurrencyParameters();
            currency.BaseCurrency.ScaleFactor = 2;
            var tp = ds.ReadTaxParameter();
            var totaler = new BaseTotaler(null, null, currency, tp);
            var bt = new BaseTotals();
            totaler.CalculateAllTransactionTotals(bt, check, 0);
            return bt;
        }

        /// <summary>Runs the automatic discount engine on the check with the configured discount; returns what it awards.</summary>
        public static DEResults Discounts(DataStoreClient ds, GuestCheck check)
        {
            var input = new DEProcessorInput { CheckDetail = check.Detail, DS = ds, Check = check, LangId = 1, DecimalPlaces = 2, ActiveMainLevel = 1, ActiveSubLevel = 1,
                RvcParm = new DbRevenueCenterParameter(), RvcConfig = new DbRvcConfiguration { RevCtrID = new DbKey.RevCtrID(1), RvcGroupMask = "1" }, AutoDiscounts = new List<DbDiscount> { ds.ReadDiscountByNum(10) },
                DEProcCultureInfo = CultureInfo.InvariantCulture };
            var processor = new DEProcessor(input);
            processor.Run();
            return processor.Results;
        }

        /// <summary>The check formatted for the journal printer (PrintGuestCheck).</summary>
        public static PrintJob Print(DataStoreClient ds, GuestCheck check)
        {
            var currency = new DbCurrencyParameters();
            currency.BaseCurrency.ScaleFactor = 2;
            var defs = new PrintDefinitions { DS = ds, Check = check, Employee = ds.ReadEmployeeByNum(101), RvcParm = new DbRevenueCenterParameter(),
                RvcConfig = new DbRvcConfiguration { RevCtrID = new DbKey.RevCtrID(1), RvcGroupMask = "1" }, RvcDesc = new DbRevenueCenterDescriptor(),
                TaxParameters = ds.ReadTaxParameter(), PropertyParameter = new DbPropertyParameter(), CurrencyParameters = currency,
                Workstation = new DbWorkstation(), LangId = 1, BaseCurrencyDp = 2, NumberFormatting = CultureInfo.InvariantCulture.NumberFormat, TimeUtc = DateTime.UtcNow };
            check.TransState.Set(defs.RvcParm);
            var print = new PrintGuestCheck(new GuestCheckPrintParameters(null, null, 0, null, null) { FormatForJournal = true }, defs);
            PrintJob job;
            print.CreateJournalPrintJob(out job);
            return job;
        }

        /// <summary>The journal entry of the check image (JournalFormatter), taken where it would be posted.</summary>
        public static string Journal(GuestCheck check, PrintJob job)
        {
            string text = null;
            var journal = new JournalFormatter(check.TransState);
            journal.Intercept += (entry, e) => text = (string)entry;
            journal.LogCheckImageJournal(JournalType.GuestCheckImage, check, job);
            return text;
        }

        /// <summary>Writes the check and posts its sale (PostTotals) through a PostingInterface on the workstation's local posting engine.</summary>
        public static PosCoreResult Post(DataStoreClient ds, GuestCheck check, out PostingInterface posting)
        {
            posting = new PostingInterface();
            posting.Init(null, ds.DbSettings, ds, 1, 1);
            check.TransState.PostingInterface = posting;
            check.TransState.RefreshDefinitions(ds, new DbKey.WorkstationID(1), new DbKey.RevCtrID());
            check.TransState.Set(new DbRevenueCenterParameter());
            // The workstation's own definition (no WORKSTATION row in this configuration): set as RefreshDefinitions would.
            typeof(TransactionState).GetProperty("UwsDef").SetValue(check.TransState, new DbWorkstation { WorkstationID = new DbKey.WorkstationID(1) });
            check.TransState.EmployeeSession.Employee = ds.ReadEmployeeByNum(101);
            check.Guid = Guid.NewGuid().ToString();
            check.CheckNumber = 1;
            return PostTotals.PostSaleWriteCheck(null, ds, check.TransState, check, (JournalFormatter)null);
        }

        public static string Lines(PrintJob job)
        {
            var lines = new List<string>();
            for (int i = 0; job != null && i < job.PrintData.Count; i++)
            {
                if (job.PrintData[i] is PrintJobDataLine line) lines.Add(line.ToString());
            }
            return string.Join("\n", lines);
        }

        public static string Show(DEResults results)
        {
            return results.Discount.Count + " discount(s)" + string.Concat(results.Discount.Select(d => $"\n  discount {d.DiscountDef?.ObjectNumber}: {d.DiscountTotal} on {d.MenuItems?.Count} item(s)"));
        }

        public static string Show(BaseTotals bt)
        {
            return $"sales {bt.SalesTotal} service charge {bt.ServiceChargeTotal} taxable {bt.TaxableSales[0]} tax {bt.TaxTotal} discount {bt.DiscountTotal}";
        }

        internal static DbMenuItemDetail Item(DataStoreClient ds, int number, string name, decimal price)
        {
            return new DbMenuItemDetail { Name = new DbStringEntry(name), MiObjNum = number, SalesCount = 1, Total = price, SlsItmzrIndex = 1, SubMenuLvlIndex = 1, TaxEnabled = Rate1() };
        }

        private static TaxRates Rate1()
        {
            var rates = new TaxRates();
            rates.SetBit(1);
            return rates;
        }
    }
}
