// Stand-in for the ELMETOR_RES POS: its checks, menu, discounts/service charges, tender media and employees in memory,
// seeded from a small JSON file; the web-service operations the plug-in calls work on them and compute the totals.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Plugins.ResPosApi;

namespace PosResPos
{
    public class Employee { public int obj_num; public string first_name, last_name; }
    public class MenuItem { public int obj_num; public string name; public decimal price; }
    /// <summary>A discount ('D') or service charge ('S') definition: a fixed amount, or a percentage when amt is 0.</summary>
    public class Dsvc { public int obj_num; public string name, type; public decimal amt, percentage; }
    public class Tender { public int obj_num; public string name; }

    /// <summary>One check detail: M menu item (condiments carry their parent's position), D discount, S service charge, T tender.</summary>
    public class Line { public string type; public int obj_num; public string name; public decimal amount; public int parent = -1; }

    public class Check
    {
        public int seq, num, employee, table;
        public string id = "";
        public DateTime open_time = DateTime.Now;
        public bool closed, open_on_terminal;
        public List<Line> lines = new List<Line>();
    }

    public class PosState
    {
        public decimal tax_rate;
        public List<Employee> employees = new List<Employee>();
        public List<MenuItem> menu = new List<MenuItem>();
        public List<Dsvc> dsvc = new List<Dsvc>();
        public List<Tender> tenders = new List<Tender>();
        [JsonProperty("checks")] public List<Check> Checks = new List<Check>();

        readonly object sync = new object();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static PosState Load(string path) => JsonConvert.DeserializeObject<PosState>(File.ReadAllText(path));

        public object[] Call(string op, object[] a)
        {
            lock (sync)
            {
                switch (op)
                {
                    case "GetOpenChecks":
                        return new object[] { Checks.Where(c => !c.closed && ((int)a[0] == 0 || c.employee == (int)a[0])).Select(Summary).ToArray() };
                    case "GetCheckSummaryWithSeats":
                        return new object[] { a[2], SummaryWithSeats(Find((int)a[0], 0)) };
                    case "AddToExistingCheck":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            var c = Find(gc.CheckSeq, gc.CheckNum);
                            if (c.closed) throw new InvalidOperationException($"Check {c.num} is closed");
                            if (c.open_on_terminal) throw new InvalidOperationException($"Call open on system: check {c.num}");
                            EmployeeOf(gc.CheckEmployeeObjectNum);
                            Post(c, (ResPosAPI_MenuItem[])a[1], (ResPosAPI_SvcCharge)a[3], (ResPosAPI_Discount)a[4]);
                            if (!string.IsNullOrEmpty(gc.CheckID)) c.id = gc.CheckID;
                            return new object[] { GuestCheck(c), a[1], a[2], a[3], a[4], a[5], Totals(c) };
                        }
                    case "PostTransaction":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            EmployeeOf(gc.CheckEmployeeObjectNum);
                            var c = new Check
                            {
                                seq = Checks.Select(x => x.seq).DefaultIfEmpty(0).Max() + 1,
                                num = Checks.Select(x => x.num).DefaultIfEmpty(0).Max() + 1,
                                employee = gc.CheckEmployeeObjectNum, table = gc.CheckTableObjectNum, id = gc.CheckID ?? ""
                            };
                            Post(c, (ResPosAPI_MenuItem[])a[1], (ResPosAPI_SvcCharge)a[3], (ResPosAPI_Discount)a[4]);
                            Checks.Add(c);
                            return new object[] { GuestCheck(c), a[1], a[2], a[3], a[4], a[5], Totals(c) };
                        }
                    case "AddPaymentBySeat":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            var c = Find(gc.CheckSeq, gc.CheckNum);
                            if (c.closed) throw new InvalidOperationException($"Check {c.num} is closed");
                            if (c.open_on_terminal) throw new InvalidOperationException($"Call open on system: check {c.num}");
                            foreach (var seat in (ResPosAPI_SeatPayment[])a[1] ?? new ResPosAPI_SeatPayment[0])
                                foreach (var t in seat.pSeatPayments ?? new ResPosAPI_TmedDetailItemEx[0])
                                {
                                    var tender = tenders.FirstOrDefault(x => x.obj_num == t.TmedObjectNum)
                                        ?? throw new InvalidOperationException($"Tender media {t.TmedObjectNum} not found");
                                    // A partial payment names its amount; otherwise the e-payment's base amount is paid.
                                    decimal amount = Amount(t.TmedPartialPayment) != 0 ? Amount(t.TmedPartialPayment) : Amount(t.TmedEPayment?.BaseAmount);
                                    c.lines.Add(new Line { type = "T", obj_num = tender.obj_num, name = tender.name, amount = amount });
                                }
                            var totals = Totals(c);
                            if (Amount(totals.TotalsTotalDue) <= 0) c.closed = true;
                            var seats = new[] { new ResPosAPI_SeatSummary { SeatNum = 0, SeatTotals = totals, SeatTotalPayment = Paid(c).ToString("0.00", Inv) } };
                            return new object[] { GuestCheck(c), a[1], a[2], seats, new ResPosAPI_SeatTmedVoucher[0] };
                        }
                }
                throw new InvalidOperationException($"Operation {op} is not served by this POS stand-in");
            }
        }

        Check Find(int seq, int num) =>
            Checks.LastOrDefault(c => seq != 0 ? c.seq == seq : c.num == num)
            ?? throw new InvalidOperationException($"Check {(seq != 0 ? "seq " + seq : "number " + num)} not found");

        Employee EmployeeOf(int objNum) =>
            employees.FirstOrDefault(e => e.obj_num == objNum) ?? throw new InvalidOperationException($"Employee {objNum} not found");

        static decimal Amount(string s) =>
            string.IsNullOrWhiteSpace(s) ? 0m : decimal.Parse(s.Trim().TrimEnd('%'), NumberStyles.Number, Inv);

        // A percent string ("-10.0%") takes that share of the base; anything else is an amount.
        static decimal AmountOrPercent(string s, decimal baseAmount) =>
            s != null && s.Trim().EndsWith("%") ? Math.Round(baseAmount * Amount(s) / 100m, 2) : Amount(s);

        void Post(Check c, ResPosAPI_MenuItem[] items, ResPosAPI_SvcCharge svc, ResPosAPI_Discount discount)
        {
            foreach (var mi in items ?? new ResPosAPI_MenuItem[0])
            {
                int parent = c.lines.Count;
                AddMenuItem(c, mi.MenuItem, -1);
                foreach (var condiment in mi.Condiments ?? new ResPosAPI_MenuItemDefinition[0])
                    AddMenuItem(c, condiment, parent);
            }
            if (svc != null && svc.SvcChgObjectNum != 0)
            {
                var d = Definition(svc.SvcChgObjectNum, "S");
                decimal amount = Amount(svc.SvcChgAmountOrPercent);
                if (amount == 0) amount = d.amt != 0 ? d.amt : Math.Round(SubTotal(c) * d.percentage / 100m, 2);
                c.lines.Add(new Line { type = "S", obj_num = d.obj_num, name = d.name, amount = amount });
            }
            if (discount != null && discount.DiscObjectNum != 0)
                AddDiscount(c, discount, SubTotal(c), -1);
        }

        void AddMenuItem(Check c, ResPosAPI_MenuItemDefinition def, int parent)
        {
            if (def == null) return;
            var item = menu.FirstOrDefault(m => m.obj_num == def.MiObjectNum)
                ?? throw new InvalidOperationException($"Menu item {def.MiObjectNum} not found");
            decimal price = Amount(def.MiOverridePrice);
            int index = c.lines.Count;
            c.lines.Add(new Line { type = "M", obj_num = item.obj_num, name = item.name, amount = price != 0 ? price : item.price, parent = parent });
            if (def.ItemDiscount != null && def.ItemDiscount.DiscObjectNum != 0)
                AddDiscount(c, def.ItemDiscount, c.lines[index].amount, index);
        }

        void AddDiscount(Check c, ResPosAPI_Discount discount, decimal baseAmount, int parent)
        {
            var d = Definition(discount.DiscObjectNum, "D");
            decimal amount = AmountOrPercent(discount.DiscAmountOrPercent, baseAmount);
            if (amount == 0) amount = d.amt != 0 ? -d.amt : -Math.Round(baseAmount * d.percentage / 100m, 2);
            c.lines.Add(new Line { type = "D", obj_num = d.obj_num, name = d.name, amount = amount, parent = parent });
        }

        Dsvc Definition(int objNum, string type) =>
            dsvc.FirstOrDefault(x => x.obj_num == objNum && x.type == type)
            ?? throw new InvalidOperationException($"{(type == "S" ? "Service charge" : "Discount")} {objNum} not found");

        static decimal SubTotal(Check c) => c.lines.Where(l => l.type == "M" || l.type == "D").Sum(l => l.amount);
        static decimal Service(Check c) => c.lines.Where(l => l.type == "S").Sum(l => l.amount);
        static decimal Paid(Check c) => c.lines.Where(l => l.type == "T").Sum(l => l.amount);
        decimal Tax(Check c) => Math.Round(SubTotal(c) * tax_rate, 2, MidpointRounding.AwayFromZero);
        decimal Due(Check c) => SubTotal(c) + Service(c) + Tax(c) - Paid(c);

        ResPosAPI_TotalsResponse Totals(Check c) => new ResPosAPI_TotalsResponse
        {
            TotalsSubTotal = SubTotal(c).ToString("0.00", Inv),
            TotalsTaxTotals = Tax(c).ToString("0.00", Inv),
            TotalsOtherTotals = Service(c).ToString("0.00", Inv),
            TotalsAutoSvcChgTotals = "0.00",
            TotalsTotalDue = Due(c).ToString("0.00", Inv)
        };

        ResPosAPI_CheckSummary Summary(Check c) => new ResPosAPI_CheckSummary
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckEmployeeObjectNum = c.employee, CheckTableObjectNum = c.table,
            CheckTableGroup = 1, CheckID = c.id, CheckTotalDue = Due(c).ToString("0.00", Inv), CheckOpenTime = c.open_time,
            CheckLastServiceTime = c.open_time, CheckAutoFireTime = c.open_time
        };

        ResPosAPI_CheckSummaryWithSeats SummaryWithSeats(Check c) => new ResPosAPI_CheckSummaryWithSeats
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckEmployeeObjectNum = c.employee, CheckTableObjectNum = c.table,
            CheckTableGroup = 1, CheckID = c.id, CheckTotalDue = Due(c).ToString("0.00", Inv), CheckTotalPayment = Paid(c).ToString("0.00", Inv),
            CheckOpenTime = c.open_time, CheckLastServiceTime = c.open_time, CheckAutoFireTime = c.open_time, CheckIsClosed = (short)(c.closed ? 1 : 0),
            Seats = new[] { new ResPosAPI_SeatSummary { SeatNum = 0, SeatTotals = Totals(c), SeatTotalPayment = Paid(c).ToString("0.00", Inv) } }
        };

        static ResPosAPI_GuestCheck GuestCheck(Check c) => new ResPosAPI_GuestCheck
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckID = c.id, CheckEmployeeObjectNum = c.employee,
            CheckTableObjectNum = c.table, CheckGuestCount = 1, pCheckInfoLines = new string[0], pPrintJobIds = new int[0]
        };
    }
}
