// Stand-in for the Squirrel POS: its database, a SQLite file with the POS's own tables (checks X_CheckHeader with their
// lines X_CheckItem, promos X_CheckPromo and payments X_CheckPayment; employees K_Employee, tenders K_Payment, menu K_Menu,
// tables K_Table), made afresh from seed.xml at start. The gateway's XML requests read and write these tables; the
// plug-in's own SQL reads the same file through the SQL Server stand-in (stubs/SqlServer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using StandIns;

namespace PosSquirrel
{
    public class SquirrelPos : SqliteStore
    {
        /// <summary>The database file: SQUIRREL_DB, else /tmp/possquirrel/squirrel.db.</summary>
        public static string DefaultDatabase => Environment.GetEnvironmentVariable("SQUIRREL_DB") is string f && f != "" ? f : "/tmp/possquirrel/squirrel.db";

        const string Schema = @"
CREATE TABLE K_Employee (EmpID INT PRIMARY KEY, Badge NVARCHAR, FirstName NVARCHAR COLLATE NOCASE, LastName NVARCHAR COLLATE NOCASE);
CREATE TABLE K_Payment (PaymentID INT PRIMARY KEY, Name NVARCHAR COLLATE NOCASE, Status INT DEFAULT 0);
CREATE TABLE K_Menu (MenuID INT PRIMARY KEY, Name NVARCHAR COLLATE NOCASE, MenuType INT, CurrentCost MONEY, Status INT DEFAULT 0);
CREATE TABLE K_Table (DeptNo INT, TableNo INT, Name NVARCHAR COLLATE NOCASE);
CREATE TABLE X_CheckHeader (CheckID INTEGER PRIMARY KEY, CheckNo INT, DeptNo INT, TableNo INT, EmpID INT, OpenDate DATETIME, CloseDate DATETIME, Active INT DEFAULT 1);
CREATE TABLE X_CheckItem (ItemID INTEGER PRIMARY KEY, CheckID INT, EmpID INT, SeatNo INT, MenuID INT, Quantity DECIMAL, GrossPrice MONEY, OriginalPrice MONEY);
CREATE TABLE X_CheckPromo (PromoID INTEGER PRIMARY KEY, CheckID INT, Name NVARCHAR COLLATE NOCASE, Amount MONEY);
CREATE TABLE X_CheckPayment (CheckPaymentID INTEGER PRIMARY KEY, CheckID INT, PaymentID INT, Amount MONEY, Tip MONEY);";

        public class Line { public string Id; public decimal Price; public int Seat; }
        public class Payment { public int Id; public decimal Amount, Tip; }
        /// <summary>A check as the tables hold it when it is read.</summary>
        public class Check
        {
            public long CheckID;
            public string Num, Server, Badge, Department, Table;
            public readonly List<Line> Items = new List<Line>();
            public readonly List<KeyValuePair<string, decimal>> Promos = new List<KeyValuePair<string, decimal>>();
            public readonly List<Payment> Payments = new List<Payment>();
        }

        public readonly string Version, DatabaseFile;
        readonly decimal taxRate;
        readonly object sync = new object();

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static decimal Dec(XElement e, string name) => decimal.Parse((string)e.Attribute(name) ?? "0", Inv);
        static string Money(decimal d) => d.ToString("0.00", Inv);
        static decimal Dec(object v) => Math.Round(Convert.ToDecimal(v ?? 0m, Inv), 2);
        static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", Inv);

        /// <summary>Makes the database file afresh from the seed file.</summary>
        public SquirrelPos(string seedFile, string databaseFile)
        {
            var seed = XDocument.Load(seedFile).Root;
            Version = (string)seed.Attribute("version");
            taxRate = Dec(seed, "taxRate");
            DatabaseFile = databaseFile;
            Create(databaseFile, Schema);
            using (var tx = db.BeginTransaction())
            {
                foreach (var m in seed.Elements("Menu").Elements("Item"))
                    Exec("INSERT INTO K_Menu (MenuID, Name, MenuType, CurrentCost) VALUES (@p0, @p1, @p2, @p3)", (int)m.Attribute("id"), (string)m.Attribute("name"), (int)m.Attribute("type"), Dec(m, "price"));
                foreach (var p in seed.Elements("Payments").Elements("Payment"))
                    Exec("INSERT INTO K_Payment (PaymentID, Name) VALUES (@p0, @p1)", (int)p.Attribute("id"), (string)p.Attribute("name"));
                foreach (var e in seed.Elements("Employees").Elements("Employee"))
                    Exec("INSERT INTO K_Employee (EmpID, Badge, FirstName, LastName) VALUES (@p0, @p1, @p2, @p3)", (int)e.Attribute("id"), (string)e.Attribute("badge"), (string)e.Attribute("first"), (string)e.Attribute("last"));
                foreach (var d in seed.Elements("Department"))
                    foreach (var t in d.Elements("Table"))
                    {
                        Exec("INSERT INTO K_Table (DeptNo, TableNo, Name) VALUES (@p0, @p1, @p2)", (int)d.Attribute("num"), (int)t.Attribute("num"), (string)t.Attribute("name"));
                        foreach (var c in t.Elements("Check"))
                        {
                            Exec("INSERT INTO X_CheckHeader (CheckNo, DeptNo, TableNo, EmpID, OpenDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                                (int)c.Attribute("num"), (int)d.Attribute("num"), (int)t.Attribute("num"), (int)c.Attribute("server"), Now);
                            long id = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
                            foreach (var i in c.Elements("Item"))
                                AddItem(id, (string)c.Attribute("server"), (int?)i.Attribute("seat") ?? 1, (string)i.Attribute("id"), Dec(i, "price"));
                            foreach (var p in c.Elements("Promo"))
                                Exec("INSERT INTO X_CheckPromo (CheckID, Name, Amount) VALUES (@p0, @p1, @p2)", id, (string)p.Attribute("name"), Dec(p, "amount"));
                        }
                    }
                tx.Commit();
            }
        }

        /// <summary>How many checks the tables hold, open or closed.</summary>
        public long CheckCount { get { lock (sync) return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM X_CheckHeader")); } }

        public decimal Tax(Check c) => Math.Round((c.Items.Sum(i => i.Price) - c.Promos.Sum(p => p.Value)) * taxRate, 2, MidpointRounding.AwayFromZero);
        public decimal Total(Check c) => c.Items.Sum(i => i.Price) - c.Promos.Sum(p => p.Value) + Tax(c);

        List<Check> Find(string where, params object[] args) =>
            Rows("SELECT H.CheckID, H.CheckNo, H.EmpID, IFNULL(E.Badge, H.EmpID), H.DeptNo, H.TableNo FROM X_CheckHeader H " +
                 "LEFT JOIN K_Employee E ON E.EmpID = H.EmpID WHERE " + where + " ORDER BY H.CheckID", args).Select(r =>
            {
                var c = new Check { CheckID = Convert.ToInt64(r[0]), Num = Convert.ToString(r[1], Inv), Server = Convert.ToString(r[2], Inv), Badge = Convert.ToString(r[3], Inv),
                    Department = Convert.ToString(r[4], Inv), Table = Convert.ToString(r[5], Inv) };
                c.Items.AddRange(Rows("SELECT MenuID, GrossPrice, SeatNo FROM X_CheckItem WHERE CheckID = @p0 ORDER BY ItemID", c.CheckID)
                    .Select(i => new Line { Id = Convert.ToString(i[0], Inv), Price = Dec(i[1]), Seat = Convert.ToInt32(i[2]) }));
                c.Promos.AddRange(Rows("SELECT Name, Amount FROM X_CheckPromo WHERE CheckID = @p0 ORDER BY PromoID", c.CheckID)
                    .Select(p => new KeyValuePair<string, decimal>((string)p[0], Dec(p[1]))));
                c.Payments.AddRange(Rows("SELECT PaymentID, Amount, Tip FROM X_CheckPayment WHERE CheckID = @p0 ORDER BY CheckPaymentID", c.CheckID)
                    .Select(p => new Payment { Id = Convert.ToInt32(p[0]), Amount = Dec(p[1]), Tip = Dec(p[2]) }));
                return c;
            }).ToList();

        /// <summary>One line of one unit at the price sent.</summary>
        void AddItem(long check, string server, int seat, string menuId, decimal price) =>
            Exec("INSERT INTO X_CheckItem (CheckID, EmpID, SeatNo, MenuID, Quantity, GrossPrice, OriginalPrice) VALUES (@p0, @p1, @p2, @p3, 1, @p4, @p4)", check, server, seat, menuId, price);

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
            if (department != "0" && Scalar("SELECT 1 FROM K_Table WHERE DeptNo = @p0", department) == null)
                return Result("OpenTablesResult", "Unknown department " + department);
            var tables = Rows("SELECT DeptNo, TableNo, Name FROM K_Table T WHERE (@p0 = '0' OR DeptNo = @p0) AND EXISTS " +
                "(SELECT 1 FROM X_CheckHeader H WHERE H.Active = 1 AND H.DeptNo = T.DeptNo AND H.TableNo = T.TableNo) ORDER BY rowid", department);
            return Result("OpenTablesResult", null, tables.Select(t => new XElement("Table",
                new XAttribute("department", t[0]), new XAttribute("table", t[1]), new XAttribute("name", t[2]))));
        }

        XDocument ListChecks(XElement r)
        {
            var checks = Find("H.Active = 1 AND H.DeptNo = @p0 AND H.TableNo = @p1", (string)r.Attribute("department"), (string)r.Attribute("table"));
            if (checks.Count == 0)
                return Result("ListChecksResult", "No open checks on table " + (string)r.Attribute("table"));
            return Result("ListChecksResult", null, checks.Select(c => new XElement("LCheck", new XAttribute("num", c.Num), new XAttribute("total", Money(Total(c))))));
        }

        XDocument Recall(XElement r)
        {
            var c = Find("H.CheckNo = @p0 AND H.DeptNo = @p1", (string)r.Attribute("check"), (string)r.Attribute("department")).FirstOrDefault();
            if (c == null)
                return Result("RecallResult", "Check " + (string)r.Attribute("check") + " not found");
            return Result("RecallResult", null, new XElement("Order",
                new XAttribute("server", c.Server), new XAttribute("badge", c.Badge), new XAttribute("table", c.Table),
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
                var table = Scalar("SELECT TableNo FROM K_Table WHERE DeptNo = @p0 AND (TableNo = @p1 OR Name = @p1)", department, (string)order.Attribute("table"));
                if (table == null)
                    return Result("AddToOrderResult", "Unknown table " + (string)order.Attribute("table"));
                var seat = order.Elements("Department").Elements("Seat").FirstOrDefault();
                int seatNo = int.Parse((string)seat?.Attribute("num") ?? "1", Inv);
                var onTable = Find("H.Active = 1 AND H.DeptNo = @p0 AND H.TableNo = @p1", department, table);
                var check = onTable.FirstOrDefault(c => c.Items.Any(i => i.Seat == seatNo)) ?? onTable.FirstOrDefault();
                if (check == null)
                    return Result("AddToOrderResult", "No open check on table " + table);
                var items = seat?.Elements("Item").ToList() ?? new List<XElement>();
                if (items.Count == 0)
                    return Result("AddToOrderResult", "No items");
                foreach (var i in items)
                {
                    if (Scalar("SELECT 1 FROM K_Menu WHERE MenuID = @p0", (string)i.Attribute("id") ?? "") == null)
                        return Result("AddToOrderResult", "Unknown item " + (string)i.Attribute("id"));
                    if (i.Attribute("price") == null)
                        return Result("AddToOrderResult", "Item " + (string)i.Attribute("id") + " has no price");
                }
                // Modifiers follow their item in ItemID order, as they were sent.
                using (var tx = db.BeginTransaction())
                {
                    foreach (var i in items)
                        AddItem(check.CheckID, (string)order.Attribute("server"), seatNo, (string)i.Attribute("id"), Dec(i, "price"));
                    tx.Commit();
                }
                return Result("AddToOrderResult", null);
            }
            var ordCheck = r.Element("OrdCheck");
            if (ordCheck != null)
            {
                var check = Find("H.Active = 1 AND H.CheckNo = @p0 AND H.DeptNo = @p1", (string)ordCheck.Attribute("check"), (string)ordCheck.Attribute("department")).FirstOrDefault();
                if (check == null)
                    return Result("AddToOrderResult", "Check " + (string)ordCheck.Attribute("check") + " is not open");
                using (var tx = db.BeginTransaction())
                {
                    foreach (var p in ordCheck.Elements("Payment"))
                    {
                        if (!int.TryParse((string)p.Attribute("id"), out var id) || Scalar("SELECT 1 FROM K_Payment WHERE PaymentID = @p0", id) == null)
                            return Result("AddToOrderResult", "Unknown payment " + (string)p.Attribute("id"));
                        var payment = new Payment { Id = id, Amount = Dec(p, "amount"), Tip = Dec(p, "tip") };
                        Exec("INSERT INTO X_CheckPayment (CheckID, PaymentID, Amount, Tip) VALUES (@p0, @p1, @p2, @p3)", check.CheckID, id, payment.Amount, payment.Tip);
                        check.Payments.Add(payment);
                    }
                    // A check paid in full closes.
                    if (check.Payments.Sum(p => p.Amount) >= Total(check))
                        Exec("UPDATE X_CheckHeader SET Active = 0, CloseDate = @p1 WHERE CheckID = @p0", check.CheckID, Now);
                    tx.Commit();
                }
                return Result("AddToOrderResult", null);
            }
            return Result("AddToOrderResult", "Neither Order nor OrdCheck given");
        }
    }
}
