// Stand-in for the Squirrel POS: departments, tables, checks, menu and tenders in memory (seeded from seed.xml), answering the gateway's XML requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PosSquirrel
{
    public class SquirrelPos
    {
        public class MenuEntry { public string Id, Name; public int Type; public decimal Price; }
        public class Line { public string Id; public decimal Price; public int Seat; }
        public class Payment { public int Id; public decimal Amount, Tip; }
        public class Check
        {
            public string Num, Server, Department, Table;
            public readonly List<Line> Items = new List<Line>();
            public readonly List<KeyValuePair<string, decimal>> Promos = new List<KeyValuePair<string, decimal>>();
            public readonly List<Payment> Payments = new List<Payment>();
            public bool Closed;
        }
        public class Table { public string Department, Num, Name; }

        public readonly string Version;
        readonly decimal taxRate;
        public readonly Dictionary<string, MenuEntry> Menu = new Dictionary<string, MenuEntry>();
        public readonly Dictionary<int, string> Tenders = new Dictionary<int, string>();
        public readonly List<Table> Tables = new List<Table>();
        public readonly List<Check> Checks = new List<Check>();
        readonly object sync = new object();

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static decimal Dec(XElement e, string name) => decimal.Parse((string)e.Attribute(name) ?? "0", Inv);
        static string Money(decimal d) => d.ToString("0.00", Inv);

        public SquirrelPos(string seedFile)
        {
            var seed = XDocument.Load(seedFile).Root;
            Version = (string)seed.Attribute("version");
            taxRate = Dec(seed, "taxRate");
            foreach (var m in seed.Elements("Menu").Elements("Item"))
                Menu[(string)m.Attribute("id")] = new MenuEntry { Id = (string)m.Attribute("id"), Name = (string)m.Attribute("name"), Type = (int)m.Attribute("type"), Price = Dec(m, "price") };
            foreach (var p in seed.Elements("Payments").Elements("Payment"))
                Tenders[(int)p.Attribute("id")] = (string)p.Attribute("name");
            foreach (var d in seed.Elements("Department"))
                foreach (var t in d.Elements("Table"))
                {
                    var table = new Table { Department = (string)d.Attribute("num"), Num = (string)t.Attribute("num"), Name = (string)t.Attribute("name") };
                    Tables.Add(table);
                    foreach (var c in t.Elements("Check"))
                    {
                        var check = new Check { Num = (string)c.Attribute("num"), Server = (string)c.Attribute("server"), Department = table.Department, Table = table.Num };
                        check.Items.AddRange(c.Elements("Item").Select(i => new Line { Id = (string)i.Attribute("id"), Price = Dec(i, "price"), Seat = (int?)i.Attribute("seat") ?? 1 }));
                        check.Promos.AddRange(c.Elements("Promo").Select(p => new KeyValuePair<string, decimal>((string)p.Attribute("name"), Dec(p, "amount"))));
                        Checks.Add(check);
                    }
                }
        }

        public decimal Tax(Check c) => Math.Round((c.Items.Sum(i => i.Price) - c.Promos.Sum(p => p.Value)) * taxRate, 2, MidpointRounding.AwayFromZero);
        public decimal Total(Check c) => c.Items.Sum(i => i.Price) - c.Promos.Sum(p => p.Value) + Tax(c);

        IEnumerable<Check> OpenChecks => Checks.Where(c => !c.Closed);

        /// <summary>Computes the reply to one gateway request from the POS state.</summary>
        public XDocument Handle(XDocument request)
        {
            var r = request.Root;
            lock (sync)
            {
                if (r.Name != "SupplyVersion" && (string)r.Attribute("version") != Version)
                    return Result(ResultName(r.Name.LocalName), "Unsupported version '" + (string)r.Attribute("version") + "'");
                switch (r.Name.LocalName)
                {
                    case "SupplyVersion": return new XDocument(new XElement("SupplyVersionResult", new XAttribute("version", Version)));
                    case "OpenTables": return OpenTables(r);
                    case "ListChecks": return ListChecks(r);
                    case "RecallChk": return Recall(r);
                    case "AddToOrder": return AddToOrder(r);
                    default: return Result("ErrorResult", "Unknown request " + r.Name.LocalName);
                }
            }
        }

        static string ResultName(string request) => request == "RecallChk" ? "RecallResult" : request + "Result";

        static XDocument Result(string name, string error, params object[] content) =>
            new XDocument(new XElement(name, new XAttribute("success", error == null ? "true" : "false"), error == null ? null : new XAttribute("error", error), content));

        XDocument OpenTables(XElement r)
        {
            if (!bool.Parse((string)r.Attribute("showtables") ?? "false"))
                return Result("OpenTablesResult", null);
            var department = (string)r.Attribute("department") ?? "0";
            if (department != "0" && Tables.All(t => t.Department != department))
                return Result("OpenTablesResult", "Unknown department " + department);
            var tables = Tables.Where(t => (department == "0" || t.Department == department) && OpenChecks.Any(c => c.Department == t.Department && c.Table == t.Num));
            return Result("OpenTablesResult", null, tables.Select(t => new XElement("Table",
                new XAttribute("department", t.Department), new XAttribute("table", t.Num), new XAttribute("name", t.Name))));
        }

        XDocument ListChecks(XElement r)
        {
            var checks = OpenChecks.Where(c => c.Department == (string)r.Attribute("department") && c.Table == (string)r.Attribute("table")).ToList();
            if (checks.Count == 0)
                return Result("ListChecksResult", "No open checks on table " + (string)r.Attribute("table"));
            return Result("ListChecksResult", null, checks.Select(c => new XElement("LCheck", new XAttribute("num", c.Num), new XAttribute("total", Money(Total(c))))));
        }

        XDocument Recall(XElement r)
        {
            var c = Checks.FirstOrDefault(x => x.Num == (string)r.Attribute("check") && x.Department == (string)r.Attribute("department"));
            if (c == null)
                return Result("RecallResult", "Check " + (string)r.Attribute("check") + " not found");
            return Result("RecallResult", null, new XElement("Order",
                new XAttribute("server", c.Server), new XAttribute("badge", c.Server), new XAttribute("table", c.Table),
                new XElement("Sales", new XAttribute("total", Money(Total(c))),
                    new XElement("Tax", new XAttribute("amount", Money(Tax(c)))),
                    c.Promos.Select(p => new XElement("PromoTot", new XAttribute("name", p.Key), new XAttribute("amount", Money(p.Value))))),
                c.Payments.Select(p => new XElement("Payment", new XAttribute("id", p.Id), new XAttribute("amount", Money(p.Amount)), new XAttribute("tip", Money(p.Tip)))),
                new XElement("Department", new XAttribute("num", c.Department),
                    c.Items.Select(i => i.Seat).Distinct().OrderBy(s => s).Select(s => new XElement("Seat", new XAttribute("num", s),
                        c.Items.Where(i => i.Seat == s).Select(i => new XElement("Item", new XAttribute("id", i.Id), new XAttribute("price", Money(i.Price)))))))));
        }

        XDocument AddToOrder(XElement r)
        {
            var order = r.Element("Order");
            if (order != null)
            {
                var department = (string)order.Attribute("department");
                var table = Tables.FirstOrDefault(t => t.Department == department && (t.Num == (string)order.Attribute("table") || t.Name == (string)order.Attribute("table")));
                if (table == null)
                    return Result("AddToOrderResult", "Unknown table " + (string)order.Attribute("table"));
                var seat = order.Elements("Department").Elements("Seat").FirstOrDefault();
                int seatNo = int.Parse((string)seat?.Attribute("num") ?? "1", Inv);
                var onTable = OpenChecks.Where(c => c.Department == department && c.Table == table.Num).ToList();
                var check = onTable.FirstOrDefault(c => c.Items.Any(i => i.Seat == seatNo)) ?? onTable.FirstOrDefault();
                if (check == null)
                    return Result("AddToOrderResult", "No open check on table " + table.Num);
                var items = seat?.Elements("Item").ToList() ?? new List<XElement>();
                if (items.Count == 0)
                    return Result("AddToOrderResult", "No items");
                foreach (var i in items)
                {
                    if (!Menu.ContainsKey((string)i.Attribute("id") ?? ""))
                        return Result("AddToOrderResult", "Unknown item " + (string)i.Attribute("id"));
                    if (i.Attribute("price") == null)
                        return Result("AddToOrderResult", "Item " + (string)i.Attribute("id") + " has no price");
                }
                check.Items.AddRange(items.Select(i => new Line { Id = (string)i.Attribute("id"), Price = Dec(i, "price"), Seat = seatNo }));
                return Result("AddToOrderResult", null);
            }
            var ordCheck = r.Element("OrdCheck");
            if (ordCheck != null)
            {
                var check = OpenChecks.FirstOrDefault(c => c.Num == (string)ordCheck.Attribute("check") && c.Department == (string)ordCheck.Attribute("department"));
                if (check == null)
                    return Result("AddToOrderResult", "Check " + (string)ordCheck.Attribute("check") + " is not open");
                foreach (var p in ordCheck.Elements("Payment"))
                {
                    if (!int.TryParse((string)p.Attribute("id"), out var id) || !Tenders.ContainsKey(id))
                        return Result("AddToOrderResult", "Unknown payment " + (string)p.Attribute("id"));
                    check.Payments.Add(new Payment { Id = id, Amount = Dec(p, "amount"), Tip = Dec(p, "tip") });
                }
                // A check paid in full closes.
                check.Closed = check.Payments.Sum(p => p.Amount) >= Total(check);
                return Result("AddToOrderResult", null);
            }
            return Result("AddToOrderResult", "Neither Order nor OrdCheck given");
        }
    }
}
