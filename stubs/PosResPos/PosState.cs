// Stand-in for the ELMETOR_RES POS: its database, a SQLite file with the POS's own tables (checks chk_dtl, transactions
// trans_dtl, detail lines dtl with mi_dtl/dsvc_dtl/tmed_dtl, menu items mi_def, discounts and service charges dsvc_def,
// tender media and service totals tmed_def, tables tbl_def, employees emp_def), made afresh from a small JSON file at
// start. The web-service operations the plug-in calls read and write these tables and compute the totals; the plug-in's
// own SQL reads the same file through the MdsSysUtilsProxy stand-in (stubs/MdsSysUtils).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Plugins.ResPosApi;
using StandIns;

namespace PosResPos
{
    public class Employee { public int emp_seq, obj_num; public string first_name, last_name, chk_name, id; }
    public class Table { public int obj_num; public string name; public int num_seats; }
    public class MenuItem { public int obj_num; public string name; public decimal price; }
    /// <summary>A discount ('D') or service charge ('S') definition: a fixed amount, or a percentage when amt is 0.</summary>
    public class Dsvc { public int obj_num; public string name, type; public decimal amt, percentage; }
    /// <summary>A tender medium ('T') or service total ('S').</summary>
    public class Tender { public int obj_num; public string name, type = "T"; }
    /// <summary>A seeded check: its menu items, each with its condiments' object numbers.</summary>
    public class Check { public int seq, num, employee, table; public string id = ""; public List<SeedItem> items = new List<SeedItem>(); }
    public class SeedItem { public int obj_num; public int[] condiments = new int[0]; }

    public class PosState : SqliteStore
    {
        /// <summary>The database file: ELMETOR_RES_DB, else the one the native library opens for database "elmetor".</summary>
        public static string DefaultDatabase => Environment.GetEnvironmentVariable("ELMETOR_RES_DB") is string f && f != "" ? f : "/tmp/posrespos/elmetor.db";

        const string Schema = @"
CREATE TABLE emp_def (emp_seq INTEGER PRIMARY KEY, obj_num INTEGER, first_name TEXT, middle_name TEXT, last_name TEXT, chk_name TEXT, id TEXT);
CREATE TABLE tbl_def (tbl_seq INTEGER PRIMARY KEY, obj_num INTEGER, name TEXT, num_seats INTEGER);
CREATE TABLE mi_def (mi_seq INTEGER PRIMARY KEY, obj_num INTEGER, name_1 TEXT, price NUMERIC);
CREATE TABLE dsvc_def (dsvc_seq INTEGER PRIMARY KEY, obj_num INTEGER, name TEXT, type TEXT, amt NUMERIC, percentage NUMERIC);
CREATE TABLE tmed_def (tmed_seq INTEGER PRIMARY KEY, obj_num INTEGER, name TEXT, type TEXT);
CREATE TABLE chk_dtl (chk_seq INTEGER PRIMARY KEY, chk_num INTEGER, chk_open TEXT DEFAULT 'T', chk_open_date_time TEXT, chk_clsd_date_time TEXT,
  id TEXT, emp_seq INTEGER, tbl_seq INTEGER, sub_ttl NUMERIC DEFAULT 0, tax_ttl NUMERIC DEFAULT 0, auto_svc_ttl NUMERIC DEFAULT 0,
  other_svc_ttl NUMERIC DEFAULT 0, pymnt_ttl NUMERIC DEFAULT 0, amt_due_ttl NUMERIC DEFAULT 0, pending_discount_ttl NUMERIC DEFAULT 0,
  void_chk_seq INTEGER DEFAULT 0, num_chk_info_lines INTEGER DEFAULT 0);
CREATE TABLE trans_dtl (trans_seq INTEGER PRIMARY KEY, chk_seq INTEGER, chk_emp_seq INTEGER);
CREATE TABLE dtl (trans_seq INTEGER, dtl_seq INTEGER, dtl_id INTEGER, dtl_type TEXT, record_type TEXT, dtl_index INTEGER, dtl_status TEXT,
  dtl_name TEXT, chk_cnt NUMERIC, chk_ttl NUMERIC, inclusive_tax_ttl NUMERIC DEFAULT 0, comm_ttl NUMERIC DEFAULT 0, rpt_cnt NUMERIC, rpt_ttl NUMERIC,
  ob_dtl05_void_flag TEXT, seat INTEGER DEFAULT 1, shared_numerator INTEGER DEFAULT 0, shared_denominator INTEGER DEFAULT 0);
CREATE TABLE mi_dtl (trans_seq INTEGER, dtl_seq INTEGER, obj_num INTEGER, parent_dtl_seq INTEGER);
CREATE TABLE dsvc_dtl (trans_seq INTEGER, dtl_seq INTEGER, obj_num INTEGER, parent_trans_seq INTEGER, parent_dtl_id INTEGER);
CREATE TABLE tmed_dtl (trans_seq INTEGER, dtl_seq INTEGER, obj_num INTEGER);
CREATE TABLE sale_dtl (trans_seq INTEGER, charged_tip_ttl NUMERIC);";

        /// <summary>A check row as the operations use it.</summary>
        class Row { public int seq, num, employee, table, empSeq; public string id; public decimal sub, tax, service, due, paid; public bool open; public DateTime opened; }

        public decimal tax_rate;
        public List<Employee> employees = new List<Employee>();
        public List<Table> tables = new List<Table>();
        public List<MenuItem> menu = new List<MenuItem>();
        public List<Dsvc> dsvc = new List<Dsvc>();
        public List<Tender> tenders = new List<Tender>();
        public List<Check> checks = new List<Check>();

        readonly object sync = new object();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static string Now => DateTimeOffset.Now.ToString("yyyy-MM-dd HH:mm:sszzz", Inv);

        /// <summary>Makes the database file afresh from the seed file.</summary>
        public static PosState Load(string seedPath, string database)
        {
            var s = JsonConvert.DeserializeObject<PosState>(File.ReadAllText(seedPath));
            s.Create(database, Schema);
            foreach (var e in s.employees) s.Exec("INSERT INTO emp_def (emp_seq, obj_num, first_name, last_name, chk_name, id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", e.emp_seq, e.obj_num, e.first_name, e.last_name, e.chk_name, e.id);
            foreach (var t in s.tables) s.Exec("INSERT INTO tbl_def (obj_num, name, num_seats) VALUES (@p0, @p1, @p2)", t.obj_num, t.name, t.num_seats);
            foreach (var m in s.menu) s.Exec("INSERT INTO mi_def (obj_num, name_1, price) VALUES (@p0, @p1, @p2)", m.obj_num, m.name, m.price);
            foreach (var d in s.dsvc) s.Exec("INSERT INTO dsvc_def (obj_num, name, type, amt, percentage) VALUES (@p0, @p1, @p2, @p3, @p4)", d.obj_num, d.name, d.type, d.amt, d.percentage);
            foreach (var t in s.tenders) s.Exec("INSERT INTO tmed_def (obj_num, name, type) VALUES (@p0, @p1, @p2)", t.obj_num, t.name, t.type);
            foreach (var c in s.checks)
            {
                var items = c.items.Select(i => new ResPosAPI_MenuItem { MenuItem = new ResPosAPI_MenuItemDefinition { MiObjectNum = i.obj_num }, Condiments = i.condiments.Select(n => new ResPosAPI_MenuItemDefinition { MiObjectNum = n }).ToArray() }).ToArray();
                s.NewCheck(c.seq, c.num, c.employee, c.table, c.id, items, null, null);
            }
            return s;
        }

        public object[] Call(string op, object[] a)
        {
            lock (sync)
            {
                switch (op)
                {
                    case "GetOpenChecks":
                        return new object[] { Checks("C.chk_open = 'T' AND (@p0 = 0 OR E.obj_num = @p0)", (int)a[0]).Select(Summary).ToArray() };
                    case "GetCheckSummaryWithSeats":
                        return new object[] { a[2], SummaryWithSeats(Find((int)a[0], 0)) };
                    case "AddToExistingCheck":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            var c = Find(gc.CheckSeq, gc.CheckNum);
                            if (!c.open) throw new InvalidOperationException($"Check {c.num} is closed");
                            using (var tx = db.BeginTransaction())
                            {
                                Post(c.seq, EmployeeSeq(gc.CheckEmployeeObjectNum), (ResPosAPI_MenuItem[])a[1], (ResPosAPI_SvcCharge)a[3], (ResPosAPI_Discount)a[4]);
                                if (!string.IsNullOrEmpty(gc.CheckID)) Exec("UPDATE chk_dtl SET id = @p0 WHERE chk_seq = @p1", gc.CheckID, c.seq);
                                tx.Commit();
                            }
                            c = Find(c.seq, 0);
                            return new object[] { GuestCheck(c), a[1], a[2], a[3], a[4], a[5], Totals(c) };
                        }
                    case "PostTransaction":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            int seq = Convert.ToInt32(Scalar("SELECT IFNULL(MAX(chk_seq), 0) + 1 FROM chk_dtl"));
                            int num = Convert.ToInt32(Scalar("SELECT IFNULL(MAX(chk_num), 0) + 1 FROM chk_dtl"));
                            NewCheck(seq, num, gc.CheckEmployeeObjectNum, gc.CheckTableObjectNum, gc.CheckID ?? "", (ResPosAPI_MenuItem[])a[1], (ResPosAPI_SvcCharge)a[3], (ResPosAPI_Discount)a[4]);
                            var c = Find(seq, 0);
                            return new object[] { GuestCheck(c), a[1], a[2], a[3], a[4], a[5], Totals(c) };
                        }
                    case "AddPaymentBySeat":
                        {
                            var gc = (ResPosAPI_GuestCheck)a[0];
                            var c = Find(gc.CheckSeq, gc.CheckNum);
                            if (!c.open) throw new InvalidOperationException($"Check {c.num} is closed");
                            using (var tx = db.BeginTransaction())
                            {
                                int trans = Transaction(c.seq, c.empSeq);
                                foreach (var seat in (ResPosAPI_SeatPayment[])a[1] ?? new ResPosAPI_SeatPayment[0])
                                    foreach (var t in seat.pSeatPayments ?? new ResPosAPI_TmedDetailItemEx[0])
                                    {
                                        var tender = tenders.FirstOrDefault(x => x.obj_num == t.TmedObjectNum && x.type == "T")
                                            ?? throw new InvalidOperationException($"Tender media {t.TmedObjectNum} not found");
                                        // A partial payment names its amount; otherwise the e-payment's base amount is paid.
                                        decimal amount = Amount(t.TmedPartialPayment) != 0 ? Amount(t.TmedPartialPayment) : Amount(t.TmedEPayment?.BaseAmount);
                                        int dtl = Detail(trans, c.seq, "T", tender.name, amount).seq;
                                        Exec("INSERT INTO tmed_dtl (trans_seq, dtl_seq, obj_num) VALUES (@p0, @p1, @p2)", trans, dtl, tender.obj_num);
                                    }
                                Recompute(c.seq, true);
                                tx.Commit();
                                c = Find(c.seq, 0);
                                var seats = new[] { Seat(c) };
                                return new object[] { GuestCheck(c), a[1], a[2], seats, new ResPosAPI_SeatTmedVoucher[0] };
                            }
                        }
                }
                throw new InvalidOperationException($"Operation {op} is not served by this POS stand-in");
            }
        }

        void NewCheck(int seq, int num, int employee, int table, string id, ResPosAPI_MenuItem[] items, ResPosAPI_SvcCharge svc, ResPosAPI_Discount discount)
        {
            int empSeq = EmployeeSeq(employee);
            using (var tx = db.BeginTransaction())
            {
                Exec("INSERT INTO chk_dtl (chk_seq, chk_num, chk_open_date_time, id, emp_seq, tbl_seq) VALUES (@p0, @p1, @p2, @p3, @p4, (SELECT tbl_seq FROM tbl_def WHERE obj_num = @p5))",
                    seq, num, Now, id, empSeq, table);
                Post(seq, empSeq, items, svc, discount);
                tx.Commit();
            }
        }

        /// <summary>One posting: a transaction with the menu items (condiments linked to their item), a service charge
        /// and a check discount; then the check's totals.</summary>
        void Post(int check, int empSeq, ResPosAPI_MenuItem[] items, ResPosAPI_SvcCharge svc, ResPosAPI_Discount discount)
        {
            int trans = Transaction(check, empSeq);
            foreach (var mi in items ?? new ResPosAPI_MenuItem[0])
            {
                int parent = AddMenuItem(trans, check, mi.MenuItem, 0);
                foreach (var condiment in mi.Condiments ?? new ResPosAPI_MenuItemDefinition[0])
                    AddMenuItem(trans, check, condiment, parent);
            }
            if (svc != null && svc.SvcChgObjectNum != 0)
            {
                var d = Definition(svc.SvcChgObjectNum, "S");
                decimal amount = Amount(svc.SvcChgAmountOrPercent);
                if (amount == 0) amount = d.amt != 0 ? d.amt : Math.Round(Recompute(check) * d.percentage / 100m, 2);
                AddDsvc(trans, check, d, amount, 0, 0);
            }
            if (discount != null && discount.DiscObjectNum != 0)
                AddDiscount(trans, check, discount, Recompute(check), 0, 0);
            Recompute(check);
        }

        int AddMenuItem(int trans, int check, ResPosAPI_MenuItemDefinition def, int parentSeq)
        {
            if (def == null) return 0;
            var item = menu.FirstOrDefault(m => m.obj_num == def.MiObjectNum)
                ?? throw new InvalidOperationException($"Menu item {def.MiObjectNum} not found");
            decimal price = Amount(def.MiOverridePrice);
            var line = Detail(trans, check, "M", item.name, price != 0 ? price : item.price);
            Exec("INSERT INTO mi_dtl (trans_seq, dtl_seq, obj_num, parent_dtl_seq) VALUES (@p0, @p1, @p2, @p3)", trans, line.seq, item.obj_num, parentSeq == 0 ? (object)null : parentSeq);
            if (def.ItemDiscount != null && def.ItemDiscount.DiscObjectNum != 0)
                AddDiscount(trans, check, def.ItemDiscount, price != 0 ? price : item.price, trans, line.id);
            return line.seq;
        }

        // A discount's amount or percent ("10%") is how much it takes off: the line is its negation.
        void AddDiscount(int trans, int check, ResPosAPI_Discount discount, decimal baseAmount, int parentTrans, int parentId)
        {
            var d = Definition(discount.DiscObjectNum, "D");
            string s = discount.DiscAmountOrPercent?.Trim();
            decimal amount = s != null && s.EndsWith("%") ? Math.Round(baseAmount * Amount(s) / 100m, 2) : Amount(s);
            if (amount == 0) amount = d.amt != 0 ? d.amt : Math.Round(baseAmount * d.percentage / 100m, 2);
            AddDsvc(trans, check, d, -amount, parentTrans, parentId);
        }

        void AddDsvc(int trans, int check, Dsvc d, decimal amount, int parentTrans, int parentId)
        {
            int dtl = Detail(trans, check, "D", d.name, amount).seq;
            Exec("INSERT INTO dsvc_dtl (trans_seq, dtl_seq, obj_num, parent_trans_seq, parent_dtl_id) VALUES (@p0, @p1, @p2, @p3, @p4)",
                trans, dtl, d.obj_num, parentTrans == 0 ? (object)null : parentTrans, parentId == 0 ? (object)null : parentId);
        }

        int Transaction(int check, int empSeq)
        {
            Exec("INSERT INTO trans_dtl (chk_seq, chk_emp_seq) VALUES (@p0, @p1)", check, empSeq);
            return Convert.ToInt32(Scalar("SELECT last_insert_rowid()"));
        }

        /// <summary>A detail line: its number in the transaction (seq), its id on the check and its index among the
        /// check's lines after the info lines; a negative amount is a void (count -1).</summary>
        (int seq, int id) Detail(int trans, int check, string type, string name, decimal amount)
        {
            int seq = Convert.ToInt32(Scalar("SELECT IFNULL(MAX(dtl_seq), 0) + 1 FROM dtl WHERE trans_seq = @p0", trans));
            var r = Rows("SELECT IFNULL(MAX(D.dtl_id), 0) + 1, COUNT(D.dtl_seq) + (SELECT num_chk_info_lines FROM chk_dtl WHERE chk_seq = @p0) FROM dtl D JOIN trans_dtl T ON T.trans_seq = D.trans_seq WHERE T.chk_seq = @p0", check)[0];
            Exec("INSERT INTO dtl (trans_seq, dtl_seq, dtl_id, dtl_type, record_type, dtl_index, dtl_status, dtl_name, chk_cnt, chk_ttl, rpt_cnt, rpt_ttl, ob_dtl05_void_flag) " +
                 "VALUES (@p0, @p1, @p2, @p3, 'S', @p4, '', @p5, @p6, @p7, @p6, @p7, @p8)",
                 trans, seq, r[0], type, r[1], name, amount < 0 ? -1 : 1, amount, amount < 0 ? "T" : "F");
            return (seq, Convert.ToInt32(r[0]));
        }

        /// <summary>Totals the check's lines into chk_dtl (menu items and discounts make the subtotal, which is taxed;
        /// service charges and payments), closing it when asked and nothing is left due; returns the subtotal.</summary>
        decimal Recompute(int check, bool closeWhenPaid = false)
        {
            decimal sub = 0, service = 0, paid = 0;
            foreach (var r in Rows("SELECT D.dtl_type, F.type, D.chk_ttl FROM trans_dtl T JOIN dtl D ON D.trans_seq = T.trans_seq " +
                "LEFT JOIN dsvc_dtl DS ON DS.trans_seq = D.trans_seq AND DS.dtl_seq = D.dtl_seq LEFT JOIN dsvc_def F ON F.obj_num = DS.obj_num WHERE T.chk_seq = @p0", check))
            {
                decimal amount = Math.Round(Convert.ToDecimal(r[2]), 2);
                if ((string)r[0] == "T") paid += amount;
                else if (r[1] as string == "S") service += amount;
                else sub += amount;
            }
            decimal tax = Math.Round(sub * tax_rate, 2, MidpointRounding.AwayFromZero);
            decimal due = sub + service + tax - paid;
            bool close = closeWhenPaid && due <= 0;
            Exec("UPDATE chk_dtl SET sub_ttl = @p0, tax_ttl = @p1, other_svc_ttl = @p2, pymnt_ttl = @p3, amt_due_ttl = @p4" +
                 (close ? ", chk_open = 'F', chk_clsd_date_time = @p6" : "") + " WHERE chk_seq = @p5",
                 sub, tax, service, paid, due, check, Now);
            return sub;
        }

        /// <summary>The check's totals as chk_dtl holds them.</summary>
        static ResPosAPI_TotalsResponse Totals(Row c) => new ResPosAPI_TotalsResponse
        {
            TotalsSubTotal = c.sub.ToString("0.00", Inv),
            TotalsTaxTotals = c.tax.ToString("0.00", Inv),
            TotalsOtherTotals = c.service.ToString("0.00", Inv),
            TotalsAutoSvcChgTotals = "0.00",
            TotalsTotalDue = c.due.ToString("0.00", Inv)
        };

        IEnumerable<Row> Checks(string where, params object[] args) =>
            Rows("SELECT C.chk_seq, C.chk_num, IFNULL(E.obj_num, 0), IFNULL(TBL.obj_num, 0), C.id, C.amt_due_ttl, C.pymnt_ttl, C.chk_open, C.chk_open_date_time, C.emp_seq, C.sub_ttl, C.tax_ttl, C.other_svc_ttl " +
                 "FROM chk_dtl C LEFT JOIN emp_def E ON E.emp_seq = C.emp_seq LEFT JOIN tbl_def TBL ON TBL.tbl_seq = C.tbl_seq WHERE " + where + " ORDER BY C.chk_seq", args)
            .Select(r => new Row
            {
                seq = Convert.ToInt32(r[0]), num = Convert.ToInt32(r[1]), employee = Convert.ToInt32(r[2]), table = Convert.ToInt32(r[3]),
                id = r[4] as string ?? "", due = Convert.ToDecimal(r[5]), paid = Convert.ToDecimal(r[6]), open = (string)r[7] == "T",
                opened = DateTimeOffset.Parse((string)r[8], Inv).LocalDateTime, empSeq = Convert.ToInt32(r[9]),
                sub = Convert.ToDecimal(r[10]), tax = Convert.ToDecimal(r[11]), service = Convert.ToDecimal(r[12])
            });

        Row Find(int seq, int num) =>
            Checks(seq != 0 ? "C.chk_seq = @p0" : "C.chk_num = @p0", seq != 0 ? seq : num).LastOrDefault()
            ?? throw new InvalidOperationException($"Check {(seq != 0 ? "seq " + seq : "number " + num)} not found");

        int EmployeeSeq(int objNum) =>
            employees.FirstOrDefault(e => e.obj_num == objNum)?.emp_seq ?? throw new InvalidOperationException($"Employee {objNum} not found");

        Dsvc Definition(int objNum, string type) =>
            dsvc.FirstOrDefault(x => x.obj_num == objNum && x.type == type)
            ?? throw new InvalidOperationException($"{(type == "S" ? "Service charge" : "Discount")} {objNum} not found");

        static decimal Amount(string s) =>
            string.IsNullOrWhiteSpace(s) ? 0m : decimal.Parse(s.Trim().TrimEnd('%'), NumberStyles.Number, Inv);

        static ResPosAPI_CheckSummary Summary(Row c) => new ResPosAPI_CheckSummary
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckEmployeeObjectNum = c.employee, CheckTableObjectNum = c.table,
            CheckTableGroup = 1, CheckID = c.id, CheckTotalDue = c.due.ToString("0.00", Inv), CheckOpenTime = c.opened,
            CheckLastServiceTime = c.opened, CheckAutoFireTime = c.opened
        };

        static ResPosAPI_CheckSummaryWithSeats SummaryWithSeats(Row c) => new ResPosAPI_CheckSummaryWithSeats
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckEmployeeObjectNum = c.employee, CheckTableObjectNum = c.table,
            CheckTableGroup = 1, CheckID = c.id, CheckTotalDue = c.due.ToString("0.00", Inv), CheckTotalPayment = c.paid.ToString("0.00", Inv),
            CheckOpenTime = c.opened, CheckLastServiceTime = c.opened, CheckAutoFireTime = c.opened, CheckIsClosed = (short)(c.open ? 0 : 1),
            Seats = new[] { Seat(c) }
        };

        /// <summary>The whole check as its one seat (0).</summary>
        static ResPosAPI_SeatSummary Seat(Row c) => new ResPosAPI_SeatSummary { SeatNum = 0, SeatTotals = Totals(c), SeatTotalPayment = c.paid.ToString("0.00", Inv) };

        static ResPosAPI_GuestCheck GuestCheck(Row c) => new ResPosAPI_GuestCheck
        {
            CheckSeq = c.seq, CheckNum = c.num, CheckID = c.id, CheckEmployeeObjectNum = c.employee,
            CheckTableObjectNum = c.table, CheckGuestCount = 1, pCheckInfoLines = new string[0], pPrintJobIds = new int[0]
        };

    }
}
