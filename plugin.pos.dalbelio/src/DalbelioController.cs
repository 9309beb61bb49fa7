/*
 * Connects a point-of-sale virtual-client web service to the IPosController interface, so the host
 * can list users and open tickets, read ticket details, map patrons to POS customers, add or
 * remove items and discounts, post payments and create empty tickets. InitSettings has to run
 * first: it loads the static Settings and GlobalSettings and builds the static dwVC client that
 * almost every other method calls. The static apiActive flag is shared by all instances; most
 * public calls set it true after a successful service call and false when one throws, and
 * IsRunning probes it on its own. Host order items are matched against the POS catalog, ticket
 * lines, choice categories and discount definitions by id or case-insensitive name, and a zero
 * price or percent on the host side matches any value. On POS versions at or below a fixed
 * threshold, a posted tip is also written to the POS database through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Newtonsoft.Json;
using NLog;
using MiveZo.Core;
using MiveZo.Core.Models;
using Plugins.DalbelioVC;

namespace Plugins
{
    /// <summary>
    /// Callers choose one of the controller methods; each one converts ticket and user ids from
    /// strings with Convert.ToInt32 and then calls dwVC. The mutable state is static, so every
    /// instance shares one client and one activity flag. Disposing any instance clears both for all
    /// instances.
    /// </summary>
    public class DalbelioController : IPosController, IDisposable
    {

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Shared service client. InitSettings creates it and Dispose sets it to null. Any method
        /// that calls it before InitSettings runs, or after Dispose, throws.
        /// </summary>
        private static VirtualClientClient dwVC { get; set; } = null;
        /// <summary>
        /// Cached reachability flag that IsRunning returns. Successful service calls set it true
        /// and failed ones set it false, so it shows the result of the most recent call, not a live
        /// check.
        /// </summary>
        private static bool apiActive = false;
        /// <summary>
        /// HasPosFeature looks up this fixed list, so a feature not listed here is reported as
        /// unsupported whatever methods the class has.
        /// </summary>
        private readonly PosControllerConstants.PosFeature[] SupportedFeatures =
        {
            PosControllerConstants.PosFeature.GetLoggedInUserList,
            PosControllerConstants.PosFeature.UsesCustomerMapping,
            PosControllerConstants.PosFeature.UsesTicketAssignment,
            PosControllerConstants.PosFeature.CanVerifyItem,
            PosControllerConstants.PosFeature.CanAddMenuItem,
            PosControllerConstants.PosFeature.CanRemoveMenuItem,
            PosControllerConstants.PosFeature.CanRemoveDiscount,
            PosControllerConstants.PosFeature.CanCreateOrder
        };
        /// <summary>
        /// These strings are property names taken with nameof, so renaming a PluginSettings
        /// property also changes the key that SettingsChanged looks for in the incoming JSON.
        /// </summary>
        private string MANAGERID = nameof(PluginSettings.ManagerId);
        private string BRAINIPORHOST = nameof(PluginSettings.BrainIPorHost);
        private string BRAINPORT = nameof(PluginSettings.BrainPort);
        private string VIRTUALCLIENTMAXMESSAGESIZE = nameof(PluginSettings.VirtualClientMaxMessageSize);
        private static wsTrialMenuItem MiveZoRewardItem { get; set; } = null;
        /// <summary>
        /// Cached void reason id used by RemoveMenuItemFromTicket. A lookup by name happens only
        /// while the field holds -1.
        /// </summary>
        private int ReasonID;
        private bool disposed;

        public string Name => PluginConstants.PluginName;

        /// <summary>
        /// Static, so InitSettings on any instance replaces the settings every instance reads;
        /// GetTicketDetails and CreateEmptyTicket take VenueId from here.
        /// </summary>
        private static MiveZoSettings GlobalSettings { get; set; }
        private static PluginSettings Settings { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call has any effect. The disposing flag is ignored: managed and finalizer
        /// paths do the same thing, and both reset the shared static client and flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            //close open instances, etc
            apiActive         = false;
            dwVC              = null;
            disposed          = true;
        }

        ~DalbelioController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Reads the ticket's creation time from the POS. If getTicket returns no value, the method
        /// returns the current local time instead.
        /// </summary>
        private DateTime GetTicketCreateTime(string ticketId)
        {
            DateTime created = DateTime.Now;

            wsTicket? ticket = dwVC.getTicket(Convert.ToInt32(ticketId));
            if (ticket.HasValue)
                created = ticket.Value.CreateTime;

            return created;
        }

        /// <summary>
        /// Finds the MenuItem on a ticket whose seat index and item id match those that SeatIndex
        /// and IndexItem return for ID. A ticket id of 0, or a failure while fetching the ticket,
        /// returns null and does not change apiActive.
        /// </summary>
        private MenuItem GetMenuItemFromTicket(string ticketId, string ID)
        {
            Ticket ticket = null;

            if (Convert.ToInt32(ticketId) == 0)
                return null;

            try
            {
                // The ticket id must match exactly here, while other methods in this class match
                // with StartsWith.
                ticket = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID == ticketId);
            }
            catch
            {
                return null;
            }

            apiActive = true;

            MiveZo.Core.Models.OrderItems ticketItems = new MiveZo.Core.Models.OrderItems();
            foreach (Cover seat in ticket.Seats)
            {
                if (ID.SeatIndex() == seat.Index)
                {
                    foreach (MenuItem item in seat.TicketItems)
                    {
                        // The exact-type check means lines whose runtime type derives from
                        // MenuItem are never returned, even when the id matches.
                        if (item.GetType() == typeof(MenuItem) && string.Equals(item.ID, ID.IndexItem()))
                        {
                            return item;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up a host order item in the full POS menu catalog. A row matches by catalog id
        /// (when ItemId is given) or by case-insensitive name. It is accepted only if the host
        /// price is zero, which acts as a wildcard, or equal to the catalog price. The first
        /// acceptable row wins and is returned as a trial item that carries the host quantity.
        /// </summary>
        private wsTrialMenuItem GetMenuItemID(MiveZo.Core.Models.OrderItem item)
        {
            MenuItemCollection posItems = dwVC.GetAllMenuItems(String.Empty);
            foreach (MenuItem posItem in posItems)
            {
                // If item.Name is null, the name comparison is skipped.
                if ((!string.IsNullOrWhiteSpace(item.ItemId) && posItem.ID != null && posItem.ID == item.ItemId.IndexItem()) ||
                    (posItem.ItemName != null && item.Name != null && posItem.ItemName.ToLower().Equals(item.Name.ToLower())))
                {
                    // Example: host item "Soda" priced 0 matches catalog "soda" at 2.50 and
                    // returns price 2.50; the same host item priced 3.00 is skipped, and the
                    // search continues to later rows.
                    if (item.ItemPrice == decimal.Zero || item.ItemPrice == posItem.Price)
                        return new wsTrialMenuItem { ItemID = Convert.ToInt32(posItem.ID), Name = posItem.ItemName, Price = posItem.Price, Quantity = item.Quantity };
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the POS ticket-line id (TICKETITEM_ID, not the menu id) for a host item on a
        /// ticket. The line must match by menu id or name. Its quantity must be equal, and its
        /// gross price must be equal unless the host price is zero. Returns -1 when nothing matches
        /// or the service call throws.
        /// </summary>
        private int GetTicketMenuItemID(string userId, string ticketId, MiveZo.Core.Models.OrderItem item)
        {
            try
            {
                wsMenuItemCollection items = dwVC.GetTicketMenuItems(Convert.ToInt32(userId), Convert.ToInt32(ticketId));
                foreach (wsMenuItem mi in items)
                {
                    if (item.ItemId.IndexItem() == mi.ID ||
                        (item.Name != null && mi.NAME.ToLower().Equals(item.Name.ToLower())))
                    {
                        int itemId = Convert.ToInt32(mi.TICKETITEM_ID);

                        if (item.Quantity == mi.Quantity)
                        {
                            if (item.ItemPrice == decimal.Zero)
                                return itemId;
                            if (mi.GROSS_PRICE == item.ItemPrice)
                                return itemId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error finding menu item in ticket! {ex}");
            }

            return -1;
        }

        /// <summary>
        /// Resolves a void reason name to its POS id by case-insensitive comparison. A null name
        /// never matches, and -1 is returned for no match or a service error.
        /// </summary>
        private int GetReasonID(string ReasonName)
        {
            try
            {
                VoidReasonCollection reasons = dwVC.GetAllReasons();
                foreach (VoidReason reason in reasons)
                {
                    if ((ReasonName != null && reason.Name.ToLower().Equals(ReasonName.ToLower())))
                    {
                        return Convert.ToInt32(reason.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error finding reason in ticket! {ex}");
            }

            return -1;
        }

        /// <summary>
        /// Resolves a host discount item against the POS discount list and fills in the blank
        /// fields of the caller's item through ref. Non-discount items return false at once, and in
        /// that case applies_to_tickets stays true and applies_to_items stays false. A match
        /// requires the same name (case-insensitive) or the same DISCOUNT_TYPE as ItemId. When the
        /// host item has a non-zero price or percent, that value must also equal the POS value.
        /// </summary>
        private bool GetDiscountID(ref MiveZo.Core.Models.OrderItem discount, out bool applies_to_items, out bool applies_to_tickets)
        {
            bool bFound = false;
            applies_to_items = false;
            applies_to_tickets = true;

            if (discount.Type != MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
            {
                return bFound;
            }

            // Quantity is forced to 1 for every discount passed in, before the lookup and whether
            // or not a match is found.
            discount.Quantity = 1;
            try
            {
                wsDiscountCollection discounts = dwVC.GetDiscounts();

                foreach (wsDiscount wsdiscount in discounts)
                {
                    decimal value = 0.0M;
                    decimal percent = 0.00M;

                    value = wsdiscount.VALUE;
                    // The POS percent is turned into its complement before comparing. Example:
                    // PERCENT 0.90 gives percent 0.10; a PERCENT of exactly 0 leaves percent at 0.
                    if (wsdiscount.PERCENT != 0.00M)
                    {
                        percent = 1.00M - wsdiscount.PERCENT;
                    }

                    // With neither a value nor a percent, the amount delta is used instead and
                    // made negative. Example: AMOUNT_DELTA 5.00 becomes value -5.00, so host
                    // discounts are compared as negative amounts.
                    if (value == decimal.Zero && percent == decimal.Zero)
                    {
                        value = wsdiscount.AMOUNT_DELTA;
                        if (value > decimal.Zero)
                            value = -value;
                    }

                    if ((!string.IsNullOrEmpty(discount.Name) && wsdiscount.NAME.ToLower().Equals(discount.Name.ToLower())) ||
                        (!string.IsNullOrEmpty(discount.ItemId) && Convert.ToString(wsdiscount.DISCOUNT_TYPE) == discount.ItemId))
                    {
                        if (discount.ItemPrice == decimal.Zero && discount.ItemPercent == decimal.Zero)
                        {
                            bFound = true;
                        }
                        else if ((discount.ItemPercent != decimal.Zero && discount.ItemPercent.Equals(percent)) ||
                                    (discount.ItemPrice != decimal.Zero && discount.ItemPrice.Equals(value))
                                 )
                        {
                            bFound = true;
                        }
                    }

                    // Only fields the caller left empty or zero are overwritten, and the name is
                    // stored in lower case. The loop stops at the first match, so later POS
                    // discounts with the same name are never looked at.
                    if (bFound)
                    {
                        if (string.IsNullOrEmpty(discount.Name))
                            discount.Name = wsdiscount.NAME.ToLower();
                        if (string.IsNullOrEmpty(discount.ItemId))
                            discount.ItemId = wsdiscount.DISCOUNT_TYPE;
                        if (discount.ItemPercent == decimal.Zero)
                            discount.ItemPercent = percent;
                        if (discount.ItemPrice == decimal.Zero)
                            discount.ItemPrice = value;
                        applies_to_items = wsdiscount.APPLIES_TO_ITEMS;
                        applies_to_tickets = wsdiscount.APPLIES_TO_TICKETS;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error finding reason in ticket! {ex}");
            }

            return bFound;
        }

        /// <summary>
        /// Compares the reported version string with a fixed threshold and returns a negative
        /// number below it, 0 at it and a positive number above it. Example: "3.6.8.8000" gives a
        /// negative result. A string that System.Version cannot parse throws.
        /// </summary>
        private int GetDalbelioVersionByAPI(string strVersion)
        {
            Version thresholdVersion = new Version("3.6.8.8185");
            Version reportedVersion = new Version(strVersion);

            return reportedVersion.CompareTo(thresholdVersion);
        }

        /// <summary>Updates the tip for dalbelio34.
        /// This will only get executed on old dalbelio sites where the Vitual Client doesn't support this functionality.</summary>
        /// <param name="connectionInfo">The connection information.</param>
        /// <param name="transactions">The transactions.</param>
        /// <param name="ticket">The ticket.</param>
        /// <param name="tipAmount">The tip amount.</param>
        private void UpdateTipForDalbelio34(wsDatabaseConnectionInfo connectionInfo, PaymentCollection transactions, wsTicket ticket, decimal tipAmount)
        {
            // The stored procedure runs only when the ticket has more than one transaction and one
            // of them has the type "tip", compared case-insensitively. That transaction's id is
            // passed as @i_trans_id.
            if (transactions.Count > 1)
            {
                var transaction = transactions.Find(t => t.Type.Equals("tip", StringComparison.OrdinalIgnoreCase));
                if (transaction != null)
                {
                    // The connection uses Windows integrated security against the server and
                    // database that the virtual client reports, so it runs as the account of the
                    // hosting process.
                    using (SqlConnection connection = new SqlConnection("Data Source=" + connectionInfo.Server + ";Initial Catalog=" + connectionInfo.Database + ";Integrated Security=True"))
                    using (SqlCommand updateTip = new SqlCommand("sp_addTip", connection))
                    {
                        try
                        {
                            updateTip.CommandType = System.Data.CommandType.StoredProcedure;
                            updateTip.Parameters.AddWithValue("@userid", ticket.UserID);
                            updateTip.Parameters.AddWithValue("@ticketid", ticket.ID);
                            updateTip.Parameters.AddWithValue("@time", DateTime.Now);
                            updateTip.Parameters.AddWithValue("@amount", tipAmount);
                            updateTip.Parameters.AddWithValue("@type", "mivezo");
                            updateTip.Parameters.AddWithValue("@auto", 0);
                            updateTip.Parameters.AddWithValue("@auto_pct", 0);
                            updateTip.Parameters.AddWithValue("@i_trans_id", transaction.ID);
                            updateTip.Parameters.AddWithValue("@cashier_id", ticket.UserID);
                            updateTip.Parameters.AddWithValue("@manual", 0);

                            if (updateTip.Connection.State != System.Data.ConnectionState.Open)
                            {
                                updateTip.Connection.Open();
                            }

                            updateTip.ExecuteNonQuery();
                            return;
                        }
                        catch (SqlException err)
                        {
                            // Only SqlException is caught and logged. Other exceptions from
                            // building or running the command reach AddPaymentToTicket, after the
                            // payment has already been posted.
                            Log.Error<SqlException>("Could not update tip on Dalbelio v3.4 or earlier.", err);
                        }
                    }
                }
            }
        }

        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            return SupportedFeatures.Contains(Feature);
        }

        public string GetManagerId()
        {
            return Settings.ManagerId.ToString();
        }

        /// <summary>
        /// Probes the service with GetVersion. When the flag is false and a client exists, a
        /// non-empty version sets it true and errors are ignored. Otherwise an empty version or an
        /// exception sets it false. With no client at all, the else branch's call throws, the
        /// exception is caught, and the flag ends up false.
        /// </summary>
        public bool IsRunning()
        {
            if (!apiActive && dwVC != null)
            {
                try
                {
                    string version = dwVC.GetVersion();
                    if (version != string.Empty)
                    {
                        apiActive = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    string version = dwVC.GetVersion();
                    if (version == string.Empty)
                    {
                        apiActive = false;
                    }
                }
                catch (Exception)
                {
                    apiActive = false;
                }
            }

            return apiActive;
        }

        /// <summary>
        /// Reports whether the incoming JSON, which must be a string, changes any of the four
        /// connection-related settings. A key that is missing is treated as unchanged, and the
        /// first difference returns true. Example: {"BrainPort": 8081} against a stored port of
        /// 8080 returns true. A value that cannot be converted is logged and counts as no change.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            if (json == null)
                return false;

            Dictionary<string, Object> newSettings = JsonConvert.DeserializeObject<Dictionary<string, Object>>((string)json);

            try
            {
                // The keys are the PluginSettings property names the cloud JSON carries.
                if (newSettings.ContainsKey(MANAGERID) && !Settings.ManagerId.Equals(Convert.ToInt32(newSettings[MANAGERID])))
                {
                    return true;
                }
                if (newSettings.ContainsKey(BRAINIPORHOST) && !Settings.BrainIPorHost.Equals(Convert.ToString(newSettings[BRAINIPORHOST])))
                {
                    return true;
                }
                if (newSettings.ContainsKey(BRAINPORT) && !Settings.BrainPort.Equals(Convert.ToInt32(newSettings[BRAINPORT])))
                {
                    return true;
                }
                if (newSettings.ContainsKey(VIRTUALCLIENTMAXMESSAGESIZE) && !Settings.VirtualClientMaxMessageSize.Equals(Convert.ToInt64(newSettings[VIRTUALCLIENTMAXMESSAGESIZE])))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"Exception: {ex}");
                return false;
            }
            return false;
        }

        /// <summary>
        /// Loads both settings objects into the static properties and builds the WCF client with
        /// the configured maximum message size and a 15-second send timeout. A true result only
        /// means the client object was built; no call reaches the service here. A failure while
        /// building the binding or endpoint returns false.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            apiActive = false;

            GlobalSettings = globalSettings;
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);

            Log.Debug("Plugin Settings Loaded: ");
            Log.Debug(JsonConvert.SerializeObject(Settings));

            try
            {
                BasicHttpBinding basicBinding = new BasicHttpBinding()
                {
                    MaxReceivedMessageSize = Settings.VirtualClientMaxMessageSize,
                    SendTimeout            = new TimeSpan(0, 0, 15) //seconds
                };
                dwVC = new VirtualClientClient(basicBinding, new EndpointAddress(Settings.BrainAPI));
                apiActive = true;
            }
            catch
            {
                apiActive = false;
            }

            if (!apiActive)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the active clocked-in employees mapped to host users, skipping inactive ones. If
        /// the service call or mapping throws, the users collected so far are returned and
        /// apiActive is cleared. The tickets argument is not read.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            Users Users = new Users();

            try
            {
                string userId = string.Empty;
                UserCollection clockedInUsers = dwVC.GetEmployeesClockedIn();
                if (clockedInUsers != null && clockedInUsers.Count > 0)
                {
                    foreach (DalbelioVC.User venueUser in clockedInUsers)
                    {
                        if (!venueUser.active)
                            continue;

                        Users.Add(new MiveZo.Core.Models.User()
                        {
                            ClockInTime = venueUser.ClockInTime,
                            FirstName   = venueUser.first_name,
                            LastName    = venueUser.last_name,
                            MiddleName  = venueUser.middle_name,
                            UserId      = venueUser.ID,
                            UserName    = venueUser.username
                        });
                    }
                }

                apiActive = true;
            }
            catch
            {
                apiActive = false;
            }

            return Users;
        }

        /// <summary>
        /// Lists POS open tickets. A failure fetching the list returns an empty collection and
        /// clears apiActive. Unless ShowAll is set, only tickets whose calculated status is
        /// Created, Seated, Ordered, Printed or PartiallyPaid are kept. Each ticket is built inside
        /// its own try, so one bad ticket is logged and skipped without stopping the rest.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            OpenTickets openTickets = new OpenTickets();
            wsTicket[] openCheckInfo = null;
            try
            {
                openCheckInfo = dwVC.getOpenTickets();
            }
            catch
            {
                apiActive = false;
                return openTickets;
            }
            apiActive = true;

            foreach (wsTicket check in openCheckInfo)
            {
                try
                {
                    var ticketStatus = check.Status.ToStatus();

                    if ((ticketStatus == CalculatedTicketStatus.Created || ticketStatus == CalculatedTicketStatus.Seated ||
                         ticketStatus == CalculatedTicketStatus.Ordered || ticketStatus == CalculatedTicketStatus.Printed || ticketStatus == CalculatedTicketStatus.PartiallyPaid)
                        || ShowAll)
                    {
                        Log.Info($"Ticket data: status - '{check.Status}', tableName - '{check.TableName}', " +
                                 $"ticketId - '{check.ID}', CreateTime - '{check.CreateTime}', UserID - '{check.UserID}', UserName - '{check.UserName}'");

                        string customerName = null;
                        string customerId = null;
                        // A customer is copied onto the open ticket only when its notes equal
                        // PatronNotes, which is the marker CreateCustomerMapping writes on every
                        // customer it creates or updates. Other POS customers are ignored here.
                        if (check.Customer != null
                            && !string.IsNullOrWhiteSpace(check.Customer.Notes)
                            && string.Equals(PluginConstants.PatronNotes, check.Customer.Notes))
                        {
                            Log.Debug($"Detected EC Customer - ID: {check.Customer.ID}, name: '{check.Customer.FName}' '{check.Customer.LName}'");
                            customerName = $"{check.Customer.FName} {check.Customer.LName}";
                            customerId = check.Customer.ID;
                        }

                        DalbelioTicketIdentifier identifier = new DalbelioTicketIdentifier()
                        {
                            checkId     = check.ID,
                            tableName   = check.TableName,
                            createdTime = DateTime.SpecifyKind(check.CreateTime, DateTimeKind.Local)
                        };

                        OpenTicket openTicket = new OpenTicket
                        {
                            PosTicket = identifier,
                            UserId    = Convert.ToString(check.UserID)
                        };

                        try
                        {
                            // If the user-name lookup fails, the ticket is still added and only
                            // the error is logged; UserName keeps whatever value OpenTicket gives
                            // it by default.
                            openTicket.UserName = dwVC.GetUserName(check.UserID) ?? string.Empty;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex, "Can't get ticket userName(venue user)");
                        }

                        if (!string.IsNullOrWhiteSpace(customerName))
                        {
                            openTicket.customer_name = customerName;
                        }

                        if (!string.IsNullOrWhiteSpace(customerId))
                        {
                            openTicket.pos_customer_id = customerId;
                        }
                        Log.Debug($"OpenTicket is constructed: {openTicket}. Adding it to the collection");
                        openTickets.ticketSummaryList.Add(openTicket);
                    }
                    else
                    {
                        Log.Info($"GetOpenTickets. Ticket {check.ID} is filtered by condition, ticket status: {check.Status} ({ticketStatus}), " +
                                 $"customer: '{(check.Customer != null ? Utilities.JoinNames(check.Customer.FName, check.Customer.LName) : string.Empty)}'");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, $"Error occured while constructing openTicket. POS TIcket data - TicketID: '{check.ID} " +
                                  $"status: '{check.Status}' customer: '{check.Customer}'");
                }
            }

            return openTickets;
        }

        /// <summary>
        /// Ensures that a POS customer exists for the patron and stores the patron-to-customer
        /// mapping as extended data keyed by patron id. When a mapping exists, the mapped customer
        /// is reloaded, and its first and last names and notes are rewritten if any of them differ.
        /// Otherwise a new customer is added. Any exception clears apiActive and is rethrown to the
        /// caller.
        /// </summary>
        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            wsPerson customer = null;
            PatronMapping patronMapping = new PatronMapping();
            try
            {
                ExtendedData extendedData = dwVC.GetExtendedDataforObjectwithSubkey(PluginConstants.ApplicationId, PluginConstants.PatronObjectId, patron.patronId.ToString());
                if (extendedData != null)
                {
                    apiActive = true;
                    Log.Info($"Found patron mapping... deserializing and getting patron info from POS.");
                    patronMapping = JsonConvert.DeserializeObject<PatronMapping>(extendedData.stringData);
                    // A null customer returned here fails at the name comparison and falls into
                    // the rethrowing catch.
                    customer = dwVC.GetCustomer(Convert.ToInt32(userId), Convert.ToInt32(patronMapping.CustomerId));

                    if (!customer.FNAME.Equals(patron.firstName, StringComparison.OrdinalIgnoreCase) ||
                            !customer.LNAME.Equals(patron.lastName, StringComparison.OrdinalIgnoreCase) ||
                            !string.Equals(PluginConstants.PatronNotes, customer.NOTES))
                    {
                        customer.FNAME = patron.firstName;
                        customer.LNAME = patron.lastName;
                        customer.NOTES = PluginConstants.PatronNotes;

                        // Updates run under the configured manager id, while lookups and new
                        // customers use the calling user id; the id that UpdateCustomer returns
                        // replaces the stored one.
                        patronMapping.CustomerId = Convert.ToString(dwVC.UpdateCustomer(Settings.ManagerId, customer));
                    }
                    else
                    {
                        patronMapping.CustomerId = customer.ID;
                    }
                }
                else
                {
                    Log.Info($"New patron for this dw database.  Adding as new customer.");
                    customer = new wsPerson
                    {
                        FNAME = patron.firstName,
                        LNAME = patron.lastName,
                        NOTES = PluginConstants.PatronNotes
                    };

                    patronMapping.PatronId   = patron.patronId;
                    patronMapping.CustomerId = Convert.ToString(dwVC.AddCustomer(Convert.ToInt32(userId), customer));
                }

                // The mapping is written back on both paths, so names refreshed on an existing
                // customer and the id of a new one are both persisted.
                dwVC.StoreExtendedDataString(PluginConstants.ApplicationId, PluginConstants.PatronObjectId, patronMapping.PatronId, JsonConvert.SerializeObject(patronMapping));
            }
            catch
            {
                apiActive = false;
                throw;
            }

            return patronMapping.CustomerId.ToString();
        }

        /// <summary>
        /// Reads the stored mapping for a patron and returns its customer id, or an empty string
        /// when patronId is blank or no mapping is stored. Service and JSON errors are not caught.
        /// </summary>
        public string GetCustomerMapping(string userId, string patronId)
        {
            string customerId = string.Empty;

            if (!string.IsNullOrWhiteSpace(patronId))
            {
                var extendedData = dwVC.GetExtendedDataforObjectwithSubkey(PluginConstants.ApplicationId, PluginConstants.PatronObjectId, patronId.ToString());
                if (extendedData != null)
                {
                    customerId = JsonConvert.DeserializeObject<PatronMapping>(extendedData.stringData).CustomerId.ToString();
                }
            }

            return customerId;
        }

        /// <summary>
        /// Assigns the mapped POS customer to a ticket. A ticket that already has any customer is
        /// left alone and reported as success. Otherwise the result of AssociateCustomerTickets
        /// becomes the return value. Exceptions are rethrown unchanged.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            bool bassigned = false;
            try
            {
                string ticketId = ((DalbelioTicketIdentifier)ticket).checkId;

                // The ticket is located by a prefix match on its id, so a longer id that begins
                // with the same digits can be picked if it comes first in the list.
                Ticket checkData = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID.StartsWith(ticketId));
                if (checkData != null && checkData.Customer != null)
                {
                    Log.Debug("Leaving original customer assignment on ticket");
                    return true;
                }

                string customerId = GetCustomerMapping(userId, patron.patronId);

                Log.Info($"AssignPatronToTicket: customerId - {customerId}, ticketId - {ticket}, userId(server) - {userId}");

                if (!dwVC.AssociateCustomerTickets(Convert.ToInt32(userId), new int[] { Convert.ToInt32(ticketId) }, Convert.ToInt32(customerId)))
                {
                    Log.Error($"AssociatePatronToTicket: Failed to assigned ticket id {ticket} to customer id {customerId}");
                    bassigned = false;
                }
                else
                {
                    bassigned = true;
                }
            }
            catch
            {
                throw;
            }

            return bassigned;
        }

        /// <summary>
        /// Removes the customer from a ticket only when the ticket has no customer or its customer
        /// is the one mapped to this patron; a different customer is kept and true is returned.
        /// After removal the ticket is read again, and true is returned only if no customer
        /// remains.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            try
            {
                string ticketId = ((DalbelioTicketIdentifier)ticket).checkId;

                Ticket checkData = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID.StartsWith(ticketId));

                if (checkData != null && checkData.Customer != null)
                {
                    string customerId = GetCustomerMapping(userId, patronId);
                    if (checkData.Customer.ID != customerId)
                    {
                        Log.Debug("Leaving original customer assignment on ticket");
                        return true;
                    }
                }

                dwVC.RemoveCustomerFromTicket(Convert.ToInt32(userId), Convert.ToInt32(ticketId));

                //Verify that patron is unassigned
                Log.Debug("Verify that patron is unassigned");
                checkData = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID.StartsWith(ticketId));

                if (checkData != null && checkData.Customer == null)
                {
                    return true;
                }
            }
            catch
            {
                Log.Warn("Couldn't unassign patron!");
                throw;
            }

            return false;
        }

        /// <summary>
        /// Returns the first discount whose TypeID equals the value IndexItem returns for the
        /// item's ItemId. An item with a null modifier list returns null before any discount is
        /// examined.
        /// </summary>
        private Discount FindDiscountItemChoice(DiscountCollection Discounts, MiveZo.Core.Models.OrderItem item)
        {
            if (item.itemModifiers == null)
                return null;

            foreach (Discount discount in Discounts)
            {
                if (discount.TypeID == item.ItemId.IndexItem())
                {
                    return discount;
                }
            }

            return null;
        }

        /// <summary>
        /// Resolves a discount child item and appends its POS discount id to DiscountList for the
        /// trial item. With a Parent, the discount must apply to items; without one, it must apply
        /// to tickets. Otherwise false is returned and nothing is added. Any exception is logged
        /// and returns false.
        /// </summary>
        private bool AddMatchingDiscountId(string userId, string ticketId, MiveZo.Core.Models.OrderItem Parent, MiveZo.Core.Models.OrderItem discount, ref List<int> DiscountList)
        {
            if (discount == null)
                return false;
            try
            {
                bool applies_to_items;
                bool applies_to_tickets;
                MiveZo.Core.Models.OrderItem discountItem = discount;
                if (!GetDiscountID(ref discountItem, out applies_to_items, out applies_to_tickets))
                {
                    Log.Debug("AddDiscountToTicket: Could not find specified discount id: " + discount.ItemId + " name: " + discount.Name);
                    return false;
                }

                // A percent discount without a fixed price gets its price from the parent.
                // Example: parent price 10.00 with ItemPercent 0.10 gives an ItemPrice of 1.00.
                // This runs before the applies-to checks.
                if (discountItem.ItemPrice == decimal.Zero && discountItem.ItemPercent != decimal.Zero && Parent != null)
                {
                    discountItem.ItemPrice = Parent.ItemPrice * discountItem.ItemPercent;
                }

                if (Parent != null)
                {
                    if (!applies_to_items)
                    {
                        Log.Warn("Discount does not apply to items");
                        return false;
                    }

                    DiscountList.Add(Convert.ToInt32(discountItem.ItemId));
                }
                else
                {
                    if (!applies_to_tickets)
                    {
                        Log.Warn("Discount does not apply to tickets");
                        return false;
                    }

                    DiscountList.Add(Convert.ToInt32(discountItem.ItemId));
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Error adding discount to item! {ex}");
            }

            return false;
        }

        /// <summary>
        /// Checks recursively whether the requested child items (modifiers, discounts, comments)
        /// can be expressed against the POS choice categories of a ticket line. Matches are
        /// collected into cats, and discount ids into DiscountList. A null list matches trivially.
        /// Any modifier with no matching choice, any discount that does not resolve, or any other
        /// item type makes the whole match false. Items already added to cats or DiscountList are
        /// not removed when that happens.
        /// </summary>
        private bool isMatchItemCategoryChoices(string UserId, string TicketId, ChoiceCategoryCollection Categories, MiveZo.Core.Models.OrderItem Parent, MiveZo.Core.Models.OrderItems items, ref List<wsTrialChoiceCategory> cats, ref List<int> DiscountList)
        {
            if (items == null)
                return true;

            foreach (MiveZo.Core.Models.OrderItem item in items)
            {
                if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.ItemModifier)
                {
                    wsTrialChoiceCategory cat = null;
                    foreach (ChoiceCategory category in Categories)
                    {
                        wsTrialChoice choice = null;
                        foreach (Choice choiceItem in category.Choices)
                        {
                            if (item.ItemId.IndexItem() == choiceItem.ID)
                            {
                                List<wsTrialChoiceCategory> choiceCats = new List<wsTrialChoiceCategory>();
                                ChoiceCategoryCollection childCategory = choiceItem.ChoiceCategories;
                                // A choice counts only if its own nested modifiers also match its
                                // child categories, so the whole modifier tree has to line up
                                // level by level.
                                if (isMatchItemCategoryChoices(UserId, TicketId, childCategory, item, item.itemModifiers, ref choiceCats, ref DiscountList))
                                {
                                    choice            = new wsTrialChoice();
                                    choice.ChoiceId   = Convert.ToInt32(choiceItem.ID);
                                    choice.ChoiceCategories = choiceCats.ToArray();
                                    break;
                                }
                            }
                        }

                        if (choice != null)
                        {
                            List<wsTrialChoice> choices = new List<wsTrialChoice>();
                            choices.Add(choice);

                            cat             = new wsTrialChoiceCategory();
                            cat.ChoiceCatId = Convert.ToInt32(category.ID);
                            cat.Choices     = choices.ToArray();
                        }
                    }

                    // Each category that contains a matching choice replaces cat, so when several
                    // categories match, the last one is used. Each trial category carries exactly
                    // one choice.
                    if (cat != null)
                    {
                        cats.Add(cat);
                        continue;
                    }
                    else
                        return false;
                }
                else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
                {
                    if (AddMatchingDiscountId(UserId, TicketId, Parent, item, ref DiscountList))
                    {
                        continue;
                    }

                    return false;
                }
                else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.CommentItemType)
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries to add the item as another copy of an existing line on the same seat whose menu id
        /// and choice and discount structure match the request. Only menu items are accepted. Seat
        /// 1 is used when ItemId is null. The item is added Quantity times, one unit per call.
        /// Returns false when the ticket cannot be read or no line matches, which lets
        /// AddItemToTicket fall back to AddMenuItemToTicket.
        /// </summary>
        private bool AddExistingItemToTicket(string userId, string ticketId, MiveZo.Core.Models.OrderItem item)
        {
            MiveZo.Core.Models.TicketDetails EmptyTicket = new MiveZo.Core.Models.TicketDetails();
            Ticket posTicket = null;

            int Quantity = Convert.ToInt32(item.Quantity);
            int SeatIndex = 1;
            wsTrialMenuItem posItem = new wsTrialMenuItem();

            if (item.Type != MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType)
                return false;

            if (item.ItemId != null)
            {
                SeatIndex = item.ItemId.SeatIndex();
            }

            // With an ItemId, the trial item is built straight from the host's id, name and price
            // without a catalog check. Otherwise the catalog lookup has to succeed.
            if (!String.IsNullOrEmpty(item.ItemId))
            {
                posItem.ItemID   = Convert.ToInt32(item.ItemId.IndexItem());
                posItem.Name     = item.Name;
                posItem.Quantity = 1;
                posItem.Price    = item.ItemPrice;
            }
            else
            {
                posItem = GetMenuItemID(item);
                if (posItem == null)
                    return false;
                posItem.Quantity = 1;
            }

            try
            {
                posTicket = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID == ticketId);
            }
            catch
            {
                return false;
            }

            foreach (Cover seat in posTicket.Seats)
            {
                if (seat.Index == SeatIndex)
                {
                    List<wsTrialChoiceCategory> cats = new List<wsTrialChoiceCategory>();

                    foreach (MenuItem miu in seat.TicketItems)
                    {
                        // cats is reused for each candidate line, so it is cleared before every
                        // match attempt to drop choices collected from a line that did not match.
                        cats.Clear();
                        if (Convert.ToInt32(miu.ID.IndexItem()) == posItem.ItemID)
                        {
                            var DiscountList = new List<int>();
                            if (isMatchItemCategoryChoices(userId, ticketId, miu.ChoiceCats, item, item.itemModifiers, ref cats, ref DiscountList))
                            {
                                posItem.ChoiceCategories = cats.ToArray();
                                posItem.DiscountIds = DiscountList.ToArray();

                                for (int i = 0; i < Quantity; i++)
                                {
                                    // The POS seat argument is zero-based while the seat indexes
                                    // here start at 1. If any single add fails, false is returned,
                                    // and copies already added stay on the ticket.
                                    wsTicketChangeResult result = dwVC.addItemToTicket(Convert.ToInt32(userId), Convert.ToInt32(ticketId), SeatIndex - 1, posItem);
                                    if (result != null)
                                    {
                                        if (result.Result.Equals(TicketChangeResult.Success))
                                            continue;
                                    }
                                    return false;
                                }
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a fresh menu or comment line on seat 0 at the host price. The host price is set to
        /// zero before the catalog lookup so that GetMenuItemID matches on id or name alone, and it
        /// is then restored onto the trial item. The caller's item keeps ItemPrice zero after this
        /// call.
        /// </summary>
        private bool AddMenuItemToTicket(string userId, string ticketId, MiveZo.Core.Models.OrderItem item)
        {
            if (item.Type != MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType && item.Type != MiveZo.Core.Models.OrderItem.TicketItemType.CommentItemType)
                return false;

            decimal price = item.ItemPrice;
            item.ItemPrice = decimal.Zero;
            wsTrialMenuItem posItem = GetMenuItemID(item);
            if (posItem == null)
            {
                Log.Debug("AddItemToTicket: Could not find specified menu item: " + item.Name);
                return false;
            }

            try
            {
                posItem.Price = price;
                wsTicketChangeResult result = dwVC.addItemToTicket(Convert.ToInt32(userId), Convert.ToInt32(ticketId), 0, posItem);
                if (result != null && result.Result.Equals(TicketChangeResult.Success))
                    return true;

                Log.Error($"Item was not added to the ticket, result: {result?.Result}");
            }
            catch (Exception ex)
            {
                Log.Error($"Error adding item to ticket! {ex}");
            }

            return false;
        }

        /// <summary>
        /// Resolves a discount and, unless matchonly is set, applies it to its parent line (when
        /// ParentItemId is set and that line is found) or to the whole ticket. Here the applies-to
        /// flags only log a warning, whereas AddMatchingDiscountId rejects the discount. A missing
        /// or unsuccessful add result returns false, and exceptions are logged as false.
        /// </summary>
        private bool AddDiscountToTicket(string userId, string ticketId, MiveZo.Core.Models.OrderItem discount, bool matchonly)
        {
            if (discount == null)
                return false;
            try
            {
                MenuItem item = null;
                if (discount.ParentItemId != null)
                    item = GetMenuItemFromTicket(ticketId, discount.ParentItemId);

                if (!GetDiscountID(ref discount, out bool applies_to_items, out bool applies_to_tickets))
                {
                    Log.Debug("AddDiscountToTicket: Could not find specified discount id: " + discount.ItemId + " name: " + discount.Name);
                    return false;
                }

                // A percent discount takes its price from the parent line. Example: a line price
                // of 8.00 with ItemPercent 0.25 gives 2.00. Without a parent line the price stays
                // zero.
                if (discount.ItemPrice == decimal.Zero && discount.ItemPercent != decimal.Zero && item != null)
                {
                    discount.ItemPrice = item.Price * discount.ItemPercent;
                }

                // Matching stops here, after GetDiscountID has already filled in the caller's
                // discount fields through ref. AddItemToTicket passes true, so discount items sent
                // through it are resolved but not posted.
                if (matchonly)
                    return true;

                TicketChangeResult result;
                if (item != null)
                {
                    if (!applies_to_items)
                    {
                        Log.Warn("Discount does not apply to items");
                    }

                    wsDiscountAddResult addResult = dwVC.addDiscountToItem(Convert.ToInt32(userId), Convert.ToInt32(ticketId), Convert.ToInt32(item.ID), Convert.ToInt32(discount.ItemId), discount.ItemPrice);
                    if (addResult == null || !(result = addResult.Result).Equals(TicketChangeResult.Success))
                    {
                        Log.Error($"AddDiscountToItem: Could not add discount to the item, result: {addResult?.Result}");
                        return false;
                    }
                }
                else
                {
                    if (!applies_to_tickets)
                    {
                        Log.Warn("Discount does not apply to tickets");
                    }

                    wsDiscountAddResult addResult = dwVC.addDiscountToTicket(Convert.ToInt32(userId), Convert.ToInt32(ticketId), Convert.ToInt32(discount.ItemId), discount.ItemPrice);
                    if (addResult == null || !(result = addResult.Result).Equals(TicketChangeResult.Success))
                    {
                        Log.Error($"AddDiscountToTicket: Could not add discount to the ticket, result: {addResult?.Result}");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Error removing item from ticket! {ex}");
            }

            return false;
        }

        /// <summary>
        /// Voids one matching ticket line with the "MiveZo" reason, falling back to reason 0
        /// when it is not found. Any non-zero result from VoidTicketItem counts as failure.
        /// </summary>
        private bool RemoveMenuItemFromTicket(string userId, string ticketId, MiveZo.Core.Models.OrderItem item)
        {
            // The reason lookup runs only while ReasonID holds -1. After that, the cached id (or 0
            // when "MiveZo" was not found) is reused on every later call on this instance.
            if (ReasonID == -1)
            {
                this.ReasonID = GetReasonID("MiveZo");
                if (ReasonID == -1)
                {
                    ReasonID = 0;
                }
            }
            // The ticket line is chosen by menu id or name, quantity and price; see
            // GetTicketMenuItemID. Only the first matching line is voided.
            int posTItemId = GetTicketMenuItemID(userId, ticketId, item);
            if (posTItemId == -1)
            {
                Log.Debug("RemoveItemFromTicket: Could not find specified menu item: " + item.Name);
                return false;
            }

            try
            {
                int result = dwVC.VoidTicketItem(Convert.ToInt32(ticketId), posTItemId, Convert.ToInt32(userId), ReasonID);
                if (result != 0)
                {
                    Log.Error($"Item was not removed from the ticket, result: {result}");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Error removing item from ticket! {ex}");
            }

            return false;
        }

        /// <summary>
        /// Removes a ticket-level discount when ParentItemId is null, and otherwise removes it from
        /// the parent line, using ParentItemId converted directly as the line id. A null or
        /// unsuccessful result and any exception all return false.
        /// </summary>
        private bool RemoveDiscountFromTicket(string userId, string ticketId, MiveZo.Core.Models.OrderItem discount)
        {
            if (discount == null)
                return false;

            try
            {
                if (discount.ParentItemId == null)
                {
                    wsDiscountRemoveResult result = dwVC.removeDiscountFromTicket(Convert.ToInt32(userId), Convert.ToInt32(ticketId), Convert.ToInt32(discount.ItemId));
                    if (result == null || !result.Result.Equals(TicketChangeResult.Success))
                    {
                        Log.Error($"RemoveDiscountFromTicket: Could not remove discount from Ticket, result: {result?.Result}");
                        return false;
                    }
                }
                else
                {
                    wsDiscountRemoveResult discResult = dwVC.removeDiscountFromItem(Convert.ToInt32(userId), Convert.ToInt32(ticketId), Convert.ToInt32(discount.ParentItemId), Convert.ToInt32(discount.ItemId));
                    if (discResult == null || !discResult.Result.Equals(TicketChangeResult.Success))
                    {
                        Log.Error($"RemoveDiscountFromItem: Could not remove discount from item, result: {discResult?.Result}");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error adding item to ticket! {ex}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the host item to the matching add path by type; quantities below 1 are rejected.
        /// Menu items first try to join an existing matching line and only then become a new line.
        /// Comments always become new lines. Discounts are only matched (matchonly is true). Any
        /// other type returns false.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, MiveZo.Core.Models.OrderItem item)
        {
            int amount = 1;
            string ticketId = ((DalbelioTicketIdentifier)ticket).checkId;

            if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                if (AddExistingItemToTicket(userId, ticketId, item))
                    return true;

                return AddMenuItemToTicket(userId, ticketId, item);
            }
            else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.CommentItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                return AddMenuItemToTicket(userId, ticketId, item);
            }
            else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                return AddDiscountToTicket(userId, ticketId, item, true);
            }

            return false;
        }

        /// <summary>
        /// Routes removals by type after the same quantity check: menu and comment items are voided
        /// as ticket lines, and discounts are removed from the ticket or their parent line. Other
        /// types return false.
        /// </summary>
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, MiveZo.Core.Models.OrderItem item)
        {
            int amount = 1;
            string ticketId = ((DalbelioTicketIdentifier)ticket).checkId;

            if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                return RemoveMenuItemFromTicket(userId, ticketId, item);
            }
            else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.CommentItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                return RemoveMenuItemFromTicket(userId, ticketId, item);
            }
            else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
            {
                if (item?.Quantity < amount)
                    return false;

                return RemoveDiscountFromTicket(userId, ticketId, item);
            }

            return false;
        }

        /// <summary>
        /// Turns the POS choice tree of a line into nested host modifier items. Each choice becomes
        /// an ItemModifier whose ParentItemId is the id of the level above, and its own choices are
        /// attached recursively to its itemModifiers. ParentItem's modifier list must be non-null.
        /// </summary>
        private void AddItemChoices(ref MiveZo.Core.Models.OrderItem ParentItem, string parentId, ChoiceCategoryCollection choicecats)
        {
            foreach (ChoiceCategory cat in choicecats)
            {
                foreach (Choice choice in cat.Choices)
                {
                    MiveZo.Core.Models.OrderItem modItem = new MiveZo.Core.Models.OrderItem
                    {
                        Type           = MiveZo.Core.Models.OrderItem.TicketItemType.ItemModifier,
                        ItemId         = choice.ID.ToString(),
                        ParentItemId   = parentId,
                        Name           = choice.ChoiceName,
                        Description    = cat.CategoryName,
                        Quantity       = choice.OriginalQuantity,
                        ItemPrice      = choice.Price,
                        ItemPercent    = decimal.Zero,
                        TotalTax       = decimal.Zero
                    };

                    ParentItem.itemModifiers.Add(modItem);
                    AddItemChoices(ref modItem, modItem.ItemId, choice.ChoiceCategories);
                }
            }
        }

        /// <summary>
        /// Builds the host ticket from the POS ticket: header totals, table and seat, server,
        /// customer, line items with their discounts and choices, ticket-level discounts, and
        /// payments. A null ticket returns details with only the ticket set. A ticket that cannot
        /// be read or found is marked INVALID. The identifier passed in is changed in place and
        /// reassigned at the end.
        /// </summary>
        public MiveZo.Core.Models.TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)
        {
            MiveZo.Core.Models.TicketDetails returnTicket = new MiveZo.Core.Models.TicketDetails { ticket = ticket };

            Ticket posTicket = null;
            if(ticket == null)
            {
                return returnTicket;
            }
            DalbelioTicketIdentifier identifier = (DalbelioTicketIdentifier)ticket;
            string ticketId = identifier.checkId;
            try
            {
                posTicket = dwVC.getTicketContents(Convert.ToInt32(ticketId), true).Tickets.Find(t => t.ID.StartsWith(ticketId));
                if (posTicket == null)
                {
                    returnTicket.x_status = MiveZo.Core.Models.TICKET_STATUS.INVALID;
                    return returnTicket;
                }
            }
            catch
            {
                returnTicket.x_status = MiveZo.Core.Models.TICKET_STATUS.INVALID;
                return returnTicket;
            }

            apiActive = true;

            returnTicket.total_amount_due = posTicket.Total;
            returnTicket.total_tax = posTicket.TaxTotal;
            returnTicket.total_amount = posTicket.Total;
            returnTicket.pos_reported_amount_due = posTicket.Total;
            returnTicket.patron_id = patronId;
            returnTicket.venue_id = GlobalSettings.VenueId;

            if (!string.IsNullOrWhiteSpace(posTicket.TableName))
            {
                // The table name is split on ':' into table and seat parts. The splitted flag set
                // here is overwritten with false near the end of the method.
                if (ItemExtensions.IsCombined(posTicket.TableName, ':'))
                {
                    returnTicket.splitted = true;
                }

                identifier.tableName = ItemExtensions.TableItem(posTicket.TableName, ':');
                identifier.seatName = ItemExtensions.SeatItem(posTicket.TableName, ':');
            }

            identifier.createdTime = posTicket.CreateTime;
            returnTicket.void_id = posTicket.VoidID;
            returnTicket.venue_quickpay_id = null;
            returnTicket.ticket_close_time = posTicket.CloseTime;
            returnTicket.server_name = posTicket.UserName;
            returnTicket.server_id = posTicket.UserID.ToString();
            returnTicket.pos_customer_id = "0";

            if (posTicket.Customer != null)
            {
                returnTicket.pos_customer_id       = posTicket.Customer.ID;
                returnTicket.first_name            = posTicket.Customer.FName;
                returnTicket.last_name             = posTicket.Customer.LName;
                returnTicket.phonenumber           = posTicket.Customer.Phone;
                returnTicket.birthday              = posTicket.Customer.Birthday;
            }

            MiveZo.Core.Models.OrderItems ticketItems = new MiveZo.Core.Models.OrderItems();
            decimal totalAmount = decimal.Zero;
            decimal totalTax = decimal.Zero;

            foreach (Cover seat in posTicket.Seats)
            {
                foreach (MenuItem item in seat.TicketItems)
                {
                    // Line ids take the seat index only when the ticket has more than one seat.
                    // Example: item 42 on seat 2 of a two-seat ticket becomes "42:2", and on a
                    // one-seat ticket it stays "42".
                    string ticketIndex = Convert.ToString(item.ID);
                    if (posTicket.Seats.Count() > 1)
                        ticketIndex = ticketIndex + ":" + Convert.ToString(seat.Index);

                    MiveZo.Core.Models.OrderItem check = new MiveZo.Core.Models.OrderItem
                    {
                        Type          = MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType,
                        ItemId        = ticketIndex,
                        Name          = item.ItemName,
                        Description   = item.MenuDescription,
                        Quantity      = item.Quantity,
                        ItemPrice     = item.DisplayPrice,
                        TotalTax      = item.Taxes.Where(x => !x.Inclusive).Select(x => x.TotalAmount).Sum()
                    };

                    foreach (Discount discount in item.Discounts)
                    {
                        // An item discount that belongs to a ticket-level discount (its
                        // ParentInstanceId matches a ticket discount's InstanceID) is skipped
                        // here, so it is reported once as a ticket discount rather than on every
                        // line.
                        if (!posTicket.Discounts.Exists(c => discount.ParentInstanceId == c.InstanceID))
                        {
                            decimal value = discount.Value;
                            if (value > decimal.Zero)
                                value = -value;

                            MiveZo.Core.Models.OrderItem discountItems;
                            if (value == decimal.Zero && discount.Percent != decimal.Zero)
                            {
                                // Percent is a fraction, multiplied directly as in the
                                // ticket-level loop below.
                                decimal percentValue = discount.Percent;
                                // Example: a line with NetPrice 20.00 and Percent 0.15 gets a
                                // discount value of -3.00.
                                value = -(check.NetPrice * percentValue);
                            }

                            discountItems = new MiveZo.Core.Models.OrderItem
                            {
                                Type           = MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType,
                                ParentItemId   = ticketIndex,
                                ItemId         = discount.TypeID,
                                Name           = discount.Name,
                                Description    = discount.Reason,
                                Quantity       = 1,
                                ItemPrice      = value,
                                ItemPercent    = discount.Percent,
                                TotalTax       = decimal.Zero
                            };
                            check.itemModifiers.Add(discountItems);
                            totalAmount += discountItems.NetPrice;
                        }
                    }

                    AddItemChoices(ref check, check.ItemId, item.ChoiceCats);
                    ticketItems.Add(check);
                    totalAmount += check.NetPrice;

                    totalTax    += check.TotalTax;
                }
            }

            decimal discountTotal = decimal.Zero;
            foreach (Discount discount in posTicket.Discounts)
            {
                decimal value = discount.Value;
                if (value > decimal.Zero)
                    value = -value;

                if (value == decimal.Zero && discount.Percent != decimal.Zero)
                {
                    // Ticket-level percent discounts are based on RealSubtotal. Example: Percent
                    // 0.10 on a subtotal of 50.00 gives a value of -5.00. Fixed values are always
                    // made negative first.
                    value = -(discount.Percent * posTicket.RealSubtotal);
                }
                MiveZo.Core.Models.OrderItem tmpItem = new MiveZo.Core.Models.OrderItem
                {
                    Type            = MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType,
                    ParentItemId    = null,
                    ItemId          = discount.TypeID,
                    Name            = discount.Name,
                    Description     = discount.Reason,
                    Quantity        = 1,
                    ItemPrice       = value,
                    ItemPercent     = discount.Percent,
                    TotalTax        = decimal.Zero
                };

                ticketItems.Add(tmpItem);
                totalAmount += tmpItem.NetPrice;

                discountTotal += -tmpItem.NetPrice;
            }

            returnTicket.order_items = ticketItems;

            decimal amountDue = totalAmount;
            decimal tipAmount = 0;

            dwVC.GetTenderTypes(Settings.ManagerId).SingleOrDefault(tt => tt.TenderTypeName.Equals(GlobalSettings.TenderTypeName, StringComparison.OrdinalIgnoreCase));

            MiveZo.Core.Models.PaymentItems paymentItems = new MiveZo.Core.Models.PaymentItems();
            PaymentCollection transactions = dwVC.getTransForTicket(Convert.ToInt32(ticketId), false);
            // Each POS transaction becomes a host payment, and its tendered and tip amounts are
            // added to local running totals. The reported due amounts below are reduced by the POS
            // PaymentTotal, not by these local sums.
            foreach (Payment transaction in transactions)
            {
                MiveZo.Core.Models.PaymentItem tmpPayment = new MiveZo.Core.Models.PaymentItem
                {
                    posKey          = Convert.ToInt32(transaction.ID),
                    Description     = transaction.Type,
                    TipAmount       = transaction.TipAmount,
                    PaymentAmount   = transaction.TenderedAmount,
                    TenderType      = transaction.Type,
                    RefNumber       = transaction.AuthNum,
                    CreateTime      = transaction.Time
                };

                amountDue    -= tmpPayment.PaymentAmount;
                tipAmount    += tmpPayment.TipAmount;

                paymentItems.Add(tmpPayment);
            }
            returnTicket.payment_items = paymentItems;

            if (returnTicket.payment_items != null && returnTicket.payment_items.Count > 0)
            {
                Log.Debug($"Detected applied payments on the check. Total payment amount - {posTicket.PaymentTotal}");
                Log.Debug($"Adjust POS reported due from {returnTicket.pos_reported_amount_due} to {returnTicket.pos_reported_amount_due - posTicket.PaymentTotal}, since Dalbelio doesn't report the total due");

                returnTicket.pos_reported_amount_due = returnTicket.pos_reported_amount_due - posTicket.PaymentTotal;
                returnTicket.total_amount_due = returnTicket.total_amount_due - posTicket.PaymentTotal;
            }

            returnTicket.tipAmount         = tipAmount;
            returnTicket.ticket_close_time = posTicket.CloseTime;
            returnTicket.voided            = returnTicket.void_id != 0;
            returnTicket.splitted          = false;
            // A ticket counts as closed when its close time is not earlier than its create time;
            // void status comes from a non-zero VoidID.
            returnTicket.closed            = Convert.ToDateTime(returnTicket.ticket_close_time) >= Convert.ToDateTime(identifier.createdTime);
            returnTicket.ticket            = identifier;


            return returnTicket;
        }

        public bool AddPaymentToTicket(string userId, IPosTicket ticket, MiveZo.Core.Models.PaymentItems paymentItems, bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// Posts one payment to the ticket and optionally closes it. The tender type is matched by
        /// name (case-insensitive) among those available to the user's job; -1 is sent when none
        /// matches, and SingleOrDefault throws if two match. A zero amount skips posting, but the
        /// ticket can still be closed.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, MiveZo.Core.Models.PaymentItem Payment, bool closeTicket)
        {
            int ticketId = Convert.ToInt32(((DalbelioTicketIdentifier)ticket).checkId);

            int jobId = dwVC.GetJobIDForUser(Convert.ToInt32(userId));
            TenderType tenderType = dwVC.GetTenderTypes(jobId).SingleOrDefault(tt => tt.TenderTypeName.Equals(Payment.TenderType, StringComparison.OrdinalIgnoreCase));

            if (Payment.PaymentAmount != decimal.Zero)
            {
                decimal amount = Payment.PaymentAmount;

                wsTicketChangeResult result = dwVC.addTransactionToTicket(Convert.ToInt32(userId), ticketId, new wsTransaction
                {
                    TenderTypeID  = tenderType != null ? Convert.ToInt32(tenderType.ID) : -1,
                    TenderType    = Payment.TenderType,
                    TipAmount     = (decimal.Equals(Payment.TipAmount, decimal.Zero) ? decimal.Zero : Payment.TipAmount).AsCurrency(),
                    PaymentAmount = Payment.PaymentAmount,
                    RefNumber     = Payment.RefNumber ?? string.Empty
                });

                if (result == null || !result.Result.Equals(TicketChangeResult.Success))
                {
                    Log.Warn($"Payment Transaction is not added to the ticket, result: {result?.Result}");
                    return false;
                }

                wsTicket posTicket = result.Ticket;

                // A negative balance after posting returns false before the tip write-back and
                // before closing. The payment stays on the ticket.
                if (posTicket.AmountDue < decimal.Zero)
                {
                    Log.Warn($"Ticket balance is negative: Ticket id: {posTicket.ID}, amount: {posTicket.AmountDue}");
                    return false;
                }

                // At or below the threshold version, a positive tip is also written through
                // UpdateTipForDalbelio34, using a fresh transaction list that now includes this
                // payment.
                if (GetDalbelioVersionByAPI(dwVC.GetVersion()) <= 0 && Payment.TipAmount > decimal.Zero)
                {
                    UpdateTipForDalbelio34(dwVC.GetDatabaseConnectionInfo(), dwVC.getTransForTicket(ticketId, false), posTicket, Payment.TipAmount);
                }

                if (decimal.Equals(posTicket.AmountDue, decimal.Zero))
                {
                    Log.Info("Ticket {0} is paid in full.", ticket);
                }
                else
                {
                    Log.Warn("Ticket {0} has not been completely paid. A balance of '{1}' is still owed.", ticket, posTicket.AmountDue);
                }
            }

            if (closeTicket)
            {
                Log.Info("Close ticket " + userId.ToString() + " / " + ticket.GetDisplayCheckID());
                dwVC.CloseTicket(Convert.ToInt32(userId), ticketId);
            }

            return true;
        }

        /// <summary>
        /// Checks that a host item exists on the POS. Menu and comment items must match the
        /// catalog, and a zero price is filled with the catalog price. Discounts go through
        /// GetDiscountID, which also fills in missing name, id, price and percent through ref.
        /// Other types return false.
        /// </summary>
        public bool VerifyItem(string userId, ref MiveZo.Core.Models.OrderItem item)
        {
            if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.MenuItemType
                  || item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.CommentItemType)
            {

                wsTrialMenuItem posItem = GetMenuItemID(item);
                if (posItem == null)
                {
                    return false;
                }

                if (item.ItemPrice.Equals(decimal.Zero))
                {
                    item.ItemPrice = posItem.Price;
                }

                return true;
            }
            else if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
            {
                return GetDiscountID(ref item, out bool applies_to_items, out bool applies_to_tickets);
            }

            return false;
        }

        public void InactivateApiAccess()
        {
        }

        /// <summary>
        /// ticket is dynamic, so the matching DalbelioTicketIdentifier constructor is chosen at
        /// run time.
        /// </summary>
        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new DalbelioTicketIdentifier(ticket);
        }

        /// <summary>
        /// Creates an empty POS ticket in two steps: a trial commit of a blank trial ticket for the
        /// user, then a commit of the pending id with a blank transaction. The new ticket is then
        /// read back to fill in table, seat and create time. Totals come from the trial response.
        /// If the read-back finds nothing, the result is INVALID. If an exception occurs, the
        /// partly filled details are returned without a status.
        /// </summary>
        public MiveZo.Core.Models.TicketDetails CreateEmptyTicket(string userId, string patronId, MiveZo.Core.Models.OrderItem item)
        {
            MiveZo.Core.Models.TicketDetails EmptyTicket = new MiveZo.Core.Models.TicketDetails();
            Ticket posTicket = null;

            try
            {
                TrialResponse trialTicket = dwVC.TrialCommit(Convert.ToInt32(userId), new wsTrialTicket());
                Int32 ticketId = dwVC.CommitPendingTicket(trialTicket.PendingID, new wsTransaction());

                DalbelioTicketIdentifier identifier = new DalbelioTicketIdentifier
                {
                    checkId = ticketId.ToString()
                };
                // The read-back uses a prefix match on the new id, like GetTicketDetails does.
                posTicket = dwVC.getTicketContents(ticketId, true).Tickets.Find(t => t.ID.StartsWith(ticketId.ToString()));

                if (posTicket == null)
                {
                    EmptyTicket.x_status = MiveZo.Core.Models.TICKET_STATUS.INVALID;
                    return EmptyTicket;
                }

                if (!string.IsNullOrWhiteSpace(posTicket.TableName))
                {
                    if (ItemExtensions.IsCombined(posTicket.TableName, ':'))
                    {
                        EmptyTicket.splitted = true;
                    }

                    identifier.tableName = posTicket.TableName.TableItem();
                    identifier.seatName  = posTicket.TableName.SeatItem();
                }

                identifier.createdTime = posTicket.CreateTime;
                
                EmptyTicket.total_amount = trialTicket.TicketTotal;
                EmptyTicket.total_tax = trialTicket.TaxTotal;
                EmptyTicket.patron_id = patronId;
                EmptyTicket.pos_reported_amount_due = trialTicket.TicketTotal;
                EmptyTicket.total_amount_due = trialTicket.TicketTotal;
                EmptyTicket.venue_id = GlobalSettings.VenueId;
                EmptyTicket.server_id = userId;
                EmptyTicket.ticket = identifier;

                Log.Debug($"New Ticket data: ticket - '{EmptyTicket.ticket}', tableName - '{identifier.tableName}'," +
                                 $" ticketId - '{ticketId}', CreateTime - '{identifier.createdTime}', UserID - '{userId}''");

                return EmptyTicket;
            }
            catch (Exception ex)
            {
                Log.Error($"Error while creating empty ticket! {ex}");
            }

            return EmptyTicket;
        }
    }
}
