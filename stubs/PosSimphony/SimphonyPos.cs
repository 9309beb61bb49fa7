// Stand-in for the Simphony POS: its checks, menu, employees and tenders in memory (seeded from seed.json), and the check rules the EGateway calls act on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace PosSimphony
{
    public class Employee { public int EmployeeID; public int ObjectNumber; public string FirstName; public string LastName; }
    public class Table { public int ObjectNumber; public string Name; }
    public class MenuItem { public int ObjectNumber; public string Name; public decimal Price; }
    public class Charge { public int ObjectNumber; public string Name; public decimal Amount; public decimal Percentage; }
    public class Tender { public int ObjectNumber; public string Name; }
    public class RevenueCenter { public int RevenueCenterID; public int ObjectNumber; }
    public class SeedItem { public int MenuItem; public int Quantity = 1; }

    public class SeedCheck
    {
        public int CheckNum; public int EmployeeID; public int TableObjectNum; public int GuestCount = 1; public int OpenMinutesAgo;
        public bool Locked; public string CheckID; public List<SeedItem> Items = new List<SeedItem>();
    }

    /// <summary>One detail line of a check: menu item, discount, service charge or tender.</summary>
    public class Line
    {
        public string Type;            // DtlMiType, DtlDscType, DtlSvcType, DtlTmedType
        public int DetailLink, ParentDetailLink, ObjectNumber, SalesCount;
        public string Name;
        public decimal Total, Tip;
    }

    public class Check
    {
        public int CheckNum, CheckSeq, EmployeeObjectNum, TableObjectNum, OrderType, GuestCount;
        public string CheckID;
        public DateTime OpenTime;
        public DateTime? CloseTime;
        public bool Locked;
        public List<Line> Lines = new List<Line>();

        public bool Closed => CloseTime.HasValue;
        public decimal SubTotal => Lines.Where(l => l.Type == "DtlMiType" || l.Type == "DtlDscType").Sum(l => l.Total);
        public decimal Other => Lines.Where(l => l.Type == "DtlSvcType").Sum(l => l.Total);
        public decimal Paid => Lines.Where(l => l.Type == "DtlTmedType").Sum(l => l.Total - l.Tip);
    }

    /// <summary>A refused transaction: the EGateway error code and message sent back in OperationalResult.</summary>
    public class PosError : Exception
    {
        public readonly string Code;
        public PosError(string code, string message) : base(message) { Code = code; }
    }

    public class SimphonyPos
    {
        public string Version;
        public decimal TaxRate;
        public List<RevenueCenter> RevenueCenters = new List<RevenueCenter>();
        public List<Employee> Employees = new List<Employee>();
        public List<Table> Tables = new List<Table>();
        public List<MenuItem> MenuItems = new List<MenuItem>();
        public List<Charge> ServiceCharges = new List<Charge>();
        public List<Charge> Discounts = new List<Charge>();
        public List<Tender> TenderMedia = new List<Tender>();
        [JsonProperty("Checks")] public List<SeedCheck> SeedChecks = new List<SeedCheck>();

        [JsonIgnore] public readonly List<Check> Checks = new List<Check>();
        [JsonIgnore] public readonly object Sync = new object();

        public static SimphonyPos Load(string seedFile)
        {
            var pos = JsonConvert.DeserializeObject<SimphonyPos>(File.ReadAllText(seedFile));
            foreach (var s in pos.SeedChecks)
            {
                var emp = pos.Employees.First(e => e.EmployeeID == s.EmployeeID);
                var check = new Check
                {
                    CheckNum = s.CheckNum, CheckSeq = s.CheckNum, EmployeeObjectNum = emp.ObjectNumber, TableObjectNum = s.TableObjectNum,
                    OrderType = 1, GuestCount = s.GuestCount, CheckID = s.CheckID, Locked = s.Locked,
                    OpenTime = Now().AddMinutes(-s.OpenMinutesAgo)
                };
                foreach (var i in s.Items)
                {
                    var mi = pos.MenuItems.First(m => m.ObjectNumber == i.MenuItem);
                    pos.AddLine(check, "DtlMiType", mi.ObjectNumber, mi.Name, i.Quantity, mi.Price * i.Quantity, 0);
                }
                pos.Checks.Add(check);
            }
            return pos;
        }

        /// <summary>The time to whole seconds, as the POS keeps it.</summary>
        static DateTime Now() { var now = DateTime.Now; return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)); }

        public static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);

        public static decimal ParseMoney(string s) =>
            string.IsNullOrWhiteSpace(s) ? 0m : decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);

        public decimal Tax(Check c) => Math.Round(c.SubTotal * TaxRate, 2, MidpointRounding.AwayFromZero);
        public decimal Due(Check c) => c.SubTotal + c.Other + Tax(c) - c.Paid;

        public Check Find(int checkNum) => Checks.FirstOrDefault(c => c.CheckNum == checkNum);

        public Employee EmployeeByObjectNum(int objNum) => Employees.FirstOrDefault(e => e.ObjectNumber == objNum);

        Line AddLine(Check c, string type, int obj, string name, int count, decimal total, int parent, decimal tip = 0)
        {
            var line = new Line
            {
                Type = type, DetailLink = c.Lines.Count + 1, ParentDetailLink = parent, ObjectNumber = obj, Name = name,
                SalesCount = count, Total = total, Tip = tip
            };
            c.Lines.Add(line);
            return line;
        }

        /// <summary>A new check for a known employee (PostTransactionEx).</summary>
        public Check Open(int employeeObjectNum, int orderType, int tableObjectNum, int guestCount, string checkId)
        {
            if (EmployeeByObjectNum(employeeObjectNum) == null)
                throw new PosError("EmployeeNotFound", $"Employee {employeeObjectNum} not found");
            int num = Checks.Count == 0 ? 1 : Checks.Max(c => c.CheckNum) + 1;
            var check = new Check
            {
                CheckNum = num, CheckSeq = num, EmployeeObjectNum = employeeObjectNum, OrderType = orderType,
                TableObjectNum = tableObjectNum, GuestCount = guestCount, CheckID = checkId,
                OpenTime = Now()
            };
            Checks.Add(check);
            return check;
        }

        /// <summary>The check a transaction adds to: it must exist, be open and not be held by another workstation.</summary>
        public Check Pickup(int checkNum, int checkSeq)
        {
            var check = Checks.FirstOrDefault(c => c.CheckNum == checkNum && (checkSeq == 0 || c.CheckSeq == checkSeq));
            if (check == null)
                throw new PosError("CheckNotFound", $"Check {checkNum} not found");
            if (check.Closed)
                throw new PosError("ErrorPickupCheck", $"Unable to pickup check {checkNum}: check is closed");
            if (check.Locked)
                throw new PosError("ErrorPickupCheck", $"Unable to pickup check {checkNum}: check is open on another workstation");
            return check;
        }

        /// <summary>
        /// Applies one transaction's parts to the check, all or nothing: menu items (with condiments), a service charge,
        /// a subtotal discount and a tender. A tender without an amount is a service total (no payment line). A check
        /// whose balance reaches zero or less after a payment is closed.
        /// </summary>
        public void Apply(Check check, string checkId, XElement menuItems, XElement svc, XElement disc, XElement tmed)
        {
            var work = new List<Action>();
            foreach (var mi in Children(menuItems))
            {
                var def = Child(mi, "MenuItem");
                if (def == null || Int(def, "MiObjectNum") == 0)
                    throw new PosError("InvalidArguments", "Menu item entry without a menu item");
                var item = MenuItemByObj(Int(def, "MiObjectNum"));
                int qty = MiQuantity(Str(def, "MiReference"));
                string over = Str(def, "MiOverridePrice");
                decimal total = string.IsNullOrEmpty(over) ? item.Price * qty : ParseMoney(over);
                var condiments = Children(Child(mi, "Condiments")).Select(cd =>
                {
                    var cItem = MenuItemByObj(Int(cd, "MiObjectNum"));
                    string cOver = Str(cd, "MiOverridePrice");
                    return Tuple.Create(cItem, string.IsNullOrEmpty(cOver) ? cItem.Price : ParseMoney(cOver));
                }).ToList();
                var itemDisc = Child(def, "ItemDiscount");
                Charge iDisc = itemDisc != null && Int(itemDisc, "DiscObjectNum") != 0 ? ChargeByObj(Discounts, Int(itemDisc, "DiscObjectNum"), "DiscountNotFound") : null;
                work.Add(() =>
                {
                    var parent = AddLine(check, "DtlMiType", item.ObjectNumber, item.Name, qty, total, 0);
                    foreach (var c in condiments)
                        AddLine(check, "DtlMiType", c.Item1.ObjectNumber, c.Item1.Name, Math.Sign(qty), c.Item2 * Math.Sign(qty), parent.DetailLink);
                    if (iDisc != null)
                        AddLine(check, "DtlDscType", iDisc.ObjectNumber, iDisc.Name, 1, -ChargeValue(iDisc, Str(itemDisc, "DiscAmountOrPercent"), total), parent.DetailLink);
                });
            }
            if (svc != null && Int(svc, "SvcChgObjectNum") != 0)
            {
                var sc = ChargeByObj(ServiceCharges, Int(svc, "SvcChgObjectNum"), "InvalidArguments");
                work.Add(() =>
                {
                    decimal v = ChargeValue(sc, Str(svc, "SvcChgAmountOrPercent"), check.SubTotal);
                    AddLine(check, "DtlSvcType", sc.ObjectNumber, sc.Name, Math.Sign(v) == 0 ? 1 : Math.Sign(v), v, 0);
                });
            }
            if (disc != null && Int(disc, "DiscObjectNum") != 0)
            {
                var d = ChargeByObj(Discounts, Int(disc, "DiscObjectNum"), "DiscountNotFound");
                work.Add(() =>
                {
                    decimal v = ChargeValue(d, Str(disc, "DiscAmountOrPercent"), check.SubTotal);
                    AddLine(check, "DtlDscType", d.ObjectNumber, d.Name, Math.Sign(v) == 0 ? 1 : Math.Sign(v), -v, 0);
                });
            }
            if (tmed != null && Int(tmed, "TmedObjectNum") != 0)
            {
                var t = TenderMedia.FirstOrDefault(x => x.ObjectNumber == Int(tmed, "TmedObjectNum"))
                        ?? throw new PosError("TenderTypeNotFound", $"Tender media {Int(tmed, "TmedObjectNum")} not found");
                string partial = Str(tmed, "TmedPartialPayment");
                if (!string.IsNullOrWhiteSpace(partial))
                {
                    decimal amount = ParseMoney(partial);
                    decimal tip = ParseMoney(Str(Child(tmed, "TmedEPayment"), "TipAmount"));
                    work.Add(() =>
                    {
                        AddLine(check, "DtlTmedType", t.ObjectNumber, t.Name, 1, amount + tip, 0, tip);
                        if (Due(check) <= 0)
                            check.CloseTime = DateTime.Now.AddSeconds(1);
                    });
                }
            }
            if (checkId != null)
                check.CheckID = checkId;
            foreach (var w in work)
                w();
        }

        MenuItem MenuItemByObj(int obj) =>
            MenuItems.FirstOrDefault(m => m.ObjectNumber == obj) ?? throw new PosError("MenuItemOutOfOrder", $"Menu item {obj} not found");

        static Charge ChargeByObj(List<Charge> list, int obj, string code) =>
            list.FirstOrDefault(c => c.ObjectNumber == obj) ?? throw new PosError(code, $"Definition {obj} not found");

        /// <summary>A percentage definition takes the sent value as a percent of the base; any other takes it as the amount.</summary>
        static decimal ChargeValue(Charge def, string amountOrPercent, decimal basis)
        {
            decimal v = ParseMoney(amountOrPercent);
            if (def.Percentage != 0)
                return Math.Round(basis * v / 100m, 2, MidpointRounding.AwayFromZero);
            return v != 0 ? v : def.Amount;
        }

        static int MiQuantity(string reference)
        {
            if (string.IsNullOrWhiteSpace(reference))
                return 1;
            var q = XElement.Parse(reference).Element("MiQuantity");
            return q == null ? 1 : (int)decimal.Parse(q.Value, CultureInfo.InvariantCulture);
        }

        // ---- XML helpers (namespace-blind, as elements of one service namespace) ----
        public static XElement Child(XElement e, string name) => e?.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        public static IEnumerable<XElement> Children(XElement e) => e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(x => !x.HasAttributes || x.Attributes().All(a => a.Name.LocalName != "nil"));
        public static string Str(XElement e, string name) => Child(e, name)?.Value;
        public static int Int(XElement e, string name) => int.TryParse(Str(e, name), out int v) ? v : 0;

        // ---- Configuration answers: XML strings whose records carry the data store's names ----
        static XElement Named(string name) => new XElement("Name", new XElement("StringText", name));

        public string ConfigXml(int type)
        {
            switch (type)
            {
                case 1: return new XElement("ArrayOfDbMenuItemDefinition", MenuItems.Select((m, i) => new XElement("DbMenuItemDefinition",
                        new XElement("MenuItemDefID", 7000 + i), new XElement("MenuItemMasterID", 5000 + i), Named(m.Name)))).ToString();
                case 2: return new XElement("ArrayOfDbMenuItemPrice", MenuItems.Select((m, i) => new XElement("DbMenuItemPrice",
                        new XElement("MenuItemDefID", 7000 + i), new XElement("Price", Money(m.Price))))).ToString();
                case 13: return new XElement("ArrayOfDbMenuItemMaster", MenuItems.Select((m, i) => new XElement("DbMenuItemMaster",
                        new XElement("MenuItemMasterID", 5000 + i), new XElement("ObjectNumber", m.ObjectNumber), Named(m.Name)))).ToString();
                case 4: return Charges("DbServiceCharge", ServiceCharges);
                case 5: return Charges("DbDiscount", Discounts);
                case 6: return new XElement("ArrayOfDbTenderMedia", TenderMedia.Select(t => new XElement("DbTenderMedia",
                        new XElement("ObjectNumber", t.ObjectNumber), Named(t.Name)))).ToString();
                case 11: return new XElement("ArrayOfDbRevenueCenter", RevenueCenters.Select(r => new XElement("DbRevenueCenter",
                        new XElement("RevenueCenterID", r.RevenueCenterID), new XElement("ObjectNumber", r.ObjectNumber)))).ToString();
                case 16: return Version;
                case 17: return new XElement("ArrayOfDbEmployee", Employees.Select(e => new XElement("DbEmployee",
                        new XElement("EmployeeID", e.EmployeeID), new XElement("ObjectNumber", e.ObjectNumber),
                        new XElement("FirstName", e.FirstName), new XElement("LastName", e.LastName)))).ToString();
                case 18: return new XElement("ArrayOfDbDiningTable", Tables.Select(t => new XElement("DbDiningTable",
                        new XElement("ObjectNumber", t.ObjectNumber), Named(t.Name)))).ToString();
            }
            return null;
        }

        static string Charges(string record, List<Charge> list) =>
            new XElement("ArrayOf" + record, list.Select(c => new XElement(record, new XElement("ObjectNumber", c.ObjectNumber), Named(c.Name),
                new XElement("Amount", Money(c.Amount)), new XElement("Percentage", Money(c.Percentage))))).ToString();

        /// <summary>The check as the POS reports its detail: a Summary and its detail lines, parents before children.</summary>
        public string DetailXml(Check c)
        {
            var summary = new XElement("Summary",
                c.CheckID != null ? new XElement("AlternateID", c.CheckID) : null,
                new XElement("CheckOpenTime", c.OpenTime.ToString("o")),
                new XElement("CheckCloseTime", (c.CloseTime ?? DateTime.MinValue).ToString("s")),
                new XElement("VoidedCheck", "false"),
                new XElement("SubTotal", Money(c.SubTotal)),
                new XElement("Other", Money(c.Other)),
                new XElement("Due", Money(Due(c))),
                new XElement("Tax", Money(Tax(c))));
            var lines = new XElement("DetailLines", c.Lines.Select(l =>
            {
                var line = new XElement("DetailLine",
                    new XElement("DetailType", l.Type), new XElement("DetailLink", l.DetailLink), new XElement("ParentDetailLink", l.ParentDetailLink),
                    new XElement("SalesCount", l.SalesCount), new XElement("Total", Money(l.Total)), new XElement("Seat", 1));
                var obj = new XElement("obj", l.ObjectNumber);
                var name = new XElement("Name", l.Name);
                switch (l.Type)
                {
                    case "DtlMiType": line.Add(new XElement("MenuItem", obj, name)); break;
                    case "DtlDscType": line.Add(new XElement("Discount", obj, name)); break;
                    case "DtlSvcType": line.Add(new XElement("ServiceCharge", obj, name)); break;
                    case "DtlTmedType": line.Add(new XElement("TenderMedia", obj, name, new XElement("ChargeTipTotal", Money(l.Tip)))); break;
                }
                return line;
            }));
            return new XElement("Check", summary, lines).ToString();
        }
    }
}
