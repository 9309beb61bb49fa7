/*
 * Connects the host's POS proxy interface to a point-of-sale system through two channels. One is a
 * web-service client, kept in the static respos field, that reads open checks and posts items,
 * check names, new checks and payments. The other is a native SQL library reached through P/Invoke
 * that reads catalog, employee, table and check-detail rows. Item, discount and service-charge
 * requests are first resolved against definition tables by GetMenuItem, GetDiscountItem and
 * GetServiceChargeItem, then sent with AddToExistingCheck; GetTicketDetails works the other way,
 * rebuilding a ticket from joined detail rows. Every SQL read goes through dbResPosQueryReturn,
 * which opens the connection, runs one SELECT and reads semicolon-separated rows while holding the
 * static dbLock mutex. The client, settings, flags and mutex are static and shared by all
 * instances, and InitSettings supplies the GlobalSettings that the ticket-detail and payment paths
 * read.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using NLog;
using Plugins.ResPosApi;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using StringExtensions = MiveZo.Core.StringExtensions;

namespace Plugins
{
    public class ResPosController : IPosProxyController
    {
        private static readonly Logger Log;

        /// <summary>
        /// Features reported by HasPosFeature, fixed once in the static constructor; any feature
        /// not listed here makes HasPosFeature return false.
        /// </summary>
        private static PosControllerConstants.PosFeature[] SupportedFeatures;
        /// <summary>
        /// Whether the web-service side counts as usable. IsRunning sets it when respos exists,
        /// GetOpenTickets sets it after a successful open-check read, and InitSettings and a failed
        /// GetGuestCheck clear it.
        /// </summary>
        private static bool apiActive;
        /// <summary>
        /// Gate for the close logic: dbResPosRelease and dbResPosClose only touch the native
        /// connection while this flag is true, and dbResPosClose clears it.
        /// </summary>
        private static bool dbOpen;
        /// <summary>
        /// Serializes all native SQL calls. A System.Threading.Mutex belongs to the thread that
        /// acquires it, and that thread may acquire it again, which the nested helpers rely on:
        /// dbResPosQueryReturn holds it while calling dbResPosOpen, dbResPosClose and, through
        /// GetTableFields, itself. Each WaitOne needs its own ReleaseMutex, which the finally
        /// blocks supply.
        /// </summary>
        private static Mutex dbLock;
        /// <summary>
        /// Web-service client shared by every instance. Setting it to null, as GetOpenTickets does
        /// after an error, makes the next IsRunning call report false, and a later IsRunning or
        /// InitSettings call creates a new client.
        /// </summary>
        private static ResPosApiWebService respos;
        /// <summary>
        /// Per-instance guard that makes every Dispose call after the first do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Runs once before the class is first used, so the feature list and the mutex exist before
        /// any instance method can reach them.
        /// </summary>
        static ResPosController()
        {
            Log = LogManager.GetCurrentClassLogger();
            SupportedFeatures = new[]
            {
                PosControllerConstants.PosFeature.GetLoggedInUserList,
                PosControllerConstants.PosFeature.UsesTicketAssignment,
                PosControllerConstants.PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT,
                PosControllerConstants.PosFeature.CanVerifyItem,
                PosControllerConstants.PosFeature.CanAddMenuItem,
                PosControllerConstants.PosFeature.CanAddServiceCharge,
                PosControllerConstants.PosFeature.CanCreateOrder,
                PosControllerConstants.PosFeature.EcPortalSignalRProxy
            };
            dbLock = new Mutex();
        }

        /// <summary>
        /// Entry points of the native SQL library, marshalled as ANSI strings with the cdecl
        /// convention. The record functions copy one row into the caller's StringBuilder, limited
        /// to dataSize characters; dbResPosQueryReturn passes the builder's Capacity as that limit
        /// and then splits the text on semicolons.
        /// </summary>
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sqlInitConnection([MarshalAs(UnmanagedType.LPStr)]
                                String szDbName,
                                [MarshalAs(UnmanagedType.LPStr)]
                                String szConnInfo,
                                [MarshalAs(UnmanagedType.LPStr)]
                                String szLicenseKey);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sqlCloseConnection();

        /// <summary>
        /// dbResPosOpen and dbResPosRelease test the bool return value, not the ref flag, when
        /// deciding whether a connection is already open.
        /// </summary>
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sqlIsConnectionOpen([MarshalAs(UnmanagedType.Bool)] ref bool isOpen);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sqlExecuteQuery([MarshalAs(UnmanagedType.LPStr)] String szCmd);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool sqlGetRecordSet([MarshalAs(UnmanagedType.LPStr)] String szCmd);
        /// <summary>
        /// dbResPosQueryReturn reads row zero with sqlGetFirst and every later row with sqlGetNext,
        /// both walking the record set produced by the last sqlGetRecordSet call.
        /// </summary>
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlGetFirst(StringBuilder szOutRecordData, int dataSize);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlGetNext(StringBuilder szOutRecordData, int dataSize);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlGetPrev(StringBuilder szOutRecordData, int dataSize);
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlGetLast(StringBuilder szOutRecordData, int dataSize);
        /// <summary>
        /// Fills the buffer with the library's last error text; dbResErrorString and its callers
        /// treat an empty result as no error.
        /// </summary>
        [DllImport("MdsSysUtilsProxy.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sqlGetLastErrorString(StringBuilder szOutErrorString, int dataSize);

        public string Name { get { return PluginConstants.PluginName; } }

        /// <summary>
        /// Assigned only by InitSettings. GetTicketDetails and AddPaymentToTicket read the venue id
        /// and tender, fee and charge names from it, so they depend on InitSettings having run
        /// first.
        /// </summary>
        private static MiveZoSettings GlobalSettings { get; set; }
        /// <summary>
        /// Plugin settings shared by all instances. Each constructor reloads them with no input,
        /// and InitSettings replaces them with the configured values, including the database user
        /// and password that dbResPosOpen uses and the service-total and tip charge names.
        /// </summary>
        private static PluginSettings Settings { get; set; }
        private static int MiveZoRewardItemID { get; set; }


        /// <summary>
        /// Standard dispose pattern: SuppressFinalize stops the finalizer from repeating the work
        /// once it has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The explicit path and the finalizer path do the same work, because the disposing flag is
        /// not consulted. The connection, mutex and web-service client released here are static and
        /// shared with every other instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;

            // The native connection is closed first, while dbLock can still be taken;
            // dbResPosRelease waits on that mutex, so it has to run before the mutex is disposed
            // below.
            dbResPosRelease();

            dbLock.Dispose();
            respos = null;

            disposed = true;
        }

        ~ResPosController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Loads settings with no input and resets the photo path. Because Settings is static, this
        /// also replaces any values an earlier InitSettings call stored.
        /// </summary>
        public ResPosController()
        {
            Settings = PluginSettings.LoadSettings(null);
            Utilities.SetPhotoPath(string.Empty);
        }

        /// <summary>
        /// Linear Contains over the static feature array.
        /// </summary>
        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            return SupportedFeatures.Contains(Feature);
        }

        public string GetManagerId()
        {
            return Settings.ManagerId;
        }

        /// <summary>
        /// Creates the web-service client on demand and reports readiness. When the flag is false,
        /// a client is made if none exists and the flag is set. When the flag is true but respos
        /// has since been cleared, the flag is reset and false is returned, so recovery takes one
        /// call that reports false and a second that recreates the client. An exception from the
        /// client constructor propagates out of this method.
        /// </summary>
        public bool IsRunning()
        {
            if (!apiActive)
            {
                if (respos == null) respos = new ResPosApiWebService();

                if (respos != null)
                {
                    apiActive = true;
                }
            }
            else
            {
                if (respos == null)
                    apiActive = false;
            }

            return apiActive;
        }

        /// <summary>
        /// Hands the change test to the shared Settings; an exception while reading the settings is
        /// logged and reported as no change.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            try
            {
                return Settings.SettingsChanged(json);
            }
            catch (Exception e)
            {
                Log.Warn("SettingsChanged: An exception ocurred reading settings: {0}", e);
                return false;
            }
        }
        /// <summary>
        /// Resets the plugin for a new configuration: releases any native connection, marks the API
        /// inactive, stores the global settings and loads the plugin settings from them. It returns
        /// false only when creating the web-service client throws; an existing client is kept and
        /// reused.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            dbResPosRelease();

            apiActive = false;
            GlobalSettings = globalSettings;
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
            Log.Debug("Plugin Settings Loaded: ");
            // The settings are logged with the password masked. The password is serialized on its
            // own so it matches its quoted form inside the full JSON: a password abc becomes the
            // quoted text "abc", and every occurrence of that quoted string is replaced by the
            // masked value.
            string settingsJson = JsonConvert.SerializeObject(Settings);
            if (!String.IsNullOrEmpty(Settings?.DatabasePwd))
                settingsJson = settingsJson.Replace(JsonConvert.SerializeObject(Settings.DatabasePwd), "\"********\"");
            Log.Debug(settingsJson);

            try
            {
                if (respos == null) // if first time running
                {
                    respos = new ResPosApiWebService(); // get access to ResPosApiWebService

                    if (respos == null)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                Log.Error("Failed to initialize plugin: " + PluginConstants.PluginName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The open tickets argument is not used. The list comes from ResPosUserList, which selects
        /// every employee row whose id column is not null, and it is null when that query fails.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            // return a list of logged in servers
            return ResPosUserList();
        }

        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            return null;
        }

        public string GetCustomerMapping(string userId, string patronId)
        {
            return null;
        }

        /// <summary>
        /// The patron's joined first and last name is written into the check's CheckID, which this
        /// controller reads and writes as the check name through SetCheckName. The ticket must be a
        /// ResPosTicketIdentifier, or the cast throws.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            return SetCheckName(userId, ((ResPosTicketIdentifier)ticket).checkId, Utilities.JoinNames(patron.firstName, patron.lastName));
        }

        /// <summary>
        /// An empty name makes SetCheckName either leave an unnamed check alone or write the
        /// *number* marker, which GetCheckName and GetTicketDetails read back as no name.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            return SetCheckName(userId, ((ResPosTicketIdentifier)ticket).checkId, "");
        }

        /// <summary>
        /// Lists open checks from the web service and drops those with a zero balance unless
        /// ShowAll is set. Each kept check costs several database reads: the server name reloads
        /// the whole employee table, the check name resolves the check sequence and reads the
        /// open-check list again, and the table name runs one more query. Any exception ends the
        /// walk and returns the tickets gathered so far.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            var tickets = new OpenTickets();

            var checks = new ResPosAPI_CheckSummary[] { }; // allocates space or an an unknown amount of checks
            try
            {
                respos.GetOpenChecks(0, ref checks); // get all open checks (0=all, 1=zero balance)
                apiActive = true;

                foreach (var check in checks) // create open ticket for each open check in POS
                {
                    // CheckTotalDue goes through Convert.ToDecimal, so both 0 and 0.00 count as a
                    // zero balance and are skipped when ShowAll is false.
                    if (ShowAll || Convert.ToDecimal(check.CheckTotalDue) != 0)
                    {
                        var ticket = new OpenTicket();
                        ticket.PosTicket = new ResPosTicketIdentifier(check.CheckNum.ToString());
                        // Utilities.Truncate is given TicksPerSecond, and the result is tagged
                        // DateTimeKind.Local without any conversion.
                        ticket.PosTicket.createdTime = DateTime.SpecifyKind(Utilities.Truncate(check.CheckOpenTime, TimeSpan.TicksPerSecond), DateTimeKind.Local);
                        ticket.UserId = check.CheckEmployeeObjectNum.ToString();
                        ticket.UserName = GetServerName(check.CheckEmployeeObjectNum);
                        ticket.customer_name = GetCheckName(Convert.ToString(check.CheckEmployeeObjectNum), Convert.ToString(check.CheckNum));
                        ticket.PosTicket.tableName = GetTableName(check.CheckTableObjectNum.ToString());
                        tickets.ticketSummaryList.Add(ticket);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn("GetOpenTickets: An exception ocurred getting ticket wlist: {0}", e);
                respos = null; // setting this to null will cause plugin to reattempt WebServices, but cannot be done from here
            }
            return tickets;

        }

        /// <summary>
        /// Posts an item to an existing check one unit at a time. On each pass it re-reads the
        /// check, resolves the item against the POS catalog, and sends one AddToExistingCheck in
        /// which at most one of a menu item, a service charge or an order-level discount is filled
        /// in. The check is posted with userId as its employee. A lookup failure returns false at
        /// once, possibly after earlier units were already posted.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            // Smallest quantity accepted inside the loop for menu items and service charges.
            const int orderIncrement = 1;

            bool closed = false; // current check is assumed to be open
            int index = 0; // starting index for services (tax and automatic tip), or discounts
            var payments = new ResPosPaymentData();
            var guestCheck = new ResPosAPI_GuestCheck();

            try
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even: 2.5 gives two
                // passes and 1.5 gives two. Any quantity up to 0.5 gives no pass at all, so
                // nothing is posted and the method returns true.
                for (int q = 0; q < Convert.ToInt32(item.Quantity); q++)
                {
                    // The check is read again on every pass, so each post starts from the check's
                    // current state. When the check number cannot be resolved, GetGuestCheck
                    // returns null, the assignment below throws, and the catch turns that into
                    // false.
                    guestCheck = GetGuestCheck(((ResPosTicketIdentifier)ticket).checkId, ref payments, ref closed);
                    guestCheck.CheckEmployeeObjectNum = Convert.ToInt32(userId); // this overrides committing user id to servers

                    var menuItems = new ResPosAPI_MenuItem[] { }; // no menu items are included
                    var serviceCharge = new ResPosAPI_SvcCharge() { }; // no incremental service charges
                    var discount = new ResPosAPI_Discount() { }; // no incremental discounts
                    var comboMealItems = new ResPosAPI_ComboMeal[] { }; // no combo items included
                    var postTotals = new ResPosAPI_TotalsResponse();
                    // GetServiceTotal writes its tmed_seq into index, and index is zeroed
                    // afterwards because the catalog lookups below treat a non-zero index as a
                    // sequence to search by.
                    var totalDetail = GetServiceTotal(Settings.ServiceTotalName, ref index);
                    index = 0;

                    List<ResPosAPI_MenuItemDefinition> condiments; // create a list of linked menu item modifiers

                    if (item.Type == OrderItem.TicketItemType.MenuItemType)
                    {
                        // Reached only when rounding gave at least one pass, so this rejects
                        // quantities above 0.5 but below 1, such as 0.6.
                        if (item?.Quantity < orderIncrement)
                            return false;

                        menuItems = new ResPosAPI_MenuItem[1] { new ResPosAPI_MenuItem() };
                        menuItems[0].Condiments = new ResPosAPI_MenuItemDefinition[] { };
                        // A failed lookup is only logged here; the method still goes on to build
                        // and post the request.
                        menuItems[0].MenuItem = GetMenuItem(item, ref index, true);
                        if (menuItems[0].MenuItem == null)
                        {
                            Log.Error("AddItemToTicket: Failed to find menu item");
                        }

                        condiments = new List<ResPosAPI_MenuItemDefinition>();
                        foreach (OrderItem itemDetail in item.itemModifiers)
                        {
                            // index is cleared before every modifier, so each lookup searches by
                            // that modifier's own ItemId or Name instead of by the sequence the
                            // previous lookup left behind.
                            index = 0;
                            if (itemDetail.Type == OrderItem.TicketItemType.ItemModifier)
                            {
                                ResPosAPI_MenuItemDefinition menuItem = new ResPosAPI_MenuItemDefinition();
                                menuItem = GetMenuItem(itemDetail, ref index, true);
                                if (menuItem == null)
                                {
                                    Log.Error("AddItemToTicket: Failed to find menu item modifier");
                                }
                                else
                                {
                                    condiments.Add(menuItem);
                                }

                                // A modifier may carry one child, which is treated as a discount
                                // on that modifier. GetDiscountItem writes the resolved id and
                                // amounts into that child object itself, since no copy is made
                                // here. The amount is sent negated, so a catalog amount of 1.00
                                // goes out as -1.00. A modifier with more than one child is logged
                                // and gets no discount.
                                if (itemDetail.itemModifiers.Count > 0)
                                {
                                    if (itemDetail.itemModifiers.Count > 1)
                                    {
                                        Log.Error("AddItemToTicket: Item Modifiers can only have one discount");
                                    }
                                    else
                                    {
                                        int index2 = 0;
                                        var modifierDiscountItem = itemDetail.itemModifiers[0];
                                        if (GetDiscountItem(ref modifierDiscountItem, ref index2, true))
                                        {
                                            menuItem.ItemDiscount = new ResPosAPI_Discount();
                                            menuItem.ItemDiscount.DiscAmountOrPercent = Convert.ToString(-modifierDiscountItem.ItemPrice);
                                            menuItem.ItemDiscount.DiscObjectNum = Convert.ToInt32(modifierDiscountItem.ItemId);
                                            menuItem.ItemDiscount.DiscReference = "";
                                        }
                                        else
                                        {
                                            Log.Error("AddItemToTicket: Failed to read discount item details");
                                        }
                                    }
                                }
                            }
                            else if (itemDetail.Type == OrderItem.TicketItemType.DiscountItemType)
                            {
                                // A discount listed directly under the menu item applies to that
                                // item. A fixed amount is sent negated. When the resolved amount
                                // is zero, the percentage is sent instead, also negated:
                                // GetDiscountItem returns percentages as negative fractions, so a
                                // catalog 10 arrives as -0.10 and is sent as 0.10 through
                                // ToPercentString.
                                var discountItem = itemDetail;
                                if (GetDiscountItem(ref discountItem, ref index, true))
                                {
                                    menuItems[0].MenuItem.ItemDiscount = new ResPosAPI_Discount();
                                    if (discountItem.ItemPrice != 0.0m)
                                    {
                                        menuItems[0].MenuItem.ItemDiscount.DiscAmountOrPercent = Convert.ToString(-discountItem.ItemPrice);
                                    }
                                    else
                                    {
                                        menuItems[0].MenuItem.ItemDiscount.DiscAmountOrPercent = (-discountItem.ItemPercent).ToPercentString();
                                    }
                                    menuItems[0].MenuItem.ItemDiscount.DiscObjectNum = Convert.ToInt32(discountItem.ItemId);
                                }
                                else
                                {
                                    Log.Error("AddItemToTicket: Failed to read discount item details");
                                    // Unlike a failed modifier discount, which is only logged, a
                                    // failed item discount aborts the whole call.
                                    return false;
                                }
                            }
                        }
                        menuItems[0].Condiments = condiments.ToArray(); // assign list of condiments to condiments array
                    }
                    else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
                    {
                        if (item?.Quantity < orderIncrement)
                            return false;

                        // item is passed by ref, so the caller's OrderItem receives the catalog
                        // id, amount and percentage. The amount is sent in the current culture's
                        // N2 format, so 3.5 becomes 3.50.
                        if (!GetServiceChargeItem(ref item, ref index, true))
                        {
                            Log.Error("AddItemToTicket: Failed to read service charge item details");
                            return false;
                        }
                        serviceCharge.SvcChgObjectNum = Convert.ToInt32(item.ItemId);
                        serviceCharge.SvcChgAmountOrPercent = item.ItemPrice.ToString("N2");
                        serviceCharge.SvcChgReference = "";
                    }
                    else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
                    {
                        if (item.ParentItemId == null) // this is an order level discount
                        {
                            // A discount with a parent item sets nothing in this branch, so the
                            // post goes out with every part empty. An order-level amount is sent
                            // as resolved, without the negation used for item-level discounts.
                            if (GetDiscountItem(ref item, ref index, true))
                            {
                                discount.DiscAmountOrPercent = Convert.ToString(item.ItemPrice);
                                discount.DiscObjectNum = Convert.ToInt32(item.ItemId);
                            }
                            else
                            {
                                Log.Error("AddItemToTicket: Failed to read discount item details");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Log.Error("AddItemToTicket: An invalid item type was specified.");
                        return false;
                    }

                    // One call posts this unit's parts together with the service total detail, and
                    // postTotals is filled with the check totals that are logged below. An
                    // exception from this call is handled by the catch.
                    respos.AddToExistingCheck(ref guestCheck, ref menuItems, ref comboMealItems, ref serviceCharge, ref discount, ref totalDetail, ref postTotals);

                    if (respos != null)
                    {
                        Log.Info("Successfully updated Ticket: " + ((ResPosTicketIdentifier)ticket).checkId + " - totals =");
                        Log.Info("  TotalsAutoSvsChgTotals: " + postTotals.TotalsAutoSvcChgTotals);
                        Log.Info("  TotalsOtherTotals:      " + postTotals.TotalsOtherTotals);
                        Log.Info("  TotalsSubTotal:         " + postTotals.TotalsSubTotal);
                        Log.Info("  TotalsTaxTotals:        " + postTotals.TotalsTaxTotals);
                        Log.Info("  TotalsTotalDue:         " + postTotals.TotalsTotalDue);
                    }
                    else
                    {
                        Log.Error("Failed to update Ticket: " + ((ResPosTicketIdentifier)ticket).checkId);
                        return false;
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                // An exception whose message contains "Call open on system" is logged at info
                // level as a check held open on a POS terminal; any other exception is logged as a
                // warning. Both paths return false.
                if (e.Message.Contains("Call open on system"))
                {
                    Log.Info("AddItemToTicket: Unable to close ticket " + ((ResPosTicketIdentifier)ticket).checkId + " because it is open on POS");
                }
                else
                {
                    Log.Warn("AddItemToTicket: An error occurred adding payment to check (POS Offline?): {0}", e);
                }
            }
            return false;
        }

        /// <summary>
        /// Removes items by posting the same kind of request as AddItemToTicket with every resolved
        /// amount negated. The catalog lookups run with AddItem false, which flips menu prices,
        /// service-charge amounts, and discount amounts and percentages. Unlike the add path, the
        /// check keeps its own employee instead of taking userId.
        /// </summary>
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            const int orderIncrement = 1;

            bool closed = false; // current check is assumed to be open
            int index = 0; // starting index for services (tax and automatic tip), or discounts
            var payments = new ResPosPaymentData();
            var guestCheck = new ResPosAPI_GuestCheck();

            try
            {
                var removedItem = item;
                for (int q = 0; q < Convert.ToInt32(item.Quantity); q++)
                {
                    // A removal lookup inverts the amounts that it writes back, so each unit starts
                    // from copies of the item as given.
                    item = (OrderItem)removedItem.Clone();
                    guestCheck = GetGuestCheck(((ResPosTicketIdentifier)ticket).checkId, ref payments, ref closed);

                    var menuItems = new ResPosAPI_MenuItem[] { }; // no menu items are included
                    var serviceCharge = new ResPosAPI_SvcCharge() { }; // no incremental service charges
                    var discount = new ResPosAPI_Discount() { }; // no incremental discounts
                    var comboMealItems = new ResPosAPI_ComboMeal[] { }; // no combo items included
                    var postTotals = new ResPosAPI_TotalsResponse();
                    var totalDetail = GetServiceTotal(Settings.ServiceTotalName, ref index);
                    index = 0;

                    List<ResPosAPI_MenuItemDefinition> condiments; // create a list of linked menu item modifiers

                    if (item.Type == OrderItem.TicketItemType.MenuItemType)
                    {
                        if (item?.Quantity < orderIncrement)
                            return false;

                        menuItems = new ResPosAPI_MenuItem[1] { new ResPosAPI_MenuItem() };
                        menuItems[0].Condiments = new ResPosAPI_MenuItemDefinition[] { };
                        // With AddItem false, GetMenuItem negates the given price, so an item
                        // priced 4.00 is posted with an override price built from -4.00.
                        menuItems[0].MenuItem = GetMenuItem(item, ref index, false);
                        if (menuItems[0].MenuItem == null)
                        {
                            Log.Error("RemoveIemFromTicket: Failed to find menu item");
                        }

                        condiments = new List<ResPosAPI_MenuItemDefinition>();
                        foreach (OrderItem itemDetail in item.itemModifiers)
                        {
                            index = 0;
                            if (itemDetail.Type == OrderItem.TicketItemType.ItemModifier)
                            {
                                ResPosAPI_MenuItemDefinition menuItem = new ResPosAPI_MenuItemDefinition();
                                menuItem = GetMenuItem(itemDetail, ref index, false);
                                if (menuItem == null)
                                {
                                    Log.Error("RemoveIemFromTicket: Failed to find menu item modifier");
                                }
                                else
                                {
                                    condiments.Add(menuItem);
                                }

                                if (itemDetail.itemModifiers.Count > 0)
                                {
                                    if (itemDetail.itemModifiers.Count > 1)
                                    {
                                        Log.Error("RemoveIemFromTicket: Item Modifiers can only have one discount");
                                    }
                                    else
                                    {
                                        int index2 = 0;
                                        // The child is cloned so the negation that GetDiscountItem
                                        // writes does not change the caller's modifier. The two
                                        // negations cancel, so a catalog amount of 1.00 is sent as
                                        // 1.00.
                                        var modifierDiscountItem = (OrderItem)itemDetail.itemModifiers[0].Clone();
                                        if (GetDiscountItem(ref modifierDiscountItem, ref index2, false))
                                        {
                                            menuItem.ItemDiscount = new ResPosAPI_Discount();
                                            menuItem.ItemDiscount.DiscAmountOrPercent = Convert.ToString(-modifierDiscountItem.ItemPrice);
                                            menuItem.ItemDiscount.DiscObjectNum = Convert.ToInt32(modifierDiscountItem.ItemId);
                                            menuItem.ItemDiscount.DiscReference = "";
                                        }
                                        else
                                        {
                                            Log.Error("RemoveIemFromTicket: Failed to read discount item details");
                                        }
                                    }
                                }
                            }
                            else if (itemDetail.Type == OrderItem.TicketItemType.DiscountItemType)
                            {
                                // Cloned for the same reason, so the caller's discount line keeps
                                // its original values after the removal lookup.
                                var discountItem = (OrderItem)itemDetail.Clone();
                                if (GetDiscountItem(ref discountItem, ref index, false))
                                {
                                    menuItems[0].MenuItem.ItemDiscount = new ResPosAPI_Discount();

                                    // POS does not want percentage amounts or whole numbers (50 instead of 0.50)
                                    menuItems[0].MenuItem.ItemDiscount.DiscAmountOrPercent = Convert.ToString(-discountItem.ItemPrice);
                                    menuItems[0].MenuItem.ItemDiscount.DiscObjectNum = Convert.ToInt32(discountItem.ItemId);
                                }
                                else
                                {
                                    Log.Error("RemoveIemFromTicket: Failed to read discount item details");
                                    return false;
                                }
                            }
                        }
                        menuItems[0].Condiments = condiments.ToArray(); // assign list of condiments to condiments array
                    }
                    else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
                    {
                        if (item?.Quantity < orderIncrement)
                            return false;

                        // With AddItem false the resolved amount is negated, so a 2.00 charge is
                        // sent as -2.00.
                        if (!GetServiceChargeItem(ref item, ref index, false))
                        {
                            Log.Error("RemoveIemFromTicket: Failed to read service charge item details");
                            return false;
                        }
                        serviceCharge.SvcChgObjectNum = Convert.ToInt32(item.ItemId);
                        serviceCharge.SvcChgAmountOrPercent = item.ItemPrice.ToString("N2");
                        serviceCharge.SvcChgReference = "";
                    }
                    else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
                    {
                        if (item.ParentItemId == null) // this is an order level discount
                        {
                            if (GetDiscountItem(ref item, ref index, false))
                            {
                                // GetDiscountItem has already inverted the amount for removal, so
                                // it is sent as returned, the opposite of the add path.
                                discount.DiscAmountOrPercent = Convert.ToString(item.ItemPrice);
                                discount.DiscObjectNum = Convert.ToInt32(item.ItemId);
                            }
                            else
                            {
                                Log.Error("Failed to read discount item details");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Log.Error("RemoveItemFromTicket: An invalid item type was specified.");
                        return false;
                    }

                    respos.AddToExistingCheck(ref guestCheck, ref menuItems, ref comboMealItems, ref serviceCharge, ref discount, ref totalDetail, ref postTotals);

                    if (respos != null)
                    {
                        Log.Info("Success! Posted totals =");
                        Log.Info("  TotalsAutoSvsChgTotals: " + postTotals.TotalsAutoSvcChgTotals);
                        Log.Info("  TotalsOtherTotals:      " + postTotals.TotalsOtherTotals);
                        Log.Info("  TotalsSubTotal:         " + postTotals.TotalsSubTotal);
                        Log.Info("  TotalsTaxTotals:        " + postTotals.TotalsTaxTotals);
                        Log.Info("  TotalsTotalDue:         " + postTotals.TotalsTotalDue);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("Call open on system"))
                {
                    Log.Info("RemoveIemFromTicket: Unable to close ticket " + ((ResPosTicketIdentifier)ticket).checkId + " because it is open on POS");
                }
                else
                {
                    Log.Warn("RemoveIemFromTicket: An error occurred adding items to check (POS Offline?): {0}", e);
                }
            }
            return false;
        }

        /// <summary>
        /// Checks that an item exists in the POS catalog without posting anything. A menu item must
        /// resolve through GetMenuItem. Service charges and discounts go through their own lookups,
        /// which fill the caller's ItemId when it is empty or "0" and set its ItemPrice and
        /// ItemPercent, because item is passed by ref. Any other type returns false.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                int index = 0;
                ResPosAPI_MenuItemDefinition menuItem = GetMenuItem(item, ref index, true);
                if (menuItem == null)
                    return false;

                // A zero price is replaced by MiOverridePrice converted back to decimal;
                // GetMenuItem builds that field from the item's own price through
                // ToCurrencyString.
                if (item.ItemPrice.Equals(0.0m))
                    item.ItemPrice = Convert.ToDecimal(menuItem.MiOverridePrice);

                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                int index = 0;
                if (!GetServiceChargeItem(ref item, ref index, true))
                    return false;

                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                int index = 0;
                if (!GetDiscountItem(ref item, ref index, true))
                    return false;

                return true;
            }
            
            return false;
        }
        public void InactivateApiAccess()
        {
        }
        public string GetProxyIP()
        {
            return Settings.ProxyIP;
        }
        public int GetProxyPort()
        {
            return Settings.ProxyPort;
        }
        public string GetPhotoPath()
        {
            return Utilities.GetPhotoPath();
        }
        public string GetPluginRootFolder()
        {
            return string.Empty;
        }
        public void SaveVenueSettings(dynamic settings)
        {
            // ResPosProxy does not need local venue settings
        }

        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new ResPosTicketIdentifier(ticket);
        }

        /// <summary>
        /// Opens a new check holding the one menu item resolved from item and returns the ticket as
        /// GetTicketDetails reads it back. Returns null when no item is given, the item cannot be
        /// resolved, the totals come back null, or any exception occurs.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
        {
            int index = 0;

            var ticket = new TicketDetails();
            var guestCheck = new ResPosAPI_GuestCheck();
            var totalDetail = GetServiceTotal(Settings.ServiceTotalName, ref index); // should always return default "tax" detail

            if (item == null)
            {
                Log.Error("CreateEmtpyTicket: No item specified for ticket");
                return null;
            }

            var menuItems = new ResPosAPI_MenuItem[] { }; // no menu items are included
            var serviceCharge = new ResPosAPI_SvcCharge { }; // no incremental service charges
            var discount = new ResPosAPI_Discount { }; // no incremental discounts
            var comboMealItems = new ResPosAPI_ComboMeal[] { }; // no combo items included
            var totals = new ResPosAPI_TotalsResponse();

            var checkInfoLines = new[] { "" };

            try
            {
                index = 0;
                menuItems = new ResPosAPI_MenuItem[1] { new ResPosAPI_MenuItem() };
                menuItems[0].Condiments = new ResPosAPI_MenuItemDefinition[] { };
                menuItems[0].MenuItem = GetMenuItem(item, ref index, true);
                if (menuItems[0].MenuItem == null)
                {
                    Log.Error("CreateEmptyTicket: An invalid item type was specified.");
                    return null;
                }

                // The fire time depends on the local hour: before 21:00 it is two hours ahead, and
                // from 21:00 on it is twenty minutes ahead. At 20:59 the check fires at 22:59; at
                // 21:30 it fires at 21:50.
                if (DateTime.Now.Hour < 21)
                {
                    guestCheck.CheckDateToFire = DateTime.Now.AddHours(2);
                }
                else
                {
                    guestCheck.CheckDateToFire = DateTime.Now.AddMinutes(20);
                }

                // A new check starts with one guest, zero for status bits, table, sequence, order
                // type and revenue center, and an empty CheckID, which GetCheckName reports as no
                // name.
                guestCheck.CheckGuestCount = 1;
                guestCheck.CheckStatusBits = 0;
                guestCheck.CheckTableObjectNum = 0;
                guestCheck.pCheckInfoLines = checkInfoLines;
                guestCheck.CheckSeq = 0;
                guestCheck.CheckOrderType = 0;
                guestCheck.CheckRevenueCenterObjectNum = 0;
                guestCheck.CheckID = "";
                guestCheck.CheckEmployeeObjectNum = Convert.ToInt32(userId); // logged in the employee

                // guestCheck is passed by ref and its CheckNum is read afterwards to identify the
                // new check, so this call is relied on to fill in that number.
                respos.PostTransaction(ref guestCheck, ref menuItems, ref comboMealItems, ref serviceCharge, ref discount, ref totalDetail, ref totals);

                if (totals != null)
                {
                    // GetTicketDetails builds its own identifier from this one and overwrites
                    // table, seat and open time with values from the database.
                    IPosTicket id = new ResPosTicketIdentifier(guestCheck.CheckNum.ToString());
                    id.createdTime = DateTime.Now;
                    id.tableName = GetTableName(guestCheck.CheckTableObjectNum.ToString());

                    ticket = GetTicketDetails(userId, id, patronId);
                    if (ticket != null)
                    {
                        Log.Debug("CreateEmptyTicket: Successfully Created Ticket " + guestCheck.CheckNum.ToString());
                    }
                    return ticket;
                }
                else
                {
                    Log.Error("CreateEmptyTicket: Failed to create a new ticket");
                    return null;
                }
            }
            catch (Exception e)
            {
                Log.Error("CreateEmptyTicket: An error occurred creating a new ticket: {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null is returned as null, and concatenating it into the callers' query text gives
        /// an empty literal.
        /// </summary>
        private static string dbEscapeString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Reads one column from a row built by dbResPosQueryReturn, keyed by the field text or its
        /// As alias. A missing key gives an empty string, and every value has each // collapsed to
        /// /, whether or not it is a path: a//b becomes a/b.
        /// </summary>
        private string dbStringField(ExpandoObject RecordSet, string field)
        {
            var dict = (IDictionary<string, object>)RecordSet;
            var value = dict.ContainsKey(field) ? (dict[field]) : "";

            // fix a bug where the sqlGetRecordSet call returns a path name with double "//" 
            return value.ToString().Replace("//", "/");
        }
        /// <summary>
        /// Blank text gives 0; anything else goes to Convert.ToInt32, which throws on text that is
        /// not an integer, such as 1.5.
        /// </summary>
        private int dbIntField(ExpandoObject RecordSet, string field)
        {
            var result = dbStringField(RecordSet, field);
            if (String.IsNullOrWhiteSpace(result))
                return 0;

            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Blank text gives 0.00; anything else is parsed with Convert.ToDecimal in the current
        /// culture.
        /// </summary>
        private decimal dbDecimalField(ExpandoObject RecordSet, string field)
        {
            var result = dbStringField(RecordSet, field);
            if (String.IsNullOrWhiteSpace(result))
                return 0.00M;

            return Convert.ToDecimal(result);
        }
        /// <summary>
        /// Used for the open_time and close_time aliases, which the queries format as text from
        /// SWITCHOFFSET(..., 0). The final SpecifyKind and ToLocalTime leave an already local value
        /// unchanged.
        /// </summary>
        private DateTime dbDateTimeField(ExpandoObject RecordSet, string field)
        {
            var result = dbStringField(RecordSet, field);
            var time = String.IsNullOrWhiteSpace(result) ? DateTime.MinValue : DateTime.SpecifyKind(DateTime.Parse(result), DateTimeKind.Utc).ToLocalTime();
            // Values are parsed in the current culture as UTC and converted to local time. An
            // empty value gives DateTime.MinValue.
            return DateTime.SpecifyKind(time, DateTimeKind.Local).ToLocalTime();
        }
        /// <summary>
        /// Only the exact text T is true; blank, F or anything else is false.
        /// </summary>
        private bool dbBoolField(ExpandoObject RecordSet, string field)
        {
            var result = dbStringField(RecordSet, field);
            if (String.IsNullOrWhiteSpace(result))
                return false;

            return result == "T" ? true : false;
        }
        /// <summary>
        /// Passes a 256-character buffer and its capacity as the size limit, then returns whatever
        /// text the library wrote into it.
        /// </summary>
        public string dbResErrorString()
        {
            StringBuilder szErrorString = new StringBuilder(256);
            sqlGetLastErrorString(szErrorString, szErrorString.Capacity);
            return szErrorString.ToString();
        }

        /// <summary>
        /// Closes the native connection when the dbOpen flag is set and the library reports the
        /// connection open. Any exception is swallowed so that InitSettings and Dispose can carry
        /// on. WaitOne(-1) waits with no time limit.
        /// </summary>
        public void dbResPosRelease()
        {

            dbLock.WaitOne(-1);
            try
            {
                if (dbOpen)
                {
                    bool bIsDBConnectionOpen = true;
                    if (sqlIsConnectionOpen(ref bIsDBConnectionOpen)) // if the sql connection is open, close it
                        sqlCloseConnection();
                }
            }
            catch
            {
            }
            finally
            {
                dbLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Pairs with dbResPosOpen. It closes only when dbOpen is set and the matching open call
        /// made the connection itself, so a nested query that found the connection already open
        /// leaves it to the outer caller. dbOpen is cleared before sqlCloseConnection, so a failed
        /// close still clears the flag; a failed close or an exception returns false.
        /// </summary>
        public bool dbResPosClose(bool wasOpenAlready)
        {

            dbLock.WaitOne(-1);
            try
            {
                if (dbOpen && !wasOpenAlready)
                {
                    dbOpen = false;
                    if (!sqlCloseConnection())
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                dbLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reports through wasOpenAlready whether a connection existed before this call, which
        /// dbResPosClose uses to decide who closes it. A new connection uses the configured
        /// database user and password in the form ODBC;UID=user;PWD=password, with
        /// ResPosConstants.DATABASE_NAME and an empty license key.
        /// </summary>
        public bool dbResPosOpen(out bool wasOpenAlready)
        {
            bool bIsDatabaseOpen = false;

            dbLock.WaitOne(-1);
            try
            {
                if (sqlIsConnectionOpen(ref bIsDatabaseOpen))
                {
                    wasOpenAlready = true;
                    return true;
                }

                wasOpenAlready = false;

                string szConnectionString = @"ODBC;UID=" + Settings.DatabaseUser + ";PWD=" + Settings.DatabasePwd;

                if (!sqlInitConnection(ResPosConstants.DATABASE_NAME, szConnectionString, ""))
                {
                    Log.Error("SQL Database Error: Failed to connect");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                wasOpenAlready = false;
                return false;
            }
            finally
            {
                dbLock.ReleaseMutex();
            }

        }
        /// <summary>
        /// Runs a statement that returns no rows. When the open works, the native error text is
        /// empty and the close works, the result of sqlExecuteQuery itself is returned.
        /// </summary>
        public bool dbResPosQueryExecute(string query)
        {
            string error = "";

            dbLock.WaitOne(-1);
            try
            {
                if (!dbResPosOpen(out bool wasOpenAlready))
                    return false;

                bool result = sqlExecuteQuery(query);

                error = dbResErrorString();
                if (!String.IsNullOrEmpty(error))
                {
                    Log.Error("SQL Database Error: " + error);
                    return false;
                }

                if (!dbResPosClose(wasOpenAlready))
                    return false;

                return result;
            }
            catch
            {
                return false;
            }
            finally
            {
                dbLock.ReleaseMutex();
            }

        }

        /// <summary>
        /// Lists a table's column names from the system catalog by joining syscolumn to systable on
        /// table_id. dbResPosQueryReturn uses it to expand a table.* field. Names come back
        /// unqualified in the order the rows are read, and the list is null when the query fails.
        /// </summary>
        private List<string> GetTableFields(string Table)
        {
            string[] szFieldNameArray = { "systable.table_name", "syscolumn.column_name" };
            List<ExpandoObject> RecordSet;
            List<string> FieldList = new List<string>();

            string szFromString = "( syscolumn JOIN systable ON syscolumn.table_id = systable.table_id ) WHERE table_name = '" + dbEscapeString(Table) + "'";

            var fields = szFieldNameArray.ToList();

            if (!dbResPosQueryReturn(fields, szFromString, out RecordSet))
                return null;

            foreach (ExpandoObject record in RecordSet)
            {
                FieldList.Add(dbStringField(record, "syscolumn.column_name"));
            }
            return FieldList;
        }

        /// <summary>
        /// Builds and runs SELECT [FIRST] fields FROM from, where from carries the rest of the
        /// statement, including any WHERE and ORDER BY. Each row becomes an ExpandoObject keyed by
        /// the field text, or by the alias after " As ", with the raw column text as its values.
        /// RecordSet is always a new list and stays empty on failure. Field keys must be unique,
        /// because a repeated key makes the dictionary Add throw and the call return false.
        /// </summary>
        public bool dbResPosQueryReturn(List<string> fields, string from, out List<ExpandoObject> RecordSet, bool bOnlyOne = false)
        {
            bool result = false;

            RecordSet = new List<ExpandoObject>();

            string error = "";
            string szSqlString = "";

            dbLock.WaitOne(-1);
            try
            {
                if (!dbResPosOpen(out bool wasOpenAlready))
                    return false;

                List<string> fieldNames = new List<string>();

                szSqlString = @"SELECT ";
                // bOnlyOne asks for a single row with FIRST; GetCheckSeq pairs it with ORDER BY to
                // take the newest match.
                if (bOnlyOne) szSqlString += @"FIRST ";

                int count = 0;
                foreach (string field in fields)
                {
                    // A field such as dtl.* has .* removed, and the remaining text is looked up as
                    // a table name in the system catalog, so it has to be a real table name rather
                    // than a join alias.
                    int i = field.IndexOf(".*");
                    if (i >= 0)
                    {
                        // if this is a table.* specifier, get all table column names
                        string table = field.Remove(i, 2);
                        List<string> tableFields = GetTableFields(table);
                        foreach (string f in tableFields)
                        {
                            if (count != 0) szSqlString += @", ";
                            szSqlString += f;
                            count++;

                            fieldNames.Add(f);
                        }
                    }
                    else
                    {
                        // otherwise build a list of simple names and "as" aliases
                        if (count != 0) szSqlString += @", ";

                        // Only the exact text " As ", with that capitalization, marks an alias,
                        // and the key becomes the text after it, such as open_time. A lower-case
                        // as leaves the whole expression as the key.
                        var a = field.IndexOf(" As ");
                        if (a != -1)
                        {
                            string s = field.Substring(a + 4);
                            fieldNames.Add(s);
                        }
                        else
                        {
                            fieldNames.Add(field);
                        }
                        szSqlString += field;
                        count++;
                    }
                }
                szSqlString += @" FROM " + from;

                // Rows are fetched into a buffer of ResPosConstants.DATA_ENTRY_SIZE characters,
                // one row at a time.
                result = sqlGetRecordSet(szSqlString);
                if (result)
                {
                    int row = 0;
                    while (true)
                    {
                        var szRecordData = new StringBuilder(ResPosConstants.DATA_ENTRY_SIZE);

                        if (row == 0)
                            sqlGetFirst(szRecordData, szRecordData.Capacity);
                        else
                            sqlGetNext(szRecordData, szRecordData.Capacity);

                        // Values are positional in the semicolon-separated text and are matched to
                        // fieldNames in order. Reading stops at the first buffer that splits into
                        // fewer parts than there are field names, which is how the end of the
                        // record set is detected; any extra parts are ignored.
                        string[] szDataArray = szRecordData.ToString().Split(';');
                        if (szDataArray.Count() < fieldNames.Count)
                            break;

                        dynamic row_object = new ExpandoObject();
                        var row_dictionary = (IDictionary<string, object>)row_object;
                        int i = 0;
                        foreach (string name in fieldNames)
                        {
                            row_dictionary.Add(name, szDataArray[i++]);
                        }
                        RecordSet.Add(row_object);
                        row++;
                    }
                }
                else
                {
                    error = dbResErrorString();
                    if (!String.IsNullOrEmpty(error))
                    {
                        Log.Error("SQL Database Error: " + error);
                    }
                }
                // The close runs after a successful SELECT and after a failed one alike, and a
                // failed close turns the whole call into false even when rows were read.
                if (!dbResPosClose(wasOpenAlready))
                    return false;

                return result;
            }
            catch (Exception e)
            {
                Log.Error(string.Format("Failed to read database record set. {0}", e));
                return false;
            }
            finally
            {
                dbLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reads every employee whose id is not null. UserId holds emp_seq and EmpId holds obj_num,
        /// the two keys the name lookups below search by, and ClockInTime is set to
        /// DateTime.MinValue as text for every user.
        /// </summary>
        private Users ResPosUserList() // return all logged in users
        {
            const string table = "elmetor.emp_def WHERE id IS NOT NULL;";
            List<ExpandoObject> RecordSet;

            var fields = new string[]
            {
                "obj_num",
                "emp_seq",
                "first_name",
                "middle_name",
                "last_name",
                "chk_name",
                "id"
            };
            if (!dbResPosQueryReturn(fields.ToList(), table, out RecordSet))
                return null;

            var users = new Users();
            foreach (ExpandoObject record in RecordSet)
            {
                var user = new User
                {
                    FirstName = dbStringField(record, "first_name"),
                    MiddleName = dbStringField(record, "middle_name"),
                    LastName = dbStringField(record, "last_name"),
                    UserName = dbStringField(record, "chk_name"),
                    UserId = dbStringField(record, "emp_seq"),
                    EmpId = dbIntField(record, "obj_num"),
                    ClockInTime = DateTime.MinValue.ToString(),
                };
                users.Add(user);
            }
            return users;
        }
        private string GetServerName(int obj_num)
        {
            // Each lookup queries the whole employee table again. FirstOrDefault returns null when
            // no employee matches, and an empty name is returned then.
            var user = ResPosUserList().Where(x => x.EmpId == obj_num).FirstOrDefault();
            if (user == null) return "";
            return Utilities.JoinNames(user.FirstName, user.LastName);
        }
        /// <summary>
        /// Finds the employee by emp_seq, which ResPosUserList stores in UserId, and joins the
        /// first and last names.
        /// </summary>
        private string GetEmployeeName(string emp_seq)
        {
            var user = ResPosUserList().Where(x => x.UserId == emp_seq).FirstOrDefault();
            return Utilities.JoinNames(user.FirstName.ToString(), user.LastName.ToString());
        }
        /// <summary>
        /// Matches the argument against obj_num, held in EmpId, and returns that employee's emp_seq
        /// as an integer. GetGuestCheck uses it to turn the manager id into the sequence it passes
        /// to the web service.
        /// </summary>
        private int GetEmployeeObjectNum(string emp_seq)
        {
            var user = ResPosUserList().Where(x => x.EmpId.ToString().Equals(emp_seq)).FirstOrDefault();
            return Convert.ToInt32(user.UserId);
        }
        /// <summary>
        /// Resolves a table object number to its name. An empty number, a failed query, or anything
        /// other than exactly one matching row gives an empty name.
        /// </summary>
        private string GetTableName(string obj_num)
        {
            List<ExpandoObject> RecordSet;

            if (String.IsNullOrEmpty(obj_num))
                return "";

            var fields = new string[]
            {
                "tbl_seq",
                "name",
                "obj_num",
                "num_seats"
            };
            string query = "elmetor.tbl_def WHERE obj_num = '" + dbEscapeString(obj_num) + "'";

            if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet) || RecordSet.Count() != 1)
                return "";

            var record = RecordSet[0];

            return dbStringField(record, "name");
        }

        // get service charge by seq, obj_num, or name
        private bool GetServiceChargeItem(ref OrderItem charge, ref int seq, bool AddItem)
        {
            // Resolves a service charge against definitions of type S and reconciles the caller's
            // amount and percentage with the catalog's, writing the result back into charge. When
            // seq, ItemId and Name are all empty, every S row is a candidate. Only the first
            // returned row is examined, because every path through the loop body returns.
            try
            {
                List<ExpandoObject> RecordSet;

                var fields = new string[]
                {
                    "dsvc_seq",
                    "obj_num",
                    "name",
                    "type",
                    "amt",
                    "percentage"
                };
                string where = "";

                // The caller's values; zero means not given.
                decimal Amount = charge.ItemPrice;
                decimal Percentage = charge.ItemPercent;

                // seq takes precedence over ItemId, which takes precedence over Name, so callers
                // zero seq when they mean to search by id or name.
                if (seq != 0)
                {
                    where = string.Format(" AND dsvc_seq = '{0}'", seq);
                }
                else if (!String.IsNullOrWhiteSpace(charge.ItemId))
                {
                    where = @" AND obj_num = '" + dbEscapeString(charge.ItemId) + "'";
                }
                else if (!String.IsNullOrWhiteSpace(charge.Name))
                {
                    where = @" AND name = '" + dbEscapeString(charge.Name) + "'";
                }

                string query = @"elmetor.dsvc_def WHERE type = 'S'" + where;
                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet))
                {
                    return false;
                }

                if (RecordSet.Count == 0)
                {
                    return false;
                }

                foreach (ExpandoObject record in RecordSet)
                {
                    seq = dbIntField(record, "dsvc_seq");
                    var amount = dbDecimalField(record, "amt");
                    // The catalog stores percentages as whole numbers, so 15 becomes 0.15.
                    var percentage = dbDecimalField(record, "percentage") / 100;

                    // With no caller amount, a catalog amount is taken; failing that, a missing
                    // caller percentage takes the catalog one, and two different non-zero
                    // percentages fail. A caller amount must equal the catalog amount or its
                    // negation and then clears the percentage, so 3.00 against a catalog 2.00
                    // fails. A percentage-only catalog row fills or checks the caller's percentage
                    // and clears the amount when both had one. A row with neither keeps the
                    // caller's amount.
                    if (Amount == 0.0m)
                    {
                        if (amount != 0)
                        {
                            Amount = amount;
                        }
                        else if (Percentage == 0)
                        {
                            if (percentage != 0)
                            {
                                Percentage = percentage;
                            }
                        }
                        else if (percentage != 0 && !decimal.Equals(Percentage, percentage))
                        {
                            return false;
                        }
                    }
                    else if (amount != 0)
                    {
                        if (!decimal.Equals(Amount, amount) && !decimal.Equals(Amount, -amount))
                            return false;

                        Percentage = 0.0m;
                    }
                    else if (percentage != 0)
                    {
                        if (Percentage == 0)
                        {
                            Percentage = percentage;
                        }
                        else
                        {
                            if (Percentage != 0 && !decimal.Equals(Percentage, percentage))
                                return false;

                            Amount = 0.0m;
                        }
                    }
                    else
                    {
                        Percentage = 0.0m;
                    }

                    // invert the value for removal
                    if (!AddItem)
                        Amount = -Amount;

                    // The catalog object number fills ItemId only when it was empty or "0", so an
                    // id the caller gave is never overwritten.
                    if (String.IsNullOrEmpty(charge.ItemId) || charge.ItemId == "0")
                        charge.ItemId = dbStringField(record, "obj_num");
                    charge.ItemPrice = Amount;
                    charge.ItemPercent = Percentage;
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("GetServiceChargeItem: An error occurred reading the service charge data for {0}: {1}", charge.Name, e);
            }
            return false;
        }

        /// <summary>
        /// Resolves a discount against definitions of type D, searching by seq, then ItemId, then
        /// Name as GetServiceChargeItem does. Here a row that disagrees with the caller's values is
        /// skipped rather than failing the call, and the first row that agrees is used. Returns
        /// false when the query fails, nothing matches, or every row is skipped.
        /// </summary>
        private bool GetDiscountItem(ref OrderItem discount, ref int seq, bool AddItem)
        {
            try
            {
                List<ExpandoObject> RecordSet;

                var fields = new string[]
                {
                    "dsvc_seq",
                    "obj_num",
                    "name",
                    "type",
                    "amt",
                    "percentage"
                };
                string where = "";

                decimal Amount = discount.ItemPrice;
                decimal Percentage = discount.ItemPercent;

                // discounts have a fixed reward name and value
                if (seq != 0)
                {
                    where = string.Format(" AND dsvc_seq = '{0}'", seq);
                }
                else if (!String.IsNullOrWhiteSpace(discount.ItemId))
                {
                    where = @" AND obj_num = '" + dbEscapeString(discount.ItemId) + "'";
                }
                else if (!String.IsNullOrWhiteSpace(discount.Name))
                {
                    where = @" AND name = '" + dbEscapeString(discount.Name) + "'";
                }

                var query = @"elmetor.dsvc_def WHERE type = 'D'" + where;
                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet))
                {
                    return false;
                }

                if (RecordSet.Count == 0)
                {
                    return false;
                }

                foreach (ExpandoObject record in RecordSet)
                {
                    seq = dbIntField(record, "dsvc_seq");
                    var amount = dbDecimalField(record, "amt");
                    // A catalog row holds either a fixed amount or a percentage; a zero amount
                    // means the percentage applies, kept here as a negative fraction. A catalog 10
                    // gives -0.10, so a caller percentage must also be -0.10 to match, and a
                    // caller 0.10 skips the row.
                    var percentage = 0.0m;
                    if (amount == 0)
                    {
                        percentage = -dbDecimalField(record, "percentage") / 100;
                        if ((Percentage != 0.0m) && (percentage != 0) && (Percentage != percentage))
                            continue;

                        if (Percentage == 0.0m)
                        {
                            Percentage = percentage;
                        }
                        Amount = 0.0m;
                    }
                    else
                    {
                        // A caller amount matches the catalog amount or its negation. A zero
                        // caller amount takes the catalog amount as stored, so a catalog 5.00
                        // comes back as 5.00.
                        if ((Amount != 0.0m) && (Amount != amount) && (Amount != -amount))
                            continue;

                        if (Amount == 0.0m)
                        {
                            Amount = amount;
                        }
                    }

                    // invert the value for removal
                    if (!AddItem)
                    {
                        // Removal negates both values, so a fixed 5.00 discount comes back as
                        // -5.00 and a -0.10 percentage as 0.10.
                        Percentage = -Percentage;
                        Amount = -Amount;
                    }

                    if (String.IsNullOrEmpty(discount.ItemId) || discount.ItemId == "0")
                        discount.ItemId = dbStringField(record, "obj_num");
                    discount.ItemPrice = Amount;
                    discount.ItemPercent = Percentage;
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("GetDiscountItem: An error occurred reading the discount data for {0}: {1}", discount.Name, e);
            }
            return false;
        }

        /// <summary>
        /// Builds the menu item definition sent to the web service. The lookup searches the menu
        /// item table by seq, then ItemId, then Name; with none of these the whole table is read
        /// and its first row used. The item's own price, negated for removal, becomes the override
        /// price, and the catalog supplies only mi_seq, written to seq, and the object number. Null
        /// means the query failed, returned no rows, or threw.
        /// </summary>
        private ResPosAPI_MenuItemDefinition GetMenuItem(OrderItem item, ref int seq, bool AddItem)
        {
            try
            {
                List<ExpandoObject> RecordSet;
                var fields = new string[]
                {
                    "mi_seq",
                    "obj_num",
                    "name_1"
                };
                string where = "";

                decimal price = item.ItemPrice;

                if (seq != 0)
                {
                    where = string.Format(" WHERE mi_seq = '{0}'", seq);
                }
                else if (!String.IsNullOrWhiteSpace(item.ItemId))
                {
                    where = @" WHERE obj_num = '" + dbEscapeString(item.ItemId) + "'";
                }
                else if (!String.IsNullOrWhiteSpace(item.Name))
                {
                    where = @" WHERE name_1 = '" + dbEscapeString(item.Name) + "'";
                }
                var query = @"elmetor.mi_def" + where;

                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet))
                {
                    // PostTransaction would have failed
                    Log.Error("GetMenuItem: Could not find any records matching menu item: " + item.Name);
                    return null;
                }
                foreach (ExpandoObject record in RecordSet)
                {
                    seq = dbIntField(record, "mi_seq");

                    // invert the value for removal
                    if (!AddItem)
                        price = -price;

                    // Menu level 1, an empty reference and a weight of 0 are sent for every item,
                    // and MiOverridePrice carries the price formatted by ToCurrencyString.
                    var menuItem = new ResPosAPI_MenuItemDefinition
                    {
                        MiObjectNum = dbIntField(record, "obj_num"),
                        MiMenuLevel = 1,
                        MiReference = "",
                        MiWeight = "0",
                        MiOverridePrice = StringExtensions.ToCurrencyString(price),
                        ItemDiscount = new ResPosAPI_Discount()
                    };
                    return menuItem;
                }
            }
            catch (Exception e)
            {
                Log.Error("GetMenuItem: An error occurred reading the menu item data (POS Offline?): {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Finds the tender definition of type S with the given name and returns the detail item
        /// that each posting call here sends. seq receives its tmed_seq, which is why callers zero
        /// their index afterwards. More than one match is logged and the first row is used; with no
        /// match, reading the first row throws and the catch returns null, as a failed query does.
        /// </summary>
        private ResPosAPI_TmedDetailItem GetServiceTotal(string name, ref int seq)
        {
            var total = new ResPosAPI_TmedDetailItem();
            try
            {
                List<ExpandoObject> RecordSet;

                var fields = new string[]
                {
                    "tmed_seq",
                    "obj_num",
                    "name",
                    "type"
                };
                string where = "";

                where = " WHERE type = 'S' AND name = '" + dbEscapeString(name) + "'";

                var query = @"elmetor.tmed_def" + where;
                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet))
                {
                    Log.Error("GetServiceTotal: Could not find specified service total name: " + name);
                    return null;
                }

                if (RecordSet.Count != 1)
                {
                    Log.Error("GetServiceTotal: Too many records matched service total name: " + name);
                }
                seq = dbIntField(RecordSet[0], "tmed_seq");

                total.TmedObjectNum = dbIntField(RecordSet[0], "obj_num");
                total.TmedPartialPayment = "0";
                total.TmedCreditCard = new ResPosAPI_CreditCard();
                total.TmedReference = "";
                return total;
            }
            catch (Exception e)
            {
                Log.Error("GetServiceTotal: An error occurred reading the service total data (POS Offline?): {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Finds the tender of type T named by the payment's tender type and prepares the extended
        /// detail item that AddPaymentToTicket fills in. Exactly one match is required: an empty
        /// name, no match or several matches give null, and then no payment is posted.
        /// </summary>
        private ResPosAPI_TmedDetailItemEx GetTenderMedia(string name)
        {
            try
            {
                List<ExpandoObject> RecordSet;

                var fields = new string[]
                {
                    "tmed_seq",
                    "obj_num",
                    "name",
                    "type"
                };

                if (String.IsNullOrEmpty(name))
                {
                    Log.Debug("GetTenderMedia: Tender Media Name was empty, returning none");
                    return null;
                }
                string where = "";

                where = " WHERE type = 'T' AND name = '" + dbEscapeString(name) + "'";

                var query = @"elmetor.tmed_def" + where;

                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet) || RecordSet.Count != 1)
                {
                    Log.Error("GetTenderMedia: Could not find specified tender media name: '" + name + "'");
                    return null;
                }

                var item = new ResPosAPI_TmedDetailItemEx
                {
                    TmedObjectNum = dbIntField(RecordSet[0], "obj_num"),
                    TmedReference = "0",
                    TmedEPayment = new ResPosAPI_EPayment()
                };
                return item;
            }
            catch (Exception e)
            {
                Log.Error("GetTenderMedia: An error occurred reading the tender media type (POS Offline?): {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Maps a check number to the chk_seq key that the web service and the detail tables use.
        /// When check numbers repeat, FIRST with the descending open-time sort picks the newest.
        /// Null means an empty number, a failed query, or no matching row.
        /// </summary>
        private string GetCheckSeq(string chk_num)
        {
            try
            {
                List<ExpandoObject> RecordSet;

                var fields = new string[]
                {
                    "chk_seq",
                    "chk_num",
                    "DATEFORMAT(SWITCHOFFSET(chk_open_date_time,0), 'YYYY-MM-DD HH:NN:SS') As open_time"
                };

                if (String.IsNullOrEmpty(chk_num))
                {
                    Log.Debug("GetCheckSeq: chk_num was empty, returning none");
                    return null;
                }
                string where = "";

                where = " WHERE chk_num = '" + dbEscapeString(chk_num) + "'";

                var query = @"elmetor.chk_dtl" + where;

                // sort most recent dates first so we get the "real" open date
                query += " ORDER BY open_time DESC";

                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet, true) || RecordSet.Count != 1)
                {
                    Log.Error("GetCheckSeq: Could not find specified check number: '" + chk_num + "'");
                    return null;
                }

                return dbStringField(RecordSet[0], "chk_seq");
            }
            catch (Exception e)
            {
                Log.Error("GetCheckSeq: An error occurred reading the check sequenc (POS Offline?): {0}", e);
            }
            return null;
        }

        /// <summary>
        /// Builds the guest-check header that the posting calls send, copied from the POS's view of
        /// the check. It first searches the open-check list by chk_seq; failing that, it asks for
        /// the check summary with seats using the manager id and that manager's emp_seq. A check
        /// found by neither is marked closed and an empty header is returned. Null comes back only
        /// when the number has no chk_seq; after an exception the header may be partly filled and
        /// apiActive is cleared.
        /// </summary>
        private ResPosAPI_GuestCheck GetGuestCheck(string ticketId, ref ResPosPaymentData payments, ref bool closed)
        {
            bool found = false;
            var guestCheck = new ResPosAPI_GuestCheck();
            var check = new ResPosAPI_CheckSummary();
            var checkSeats = new ResPosAPI_CheckSummaryWithSeats();

            closed = false;

            string seq = GetCheckSeq(ticketId);
            if (String.IsNullOrEmpty(seq))
            {
                Log.Error("GetGuestCheck: Failed to find check number '" + ticketId + "'");
                return null;
            }
            try
            {
                var checks = new ResPosAPI_CheckSummary[] { }; // allocates space or an an unknown amount of checks
                respos.GetOpenChecks(0, ref checks); // get all open checks (0=all, 1=zero balance)

                foreach (ResPosAPI_CheckSummary c in checks)
                {
                    if (seq == c.CheckSeq.ToString())
                    {
                        check = c;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    guestCheck.CheckNum = check.CheckNum;
                    guestCheck.CheckSeq = check.CheckSeq;
                    guestCheck.CheckID = check.CheckID;
                    guestCheck.CheckEmployeeObjectNum = check.CheckEmployeeObjectNum;
                    // The table group value is copied into the guest count of the header that is
                    // sent back.
                    guestCheck.CheckGuestCount = check.CheckTableGroup;
                    guestCheck.CheckOrderType = check.CheckOrderType;
                    guestCheck.CheckRevenueCenterObjectNum = check.CheckRevenueCenterObjectNum;
                    guestCheck.CheckTableObjectNum = check.CheckTableObjectNum;
                    // Existing checks are sent with a DateTime.MinValue fire time;
                    // AddPaymentToTicket replaces it with the current time.
                    guestCheck.CheckDateToFire = DateTime.MinValue;

                    if (payments != null)
                    {
                        payments.CheckTotalDue = check.CheckTotalDue;
                        // The open time passes through Utilities.Truncate with a one-second tick
                        // count and is converted to UTC. A value earlier than the cutoff parsed in
                        // the current culture below is treated as unset and replaced by the
                        // current time.
                        payments.CheckOpenTime = Utilities.Truncate(check.CheckOpenTime, TimeSpan.TicksPerSecond).ToUniversalTime();
                        if (payments.CheckOpenTime < DateTime.Parse("1/1/2000"))
                        {
                            payments.CheckOpenTime = DateTime.Now;
                        }
                    }
                    return (guestCheck);
                }

                // ManagerId must be numeric and match an employee's obj_num; otherwise the
                // conversion or the employee lookup throws into the catch. EmployeeNum starts as
                // the manager id and is passed by ref.
                int EmployeeNum = Convert.ToInt32(GetManagerId());
                respos.GetCheckSummaryWithSeats(Convert.ToInt32(seq), GetEmployeeObjectNum(GetManagerId()).ToString(), ref EmployeeNum, ref checkSeats);

                // The summary is accepted only when it carries back the requested sequence.
                if (checkSeats.CheckSeq == Convert.ToInt32(seq))
                {
                    guestCheck.CheckNum = checkSeats.CheckNum;
                    guestCheck.CheckSeq = checkSeats.CheckSeq;
                    guestCheck.CheckID = checkSeats.CheckID;
                    guestCheck.CheckEmployeeObjectNum = checkSeats.CheckEmployeeObjectNum;
                    guestCheck.CheckGuestCount = checkSeats.CheckTableGroup;
                    guestCheck.CheckOrderType = checkSeats.CheckOrderType;
                    guestCheck.CheckRevenueCenterObjectNum = checkSeats.CheckRevenueCenterObjectNum;
                    guestCheck.CheckTableObjectNum = checkSeats.CheckTableObjectNum;
                    guestCheck.CheckDateToFire = DateTime.MinValue;

                    if (payments != null)
                    {
                        payments.CheckTotalDue = checkSeats.CheckTotalDue;
                        payments.CheckOpenTime = Utilities.Truncate(checkSeats.CheckOpenTime, TimeSpan.TicksPerSecond).ToUniversalTime();
                        if (payments.CheckOpenTime < DateTime.Parse("1/1/2000"))
                        {
                            payments.CheckOpenTime = DateTime.Now;
                        }
                    }

                    found = true;
                    return (guestCheck);
                }
                closed = true;
            }
            catch (Exception e)
            {
                Log.Error("GetGuestCheck: An error returned trying to read ticket {0} details (POS Offline?): {1}", ticketId, e);
                apiActive = false;
            }
            return guestCheck;
        }
        /// <summary>
        /// Reads the name stored in a check's CheckID, treating the *number* text as the marker for
        /// no name: check 42 with CheckID *42* reports an empty name. Null means the number has no
        /// chk_seq, which SetCheckName treats as unreadable, and a check missing from the open
        /// checks gives an empty name. userId is not used.
        /// </summary>
        private string GetCheckName(string userId, string ticketId)
        {
            string seq = GetCheckSeq(ticketId);
            if (String.IsNullOrEmpty(seq))
            {
                Log.Error("GetCheckName: Failed to find check number '" + ticketId + "'");
                return null;
            }

            var checks = new ResPosAPI_CheckSummary[] { }; // allocates space or an an unknown amount of checks
            respos.GetOpenChecks(0, ref checks);

            foreach (ResPosAPI_CheckSummary c in checks)
            {
                if (seq == c.CheckSeq.ToString())
                {
                    if (!String.IsNullOrEmpty(c.CheckID))
                    {
                        if (c.CheckID.Equals("*" + ticketId + "*"))
                        {
                            return ("");
                        }
                        return (c.CheckID.Trim());
                    }

                    // When the summary has no CheckID, the guest-check header is read instead,
                    // which repeats the sequence lookup and the open-check search.
                    var closed = false;
                    var payments = new ResPosPaymentData();
                    ResPosAPI_GuestCheck check = new ResPosAPI_GuestCheck();

                    check = GetGuestCheck(ticketId, ref payments, ref closed);
                    if (String.IsNullOrEmpty(check.CheckID))
                    {
                        return ("");
                    }

                    if (check.CheckID.Equals("*" + ticketId + "*")) return ("");

                    return (check.CheckID.Trim());

                }
            }
            return ("");
        }
        /// <summary>
        /// Writes CheckId as the check's name by posting an AddToExistingCheck with no items,
        /// charges or discounts, so only the header changes. An empty CheckId clears the name: a
        /// check that has none is left alone, and otherwise the *number* marker is written. A name
        /// that already matches after trimming returns true without posting.
        /// </summary>
        private bool SetCheckName(string userId, string ticketId, string CheckId)
        {
            bool closed = false;
            int defaultTotalsIndex = 0;
            var payments = new ResPosPaymentData();
            var guestCheck = new ResPosAPI_GuestCheck();

            try
            {
                guestCheck = GetGuestCheck(ticketId, ref payments, ref closed);
                if (guestCheck == null)
                {
                    return false;
                }

                if (String.IsNullOrEmpty(CheckId))
                {
                    if (String.IsNullOrEmpty(guestCheck.CheckID))
                        return true;

                    CheckId = String.Format("*{0}*", guestCheck.CheckNum);
                }

                if (!String.IsNullOrEmpty(guestCheck.CheckID) && guestCheck.CheckID.Trim().Equals(CheckId))
                    return true; // check name already matches

                guestCheck.CheckID = CheckId;

                var menuItem = new ResPosAPI_MenuItem[] { };
                var comboMealItems = new ResPosAPI_ComboMeal[] { };
                var serviceCharge = new ResPosAPI_SvcCharge() { };
                var discount = new ResPosAPI_Discount() { };
                var postTotals = new ResPosAPI_TotalsResponse();
                // defaultTotalsIndex only receives the tender sequence from GetServiceTotal and is
                // not read again.
                var totalDetail = GetServiceTotal(Settings.ServiceTotalName, ref defaultTotalsIndex);

                try
                {
                    respos.AddToExistingCheck(ref guestCheck, ref menuItem, ref comboMealItems, ref serviceCharge, ref discount, ref totalDetail, ref postTotals);

                    Log.Info("Successfully Updated Ticket: " + ticketId + " with Check Name='" + guestCheck.CheckID + "'! Ticket totals =");
                    Log.Info("  TotalsAutoSvsChgTotals: " + postTotals.TotalsAutoSvcChgTotals);
                    Log.Info("  TotalsOtherTotals:      " + postTotals.TotalsOtherTotals);
                    Log.Info("  TotalsSubTotal:         " + postTotals.TotalsSubTotal);
                    Log.Info("  TotalsTaxTotals:        " + postTotals.TotalsTaxTotals);
                    Log.Info("  TotalsTotalDue:         " + postTotals.TotalsTotalDue);
                }
                catch (Exception e)
                {
                    // A failed post still counts as success when reading the name back shows the
                    // requested value, covering a post that took effect despite the exception. A
                    // null read means the check could not be resolved.
                    string name = GetCheckName(userId, ticketId);
                    if (name == null)
                    {
                        Log.Warn(string.Format("SetCheckName: Failed to update ticket {0} to check name: {1}. Ticket may be open on terminal: {2}",
                        ticketId, guestCheck.CheckID, e));
                        return false;
                    }

                    if (!name.Equals(CheckId))
                    {
                        Log.Warn(string.Format("SetCheckName: Failed to update ticket {0} to check name: {1}. Ticket may be open on terminal: {2}", ticketId, guestCheck.CheckID, e));
                        return false;
                    }
                }

                Log.Debug("SetCheckName: Successfully set Ticket " + ticketId + " to check name: " + guestCheck.CheckID);

                return true;
            }
            catch (Exception e)
            {
                Log.Warn(string.Format("AddToExistingCheck: Failed to update ticket {0} to check name: {1}. Ticket may be open on terminal: {2}", ticketId, guestCheck.CheckID, e));
            }
            return false;
        }

        /// <summary>
        /// A ticket counts as valid while its check number still resolves to a chk_seq; userId is
        /// not used.
        /// </summary>
        private bool IsTicketValid(string userId, string ticketId)
        {
            string seq = GetCheckSeq(ticketId);
            if (String.IsNullOrEmpty(seq))
                return false;
            return true;
        }

        /// <summary>
        /// Rebuilds a ticket from the check-detail tables in four steps: read the joined rows for
        /// the check's chk_seq, take header values from the first row, replay the detail edit
        /// records into a final line list, then turn lines into items, charges, discounts and
        /// payments and attach children to their parents. An unresolvable check gives status
        /// INVALID, an empty read of a resolvable check gives ERROR, and an exception gives null.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)
        {
            int index = 0;
            
            var orderItems = new OrderItems();
            var details = new TicketDetails { ticket = ticket };

            string seq = GetCheckSeq(((ResPosTicketIdentifier)ticket).checkId);
            bool SurchargeAlreadyExists = false;
            if (String.IsNullOrEmpty(seq))
            {
                Log.Error("GetTicketDetails: Failed to find check number '" + ((ResPosTicketIdentifier)ticket).checkId);
                details.x_status = TICKET_STATUS.INVALID;
                return details;
            }

            try
            {
                // Each field text is also its row key. Repeated column names are told apart by
                // their table alias, as in E.obj_num and TBL.obj_num, because dbResPosQueryReturn
                // needs unique keys.
                var fields = new string[]
                {
                    "T.trans_seq",
                    "C.chk_seq",
                    "C.chk_num",
                    "C.chk_open",
                    "DATEFORMAT(SWITCHOFFSET(C.chk_open_date_time,0), 'YYYY-MM-DD HH:NN:SS') As open_time",
                    "DATEFORMAT(SWITCHOFFSET(C.chk_clsd_date_time,0), 'YYYY-MM-DD HH:NN:SS') As close_time",
                    "C.id",
                    "C.emp_seq",
                    "C.tbl_seq",
                    "C.sub_ttl",
                    "C.tax_ttl",
                    "C.auto_svc_ttl",
                    "C.other_svc_ttl",
                    "C.pymnt_ttl",
                    "C.amt_due_ttl",
                    "C.pending_discount_ttl",
                    "C.void_chk_seq",
                    "C.num_chk_info_lines",

                    "D.dtl_seq",
                    "D.dtl_type",
                    "D.record_type",
                    "D.dtl_index",
                    "D.dtl_status",
                    "D.dtl_name",
                    "D.chk_cnt",
                    "D.chk_ttl",
                    "D.inclusive_tax_ttl",
                    "D.comm_ttl",
                    "D.rpt_cnt",
                    "D.rpt_ttl",
                    "D.ob_dtl05_void_flag",
                    "D.seat",
                    "D.shared_numerator",
                    "D.shared_denominator",

                    "TBL.obj_num",
                    "TBL.name",
                    "TBL.tbl_seq",

                    "S.charged_tip_ttl",

                    "E.obj_num",
                    "E.chk_name",
                    "E.first_name",
                    "E.last_name",
                    "E.emp_seq",

                    "D.dtl_id",
                    "M.obj_num",
                    "PM.obj_num",
                    "PMD.dtl_id",
                    "PD.dtl_id",
                    "PA.obj_num",
                    "DS.obj_num"
                };

                List<ExpandoObject> RecordSet;

                string query = "";
                // Each join wraps the previous expression in parentheses, giving a fully nested
                // left-deep join. The first string is empty, so the result starts as "(
                // elmetor.trans_dtl ...".
                query = "( " + query + "elmetor.trans_dtl T LEFT OUTER JOIN elmetor.chk_dtl C ON T.chk_seq = C.chk_seq ) ";
                // The detail join is limited to a fixed set of dtl_type values, which includes the
                // M, D and T lines handled below.
                query = "( " + query + "LEFT OUTER JOIN elmetor.dtl D ON T.trans_seq = D.trans_seq AND D.dtl_type in ('D', 'M', 'N', 'R', 'T', 'C') ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.emp_def E ON T.chk_emp_seq = E.emp_seq ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.sale_dtl S ON T.trans_seq = S.trans_seq ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.tbl_def TBL ON C.tbl_seq = TBL.tbl_seq ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.mi_dtl M ON D.trans_seq = M.trans_seq AND D.dtl_seq = M.dtl_seq ) ";
                // PM is the parent menu-item detail of a modifier, reached through
                // M.parent_dtl_seq, and PMD supplies that parent's dtl_id, which becomes the
                // modifier's ParentIndex.
                query = "( " + query + "LEFT OUTER JOIN elmetor.mi_dtl PM ON PM.trans_seq = D.trans_seq AND PM.dtl_seq = M.parent_dtl_seq ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.dsvc_dtl DS ON DS.trans_seq = D.trans_seq AND DS.dtl_seq = D.dtl_seq ) ";
                // PD and PA trace a discount or charge to the detail line and menu item it belongs
                // to through DS.parent_trans_seq and DS.parent_dtl_id; PA.obj_num and PD.dtl_id
                // become ParentItemId and ParentIndex.
                query = "( " + query + "LEFT OUTER JOIN elmetor.dtl PD ON PD.trans_seq = DS.parent_trans_seq AND PD.dtl_id = DS.parent_dtl_id ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.mi_dtl PA ON PA.trans_seq = PD.trans_seq AND PA.dtl_seq = PD.dtl_seq ) ";
                query = "( " + query + "LEFT OUTER JOIN elmetor.dtl PMD ON PMD.trans_seq = PM.trans_seq AND PMD.dtl_seq = PM.dtl_seq ) ";
                query = query + " WHERE C.chk_seq = '" + dbEscapeString(seq) + "'";
                // Ordering by transaction and then by detail sequence puts the rows in the order
                // in which the edit records below are replayed.
                query += " ORDER BY T.trans_seq ASC, D.dtl_seq ASC";

                if (!dbResPosQueryReturn(fields.ToList(), query, out RecordSet) || RecordSet.Count == 0)
                {
                    if (!IsTicketValid(userId, ((ResPosTicketIdentifier)ticket).checkId))
                    {
                        Log.Warn("GetLogDetails: Ticket " + ((ResPosTicketIdentifier)ticket).checkId + " not found in the POS, returning INVALID ticket status.");
                        details.x_status = TICKET_STATUS.INVALID;
                    }
                    else
                    {
                        Log.Warn("GetLogDetails: Ticket " + ((ResPosTicketIdentifier)ticket).checkId + " error reading ticket details, returning ERROR ticket status.");
                        details.x_status = TICKET_STATUS.ERROR;
                    }
                    return details;
                }

                var ticketId = new ResPosTicketIdentifier(ticket);

                details.ticket = ticketId;
                details.patron_id = patronId;
                details.venue_id = GlobalSettings.VenueId;

                // Header columns repeat on every row, so they are read from the first one.
                string guest = (dbStringField(RecordSet[0], "C.id")).Trim();
                string num = dbStringField(RecordSet[0], "C.chk_num");

                // customer name is the chkname the payment app sets, which is always *num*
                string CheckId = "*" + num + "*";
                if (guest.Equals(CheckId))
                {
                    details.customer_name = "";
                }
                else
                {
                    details.customer_name = guest;
                }
                ticketId.tableName = dbStringField(RecordSet[0], "TBL.name");
                int seat = dbIntField(RecordSet[0], "D.seat");
                // Only the first row's seat is used, and a zero seat is shown as 1.
                ticketId.seatName = seat != 0 ? seat.ToString() : "1";

                details.server_id = dbStringField(RecordSet[0], "E.emp_seq");
                details.server_name = Utilities.JoinNames(dbStringField(RecordSet[0], "E.first_name"), dbStringField(RecordSet[0], "E.last_name"));

                details.total_tax = dbDecimalField(RecordSet[0], "C.tax_ttl");
                var total_autoSvc = dbDecimalField(RecordSet[0], "C.auto_svc_ttl");
                var total_otherSvc = dbDecimalField(RecordSet[0], "C.other_svc_ttl");
                // With subtotal 20.00, automatic service 3.00, other service 0 and tax 1.60 the
                // total is 24.60; after 10.00 in payments, total_amount_due is 14.60. The POS's
                // own figure is kept separately in pos_reported_amount_due.
                details.total_amount = dbDecimalField(RecordSet[0], "C.sub_ttl") + total_autoSvc + total_otherSvc + details.total_tax;
                details.total_amount_due = details.total_amount - dbDecimalField(RecordSet[0], "C.pymnt_ttl");

                details.pos_reported_amount_due = dbDecimalField(RecordSet[0], "C.amt_due_ttl");
                
                ticketId.createdTime = dbDateTimeField(RecordSet[0], "open_time");
                details.ticket_close_time = dbDateTimeField(RecordSet[0], "close_time");
                // closed is true unless chk_open is exactly T.
                details.closed = !dbBoolField(RecordSet[0], "C.chk_open");
                details.void_id = dbIntField(RecordSet[0], "C.void_chk_seq");
                details.splitted = false;
                details.voided = false;

                if (details.void_id != 0)
                {
                    details.voided = true; // prevents repeated attempts to "rebuild" this ticket
                }

                /***** Special Processing Loop *****
                 * Fixes up die-die INSERT, REPLACE, DELETE records by evaluating chk_details
                 */
                List<ExpandoObject> RecordSetFinal = new List<ExpandoObject>();

                // seat_number holds C.num_chk_info_lines, the offset between a detail's dtl_index
                // and its position in RecordSetFinal: with 2 info lines, an R record with index 5
                // replaces position 3.
                int seat_number = dbIntField(RecordSet[0], "C.num_chk_info_lines");
                int IndexTop = 0;

                foreach (ExpandoObject record in RecordSet)
                {
                    if (dbIntField(record, "D.dtl_seq") != 0)
                    {
                        string rt = dbStringField(record, "D.record_type");
                        switch (rt)
                        {
                            case "":
                                break; // no record is the usual case
                            case "A": // seat information line - used as index for following line(s)
                                RecordSetFinal.Add(record);
                                break;
                            case "S":
                                IndexTop = dbIntField(record, "D.dtl_index");
                                if (IndexTop == -1) // per documentation "Only used for auto service charges"
                                {
                                    // The check's automatic service total is stored in this row's
                                    // chk_ttl, and the flag stops the extra automatic charge from
                                    // being added near the end.
                                    decimal amount = dbDecimalField(record, "C.auto_svc_ttl");
                                    ((IDictionary<string, object>)(record))["D.chk_ttl"] = amount; // set chk_ttl to the auto service charge total
                                    SurchargeAlreadyExists = true;
                                }
                                RecordSetFinal.Add(record);
                                break;
                            case "R": // replacement line - current items should be replaced by this line
                                IndexTop = dbIntField(record, "D.dtl_index");
                                RecordSetFinal[IndexTop - seat_number] = record; // replace with current record (based on index)
                                break;
                            case "D": // deleted line - current item referenced by index must be removed
                                IndexTop = dbIntField(record, "D.dtl_index");
                                RecordSetFinal.RemoveAt(IndexTop - seat_number); // remove existing item
                                break;
                            case "I":
                                IndexTop = dbIntField(record, "D.dtl_index");
                                RecordSetFinal.Insert(IndexTop - seat_number, record);
                                break;
                        }
                    }
                }

                /***** Process Final Record Set *****/
                foreach (ExpandoObject record in RecordSetFinal)
                {
                    string dtl_type = dbStringField(record, "D.dtl_type");
                    int dtl_id = 0;

                    if (dtl_type == "M") // menu item
                    {
                        OrderItem item = new OrderItem();
                        item.Type = OrderItem.TicketItemType.MenuItemType;
                        // TrimEnd with an empty array trims trailing white space.
                        item.Name = dbStringField(record, "D.dtl_name").TrimEnd(new char[] { });
                        item.ItemId = dbStringField(record, "M.obj_num");
                        item.index = dbIntField(record, "D.dtl_id");

                        // look for modifier ids
                        var parent_id = dbStringField(record, "PM.obj_num");
                        // A parent menu item turns this line into a modifier. Its ParentIndex is
                        // the parent's dtl_id, which the collapse loop matches against each item's
                        // index.
                        if (!String.IsNullOrEmpty(parent_id))
                        {
                            item.Type = OrderItem.TicketItemType.ItemModifier;
                            item.ParentItemId = parent_id;
                            item.ParentIndex = dbIntField(record, "PMD.dtl_id");
                        }
                        int numerator = dbIntField(record, "D.shared_numerator");
                        int denominator = dbIntField(record, "D.shared_denominator");
                        // A shared portion such as numerator 1 over denominator 2 is labelled 1/2
                        // and counts as 0.5; when either part is zero or the numerator is not
                        // smaller, chk_cnt is used.
                        if (numerator != 0 && denominator != 0 && numerator < denominator)
                        {
                            // split pizzas need a special label so customer can omit that item
                            item.Name = $@"{numerator}/{denominator} " + item.Name;
                            item.Quantity = (decimal)numerator / denominator;
                        }
                        else
                        {
                            item.Quantity = dbDecimalField(record, "D.chk_cnt");
                        }
                        item.NetPrice = dbDecimalField(record, "D.chk_ttl");
                        // Without the void flag, quantity and price are made non-negative. With
                        // it, both are made non-positive and a zero quantity becomes -1, so
                        // chk_cnt 2 and chk_ttl 10.00 become -2 and -10.00.
                        if (!dbBoolField(record, "D.ob_dtl05_void_flag")) // decimal negated flag
                        {
                            if (item.Quantity < 0)
                                item.Quantity = -item.Quantity;
                            if (item.NetPrice < 0)
                                item.NetPrice = -item.NetPrice;
                        }
                        else
                        {
                            if (item.Quantity == 0)
                                item.Quantity = -1;
                            if (item.Quantity > 0)
                                item.Quantity = -item.Quantity;
                            if (item.NetPrice > 0)
                                item.NetPrice = -item.NetPrice;
                        }
                        item.TotalTax = 0.0m;
                        orderItems.Add(item);
                    }
                    else if (dtl_type == "D") // service charge or discount
                    {
                        // netPrice becomes the price only when the line resolves as a service
                        // charge.
                        decimal netPrice = dbDecimalField(record, "D.chk_ttl");
                        bool void_flag = dbBoolField(record, "D.ob_dtl05_void_flag"); // decimal negated flag

                        OrderItem item = new OrderItem();
                        item.Type = OrderItem.TicketItemType.MenuItemType;
                        item.Name = dbStringField(record, "D.dtl_name").TrimEnd(new char[] { });
                        item.Quantity = dbDecimalField(record, "D.chk_cnt");
                        item.ItemId = dbStringField(record, "DS.obj_num");
                        item.index = dbIntField(record, "D.dtl_id");

                        // look for discount ids
                        var parent_id = dbStringField(record, "PA.obj_num");
                        if (!String.IsNullOrEmpty(parent_id))
                        {
                            item.ParentItemId = parent_id;
                            item.ParentIndex = dbIntField(record, "PD.dtl_id");
                        }
                        // The line is tried first as a discount by its DS.obj_num, then as a
                        // service charge; a line matching neither stays a menu item. A discount
                        // takes its price and percentage from the catalog rather than from the
                        // line's chk_ttl.
                        item.ItemPrice = 0.0m;
                        if (GetDiscountItem(ref item, ref dtl_id, true))
                        {
                            if (item.Name.Equals(GlobalSettings.RewardTenderTypeName))
                            {
                                item.Type = OrderItem.TicketItemType.DiscountItemType;
                            }
                            else {
                                item.Type = OrderItem.TicketItemType.DiscountItemType;
                            }
                        }
                        else if (GetServiceChargeItem(ref item, ref dtl_id, true))
                        {
                            item.Type = OrderItem.TicketItemType.ServiceChargeItemType;
                            // chk_ttl will always be zero for graduities/service charges/extra charges, so set the item price to the added charge
                            if (!item.Name.Equals(GlobalSettings.ServiceChargeName))
                                SurchargeAlreadyExists = true; // one exists, don't add the POS automatic surcharge

                            item.ItemPrice = netPrice;
                        }
                        // Lines with the same name, type, parent, id and parent index are merged
                        // wherever they appear: their prices are added, and the entry is dropped
                        // when the sum or the quantity is zero. A 2.00 service charge followed by
                        // a -2.00 reversal sums to 0 and disappears.
                        OrderItem existing = orderItems.Where(c => c?.Name == item.Name && c.Type == item.Type && c.ParentItemId == item.ParentItemId &&
                        c?.ItemId == item.ItemId && c?.ParentIndex == item.ParentIndex).FirstOrDefault(); // search the entire order, not just the previous entry
                        if (null != existing)
                        {
                            existing.ItemPrice += item.ItemPrice; // combine item prices for same name
                            if (existing.ItemPrice == 0 || existing.Quantity == 0) // entry has been fully reversed
                                orderItems.Remove(existing); // remove entry
                        }
                        else
                        {
                            orderItems.Add(item); // no existing entry with the same name so add a new one in original order
                        }
                    }
                    else if (dtl_type == "T") // tender media
                    {
                        // The tender name chooses the description: the configured payment tender,
                        // the gifting tender, or an empty description for any other tender.
                        var name = dbStringField(record, "D.dtl_name").TrimEnd(new char[] { });

                        string description = "";
                        if (name.Equals(GlobalSettings.TenderTypeName))
                        {
                            description = CoreConstants.PaymentDescription;
                        }
                        else if (name.Equals(Utilities.GiftingSettings.GiftingTenderName))
                        {
                            description = CoreConstants.ECGiftDescription;
                        }

                        // Each tender line reports its own detail total from D.chk_ttl.
                        details.payment_items.Add(new PaymentItem { TenderType = name, Description = description, PaymentAmount = dbDecimalField(record, "D.chk_ttl") }); // add tender line payment
                    }
                }

                // Items without a parent go straight to order_items. Each child is attached to the
                // nearest earlier item whose index equals its ParentIndex, so a parent has to come
                // before its children. Parents are shared references, so children added after a
                // parent was placed still appear under it. A child with no earlier parent is
                // logged and dropped.
                for (int i = 0; i < orderItems.Count; i++) // collapse discount and service charges flags
                {
                    OrderItem item = orderItems[i];
                    if (String.IsNullOrEmpty(item.ParentItemId))
                    {
                        details.order_items.Add(item);
                    }
                    else {
                        // look through preceding items to find the matching one
                        OrderItem parent = null;
                        for (int p = i - 1; p >= 0; p--)
                        {
                            if (orderItems[p].index == item.ParentIndex) // looking for id
                            {
                                parent = orderItems[p];
                                break;
                            }
                        }
                        if (null != parent)
                        {
                            if (item.Type == OrderItem.TicketItemType.MenuItemType)
                                item.Type = OrderItem.TicketItemType.ItemModifier;

                            if (item.Type == OrderItem.TicketItemType.DiscountItemType)
                            {
                                // A percentage discount is priced from its parent: a parent
                                // NetPrice of 12.00 with an ItemPercent of -0.10 gives -1.20.
                                if (item.ItemPrice == 0 && item.ItemPercent != 0) // this is a percentage based discount
                                {
                                    item.ItemPrice = parent.NetPrice * item.ItemPercent;
                                }
                            }

                            parent.itemModifiers.Add(item);
                        }
                        else
                        {
                            Log.Error("Could not find parent ID " + item.ParentItemId + " for item " + item.ItemId);
                        }
                    }
                }
                // special processing for tip entries
                decimal autoTip = dbDecimalField(RecordSet[0], "S.charged_tip_ttl");
                // The first row's charged tip total is reported as a separate cash payment item
                // described as tips.
                if (autoTip != 0)
                {
                    details.payment_items.Add(new PaymentItem { TenderType = "cash", Description = "tips", TipAmount = autoTip });
                }

                // special processing for auto service charge
                if (!SurchargeAlreadyExists && total_autoSvc > 0)
                {
                    // When no automatic service charge showed up among the lines, one charge for
                    // the check's automatic total is added under the configured fee name, but only
                    // if GetServiceChargeItem resolves that name. A fixed catalog amount that
                    // differs from the total fails that check, and no charge is added.
                    index = 0;
                    OrderItem charge = new OrderItem();
                    charge.Type = OrderItem.TicketItemType.ServiceChargeItemType;
                    charge.Name = GlobalSettings.PosServiceFeeName;
                    charge.Quantity = 1;
                    charge.ItemId = null;
                    charge.index = 0;
                    charge.ParentItemId = null;
                    charge.ParentIndex = 0;
                    charge.ItemPrice = 0.0m;
                    charge.ItemPrice = total_autoSvc;

                    if (GetServiceChargeItem(ref charge, ref index, true))
                        details.order_items.Add(charge);
                }

                // Consolidation runs last, after the children are attached and the automatic
                // charge is added.
                details.order_items = details.order_items.GetConsolidatedItemList();
                return details;
            }
            catch (Exception e)
            {
                Log.Error("GetTicketDetails: An error occurred reading the ticket data (POS Offline?): {0}", e);
            }
            return null;
        }

        private bool FindItemInTicket(TicketDetails ticket, ref OrderItem item)
        {
            return ticket.order_items.findMatchingItem(ref item);
        }

        /// <summary>
        /// Adds a tip as a service charge named by Settings.ChargeTipName and confirms it by
        /// reading the ticket back. When the ticket already holds a matching item, nothing is
        /// posted and true is returned. Otherwise the tip is posted with AddItemToTicket, the
        /// ticket is read again, and the item must then be found.
        /// </summary>
        public bool AddTipsToTicket(string userId, IPosTicket ticket, PaymentItem payment)
        {
            OrderItem tip = new OrderItem()
            {
                Type = OrderItem.TicketItemType.ServiceChargeItemType,
                Name = Settings.ChargeTipName,
                Description = "",
                Quantity = 1,
                TotalTax = 0.0m
            };

            TicketDetails tipTicket = GetTicketDetails(userId, ticket);
            if (!FindItemInTicket(tipTicket, ref tip)) // tip order item not yet applied to this ticket
            {
                Log.Debug(string.Format("CompleteTicketTransaction: Ticket {0} adding {1} of {2}", ticket, Settings.ChargeTipName, payment.TipAmount));
                tip.ItemPrice = payment.TipAmount;
                if (!AddItemToTicket(userId, tipTicket.ticket, tip))
                {
                    Log.Warn(string.Format("CompleteTicketTransaction: Ticket {0} failed to add {1} of {2}", tipTicket.ticket, Settings.ChargeTipName, payment.TipAmount));
                    return false;
                }

                // verify the service charge was properly added
                TicketDetails newTipTicket = GetTicketDetails(userId, ticket);
                if (newTipTicket.x_status == TICKET_STATUS.ERROR)
                {
                    Log.Warn(string.Format("AddTipsToTicket: Can't read ticket {0}", ticket));
                    return false;
                }

                // The prices are zeroed before the second search, so the tip is searched for in
                // the same state as in the first search.
                tip.ItemPrice = 0;
                tip.NetPrice = 0;
                if (!FindItemInTicket(newTipTicket, ref tip))
                {
                    Log.Warn(string.Format("AddTipsToTicket: Ticket {0} failed to find {1} of {2}", ticket, Settings.ChargeTipName, payment.TipAmount));
                    return false;
                }
            }
            return true;
        }

        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// Posts one payment to one seat of a check. A positive tip is first added as a service
        /// charge through AddTipsToTicket; then the tender named by the payment is looked up and
        /// sent with AddPaymentBySeat. When closeTicket is set, the post must leave no balance, or
        /// the call returns false.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem payment, bool closeTicket)
        {
            var paymentData = new ResPosPaymentData();
            bool closed = false;
            var guestCheck = GetGuestCheck(((ResPosTicketIdentifier)ticket).checkId, ref paymentData, ref closed);

            var checkInfoLines = new string[] { "" };
            var totals = new ResPosAPI_TotalsResponse();
            var seatPaymentItems = new ResPosAPI_SeatPayment[1];
            var seatDetails = new ResPosAPI_SeatSummary[] { };
            var seatVouchers = new ResPosAPI_SeatTmedVoucher[] { };

            if (payment.TipAmount > 0.0m)
            {
                if (!AddTipsToTicket(userId, ticket, payment))
                    return false;
            }

            try
            {
                var tenderMedia = GetTenderMedia(payment.TenderType);
                if (tenderMedia != null)
                {
                    tenderMedia.TmedReference = payment.RefNumber;

                    // rewards have a separate line, all other tender types include tips
                    if (payment.TenderType.Equals(GlobalSettings.RewardTenderTypeName))
                    {
                        tenderMedia.TmedPartialPayment = payment.PaymentAmount.ToString("N2");
                    }
                    else
                    {
                        // A payment of 20.00 with a 3.00 tip gives a base amount of 23.00 in the
                        // current culture's N2 format, so the tender also covers the tip charge
                        // added above.
                        tenderMedia.TmedEPayment.BaseAmount = (payment.PaymentAmount + payment.TipAmount).ToString("N2");
                    }

                    tenderMedia.TmedEPayment.PaymentCommand = EPaymentDirective.NO_E_PAYMENT;

                    // send the datetime field
                    tenderMedia.TmedEPayment.StartDate = payment.CreateTime;

                    // match the theirs
                    tenderMedia.TmedEPayment.CashBackAmount = "0.00";

                    Log.Info(string.Format("Adding payment '{0}' to Ticket {1} of base amount: {2}, tip amount: {3}", payment.TenderType, ((ResPosTicketIdentifier)ticket).checkId, payment.PaymentAmount, payment.TipAmount));
                    seatPaymentItems[0] = new ResPosAPI_SeatPayment();
                    seatPaymentItems[0].pSeatPayments = new ResPosAPI_TmedDetailItemEx[1];
                    seatPaymentItems[0].pSeatPayments[0] = tenderMedia;
                    seatPaymentItems[0].SeatNum = 0;

                    guestCheck.CheckDateToFire = DateTime.Now;
                    guestCheck.CheckStatusBits = 0;
                    guestCheck.CheckOrderType = 0;

                    // Totals are read from the first seat summary returned, and an empty summary
                    // array throws into the catch.
                    respos.AddPaymentBySeat(ref guestCheck, ref seatPaymentItems, ref checkInfoLines, ref seatDetails, ref seatVouchers);
                    totals = seatDetails[0].SeatTotals;
                    if (totals != null)
                    {
                        Log.Debug("Success1 Posted totals =");
                        Log.Debug("  TotalsAutoSvsChgTotals: " + totals.TotalsAutoSvcChgTotals);
                        Log.Debug("  TotalsOtherTotals:      " + totals.TotalsOtherTotals);
                        Log.Debug("  TotalsSubTotal:         " + totals.TotalsSubTotal);
                        Log.Debug("  TotalsTaxTotals:        " + totals.TotalsTaxTotals);
                        Log.Debug("  TotalsTotalDue:         " + totals.TotalsTotalDue);
                    }
                    else
                    {
                        Log.Error("AddPaymentToTicket: Failed to post amount for ticket " + ((ResPosTicketIdentifier)ticket).checkId);
                        return false;
                    }

                    // A remaining balance is logged as an error when the caller expected to close
                    // the check, although the payment itself has already been posted by then.
                    if (closeTicket && Convert.ToDecimal(totals.TotalsTotalDue) != 0)
                    {
                        Log.Error("AddPaymentToTicket: Expected to close check, but a balance of " + totals.TotalsTotalDue + " is still due");
                        return false;
                    }

                    return true;
                }
                else
                {
                    Log.Error(string.Format("AddPaymentToTicket: Failed to get MiveZo tender media for ticket {0}", ticket));
                }
            }
            catch (Exception e)
            {
                Log.Error("AddPaymentToTicket: An error occurred adding payment to ticket {0} (POS Offline?): {1}", ticket, e);
            }

            return false;
        }
    }
}
