/*
 * Connects a host application to a desktop point-of-sale system, reading open tickets and ticket
 * details and adding items, payments and guest names. It works through the POS client API and, for
 * some fields and totals, through a direct SQL Server connection. InitSettings must run first
 * because it loads the static Settings that every context builder and dbOpenDB read. IsRunning and
 * SettingsChanged open the one static SqlConnection, and the db helpers share it under the static
 * mutex dbLock. Item and payment edits fetch the invoice, refuse it if locked, lock it, apply the
 * change, then unlock it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NLog;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Threading;
using System.Linq;

namespace Plugins
{
    /// <summary>
    /// Most state is static (settings, connection, open flag, mutex and apiActive), so every
    /// instance shares one connection. Disposing any instance closes that connection and clears
    /// apiActive for all of them.
    /// </summary>
    public class RPEController : IPosController, IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Cached result of IsRunning. It is set only after dbOpenDB succeeds and cleared by
        /// InitSettings, SettingsChanged and Dispose, which makes the next IsRunning try to connect
        /// again.
        /// </summary>
        private static bool apiActive = false;
        private static int MiveZoRewardItemID {get;set;} = 0;
        /// <summary>
        /// HasPosFeature answers from this array, so a feature added here is reported to the host
        /// as supported.
        /// </summary>
        public PosControllerConstants.PosFeature[] SupportedFeatures =
        {
            PosControllerConstants.PosFeature.UsesTicketAssignment,
            PosControllerConstants.PosFeature.CanVerifyItem,
            PosControllerConstants.PosFeature.CanAddMenuItem,
            PosControllerConstants.PosFeature.CanAddServiceCharge,
        };

        #region Variables
        public string Name { get { return PluginConstants.PluginName; } }
        /// <summary>
        /// Supplies VenueId for every TicketDetails built below, including the NOT_READY
        /// placeholders.
        /// </summary>
        private static MiveZoSettings GlobalSettings { get; set; }
        /// <summary>
        /// Read by the context builders, the id getters, dbOpenDB and the SQL inserts. Calling any
        /// of them before InitSettings dereferences a null Settings.
        /// </summary>
        private static PluginSettings Settings { get; set; }
        #endregion

        /// <summary>
        /// Runs the cleanup once and suppresses the finalizer so it does not run a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. The connection is closed only on the
        /// explicit Dispose path, not from the finalizer, where the managed SqlConnection may
        /// already be finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) { return; }
            if (disposing)
            {
                // free managed resources
                dbCloseDB();
            }
            dbLock.Dispose();
            // Clearing the shared flag makes the next IsRunning on any instance try to open the
            // database again.
            apiActive = false;
            disposed = true;
        }

        ~RPEController()
        {
            Dispose(false);
        }

        #region IPosController
        /// <summary>
        /// Checks the feature against the SupportedFeatures array declared above.
        /// </summary>
        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            return Utilities.Contains(SupportedFeatures, Feature);
        }
        /// <summary>
        /// This id is sent as CashierID in every API context and is written as Cashier_ID on
        /// payment rows.
        /// </summary>
        public string GetManagerId()
        {
            return Settings.ManagerId;
        }

        /// <summary>
        /// Sent as StoreID in the API contexts and written as Store_ID on inserted item and payment
        /// rows.
        /// </summary>
        private string GetStoreId()
        {
            return Settings.StoreId;
        }

        /// <summary>
        /// Sent as StationID in the API contexts and written as Station_ID on payment rows.
        /// </summary>
        public string GetStationId()
        {
            return Settings.StationId;
        }

        /// <summary>
        /// Once apiActive is true this returns true without touching the database until something
        /// clears the flag. While it is false, each call tries dbOpenDB again, so a POS that comes
        /// up later is picked up. Exceptions are swallowed and the call reports false.
        /// </summary>
        public bool IsRunning()
        {
            try
            {
                if (!apiActive && dbOpenDB()) { apiActive = true; }
            }
            catch (Exception) { }
            return apiActive;
        }

        public bool SettingsChanged(dynamic json)
        {
            try
            {
                // Settings.SettingsChanged decides whether the JSON differs. A true result makes
                // the plugin rebuild its connection from the new values.
                if (Settings.SettingsChanged(json))
                {
                    // need to re initialize 
                    if (apiActive) 
                    {
                        // dbOpenDB returns at once while dbOpen is set, so the old connection must
                        // be closed first or the new connection string would never be used.
                        dbCloseDB();
                        apiActive = false;
                    }
                    if (dbOpenDB()) { apiActive = true; }
                    // True here means the settings were applied, not that the reconnect worked. If
                    // dbOpenDB failed, apiActive stays false and IsRunning retries later.
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Log.Warn($"SettingsChanged: An exception ocurred reading settings: {e}");
                return false;
            }
        }

        public bool SettingsInComplete(dynamic json)
        {
            try
            {
                // A settings check that throws is reported as incomplete (true), so the caller
                // treats the settings as not usable.
                return Settings.SettingsInComplete(json);
            }
            catch (Exception e)
            {
                Log.Warn($"SettingsInComplete: An exception ocurred checking settings: {e}");
                return true;
            }
        }

        public object GetSettingsJSON()
        {
            // Returns the plugin settings as a JSON string. The declared return type is object.
            return JsonConvert.SerializeObject(Settings);
        }

        public bool InitSettings(MiveZoSettings globalSettings)
        {
            // Clearing apiActive forces the next IsRunning to verify the database with the freshly
            // loaded settings.
            apiActive = false;
            GlobalSettings = globalSettings;
            // Replaces the static Settings that every instance reads, so the new values apply to
            // all instances at once.
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
            Log.Debug("Plugin Settings Loaded: ");
            Log.Debug(JsonConvert.SerializeObject(Settings));
            return true;
        }

        /// <summary>
        /// A new context is built for each API call from the current Settings, so changed ids take
        /// effect on the next call without reinitialising anything.
        /// </summary>
        private belmeTix.DesktopPOS.API.Client.InventoryService.Context GetInventoryContext()
        {
            return new belmeTix.DesktopPOS.API.Client.InventoryService.Context
            {
                CashierID = GetManagerId(),
                StationID = GetStationId(),
                StoreID = GetStoreId()
            };
        }
        private belmeTix.DesktopPOS.API.Client.TableService.Context GetTableContext()
        {
            return new belmeTix.DesktopPOS.API.Client.TableService.Context
            {
                CashierID = GetManagerId(),
                StationID = GetStationId(),
                StoreID = GetStoreId()
            };
        }
        private belmeTix.DesktopPOS.API.Client.SalesService.Context GetSalesContext()
        {
            return new belmeTix.DesktopPOS.API.Client.SalesService.Context
            {
                CashierID = GetManagerId(),
                StationID = GetStationId(),
                StoreID = GetStoreId()
            };
        }

        /// <summary>
        /// Always returns an empty Users collection; the tickets argument is not read.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            Users users = new Users();
            return users;
        }

        /// <summary>
        /// Asks the POS API for the user currently logged in and joins that user's first and last
        /// name. It returns "" when nobody is logged in or the call throws.
        /// </summary>
        private string GetEmployeeName(int id)
        {
            try
            {
                belmeTix.DesktopPOS.API.Client.EmployeeAPI EmployeeApi = new belmeTix.DesktopPOS.API.Client.EmployeeAPI();
                var employee = EmployeeApi.GetCurrentUser();
                if (employee == null)
                {
                    Log.Warn("GetEmployee: No employee is currently logged into the POS application.");
                }
                else
                {
                    return Utilities.JoinNames(employee.FirstName, employee.LastName);
                }
            }
            catch (Exception e)
            {
                Log.Error($"GetEmployee: An exception ocurred getting current employee: {e}");
            }
            return "";
        }

        /// <summary>
        /// Scans the whole extended item list in order and takes the first entry that passes every
        /// filter the item sets. An empty ItemId, empty Name or zero price means that field is not
        /// checked. Blank fields are then filled from the catalogue. For example, an item with
        /// ItemId "", Name "Fries" and price 0 matches the first entry named "Fries" and takes its
        /// price and item number. A null Name throws inside the try, so the method returns false.
        /// </summary>
        private bool GetMenuItem(ref OrderItem item, bool bModifier)
        {
            try
            {
                belmeTix.DesktopPOS.API.Client.InventoryAPI InventoryApi = new belmeTix.DesktopPOS.API.Client.InventoryAPI();
                var context = GetInventoryContext();
                var AllItems = InventoryApi.GetItemListExtended(context);
                int index = 0;
                foreach (var i in AllItems)
                {
                    if (string.IsNullOrEmpty(item.ItemId) || (!string.IsNullOrEmpty(item.ItemId) && i.ItemNumber == item.ItemId))
                    {
                        if (item.Name.Length == 0 || (item.Name.Length > 0 && item.Name == i.ItemName))
                        {
                            if (item.ItemPrice == decimal.Zero || (item.ItemPrice != decimal.Zero && i.Price == item.ItemPrice))
                            {
                                item.AltName = i.ItemName2;
                                // index is the entry's position in the full list, counting entries
                                // that did not match. GetItemModifiers later sends this position
                                // to the modifier API as the item key.
                                item.index = index;
                                if (item.ItemPrice == decimal.Zero) { item.ItemPrice = i.Price; }
                                if (item.Name.Length == 0) { item.Name = i.ItemName; }
                                if (string.IsNullOrEmpty(item.ItemId)) { item.ItemId = i.ItemNumber; }
                                return true;
                            }
                        }
                    }
                    index++;
                }
            }
            catch (Exception e)
            {
                Log.Warn($"GetMenuItem: An error occurred reading the inventory item '{item.Name}' (POS Offline?): {e}");
            }
            return false;
        }

        /// <summary>
        /// Uses the same catalogue lookup as a menu item and only changes the item's type when a
        /// match is found.
        /// </summary>
        private bool GetServiceCharge(ref OrderItem item)
        {
            if (GetMenuItem(ref item, false))
            {
                item.Type = OrderItem.TicketItemType.ServiceChargeItemType;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always false, so VerifyItem rejects every discount item.
        /// </summary>
        private bool GetDiscount(ref OrderItem item)
        {
            return false;
        }

        /// <summary>
        /// The ticket must be an RPETicketIdentifier. The casts run before the try, so any other
        /// ticket type throws to the caller instead of returning false.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            long InvoiceNumber = ((RPETicketIdentifier)ticket).invoiceNum;
            int SeatIndex = ((RPETicketIdentifier)ticket).seatIndex;
            bool result = false;
            List<belmeTix.DesktopPOS.API.Client.SalesService.LineItem> UpdatedItems = new List<belmeTix.DesktopPOS.API.Client.SalesService.LineItem>();

            try
            {
                belmeTix.DesktopPOS.API.Client.SalesAPI SalesApi = new belmeTix.DesktopPOS.API.Client.SalesAPI();
                var context = GetSalesContext();
                var invoice = SalesApi.GetInvoice(context, InvoiceNumber);
                // A ticket locked elsewhere is refused at once rather than waited for. The lock is
                // checked before taking it so that another station's lock is not overridden.
                if (invoice.Locked)
                {
                    Log.Error("AddItemToTicket: Ticket " + ticket.GetDisplayCheckID() + " is already locked");
                    return false;
                }
                if (!SalesApi.LockInvoice(context, InvoiceNumber))
                {
                    Log.Error("AddItemToTicket: Failed to lock ticket " + ticket.GetDisplayCheckID());
                    return false;
                }
                try
                {
                    // item.ItemId is compared with the invoice line Id, the value GetTicketDetails
                    // puts in ItemId. A match means the item is already on the ticket, so only its
                    // quantity grows.
                    foreach (var i in invoice.LineItems)
                    {
                        if(Convert.ToString(i.Id).Equals(item.ItemId))
                        {
                            // For example, a line with quantity 2 and an item quantity of 1
                            // becomes 3 and is marked Modified so that ModifyItems saves it.
                            i.Quantity = i.Quantity + Convert.ToDouble(item.Quantity);
                            i.State = belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Modified;
                            UpdatedItems.Add(i);
                            break;
                        }                        
                    }
                    // No matching line: the item is looked up in the catalogue and inserted
                    // through SQL. The new line number is the current line count plus one, so an
                    // invoice with 3 lines gets LineNum 4.
                    if (UpdatedItems.Count == 0)
                    {
                        if (GetMenuItem(ref item, item.Type == OrderItem.TicketItemType.ItemModifier))
                        {
                            if (dbAddItem(Convert.ToString(InvoiceNumber), SeatIndex, invoice.LineItems.Count + 1, item))
                            {
                                result = true;
                            }
                        }
                    }
                    else if (SalesApi.ModifyItems(context, InvoiceNumber, UpdatedItems) != null)
                    {
                        Log.Error($"AddItemToTicket: Successfully added item {item.Name} qty {item.Quantity} ticket {ticket.GetDisplayCheckID()}");
                        result = true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"AddItemToTicket: Failed to add item {item.Name} ticket {ticket.GetDisplayCheckID()} (Exception: {e})");
                }
                // The unlock runs after the inner try, so a failure inside the add still releases
                // the lock. A failed unlock is only logged and does not change result.
                if (!SalesApi.UnLockInvoice(context, InvoiceNumber))
                {
                    Log.Error("AddItemToTicket: Failed to unlock ticket " + ticket.GetDisplayCheckID());
                }
            }
            catch (Exception e)
            {
                Log.Error($"AddItemToTicket: Failed to add item {item.Name} ticket {ticket.GetDisplayCheckID()} (Exception: {e})");
            }
            return result;
        }

        /// <summary>
        /// As with adding, the ticket casts run outside the try, and a locked invoice is refused
        /// before this method takes its own lock.
        /// </summary>
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            long InvoiceNumber = ((RPETicketIdentifier)ticket).invoiceNum;
            bool result = false;
            List<belmeTix.DesktopPOS.API.Client.SalesService.LineItem> UpdatedItems = new List<belmeTix.DesktopPOS.API.Client.SalesService.LineItem>();

            try
            {
                belmeTix.DesktopPOS.API.Client.SalesAPI SalesApi = new belmeTix.DesktopPOS.API.Client.SalesAPI();
                belmeTix.DesktopPOS.API.Client.InventoryAPI InventoryApi = new belmeTix.DesktopPOS.API.Client.InventoryAPI();
                var context = GetSalesContext();
                var invContext = GetInventoryContext();
                var invoice = SalesApi.GetInvoice(context, InvoiceNumber);
                if (invoice.Locked)
                {
                    Log.Error("RemoveItemFromTicket: Ticket " + ticket.GetDisplayCheckID() + " is already locked");
                    return false;
                }
                if (!SalesApi.LockInvoice(context, InvoiceNumber))
                {
                    Log.Error("RemoveItemFromTicket: Failed to lock ticket " + ticket.GetDisplayCheckID());
                    return false;
                }
                Log.Debug("RemoveItemFromTicket: Locked ticket " + ticket.GetDisplayCheckID() );
                try
                {
                    foreach (var i in invoice.LineItems)
                    {
                        // Only the first line whose Id equals item.ItemId is changed. If no line
                        // matches, ModifyItems is still called with an empty list.
                        if (Convert.ToString(i.Id).Equals(item.ItemId))
                        {
                            // For example, a line quantity of 3 minus 1 leaves 2 and is marked
                            // Modified, while 3 minus 3 leaves exactly 0 and marks the line
                            // Deleted. A result below zero is marked Modified.
                            i.Quantity = i.Quantity - Convert.ToDouble(item.Quantity);
                            if(i.Quantity == 0)
                            {
                                i.State = belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Deleted;
                            }
                            else
                            {
                                i.State = belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Modified;
                            }
                            UpdatedItems.Add(i);
                            break;
                        }
                    }
                    if (SalesApi.ModifyItems(context, InvoiceNumber, UpdatedItems) != null)
                    {
                        Log.Error($"RemoveItemFromTicket: Successfully removed item {item.Name} qty {item.Quantity} ticket {ticket.GetDisplayCheckID()}");
                        result = true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"RemoveItemFromTicket: Failed to remove item {item.Name} ticket {ticket.GetDisplayCheckID()} (Exception: {e})");
                }
                // Unlike AddItemToTicket, a failed unlock here turns the result into false even
                // when the change was saved.
                if (!SalesApi.UnLockInvoice(context, InvoiceNumber))
                {
                    Log.Error("RemoveItemFromTicket: Failed to unlock ticket " + ticket.GetDisplayCheckID());
                    result = false;
                }
            }
            catch (Exception e)
            {
                Log.Error($"RemoveItemFromTicket: Failed to remove item {item.Name} ticket {ticket.GetDisplayCheckID()} (Exception: {e})");
            }
            return result;
        }

        /// <summary>
        /// No customer mapping is kept; this always returns null.
        /// </summary>
        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            return null;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public string GetCustomerMapping(string userId, string patronId)
        {
            return null;
        }

        /// <summary>
        /// Writes the patron's joined name into the ticket's notes row through SQL, without locking
        /// the invoice. It is true only when an Invoice_Totals_Notes row exists for the invoice and
        /// the update changed it.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            try
            {
                return dbSetTicketAssignment(ticket, Utilities.JoinNames(patron.firstName, patron.lastName));
            }
            catch (Exception e)
            {
                Log.Error($"AssignPatronToTicket: Failed to assign {patron.firstName} {patron.lastName} to ticket {ticket.GetDisplayCheckID()}. (Exception: {e})");
            }
            return false;
        }

        /// <summary>
        /// Clears the assignment by storing an empty name in the same notes field.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            try
            {
                return dbSetTicketAssignment(ticket, "");
            }
            catch (Exception e)
            {
                Log.Error($"RemovePatronFromTicket: Failed to remove {patronId} from ticket {ticket.GetDisplayCheckID()}. (Exception: {e})");
            }
            return false;
        }

        /// <summary>
        /// The multi-payment overload is not handled and always returns false.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// result starts false and becomes true only when closeTicket is set and EndInvoice
        /// succeeds. A payment recorded without closing the ticket still returns false.
        /// </summary>
        public bool AddPaymentToTicket(string UserId, IPosTicket ticket, PaymentItem payment, bool closeTicket)
        {
            long InvoiceNumber = ((RPETicketIdentifier)ticket).invoiceNum;
            int SeatIndex = ((RPETicketIdentifier)ticket).seatIndex;
            bool result = false;

            try
            {
                belmeTix.DesktopPOS.API.Client.SalesAPI SalesApi = new belmeTix.DesktopPOS.API.Client.SalesAPI();
                var context = GetSalesContext();
                var invoice = SalesApi.GetInvoice(context, InvoiceNumber);
                if (invoice.Locked)
                {
                    Log.Error("AddPaymentToTicket: Ticket " + ticket.GetDisplayCheckID() + " is already locked");
                    return false;
                }
                if (!SalesApi.LockInvoice(context, InvoiceNumber))
                {
                    Log.Error("AddPaymentToTicket: Failed to lock ticket " + ticket.GetDisplayCheckID());
                    return false;
                }
                try
                {
                    try
                    {
                        // These early returns are inside the try that has the finally below, so
                        // the invoice is still unlocked.
                        if(!dbAddPayment(Convert.ToString(InvoiceNumber), SeatIndex, payment, closeTicket))
                        {
                            Log.Error("AddPaymentToTicket: Failed to add payment to ticket " + ticket.GetDisplayCheckID());
                            return false;
                        }
                        else
                        {
                            Log.Debug($"AddPaymentToTicket: Applied payment of {payment.PaymentAmount} and tip of {payment.TipAmount}");
                        }
                    }
                    catch (Exception)
                    {
                        Log.Error("AddPaymentToTicket: Exception adding payment to ticket " + ticket.GetDisplayCheckID());
                        return false;
                    }
                    // The invoice is read again after the payment SQL. If it reports Locked,
                    // result is cleared and logged, but closing still goes ahead.
                    if (SalesApi.GetInvoice(context, InvoiceNumber).Locked)
                    {
                        Log.Error("AddPaymentToTicket: Unable to get details for ticket " + ticket.GetDisplayCheckID());
                        result = false;
                    }
                    if (closeTicket)
                    {
                        if (!SalesApi.EndInvoice(context, InvoiceNumber))
                        {
                            Log.Error("AddPaymentToTicket: Failed to close ticket " + ticket.GetDisplayCheckID());
                            result = false;
                        }
                        else
                        {
                            Log.Debug("AddPaymentToTicket: Successfully close ticket " + ticket.GetDisplayCheckID());
                            result = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"AddPaymentToTicket: Failed to add payment to ticket {ticket.GetDisplayCheckID()} {e}");
                    result = false;
                }
                finally
                {
                    // The finally runs on every exit after the lock is taken, including the early
                    // returns and exceptions. A failed unlock forces false.
                    if (!SalesApi.UnLockInvoice(context, InvoiceNumber))
                    {
                        Log.Error("AddPaymentToTicket: Failed to unlock ticket " + ticket.GetDisplayCheckID());
                        result = false;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error($"AddPaymentToTicket: Failed to add payment: {payment.PaymentAmount}, type: {payment.TenderType}, tip: {payment.TipAmount} to ticket {ticket.GetDisplayCheckID()}. (Exception: {e})");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Chooses the lookup by item type. Modifiers and any other types are reported as not
        /// found.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                return GetMenuItem(ref item, false);
            }
            if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                return GetServiceCharge(ref item);
            }
            if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                return GetDiscount(ref item);
            }
            return false;
        }

        /// <summary>
        /// Lists every table invoice whose Total is not zero; invoices with a zero total are
        /// skipped. Any exception, such as a CashierID that is not numeric, ends the scan, and the
        /// tickets gathered before it are still returned.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            OpenTickets OpenTickets = new OpenTickets();
            try
            {
                belmeTix.DesktopPOS.API.Client.TableAPI TableApi = new belmeTix.DesktopPOS.API.Client.TableAPI();
                var context = GetTableContext();
                var invoices = TableApi.GetAllTablesAndOpenInvoices(context);
                foreach (var inv in invoices)
                {
                    if (!inv.Total.Equals(decimal.Zero))
                    {
                        var OpenTicket = new OpenTicket
                        {
                            PosTicket = GetTicketIdentifier($"{inv.InvoiceNumber}"),
                            UserId = inv.CashierID,
                            UserName = GetEmployeeName(Convert.ToInt32(inv.CashierID)),
                            customer_name = inv.Name
                        };
                        // The creation time comes from the notes table through SQL. It is
                        // DateTime.MinValue when the note is missing or cannot be parsed.
                        OpenTicket.PosTicket.createdTime = dbGetTicketCreationDate(Convert.ToString(inv.InvoiceNumber));
                        OpenTicket.PosTicket.tableName = inv.TableNumber;
                        OpenTickets.ticketSummaryList.Add(OpenTicket);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn($"GetOpenTickets: An error occurred reading the open invoices (POS Offline?): {e}");
            }
            return OpenTickets;
        }

        /// <summary>
        /// Uses Parent.index, the catalogue position set by GetMenuItem, as the key for the
        /// modifier lookup. Each modifier gets a new Guid as ItemId, so the ids differ on every
        /// call. API errors are not caught and reach the caller.
        /// </summary>
        public void GetItemModifiers(OrderItem Parent)
        {
            belmeTix.DesktopPOS.API.Client.InventoryAPI InventoryApi = new belmeTix.DesktopPOS.API.Client.InventoryAPI();
            var context = GetInventoryContext();
            foreach (var i in InventoryApi.GetIndividualModifiers(context, Convert.ToString(Parent.index)))
            {
                // Create Level 1 Group Item
                var group = new OrderItem();
                group.Type = OrderItem.TicketItemType.ItemModifier;
                group.ParentItemId = Parent.ItemId;
                group.ParentIndex = Parent.index;
                group.index = Convert.ToInt32(i.ItemNumber);
                group.ItemId = Convert.ToString(Guid.NewGuid());
                group.Name = i.ItemName;
                // Append Level 1 Group Item
                Parent.itemModifiers.Add(group);
            }
        }

        /// <summary>
        /// Builds two levels: the groups under Parent, then the items of each group under it. The
        /// first item of a group then calls this again on the group, which adds its own groups.
        /// </summary>
        public void GetModifierGroups(OrderItem Parent)
        {
            belmeTix.DesktopPOS.API.Client.InventoryAPI InventoryApi = new belmeTix.DesktopPOS.API.Client.InventoryAPI();
            var context = GetInventoryContext();
            // Like GetItemModifiers, this keys the lookup on Parent.index, and any exception from
            // the API or from Convert.ToInt32 reaches the caller.
            foreach (var i in InventoryApi.GetModiferGroupsForItem(context, Convert.ToString(Parent.index)))
            {
                // Create Level 1 Group Item
                var group = new OrderItem();
                group.Type = OrderItem.TicketItemType.ItemModifier;
                group.ParentItemId = Parent.ItemId;
                group.ParentIndex = Parent.index;
                // The group's ItemNumber becomes its index, and the recursive call below uses that
                // index as the lookup key. An ItemNumber that is not numeric throws.
                group.index = Convert.ToInt32(i.ItemNumber);
                group.ItemId = Convert.ToString(Guid.NewGuid());
                group.Name = i.ItemName;
                // Append Level 1 Group Item
                Parent.itemModifiers.Add(group);
                // Extract Level 2 List Group Items
                foreach (var b in i.ModifierItems)
                {
                    var subitem = new OrderItem();
                    subitem.Type = OrderItem.TicketItemType.ItemModifier;
                    subitem.ParentItemId = group.ItemId;
                    subitem.ParentIndex = group.index;
                    subitem.index = Convert.ToInt32(b.ItemNumber);
                    subitem.ItemId = Convert.ToString(Guid.NewGuid());
                    subitem.Name = b.ItemName;
                    // Append Level 2 List Group Item to Group
                    group.itemModifiers.Add(subitem);
                    // The count is 1 only right after the first item is added, so each group
                    // recurses once. The groups that call adds go into group.itemModifiers after
                    // that first item and before the group's other items. The recursion has no
                    // depth limit and ends only when the API returns no groups.
                    if (group.itemModifiers.Count == 1) GetModifierGroups(group);
                }
            }
        }

        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId)
        {
            // The cast runs before the try, so a ticket of another type throws to the caller.
            RPETicketIdentifier trueTicket = (RPETicketIdentifier)ticket;
            Int32 index = 0;
            Int32 i;
            string ModifierParentItemId = "";
            decimal Discount;
            decimal Payments;
            decimal Tip;

            MiveZo.Core.Models.OrderItems StartList = new MiveZo.Core.Models.OrderItems();
            MiveZo.Core.Models.OrderItems EndList = new MiveZo.Core.Models.OrderItems();

            try
            {
                belmeTix.DesktopPOS.API.Client.SalesAPI SalesApi = new belmeTix.DesktopPOS.API.Client.SalesAPI();
                var context = GetSalesContext();
                var invoice = SalesApi.GetInvoice(context, trueTicket.invoiceNum);
                // A ticket locked by a station is reported NOT_READY rather than read half-edited.
                if (invoice.Locked)
                {
                    Log.Error($"GetTicketDetails: Ticket {ticket.GetDisplayCheckID()} is currently locked by Station: {invoice.LockedByStation}");
                    return new TicketDetails { ticket = trueTicket, venue_id = GlobalSettings.VenueId, x_status=TICKET_STATUS.NOT_READY}; ;
                }
                Int32 PartySize = invoice.PartySize;

                // A request for a single seat (seatIndex above -1) is refused when the party has
                // one guest or fewer, since there are no separate seats to split.
                if ((trueTicket.seatIndex > -1) && (PartySize <= 1))
                {
                    return new TicketDetails { ticket = trueTicket, venue_id = GlobalSettings.VenueId, x_status = TICKET_STATUS.NOT_READY };
                } 

                trueTicket.createdTime = dbGetTicketCreationDate(trueTicket.invoiceNum.ToString());
                TicketDetails details = new TicketDetails
                {
                    patron_id = patronId,
                    ticket = trueTicket,
                    venue_id = GlobalSettings.VenueId,
                    server_id = invoice.CashierID,
                    server_name = GetEmployeeName(Convert.ToInt32(invoice.CashierID)),
                    customer_name = dbGetTicketAssignment(trueTicket.invoiceNum.ToString()),
                    splitted = (PartySize > 1) && (trueTicket.seatIndex == 0),
                    total_amount = invoice.GrandTotal,
                    closed = false,
                    tipAmount = invoice.TipAmount,
                    total_amount_due = invoice.GrandTotal,
                    total_tax = invoice.TotalTax,
                    pos_reported_amount_due = invoice.GrandTotal
                };
                if (((PartySize > 1) && (trueTicket.seatIndex == 0))) { details.splitted = true; }
                // Seats 0..seatIndex are read in turn, and seat n matches LineItem.Guest "n+1".
                // With seatIndex 2 the guests "1", "2" and "3" are read, so the list holds every
                // seat up to and including the requested one. With seatIndex -1 (the whole
                // invoice) one pass reads the lines of every guest.
                for (index = 0; index <= Math.Max(trueTicket.seatIndex, 0); index++)
                {
                    // i is reset for each seat pass and grows for every invoice line, including
                    // skipped ones, so an OrderItem's index is the line's position in
                    // invoice.LineItems.
                    i = 0;
                    foreach (var item in invoice.LineItems)
                    {
                        if(trueTicket.seatIndex == -1 || item.Guest == Convert.ToString(index+1))
                        {
                            var newItem = new OrderItem
                            {
                                ItemId = Convert.ToString(item.Id),
                                index = i,
                                Name = item.ItemName,
                                Description = item.ItemNumber,
                                ItemPrice = item.Price
                            };
                            // Deleted lines are reported with a negative quantity. Lines in any
                            // other state keep OrderItem's default quantity.
                            if ((item.State == belmeTix.DesktopPOS.API.Client.SalesService.EntityState.New) || (item.State == belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Existing) || (item.State == belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Modified))
                            {
                                newItem.Quantity = Convert.ToDecimal(item.Quantity);
                            }
                            else if(item.State == belmeTix.DesktopPOS.API.Client.SalesService.EntityState.Deleted)
                            {
                                newItem.Quantity = -Convert.ToDecimal(item.Quantity);
                            }
                            ModifierParentItemId = Convert.ToString(item.ParentId);
                            // A line whose ParentId is not the root value becomes a child of that
                            // parent. The tree-building loop below attaches it.
                            if (!ModifierParentItemId.Equals(PluginConstants.ParentRoot))
                            {
                                newItem.ParentItemId = ModifierParentItemId;
                                newItem.ParentIndex = 0;
                            }
                            newItem.Type = OrderItem.TicketItemType.MenuItemType;
                            details.order_items.Add(newItem);
                            // extract modifiers and append to item
                            belmeTix.DesktopPOS.API.Client.InventoryAPI InventoryApi = new belmeTix.DesktopPOS.API.Client.InventoryAPI();
                            var invContext = GetInventoryContext();
                            foreach (var m in InventoryApi.GetIndividualModifiers(invContext, newItem.ItemId))
                            {
                                // Create Level 1 Group Item
                                var group = new OrderItem();
                                group.Type = OrderItem.TicketItemType.ItemModifier;
                                group.ParentItemId = newItem.ItemId;
                                group.ParentIndex = newItem.index;
                                group.index = Convert.ToInt32(m.ItemNumber);
                                group.ItemId = Convert.ToString(Guid.NewGuid());
                                group.Name = m.ItemName;
                                // Append Level 1 Group Item
                                newItem.itemModifiers.Add(group);
                                // Only the first individual modifier found appends the item's
                                // modifier groups, so they are appended once.
                                if (newItem.itemModifiers.Count == 1) GetModifierGroups(newItem);
                            }
                        }
                        i++;
                    }
                    // WORK AROUND FOR BAD INVOICE API FROM POS
                    do
                    {
                        // i holds this round's count. If the round attaches nothing the count
                        // stays the same, and the loop is stopped instead of repeating forever.
                        i = details.order_items.Count;
                        EndList = new MiveZo.Core.Models.OrderItems();
                        foreach (var item in details.order_items)
                        {
                            // Items with no parent move to StartList, which is not cleared between
                            // seats, so the roots of every seat pass collect there.
                            if (item.ParentItemId == null)
                            {
                                StartList.Add(item);
                            }
                            else
                            {
                                EndList.Add(item);
                            }
                        }
                        details.order_items = EndList;
                        EndList = new MiveZo.Core.Models.OrderItems();
                        foreach (var item in details.order_items)
                        {
                            // For example, with root A, B whose parent is A, and D whose parent X
                            // is absent, round one moves A to StartList and attaches B to A. D
                            // stays, so the count goes from 3 to 1. In round two D is still
                            // unmatched and the count stays at 1, so D is moved to StartList as a
                            // root and the loop ends.
                            var Parent = StartList.FindParent(item.ParentItemId);
                            if (Parent != null)
                            {
                                if (item.Type == OrderItem.TicketItemType.MenuItemType)
                                {
                                    // An invoice line hung under a parent is retyped as a
                                    // modifier, so the host sees it as part of its parent rather
                                    // than as a separate menu item.
                                    item.Type = OrderItem.TicketItemType.ItemModifier;
                                }
                                Parent.itemModifiers.Add(item);
                                continue;
                            }
                            else
                            {
                                EndList.Add(item);
                            }
                        }
                        details.order_items = EndList;
                        // Nothing was attached this round, so the remaining orphans are kept as
                        // top-level items and the list is emptied to end the loop.
                        if (details.order_items.Count == i) 
                        {
                            foreach (var item in details.order_items)
                            {
                                StartList.Add(item);
                            }
                            details.order_items = new MiveZo.Core.Models.OrderItems();
                        }
                    } while (details.order_items.Count > 0);
                    // Only the last pass goes on. An earlier seat leaves details.order_items empty
                    // for the next seat's lines, and the discount and payment lines below are
                    // added once per ticket.
                    if (index < trueTicket.seatIndex) continue;
                    // StartList now holds the top-level items of every seat read, each with its
                    // children attached.
                    details.order_items = StartList;

                    // The invoice discount is added as a single line with quantity 1 and the
                    // stored MPDiscount_Amount as its price, sign unchanged. A zero discount adds
                    // no line.
                    Discount = dbGetDiscountTotal(trueTicket.invoiceNum.ToString());
                    if (Discount != decimal.Zero)
                    {
                        OrderItem orderItem = new OrderItem();
                        orderItem.Type = OrderItem.TicketItemType.DiscountItemType;
                        orderItem.ItemId = "0";
                        orderItem.Name = "Discount";
                        orderItem.Description = "Discount";
                        orderItem.ItemPrice = Discount;
                        orderItem.Quantity = decimal.One;
                        orderItem.ItemPercent = decimal.Zero;
                        details.order_items.Add(orderItem);
                    }
                    // Payments is the amount tendered less change and tip. For example, 50
                    // tendered with 5 change and 3 tip gives 42, reported with a tip of 3 in one
                    // aggregated payment whose tender type is "Unknown".
                    Payments = dbGetPaidTotal(trueTicket.invoiceNum.ToString());
                    Tip = dbGetTipAmount(trueTicket.invoiceNum.ToString());
                    if(Payments != decimal.Zero || Tip != decimal.Zero) // we need to add a payment with the calculated tip
                    {
                        var payment = new PaymentItem();
                        payment.Description = "Payment";
                        payment.CreateTime = trueTicket.createdTime;
                        payment.PaymentAmount = Payments;
                        payment.TenderType = "Unknown";
                        payment.TipAmount = Tip;
                        details.payment_items.Add(payment);
                    }
                }

                return details;
            }
            catch (Exception e)
            {
                // Any failure, such as an unreachable POS or database, falls through to a
                // NOT_READY ticket rather than an exception.
                Log.Warn($"GetTicketDetails: An error occurred reading the ticket {ticket} details (POS Offline?): {e}");
            }
            return new TicketDetails { ticket = trueTicket, venue_id = GlobalSettings.VenueId, x_status = TICKET_STATUS.NOT_READY }; ;
        }
        /// <summary>
        /// This does nothing; access is not switched off here.
        /// </summary>
        public void InactivateApiAccess()
        {
        }
        /// <summary>
        /// Wraps whatever the caller passes in an RPETicketIdentifier. GetOpenTickets passes the
        /// invoice number as a string.
        /// </summary>
        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new RPETicketIdentifier(ticket);
        }
        /// <summary>
        /// Creating tickets is not handled; this always returns null.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
        {
            return null;
        }
        #endregion

        #region Database Functions

        /// <summary>
        /// Set by dbOpenDB and cleared by dbCloseDB. It lets dbOpenDB reuse the open connection
        /// instead of reconnecting on every query.
        /// </summary>
        private static bool dbOpen = false;
        /// <summary>
        /// Serialises use of the single shared connection. The readers returned by dbQueryExecute
        /// stay open on it, so callers hold this mutex until they close the reader. A Mutex is
        /// re-entrant for its owning thread, and each WaitOne needs its own ReleaseMutex.
        /// </summary>
        private static Mutex dbLock = new Mutex();
        /// <summary>
        /// The one connection shared by every instance and every db helper.
        /// </summary>
        private static SqlConnection dbConn = null;

        /// <summary>
        /// This returns false when the connection was not open. If Close throws, dbOpen stays true.
        /// </summary>
        public bool dbCloseDB()
        {
            if(dbOpen)
            {
                try
                {
                    dbConn.Close();
                    dbOpen = false;
                    return true;
                }
                catch (Exception e)
                {
                    Log.Error($"Failed to close connection to database {e}");
                }
            }
            return false;
        }
        /// <summary>
        /// The configured string may contain the placeholders "(db)", "(instance)" and "(server)".
        /// They are replaced by the POS-reported database and instance names and the local machine
        /// name. For example, "Server=(server)\(instance);Database=(db)" on machine TILL1 with
        /// instance INST and database SALES becomes "Server=TILL1\INST;Database=SALES". An empty
        /// reported value leaves its placeholder in place.
        /// </summary>
        public bool dbOpenDB()
        {
            if (dbOpen) return true;
            string dbConnectionString = Settings.DatabaseConnectionString;
            string dbName = "";
            string dbInstanceName = "";
            try
            {
                var cmpApi = new belmeTix.DesktopPOS.API.Client.CompanyInformationAPI();
                cmpApi.GetDBInfo(ref dbName, ref dbInstanceName);
                Log.Debug($"Database Name: {dbName}, Instance Name: {dbInstanceName}");
            }
            catch (Exception)
            {
                // If the POS cannot report its database, the method gives up before building a
                // connection string and logs nothing.
                return false;
            }
            try
            {
                if (!string.IsNullOrEmpty(dbName))
                {
                    dbConnectionString = dbConnectionString.Replace("(db)", dbName);
                }
                if (!string.IsNullOrEmpty(dbInstanceName))
                {
                    dbConnectionString = dbConnectionString.Replace("(instance)", dbInstanceName);
                }
                if (!string.IsNullOrEmpty(Environment.MachineName))
                {
                    dbConnectionString = dbConnectionString.Replace("(server)", Environment.MachineName);
                }
                Log.Info($"Connecting to database using connection string:\n{dbSafeConnectionString(dbConnectionString)}");
                dbConn = new SqlConnection(dbConnectionString);
                dbConn.Open();
                dbOpen = true;
                return true;
            }
            catch (Exception)
            {
                // The failure log shows the configured template with the password masked, not the
                // expanded string.
                Log.Error($"Failed to connect to database using connection string:\n{dbSafeConnectionString(Settings.DatabaseConnectionString)}");
            }
            return false;
        }

        /// <summary>
        /// Replaces a non-empty Password with asterisks for logging. A string that
        /// SqlConnectionStringBuilder cannot parse returns a fixed text instead of throwing.
        /// </summary>
        private static string dbSafeConnectionString(string connectionString)
        {
            try
            {
                var builder = new SqlConnectionStringBuilder(connectionString);
                if (!string.IsNullOrEmpty(builder.Password)) { builder.Password = "*****"; }
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                return "(unreadable connection string)";
            }
        }

        /// <summary>
        /// A new array is built for each call because a SqlParameter can belong to only one
        /// command's parameter collection at a time. A null id is sent as DBNull.
        /// </summary>
        private static SqlParameter[] dbTicketParameter(string TicketId)
        {
            return new[] { new SqlParameter("@TicketId", (object)TicketId ?? DBNull.Value) };
        }

        /// <summary>
        /// The INSERT statements in dbAddItem and dbAddPayment use this form, with no parameters.
        /// </summary>
        public bool dbQueryUpdate(string update)
        {
            return dbQueryUpdate(update, null);
        }

        /// <summary>
        /// Holds dbLock across opening and executing. It returns true only when at least one row
        /// changed, so an UPDATE that matches no invoice counts as a failure. WaitOne(-1) waits
        /// without a timeout.
        /// </summary>
        private bool dbQueryUpdate(string update, SqlParameter[] parameters)
        {
            dbLock.WaitOne(-1);
            try
            {
                if(!dbOpenDB()) return false;
                SqlCommand updateCmd = new SqlCommand(update, dbConn);
                if (parameters != null) updateCmd.Parameters.AddRange(parameters);
                if (updateCmd.ExecuteNonQuery() > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error($"Error with query: {e}");
            }
            finally
            {
                dbLock.ReleaseMutex();
            }
            return false;
        }

        public SqlDataReader dbQueryExecute(string query)
        {
            return dbQueryExecute(query, null);
        }

        /// <summary>
        /// This takes no lock of its own. The returned reader stays open on the shared connection,
        /// so the caller must already hold dbLock and must close the reader before releasing it. It
        /// returns null when the connection cannot be opened or the command fails.
        /// </summary>
        private SqlDataReader dbQueryExecute(string query, SqlParameter[] parameters)
        {
            SqlDataReader processed = null;
            try
            {
                if (!dbOpenDB()) return null;
                SqlCommand queryCmd = new SqlCommand(query, dbConn);
                if (parameters != null) queryCmd.Parameters.AddRange(parameters);
                processed = queryCmd.ExecuteReader();
                return processed;
            }
            catch (Exception e)
            {
                Log.Error($"Error with query: {e}");
                if(processed != null)
                    dbQueryClose(processed);
            }
            return null;
        }

        /// <summary>
        /// A null reader is ignored, so callers can pass on a failed query's result without
        /// checking it.
        /// </summary>
        public void dbQueryClose(SqlDataReader result)
        {
            if (result != null) result.Close();
        }

        /// <summary>
        /// Reads Line2 of the notes row, removes the "Opened: " prefix and parses the rest with
        /// Convert.ToDateTime in the current culture. A missing row, a NULL field or unparseable
        /// text leaves DateTime.MinValue. Only the first row is read.
        /// </summary>
        public DateTime dbGetTicketCreationDate(string TicketId)
        {
            DateTime result = DateTime.MinValue;
            SqlDataReader sqlStatus = null;
            dbLock.WaitOne(-1);
            try
            {
                string commandString = "SELECT Invoice_Number,Line2 FROM Invoice_Totals_Notes WHERE Invoice_Number = @TicketId";
                sqlStatus = dbQueryExecute(commandString, dbTicketParameter(TicketId));
                if (sqlStatus != null && sqlStatus.HasRows)
                {
                    sqlStatus.Read();
                    result = Convert.ToDateTime(sqlStatus.GetString(1).Replace("Opened: ", ""));
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to get ticket creation time");
            }
            finally
            {
                if (sqlStatus != null) dbQueryClose(sqlStatus);
                dbLock.ReleaseMutex();
            }
            return result;
        }

        /// <summary>
        /// Reads the name stored in Line1 by dbSetTicketAssignment. It returns "" when no row
        /// exists or the read fails. The return inside the try still runs the finally, which closes
        /// the reader and releases the lock.
        /// </summary>
        public string dbGetTicketAssignment(string TicketId)
        {
            string result = "";
            SqlDataReader sqlStatus = null;
            dbLock.WaitOne(-1);
            try
            {
                string commandString = "SELECT Invoice_Number,Line1 FROM Invoice_Totals_Notes WHERE Invoice_Number = @TicketId";
                sqlStatus = dbQueryExecute(commandString, dbTicketParameter(TicketId));
                if (sqlStatus != null && sqlStatus.HasRows)
                {
                    sqlStatus.Read();
                    result = sqlStatus.GetString(1);
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Exception getting ticket assignment");
            }
            finally
            {
                if (sqlStatus != null) dbQueryClose(sqlStatus);
                dbLock.ReleaseMutex();
            }
            return result;
        }
        /// <summary>
        /// Writes into the same Line1 field that dbGetTicketAssignment reads. A null name is stored
        /// as "", and "" is also used to clear an assignment. The ticket is keyed by its invoice
        /// number, as the reads are.
        /// </summary>
        public bool dbSetTicketAssignment(IPosTicket ticket, string name)
        {
            return dbQueryUpdate("UPDATE Invoice_Totals_Notes SET Line1=@Name WHERE Invoice_Number = @TicketId",
                new[] { new SqlParameter("@Name", name ?? ""), new SqlParameter("@TicketId", ((RPETicketIdentifier)ticket).invoiceNum.ToString()) });
        }

        /// <summary>
        /// Only the first Invoice_Totals row is used, and 0 is returned when there is none.
        /// GetDecimal throws on a NULL field, which is caught and logged.
        /// </summary>
        public decimal dbGetPaidTotal(string TicketId)
        {
            decimal result = decimal.Zero; 
            decimal change = decimal.Zero;
            decimal tip = decimal.Zero;
            SqlDataReader sqlStatus = null;
            dbLock.WaitOne(-1);
            try
            {
                string commandString = "SELECT Invoice_Number,Amt_Tendered,Amt_Change,Tip_Amount FROM Invoice_Totals WHERE Invoice_Number = @TicketId";
                sqlStatus = dbQueryExecute(commandString, dbTicketParameter(TicketId));
                if (sqlStatus != null && sqlStatus.HasRows)
                {
                    sqlStatus.Read();
                    result = sqlStatus.GetDecimal(1);
                    change = sqlStatus.GetDecimal(2);
                    tip = sqlStatus.GetDecimal(3);
                    // For example, 50 tendered, 5 change and 3 tip give 50 - 5 - 3 = 42, the
                    // amount applied to the bill without the tip.
                    result = result - change;
                    result = result - tip;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to get paid totals");
            }
            finally
            {
                if (sqlStatus != null) dbQueryClose(sqlStatus);
                dbLock.ReleaseMutex();
            }
            return result;
        }
        /// <summary>
        /// Returns the stored Tip_Amount of the first row, or 0 when no row exists or the read
        /// fails.
        /// </summary>
        public decimal dbGetTipAmount(string TicketId)
        {
            decimal result = decimal.Zero;
            SqlDataReader sqlStatus = null;
            dbLock.WaitOne(-1);
            try
            {
                string commandString = "SELECT Invoice_Number,Tip_Amount FROM Invoice_Totals WHERE Invoice_Number = @TicketId";
                sqlStatus = dbQueryExecute(commandString, dbTicketParameter(TicketId));
                if (sqlStatus != null && sqlStatus.HasRows)
                {
                    sqlStatus.Read();
                    result = sqlStatus.GetDecimal(1);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to get tip totals");
            }
            finally
            {
                if (sqlStatus != null) dbQueryClose(sqlStatus);
                dbLock.ReleaseMutex();
            }
            return result;
        }
        /// <summary>
        /// Returns MPDiscount_Amount as stored, or 0 when no row exists or the read fails.
        /// GetTicketDetails adds a discount line only for a non-zero result.
        /// </summary>
        public decimal dbGetDiscountTotal(string TicketId)
        {
            decimal result = decimal.Zero;
            SqlDataReader sqlStatus = null;
            dbLock.WaitOne(-1);
            try
            {
                string commandString = "SELECT Invoice_Number,MPDiscount_Amount FROM Invoice_Totals WHERE Invoice_Number = @TicketId";
                sqlStatus = dbQueryExecute(commandString, dbTicketParameter(TicketId));
                if (sqlStatus != null && sqlStatus.HasRows)
                {
                    sqlStatus.Read();
                    result = sqlStatus.GetDecimal(1);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to get discount total");
            }
            finally
            {
                if (sqlStatus != null) dbQueryClose(sqlStatus);
                dbLock.ReleaseMutex();
            }
            return result;
        }
        /// <summary>
        /// Appends one column name and one quoted value to the two parallel lists, with ", "
        /// between entries. Single quotes in the value are doubled, and a null value becomes ''.
        /// For example, after A='x', adding column B with O'Neil gives "A, B" and "'x', 'O''Neil'".
        /// Column names are inserted as given.
        /// </summary>
        public void dbAddLineField(ref string columnstring, ref string valuestring, string column, string value)
        {
            if(columnstring.Length > 0)
            {
                columnstring = columnstring + ", ";
                valuestring = valuestring + ", ";
            }
            columnstring = columnstring + column;
            valuestring = valuestring + $"'{value?.Replace("'", "''")}'";
        }
        /// <summary>
        /// Inserts one Invoice_Itemized row and then adds the item's NetPrice to four invoice
        /// totals. The two statements run separately: if the totals update changes no row, the
        /// method returns false but the inserted line stays.
        /// </summary>
        public bool dbAddItem(string TicketId, int SeatNum, int LineNum, OrderItem item)
        {
            string commandString = "";
            string columnstring = "";
            string valuestring = "";
            dbAddLineField(ref columnstring, ref valuestring, "Invoice_Number", TicketId ?? "" );
            dbAddLineField(ref columnstring, ref valuestring, "LineNum", $"{LineNum}");
            // ItemNum takes the catalogue item number that GetMenuItem filled into ItemId.
            dbAddLineField(ref columnstring, ref valuestring, "ItemNum", item.ItemId ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "Quantity", $"{item.Quantity}");
            dbAddLineField(ref columnstring, ref valuestring, "CostPer", "0.0");            // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "PricePer", $"{item.ItemPrice}");
            dbAddLineField(ref columnstring, ref valuestring, "Tax1Per", "0.0");            // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "Tax2Per", "0.0");            // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "Tax3Per", "0.0");            // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "Serial_Num", "False");       // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "Kit_ItemNum", "");           // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "LineDisc", "0.0");           // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "DiffItemName", item.Name ??"");
            dbAddLineField(ref columnstring, ref valuestring, "NumScans", "0");             // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "numBonus", "0");             // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt", "False"); 
            dbAddLineField(ref columnstring, ref valuestring, "Commission", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Store_ID", Settings.StoreId ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "origPricePer", $"{item.ItemPrice}");
            dbAddLineField(ref columnstring, ref valuestring, "Allow_Discounts", "False");
            // Person records the seat index from the ticket identifier that AddItemToTicket passes
            // in.
            dbAddLineField(ref columnstring, ref valuestring, "Person", $"{SeatNum}");
            dbAddLineField(ref columnstring, ref valuestring, "Sale_Type", "0");
            dbAddLineField(ref columnstring, ref valuestring, "Ticket_Number", "");
            dbAddLineField(ref columnstring, ref valuestring, "IsRental", "False");
            dbAddLineField(ref columnstring, ref valuestring, "FixedTaxPer", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "GC_Sold", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Special_Price_Lock", "False");
            dbAddLineField(ref columnstring, ref valuestring, "As_Is", "False");
            dbAddLineField(ref columnstring, ref valuestring, "Returned", "False");
            dbAddLineField(ref columnstring, ref valuestring, "DOB", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "UserDefined", "");
            dbAddLineField(ref columnstring, ref valuestring, "Cashier_ID_Itemized", "");
            dbAddLineField(ref columnstring, ref valuestring, "IsLayaway", "False");
            dbAddLineField(ref columnstring, ref valuestring, "ReturnedQuantity", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "GC_Free", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "ScaleItemType", "0");
            // Each inserted line gets a new Guid as its ObjectID.
            dbAddLineField(ref columnstring, ref valuestring, "ObjectID", Convert.ToString(Guid.NewGuid()));
            dbAddLineField(ref columnstring, ref valuestring, "ParentObjectID", "");
            dbAddLineField(ref columnstring, ref valuestring, "BulkRate", "");
            dbAddLineField(ref columnstring, ref valuestring, "SecurityDeposit", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Liability", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "SalePricePer", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt_2", "False");
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt_3", "False");
            dbAddLineField(ref columnstring, ref valuestring, "modifierPriceLock", "False");
            dbAddLineField(ref columnstring, ref valuestring, "SalesPerson", "");
            dbAddLineField(ref columnstring, ref valuestring, "ComboApplied", "False");
            dbAddLineField(ref columnstring, ref valuestring, "KitchenQuantityPrinted", "0");
            dbAddLineField(ref columnstring, ref valuestring, "PricePerBeforeDiscount", $"{item.ItemPrice}");
            dbAddLineField(ref columnstring, ref valuestring, "OrigPriceSetBy", "0");
            dbAddLineField(ref columnstring, ref valuestring, "PriceChangedBy", "0");
            dbAddLineField(ref columnstring, ref valuestring, "Kit_Override", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "KitTotal", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "SentToKitchen", "False");
            dbAddLineField(ref columnstring, ref valuestring, "OnlineLoyalty_OfferId", "");
            dbAddLineField(ref columnstring, ref valuestring, "Tax4Per", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Tax5Per", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Tax6Per", "0.0");
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt_4", "False");
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt_5", "False");
            dbAddLineField(ref columnstring, ref valuestring, "Line_Tax_Exempt_6", "False");
            Log.Debug($"Adding Item {item.Name} to DB for Ticket {TicketId}");
            commandString = $"INSERT INTO Invoice_Itemized ({columnstring}) VALUES ({valuestring});";
            if (!dbQueryUpdate(commandString)) return false;
            Log.Debug($"Updating Totals in DB for ${item.NetPrice} for Ticket {TicketId}");
            // NetPrice is added to Grand_Total, Total_Price, NonTaxed_Sales and
            // Total_UndiscountedSale, all for the same invoice.
            commandString = $"UPDATE Invoice_Totals SET Grand_Total = Grand_Total + ${item.NetPrice}, Total_Price = Total_price + ${item.NetPrice}, NonTaxed_Sales = NonTaxed_Sales + ${item.NetPrice}, Total_UndiscountedSale = Total_UndiscountedSale + ${item.NetPrice} WHERE Invoice_Number = @TicketId;";
            if (!dbQueryUpdate(commandString, dbTicketParameter(TicketId))) return false;
            return true;
        }
        /// <summary>
        /// Records one Money_Activity row and then adds the payment to the invoice's tender and tip
        /// fields. It stops after the first step that changes no rows.
        /// </summary>
        public bool dbAddPayment(string TicketId, int SeatNum, PaymentItem payment, bool closeTicket)
        {
            string commandString = "";
            string columnstring = "";
            string valuestring = "";
            dbAddLineField(ref columnstring, ref valuestring, "Store_ID", Settings.StoreId ?? ""); 
            dbAddLineField(ref columnstring, ref valuestring, "TransactionNumber", TicketId ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "PaymentType", "0");
            // The timestamp is DateTime.Now turned into text with the current culture's default
            // format.
            dbAddLineField(ref columnstring, ref valuestring, "DateTime", Convert.ToString(DateTime.Now) ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "TransactionType", "0");
            dbAddLineField(ref columnstring, ref valuestring, "Cashier_ID", Settings.ManagerId ?? "");
            // Amount and TenderAmount both hold payment plus tip; for example, a 20 payment with a
            // 3 tip is written as 23.
            dbAddLineField(ref columnstring, ref valuestring, "Amount", $"{payment.PaymentAmount + payment.TipAmount}");
            dbAddLineField(ref columnstring, ref valuestring, "CurrentConversionRate", "1");
            dbAddLineField(ref columnstring, ref valuestring, "SubInvoiceNumber", "-1");
            dbAddLineField(ref columnstring, ref valuestring, "ReferenceNumber", payment.RefNumber ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "TenderAmount", $"{payment.PaymentAmount + payment.TipAmount}");
            dbAddLineField(ref columnstring, ref valuestring, "Station_ID", Settings.StationId ?? "");
            dbAddLineField(ref columnstring, ref valuestring, "FleetCardAmount", "0.0");             // not normally needed
            dbAddLineField(ref columnstring, ref valuestring, "IsRefundable", "False");             // not normally needed
            Log.Debug($"Adding Payment {payment.PaymentAmount} to DB for Ticket {TicketId}");
            commandString = $"INSERT INTO Money_Activity ({columnstring}) VALUES ({valuestring});";
            if (!dbQueryUpdate(commandString)) return false;
            Log.Debug($"Updating Totals Payment {payment.PaymentAmount} Tip ${payment.TipAmount} to DB for Ticket {TicketId}");
            // This adds this payment plus its tip to the invoice's tendered figures, so earlier
            // payments stay counted. Only a closing payment sets Status to 'C'.
            commandString = $"UPDATE Invoice_Totals SET Amt_Tendered = Amt_Tendered + ${payment.PaymentAmount + payment.TipAmount}, CA_Amount = CA_Amount + ${payment.PaymentAmount + payment.TipAmount}, Tip_Amount = Tip_Amount + ${payment.TipAmount}{(closeTicket ? ", Status='C'" : "")} WHERE Invoice_Number = @TicketId;";
            // Returns false when no Invoice_Totals row matches the ticket, but the Money_Activity
            // row inserted above stays.
            if (!dbQueryUpdate(commandString, dbTicketParameter(TicketId))) return false;
            return true;
        }
        #endregion

    }
}
