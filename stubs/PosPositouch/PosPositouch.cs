// Stand-in for the Positouch POS: a process named SPCWIN, its indatxml.exe menu export, and the XML drop folders it answers from in-memory checks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace PosPositouch
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var self = Assembly.GetEntryAssembly().Location;
            // The same file, copied beside SPCWIN as indatxml.exe, is the POS's menu export tool.
            if (string.Equals(Path.GetFileNameWithoutExtension(self), "indatxml", StringComparison.OrdinalIgnoreCase))
                return PositouchPos.ExportMenu(Path.ChangeExtension(self, ".xml"), args);

            string root = "/tmp/MiveZoPositouch", seed = Path.Combine(Path.GetDirectoryName(self), "seed.xml");
            for (var i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--root") root = args[i + 1];
                if (args[i] == "--seed") seed = args[i + 1];
            }
            var pos = new PositouchPos(root, seed);
            pos.Start();
            Console.WriteLine($"Positouch stand-in: SPCWIN in {pos.ProgramFolder}, request folders under {root}. Ctrl+C stops.");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            pos.Stop();
            return 0;
        }
    }

    public class Line
    {
        public int Serial;
        public string ItemNumber, Name, Memo, Screen, Cell;
        public decimal Price, Quantity = 1;
        public bool Deleted;
        public List<Line> Options = new List<Line>();
        public decimal Total => Price * Quantity + Options.Sum(o => o.Price * o.Quantity);
    }

    public class Check
    {
        public int Number, Table, Server, NextSerial = 1;
        public string Name, DiscountCode, DiscountName;
        public DateTime Opened = DateTime.Now;
        public bool OpenAtTerminal;
        public decimal Discount, ServiceCharge;
        public List<Line> Lines = new List<Line>();
        public List<(string Type, string Name, decimal Amount, decimal Tip)> Payments = new List<(string, string, decimal, decimal)>();
    }

    public class PositouchPos
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly string seedPath;
        readonly XElement seed;
        readonly decimal taxRate;
        int nextCheckNumber;
        readonly Dictionary<int, Check> checks = new Dictionary<int, Check>();
        readonly object sync = new object();
        Process spcwin;
        Thread watcher;
        volatile bool running;

        public string Root { get; }
        public string ProgramFolder => Path.Combine(Root, "SPCWIN");
        public string OpenChecksInPath => Path.Combine(Root, "OPEN_CHECKS", "REQ");
        public string OpenChecksOutPath => Path.Combine(Root, "xml_request");
        public string OrderInPath => Path.Combine(Root, "XML_ORDERING", "REQ");
        public string OrderOutPath => Path.Combine(Root, "xml_confirm");
        public string ClosePath => Path.Combine(Root, "xml_close");

        public PositouchPos(string root, string seedFile)
        {
            Root = Path.GetFullPath(root);
            seedPath = seedFile;
            seed = XElement.Load(seedFile);
            taxRate = Dec((string)seed.Attribute("TaxRate") ?? "0");
            nextCheckNumber = (int?)seed.Attribute("NextCheckNumber") ?? 1;
            foreach (var c in seed.Elements("Check"))
            {
                var check = new Check
                {
                    Number = (int)c.Attribute("Number"),
                    Table = (int)c.Attribute("Table"),
                    Server = (int)c.Attribute("Server"),
                    Name = (string)c.Attribute("Name"),
                    OpenAtTerminal = (string)c.Attribute("OpenAtTerminal") == "1",
                    ServiceCharge = Dec((string)c.Attribute("ServiceCharge") ?? "0"),
                };
                foreach (var i in c.Elements("Item"))
                {
                    var line = NewLine(check, Menu((string)i.Attribute("Number")), Dec((string)i.Attribute("Quantity") ?? "1"));
                    foreach (var o in i.Elements("Option"))
                        line.Options.Add(NewLine(null, Menu((string)o.Attribute("Number")), 1));
                    check.Lines.Add(line);
                }
                checks[check.Number] = check;
            }
        }

        /// <summary>Makes the POS program folder (SPCWIN, indatxml.exe, its menu), starts SPCWIN and the folder watcher.</summary>
        public void Start()
        {
            foreach (var dir in new[] { ProgramFolder, OpenChecksInPath, OpenChecksOutPath, OrderInPath, OrderOutPath, ClosePath })
                Directory.CreateDirectory(dir);
            // Requests, replies and close files left by an earlier run are about checks this run does not hold.
            foreach (var file in new[] { OpenChecksInPath, OpenChecksOutPath, OrderInPath, OrderOutPath, ClosePath }.SelectMany(Directory.GetFiles)) File.Delete(file);
            var pidFile = Path.Combine(ProgramFolder, "SPCWIN.pid");
            if (File.Exists(pidFile))
            {
                // An SPCWIN left behind by an earlier run of this stand-in (killed without Stop).
                try
                {
                    var old = Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim()));
                    if (old.ProcessName == "SPCWIN") { old.Kill(); for (var i = 0; i < 40 && Directory.Exists($"/proc/{old.Id}"); i++) Thread.Sleep(50); }
                }
                catch (Exception) { }
            }
            var exe = Path.Combine(ProgramFolder, "SPCWIN");
            File.Copy(new[] { "/bin/sleep", "/usr/bin/sleep" }.First(File.Exists), exe, true);
            Process.Start("chmod", $"+x \"{exe}\"").WaitForExit();
            var tool = Path.Combine(ProgramFolder, "indatxml.exe");
            File.Copy(typeof(PositouchPos).Assembly.Location, tool, true);
            Process.Start("chmod", $"+x \"{tool}\"").WaitForExit();
            File.Copy(seedPath, Path.ChangeExtension(tool, ".xml"), true);
            spcwin = Process.Start(new ProcessStartInfo(exe, "infinity") { UseShellExecute = false });
            File.WriteAllText(pidFile, spcwin.Id.ToString());
            running = true;
            watcher = new Thread(Watch) { IsBackground = true, Name = "PositouchWatcher" };
            watcher.Start();
        }

        public void Stop()
        {
            running = false;
            watcher?.Join(2000);
            try { if (spcwin != null && !spcwin.HasExited) { spcwin.Kill(); spcwin.WaitForExit(2000); } } catch (Exception) { }
            File.Delete(Path.Combine(ProgramFolder, "SPCWIN.pid"));
        }

        /// <summary>indatxml.exe -c -o FILE: writes the menu of the seed beside it as IndataDbf/MenuItem.</summary>
        public static int ExportMenu(string menuSource, string[] args)
        {
            var outFile = "ec-outfile.xml";
            for (var i = 0; i + 1 < args.Length; i++)
                if (args[i] == "-o") outFile = args[i + 1];
            var doc = new XElement("IndataDbf", XElement.Load(menuSource).Elements("MenuItem").Select(m => new XElement("MenuItem",
                new XElement("Description", (string)m.Attribute("Description")),
                new XElement("ItemNumber", (string)m.Attribute("ItemNumber")),
                new XElement("Price1", (string)m.Attribute("Price1")))));
            doc.Save(outFile);
            return 0;
        }

        void Watch()
        {
            while (running)
            {
                foreach (var (dir, handler) in new (string, Func<XDocument, (string, XElement)>)[] { (OpenChecksInPath, OpenChecks), (OrderInPath, Order) })
                {
                    foreach (var file in Directory.GetFiles(dir).Where(f => f.EndsWith(".XML", StringComparison.OrdinalIgnoreCase)))
                    {
                        try
                        {
                            var request = XDocument.Load(file);
                            File.Delete(file);
                            (string name, XElement reply) result;
                            lock (sync) result = handler(request);
                            var target = Path.Combine(dir == OrderInPath ? OrderOutPath : OpenChecksOutPath, result.name);
                            result.reply.Save(target + ".tmp");
                            File.Move(target + ".tmp", target);
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine($"Positouch stand-in: {Path.GetFileName(file)}: {e.Message}");
                        }
                    }
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>OpenChecksRequest{Check?, ResponseFileName n} → OC&lt;n&gt;.XML with the open checks (or the one asked).</summary>
        (string, XElement) OpenChecks(XDocument request)
        {
            var r = request.Root;
            var wanted = (string)r.Element("Check");
            var reply = new XElement("OpenChecks", checks.Values
                .Where(c => string.IsNullOrWhiteSpace(wanted) || c.Number.ToString() == wanted.Trim())
                .OrderBy(c => c.Number).Select(CheckElement));
            return ($"OC{(string)r.Element("ResponseFileName")}.XML", reply);
        }

        /// <summary>Orders/NewOrder (Function 1) or Orders/UpdateOrder (3 items, name lines, deletions, discount; 4 payment) → OrderConfirmation.</summary>
        (string, XElement) Order(XDocument request)
        {
            var order = request.Root.Elements().First();
            var reference = (string)order.Element("ReferenceNumber");
            var header = order.Element("Check")?.Element("CheckHeader");
            Check check;
            string error = null;
            if (order.Name == "NewOrder")
            {
                check = new Check { Number = nextCheckNumber++, Table = (int?)header?.Element("TableNumber") ?? 0, Server = (int?)header?.Element("ServerNumber") ?? 0 };
                checks[check.Number] = check;
            }
            else if (!checks.TryGetValue((int?)order.Element("CheckNumber") ?? 0, out check))
            {
                error = "Check not found";
            }
            else if (check.OpenAtTerminal)
            {
                error = "Check is open at a terminal";
            }
            else if ((int?)order.Element("Function") == 4)
            {
                error = Pay(check, order.Element("Payment"));
            }
            else
            {
                error = Update(check, order.Element("Check"));
            }
            var transaction = new XElement("Transaction",
                new XElement("ReferenceNumber", reference),
                new XElement("ResponseCode", error == null ? 0 : 1));
            if (error != null) transaction.Add(new XElement("ErrorText", error));
            if (check != null)
                transaction.Add(new XElement("CheckNumber", check.Number), new XElement("CheckDiscount", Money(check.Discount)));
            return ($"C{reference}.xml", new XElement("OrderConfirmation", transaction));
        }

        string Update(Check check, XElement body)
        {
            var header = body.Element("CheckHeader");
            var added = new List<Line>();
            Line parent = null;
            foreach (var detail in body.Elements("ItemDetail"))
            {
                var menu = (string)detail.Element("ScreenCell") is string sc
                    ? seed.Elements("MenuItem").FirstOrDefault(m => $"{(string)m.Attribute("Screen")},{(string)m.Attribute("Cell")}" == sc)
                    : Menu((string)detail.Element("ItemNumber"));
                if (menu == null) return $"Item not on the menu: {detail}";
                var line = NewLine(null, menu, Dec((string)detail.Element("Quantity") ?? "1"));
                if (detail.Element("Price") != null) line.Price = Dec((string)detail.Element("Price"));
                line.Memo = (string)detail.Element("Memo");
                // An option item belongs to the item line before it.
                if ((string)menu.Attribute("Option") == "Y" && parent != null) parent.Options.Add(line);
                else if ((string)menu.Attribute("Option") == "Y") return $"Option {line.ItemNumber} without an item";
                else { added.Add(line); parent = line; }
            }
            var deletion = (int?)body.Element("DeleteDiscount")?.Element("DeletionSerialNumber");
            var deleted = deletion == null ? null : check.Lines.FirstOrDefault(l => !l.Deleted && l.Serial == deletion);
            if (deletion != null && deleted == null) return $"No line with serial number {deletion}";
            var discountNumber = (string)header?.Element("DiscountNumber");
            var discount = discountNumber == null ? null : seed.Elements("Discount").FirstOrDefault(d => (string)d.Attribute("Number") == discountNumber);
            if (discountNumber != null && discount == null) return $"Discount {discountNumber} does not exist";

            foreach (var line in added) { line.Serial = check.NextSerial++; check.Lines.Add(line); }
            if (deleted != null) deleted.Deleted = true;
            if (discount != null)
            {
                check.DiscountCode = discountNumber;
                check.DiscountName = (string)discount.Attribute("Name");
                check.Discount = Math.Min(check.Discount + Dec((string)header.Element("OpenDollarDiscount") ?? "0"), Subtotal(check));
            }
            return null;
        }

        string Pay(Check check, XElement payment)
        {
            if (payment == null || !payment.Elements("PaymentDetail").Any()) return "No payment";
            foreach (var p in payment.Elements("PaymentDetail"))
            {
                var type = (string)p.Element("PaymentType");
                var tender = seed.Elements("Tender").FirstOrDefault(t => (string)t.Attribute("Number") == type);
                if (tender == null) return $"Payment type {type} does not exist";
                var tip = Dec((string)p.Element("PaymentTip") ?? "0");
                check.Payments.Add((type, (string)tender.Attribute("Name"), Dec((string)p.Element("PaymentAmount")) - tip, tip));
            }
            // A check paid in full is closed: it leaves the open checks and its close file is written.
            if (check.Payments.Sum(p => p.Amount) >= Total(check))
            {
                checks.Remove(check.Number);
                var file = Path.Combine(ClosePath, $"D{check.Number}.xml");
                new XElement("CheckClose", CheckElement(check)).Save(file + ".tmp");
                File.Move(file + ".tmp", file);
            }
            return null;
        }

        XElement CheckElement(Check c)
        {
            var server = seed.Elements("Employee").FirstOrDefault(e => (int)e.Attribute("Number") == c.Server);
            var header = new XElement("CheckHeader", new XElement("CheckNumber", c.Number));
            if (c.Name != null) header.Add(new XElement("Name", c.Name));
            header.Add(new XElement("TableNumber", c.Table),
                new XElement("CheckOpenDate", c.Opened.ToString("MM/dd/yyyy", Inv)),
                new XElement("CheckOpenTime", c.Opened.ToString("HH:mm:ss", Inv)),
                new XElement("ServerName", (string)server?.Attribute("Name") ?? ""),
                new XElement("ServerNumber", c.Server),
                new XElement("TaxTotal", Money(Tax(c))),
                new XElement("CheckTotal", Money(Total(c))),
                new XElement("OpenAtTerminal", c.OpenAtTerminal ? 1 : 0),
                new XElement("DiscountAmount", Money(c.Discount)),
                new XElement("DiscountCode", c.DiscountCode ?? ""),
                new XElement("DiscountName", c.DiscountName ?? ""),
                new XElement("ServiceChargeAmount", Money(c.ServiceCharge)));
            var check = new XElement("Check", header);
            foreach (var l in c.Lines)
            {
                var item = LineElement(l);
                item.Add(new XElement("Deleted", l.Deleted ? "Y" : "N"),
                    new XElement("SerialNumber", l.Serial),
                    new XElement("FullPrice", Money(l.Total)),
                    new XElement("Quantity", l.Quantity.ToString("0.##", Inv)),
                    l.Options.Select(o => { var e = LineElement(o); e.Name = "Option"; return e; }));
                check.Add(item);
            }
            foreach (var p in c.Payments)
                check.Add(new XElement("CreditCardAuth", new XElement("CreditCardNumber", "xxxx"), new XElement("Amount", Money(p.Amount)),
                    new XElement("CreditCardName", p.Name), new XElement("ReferenceNumber", p.Type)));
            return check;
        }

        static XElement LineElement(Line l) => new XElement("ItemDetail",
            new XElement("ItemNumber", l.ItemNumber), new XElement("ScreenNumber", l.Screen ?? ""), new XElement("CellNumber", l.Cell ?? ""),
            new XElement("ItemName", l.Name), new XElement("Memo", l.Memo ?? ""));

        Line NewLine(Check check, XElement menu, decimal quantity)
        {
            var line = new Line
            {
                ItemNumber = (string)menu.Attribute("ItemNumber"),
                Name = (string)menu.Attribute("Description"),
                Price = Dec((string)menu.Attribute("Price1")),
                Quantity = quantity,
                Screen = (string)menu.Attribute("Screen"),
                Cell = (string)menu.Attribute("Cell"),
            };
            if (check != null) line.Serial = check.NextSerial++;
            return line;
        }

        XElement Menu(string itemNumber) => seed.Elements("MenuItem").FirstOrDefault(m => (string)m.Attribute("ItemNumber") == itemNumber?.Trim());
        static decimal Subtotal(Check c) => c.Lines.Where(l => !l.Deleted).Sum(l => l.Total);
        decimal Tax(Check c) => Math.Round((Subtotal(c) - c.Discount) * taxRate, 2, MidpointRounding.AwayFromZero);
        decimal Total(Check c) => Subtotal(c) - c.Discount + c.ServiceCharge + Tax(c);
        static decimal Dec(string s) => decimal.Parse(s.Replace(",", ""), NumberStyles.Number, Inv);
        static string Money(decimal d) => d.ToString("0.00", Inv);
    }
}
