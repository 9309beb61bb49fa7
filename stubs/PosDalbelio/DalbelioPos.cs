// Stand-in for the Dalbelio POS: its tickets, menu, staff, customers and extended data in memory (seeded from a file),
// answering the Virtual Client operations the plug-in calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Plugins.DalbelioVC;

namespace PosDalbelio
{
    public class DalbelioPos
    {
        public class Employee
        {
            public string Id, UserName, First, Middle, Last;
            public int Job;
            public bool Active = true, ClockedIn = true;
            public DateTime ClockIn = DateTime.Now.AddHours(-2);
        }

        public class Named { public string Id, Name; }

        public class Choice { public string Id, Name; public decimal Price; }

        public class ChoiceGroup { public string Id, Name; public List<Choice> Choices = new List<Choice>(); }

        public class Product
        {
            public string Id, Name, Description;
            public decimal Price;
            public List<ChoiceGroup> Choices = new List<ChoiceGroup>();
        }

        public class DiscountType
        {
            public string Type, Name;
            public decimal Value, Percent, AmountDelta;
            public bool Items = true, Tickets = true;
        }

        public class AppliedDiscount { public string Type, Instance, Name; public decimal Value, Percent; }

        public class Customer { public string Id, First, Last, Notes, Phone; public DateTime Birthday; }

        public class Line
        {
            public int LineId;
            public string Menu;
            public decimal Qty = 1, Price;
            public List<string> Choices = new List<string>();
            public List<AppliedDiscount> Discounts = new List<AppliedDiscount>();
        }

        public class Seat { public int Index = 1; public List<Line> Items = new List<Line>(); }

        public class Transaction
        {
            public int Id;
            public string Tender, AuthNum;
            public decimal Amount, Tip;
            public DateTime Time;
        }

        public class Check
        {
            public int Id, User, Void;
            public string Table, Customer;
            public int CreatedMinutesAgo;
            public DateTime Created, Closed = DateTime.MinValue;
            public List<Seat> Seats = new List<Seat>();
            public List<AppliedDiscount> Discounts = new List<AppliedDiscount>();
            public List<Transaction> Transactions = new List<Transaction>();
        }

        public string Version = "4.1.2.9000";
        public string DatabaseServer = "127.0.0.1", DatabaseName = "dalbelio";
        public decimal TaxRate;
        public List<Employee> Employees = new List<Employee>();
        public List<Named> TenderTypes = new List<Named>();
        public List<Named> VoidReasons = new List<Named>();
        public List<Product> Menu = new List<Product>();
        public List<DiscountType> Discounts = new List<DiscountType>();
        public List<Customer> Customers = new List<Customer>();
        public List<Check> Tickets = new List<Check>();
        public Dictionary<string, string> ExtendedData = new Dictionary<string, string>();

        readonly Dictionary<int, int> pending = new Dictionary<int, int>();
        int nextId = 5000;

        public static DalbelioPos Load(string path)
        {
            var pos = JsonConvert.DeserializeObject<DalbelioPos>(File.ReadAllText(path));
            foreach (var t in pos.Tickets)
                t.Created = DateTime.Now.AddMinutes(-t.CreatedMinutesAgo);
            foreach (var line in pos.Tickets.SelectMany(t => t.Seats).SelectMany(s => s.Items))
            {
                line.LineId = pos.nextId++;
                if (line.Price == 0)
                    line.Price = pos.ProductById(line.Menu).Price;
            }
            return pos;
        }

        Product ProductById(string id) => Menu.FirstOrDefault(p => p.Id == id);
        Check Find(int id) => Tickets.FirstOrDefault(t => t.Id == id);
        Employee EmployeeById(int id) => Employees.FirstOrDefault(e => e.Id == id.ToString());

        decimal Subtotal(Check t) => t.Seats.SelectMany(s => s.Items).Sum(LineNet);
        decimal LineNet(Line l) => l.Qty * (l.Price + l.Choices.Sum(c => ChoicePrice(l.Menu, c))) - l.Discounts.Sum(d => DiscountAmount(d, l.Qty * l.Price));
        decimal ChoicePrice(string menu, string choice) => ProductById(menu)?.Choices.SelectMany(g => g.Choices).FirstOrDefault(c => c.Id == choice)?.Price ?? 0;
        static decimal DiscountAmount(AppliedDiscount d, decimal basis) => Math.Round(d.Value != 0 ? Math.Abs(d.Value) : d.Percent * basis, 2);
        decimal TicketDiscounts(Check t) => t.Discounts.Sum(d => DiscountAmount(d, Subtotal(t)));
        decimal Tax(Check t) => Math.Round((Subtotal(t) - TicketDiscounts(t)) * TaxRate, 2);
        decimal Total(Check t) => Subtotal(t) - TicketDiscounts(t) + Tax(t);
        static decimal Paid(Check t) => t.Transactions.Sum(x => x.Amount);
        decimal Due(Check t) => Total(t) - Paid(t);

        CalculatedTicketStatus Status(Check t)
        {
            if (t.Closed != DateTime.MinValue) return CalculatedTicketStatus.Closed;
            if (Paid(t) > 0) return Due(t) > 0 ? CalculatedTicketStatus.PartiallyPaid : CalculatedTicketStatus.FullyPaid;
            return t.Seats.Any(s => s.Items.Any()) ? CalculatedTicketStatus.Ordered : CalculatedTicketStatus.Created;
        }

        string UserName(int id) { var e = EmployeeById(id); return e == null ? null : $"{e.First} {e.Last}"; }

        Person Person(string id)
        {
            var c = Customers.FirstOrDefault(x => x.Id == id);
            return c == null ? null : new Person { ID = c.Id, FName = c.First, LName = c.Last, Notes = c.Notes, Phone = c.Phone, Birthday = c.Birthday };
        }

        wsTicket Header(Check t) => new wsTicket
        {
            ID = t.Id.ToString(), Status = ((int)Status(t)).ToString(), TableName = t.Table, CreateTime = t.Created,
            UserID = t.User, UserName = UserName(t.User), Customer = Person(t.Customer), AmountDue = Due(t)
        };

        Discount Discount(AppliedDiscount d, decimal basis) => new Discount
        {
            TypeID = d.Type, InstanceID = d.Instance, Name = d.Name, Value = -DiscountAmount(d, basis), Percent = d.Percent,
            Reason = Discounts.FirstOrDefault(x => x.Type == d.Type)?.Name
        };

        MenuItem Item(Line l)
        {
            var p = ProductById(l.Menu);
            var cats = new ChoiceCategoryCollection();
            foreach (var g in p.Choices.Where(g => g.Choices.Any(c => l.Choices.Contains(c.Id))))
            {
                var choices = new ChoiceCollection();
                choices.AddRange(g.Choices.Where(c => l.Choices.Contains(c.Id)).Select(c => new Plugins.DalbelioVC.Choice
                {
                    ID = c.Id, ChoiceName = c.Name, OriginalQuantity = 1, Price = c.Price, ChoiceCategories = new ChoiceCategoryCollection()
                }));
                cats.Add(new ChoiceCategory { ID = g.Id, CategoryName = g.Name, Choices = choices });
            }
            var discounts = new DiscountCollection();
            discounts.AddRange(l.Discounts.Select(d => Discount(d, l.Qty * l.Price)));
            return new MenuItem
            {
                ID = l.Menu, ItemName = p.Name, MenuDescription = p.Description, Quantity = l.Qty, DisplayPrice = l.Price, Price = l.Price,
                Taxes = new TaxCollection { new Tax { Inclusive = false, TotalAmount = Math.Round(LineNet(l) * TaxRate, 2) } },
                Discounts = discounts, ChoiceCats = cats
            };
        }

        Ticket Contents(Check t)
        {
            var seats = new CoverCollection();
            seats.AddRange(t.Seats.Select(s => new Cover { Index = s.Index, TicketItems = new MenuItemCollection(s.Items.Select(Item)) }));
            var discounts = new DiscountCollection();
            discounts.AddRange(t.Discounts.Select(d => Discount(d, Subtotal(t))));
            return new Ticket
            {
                ID = t.Id.ToString(), TableName = t.Table, CreateTime = t.Created, CloseTime = t.Closed, VoidID = t.Void, UserID = t.User,
                UserName = UserName(t.User), Customer = Person(t.Customer), Status = Status(t), Seats = seats, Discounts = discounts,
                RealSubtotal = Subtotal(t), TaxTotal = Tax(t), Total = Total(t), PaymentTotal = Paid(t)
            };
        }

        static wsTicketChangeResult Change(TicketChangeResult result, wsTicket ticket = default(wsTicket)) => new wsTicketChangeResult { Result = result, Ticket = ticket };

        // ---- the Virtual Client operations the plug-in calls ----

        public string GetVersion() => Version;

        public UserCollection GetEmployeesClockedIn()
        {
            lock (this)
            {
                var users = new UserCollection();
                users.AddRange(Employees.Where(e => e.ClockedIn).Select(e => new User
                {
                    ID = e.Id, username = e.UserName, first_name = e.First, middle_name = e.Middle, last_name = e.Last,
                    active = e.Active, ClockInTime = e.ClockIn.ToString("s")
                }));
                return users;
            }
        }

        public string GetUserName(int lUserID) { lock (this) return UserName(lUserID); }

        public int GetJobIDForUser(int iUserID) { lock (this) return EmployeeById(iUserID)?.Job ?? 0; }

        public TenderTypeCollection GetTenderTypes(int lJobID)
        {
            lock (this)
            {
                var types = new TenderTypeCollection();
                types.AddRange(TenderTypes.Select(t => new TenderType
                {
                    ID = t.Id, TenderTypeName = t.Name, OverTenderDefault = TenderType.OverageBehavior.Change, RefMode = TenderType.ReferenceMode.None
                }));
                return types;
            }
        }

        public MenuItem[] GetAllMenuItems(string sSortOrder)
        {
            lock (this)
                return Menu.Select(p => new MenuItem { ID = p.Id, ItemName = p.Name, MenuDescription = p.Description, Price = p.Price, DisplayPrice = p.Price }).ToArray();
        }

        public wsDiscount[] GetDiscounts()
        {
            lock (this)
                return Discounts.Select(d => new wsDiscount
                {
                    DISCOUNT_TYPE = d.Type, NAME = d.Name, VALUE = d.Value, PERCENT = d.Percent, AMOUNT_DELTA = d.AmountDelta,
                    APPLIES_TO_ITEMS = d.Items, APPLIES_TO_TICKETS = d.Tickets
                }).ToArray();
        }

        public VoidReason[] GetAllReasons() { lock (this) return VoidReasons.Select(r => new VoidReason { ID = r.Id, Name = r.Name }).ToArray(); }

        public wsDatabaseConnectionInfo GetDatabaseConnectionInfo() => new wsDatabaseConnectionInfo { Server = DatabaseServer, Database = DatabaseName };

        public wsTicket[] getOpenTickets() { lock (this) return Tickets.Where(t => t.Closed == DateTime.MinValue).Select(Header).ToArray(); }

        public wsTicket getTicket(int id) { lock (this) { var t = Find(id); return t == null ? default(wsTicket) : Header(t); } }

        public TicketList getTicketContents(int lTicketID, bool uncached)
        {
            lock (this)
            {
                var list = new TicketCollection();
                var t = Find(lTicketID);
                if (t != null)
                    list.Add(Contents(t));
                return new TicketList { Tickets = list };
            }
        }

        public PaymentCollection getTransForTicket(int lTicketID, bool bIncludeVoided)
        {
            lock (this)
            {
                var payments = new PaymentCollection();
                var t = Find(lTicketID);
                if (t != null)
                    payments.AddRange(t.Transactions.Select(x => new Payment
                    {
                        ID = x.Id.ToString(), Type = x.Tender, TenderedAmount = x.Amount, TipAmount = x.Tip, AuthNum = x.AuthNum, Time = x.Time
                    }));
                return payments;
            }
        }

        public wsMenuItem[] GetTicketMenuItems(int userid, int ticketID)
        {
            lock (this)
            {
                var t = Find(ticketID);
                if (t == null)
                    return new wsMenuItem[0];
                return t.Seats.SelectMany(s => s.Items).Select(l => new wsMenuItem
                {
                    ID = l.Menu, NAME = ProductById(l.Menu).Name, TICKETITEM_ID = l.LineId.ToString(), Quantity = l.Qty, GROSS_PRICE = l.Price
                }).ToArray();
            }
        }

        public wsTicketChangeResult addItemToTicket(int userId, int ticketId, int coverIndex, wsTrialMenuItem trm)
        {
            lock (this)
            {
                var t = Find(ticketId);
                if (t == null)
                    return Change(TicketChangeResult.TicketNotFound);
                var p = ProductById(trm.ItemID.ToString());
                if (p == null || t.Closed != DateTime.MinValue)
                    return Change(TicketChangeResult.Failed);
                var choices = (trm.ChoiceCategories ?? new wsTrialChoiceCategory[0]).SelectMany(c => c.Choices ?? new wsTrialChoice[0]).Select(c => c.ChoiceId.ToString()).ToList();
                if (choices.Any(c => !p.Choices.SelectMany(g => g.Choices).Any(x => x.Id == c)))
                    return Change(TicketChangeResult.Failed);
                var discounts = new List<AppliedDiscount>();
                foreach (var id in trm.DiscountIds ?? new int[0])
                {
                    var d = Discounts.FirstOrDefault(x => x.Type == id.ToString());
                    if (d == null || !d.Items)
                        return Change(TicketChangeResult.DiscountNotFound);
                    discounts.Add(new AppliedDiscount { Type = d.Type, Instance = (nextId++).ToString(), Name = d.Name, Value = d.Value, Percent = d.Percent });
                }
                var seat = t.Seats.FirstOrDefault(s => s.Index == coverIndex + 1);
                if (seat == null)
                    t.Seats.Add(seat = new Seat { Index = coverIndex + 1 });
                seat.Items.Add(new Line { LineId = nextId++, Menu = p.Id, Qty = trm.Quantity == 0 ? 1 : trm.Quantity, Price = trm.Price == 0 ? p.Price : trm.Price, Choices = choices, Discounts = discounts });
                return Change(TicketChangeResult.Success, Header(t));
            }
        }

        public int VoidTicketItem(int ticketID, int TicketItemID, int UserID, int ReasonID)
        {
            lock (this)
            {
                var seat = Find(ticketID)?.Seats.FirstOrDefault(s => s.Items.Any(l => l.LineId == TicketItemID));
                if (seat == null)
                    return (int)TicketChangeResult.TicketItemNotFound;
                seat.Items.RemoveAll(l => l.LineId == TicketItemID);
                return 0;
            }
        }

        public wsDiscountAddResult addDiscountToTicket(int userid, int ticketID, int discountTypeId, decimal discountAmount)
            => new wsDiscountAddResult { Result = AddDiscount(ticketID, null, discountTypeId, discountAmount) };

        public wsDiscountAddResult addDiscountToItem(int userid, int ticketID, int ticketItemId, int discountTypeId, decimal discountAmount)
            => new wsDiscountAddResult { Result = AddDiscount(ticketID, ticketItemId.ToString(), discountTypeId, discountAmount) };

        TicketChangeResult AddDiscount(int ticketID, string menu, int type, decimal amount)
        {
            lock (this)
            {
                var t = Find(ticketID);
                var d = Discounts.FirstOrDefault(x => x.Type == type.ToString());
                if (t == null) return TicketChangeResult.TicketNotFound;
                if (d == null) return TicketChangeResult.DiscountNotFound;
                var applied = new AppliedDiscount { Type = d.Type, Instance = (nextId++).ToString(), Name = d.Name, Value = amount, Percent = amount == 0 ? d.Percent : 0 };
                if (menu == null)
                {
                    t.Discounts.Add(applied);
                    return TicketChangeResult.Success;
                }
                var line = t.Seats.SelectMany(s => s.Items).FirstOrDefault(l => l.Menu == menu);
                if (line == null) return TicketChangeResult.TicketItemNotFound;
                line.Discounts.Add(applied);
                return TicketChangeResult.Success;
            }
        }

        public wsDiscountRemoveResult removeDiscountFromTicket(int userid, int ticketID, int discountInstanceID)
        {
            lock (this)
            {
                var t = Find(ticketID);
                if (t == null) return new wsDiscountRemoveResult { Result = TicketChangeResult.TicketNotFound };
                return new wsDiscountRemoveResult { Result = t.Discounts.RemoveAll(d => d.Instance == discountInstanceID.ToString()) > 0 ? TicketChangeResult.Success : TicketChangeResult.DiscountNotFound };
            }
        }

        public wsDiscountRemoveResult removeDiscountFromItem(int userid, int ticketID, int ticketItemId, int discountInstanceID)
        {
            lock (this)
            {
                var t = Find(ticketID);
                if (t == null) return new wsDiscountRemoveResult { Result = TicketChangeResult.TicketNotFound };
                int removed = t.Seats.SelectMany(s => s.Items).Where(l => l.Menu == ticketItemId.ToString() || l.LineId == ticketItemId)
                    .Sum(l => l.Discounts.RemoveAll(d => d.Instance == discountInstanceID.ToString()));
                return new wsDiscountRemoveResult { Result = removed > 0 ? TicketChangeResult.Success : TicketChangeResult.DiscountNotFound };
            }
        }

        public wsTicketChangeResult addTransactionToTicket(int userid, int ticketID, wsTransaction transaction)
        {
            lock (this)
            {
                var t = Find(ticketID);
                if (t == null)
                    return Change(TicketChangeResult.TicketNotFound);
                var tender = TenderTypes.FirstOrDefault(x => x.Id == transaction.TenderTypeID.ToString());
                if (tender == null || t.Closed != DateTime.MinValue)
                    return Change(TicketChangeResult.Failed);
                t.Transactions.Add(new Transaction
                {
                    Id = nextId++, Tender = tender.Name, Amount = transaction.PaymentAmount, Tip = transaction.TipAmount,
                    AuthNum = transaction.RefNumber, Time = DateTime.Now
                });
                return Change(TicketChangeResult.Success, Header(t));
            }
        }

        /// <summary>A ticket closes once nothing is owed on it.</summary>
        public void CloseTicket(int user_id, int ticketId)
        {
            lock (this)
            {
                var t = Find(ticketId);
                if (t != null && Due(t) <= 0)
                    t.Closed = DateTime.Now;
            }
        }

        static string Key(Guid app, Guid obj, string sub) => $"{app}/{obj}/{sub}";

        public ExtendedData GetExtendedDataforObjectwithSubkey(Guid appKey, Guid objectKey, string subKey)
        {
            lock (this)
                return ExtendedData.TryGetValue(Key(appKey, objectKey, subKey), out var data) ? new ExtendedData { stringData = data } : null;
        }

        public void StoreExtendedDataString(Guid appKey, Guid objectKey, string subKey, string data)
        {
            lock (this)
                ExtendedData[Key(appKey, objectKey, subKey)] = data;
        }

        public wsPerson GetCustomer(int userid, int customerid)
        {
            lock (this)
            {
                var c = Customers.FirstOrDefault(x => x.Id == customerid.ToString());
                return c == null ? null : new wsPerson { ID = c.Id, FNAME = c.First, LNAME = c.Last, NOTES = c.Notes };
            }
        }

        public int AddCustomer(int userid, wsPerson customer)
        {
            lock (this)
            {
                var c = new Customer { Id = (nextId++).ToString(), First = customer.FNAME, Last = customer.LNAME, Notes = customer.NOTES };
                Customers.Add(c);
                return Convert.ToInt32(c.Id);
            }
        }

        public int UpdateCustomer(int userID, wsPerson customer)
        {
            lock (this)
            {
                var c = Customers.FirstOrDefault(x => x.Id == customer.ID) ?? throw new InvalidOperationException($"No customer {customer.ID}");
                c.First = customer.FNAME;
                c.Last = customer.LNAME;
                c.Notes = customer.NOTES;
                return Convert.ToInt32(c.Id);
            }
        }

        public bool AssociateCustomerTickets(int userid, int[] ticketIDs, int CustomerID)
        {
            lock (this)
            {
                var tickets = ticketIDs.Select(Find).ToList();
                if (tickets.Any(t => t == null) || !Customers.Any(c => c.Id == CustomerID.ToString()))
                    return false;
                tickets.ForEach(t => t.Customer = CustomerID.ToString());
                return true;
            }
        }

        public void RemoveCustomerFromTicket(int userid, int ticketID)
        {
            lock (this)
            {
                var t = Find(ticketID);
                if (t != null)
                    t.Customer = null;
            }
        }

        public TrialResponse TrialCommit(int userid, wsTrialTicket theTrial)
        {
            lock (this)
            {
                int id = nextId++;
                pending[id] = userid;
                return new TrialResponse { PendingID = id, TicketTotal = 0, TaxTotal = 0 };
            }
        }

        public int CommitPendingTicket(int pendingID, wsTransaction theTransaction)
        {
            lock (this)
            {
                if (!pending.TryGetValue(pendingID, out int user))
                    throw new InvalidOperationException($"No pending ticket {pendingID}");
                pending.Remove(pendingID);
                var t = new Check { Id = nextId++, User = user, Created = DateTime.Now };
                Tickets.Add(t);
                return t.Id;
            }
        }
    }
}
