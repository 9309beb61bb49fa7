// The host's side of a guest check: two items and a service charge rung on a check of workstation 1, totaled through PosCore's BaseTotaler,
// printed with the host's printer definitions (IPrintInfo) and posted through the gateway to the check and posting service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Elmetor.LES.EGateway;
using Elmetor.Printing;
using Elmetor.TotalsPosting;
using Elmetor.PosCore.DiscountEngine;
using Elmetor.PosCore.Posting;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility;
using DeviceType = Elmetor.PosCore.Extensibility.Ops.DeviceType;
using Elmetor.PosCore.Text;

namespace PosCoreHost
{
    public static class Check
    {
        /// <summary>A check with two items (12.50, 4.25) and the configured service charge on the items rung, all taxed by rate 1.</summary>
        public static GuestCheck Ring(DataStoreClient ds)
        {
            var check = new GuestCheck();
            check.Detail.AddParentItem(Item(ds, 1001, "Burger", 12.50m));
            check.Detail.AddParentItem(Item(ds, 1002, "Soda", 4.25m));
            DbServiceCharge svc = ds.ReadServiceChargeByNum(20);
            var sc = new DbServiceChargeDetail { Name = new DbStringEntry("Service " + svc.Percentage * 100 + "%"), SalesCount = 1, Total = Math.Round(check.Detail.GetMenuItemList().Sum(m => m.Total) * svc.Percentage, 2), Taxes = Rate1() };
            check.Detail.AddParentItem(sc);
            return check;
        }

        /// <summary>Totals the check (its current totals) with the configuration's tax parameters and a two-place base currency.</summary>
        public static BaseTotals Total(DataStoreClient ds, GuestCheck check)
        {
            var currency = new DbCurrencyParameters();
            currency.BaseCurrency.ScaleFactor = 2;
            var tp = ds.ReadTaxParameter();
            var totaler = new BaseTotaler(null, null, currency, tp);
            totaler.CalculateAllTransactionTotals(check.CurrentBaseTotals, check, 0);
            return check.CurrentBaseTotals;
        }

        /// <summary>Runs the automatic discount engine on the check with the given discount (default: the configured one); returns what it awards.</summary>
        public static DEResults Discounts(DataStoreClient ds, GuestCheck check, DbDiscount discount = null)
        {
            var input = new DEProcessorInput { CheckDetail = check.Detail, DS = ds, Check = check, LangId = 1, DecimalPlaces = 2, ActiveMainLevel = 1, ActiveSubLevel = 1,
                RvcParm = new DbRevenueCenterParameter(), RvcConfig = new DbRvcConfiguration { RevCtrID = new DbKey.RevCtrID(1), RvcGroupMask = "1" }, AutoDiscounts = new List<DbDiscount> { discount ?? ds.ReadDiscountByNum(10) },
                DEProcCultureInfo = CultureInfo.InvariantCulture };
            var processor = new DEProcessor(input);
            processor.Run();
            return processor.Results;
        }

        /// <summary>The workstation's definitions on the check's transaction state, read as the host reads them when it starts (no
        /// revenue center open yet), and the employee signed in.</summary>
        public static TransactionState Open(DataStoreClient ds, GuestCheck check)
        {
            TransactionState state = check.TransState;
            state.RefreshDefinitions(ds, new DbKey.WorkstationID(1), new DbKey.RevCtrID());
            state.Set(new DbRevenueCenterParameter());
            state.EmployeeSession.Employee = check.CheckEmployee = ds.ReadEmployeeByNum(101);
            return state;
        }

        /// <summary>The guest check formatted for the workstation's guest check printer, not sent (GuestCheckPrinting's format-only print).</summary>
        public static PrintJob Print(DataStoreClient ds, GuestCheck check)
        {
            var parameters = new GuestCheckPrintParameters(new WorkstationPrintInfo(ds, check), null, 0, null, null) { FormatOnly = true };
            GuestCheckPrinting.ForcePrint(parameters);
            return parameters.FormattedJob;
        }

        /// <summary>The journal entry of the check image (JournalFormatter), from the same printer definitions.</summary>
        public static string Journal(DataStoreClient ds, GuestCheck check)
        {
            string text = null;
            var parameters = new GuestCheckPrintParameters(new WorkstationPrintInfo(ds, check), null, 0, null, null);
            var journal = new JournalFormatter(check.TransState);
            journal.Intercept += (entry, e) => text = (string)entry;
            GuestCheckPrinting.SendCheckImageToJournal(parameters, journal);
            return text;
        }

        /// <summary>The check and posting service behind the gateway (the platform stand-in, run in this process).</summary>
        public static EGatewayServer PostingService { get; private set; }

        /// <summary>
        /// Writes the check and posts its sale (PostTotals). The PostingInterface writes to the workstation's local posting engine,
        /// which keeps the request for the check and posting service; the lazy playback job sends it there through the gateway client
        /// of the configured posting service.
        /// </summary>
        public static PosCoreResult Post(DataStoreClient ds, GuestCheck check)
        {
            TransactionState state = Open(ds, check);
            long serviceId;
            string url = ds.GetPostingServiceUrl(out serviceId, state.UwsDef.ServiceHostID);
            if (PostingService == null) PostingService = new EGatewayServer(url);
            var posting = new PostingInterface();
            posting.Init(EGatewayClientAccessor.GetClient(url, serviceId), ds.DbSettings, ds, (int)state.WorkstationId, (int)serviceId);
            state.PostingInterface = posting;
            // The gateway environment's playback interval (seconds), read when the job is made.
            EGatewayEnvironment.Instance.SetConfigValue("WSLazyPlaybackInterval", "1");
            LazyPlaybackJob.StartJob(posting, null);
            check.Guid = Guid.NewGuid().ToString();
            check.CheckNumber = 1;
            return PostTotals.PostSaleWriteCheck(null, ds, state, check, (JournalFormatter)null);
        }

        /// <summary>The check as the posting service holds it, once delivered (null when it is not there within 10 s).</summary>
        public static CGwCheckSummary Posted(GuestCheck check)
        {
            for (int i = 0; i < 100; i++)
            {
                CGwGetCheckSummaryRsp rsp;
                PostingService.Posting.HandleGetP2PCheckSummary(new CGwGetCheckSummaryReq(), out rsp);
                CGwCheckSummary held = rsp.mSummaries.FirstOrDefault(c => string.Equals(c.mGuid.ToString(), check.Guid, StringComparison.OrdinalIgnoreCase));
                if (held != null) return held;
                Thread.Sleep(100);
            }
            return null;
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

    /// <summary>The host's printer definitions for a check (IPrintInfo): the workstation's definitions on the check's transaction state and
    /// the open revenue center's; no dialogs, extension events or foreign currency.</summary>
    internal class WorkstationPrintInfo : IPrintInfo
    {
        private readonly DataStoreClient mDs;
        private readonly TransactionState mState;

        public WorkstationPrintInfo(DataStoreClient ds, GuestCheck check)
        {
            mDs = ds;
            GuestChk = check;
            mState = Check.Open(ds, check);
            CurrencyParm.BaseCurrency.ScaleFactor = 2;
        }

        public void InitPrinterDefinitions(PrintDefinitions defs, int langId)
        {
            defs.DS = mDs;
            defs.Check = GuestChk;
            defs.Employee = EmplSession.Employee;
            defs.Workstation = UwsDef;
            defs.RvcParm = RvcParm;
            defs.RvcConfig = RvcConfig;
            defs.RvcDesc = RvcDesc;
            defs.TaxParameters = TaxParm;
            defs.PropertyParameter = PropertyParm;
            defs.CurrencyParameters = CurrencyParm;
            defs.BaseCurrencyDp = BaseCurrencyDp;
            defs.AltCheckNumber = GuestChk.CheckNumber;
            defs.LangId = langId;
            defs.NumberFormatting = CultureInfo.InvariantCulture.NumberFormat;
            defs.TimeUtc = DateTime.UtcNow;
        }

        public GuestCheck GuestChk { get; }
        public EmployeeSession EmplSession => mState.EmployeeSession;
        public DbWorkstation UwsDef => mState.UwsDef;
        public DbTaxParameters TaxParm => mState.TaxParm;
        public DbPropertyParameter PropertyParm => mState.PropertyParm;
        public DbPropertyDescriptor PropertyDesc => mState.PropertyDesc;
        public DbLanguages Languages => mState.Languages;
        public DbRevenueCenterParameter RvcParm => mState.RvcParm;
        public DbCurrencyParameters CurrencyParm { get; } = new DbCurrencyParameters();
        public DbRvcConfiguration RvcConfig { get; } = new DbRvcConfiguration { RevCtrID = new DbKey.RevCtrID(1), RvcGroupMask = "1" };
        public DbRevenueCenterDescriptor RvcDesc { get; } = new DbRevenueCenterDescriptor();
        public int BaseCurrencyDp => 2;
        public int GuestCheckAndCustomerDisplayLangId => 1;
        public int PopupGuestCheckAndCustomerDisplayLangId => 0;
        public int CurrentLangId => 1;
        public TranslatedText Text => null;
        public CurrentServingPeriod CurrentServingPeriod => null;
        public KdsDomState KdsDomState => null;
        public VoucherOutput VoucherOutputData { get; set; }
        public long ActiveKitchenThemeID => 0;

        public void AddPrinterExtensibilityData(List<SortedDetailBase> sortedDetailList, DeviceType deviceType, int langId) { }
        public decimal ConvertCurrency(decimal amount, bool baseToForeign) => amount;
        public bool Print2Vouchers() => false;
        public void ShowException(string s, Exception ex) { }
        public void ShowError(ITranslatableString message) { }
        public void ShowError(Enum e) { }
        public void ShowMessageWithTimer(string message, string printJobGuid) { }
        public void DisplayFeedbackDialog(ITranslatableString message, bool cancelAllowed, bool backupAllowed, bool isContinueMessage, out EPrintUserFeedback feedback) { feedback = EPrintUserFeedback.Cancel; }
        public object CustomFormatting(List<SortedDetailBase> sortedDetail, DeviceType deviceType, string name) => null;
        public string CurrencyToString(decimal data, NumberFormatInfo numberFormatInfo) => data.ToString("N2", numberFormatInfo);
        public bool RaiseEvent(EventMonitorArgs args) => false;
        public bool RaiseSimEvent(EventMonitorArgs args) => false;
        public int CashDrawerNumber() => 0;
        public int GetLanguagesLocaleId(int langId) => CultureInfo.InvariantCulture.LCID;
    }
}
