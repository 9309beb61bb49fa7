/*
 * Drives a point-of-sale system through XML files: each request is written into an input folder
 * and its answer is polled for in an output folder, matched by a per-call number stamped into the
 * request. A menu export, made by running a tool in the POS process folder, is cached in static
 * session data and reloaded by IsRunning once it is over an hour old; CheckMenuItem reads only
 * that cache. GetTicketDetails parses the open-check answer into TicketDetails and decides whether
 * a check is valid, not ready, closed or gone, before the write paths send memos, items, rewards,
 * payments or new checks. InitSettings must run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using static MiveZo.Core.Utilities;
using NLog;

namespace Plugins
{
    /// <summary>
    /// Almost all state here is static: the settings, the cached menu export, the request counter
    /// and the running flag are shared by every instance. A second instance's InitSettings or
    /// Dispose therefore changes what the first one sees.
    /// </summary>
    public class PositouchController : IPosController, IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// HasPosFeature answers from this array alone, so adding or removing an entry is the only
        /// way to change which features callers are told this controller supports.
        /// </summary>
        private static PosControllerConstants.PosFeature[] SupportedFeatures = new[]
        {
            PosControllerConstants.PosFeature.CanAddMenuItem,
            PosControllerConstants.PosFeature.CanVerifyItem,
            PosControllerConstants.PosFeature.CanRemoveMenuItem,
            PosControllerConstants.PosFeature.CombineGiftAndEcPayment,
            PosControllerConstants.PosFeature.UsesTicketAssignment,
            PosControllerConstants.PosFeature.CanCreateOrder,
            PosControllerConstants.PosFeature.UsesRewardAsOpenPriceDiscountItem,
        };
        
        /// <summary>
        /// IsRunning sets this from the process check and returns it. InitSettings, Dispose and any
        /// failure to load the menu export set it back to false.
        /// </summary>
        private static bool apiActive;
        private static DateTime apiSystemTime;
        /// <summary>
        /// Per-call counter that names request and response files and fills their reference
        /// numbers. InitSettings seeds it with a random value from 0 to 999, and CallPositouchAPI
        /// increments it before each call.
        /// </summary>
        private static int apiIndex;
        /// <summary>
        /// Base step in milliseconds for CallPositouchAPI's polling. Both the extra wait after each
        /// pass and the growth of the next wait are multiples of it.
        /// </summary>
        private static int apiDelay = 100;
        /// <summary>
        /// Used twice: GetProcessPath finds the POS folder from it, where the export tool and its
        /// output file live, and CheckProcessRunning decides from it whether the POS counts as up.
        /// </summary>
        public string ProcessName = "SPCWIN";
        private readonly Random _random = new Random();

        /// <summary>
        /// SettingsChanged looks these keys up in the incoming JSON. A key spelled differently from
        /// the JSON name means changes under that name are never reported.
        /// </summary>
        private static string PRIMARY_NAME_ITEM_ID = "PrimaryNameItemId";
        private static string MEMO_NAME_ITEM_ID = "MemoNameItemId";
        private static string SERVER_NUMBER = "ServerNumber";
        private static string XML_OPEN_CHECKS_IN_PATH = "XmlOpenChecksInPath";
        private static string XML_OPEN_CHECKS_OUT_PATH = "XmlOpenChecksOutPath";
        private static string XML_ORDER_IN_PATH = "XmlOrderInPath";
        private static string XML_ORDER_OUT_PATH = "XmlOrderOutPath";
        private static string TERMINAL_NUMBER = "TerminalNumber";
        private static string EC_PAYMENT_TYPE_ID = "ECPaymentTypeId";
        private static string EC_REWARD_DISCOUNT_ID = "RewardDiscountId";
        /// <summary>
        /// Written into ReferenceNumber and ResponseFileName when a request is built. SetRefNum
        /// overwrites it with the call's number before the file is saved, so "0" never reaches the
        /// POS in those fields.
        /// </summary>
        private static string PLACE_HOLDER = "0";
        public string Name => PluginConstants.PluginName;

        /// <summary>
        /// Holds the parsed menu export under CONFIG_SESSION_KEY and its load time under
        /// CONFIG_LAST_UPDATE_TIME_KEY. IsRunning clears both together, and the next
        /// GetConfiguration call reloads them.
        /// </summary>
        private static Dictionary<string, object> sessionData = new Dictionary<string, object>();
            
        private const string CONFIG_SESSION_KEY = "configuration";
        private const string CONFIG_LAST_UPDATE_TIME_KEY = "lastUpdateTime";
        /// <summary>
        /// Age in minutes after which IsRunning drops the cached export. With 60, a cache loaded at
        /// minute 0 is dropped by the first IsRunning call after minute 60 and reloaded in that
        /// same call.
        /// </summary>
        private const int CONFIG_UPDATE_DELAY_MINUTES = 60;
        /// <summary>
        /// Passed to WithMaxLength when a response document is written to the debug log, which
        /// bounds the size of each logged response.
        /// </summary>
        private const int CONFIG_API_RESPONSE_LOG_MAX_LENGTH = 131072;
        /// <summary>
        /// ParseTicketDetails reads the header fields TaxInc1 through TaxInc4, one per value of
        /// this count.
        /// </summary>
        private const int MAX_TAX_COUNT = 4;
        /// <summary>
        /// ItemNumber of the menu entry whose Description equals GlobalSettings.ServiceChargeName,
        /// set by InitConfigProperties. It is static and only ever assigned, so if a reloaded
        /// export has no such entry, the previous value stays.
        /// </summary>
        private static string ECFeeMenuId;

        /// <summary>
        /// Loads settings with a null source so Settings is not null before InitSettings replaces
        /// it with the host's plugin settings.
        /// </summary>
        public PositouchController()
        {
            Settings = PluginSettings.LoadSettings(null);
        }

        #region IDisposable Support
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only clears the static running flag, which every instance shares; the cached export and
        /// counters are kept. A second call does nothing because of the disposed flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            apiActive = false;
            disposed = true;
        }

        ~PositouchController()
        {
            Dispose(false);
        }
        #endregion

        #region Properties
        private static MiveZoSettings GlobalSettings { get; set; }

        private static PluginSettings Settings { get; set; }
        #endregion

        #region Initialize 

        /// <summary>
        /// Loads the export on first use and stamps the load time, which IsRunning later compares
        /// against the hour limit. Exceptions from running the tool or parsing its file propagate;
        /// the cache key is only set when the load succeeds, so a failed load is retried on the
        /// next call.
        /// </summary>
        private XDocument GetConfiguration()
        {
            if (!sessionData.ContainsKey(CONFIG_SESSION_KEY))
            {
                sessionData[CONFIG_SESSION_KEY] = ExportAndReadPosData();
                sessionData[CONFIG_LAST_UPDATE_TIME_KEY] = Utilities.ToUnixEpoch(DateTime.UtcNow);
                InitConfigProperties();
            }
            return (XDocument) sessionData[CONFIG_SESSION_KEY];
        }

        /// <summary>
        /// Runs right after each reload and scans every MenuItem. When several descriptions match
        /// the service charge name, the last one wins. It needs GlobalSettings, so InitSettings
        /// must have run.
        /// </summary>
        private void InitConfigProperties()
        {
            var menuItems =
                ((XDocument)
                    sessionData[CONFIG_SESSION_KEY]).Element("IndataDbf")
                    .Elements("MenuItem")
                    .ToList();
            if (menuItems != null && menuItems.Count > 0)
            {
                foreach (var menuItem in menuItems)
                {
                    // Entries with no Description element are skipped. The match is exact and
                    // case-sensitive.
                    if (menuItem.Element("Description") != null && string.Equals(GlobalSettings.ServiceChargeName, menuItem.Element("Description").Value))
                    {
                        ECFeeMenuId = menuItem.XPathSelectElement("ItemNumber").Value;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the export tool in the POS process folder with its output set to ec-outfile.xml,
        /// waits for it, then loads that file from the same folder.
        /// </summary>
        private XDocument ExportAndReadPosData()
        {
            string processPath = Utilities.GetProcessPath(ProcessName);
            
            var debugInfoScript = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = Path.Combine(processPath, "indatxml.exe"),
                    Arguments = "-c -o ec-outfile.xml",
                    WorkingDirectory = processPath
                }
            };
            debugInfoScript.Start();
            // The output file is read right after this line; without the wait, the load could find
            // no file or an older one.
            debugInfoScript.WaitForExit();
            var xmldoc = XDocument.Load(Path.Combine(processPath,"ec-outfile.xml"), LoadOptions.None);

            return xmldoc;
        }
        #endregion
     
        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            return SupportedFeatures.Contains(Feature);
        }

        public string GetManagerId()
        {
            return "";
        }

        /// <summary>
        /// Drops the cached export once it is over an hour old, then refreshes the running flag and
        /// reloads the export if it was dropped. If loading throws, the result is false even when
        /// the process is up. If loading succeeds, the result is the process check alone.
        /// </summary>
        public bool IsRunning()
        {
            if (sessionData.ContainsKey(CONFIG_LAST_UPDATE_TIME_KEY))
            {
                TimeSpan lastUpdateTimeInLocal = (TimeSpan)sessionData[CONFIG_LAST_UPDATE_TIME_KEY];
                TimeSpan now = Utilities.ToUnixEpoch(DateTime.UtcNow);
                // Both sides are TimeSpans since the Unix epoch. A cache stamped 61 minutes ago
                // gives 61 > 60, so the whole session dictionary is cleared, load time included.
                if (now.Subtract(lastUpdateTimeInLocal).TotalMinutes > CONFIG_UPDATE_DELAY_MINUTES)
                {
                    sessionData.Clear();
                }
            }

            try
            {
                // The flag is set before the export is loaded, so a load failure in the next step
                // is what overrides a true process check.
                apiActive = Utilities.CheckProcessRunning(ProcessName);
                // init config 
                GetConfiguration();
            }
            catch (Exception e)
            {
                Log.Warn($"isRunning: An error occurred initializing plugin (POS Offline?): {e}");
                apiActive = false;
            }

            return apiActive;
        }

        /// <summary>
        /// Returns true when any known key is in the JSON with a string form different from the
        /// current setting; absent keys never count as changes. The input must be a JSON string,
        /// because it is cast to string before parsing; a parse error is thrown here, before the
        /// try. An error while comparing, such as a null current setting, is logged and yields
        /// false.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            if (json == null) {
                return false;
            }
            // The settings keys are the PluginSettings property names the cloud JSON carries.
            var settings = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>((string)json);
          
            // Values are compared as strings after Convert.ToString. A JSON number 12 against a
            // stored "12" is equal, so it is not a change, while "012" against "12" is a change.
            try
            {
                return
                    (
                    settings.ContainsKey(SERVER_NUMBER)
                    && !Settings.ServerNumber.Equals(Convert.ToString(settings[SERVER_NUMBER]))
                    )
                    ||
                    (
                    settings.ContainsKey(XML_OPEN_CHECKS_IN_PATH)
                    && !Settings.XmlOpenChecksInPath.ToString().Equals(Convert.ToString(settings[XML_OPEN_CHECKS_IN_PATH]))
                    )
                    ||
                    (
                    settings.ContainsKey(XML_ORDER_IN_PATH)
                    && !Settings.XmlOrderInPath.ToString().Equals(Convert.ToString(settings[XML_ORDER_IN_PATH]))
                    )
                    ||
                    (
                    settings.ContainsKey(XML_ORDER_OUT_PATH)
                    && !Settings.XmlOrderOutPath.ToString().Equals(Convert.ToString(settings[XML_ORDER_OUT_PATH]))
                    )
                    ||
                    (
                    settings.ContainsKey(XML_OPEN_CHECKS_OUT_PATH)
                    && !Settings.XmlOpenChecksOutPath.ToString().Equals(Convert.ToString(settings[XML_OPEN_CHECKS_OUT_PATH]))
                    )
                     ||
                    (
                    settings.ContainsKey(PRIMARY_NAME_ITEM_ID)
                    && !Settings.PrimaryNameItemId.ToString().Equals(Convert.ToString(settings[PRIMARY_NAME_ITEM_ID]))
                    )
                     ||
                    (
                    settings.ContainsKey(MEMO_NAME_ITEM_ID)
                    && !Settings.MemoNameItemId.ToString().Equals(Convert.ToString(settings[MEMO_NAME_ITEM_ID]))
                    )
                     ||
                    (
                    settings.ContainsKey(TERMINAL_NUMBER)
                    && !Settings.TerminalNumber.ToString().Equals(Convert.ToString(settings[TERMINAL_NUMBER]))
                    )
                    ||
                    (
                    settings.ContainsKey(EC_PAYMENT_TYPE_ID)
                    && !Settings.ECPaymentTypeId.ToString().Equals(Convert.ToString(settings[EC_PAYMENT_TYPE_ID]))
                    )
                    ||
                    (
                    settings.ContainsKey(EC_REWARD_DISCOUNT_ID)
                    && !Settings.RewardDiscountId.ToString().Equals(Convert.ToString(settings[EC_REWARD_DISCOUNT_ID]))
                      );
            }
            catch (Exception ex)
            {
                Log.Warn($"Exception: {ex}");
            }

            return false;
        }

        /// <summary>
        /// Stores the host's global settings and this plugin's section of them, clears the running
        /// flag, and reseeds the request counter. Until this runs, GlobalSettings is null, and
        /// every path that reads the venue id or tender names fails.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            apiActive = false;

            GlobalSettings = globalSettings;
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);

            Log.Debug("Plugin Settings Loaded: ");
            Log.Debug(JsonConvert.SerializeObject(Settings));
            
            // The counter restarts here at a random value below 1000 on each InitSettings call.
            apiIndex = _random.Next(1000);
            
            return true;
        }

        /// <summary>
        /// Builds one user per distinct server name among the open checks' details. The first check
        /// seen for a name decides its id. A null list or null details give an empty result.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            Users loggedInUsers = new Users();
            if (tickets != null && tickets.openTicketDetails != null)
            {
                foreach (TicketDetails ticketDetails in tickets.openTicketDetails)
                {
                    //populate the Users List with all users that are logged in (and has open Ticket!)
                    bool updateLoggedInUsers = true;
                    foreach (User u in loggedInUsers)
                    {
                        if (ticketDetails.server_name.Equals(u.UserName)) {
                            updateLoggedInUsers = false;
                            break;
                        }

                    }
                    // Checks whose server id is blank or "0" add no user, even when their name is
                    // new. For example, servers ("5","Ann"), ("5","Ann"), ("0","Bob") give just
                    // Ann.
                    if (updateLoggedInUsers && !string.IsNullOrWhiteSpace(ticketDetails.server_id) && !"0".Equals(ticketDetails.server_id))
                    {
                        User user = new User
                        {
                            UserId = ticketDetails.server_id.ToString(),
                            UserName = ticketDetails.server_name
                        };
                        loggedInUsers.Add(user);
                    }
                }
            }
            return loggedInUsers;
        }


        public string CreateCustomerMapping(string userId, PatronTicket customer)
        {
            return null;
        }

        public string GetCustomerMapping(string userId, string patronId)
        {
            return null;
        }

        /// <summary>
        /// Reads the check first and writes the name only when the read says VALID. NOT_READY,
        /// CLOSED and INVALID all return false without sending anything. Exceptions, including a
        /// null patron, are logged and return false.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            try
            {
                if (GetTicketDetails(userId, ticket, patron.patronId).x_status == TICKET_STATUS.VALID)
                {
                    // The memo is first name, a space, then last name. A null part is joined as
                    // empty, so a patron with only a first name gets a trailing space.
                    var confirmation = CallPositouchAPI(BuildSetMemoRequest(patron.firstName + " " + patron.lastName, ticket), Settings.XmlOrderInPath, "order", Settings.XmlOrderOutPath);
                    return ValidateXmlOrderOutput(confirmation);
                }
            }
            catch (Exception e)
            {
                Log.Warn(e, "AssignPatronToTicket: An error occurred trying to assign patron to ticket: {0}");
            }
            return false;
        }

        /// <summary>
        /// True only when the response exists and its Transaction ResponseCode is exactly "0". A
        /// null response from a timed-out call, a missing code, or any other code gives false.
        /// </summary>
        private bool ValidateXmlOrderOutput(XDocument confirmation)
        {
            return confirmation != null
                && confirmation.XPathSelectElement($"/OrderConfirmation/Transaction/ResponseCode") != null
                && string.Equals("0", confirmation.XPathSelectElement($"/OrderConfirmation/Transaction/ResponseCode").Value);
        }
        
        private XDocument BuildSetMemoRequest(string memo, IPosTicket ticket)
        {
            return BuildSetMemoRequest(memo, ticket, false);
        }

        /// <summary>
        /// Updates the check with two item lines: one with the primary name item number and no
        /// memo, then one with the memo item number carrying the text. When validate is true,
        /// ErrorLevel is 1 instead of 2. The ticket must be this controller's identifier type, or
        /// the cast throws.
        /// </summary>
        private XDocument BuildSetMemoRequest(string memo, IPosTicket ticket, bool validate)
        {
            var positouchTicket = (PositouchTicketIdentifier)ticket;

            XDocument xdoc = new XDocument();
            XElement orders = new XElement("Orders");
            XElement updateOrder = new XElement("UpdateOrder");
            // The one-argument overload used by the other methods always passes false, so they
            // send ErrorLevel 2.
            var errorLevel = 2;
            if (validate)
            {
                errorLevel = 1;
            }
            updateOrder.Add(new XElement("ReferenceNumber", PLACE_HOLDER),
                new XElement("Function", 3),
                new XElement("ErrorLevel", errorLevel),
                new XElement("CheckNumber", positouchTicket.checkId));
            XElement check = new XElement("Check");
            XElement checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", positouchTicket.tableNumber),
                            new XElement("ServerNumber", Settings.ServerNumber));
            check.Add(checkHeader);


            // ParseTicketDetails hides lines with either of these two item numbers and reads a
            // matching option's memo as the customer name. This is how a written name is
            // recognised on a later read.
            XElement itemDetailWithEmptyItemId = new XElement("ItemDetail", new XElement("ItemNumber", Settings.PrimaryNameItemId));
            XElement memodetail = new XElement("ItemDetail",
                                                    new XElement("ItemNumber", Settings.MemoNameItemId),
                                                    new XElement("Memo", memo));
            check.Add(itemDetailWithEmptyItemId);
            check.Add(memodetail);
            updateOrder.Add(check);
            orders.Add(updateOrder);
            xdoc.Add(orders);

            return xdoc;
        }

        /// <summary>
        /// Clears the name by deleting the line at the primary name item's serial number, then, if
        /// one was captured, writes the check's earlier table name back as a memo. A check that is
        /// not found, or that has no name line, counts as success so the caller does not keep
        /// retrying. A check the read gives NOT_READY (open at a terminal, or no longer among the
        /// open checks and without a close file) returns false, so the caller tries again later.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId,Dictionary<string, object> arguments)
        {
            try
            {
                TicketDetails ticketDetails = this.GetTicketDetails(userId, ticket, patronId);
                // True when nothing could be done because the check is gone or complete: INVALID
                // returns below, CLOSED falls through to return true at the end, and a VALID check
                // with no name line does the same. Only NOT_READY starts this as false, so it is
                // retried.
                bool clearMemoRequestIsSent = ticketDetails.x_status != TICKET_STATUS.NOT_READY;
                if (ticketDetails.x_status == TICKET_STATUS.VALID)
                {
                    // Only top-level lines are searched, and the first whose ItemNumber equals the
                    // primary name item is cleared. Its index is the SerialNumber that
                    // ParseTicketDetails read for that line.
                    foreach (var oi in ticketDetails.order_items)
                    {
                        if (string.Equals(oi.ItemId, Settings.PrimaryNameItemId))
                        {
                            var ticketIdentifier = ticket as PositouchTicketIdentifier;
                            clearMemoRequestIsSent = false;
                            // Clears by serial number, not by item number, so the request names
                            // the exact line that the last read found.
                            var confirmation = CallPositouchAPI(BuildClearMemoRequest(ticketIdentifier.checkId, ticketIdentifier.tableNumber, oi.index), Settings.XmlOrderInPath, "order", Settings.XmlOrderOutPath);
                            // The restored name comes from the caller's identifier, not from the
                            // freshly read one. The result of this second write is not checked;
                            // only the clear decides the return value.
                            if (!string.IsNullOrWhiteSpace(ticketIdentifier.originalTableName))
                            {
                                CallPositouchAPI(BuildSetMemoRequest(ticketIdentifier.originalTableName, ticket), Settings.XmlOrderInPath, "order", Settings.XmlOrderOutPath);
                            }
                            return ValidateXmlOrderOutput(confirmation);
                        }
                    }
                } else if (ticketDetails.x_status == TICKET_STATUS.INVALID)
                {

                    Log.Warn("Check doesn't exist in POS anymore");
                    return true;
                }

                if (clearMemoRequestIsSent)
                {
                    Log.Warn("Couldn't find memo entry in the check to clear the patron. Consider that the check is cleared");
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Warn(e, "RemovePatronFromTicket: An error occurred trying to remove patron assignment: {0}");
            }
            return false;
        }

        /// <summary>
        /// Builds an update that removes one line of the check by its serial number, sent with the
        /// same header as the other order updates.
        /// </summary>
        private XDocument BuildClearMemoRequest(string ticketId, int tableNumber, int index)
        {
            var xdoc = new XDocument();
            var orders = new XElement("Orders");
            var updateOrder = new XElement("UpdateOrder");
            updateOrder.Add(new XElement("ReferenceNumber", PLACE_HOLDER),
                            new XElement("Function", 3),
                            new XElement("ErrorLevel", 2),
                            new XElement("CheckNumber", ticketId));
            var check = new XElement("Check");
            var checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", tableNumber),
                            new XElement("ServerNumber", Settings.ServerNumber));
            check.Add(checkHeader);
            var deletion = new XElement("DeleteDiscount", new XElement("DeletionSerialNumber", index));
            check.Add(deletion);
            updateOrder.Add(check);
            orders.Add(updateOrder);
            xdoc.Add(orders);

            return xdoc;

        }
        
        /// <summary>
        /// Returns false when the read is null or not VALID. Menu and service-charge lines resolve
        /// their item number and price through CheckMenuItem before sending; discount lines become
        /// an open-dollar reward on the check. Any other item type returns false. A ticket not yet
        /// in the cache, or no loaded export, makes CheckMenuItem throw, and that exception leaves
        /// this method.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            TicketDetails ticketDetails = GetTicketDetails(userId, ticket);

            if (ticketDetails == null)
            {
                Log.Warn("Ticket Details is null");
                return false;
            }

            if (ticketDetails.x_status != TICKET_STATUS.VALID)
            {
                Log.Warn($"Ticket Details status is {ticketDetails.x_status}");
                return false;
            }

            if (item.Type.Equals(OrderItem.TicketItemType.MenuItemType) || item.Type.Equals(OrderItem.TicketItemType.ServiceChargeItemType))
            {
                // A quantity below 1, including 0 and negatives, is refused before anything is
                // sent.
                if (item.Quantity < 1)
                {
                    return false;
                }
                decimal menuItemPrice = 0.0M;
                string itemId = null;

                // A given item id is preferred; CheckMenuItem then looks up by number. With no id,
                // it looks up by the item's Name against the menu Description.
                if (!string.IsNullOrWhiteSpace(item.ItemId)) {
                    itemId = item.ItemId;
                }
                // On success, the id from the export replaces the item's id, so a name-only item
                // is sent with its real item number. The price CheckMenuItem returns is not used
                // here.
                if (CheckMenuItem(item.Name, ref itemId, ref menuItemPrice))
                {
                    item.ItemId = itemId;
                    var confirmation = CallPositouchAPI(BuildAddItemToOrderRequest(ticketDetails, item), Settings.XmlOrderInPath, "order", Settings.XmlOrderOutPath);
                    return ValidateXmlOrderOutput(confirmation);
                } 
                else
                {
                    Log.Warn($"Didn't find the item to add: {item}");
                }
            }
            else if (item.Type.Equals(OrderItem.TicketItemType.DiscountItemType))
            {
                // A reward can need several tries before the POS reports a nonzero check discount.
                // Each pass waits one second in the finally block, so ten unsuccessful passes take
                // at least ten seconds plus each call's own polling.
                const int maxRetryCount = 10;
                var i = 0;
                const int delay = 1000;

                // The loop runs passes 1 through 10. An exception from the call is not caught
                // here; it ends the loop after the finally block runs.
                while (i++ < maxRetryCount)
                {
                    try
                    {
                        var confirmation = CallPositouchAPI(BuildAddRewardOpenDollarItemToOrderRequest(ticketDetails, item), Settings.XmlOrderInPath, "order", Settings.XmlOrderOutPath);
                        // Success needs ResponseCode "0" and a CheckDiscount that exists and is
                        // not the string "0.00". A discount written as "0" or "0.000" would still
                        // count as applied.
                        if (ValidateXmlOrderOutput(confirmation)
                            && confirmation.XPathSelectElement("/OrderConfirmation/Transaction/CheckDiscount") != null
                            && !string.Equals("0.00", confirmation.XPathSelectElement("/OrderConfirmation/Transaction/CheckDiscount").Value))
                        {
                            return true;
                        }
                    } finally
                    {
                        Log.Warn($"Reward is not applied: Ticket {ticket} ");
                        Thread.Sleep(delay);
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Puts the reward discount number and amount into the check header rather than adding an
        /// item line. The amount uses the item price with two decimals and a point; 5 becomes
        /// "5.00".
        /// </summary>
        private XDocument BuildAddRewardOpenDollarItemToOrderRequest(TicketDetails ticketDetails, OrderItem item)
        {
            var ticket = (PositouchTicketIdentifier) ticketDetails.ticket;
            var xdoc = new XDocument();
            var orders = new XElement("Orders");
            var updateOrder = new XElement("UpdateOrder");
            updateOrder.Add(new XElement("ReferenceNumber", PLACE_HOLDER),
                            new XElement("Function", 3),
                            new XElement("ErrorLevel", 2),
                            new XElement("CheckNumber", ticket.checkId));
            var check = new XElement("Check");
            var checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", ticket.tableNumber),
                            new XElement("ServerNumber", Settings.ServerNumber),
                            new XElement("DiscountNumber", Settings.RewardDiscountId),
                            new XElement("OpenDollarDiscount", item.ItemPrice.ToString("F2", CultureInfo.InvariantCulture)));
            check.Add(checkHeader);

            updateOrder.Add(check);
            orders.Add(updateOrder);
            xdoc.Add(orders);

            return xdoc;
        }

        /// <summary>
        /// Builds one ItemDetail for the item, followed by one ItemDetail per modifier. The
        /// modifiers come right after their parent in the check, which is the only thing that ties
        /// them to it in the request.
        /// </summary>
        private XDocument BuildAddItemToOrderRequest(TicketDetails ticketDetails, OrderItem item)
        {
            var ticket = (PositouchTicketIdentifier) ticketDetails.ticket;
            var xdoc = new XDocument();
            var orders = new XElement("Orders");
            var updateOrder = new XElement("UpdateOrder");
            updateOrder.Add(new XElement("ReferenceNumber", PLACE_HOLDER),
                            new XElement("Function", 3),
                            new XElement("ErrorLevel", 2),
                            new XElement("CheckNumber", ticket.checkId));
            var check = new XElement("Check");
            var checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", ticket.tableNumber),
                            new XElement("ServerNumber", Settings.ServerNumber));
            check.Add(checkHeader);

            var itemDetail = new XElement("ItemDetail");
            // An ExtraId takes priority over the item number. ParseTicketDetails builds ExtraId as
            // "screen,cell", for example "3,12", so an item read from a check can be sent back by
            // its screen cell.
            if (!string.IsNullOrWhiteSpace(item.ExtraId))
            {
                itemDetail.Add(new XElement("ScreenCell", item.ExtraId));
            } else
            {
                itemDetail.Add(new XElement("ItemNumber", item.ItemId));
            }

            // Only the gifting item is sent with a price; every other item is sent without one.
            if (item.ItemId == GiftingSettings.GiftingItemId)
            {
                // Sent with a point and no group separators, so 1234.5 becomes "1234.50" in any culture.
                itemDetail.Add(new XElement("Price", item.ItemPrice.ToString("F2", CultureInfo.InvariantCulture)));
            }

            itemDetail.Add(new XElement("Quantity", item.Quantity));

            if (!string.IsNullOrWhiteSpace(item.AltName))
            {
                itemDetail.Add(new XElement("Memo", item.AltName));
            }
            check.Add(itemDetail);

            // Each modifier is its own line with an optional memo, then a screen cell or an item
            // number. Modifiers get no quantity or price element.
            if (item.itemModifiers != null && item.itemModifiers.Count > 0)
            {
                foreach (var modifier in item.itemModifiers)
                {
                    var optionDetail = new XElement("ItemDetail");
                    
                    if (!string.IsNullOrWhiteSpace(modifier.AltName))
                    {
                        optionDetail.Add(new XElement("Memo", modifier.AltName));
                    } 
                    // As with the parent, ExtraId wins, and ItemNumber is written only when
                    // ExtraId is blank. A modifier with neither is sent with an empty ItemNumber.
                    if (!string.IsNullOrWhiteSpace(modifier.ExtraId))
                    {
                        optionDetail.Add(new XElement("ScreenCell", modifier.ExtraId));
                    }
                    else
                    {
                        optionDetail.Add(new XElement("ItemNumber", modifier.ItemId));
                    }

                    check.Add(optionDetail);
                }
            }
            updateOrder.Add(check);
            orders.Add(updateOrder);
            xdoc.Add(orders);

            return xdoc;
        }

        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return false;
        }

        /// <summary>
        /// Reads every open check. Any failure is logged and gives an empty OpenTickets, so callers
        /// cannot tell an error from having no open checks.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            var openTickets = new OpenTickets();
            try
            {
                // The "OC" prefix makes CallPositouchAPI expect the answer under a known name, OC
                // followed by the call number and ".XML", instead of scanning the folder.
                var openChecks = CallPositouchAPI(BuildOpenChecksRequest(), Settings.XmlOpenChecksInPath, "", Settings.XmlOpenChecksOutPath, "OC");
                openTickets = ParseOpenChecksResponse(openChecks);
            }
            catch (Exception e)
            {
                Log.Warn(e, "GetOpenTickets: An error occurred trying to get ticket list: {0}");
            }

            return openTickets;
        }

        private OpenTickets ParseOpenChecksResponse(XDocument response)
        {
            return ParseOpenChecksResponse(response, null, null);
        }

        /// <summary>
        /// With no ticket id, every check goes into both the summary and the details lists. With an
        /// id, only checks whose CheckNumber equals it are added, and only to details. An exception
        /// mid-list stops the loop and returns the checks parsed so far, so a later check can be
        /// lost because of an earlier bad one.
        /// </summary>
        private OpenTickets ParseOpenChecksResponse(XDocument response, string ticketId, string patronId)
        {
            var openTickets = new OpenTickets();
            try
            {
                if (response == null || response.XPathSelectElement("./OpenChecks") == null)
                {
                    Log.Warn("OpenChecks is null.");
                    return openTickets;
                }

                // A blank id, whether null, empty or whitespace, means read all checks, not "match
                // a blank check number".
                var isGetAll = string.IsNullOrWhiteSpace(ticketId);

                foreach (var openCheckDetails in response.XPathSelectElements("./OpenChecks/Check"))
                {
                    var checkHeader = openCheckDetails.Element("CheckHeader");
                    if (checkHeader == null)
                    {
                        Log.Warn("No CheckHeader for the check");
                        continue; // since we need the ticket object to parse the check detail
                    }
                    var openTicket = this.ParseCheckHeader(checkHeader);
                    if (isGetAll)
                    {
                        openTickets.ticketSummaryList.Add(openTicket);
                        openTickets.openTicketDetails.Add(this.ParseTicketDetails(openTicket, openCheckDetails, patronId));
                    } else if (string.Equals(ticketId, checkHeader.XPathSelectElement("CheckNumber").Value))
                    {
                        // The comparison is exact on the string, so "0042" does not match "42".
                        openTickets.openTicketDetails.Add(this.ParseTicketDetails(openTicket, openCheckDetails, patronId));
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn(e, "GetOpenTickets: An error occurred trying to get ticket list: {0}");
            }

            return openTickets;
        }

        /// <summary>
        /// Fills totals from the header, then adds order items in this order: an optional discount
        /// line, an optional service charge line, one line per kept ItemDetail with its modifiers,
        /// and one payment per card authorisation. The header elements CheckNumber, TableNumber and
        /// the open date and time are required; a missing one throws to the caller's catch.
        /// </summary>
        private TicketDetails ParseTicketDetails(OpenTicket openTicket, XElement check, string patronId)
        {
            
            var positouchTicket = (PositouchTicketIdentifier)openTicket.PosTicket;
            var ticket = new TicketDetails
            {
                ticket = positouchTicket,
                patron_id = patronId,
                pos_customer_id = "",
                void_id = 0,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                tipAmount = 0.0M,
                total_tax = GetElementValueOrZero(check.XPathSelectElement("CheckHeader/TaxTotal")),
                total_amount = GetElementValueOrZero(check.XPathSelectElement("CheckHeader/CheckTotal")),
                total_amount_due = GetElementValueOrZero(check.XPathSelectElement("CheckHeader/CheckTotal")),
                pos_reported_amount_due = GetElementValueOrZero(check.XPathSelectElement("CheckHeader/CheckTotal")),
                ticket_close_time = DateTime.Now,
                customer_name = "",
                first_name = "",
                last_name = "",
                birthday = DateTime.MinValue,
                phonenumber = "",
                score = 0M,
                photo_url = "",
                server_id = openTicket.UserId,
                server_name = openTicket.UserName,
                x_status = TICKET_STATUS.VALID
            };

            // A check open at a terminal is returned with header totals only and NOT_READY. Write
            // paths and RemovePatronFromTicket treat it as retry-later.
            var openAtTerminal = GetElementValueOrEmpty(check.XPathSelectElement("CheckHeader/OpenAtTerminal"));
            if (string.Equals("1", openAtTerminal)) {
                Log.Debug($"The check is currently opened in terminal. Skip further ticket details parsing!");
                ticket.x_status = TICKET_STATUS.NOT_READY;
                return ticket;
            }

            // The absolute value is taken so the discount line always has a negative price. Both
            // -2.50 and 2.50 in the header give an ItemPrice of -2.50.
            decimal discountAmount = Math.Abs(GetElementValueOrZero(check.XPathSelectElement("CheckHeader/DiscountAmount")));

            if (discountAmount > 0)
            {
                var discountItem = new OrderItem()
                {
                    ItemId = GetElementValueOrEmpty(check.XPathSelectElement("CheckHeader/DiscountCode")),
                    Type = OrderItem.TicketItemType.DiscountItemType,
                    Name = GetElementValueOrEmpty(check.XPathSelectElement("CheckHeader/DiscountName")),
                    ItemPrice = -discountAmount,
                    Quantity = 1,
                };
                ticket.order_items.Add(discountItem);
            }

            //Handling tax inc fields
            decimal taxIncTotal = 0;
            // Sums TaxInc1 to TaxInc4, with missing fields read as 0. With TaxTotal 2.00 and
            // TaxInc1 0.50, total_tax becomes 1.50. The subtraction is skipped when the sum is 0
            // or negative.
            for (var i = 1; i <= MAX_TAX_COUNT; i++)
            {
                var taxInc = GetElementValueOrZero(check.XPathSelectElement(string.Format("CheckHeader/TaxInc{0}", i)));
                taxIncTotal = taxIncTotal + taxInc;
            }
            if (taxIncTotal > 0)
            {
                ticket.total_tax -= taxIncTotal;
            }

            // When tax has gone negative, the service charge absorbs it. Tax -0.30 with charge
            // 2.00 gives tax 1.70 and a charge line of 1.70. Tax -3.00 with charge 2.00 gives tax
            // -1.00 and a charge of -1.00, so no charge line is added.
            decimal serviceChargeAmount = Math.Abs(GetElementValueOrZero(check.XPathSelectElement("CheckHeader/ServiceChargeAmount")));
            if (serviceChargeAmount > 0)
            {
                if (ticket.total_tax < 0)
                {
                    Log.Debug($"Check total tax is negative, cosider service charge amount! Total tax: {ticket.total_tax}, service charge amount: {serviceChargeAmount}");
                    var temp = ticket.total_tax;
                    ticket.total_tax = ticket.total_tax + serviceChargeAmount;
                    serviceChargeAmount = serviceChargeAmount + temp;
                    Log.Debug($"Tax after adjustment: {ticket.total_tax}, service charge after adjustment: {serviceChargeAmount}");
                }

                if (serviceChargeAmount > 0)
                {
                    var serviceChargeItem = new OrderItem
                    {
                        Type = OrderItem.TicketItemType.ServiceChargeItemType,
                        Name = "Service Charge",
                        Visible = true,
                        ItemPrice = serviceChargeAmount,
                        Quantity = 1,
                        TotalTax = 0
                    };
                    ticket.order_items.Add(serviceChargeItem);
                }
            }
            // Each top-level ItemDetail becomes a menu line. Its visibility, ExtraId and ItemId
            // are set before the deleted check, but the line is only kept when Deleted is not "Y".
            foreach (var itemDetail in check.XPathSelectElements("ItemDetail"))
            {
                var orderItem = new OrderItem
                {
                    Type = OrderItem.TicketItemType.MenuItemType,
                    Description = "",
                };

                orderItem.ItemId = GetElementValueOrEmpty(itemDetail.XPathSelectElement("ItemNumber"));

                var itemScreenNumber = GetElementValueOrEmpty(itemDetail.XPathSelectElement("ScreenNumber"));
                var itemCellNumber = GetElementValueOrEmpty(itemDetail.XPathSelectElement("CellNumber"));
                if (!string.IsNullOrWhiteSpace(itemScreenNumber) && !string.IsNullOrWhiteSpace(itemCellNumber))
                {
                    orderItem.ExtraId = itemScreenNumber + "," + itemCellNumber;
                }

                // Lines with no item number, or number "0", are hidden, and so are the two
                // name-carrying items. Hidden lines stay in order_items so RemovePatronFromTicket
                // can still find the primary name line by its serial number.
                if (string.IsNullOrWhiteSpace(orderItem.ItemId) || string.Equals("0", orderItem.ItemId))
                {
                    orderItem.Visible = false;
                }
                else if (string.Equals(orderItem.ItemId, Settings.PrimaryNameItemId) || string.Equals(orderItem.ItemId, Settings.MemoNameItemId))
                {
                    orderItem.Visible = false;
                } 
                
                //NOTE: don't need voided/deleted items
                var isDeleted = GetElementValueOrEmpty(itemDetail.XPathSelectElement("Deleted"));
                if (!string.Equals("Y", isDeleted)) {
                    
                    orderItem.index = (int) GetElementValueOrZero(itemDetail.XPathSelectElement("SerialNumber"));
                    orderItem.ItemPrice = GetElementValueOrZero(itemDetail.XPathSelectElement("FullPrice"));
                    orderItem.Name = GetElementValueOrEmpty(itemDetail.XPathSelectElement("ItemName"));
                    orderItem.AltName = GetElementValueOrEmpty(itemDetail.XPathSelectElement("Memo"));

                    var itemQuantity = GetElementValueOrZero(itemDetail.XPathSelectElement("Quantity"));
                    // A missing or zero quantity counts as 1, so the division below never divides
                    // by zero.
                    orderItem.Quantity = itemQuantity > 0 ? itemQuantity : 1;
                    
                    // FullPrice is the line total, so the unit price is the total divided by
                    // quantity through AsCurrency. For example, FullPrice 9.00 with Quantity 3
                    // gives ItemPrice 3.00.
                    orderItem.ItemPrice = (orderItem.ItemPrice / orderItem.Quantity).AsCurrency();
                    List<string> tableNames = new List<string>();
                    foreach (var option in itemDetail.XPathSelectElements("Option"))
                    {
                        var modiferItemId = GetElementValueOrEmpty(option.XPathSelectElement("ItemNumber"));
                        // A name-carrying option sets customer_name and is not kept as a modifier.
                        // With several such options, the last one's memo is the one left in
                        // customer_name.
                        if (string.Equals(modiferItemId, Settings.PrimaryNameItemId) || string.Equals(modiferItemId, Settings.MemoNameItemId))
                        {
                            ticket.customer_name = GetElementValueOrEmpty(option.XPathSelectElement("Memo"));

                            Log.Debug("Ticket is assigned to " + ticket.customer_name);

                            // Names are collected only when no patron id was passed, that is, when
                            // the read is not on behalf of a known patron.
                            if (!string.IsNullOrWhiteSpace(ticket.customer_name) && string.IsNullOrWhiteSpace(patronId)) {
                                tableNames.Add(ticket.customer_name.Trim());
                            }
                            
                            continue;
                        }
                        var modifierItem = new OrderItem
                        {
                            Type = OrderItem.TicketItemType.ItemModifier,
                            ItemId = modiferItemId,
                            Name = GetElementValueOrEmpty(option.XPathSelectElement("ItemName")),
                            ParentItemId = orderItem.ItemId,
                            ParentIndex = orderItem.index,
                            ItemPrice = 0,
                            NetPrice = 0,
                            Quantity = 1,
                            TotalTax = 0,
                            AltName = GetElementValueOrEmpty(option.XPathSelectElement("Memo")),
                        };
                        if (string.IsNullOrWhiteSpace(modifierItem.ItemId) || string.Equals("0", modifierItem.ItemId))
                        {
                            modifierItem.Visible = false;
                        }

                        var modifierScreenNumber = GetElementValueOrEmpty(option.XPathSelectElement("ScreenNumber"));
                        var modifierCellNumber = GetElementValueOrEmpty(option.XPathSelectElement("CellNumber"));
                        if (!string.IsNullOrWhiteSpace(modifierScreenNumber) && !string.IsNullOrWhiteSpace(modifierCellNumber))
                        {
                            modifierItem.ExtraId = modifierScreenNumber + "," + modifierCellNumber;
                        }
                        orderItem.itemModifiers.Add(modifierItem);
                    }

                    // The identifier keeps the first value it gets: the last name found on the
                    // earliest kept line that had one. Later lines never overwrite it within the
                    // same parse.
                    if (string.IsNullOrWhiteSpace(positouchTicket.originalTableName) && tableNames.Count > 0)
                    {
                        positouchTicket.originalTableName = tableNames[tableNames.Count - 1];
                    }
                    
                    ticket.order_items.Add(orderItem);
                }
            }
            // Each card authorisation becomes a payment with no tip. A blank card name is recorded
            // as the tender "Cash".
            foreach (var creditCardAuth in check.XPathSelectElements("CreditCardAuth"))
            {
                var paymentItem = new PaymentItem
                {
                    Description = GetElementValueOrEmpty(creditCardAuth.XPathSelectElement("CreditCardNumber")),
                    TipAmount = 0.0M,
                    PaymentAmount = GetElementValueOrZero(creditCardAuth.XPathSelectElement("Amount")),
                    TenderType = GetElementValueOrEmpty(creditCardAuth.XPathSelectElement("CreditCardName")),
                    RefNumber = GetElementValueOrEmpty(creditCardAuth.XPathSelectElement("ReferenceNumber")),
                };
                if (string.IsNullOrWhiteSpace(paymentItem.TenderType))
                {
                    paymentItem.TenderType = "Cash";
                }
                ticket.payment_items.Add(paymentItem);
            }
            return ticket;
        }

        private decimal GetElementValueOrZero(XElement xElement)
        {
            if (xElement == null)
            {
                return 0M;
            }
            // Reads the POS's invariant form in any culture. A value that is not numeric throws, and
            // the caller's catch then drops the rest of the parse.
            return Convert.ToDecimal(xElement.Value, CultureInfo.InvariantCulture);
        }

        private string GetElementValueOrEmpty(XElement xElement)
        {
            if (xElement == null)
            {
                return "";
            }
            return xElement.Value;
        }

        /// <summary>
        /// Builds the identifier from the header. The table name falls back to the table number
        /// when Name is absent. The open date and time are parsed exactly as "MM/dd/yyyy HH:mm:ss"
        /// and marked as local time. CheckNumber, TableNumber, the date and time, ServerName and
        /// ServerNumber must all be present; a missing one throws a NullReferenceException, and a
        /// non-numeric table number throws a FormatException.
        /// </summary>
        private OpenTicket ParseCheckHeader(XElement checkHeader)
        {
            var ticket = new PositouchTicketIdentifier
            {
                checkId = checkHeader.XPathSelectElement("CheckNumber").Value,
                tableName = checkHeader.XPathSelectElement("Name") == null ? checkHeader.XPathSelectElement("TableNumber").Value : checkHeader.XPathSelectElement("Name").Value,
                tableNumber = Convert.ToInt32(checkHeader.XPathSelectElement("TableNumber").Value),
                createdTime = DateTime.SpecifyKind(DateTime.ParseExact(checkHeader.XPathSelectElement("CheckOpenDate").Value
                    + " " + checkHeader.XPathSelectElement("CheckOpenTime").Value, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture), DateTimeKind.Local),
            };

            // Only checks with a parent number get parentCheckNumber; otherwise it keeps its
            // default.
            if (checkHeader.XPathSelectElement("ParentCheckNumber") != null)
            {
                ticket.parentCheckNumber = checkHeader.XPathSelectElement("ParentCheckNumber").Value;
            }

            return new OpenTicket
            {
                PosTicket = ticket,
                UserName = checkHeader.XPathSelectElement("ServerName").Value,
                UserId = checkHeader.XPathSelectElement("ServerNumber").Value,
            };
        }

        private string GetRequestFileName(int refFileIndex)
        {
            return GetRequestFileName("", refFileIndex);
        }

        /// <summary>
        /// Joins prefix, number and ".XM_": ("order", 57) gives "order57.XM_", and ("", 57) gives
        /// "57.XM_".
        /// </summary>
        private string GetRequestFileName(string prefix, int refFileIndex)
        {
            return prefix + refFileIndex + ".XM_";
        }

        /// <summary>
        /// Writes one request and waits for its answer. Requests with a response prefix (open
        /// checks) expect a file named prefix+number+".XML"; the others scan the output folder for
        /// an order confirmation carrying the same reference number. Returns the parsed answer,
        /// null on timeout, or throws after repeated read errors.
        /// </summary>
        private XDocument CallPositouchAPI(XDocument doc, string reqPath, string reqFilePrefix, string respPath, string respFilePrefix = "")
        {
            Interlocked.Increment(ref apiIndex);

            // The number is taken from the shared field after the increment, and it is used both
            // for the file names and for the reference stamped into the document.
            var refFileIndex = apiIndex; //NOTE: Varies for each API calls
            string respFileName = "";
            string reqFileName = GetRequestFileName(reqFilePrefix, refFileIndex);

            // Only the open-checks read passes a response prefix, so this flag also picks which
            // reference field SetRefNum fills.
            bool isOpenCheck = !string.IsNullOrWhiteSpace(respFilePrefix);

            if (isOpenCheck)
            {
                respFileName = respFilePrefix + refFileIndex + ".XML";
            }

            // The placeholder "0" in the request becomes the call number here, before the document
            // is logged or saved.
            SetRefNum(ref doc, isOpenCheck, refFileIndex);

            Log.Debug("Request Send: => \n");
            Log.Debug(doc.ToString());

            // The folders are created when they do not exist, so a missing folder makes the first
            // call wait for an answer instead of failing on the write.
            if (!File.Exists(reqPath))
            {
                Directory.CreateDirectory(reqPath);
            }

            if (!File.Exists(respPath))
            {
                Directory.CreateDirectory(respPath);
            }

            var reqFilePath = Path.Combine(reqPath, reqFileName);
            // The name's last character is replaced: "57.XM_" becomes "57.XML". reqFileName now
            // holds the full final path, which is what the cleanup after a successful answer
            // deletes.
            reqFileName = reqFilePath.Substring(0, reqFilePath.Length - 1) + "L";

            // The content is written under the ".XM_" name and only then renamed to ".XML", so the
            // ".XML" file exists only with its full content in it.
            File.WriteAllLines(reqFilePath, new[] { doc.ToString() });
            File.Move(reqFilePath, reqFileName);

            Log.Debug($"Request file saved into: {reqFileName}, index: {refFileIndex}");
            int i = 0;
            int responseDelay = apiDelay; //Each wait time in first loops

            var matchRetry = 0;
            var spentTime = 0;
            // Each pass sleeps responseDelay, looks for the answer, then sleeps apiDelay more and
            // grows responseDelay by (pass number) × apiDelay. With apiDelay 100, the waits are
            // 100, 200, 400, 700, 1100, 1600, 2200, 2900, 3700 and 4600 ms. The next value, 5600,
            // ends the loop, so a missing answer gives up after ten passes and about 18.5 seconds
            // of sleep.
            do
            {
                Thread.Sleep(responseDelay);
                spentTime = spentTime + responseDelay;
                try
                {
                    // Order confirmations are found by loading every ".xml" file in the output
                    // folder, in any letter case, newest first, and comparing reference numbers.
                    // The first match is remembered, so later passes skip the scan. A file that
                    // fails to load throws into the catch below.
                    if (string.IsNullOrWhiteSpace(respFileName))
                    {
                        var directoryInfo = new DirectoryInfo(respPath);
                        var files = directoryInfo.GetFiles().OrderByDescending(p => p.CreationTimeUtc).ToArray();
                        Log.Debug($"Trying to find a file with ReferenceFileIndex: {refFileIndex}");

                        foreach (var file in files)
                        {
                            if (file.Name.ToLower().EndsWith(".xml"))
                            {
                                var respFile = XDocument.Load(Path.Combine(respPath, file.Name));
                                if (IsRefFileIndexMatched(file.Name, respFile, refFileIndex))
                                {
                                    respFileName = file.Name;
                                    break;
                                }
                            }
                        }
                    }

                    // With an empty name, the combined path is the folder itself, and the name
                    // check prevents treating it as the answer.
                    var resFilePath = Path.Combine(respPath, respFileName);
                    if (!string.IsNullOrWhiteSpace(respFileName) && File.Exists(resFilePath))
                    {
                        // The answer is moved out of the output folder before reading, so a later
                        // scan no longer meets it. If the temp folder already holds a file with
                        // that name, the move throws and counts as a failed read.
                        var tempPath = Path.Combine(Path.GetTempPath(), respFileName);
                        File.Move(resFilePath, tempPath);
                        var resultDoc = new XDocument();
                        using (StreamReader reader = new StreamReader(tempPath))
                        {
                            resultDoc = XDocument.Load(reader);
                        }

                        Log.Debug("Received Response with a file named '" + respFileName + "': => ");
                        using (StringWriter sw = new StringWriter())
                        {
                            resultDoc.Save(sw);
                            string xmlString = sw.ToString();
                            Log.Debug(xmlString.WithMaxLength(CONFIG_API_RESPONSE_LOG_MAX_LENGTH));
                        }
                        File.Delete(tempPath);

                        // remove request file from dir
                        File.Delete(reqFileName);

                        return resultDoc;
                    }
                }
                catch (Exception e)
                {
                    Log.Debug(e, $"Cannot read positouch response file with ReferenceFileIndex = {refFileIndex}.");
                    // Read failures are tolerated three times. The fourth failure rethrows to the
                    // caller, who for most paths logs it and returns false or an empty result.
                    if (matchRetry >= 3)
                    {
                        throw e;
                    }
                    matchRetry++;
                }

                // add delays
                Thread.Sleep(apiDelay);
                spentTime = spentTime + apiDelay;

                // The growth step rises by one apiDelay each pass, which makes the waits grow
                // faster than linearly.
                responseDelay = responseDelay + (i + 1) * apiDelay;
                i++;
                Log.Debug($"Response file with ReferenceFileIndex = {refFileIndex} doesn't exist. Attempt {i}, total spent millis {spentTime}");

            } while (responseDelay < 5000);
            // Returns null after the last wait. The request file stays in the input folder, since
            // only a successful read deletes it.
            return null;
        }

        private XDocument BuildOpenChecksRequest()
        {
            return BuildOpenChecksRequest(null);
        }

        /// <summary>
        /// With a check id, the request asks for that check only. ResponseFileName starts as the
        /// placeholder and is replaced with the call number, which is what lets CallPositouchAPI
        /// wait for the known file name.
        /// </summary>
        private XDocument BuildOpenChecksRequest(string ticketId)
        {
            XDocument positouchReportRequest = new XDocument();
            XElement openChecksRequest = new XElement("OpenChecksRequest");
            if (!string.IsNullOrWhiteSpace(ticketId))
            {
                openChecksRequest.Add(new XElement("Check", ticketId));
            }

            openChecksRequest.Add(new XElement("ResponseFileName", PLACE_HOLDER));
            positouchReportRequest.Add(openChecksRequest);
            return positouchReportRequest;
        }

        /// <summary>
        /// Starts from an empty VALID template around the caller's identifier. Exactly one matching
        /// open check replaces it with the parsed details; a null details list gives INVALID; any
        /// other count is looked for among close files, giving CLOSED, or NOT_READY when none is
        /// found. The caller's identifier must be this controller's type, or the cast throws before
        /// the try.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)
        {
            var isTicketIdMissing = true;
            PositouchTicketIdentifier ticketIdentifier = (PositouchTicketIdentifier) ticket;
            var ticketId = ticketIdentifier.checkId;

            var ticketDetails = new TicketDetails
            {
                ticket = ticketIdentifier,
                patron_id = patronId,
                pos_customer_id = "",
                void_id = 0,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                splitNestedTickets = new TicketDetailsCollection(),
                tipAmount = 0.0M,
                total_tax = 0M,
                total_amount = 0M,
                total_amount_due = 0M,
                pos_reported_amount_due = 0M,
                ticket_close_time = DateTime.MinValue,
                customer_name = "",
                first_name = "",
                last_name = "",
                birthday = DateTime.MinValue,
                phonenumber = "",
                score = 0M,
                photo_url = "",
                x_status = TICKET_STATUS.VALID
            };

            try
            {
                // Computed inside the try, so a blank id is known before the read. A blank id
                // means all open checks are read, and the result is one check only when exactly
                // one is open.
                isTicketIdMissing = string.IsNullOrWhiteSpace(ticketId);
                var positouchReportRequest = BuildOpenChecksRequest(ticketId);
                var response = CallPositouchAPI(positouchReportRequest, Settings.XmlOpenChecksInPath, "", Settings.XmlOpenChecksOutPath, "OC");
                var openTickets = ParseOpenChecksResponse(response, ticketId, patronId);
                // Zero matches and several matches both go to the close-file branch. A check that
                // dropped out of the open list is told apart from a transient miss only by a close
                // file.
                if (openTickets.openTicketDetails != null && openTickets.openTicketDetails.Count == 1)
                {
                    ticketDetails = openTickets.openTicketDetails[0];
                }
                else if (openTickets.openTicketDetails == null)
                {
                    ticketDetails.x_status = TICKET_STATUS.INVALID;
                }
                else
                {
                    Log.Warn("Coudn't read check details. Probably, there are multiple checks with the same number or the check is closed");
                    DateTime checkClosedDate;
                    // On a match, the caller's identifier gets the open date and time from the
                    // close file. Every close file older than the payment poll delay is then
                    // deleted, not only this one. An exception from that deletion is logged by the
                    // catch below, after the CLOSED status has already been set.
                    if (isCheckClosed(ticketId, out checkClosedDate))
                    {
                        Log.Debug("Found check finalization file with the same check number. Mark the order as closed and removed old xml CheckClosed files.");
                        ticketIdentifier.createdTime = checkClosedDate;
                        ticketDetails.closed = true;
                        ticketDetails.x_status = TICKET_STATUS.CLOSED;
                        this.RemoveCheckClosedFiles();
                    } else
                    {
                        ticketDetails.x_status = TICKET_STATUS.NOT_READY;
                    }
                }

            }
            catch (Exception e)
            {
                Log.Warn(e, "GetTicketDetails: An error occurred trying to get ticket details: {0}");
            }

            // Only a read without a check id can come back with another check, which marks it split.
            if (!string.Equals(ticketId, ((PositouchTicketIdentifier)ticketDetails.ticket).checkId) & isTicketIdMissing)
            {
                ticketDetails.splitted = true;
            }
            return ticketDetails;
        }

        /// <summary>
        /// Scans the close folder newest first for files whose names start with "D", and returns
        /// true for the first whose Check/CheckHeader/CheckNumber equals the id. Without a folder
        /// or an id it returns false. Any error, such as an unreadable file or a missing
        /// CheckNumber, is logged and also gives false.
        /// </summary>
        private Boolean isCheckClosed(string checkId, out DateTime dateTime)
        {
            // Callers that get false still receive a value: the current local time.
            dateTime = DateTime.Now;

            try
            {
                if (Directory.Exists(Settings.XmlOrderClosePath) && !string.IsNullOrWhiteSpace(checkId))
                {
                    XDocument xmlDocument = new XDocument();
                    var directoryInfo = new DirectoryInfo(Settings.XmlOrderClosePath);
                    var files = directoryInfo.GetFiles()?.OrderByDescending(p => p.CreationTimeUtc).ToArray();
                    if (files != null && files.Length > 0)
                    {
                        foreach (var file in files)
                        {
                            var filename = file.Name;
                            if (filename.StartsWith("D"))
                            {
                                xmlDocument = XDocument.Load(file.FullName);
                                var checkHeader = xmlDocument.Root?.Element("Check")?.Element("CheckHeader");
                                if (checkHeader != null && checkId.Equals(checkHeader.Element("CheckNumber").Value))
                                {
                                    var openDate = checkHeader.XPathSelectElement("CheckOpenDate").Value;
                                    var openTime = checkHeader.XPathSelectElement("CheckOpenTime").Value;
                                    if (string.IsNullOrWhiteSpace(openDate) || string.IsNullOrWhiteSpace(openTime))
                                    {
                                        Log.Debug($"isCheckClosed: Required information about check opening time is missing");
                                        return false;
                                    }

                                    Log.Debug("Found order close confirmation file - " + filename + ":");
                                    Log.Debug($"{xmlDocument}:");

                                    // Uses the same exact "MM/dd/yyyy HH:mm:ss" format as
                                    // ParseCheckHeader. A time not in that form throws and ends in
                                    // false through the catch.
                                    dateTime = DateTime.SpecifyKind(DateTime.ParseExact(openDate + " " + openTime, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture), DateTimeKind.Local);

                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug(e, "IsFileExist: Something went wrong: ");
            }
            return false;
        }

        /// <summary>
        /// Deletes every file in the close folder that was created more than PollForPaymentsDelay
        /// minutes ago, whatever its name. Errors are rethrown to the caller.
        /// </summary>
        private void RemoveCheckClosedFiles()
        {
            try
            {
                var directoryInfo = new DirectoryInfo(Settings.XmlOrderClosePath);
                var files = directoryInfo.GetFiles()?.OrderByDescending(p => p.CreationTimeUtc).ToArray();
                if (files != null && files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        // Compares local creation time with the local time now. With a delay of 5,
                        // a file created six minutes ago is deleted and one created four minutes
                        // ago is kept.
                        if (DateTime.Compare(File.GetCreationTime(file.FullName), DateTime.Now.AddMinutes(-GlobalSettings.PollForPaymentsDelay)) < 0)
                        {
                            File.Delete(file.FullName);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem paymentItem, bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// Sends all payments in one update, and only when the check reads as VALID. The check
        /// number and table come from the caller's identifier, not from the fresh read. Returns the
        /// confirmation's ResponseCode check, which is false on timeout.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            Log.Debug($"Making payment on ticket {ticket}");

            var ticketDetails = GetTicketDetails(userId, ticket);

            if (ticketDetails.x_status == TICKET_STATUS.VALID)
            {
                var result = ValidateXmlOrderOutput(
                    CallPositouchAPI(BuildAddPaymentRequest(userId, ((PositouchTicketIdentifier)ticket).checkId,
                            ((PositouchTicketIdentifier)ticket).tableNumber, paymentItems), Settings.XmlOrderInPath, "order",
                        Settings.XmlOrderOutPath));


                return result;
            }

            Log.Warn($"Can't add payment to ticket. Its status is {ticketDetails.x_status}");
            return false;
        }

        /// <summary>
        /// Builds a Function 4 update with one PaymentDetail per payment. The cashier and the
        /// header's server are both set to userId, while the terminal comes from the settings. The
        /// tender type of each passed item is rewritten in place, so callers see the mapped ids
        /// afterwards.
        /// </summary>
        private XDocument BuildAddPaymentRequest(string userId, string ticketId, int tableNumber,
            PaymentItems paymentItems)
        {
            var xdoc = new XDocument();
            var orders = new XElement("Orders");
            var updateOrder = new XElement("UpdateOrder");

            var function = 4;

            updateOrder.Add(new XElement("ReferenceNumber", PLACE_HOLDER),
                new XElement("Function", function),
                new XElement("ErrorLevel", 2),
                new XElement("CheckNumber", ticketId)
                );
            var check = new XElement("Check");
            var checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", tableNumber),
                new XElement("ServerNumber", userId)
                );
            check.Add(checkHeader);

            var payment = new XElement("Payment",
                new XElement("PaymentHeader", new XElement("CashierNumber", userId),
                                                new XElement("PaymentTerminal", Settings.TerminalNumber)
                                              )
            );
            foreach (var paymentItem in paymentItems)
            {
                // Two renames happen in turn: the host's own tender name becomes the configured
                // payment type id, and the gifting tender name becomes the gifting tender id. An
                // unmatched tender is sent as it stands.
                if (string.Equals(GlobalSettings.TenderTypeName, paymentItem.TenderType))
                {
                    paymentItem.TenderType = Settings.ECPaymentTypeId;
                }

                if (string.Equals(GiftingSettings.GiftingTenderName, paymentItem.TenderType))
                {
                    paymentItem.TenderType = GiftingSettings.GiftingTenderId;
                }

               
                var paymentElement = new List<XElement>();

                paymentElement.Add(new XElement("PaymentType", paymentItem.TenderType));
                // The amount sent includes the tip: 20.00 paid with a 3.00 tip is sent as
                // PaymentAmount "23.00" plus PaymentTip "3.00". With a tip of 0 or less, no
                // PaymentTip element is written.
                paymentElement.Add(new XElement("PaymentAmount", (paymentItem.PaymentAmount + paymentItem.TipAmount).ToString("F2", CultureInfo.InvariantCulture)));
                if (paymentItem.TipAmount > 0)
                {
                    paymentElement.Add(new XElement("PaymentTip", paymentItem.TipAmount.ToString("F2", CultureInfo.InvariantCulture)));
                }
                payment.Add(new XElement("PaymentDetail", paymentElement.ToArray()));
            }

            updateOrder.Add(check);
            updateOrder.Add(payment);
            orders.Add(updateOrder);
            xdoc.Add(orders);

            return xdoc;
        }
        
        /// <summary>
        /// Resolves the item against the cached export by id, or by name when no id is set, and
        /// writes the found id back into the item. A price of 0 adopts the menu price and passes.
        /// Otherwise the prices must be equal, so 4.50 against "4.5" passes while 4.49 fails. Item
        /// types other than menu and service charge return false.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            //verify menu item
            if (item.Type == OrderItem.TicketItemType.MenuItemType || OrderItem.TicketItemType.ServiceChargeItemType == item.Type)
            {
                decimal itemPrice = 0;
                string itemId = null;
                
                if (!string.IsNullOrWhiteSpace(item.ItemId)) {
                    itemId = item.ItemId;
                }

                if (!CheckMenuItem(item.Name, ref itemId, ref itemPrice))
                {
                    return false;
                }
                item.ItemId = itemId;

                if (item.ItemPrice.Equals(0.0M))
                {
                    item.ItemPrice = itemPrice;
                    return true;
                }
                // decimal equality ignores trailing zeros, so 4.5 and 4.50 are equal.
                return Decimal.Equals(item.ItemPrice, itemPrice);
            }
            return false;
        }

        /// <summary>
        /// Looks up by ItemNumber when an id is given, otherwise by exact Description. The first
        /// match with a Price1 sets both outputs and returns true; matches without Price1 are
        /// skipped with a warning, and no usable match returns false with the outputs unchanged.
        /// </summary>
        private bool CheckMenuItem(string name, ref string itemId, ref decimal price)
        {
            // Reads the cache directly instead of calling GetConfiguration. If IsRunning has not
            // loaded it, or has just cleared it and failed to reload it, the dictionary lookup
            // throws KeyNotFoundException.
            var configuration = (XDocument)sessionData[CONFIG_SESSION_KEY];

            List<XElement> menuItems = null;

            if (string.IsNullOrWhiteSpace(itemId)) {
                menuItems = configuration.Element("IndataDbf").Elements("MenuItem").Where(x => x.Element("Description") != null && string.Equals(name, x.Element("Description").Value)).ToList();
            } else {
                var itemNumber = itemId;
                menuItems = configuration.Element("IndataDbf").Elements("MenuItem").Where(x => x.Element("ItemNumber") != null && (string.Equals(itemNumber, x.Element("ItemNumber").Value))).ToList();
                
            }

            if (menuItems != null && menuItems.Count > 0)
            {
                foreach (var item in menuItems)
                {
                    if (item.XPathSelectElement("Price1") == null)
                    {
                        Log.Warn("matched item has no price! : " + item.ToString());
                        continue;
                    }

                    itemId = item.XPathSelectElement("ItemNumber").Value;
                    // Price1 is parsed as invariant culture, so "4.50" reads as 4.50 on any
                    // machine. A non-numeric Price1 throws to the caller.
                    price = Convert.ToDecimal(item.XPathSelectElement("Price1").Value, CultureInfo.InvariantCulture);
                    return true;
                }
            }

            return false;
        }
        
        public void InactivateApiAccess()
        {
        }
        
        /// <summary>
        /// Fills at most one field: ResponseFileName for open-check reads, otherwise the
        /// ReferenceNumber of an UpdateOrder, or else of a NewOrder. A document with none of these
        /// is sent unchanged and its answer can never match.
        /// </summary>
        private void SetRefNum(ref XDocument reqFile, bool isOpenCheck, int refFileIndex)
        {
            if (isOpenCheck && reqFile.XPathSelectElement("OpenChecksRequest/ResponseFileName") != null)
            {
                reqFile.XPathSelectElement("OpenChecksRequest/ResponseFileName").Value = refFileIndex.ToString();
            }
            else if (!isOpenCheck && reqFile.XPathSelectElement("Orders/UpdateOrder/ReferenceNumber") != null)
            {
                reqFile.XPathSelectElement("Orders/UpdateOrder/ReferenceNumber").Value = refFileIndex.ToString();
            }
            else if (!isOpenCheck && reqFile.XPathSelectElement("Orders/NewOrder/ReferenceNumber") != null)
            {
                reqFile.XPathSelectElement("Orders/NewOrder/ReferenceNumber").Value = refFileIndex.ToString();
            }
        }

        /// <summary>
        /// True only for an OrderConfirmation whose Transaction/ReferenceNumber text equals the
        /// number written as a string. Call 57 matches "57" but not "057". Any other root, or any
        /// error, gives false.
        /// </summary>
        private bool IsRefFileIndexMatched(string respFileName, XDocument respFile, int refFileIndex)
        {
            var result = false;
            try
            {
                if (respFile.Element("OrderConfirmation") != null)
                {
                    var fileIndex = respFile.XPathSelectElement("OrderConfirmation/Transaction/ReferenceNumber")?.Value;
                    result = refFileIndex.ToString().Equals(fileIndex);
                    Log.Debug($"Checking response file '{respFileName}': the refFileIndex is '{refFileIndex}', the value in file is '{fileIndex}', matched = {result}");
                }
            } catch (Exception e)
            {
                Log.Debug(e, $"Something went wrong after matching reference number: {refFileIndex}");
            }
            return result;
        }

        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new PositouchTicketIdentifier(ticket);
        }

        /// <summary>
        /// Sends a NewOrder for one guest at the configured gifting table under the configured
        /// server. When the confirmation has ResponseCode "0" and a CheckNumber, the new check is
        /// read back through GetTicketDetails by that number. Otherwise it returns empty details
        /// marked INVALID, including on timeout.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
        {
            var xdoc = new XDocument();
            var orders = new XElement("Orders");
            var newOrder = new XElement("NewOrder");
            newOrder.Add(new XElement("Function", 1),
                new XElement("ErrorLevel", 2),
                new XElement("EnforcePartyCount", "N"),
                new XElement("PrintSnapshot", "N"),
                new XElement("GuestCheckCopies", 1),
                new XElement("AutoReprintCheckCopies", 1),
                new XElement("ReferenceNumber", PLACE_HOLDER)
              );
            var check = new XElement("Check");
            var checkHeader = new XElement("CheckHeader");
            checkHeader.Add(new XElement("TableNumber", Settings.GiftingTableNumber),
                            new XElement("ServerNumber", Settings.ServerNumber),
                            new XElement("NumberInParty", 1)
                );
            check.Add(checkHeader);

            newOrder.Add(check);
            xdoc.Add(orders);
            orders.Add(newOrder);

            var empty = new TicketDetails
            {
                patron_id = patronId,
                pos_customer_id = "",
                void_id = 0,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                tipAmount = 0.0M,
                total_tax = 0M,
                total_amount = 0M,
                total_amount_due = 0M,
                pos_reported_amount_due = 0M,
                customer_name = "",
                first_name = "",
                last_name = "",
                birthday = DateTime.MinValue,
                phonenumber = "",
                score = 0M,
                photo_url = "",
                server_id = userId,
                x_status = TICKET_STATUS.INVALID
            };

            var response = CallPositouchAPI(xdoc, Settings.XmlOrderInPath,  "order", Settings.XmlOrderOutPath);
            if (ValidateXmlOrderOutput(response)
                && response.XPathSelectElement($"/OrderConfirmation/Transaction/CheckNumber") != null)
            {
                // Only the check number is known here. The read that follows returns fresh details
                // only when exactly that check is found open; otherwise its status says why.
                var positouchTicketIdentifier = new PositouchTicketIdentifier
                {
                    checkId = response.XPathSelectElement($"/OrderConfirmation/Transaction/CheckNumber").Value
                };
                return GetTicketDetails(userId, positouchTicketIdentifier, patronId);
            }
            return empty;
        }
    }
}
