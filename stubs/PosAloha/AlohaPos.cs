// Stand-in for an Aloha POS terminal interface: tables, checks, menu and employees in memory, answering the plug-in's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PosAloha
{
    public class AlohaPos
    {
        class Employee { public int Id; public string Name; public List<int> JobCodes; public bool Manager; }
        class MenuItem { public int Id; public string Name; public decimal Price; public bool OpenPrice; public bool OpenName; }
        class Row { public List<string> Messages = new List<string>(); public int EntryId; public int ItemId; public string Name; public decimal Price; public decimal Quantity = 1; public int ParentItemId; public int ExtraId; public int CompTypeId; public bool Ordered = true; }
        class Payment { public int TenderId; public string TenderName; public decimal Amount; public decimal Tip; }
        class Table { public int Id; public int Number; public string Name; }
        class Check
        {
            public int Id; public Table Table; public Employee Server; public DateTimeOffset Opened, LastOrder; public bool Closed;
            public List<Row> Rows = new List<Row>(); public List<Payment> Payments = new List<Payment>();
        }

        readonly object _lock = new object();
        readonly int _masterTermId;
        readonly decimal _taxRate;
        readonly HashSet<int> _terminals = new HashSet<int>();
        readonly Dictionary<int, Employee> _employees = new Dictionary<int, Employee>();
        readonly Dictionary<int, MenuItem> _menu = new Dictionary<int, MenuItem>();
        readonly Dictionary<int, string> _comps = new Dictionary<int, string>();
        readonly Dictionary<int, string> _tenders = new Dictionary<int, string>();
        readonly List<Table> _tables = new List<Table>();
        readonly Dictionary<int, Check> _checks = new Dictionary<int, Check>();
        readonly Dictionary<int, Employee> _loggedIn = new Dictionary<int, Employee>();   // terminal -> employee
        int _nextEntryId = 1;

        public AlohaPos(string seedJson)
        {
            var seed = JObject.Parse(seedJson);
            _masterTermId = (int)seed["masterTermId"];
            _taxRate = (decimal)seed["taxRate"];
            foreach (var t in seed["terminals"]) _terminals.Add((int)t);
            foreach (var e in seed["employees"])
                _employees[(int)e["id"]] = new Employee { Id = (int)e["id"], Name = (string)e["name"], JobCodes = e["jobCodes"].Select(j => (int)j).ToList(), Manager = (bool?)e["manager"] ?? false };
            foreach (var m in seed["menu"])
                _menu[(int)m["id"]] = new MenuItem { Id = (int)m["id"], Name = (string)m["name"], Price = (decimal?)m["price"] ?? 0m, OpenPrice = (bool?)m["openPrice"] ?? false, OpenName = (bool?)m["openName"] ?? false };
            foreach (var c in seed["comps"]) _comps[(int)c["id"]] = (string)c["name"];
            foreach (var t in seed["tenders"]) _tenders[(int)t["id"]] = (string)t["name"];
            foreach (var t in seed["tables"])
            {
                var table = new Table { Id = (int)t["id"], Number = (int)t["number"], Name = (string)t["name"] };
                _tables.Add(table);
                foreach (var c in t["checks"])
                {
                    var check = new Check { Id = (int)c["id"], Table = table, Server = _employees[(int)c["server"]] };
                    check.Opened = check.LastOrder = DateTimeOffset.Now.AddMinutes(-((int?)c["openedMinutesAgo"] ?? 0));
                    foreach (var i in c["items"])
                    {
                        var row = NewRow(_menu[(int)i["itemId"]], null, 0);
                        row.Quantity = (decimal?)i["quantity"] ?? 1m;
                        row.Ordered = (bool?)i["ordered"] ?? true;
                        check.Rows.Add(row);
                        foreach (var m in i["modifiers"] ?? new JArray())
                            check.Rows.Add(NewRow(_menu[(int)m], null, row.ItemId));
                    }
                    _checks[check.Id] = check;
                }
            }
        }

        /// <summary>Answers one request; every reply is a JSON object or array computed from the state.</summary>
        public JToken Handle(JObject request)
        {
            lock (_lock)
            {
                string function = (string)request["Function"];
                int termId = (int?)request["TermId"] ?? 0;
                var order = request["Order"] as JObject;
                int checkId = (int?)order?["CheckId"] ?? 0;
                switch (function)
                {
                    case "testconnect":
                        return new JObject { ["message"] = "OK", ["MasterTermId"] = _masterTermId };
                    case "login":
                        return Login(termId, request["Employee"] as JObject);
                    case "logout":
                        if (!_loggedIn.Remove(termId)) return Msg($"Terminal {termId}: no employee logged in 007");
                        return Msg("OK logged out");
                    case "opencheck":
                        return new JArray(_checks.Values.Where(c => !c.Closed).GroupBy(c => c.Table).Select(g => TableEntry(g.Key, g.ToList())));
                    case "checkdetails":
                        return _checks.TryGetValue(checkId, out var found) ? Details(found) : Msg($"Check {checkId} does not exist 01C");
                }

                if (!_terminals.Contains(termId)) return Msg($"Terminal {termId} not found 00F");
                if (!_loggedIn.TryGetValue(termId, out var user)) return Msg($"Terminal {termId}: no employee logged in 007");

                if (function == "createnewticket") return CreateNewTicket(request["Employee"] as JObject);
                if (!_checks.TryGetValue(checkId, out var check)) return Msg($"Check {checkId} does not exist 01C");
                if (check.Closed) return Msg($"Check {checkId} is closed 016");
                switch (function)
                {
                    case "additemtocheck":
                        return AddItem(check, request["Item"] as JObject);
                    case "orderitems":
                        check.Rows.ForEach(r => r.Ordered = true);
                        check.LastOrder = DateTimeOffset.Now;
                        return Msg("OK items ordered");
                    case "applycomp":
                        return ApplyComp(check, request["Comp"] as JObject);
                    case "applypayment":
                        return ApplyPayment(check, request["Payment"] as JObject);
                    case "closecheck":
                        if (check.Rows.Any(r => !r.Ordered)) return Msg($"Check {checkId} has unordered items 017");
                        var due = Due(check);
                        if (due > 0m) return Msg($"Check {checkId} has a balance due of {due:0.00} 018");
                        check.Closed = true;
                        return Msg("OK check closed");
                }
                return Msg($"Unknown function {function} 001");
            }
        }

        JToken Login(int termId, JObject employee)
        {
            if (!_terminals.Contains(termId)) return Msg($"Terminal {termId} not found 00F");
            int id = (int?)employee?["EmployeeId"] ?? 0;
            if (!_employees.TryGetValue(id, out var e)) return Msg($"Employee {id} not found 00D");
            if (!e.JobCodes.Contains((int?)employee["JobCodeId"] ?? 0)) return Msg($"Employee {id} has no job code {employee["JobCodeId"]} 00E");
            if (_loggedIn.TryGetValue(termId, out var current) && current == e) return Msg($"Employee {id} already logged in 002");
            _loggedIn[termId] = e;
            return Msg($"OK employee {id} logged in");
        }

        JToken CreateNewTicket(JObject employee)
        {
            int id = (int?)employee?["EmployeeId"] ?? 0;
            if (!_employees.TryGetValue(id, out var server)) return Msg($"Employee {id} not found 00D");
            var table = new Table { Id = _tables.Max(t => t.Id) + 1, Number = _tables.Max(t => t.Number) + 1 };
            table.Name = "Table " + table.Number;
            _tables.Add(table);
            var check = new Check { Id = _checks.Keys.DefaultIfEmpty(0).Max() + 1, Table = table, Server = server, Opened = DateTimeOffset.Now, LastOrder = DateTimeOffset.Now };
            _checks[check.Id] = check;
            return new JArray(TableEntry(table, new List<Check> { check }));
        }

        JToken AddItem(Check check, JObject item)
        {
            int itemId = (int?)item?["ItemId"] ?? 0;
            if (!_menu.TryGetValue(itemId, out var menuItem)) return Msg($"Item {itemId} not found 050");
            var row = NewRow(menuItem, item, 0);
            var rows = new List<Row> { row };
            foreach (JObject modifier in (item["ModifierItems"] as JArray ?? new JArray()))
            {
                int modifierId = (int?)modifier["ItemId"] ?? 0;
                if (modifierId == 0)
                    // special message: a note kept on the entry for the kitchen, not a line of the check
                    row.Messages.Add((string)modifier["ItemName"]);
                else if (_menu.TryGetValue(modifierId, out var m))
                    rows.Add(NewRow(m, modifier, itemId));
                else
                    return Msg($"Modifier {modifierId} not found 051");
            }
            check.Rows.AddRange(rows);
            check.LastOrder = DateTimeOffset.Now;
            return Msg($"OK item {itemId} added, entry {row.EntryId}");
        }

        JToken ApplyComp(Check check, JObject comp)
        {
            int compTypeId = (int?)comp?["CompTypeId"] ?? 0;
            if (!_comps.TryGetValue(compTypeId, out var name)) return Msg($"Comp {compTypeId} not found 030");
            if (!_employees.TryGetValue((int?)comp["ManagerId"] ?? 0, out var manager) || !manager.Manager) return Msg($"Manager approval required 031");
            decimal amount = (decimal?)comp["CompAmount"] ?? 0m;
            if (amount <= 0m || amount > Subtotal(check)) return Msg($"Comp amount {amount:0.00} not valid for check {check.Id} 032");
            check.Rows.Add(new Row { EntryId = _nextEntryId++, Name = name, Price = amount, CompTypeId = compTypeId });
            return Msg($"OK comp {compTypeId} applied");
        }

        JToken ApplyPayment(Check check, JObject payment)
        {
            int tenderId = (int?)payment?["TenderId"] ?? 0;
            if (!_tenders.TryGetValue(tenderId, out var name)) return Msg($"Tender {tenderId} not found 040");
            decimal amount = (decimal?)payment["TenderAmount"] ?? 0m;
            if (amount <= 0m || amount > Due(check)) return Msg($"Payment {amount:0.00} not valid, balance due {Due(check):0.00} 041");
            check.Payments.Add(new Payment { TenderId = tenderId, TenderName = name, Amount = amount, Tip = (decimal?)payment["TipAmount"] ?? 0m });
            return Msg($"OK payment applied");
        }

        Row NewRow(MenuItem menuItem, JObject sent, int parentItemId)
        {
            string sentName = (string)sent?["ItemName"];
            return new Row
            {
                EntryId = _nextEntryId++,
                ItemId = menuItem.Id,
                Name = menuItem.OpenName && !string.IsNullOrEmpty(sentName) ? sentName : menuItem.Name,
                Price = menuItem.OpenPrice ? ((decimal?)sent?["ItemPrice"] ?? 0m) : menuItem.Price,
                ParentItemId = parentItemId,
                ExtraId = (int?)sent?["ExtraId"] ?? 0
            };
        }

        decimal Subtotal(Check c) => c.Rows.Sum(r => r.CompTypeId > 0 ? -r.Price : r.Price * r.Quantity);
        decimal Tax(Check c) => Math.Round(Math.Max(0m, Subtotal(c)) * _taxRate, 2, MidpointRounding.AwayFromZero);
        decimal Total(Check c) => Math.Max(0m, Subtotal(c)) + Tax(c);
        decimal Due(Check c) => Total(c) - c.Payments.Sum(p => p.Amount);

        JObject TableEntry(Table table, List<Check> checks) => new JObject
        {
            ["Id"] = table.Id,
            ["TableNum"] = table.Number,
            ["Name"] = table.Name,
            ["Server"] = checks[0].Server.Name,
            ["Date_Time"] = checks.Min(c => c.Opened).ToString("o"),
            ["LastOrderTime"] = checks.Max(c => c.LastOrder).ToString("o"),
            ["CheckIds"] = new JArray(checks.Select(c => c.Id))
        };

        JArray Details(Check c)
        {
            var sections = new JArray();
            if (c.Rows.Count > 0)
                sections.Add(new JArray(c.Rows.Select(r => new JObject
                {
                    ["LongName"] = r.Name, ["EntryId"] = r.EntryId, ["ItemId"] = r.ItemId,
                    ["TotalPrice"] = r.Price, ["Quantity"] = r.Quantity,
                    ["ParentItemId"] = r.ParentItemId, ["ExtraId"] = r.ExtraId, ["CompTypeId"] = r.CompTypeId
                })));
            sections.Add(new JArray(new JObject
            {
                ["TaxTotal"] = Tax(c), ["GrandTotal"] = Total(c), ["TotalAmountDue"] = Due(c), ["IsCheckClose"] = c.Closed
            }));
            sections.Add(new JArray(new JObject
            {
                ["TableNum"] = c.Table.Number, ["Name"] = c.Table.Name, ["Server"] = c.Server.Name, ["Date_Time"] = c.Opened.ToString("o")
            }));
            if (c.Payments.Count > 0)
                sections.Add(new JArray(c.Payments.Select(p => new JObject { ["TenderId"] = p.TenderId, ["TenderAmount"] = p.Amount, ["TenderName"] = p.TenderName })));
            return sections;
        }

        static JObject Msg(string text) => new JObject { ["message"] = text };
    }
}
