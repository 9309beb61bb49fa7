// Stand-in for the Focus POS: its checks, menu, discounts and employees in memory, answering the mobility API calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PosFocus
{
    public class FocusPos
    {
        // Return codes of this stand-in (the plug-in knows 108, 127, 131 and 161).
        public const int OK = 0, CHECK_NOT_FOUND = 100, BAD_ACCESS_CODE = 101, ITEM_NOT_FOUND = 120, DISCOUNT_NOT_FOUND = 121,
            BAD_REQUEST = 150, ALREADY_LOGGED_IN = 108, CHECK_CLOSED = 127, SEAT_CLOSED = 131, NOT_LOGGED_IN = 161;

        class Employee { public string Record, AccessCode, Name; }
        class MenuItem { public string Id, Name, MenuId, GcName; public bool VariablePrice; public Dictionary<int, decimal> Prices = new Dictionary<int, decimal>(); }
        class Discount { public string Id, Name; public bool Percent, Variable, EnterSource, Approval; public decimal Value; }
        class Line { public int Key, ItemKey, Level; public string Record, Name, Flag, Prep; public decimal Price, Qty; }
        class DiscountLine { public int Key; public string Id, InternalId; public decimal Amount, Rate; }
        class Payment { public string Name; public decimal Amount, Tip; }
        class Seat
        {
            public int Number; public bool Open = true; public decimal PassAlongFee;
            public List<Line> Lines = new List<Line>();
            public List<DiscountLine> Discounts = new List<DiscountLine>();
            public List<Payment> Payments = new List<Payment>();
        }
        class Check
        {
            public int Id, NextKey = 1; public string Table, Opener; public DateTime Opened; public DateTime? Closed;
            public List<Seat> Seats = new List<Seat>();
        }

        /// <summary>Whether check lines carry Extension (the line total); without it the plug-in reads Price and Qty.</summary>
        public bool Extension = true;

        readonly object sync = new object();
        readonly decimal taxRate;
        readonly XElement general;
        readonly List<Employee> employees = new List<Employee>();
        readonly List<MenuItem> menu = new List<MenuItem>();
        readonly List<Discount> discounts = new List<Discount>();
        readonly List<Check> checks = new List<Check>();
        readonly Dictionary<string, string> stations = new Dictionary<string, string>(); // udid -> employee record logged in there

        public FocusPos(string seedFile)
        {
            var seed = XDocument.Load(seedFile).Root;
            taxRate = Dec(seed.Attribute("tax_rate")?.Value ?? "0");
            general = seed.Element("general") ?? new XElement("general");
            foreach (var e in seed.Elements("employee"))
                employees.Add(new Employee { Record = (string)e.Attribute("record"), AccessCode = (string)e.Attribute("access_code"), Name = (string)e.Attribute("name") });
            foreach (var m in seed.Elements("menuitem"))
            {
                var item = new MenuItem { Id = (string)m.Attribute("id"), Name = (string)m.Attribute("name"), MenuId = (string)m.Attribute("menu_id"),
                    GcName = (string)m.Attribute("gc_name"), VariablePrice = (string)m.Attribute("vp") == "T" };
                for (int level = 1; level < 10; level++)
                    if (m.Attribute("price_" + level) != null) item.Prices[level] = Dec(m.Attribute("price_" + level).Value);
                menu.Add(item);
            }
            foreach (var d in seed.Elements("discount"))
                discounts.Add(new Discount { Id = (string)d.Attribute("id"), Name = (string)d.Attribute("name"), Percent = (string)d.Attribute("type") == "Percent",
                    Variable = (string)d.Attribute("variable") == "Y", EnterSource = (string)d.Attribute("enter_source") == "Y",
                    Approval = (string)d.Attribute("approval") == "Y", Value = Dec((string)d.Attribute("value") ?? "0") });
            foreach (var c in seed.Elements("check"))
            {
                var check = new Check { Id = (int)c.Attribute("id"), Table = (string)c.Attribute("table"), Opener = (string)c.Attribute("opener"),
                    Opened = DateTime.Now.AddMinutes(-(int)c.Attribute("opened")) };
                checks.Add(check);
                foreach (var l in c.Elements("line"))
                {
                    var err = AddLine(check, (string)l.Attribute("seat"), (string)l.Attribute("item"), null, (string)l.Attribute("price_number"), null,
                        (string)l.Attribute("qty") ?? "1", (string)l.Attribute("level") ?? "0", null);
                    if (err != OK) throw new InvalidOperationException($"seed: check {check.Id} has an unknown item {(string)l.Attribute("item")}");
                    var line = check.Seats.SelectMany(s => s.Lines).Last();
                    line.Flag = (string)l.Attribute("flags");
                    line.Prep = (string)l.Attribute("prep");
                }
                foreach (var f in c.Elements("fee"))
                    GetSeat(check, (string)f.Attribute("seat")).PassAlongFee = Dec((string)f.Attribute("pass_along"));
                foreach (var p in c.Elements("payment"))
                    Pay(check, GetSeat(check, (string)p.Attribute("seat")), (string)p.Attribute("name"), Dec((string)p.Attribute("amount")), Dec((string)p.Attribute("tip") ?? "0"));
            }
        }

        /// <summary>Answers one call document (root "call") with its return document (root "return").</summary>
        public XDocument Handle(XDocument call)
        {
            lock (sync)
            {
                var reply = new XElement("return");
                int code;
                try { code = Dispatch(call.Root, reply); }
                catch (Exception) { code = BAD_REQUEST; }
                reply.AddFirst(new XElement("correlation_id", new XAttribute("value", P(call.Root, "correlation_id") ?? "")),
                    new XElement("retval", new XAttribute("value", code), new XAttribute("msg", Message(code))));
                return new XDocument(reply);
            }
        }

        /// <summary>The names on a check's lines, as the POS screen shows them.</summary>
        public List<string> LineNames(int checkId)
        {
            lock (sync) return checks.First(c => c.Id == checkId).Seats.SelectMany(s => s.Lines).Select(l => l.Name).ToList();
        }

        int Dispatch(XElement call, XElement reply)
        {
            string method = P(call, "method"), udid = P(call, "udid") ?? "";
            switch (method)
            {
                case "StartSession":
                    reply.Add(new XElement("system_timestamp", new XAttribute("value", DateTime.Now.ToString("MM/dd/yyyy hh:mmtt", CultureInfo.InvariantCulture))));
                    return OK;
                case "EmployeeLogin":
                case "EmployeeClockin":
                    {
                        var emp = employees.FirstOrDefault(e => e.AccessCode == P(call, "employee_access_code"));
                        if (emp == null) return BAD_ACCESS_CODE;
                        // Login refuses an employee who is logged in at another station; clock-in takes them over.
                        if (method == "EmployeeLogin" && stations.Any(s => s.Value == emp.Record && s.Key != udid)) return ALREADY_LOGGED_IN;
                        foreach (var other in stations.Where(s => s.Value == emp.Record).Select(s => s.Key).ToList()) stations.Remove(other);
                        stations[udid] = emp.Record;
                        reply.Add(new XElement("emp_record_number", new XAttribute("value", emp.Record)), new XElement("emp_name", new XAttribute("value", emp.Name)));
                        return OK;
                    }
                case "LogoutStation":
                    stations.Remove(udid);
                    return OK;
                case "RequestConfiguration":
                    reply.Add(new XElement(general), new XElement("menuitems", menu.Select(MenuXml)), new XElement("discounts", discounts.Select(DiscountXml)));
                    return OK;
            }

            // Every other call is made by the employee logged in at the station.
            string empRecord = P(call, "employee_record_number");
            if (empRecord == null || !stations.TryGetValue(udid, out var loggedIn) || loggedIn != empRecord) return NOT_LOGGED_IN;

            if (method == "RetrieveCheckList")
            {
                foreach (var c in checks.Where(c => c.Closed == null))
                    reply.Add(new XElement("tab", V("ID", c.Id), V("TabName", c.Table),
                        V("Open_Time", c.Opened.ToString("MM/dd/yyyy hh:mmtt", CultureInfo.InvariantCulture)), V("Owner_Name", EmployeeName(c.Opener))));
                return OK;
            }
            if (method == "StartCheck")
            {
                var created = new Check { Id = checks.Count == 0 ? 1 : checks.Max(c => c.Id) + 1, Opener = empRecord, Opened = DateTime.Now };
                created.Table = "MZ" + created.Id;
                created.Seats.Add(new Seat { Number = 1 });
                checks.Add(created);
                reply.Add(CheckXml(created));
                return OK;
            }

            var check = checks.FirstOrDefault(c => c.Id.ToString() == P(call, "check_number"));
            if (check == null) return CHECK_NOT_FOUND;
            switch (method)
            {
                case "RetrieveCheck":
                case "PrepaymentCheck":
                    if (check.Closed != null) return CHECK_CLOSED;
                    reply.Add(CheckXml(check));
                    return OK;
                case "LogoutCheck":
                    return OK;
            }
            if (check.Closed != null) return CHECK_CLOSED;
            switch (method)
            {
                case "SaveCheck":
                    {
                        var items = call.Element("check_items")?.Elements("check_item").ToList() ?? new List<XElement>();
                        // The POS takes all the lines or none of them.
                        if (items.Any(i => menu.All(m => m.Id != P(i, "ID")))) return ITEM_NOT_FOUND;
                        if (items.Any(i => !GetSeat(check, P(i, "Seat_Descriptor") ?? "1").Open)) return SEAT_CLOSED;
                        foreach (var i in items)
                            AddLine(check, P(i, "Seat_Descriptor") ?? "1", P(i, "ID"), P(i, "Kitchen_Comment") ?? P(i, "GuestCheckName"), P(i, "PriceNumber"),
                                P(i, "Price"), P(i, "Qty") ?? "1", P(i, "Level") ?? "0", P(i, "Kitchen_Comment"));
                        return OK;
                    }
                case "DiscountCheck":
                    {
                        var discount = discounts.FirstOrDefault(d => d.Id == P(call, "discount_id"));
                        if (discount == null) return DISCOUNT_NOT_FOUND;
                        var seat = GetSeat(check, P(call, "seat_number") ?? "1");
                        if (!seat.Open) return SEAT_CLOSED;
                        decimal value = discount.Variable ? Dec(P(call, "discount_amount") ?? "0") : discount.Value;
                        decimal amount = discount.Percent ? Math.Round(ItemsTotal(seat) * value / 100m, 2) : value;
                        int key = check.NextKey++;
                        seat.Discounts.Add(new DiscountLine { Key = key, Id = discount.Id, InternalId = "D" + key, Amount = -amount, Rate = discount.Percent ? value : 0m });
                        return OK;
                    }
                case "PaymentCheck":
                    {
                        var seat = GetSeat(check, P(call, "seat_number") ?? "1");
                        if (!seat.Open) return SEAT_CLOSED;
                        Pay(check, seat, P(call, "payment_name") ?? P(call, "payment_type"), Dec(P(call, "payment_amount") ?? "0"), Dec(P(call, "payment_tip") ?? "0"));
                        reply.Add(SeatPaymentXml(check));
                        return OK;
                    }
            }
            return BAD_REQUEST;
        }

        int AddLine(Check check, string seatNo, string itemId, string name, string priceNumber, string price, string qty, string level, string comment)
        {
            var item = menu.FirstOrDefault(m => m.Id == itemId);
            if (item == null) return ITEM_NOT_FOUND;
            var seat = GetSeat(check, seatNo);
            int lvl = int.Parse(level, CultureInfo.InvariantCulture);
            // A price level of the menu item sets the price; otherwise (variable price, PriceNumber 10 or none) the sent price is taken.
            decimal unit = comment != null ? 0m
                : int.TryParse(priceNumber, out var pn) && item.Prices.ContainsKey(pn) ? item.Prices[pn]
                : Dec(price ?? "0");
            // A modifier hangs under the last line of the level above it on the same seat.
            var parent = lvl > 0 ? seat.Lines.LastOrDefault(l => l.Level == lvl - 1) : null;
            seat.Lines.Add(new Line { Key = check.NextKey++, ItemKey = parent?.Key ?? 0, Level = lvl, Record = item.Id,
                Name = string.IsNullOrEmpty(name) ? item.GcName ?? item.Name : name, Price = unit, Qty = Dec(qty) });
            return OK;
        }

        void Pay(Check check, Seat seat, string name, decimal amount, decimal tip)
        {
            seat.Payments.Add(new Payment { Name = name, Amount = amount, Tip = tip });
            if (Remaining(seat) <= 0m) seat.Open = false;
            if (check.Seats.All(s => !s.Open)) check.Closed = DateTime.Now;
        }

        Seat GetSeat(Check check, string seatNo)
        {
            int number = int.Parse(seatNo, CultureInfo.InvariantCulture);
            var seat = check.Seats.FirstOrDefault(s => s.Number == number);
            if (seat == null)
            {
                seat = new Seat { Number = number };
                check.Seats.Add(seat);
                check.Seats.Sort((a, b) => a.Number.CompareTo(b.Number));
            }
            return seat;
        }

        static decimal ItemsTotal(Seat seat) => seat.Lines.Sum(l => Math.Round(l.Price * l.Qty, 2));
        static decimal Subtotal(Seat seat) => ItemsTotal(seat) + seat.Discounts.Sum(d => d.Amount);
        decimal Tax(Seat seat) => Math.Max(0m, Math.Round(Subtotal(seat) * taxRate, 2));
        decimal Total(Seat seat) => Subtotal(seat) + Tax(seat) + seat.PassAlongFee;
        decimal Remaining(Seat seat) => Total(seat) - seat.Payments.Sum(p => p.Amount);

        string EmployeeName(string record) => employees.FirstOrDefault(e => e.Record == record)?.Name ?? "";

        // Check documents carry text elements; discount records, configuration and tabs carry value attributes.
        XElement[] CheckXml(Check check) => new[]
        {
            new XElement("Table", check.Table),
            new XElement("OpenerName", EmployeeName(check.Opener)),
            new XElement("OpenerID", check.Opener),
            new XElement("TimeOpened", check.Opened.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)),
            new XElement("CheckRecord", new XElement("ID", check.Id), new XElement("NumberOfSeats", check.Seats.Count),
                new XElement("FlagsRenumbered", "N"), new XElement("FlagsOpen", check.Closed == null ? "Y" : "N")),
            new XElement("Seats", check.Seats.Select(SeatXml)),
            SeatPaymentXml(check)
        };

        XElement SeatXml(Seat seat) => new XElement("Seat",
            new XElement("SeatRecord",
                new XElement("SeatNumber", seat.Number),
                new XElement("FlagsOpen", seat.Open ? "Y" : "N"),
                new XElement("FlagsVoid", "N"),
                new XElement("Total", Money(Total(seat))),
                new XElement("TaxTotal1", Money(Tax(seat))),
                seat.PassAlongFee > 0m ? new XElement("CreditCardPassAlongFee", Money(seat.PassAlongFee)) : null,
                new XElement("SeatPayments", seat.Payments.Select(p => new XElement("PaymentInfo",
                    new XElement("PiPaymentName", p.Name), new XElement("PiPaymentTip", Money(p.Tip)), new XElement("PiAmount", Money(p.Amount)))))),
            seat.Lines.Select(l => new XElement("CheckItemRecord",
                new XElement("Key", l.Key),
                l.ItemKey > 0 ? new XElement("ItemKey", l.ItemKey) : null,
                new XElement("RecordNumber", l.Record),
                new XElement("GuestCheckName", l.Name),
                Extension ? new XElement("Extension", Money(Math.Round(l.Price * l.Qty, 2))) : null,
                new XElement("Price", Money(l.Price)),
                new XElement("Qty", l.Qty.ToString(CultureInfo.InvariantCulture)),
                new XElement("FlagsVoid", "N"),
                l.Flag != null ? new XElement("Flags" + l.Flag, "Y") : null,
                l.Prep != null ? new XElement("Prep_Mod_Command", l.Prep) : null)),
            seat.Discounts.Select(d => new XElement("DiscountRecord", V("ID", d.Id), V("Amount", Money(d.Amount)),
                V("DiscountRate", d.Rate.ToString(CultureInfo.InvariantCulture)), V("DiscountInternalID", d.InternalId), V("Key", d.Key))));

        XElement SeatPaymentXml(Check check) => new XElement("SeatPayment", check.Seats.Select(s => new XElement("Seat",
            new XAttribute("ID", s.Number), new XAttribute("retval", s.Open ? OK : SEAT_CLOSED), new XAttribute("remaining_balance", Money(Math.Max(0m, Remaining(s)))))));

        static XElement MenuXml(MenuItem m) => new XElement("menuitem",
            new XElement("ID", new XAttribute("value", m.Id), new XAttribute("name", m.Name), new XAttribute("MenuID", m.MenuId ?? ""), new XAttribute("GCName", m.GcName ?? "")),
            m.Prices.Select(p => V("price_" + p.Key, Money(p.Value))),
            V("VP", m.VariablePrice ? "T" : "F"));

        static XElement DiscountXml(Discount d) => new XElement("discount", V("ID", d.Id), V("Name", d.Name), V("Type", d.Percent ? "Percent" : "Amount"),
            V("VariableRate", d.Variable ? "Y" : "N"), V("EnterSource", d.EnterSource ? "Y" : "N"), V("RequireApproval", d.Approval ? "Y" : "N"));

        static string Message(int code)
        {
            switch (code)
            {
                case OK: return "OK";
                case CHECK_NOT_FOUND: return "Check not found";
                case BAD_ACCESS_CODE: return "Invalid access code";
                case ALREADY_LOGGED_IN: return "Employee is logged in at another station";
                case ITEM_NOT_FOUND: return "Menu item not found";
                case DISCOUNT_NOT_FOUND: return "Discount not found";
                case CHECK_CLOSED: return "Check is closed";
                case SEAT_CLOSED: return "Seat is closed";
                case NOT_LOGGED_IN: return "Employee login has expired";
                default: return "Bad request";
            }
        }

        static XElement V(string name, object value) => new XElement(name, new XAttribute("value", value));
        static string P(XElement parent, string name) => parent.Element(name)?.Attribute("value")?.Value;
        static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
        static decimal Dec(string s) => decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
    }
}
