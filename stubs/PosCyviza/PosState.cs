// Stand-in for the CyviZa POS: its checks, menu and staff in memory (seeded from a JSON file) and the seven operations on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Plugins.DDPosApi;

namespace PosCyviza
{
    public class MenuEntry { public int Id; public string Name; public string LongDescription; public decimal Price; public bool Modifier; public string Course = "Main"; }
    public class ChargeEntry { public int Id; public string Name; public decimal Amount; public decimal Min; public decimal Max; }
    public class DiscountEntry { public int Id; public string Name; public decimal Min; public decimal Max; }
    public class TaxEntry { public int Id; public string Name; public decimal Rate; public TaxCalculationMethod Method; }
    public class Menu
    {
        public string Name;
        public List<MenuEntry> Items = new List<MenuEntry>();
        public List<ChargeEntry> Charges = new List<ChargeEntry>();
        public List<DiscountEntry> Discounts = new List<DiscountEntry>();
        public List<TaxEntry> Taxes = new List<TaxEntry>();
    }
    public class Employee { public int Id; public string FirstName; public string LastName; public string PosName; public string FullName => $"{FirstName} {LastName}"; }
    public class Seat { public int Number; public string Name = ""; }

    /// <summary>One line of a check. Kind ITEM (level 0), MODIFIER (level above 0), CHARGE or DISCOUNT (a negative amount).</summary>
    public class Line
    {
        public string Kind; public int Id; public string Name; public string Detail; public int Level;
        public decimal Price; public decimal Quantity = 1; public int Person = 1; public DateTime Ordered = DateTime.Now;
        public Line Copy() => (Line)MemberwiseClone();
    }
    public class Receipt { public int Person = 1; public decimal Paid; public decimal Tip; public string Category; public string Transaction; public DateTime Time = DateTime.Now; }
    public class Check
    {
        public int Number; public int Table; public string Name = ""; public int Server;
        public DateTime Opened = DateTime.Now; public DateTime? Closed;
        public List<Seat> Persons = new List<Seat>();
        public List<Line> Lines = new List<Line>();
        public List<Receipt> Receipts = new List<Receipt>();
    }

    public class PosState
    {
        public const int CodeOk = 0, CodeNotFound = 1002, CodeClosed = 1003, CodeBadRequest = 1004;

        public List<Menu> Menus = new List<Menu>();
        public List<Employee> Staff = new List<Employee>();
        public List<Check> Checks = new List<Check>();
        private readonly object sync = new object();

        public static PosState Load(string path)
        {
            var state = JsonConvert.DeserializeObject<PosState>(File.ReadAllText(path));
            foreach (var check in state.Checks)
            {
                // Seeded lines may give only the menu id; name and price come from the menu.
                foreach (var line in check.Lines.Where(l => l.Name == null))
                {
                    if (line.Kind == "ITEM" || line.Kind == "MODIFIER") { var m = state.FindItem(line.Id); line.Name = m.Name; line.Price = m.Price; line.Detail = m.LongDescription; }
                    if (line.Kind == "CHARGE") { var c = state.Menus.SelectMany(x => x.Charges).First(x => x.Id == line.Id); line.Name = c.Name; line.Price = c.Amount; }
                }
                if (check.Persons.Count == 0)
                    check.Persons.Add(new Seat { Number = 1 });
            }
            return state;
        }

        public MenuEntry FindItem(int id) => Menus.SelectMany(m => m.Items).FirstOrDefault(i => i.Id == id);
        private Employee FindEmployee(int id) => Staff.FirstOrDefault(e => e.Id == id);
        private IEnumerable<TaxEntry> AllTaxes => Menus.SelectMany(m => m.Taxes).GroupBy(t => t.Id).Select(g => g.First());

        // The POS puts orders and names without a seat number on its first seat.
        private static int SeatOf(int number) => number > 0 ? number : 1;

        private static T Reply<T>(T response, REQUESTBASE request, int code, string text) where T : RESPONSEBASE
        {
            response.REQUESTUNIQUEID = request.REQUESTUNIQUEID;
            response.CYVIZA = new CODEVERSION { SOFTWARENAME = "CyviZa POS stand-in", SOFTWARECODEVERSION = "2.0", SOFTWAREAPIVERSION = "2" };
            response.SUCCESS = code == CodeOk;
            response.RESULTS = new[] { new RESULT { CODE = code, Value = text } };
            return response;
        }

        public SERVICESTATUSRESPONSETYPE ServiceStatus(SERVICESTATUSREQUESTTYPE rq) => Reply(new SERVICESTATUSRESPONSETYPE(), rq, CodeOk, "Service running");

        /// <summary>How many menu list requests to refuse next, as a busy POS now and then does.</summary>
        public int MenuListRefusals;

        public MENUEXPORTLISTRESPONSETYPE MenuExportList(MENUEXPORTLISTREQUESTTYPE rq)
        {
            lock (sync)
            {
                if (MenuListRefusals > 0)
                {
                    MenuListRefusals--;
                    return Reply(new MENUEXPORTLISTRESPONSETYPE(), rq, CodeBadRequest, "POS busy");
                }
                return Reply(new MENUEXPORTLISTRESPONSETYPE { MENUEXPORTNAMES = Menus.Select(m => m.Name).ToArray() }, rq, CodeOk, "OK");
            }
        }

        public MENUEXPORTRESPONSETYPE MenuExport(MENUEXPORTREQUESTTYPE rq)
        {
            lock (sync)
            {
                var menu = Menus.FirstOrDefault(m => string.Equals(m.Name, rq.MENUEXPORTNAME, StringComparison.OrdinalIgnoreCase));
                if (menu == null)
                    return Reply(new MENUEXPORTRESPONSETYPE(), rq, CodeNotFound, "Menu not found");
                return Reply(new MENUEXPORTRESPONSETYPE
                {
                    MENUITEMS = menu.Items.Select(i => new MENUITEM
                    {
                        ID = i.Id, DESCRIPTION = i.Name, LONGDESCRIPTION = i.LongDescription ?? i.Name, ITEMPRICE = i.Price,
                        SALESMODE = i.Modifier ? SalesMode.Modifier : SalesMode.MenuItem, COURSE = new DDREFERENCE { Value = i.Course }
                    }).ToArray(),
                    CHARGES = menu.Charges.Select(c => new CHARGE { ID = c.Id, DESCRIPTION = c.Name, CALCULATIONAMOUNT = c.Amount, MINIMUMCHARGE = c.Min, MAXIMUMCHARGE = c.Max }).ToArray(),
                    DISCOUNTS = menu.Discounts.Select(d => new DISCOUNT { ID = d.Id, DESCRIPTION = d.Name, MINIMUMDISCOUNT = d.Min, MAXIMUMDISCOUNT = d.Max }).ToArray(),
                    TAXES = menu.Taxes.Select(t => new TAX { ID = t.Id, DESCRIPTION = t.Name, RATE = t.Rate, TAXCALCULATIONMETHOD = t.Method }).ToArray()
                }, rq, CodeOk, "OK");
            }
        }

        public STAFFEXPORTRESPONSETYPE StaffExport(STAFFEXPORTREQUESTTYPE rq)
        {
            lock (sync)
                return Reply(new STAFFEXPORTRESPONSETYPE
                {
                    EMPLOYEES = Staff.Select(e => new STAFFDATA { ID = e.Id, FIRSTNAME = e.FirstName, LASTNAME = e.LastName, POSNAME = e.PosName, DESCRIPTION = e.FullName }).ToArray()
                }, rq, CodeOk, "OK");
        }

        public CHECKLISTRESPONSETYPE CheckList(CHECKLISTREQUESTTYPE rq)
        {
            lock (sync)
                return Reply(new CHECKLISTRESPONSETYPE
                {
                    CHECKS = Checks.Where(c => c.Closed == null).Select(c => new CHECKSUMMARY
                    {
                        CHECKNUMBER = c.Number, TABLENUMBER = c.Table, STATION = 1, CHECKNAME = c.Name, TIMEOPENED = c.Opened,
                        SERVER = ServerRef(c)
                    }).ToArray()
                }, rq, CodeOk, "OK");
        }

        private DDREFERENCE ServerRef(Check c) => new DDREFERENCE { ID = c.Server, Value = FindEmployee(c.Server)?.FullName };

        /// <summary>
        /// Totals as the POS keeps them: goods are items and modifiers less discounts; cumulative and surcharge
        /// taxes are added on goods (value-added tax is inside the prices); charges and tips come on top.
        /// </summary>
        public CHECKTOTALS Totals(Check c)
        {
            decimal goods = c.Lines.Where(l => l.Kind != "CHARGE").Sum(l => l.Price * l.Quantity);
            var taxes = AllTaxes.Select(t => new { t, amount = Math.Round(goods * t.Rate / 100m, 2) }).ToList();
            decimal added = taxes.Where(x => x.t.Method != TaxCalculationMethod.ValueAddedTax).Sum(x => x.amount);
            decimal charges = c.Lines.Where(l => l.Kind == "CHARGE").Sum(l => l.Price * l.Quantity);
            decimal tip = c.Receipts.Sum(r => r.Tip);
            decimal total = goods + added + charges + tip;
            decimal paid = c.Receipts.Sum(r => r.Paid + r.Tip);
            return new CHECKTOTALS
            {
                TAXES = taxes.Select(x => new CHECKTAX { ID = x.t.Id, DESCRIPTION = x.t.Name, TAXAMOUNT = x.amount }).ToArray(),
                CHARGES = charges, TIP = tip, CHECKTOTAL = total, PAID = paid, OWED = total - paid,
                CHECKSTATUS = c.Closed == null ? CheckStatus.OPEN : CheckStatus.CLOSED
            };
        }

        public CHECKEXPORTRESPONSETYPE CheckExport(CHECKEXPORTREQUESTTYPE rq)
        {
            lock (sync)
            {
                var c = Checks.FirstOrDefault(x => x.Number == rq.CHECKNUMBER);
                if (c == null)
                    return Reply(new CHECKEXPORTRESPONSETYPE(), rq, CodeNotFound, "Check not found");
                var server = ServerRef(c);
                return Reply(new CHECKEXPORTRESPONSETYPE
                {
                    CHECK = new EXPORTCHECK { CHECKNUMBER = c.Number, TABLENUMBER = c.Table, CHECKNAME = c.Name, SERVER = server, TIMEOPENED = c.Opened, TIMECLOSE = c.Closed ?? DateTime.MinValue },
                    TOTALS = Totals(c),
                    PERSONS = c.Persons.OrderBy(p => p.Number).Select(p => new PERSON { NUMBER = p.Number, NAME = p.Name }).ToArray(),
                    ORDERS = c.Lines.Select(l => ExportLine(l, server)).ToArray(),
                    RECEIPTS = c.Receipts.Select(r => new EXPORTRECEIPT
                    {
                        PERSON = new PERSONREFERENCE { NUMBER = r.Person }, PAID = r.Paid, TIP = r.Tip, TIMERECEIPT = r.Time,
                        RECEIPTCATEGORY = new DDREFERENCE { Value = r.Category }, RECEIPTTRANSACTION = new DDREFERENCE { Value = r.Transaction }
                    }).ToArray()
                }, rq, CodeOk, "OK");
            }
        }

        private EXPORTORDER ExportLine(Line l, DDREFERENCE server)
        {
            EXPORTORDER o;
            var reference = new DDREFERENCE { ID = l.Id, Value = l.Name };
            switch (l.Kind)
            {
                case "MODIFIER": o = new EXPORTORDERMODIFIER { MENUITEM = reference, ITEMLEVEL = l.Level, DETAIL = l.Detail, ITEMPRICE = l.Price, ITEMQUANTITY = l.Quantity }; break;
                case "CHARGE": o = new EXPORTORDERCHARGE { CHARGE = reference, DETAIL = l.Detail, AMOUNT = l.Price * l.Quantity }; break;
                case "DISCOUNT": o = new EXPORTORDERDISCOUNT { DISCOUNT = reference, DETAIL = l.Detail, AMOUNT = l.Price * l.Quantity, TIMEORDERED = l.Ordered }; break;
                default: o = new EXPORTORDERMENUITEM { MENUITEM = reference, MAINTYPE = MainType.Food, COURSE = new DDREFERENCE { Value = FindItem(l.Id)?.Course ?? "Main" }, ITEMPRICE = l.Price, ITEMQUANTITY = l.Quantity }; break;
            }
            o.PERSON = new PERSONREFERENCE { NUMBER = l.Person };
            o.SERVER = server;
            return o;
        }

        /// <summary>
        /// Finds the check (find-only access) and applies seat names, check name, table, orders and payments
        /// all or nothing. A negative quantity or amount takes a matching line off again. A check that is
        /// paid in full closes.
        /// </summary>
        public CHECKIMPORTRESPONSETYPE CheckImport(CHECKIMPORTREQUESTTYPE rq)
        {
            lock (sync)
            {
                var c = Checks.FirstOrDefault(x => x.Number == rq.CHECKNUMBER);
                if (c == null)
                    return Reply(new CHECKIMPORTRESPONSETYPE(), rq, CodeNotFound, "Check not found");
                if (c.Closed != null)
                    return Reply(new CHECKIMPORTRESPONSETYPE(), rq, CodeClosed, "Check closed");

                var lines = c.Lines.Select(l => l.Copy()).ToList();
                foreach (var order in rq.ORDERS ?? new IMPORTORDER[0])
                {
                    string error = ImportOrder(lines, order);
                    if (error != null)
                        return Reply(new CHECKIMPORTRESPONSETYPE(), rq, CodeBadRequest, error);
                }
                c.Lines = lines;

                foreach (var p in rq.PERSONS ?? new PERSON[0])
                    SeatFor(c, p.NUMBER).Name = (p.NAME ?? "").Trim();
                if (rq.CHECKNAME != null)
                    c.Name = rq.CHECKNAME.Trim();
                if (rq.TABLENUMBER > 0)
                    c.Table = rq.TABLENUMBER;
                foreach (var pay in (rq.PAYMENTS ?? new IMPORTPAYMENT[0]).OfType<PAYMENTOTHERCLIENTSIDE>())
                {
                    SeatFor(c, pay.PERSON?.NUMBER ?? 1);
                    c.Receipts.Add(new Receipt { Person = SeatOf(pay.PERSON?.NUMBER ?? 1), Paid = pay.AMOUNT - pay.TIP, Tip = pay.TIP, Category = pay.DETAIL, Transaction = $"{c.Number}-{c.Receipts.Count + 1}" });
                }
                if (c.Receipts.Count > 0 && Totals(c).OWED <= 0)
                    c.Closed = DateTime.Now;
                return Reply(new CHECKIMPORTRESPONSETYPE(), rq, CodeOk, "OK");
            }
        }

        private static Seat SeatFor(Check c, int number)
        {
            number = SeatOf(number);
            var seat = c.Persons.FirstOrDefault(p => p.Number == number);
            if (seat == null)
                c.Persons.Add(seat = new Seat { Number = number });
            return seat;
        }

        private string ImportOrder(List<Line> lines, IMPORTORDER order)
        {
            int person = SeatOf(order.PERSON?.NUMBER ?? 1);
            Line line;
            if (order is IMPORTMENUITEM mi)
            {
                var entry = FindItem(mi.MENUITEM?.ID ?? 0);
                if (entry == null)
                    return $"Menu item {mi.MENUITEM?.ID} not found";
                line = new Line { Kind = mi.ITEMLEVEL > 0 ? "MODIFIER" : "ITEM", Id = entry.Id, Name = entry.Name, Detail = mi.DETAIL, Level = mi.ITEMLEVEL, Price = mi.PRICE, Quantity = mi.QUANTITY, Person = person };
            }
            else if (order is IMPORTCHARGE ch)
            {
                var entry = Menus.SelectMany(m => m.Charges).FirstOrDefault(x => x.Id == (ch.CHARGE?.ID ?? 0));
                if (entry == null)
                    return $"Charge {ch.CHARGE?.ID} not found";
                line = new Line { Kind = "CHARGE", Id = entry.Id, Name = entry.Name, Detail = ch.DETAIL, Price = ch.AMOUNT, Person = person };
            }
            else if (order is IMPORTDISCOUNT di)
            {
                var entry = Menus.SelectMany(m => m.Discounts).FirstOrDefault(x => x.Id == (di.DISCOUNT?.ID ?? 0));
                if (entry == null)
                    return $"Discount {di.DISCOUNT?.ID} not found";
                // Discounts are kept as negative amounts; a negative import amount takes one off again.
                if (di.AMOUNT < 0)
                {
                    var existing = lines.FirstOrDefault(l => l.Kind == "DISCOUNT" && l.Id == entry.Id && l.Price == di.AMOUNT);
                    if (existing == null)
                        return $"Discount {entry.Id} not found on check";
                    lines.Remove(existing);
                    return null;
                }
                line = new Line { Kind = "DISCOUNT", Id = entry.Id, Name = entry.Name, Detail = di.DETAIL, Price = -di.AMOUNT, Person = person };
            }
            else
                return "Unknown order type";

            if (line.Quantity < 0)
            {
                var existing = lines.LastOrDefault(l => l.Kind == line.Kind && l.Id == line.Id && l.Person == person && l.Quantity > 0);
                if (existing == null)
                    return $"Item {line.Name} not found on check";
                existing.Quantity += line.Quantity;
                if (existing.Quantity <= 0)
                    lines.Remove(existing);
                return null;
            }
            lines.Add(line);
            return null;
        }
    }
}
