/*
 * Connects a host POS proxy interface to a point-of-sale system through two channels: XML requests
 * written over TCP to the gateway address and port in the plugin settings, and SQL queries against
 * the POS database. Open tickets come from one OpenTables request, then a ListChecks request per
 * table and database lookups per check; ticket details merge a RecallChk reply with check header,
 * payment and item rows. Adding an item or payment first loads the ticket details, resolves ids by
 * name in the database, then sends an AddToOrder request. Settings, the connection string,
 * apiVersion and the reply slot apiResponse are static and so shared by every instance;
 * InitSettings reloads them, and the version that IsRunning obtains is written into each request
 * builder's version attribute. Gateway calls run one at a time under a single lock and wait up to
 * 5000 ms after sending for apiResponse to be filled.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Plugins
{
    public class SquirrelController : IPosProxyController
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// CodeBase is a URI. On Windows GetDirectoryName turns it into "file:\..." and the prefix is stripped
        /// to leave a plain folder path with a trailing backslash. Elsewhere the URI's local path is used.
        /// </summary>
        private static readonly string PluginRootFolder = Environment.OSVersion.Platform != PlatformID.Win32NT ? Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "/" :
            string.Format("{0}\\", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase)).Replace(@"file:\", "");
        /// <summary>
        /// Relative to PluginRootFolder; SaveVenueSettings creates this folder under the root when
        /// missing and writes ConfigName into it, while the saved local_settings keep the relative
        /// form.
        /// </summary>
        private static readonly string ConfigPath = @"Config\Squirrel";
        /// <summary>
        /// Combined with PluginRootFolder both in the constructor, which hands it to
        /// Utilities.SetPhotoPath, and in GetPhotoPath, so the two give the same absolute folder.
        /// </summary>
        private static readonly string PhotoPath = @"Config\Squirrel\PhotoCache";
        private static readonly string ConfigName = "SquirrelConfig.json";

        /// <summary>
        /// HasPosFeature answers from this array alone, so these two features are the ones the
        /// controller reports.
        /// </summary>
        private static PosControllerConstants.PosFeature[] SupportedFeatures = { PosControllerConstants.PosFeature.UsesCustomerMapping, PosControllerConstants.PosFeature.EcPortalFullProxy };

        public string Name
        {
            get
            {
                return PluginConstants.PluginName;
            }
        }

        /// <summary>
        /// Set only in InitSettings. GetTicketDetails reads VenueId from it, so InitSettings has to
        /// run before ticket details are requested.
        /// </summary>
        private static MiveZoSettings GlobalSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so a new instance's constructor replaces the values seen by every existing
        /// instance with the defaults from LoadSettings(null) until InitSettings loads the host's
        /// plugin settings again.
        /// </summary>
        private static PluginSettings Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Filled by GetSquirrelGatewayVersion from the SupplyVersionResult reply and copied into
        /// the version attribute of each request the build methods create; it has no value until
        /// IsRunning has reached the gateway once.
        /// </summary>
        private static string apiVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the outcome of the last IsRunning call; InitSettings and Dispose reset it to
        /// false.
        /// </summary>
        private static bool apiActive = false;
        private static DateTime apiSystemTime = DateTime.MinValue;
        private static DateTime apiLastLogin = DateTime.MinValue;

        /// <summary>
        /// Settings key names that SettingsChanged uses to look values up in the incoming JSON
        /// dictionary.
        /// </summary>
        private static readonly string DEVICE;
        private static readonly string IPADDRESS;
        private static readonly string POS_PORT;
        private static readonly string BRAIN_PORT;
        private static readonly string DATABASE_NAME;
        private static readonly string DATABASE_HOST;
        private static readonly string DATABASEUSER;
        private static readonly string DATABASEPWD;
        private static readonly string USERID;
        private static readonly string PROXYIP;
        private static readonly string PROXYPORT;
        /// <summary>
        /// Not readonly because the constructor and InitSettings each rebuild it from the current
        /// Settings.
        /// </summary>
        private static string CONNECTION_STRING;
        /// <summary>
        /// Number of passes for the database read loops in GetTicketDetails and AddPaymentToTicket;
        /// the loops test retries-- &gt; 0, so a value of 3 allows exactly three passes.
        /// </summary>
        private static readonly int SQL_READ_RETRIES;
        /// <summary>
        /// Pause in milliseconds passed to Thread.Sleep after a read that found no row.
        /// </summary>
        private static readonly int SQL_READ_RETRY_TIMEOUT;
        /// <summary>
        /// Milliseconds callSquirrelAPI waits for a reply after the request is written; at 50 ms
        /// per poll that is about 100 sleeps before it gives up.
        /// </summary>
        private static readonly int SQUIRREL_API_TIMEOUT;
        private static readonly int SQUIRREL_API_WAIT_TIME;

        /// <summary>
        /// Runs once before the class is first used. nameof yields only the member name, so DEVICE
        /// holds "device" and DATABASE_NAME holds "DatabaseName"; renaming a PluginSettings member
        /// changes the key SettingsChanged looks for.
        /// </summary>
        static SquirrelController()
        {
            // The keys are the PluginSettings names, as they stand in the plugin settings JSON.
            DEVICE = nameof(PluginSettings.device);
            IPADDRESS = nameof(PluginSettings.ipAddress);
            POS_PORT = nameof(PluginSettings.posListenPort);
            BRAIN_PORT = nameof(PluginSettings.brainPort);
            DATABASE_NAME = nameof(PluginSettings.DatabaseName);
            DATABASE_HOST = nameof(PluginSettings.DatabaseHost);
            DATABASEUSER = nameof(PluginSettings.DatabaseUser);
            DATABASEPWD = nameof(PluginSettings.DatabasePwd);
            USERID = nameof(PluginSettings.userId);
            PROXYIP = nameof(PluginSettings.ProxyIP);
            PROXYPORT = nameof(PluginSettings.ProxyPort);
            SQL_READ_RETRIES = 3;
            SQL_READ_RETRY_TIMEOUT = 500;
            SQUIRREL_API_TIMEOUT = 5000;
            SQUIRREL_API_WAIT_TIME = 50;
        }

        /// <summary>
        /// Mirrors the numeric MenuType column of K_Menu read in GetTicketDetails. Item, Combo and
        /// Item_Plus_Modifier rows become top-level order items, and every other value, including a
        /// number with no member here such as 8, falls to the default branch and is attached as a
        /// modifier; casting an unlisted integer to an enum does not throw.
        /// </summary>
        enum SquirrelMenuType
        {
            Quantity = 0,
            Item = 1,
            Addon = 2,
            Modifier = 3,
            Volume_Modifier = 4,
            Transformer = 5,
            Non_Item_type = 6,
            Vol_Mod_All = 7,
            Item_Plus_Modifier = 9,
            Additive_Addon = 10,
            Instructional = 11,
            Combo = 12,
            Substitute = 13
        };

        /// <summary>
        /// Runs Dispose(true), then releases the reply listener and tells the runtime to skip the
        /// finalizer; the listener is released on this path, not when the finalizer calls
        /// Dispose(false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            if (listener != null)
            {
                listener.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guards Dispose(bool) so repeated calls have no further effect.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Its one action is clearing apiActive; since that field is static, disposing one instance
        /// marks the API inactive for every instance until the next IsRunning.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            apiActive = false;
            disposed = true;
        }

        /// <summary>
        /// Reached only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~SquirrelController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Loads default settings, since null is passed to LoadSettings, and builds the connection
        /// string and the listener on ipAddress and brainPort from those defaults. The listener is
        /// not started here; callSquirrelAPI starts it on the first request.
        /// </summary>
        public SquirrelController()
        {
            Settings = PluginSettings.LoadSettings(null);

            Utilities.SetPhotoPath(Path.Combine(PluginRootFolder, PhotoPath));
            // The connection string is built here from the default settings, and again in InitSettings.
            CONNECTION_STRING = "Database=" + Settings.DatabaseName + ";Data Source=" + Settings.DatabaseHost + ";User Id=" + Settings.DatabaseUser + ";Password=" + Settings.DatabasePwd;

            this.listener = new AsyncSquirrelApiResponseListener(Settings.ipAddress, Settings.brainPort);

        }

        /// <summary>
        /// Static, so one gateway request runs at a time across every instance; this matters
        /// because replies land in the single static apiResponse slot.
        /// </summary>
        private static readonly object _tcpConnectionLock = new object();
        /// <summary>
        /// The one slot for gateway replies. callSquirrelAPI sets it to null, sends, and polls
        /// until it is non-null or the timeout passes, then returns whatever it holds.
        /// </summary>
        public static XDocument apiResponse;
        /// <summary>
        /// Per instance; InitSettings disposes and replaces it whenever settings are reloaded.
        /// </summary>
        private AsyncSquirrelApiResponseListener listener;

        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            return Utilities.Contains(SupportedFeatures, Feature);
        }

        /// <summary>
        /// Returns the configured userId, the same value sent as badge in OpenTables and RecallChk
        /// requests and as the fallback badge for payments.
        /// </summary>
        public string GetManagerId()
        {
            return Settings.userId;
        }

        /// <summary>
        /// The &amp;&amp; means the database is queried only after the gateway returned a non-blank
        /// version. Any exception, such as a refused SQL connection, is logged and reported as not
        /// running.
        /// </summary>
        public bool IsRunning()
        {
            try
            {
                apiActive = GetSquirrelGatewayVersion() && CheckDBConnection();
            }
            catch (Exception ex)
            {
                SquirrelController.Log.Warn(String.Format("isRunning: An error occurred initializing plugin (POS Offline?): {0}", ex));
                apiActive = false;
            }
            return apiActive;
        }

        /// <summary>
        /// Expects json to hold JSON object text. Keys absent from it are ignored, so "{}" gives
        /// false; with brainPort at 9000, {"brainPort":"9001"} converts to 9001 and gives true. A
        /// value that fails conversion, like a non-numeric port, is caught and reported as no
        /// change.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            if (json == null)
            {
                return false;
            }

            // Outside the try, so a non-string json or malformed JSON throws to the caller instead
            // of returning false.
            Dictionary<string, dynamic> dict = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>((string)json);
            try
            {
                // && binds tighter than ||, so each line is one key check, and evaluation stops at
                // the first key whose value differs from the current setting.
                return dict.ContainsKey(DEVICE) && Settings.device != Convert.ToString(dict[DEVICE]) ||
                       dict.ContainsKey(IPADDRESS) && Settings.ipAddress != Convert.ToString(dict[IPADDRESS]) ||
                       dict.ContainsKey(POS_PORT) && Settings.posListenPort != Convert.ToInt32(dict[POS_PORT]) ||
                       dict.ContainsKey(BRAIN_PORT) && Settings.brainPort != Convert.ToInt32(dict[BRAIN_PORT]) ||
                       dict.ContainsKey(USERID) && Settings.userId != Convert.ToString(dict[USERID]) ||
                       dict.ContainsKey(DATABASEUSER) && Settings.DatabaseUser != Convert.ToString(dict[DATABASEUSER]) ||
                       dict.ContainsKey(DATABASEPWD) && Settings.DatabasePwd != Convert.ToString(dict[DATABASEPWD]) ||
                       dict.ContainsKey(DATABASE_HOST) && Settings.DatabaseHost != Convert.ToString(dict[DATABASE_HOST]) ||
                       dict.ContainsKey(DATABASE_NAME) && Settings.DatabaseName != Convert.ToString(dict[DATABASE_NAME]) ||
                       dict.ContainsKey(PROXYIP) && Settings.ProxyIP != Convert.ToString(dict[PROXYIP]) ||
                       dict.ContainsKey(PROXYPORT) && Settings.ProxyPort != Convert.ToInt32(dict[PROXYPORT]);
            }
            catch (Exception ex)
            {
                SquirrelController.Log.Warn(String.Format("Exception: {0}", ex));
                return false;
            }
        }

        /// <summary>
        /// Order matters: Settings first, then the connection string and listener built from them.
        /// apiActive stays false until IsRunning succeeds with the new values.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            apiActive = false;
            GlobalSettings = globalSettings;
            // Unlike the constructor, LoadSettings receives the host's plugin settings instead of
            // null.
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
            // The connection string and the reply listener are rebuilt from the loaded settings.
            CONNECTION_STRING = "Database=" + Settings.DatabaseName + ";Data Source=" + Settings.DatabaseHost + ";User Id=" + Settings.DatabaseUser + ";Password=" + Settings.DatabasePwd;
            // The old listener is disposed before its replacement is created on the possibly
            // changed ipAddress and brainPort; the new one stays unstarted until the next gateway
            // call.
            listener?.Dispose();
            this.listener = new AsyncSquirrelApiResponseListener(Settings.ipAddress, Settings.brainPort);
            Log.Debug("Plugin Settings Loaded: ");
            // Passed through MaskSecrets so DatabasePwd is written to the debug log as "***".
            Log.Debug(MaskSecrets(Settings, Newtonsoft.Json.Formatting.None));
            return true;
        }

        /// <summary>
        /// Serializes value to a JSON token, walks every property at any depth, and replaces the
        /// value of each property whose name contains "pwd" or "password" in any letter case.
        /// Example: {"DatabasePwd":"x","Db":{"Password":"y"}} comes out with both values as "***".
        /// </summary>
        private static string MaskSecrets(object value, Newtonsoft.Json.Formatting formatting)
        {
            if (value == null)
            {
                return "null";
            }
            JToken token = JToken.FromObject(value);
            // The cast needs value to serialize to an object or array; a plain string or number
            // gives a JValue and the cast throws InvalidCastException. ToList takes a copy so
            // values can be replaced while looping.
            foreach (JProperty property in ((JContainer)token).DescendantsAndSelf().OfType<JProperty>().ToList())
            {
                if (property.Name.IndexOf("pwd", StringComparison.OrdinalIgnoreCase) >= 0 || property.Name.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    property.Value = "***";
                }
            }
            return token.ToString(formatting);
        }

        /// <summary>
        /// Returns one OpenTicket per usable check, or the list built so far when a step fails: an
        /// exception inside the try is logged and ends the listing without reaching the caller.
        /// Each table costs a ListChecks round trip of up to 5000 ms plus two queries per check on
        /// one shared connection.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll = false)
        {
            OpenTickets responseList = new OpenTickets();
            try
            {
                // Sends showtables with department 0; XAttribute writes the bool as lowercase
                // "true".
                XDocument response = callSquirrelAPI(buildOpenTablesRequest(true, 0));
                if (response == null || response.XPathSelectElement("./OpenTablesResult") == null)
                {
                    Log.Warn("OpenTablesResult is null.");
                    return responseList;
                }
                // The success attribute is read without a null check, so a reply lacking it throws
                // into the catch below and an empty list is returned.
                if ("true".Equals(response.XPathSelectElement("./OpenTablesResult").Attribute("success").Value))
                {
                    // One connection serves every header and employee query of this listing.
                    using (SqlConnection con = new SqlConnection(CONNECTION_STRING))
                    {
                        con.Open();
                        foreach (XElement table in response.XPathSelectElements("./OpenTablesResult/Table"))
                        {
                            // Tables missing department, table number or name are skipped, since
                            // the first two go into the ListChecks request and all three into the
                            // ticket identifier.
                            if (table.Attribute("department") == null || string.IsNullOrWhiteSpace(table.Attribute("department").Value) ||
                                table.Attribute("table") == null || string.IsNullOrWhiteSpace(table.Attribute("table").Value) ||
                                table.Attribute("name") == null || string.IsNullOrWhiteSpace(table.Attribute("name").Value))
                            {
                                Log.Warn("Doesn't have all necessary attributes in xml response. Skip!");
                                continue;
                            }
                            string department = table.Attribute("department").Value;
                            string tableID = table.Attribute("table").Value;
                            string tableName = table.Attribute("name").Value;
                            string seatName = null;
                            // One ListChecks round trip per table, made under the gateway lock,
                            // listing the checks on that table.
                            XDocument listChecksResponse = callSquirrelAPI(buildListChecksRequest(tableID, department));
                            if (listChecksResponse != null && listChecksResponse.XPathSelectElement("./ListChecksResult") != null && listChecksResponse.XPathSelectElement("./ListChecksResult").Attribute("success") != null && "true".Equals(listChecksResponse.XPathSelectElement("./ListChecksResult").Attribute("success").Value))
                            {
                                //This is multi sales, find all checks.
                                Boolean multiSales = false;
                                // With more than one LCheck on the table, each ticket also gets
                                // the SeatNo of its first employee row as seatName; a single check
                                // leaves seatName null.
                                if (listChecksResponse.XPathSelectElements("./ListChecksResult/LCheck").Count() > 1)
                                {
                                    multiSales = true;
                                }
                                foreach (XElement check in listChecksResponse.XPathSelectElements("./ListChecksResult/LCheck"))
                                {
                                    string stationName = tableName;
                                    if (check.Attribute("num") == null || string.IsNullOrWhiteSpace(check.Attribute("num").Value))
                                    {
                                        Log.Warn("LCheck is missing num attribute. Skipping!");
                                        continue;
                                    }
                                    // decimal.Parse uses the current culture and needs the total
                                    // attribute; a missing or unparsable total throws into the
                                    // outer catch, which ends the whole listing, not just this
                                    // check.
                                    decimal total = decimal.Parse(check.Attribute("total").Value);
                                    string checkNum = check.Attribute("num").Value;

                                    // Defaults used when no header row matches: the open time
                                    // falls back to now and checkID stays 0, so the employee query
                                    // below looks for CheckID 0.
                                    DateTime openDate = DateTime.Now;
                                    long checkID = 0;
                                    // Only the first matching row is read; CheckNo is compared
                                    // with the num attribute text.
                                    using (SqlCommand cmd = new SqlCommand("SELECT OpenDate,CloseDate,CheckID FROM X_CheckHeader WHERE CheckNo IS NOT NULL AND CheckNo=@CheckNum", con))
                                    {
                                        cmd.Parameters.AddWithValue("CheckNum", checkNum);
                                        using (SqlDataReader reader = cmd.ExecuteReader())
                                        {
                                            if (reader.Read())
                                            {
                                                // The column is turned into text with
                                                // Convert.ToString and parsed back with the
                                                // "M/d/yyyy h:mm:ss tt" pattern, so text in any
                                                // other layout throws FormatException; SpecifyKind
                                                // marks the result Local without shifting it.
                                                openDate = DateTime.SpecifyKind(DateTime.ParseExact(Convert.ToString(reader.GetValue(0)), "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture), DateTimeKind.Local);
                                                // Convert.ToInt32 then widening into long; a value
                                                // beyond the Int32 range throws OverflowException.
                                                checkID = Convert.ToInt32(reader.GetValue(2));
                                            }
                                        }
                                    }
                                    User ticketUser = new User();
                                    // GROUP BY yields one row per employee and seat on the check;
                                    // only the first row is read, so a check with several servers
                                    // or seats reports just one of them.
                                    using (SqlCommand cmd = new SqlCommand("SELECT a.EmpID, FirstName, LastName,SeatNo FROM K_Employee a JOIN X_CheckItem b ON (a.EmpID = b.EmpID) WHERE b.CheckID=@CheckID GROUP BY a.EmpID, FirstName, LastName, SeatNo", con))
                                    {
                                        cmd.Parameters.AddWithValue("CheckID", checkID);
                                        using (SqlDataReader reader = cmd.ExecuteReader())
                                        {
                                            if (reader.Read())
                                            {
                                                ticketUser = new User
                                                {
                                                    UserId = Convert.ToString(reader.GetValue(0)),
                                                    FirstName = Convert.ToString(reader.GetValue(1)).Trim(),
                                                    LastName = Convert.ToString(reader.GetValue(2)).Trim()
                                                };
                                                // UserName joins first and last name; Trim drops the
                                                // joining space when either part is empty, e.g.
                                                // "Ann" and "" give "Ann".
                                                ticketUser.UserName = (ticketUser.FirstName + " " + ticketUser.LastName).Trim();

                                                if (multiSales)
                                                {
                                                    seatName = Convert.ToString(reader.GetValue(3)).Trim();
                                                }
                                            }
                                        }
                                    }
                                    // tableName comes from the OpenTables name attribute, while
                                    // tableId keeps the table number used in ListChecks.
                                    SquirrelTicketIdentifier ticketIdentifier = new SquirrelTicketIdentifier
                                    {
                                        checkId = checkNum,
                                        departmentNumber = department,
                                        tableId = tableID,
                                        tableName = stationName,
                                        seatName = seatName,
                                        createdTime = openDate
                                    };
                                    OpenTicket ticket = new OpenTicket
                                    {

                                        PosTicket = ticketIdentifier,
                                        UserName = ticketUser.UserName,
                                        UserId = ticketUser.UserId
                                    };
                                    responseList.ticketSummaryList.Add(ticket);
                                }
                            }
                            else
                            {
                                // When listChecksResponse is null the ?. operator makes the whole
                                // chain null and the message ends without text; a non-null reply
                                // without an error attribute throws into the outer catch.
                                Log.Warn("Received ListChecksResult with error: " + listChecksResponse?.XPathSelectElement("./ListChecksResult").Attribute("error").Value);
                            }
                        }
                    }
                }
                else
                {
                    // The error attribute is read directly; if it is absent, the
                    // NullReferenceException goes to the catch below.
                    Log.Warn("Received OpenTablesResult with error: " + response.XPathSelectElement("./OpenTablesResult").Attribute("error").Value + " ");
                }
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Unable to get open tickets: {0}", ex));
            }
            return responseList;
        }

        /// <summary>
        /// The ticket must be a SquirrelTicketIdentifier, and this same object is updated in place:
        /// tableName from the Order, createdTime from the check header, seatName when exactly one
        /// seat exists. Totals come from the RecallChk reply, then up to three database passes add
        /// payments and items; x_status becomes ERROR when the Order is missing or the passes end
        /// with success false.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)
        {
            SquirrelTicketIdentifier ticketIdentifier = (SquirrelTicketIdentifier)ticket;
            string departmentId = ticketIdentifier.departmentNumber;
            string checkId = ticketIdentifier.checkId;
            TicketDetails ticketDetails = new TicketDetails
            {
                ticket = ticketIdentifier,
                patron_id = patronId,
                pos_customer_id = "",
                void_id = 0,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                tipAmount = 0,
                total_tax = 0,
                total_amount = 0,
                total_amount_due = 0,
                pos_reported_amount_due = 0,
                ticket_close_time = DateTime.Now,
                first_name = "",
                last_name = "",
                birthday = DateTime.MinValue,
                phonenumber = "",
                score = 0,
                photo_url = ""
            };
            // The badge is Settings.userId, not the userId argument.
            XDocument response = callSquirrelAPI(buildRecallChkRequest(departmentId, checkId, Settings.userId));
            // Only the presence of the success attribute is tested, not its value; whether parsing
            // continues depends on finding the Order element.
            if (response == null || response.XPathSelectElement("./RecallResult") == null || response.XPathSelectElement("./RecallResult").Attribute("success") == null)
            {
                Log.Warn("RecallResult is failed");
                return ticketDetails;
            }
            XElement order = response.XPathSelectElement("./RecallResult/Order");
            if (order == null)
            {
                Log.Warn("No Order tablg found in response!");
                ticketDetails.x_status = MiveZo.Core.Models.TICKET_STATUS.ERROR;
                return ticketDetails;
            }
            // The Sales total fills total_amount, total_amount_due and pos_reported_amount_due;
            // payments found later are subtracted from the amount due alone.
            if (order.XPathSelectElement("./Sales") != null && order.XPathSelectElement("./Sales").Attribute("total") != null)
            {
                ticketDetails.total_amount_due = Convert.ToDecimal(order.XPathSelectElement("./Sales").Attribute("total").Value);
                ticketDetails.total_amount = ticketDetails.total_amount_due;
                ticketDetails.pos_reported_amount_due = ticketDetails.total_amount_due;
            }
            // Amounts from the Tax elements under Sales are summed into total_tax and are not
            // added to any total.
            foreach (XElement tax in order.XPathSelectElements("./Sales/Tax"))
            {
                if (tax.Attribute("amount") != null)
                {
                    ticketDetails.total_tax += Convert.ToDecimal(tax.Attribute("amount").Value);
                }
            }
            if (order.Attribute("server") != null)
            {
                ticketDetails.server_id = order.Attribute("server").Value.Trim();
            }
            if (order.Attribute("badge") != null)
            {
                ticketDetails.x_server_id = order.Attribute("badge").Value.Trim();
            }
            if (order.Attribute("table") != null)
            {
                ticketIdentifier.tableName = order.Attribute("table").Value.Trim();
            }
            // Each PromoTot becomes a discount modifier with its amount negated, e.g. amount 2.50
            // gives ItemPrice -2.50, wrapped in a nameless MenuItemType parent so the discount
            // sits in order_items as a modifier.
            foreach (XElement discount in order.XPathSelectElements("./Sales/PromoTot"))
            {
                OrderItem item = new OrderItem();
                item.Name = discount.Attribute("name") != null ? discount.Attribute("name").Value.Trim() : "";
                item.Type = OrderItem.TicketItemType.DiscountItemType;
                item.ItemPrice = discount.Attribute("amount") != null ? Convert.ToDecimal(discount.Attribute("amount").Value) : 0;
                item.ItemPrice = -item.ItemPrice;
                OrderItem parentDiscount = new OrderItem();
                parentDiscount.Type = OrderItem.TicketItemType.MenuItemType;
                parentDiscount.itemModifiers.Add(item);
                ticketDetails.order_items.Add(parentDiscount);
            }
            // Each pass opens a new connection. success is reassigned by the reads that follow,
            // the header, each payment lookup and each seat's item query, so its value after the
            // loop reflects the last of these; a missing header row sleeps 500 ms and starts the
            // next pass at once.
            bool success = false;
            int retries = SQL_READ_RETRIES;
            while (!success && retries-- > 0)
            {
                using (SqlConnection con = new SqlConnection(CONNECTION_STRING))
                {
                    con.Open();
                    long checkID = 0;
                    using (SqlCommand cmd = new SqlCommand("SELECT CheckID,OpenDate,CloseDate,Active FROM X_CheckHeader WHERE CheckNo IS NOT NULL AND CheckNo=@CheckNum", con))
                    {
                        cmd.Parameters.AddWithValue("CheckNum", checkId);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            // The assignment inside the condition records whether the header row
                            // exists.
                            if ((success = reader.Read()))
                            {
                                checkID = Convert.ToInt32(reader.GetValue(0));
                                ticketIdentifier.createdTime = DateTime.SpecifyKind(DateTime.ParseExact(Convert.ToString(reader.GetValue(1)), "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture), DateTimeKind.Local);
                                string closeDate = Convert.ToString(reader.GetValue(2)).Trim();
                                int active = Convert.ToInt32(reader.GetValue(3));
                                Log.Debug(String.Format("Fetched data about the check. CheckID: {0}, CreateDate: {1}, CloseDate: {2}, Active: {3}", checkID, ticketIdentifier.createdTime, closeDate, active));
                                // A check counts as closed only when CloseDate is non-blank and
                                // Active is 0; then ticket_close_time takes the parsed close time.
                                if (!string.IsNullOrWhiteSpace(closeDate) && active == 0)
                                {
                                    ticketDetails.ticket_close_time = DateTime.SpecifyKind(DateTime.ParseExact(closeDate, "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture), DateTimeKind.Local);
                                    ticketDetails.closed = true;
                                }
                            }
                            else
                            {
                                Log.Warn("Couldn't read data about the CheckID from Squirrel DB! Retrying");
                                Thread.Sleep(SQL_READ_RETRY_TIMEOUT);
                                continue;
                            }
                        }
                    }
                    // Payments with an amount also need an id attribute, which selects the tender
                    // name; without it the conversion throws. Example: a Sales total of 30.00 with
                    // payments of 10.00 and 5.00 leaves total_amount_due at 15.00 while
                    // total_amount stays 30.00.
                    foreach (XElement payment in order.XPathSelectElements("./Payment"))
                    {
                        if (payment.Attribute("amount") != null)
                        {
                            decimal amount = Convert.ToDecimal(payment.Attribute("amount").Value);
                            int paymentId = Convert.ToInt32(payment.Attribute("id").Value);
                            using (SqlCommand cmd = new SqlCommand("SELECT a.Name from K_Payment a where a.PaymentID=@PaymentID and a.Status=0", con))
                            {
                                cmd.Parameters.AddWithValue("PaymentID", paymentId);
                                using (SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    if ((success = reader.Read()))
                                    {
                                        string paymentName = Convert.ToString(reader.GetValue(0)).Trim();
                                        ticketDetails.payment_items.Add(new PaymentItem
                                        {
                                            Description = "",
                                            TipAmount = 0,
                                            PaymentAmount = amount,
                                            TenderType = paymentName,
                                            posKey = paymentId,
                                            RefNumber = ""
                                        });
                                        ticketDetails.total_amount_due -= amount;
                                        ticketDetails.pos_reported_amount_due = ticketDetails.total_amount_due;
                                    }
                                    else
                                    {
                                        Log.Warn("Can't fetch data about payment in the check! Retrying");
                                        // A payment whose id has no row is left out of
                                        // payment_items and its amount is not subtracted.
                                        Thread.Sleep(SQL_READ_RETRY_TIMEOUT);
                                    }
                                }
                            }
                        }
                    }
                    {
                        // has_seat_no is true only when the Order has exactly one Seat; then that
                        // seat's number becomes seatName, which buildAddItemToOrderRequest later
                        // uses as the seat for new items.
                        bool has_seat_no = false;
                        IEnumerable<XElement> seats = order.XPathSelectElements("./Department/Seat");
                        if (seats != null)
                        {
                            has_seat_no = seats.Count() == 1;
                            foreach (XElement seat in seats)
                            {
                                // A Seat without num is queried as seat 1.
                                int seatNo = 1;
                                if (seat != null && seat.Attribute("num") != null)
                                {
                                    seatNo = Convert.ToInt32(seat.Attribute("num").Value);
                                }
                                if (has_seat_no)
                                {
                                    ticketIdentifier.seatName = Convert.ToString(seatNo);
                                }
                                string parentItemID = "";
                                OrderItem parentItem = null;
                                int parentItemIndex = 0;
                                int index = 0;
                                // Rows are ordered by ItemID so a modifier row comes right after
                                // the item it belongs to; index restarts at 1 for each seat.
                                using (SqlCommand cmd = new SqlCommand("SELECT a.MenuId, b.Name, b.MenuType, Quantity, GrossPrice, OriginalPrice FROM X_CheckItem a JOIN K_Menu b ON a.MenuID=b.MenuID where a.CheckID = @CheckID and a.SeatNo = @SeatNo  Order By a.ItemID asc", con))
                                {
                                    cmd.Parameters.AddWithValue("CheckID", checkID);
                                    cmd.Parameters.AddWithValue("SeatNo", seatNo);
                                    // Reset for each seat, so after the loop success reflects only
                                    // the last seat's query.
                                    success = false;
                                    using (SqlDataReader reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            success = true;
                                            OrderItem item = new OrderItem();
                                            item.Type = OrderItem.TicketItemType.MenuItemType;
                                            item.TotalTax = 0;
                                            item.ItemId = Convert.ToString(reader.GetValue(0)).Trim();
                                            item.Name = Convert.ToString(reader.GetValue(1)).Trim();
                                            SquirrelMenuType menuType = (SquirrelMenuType)Convert.ToInt32(reader.GetValue(2));
                                            item.Quantity = Convert.ToDecimal(reader.GetValue(3));
                                            item.index = ++index;
                                            // A stored quantity of 0 is reported as 1.
                                            if (item.Quantity == 0)
                                            {
                                                item.Quantity = 1;
                                            }
                                            // The price comes from column 5, OriginalPrice.
                                            item.ItemPrice = Convert.ToDecimal(reader.GetValue(5));
                                            // Rows Burger (Item), Cheese (Modifier), Fries (Item)
                                            // get index 1, 2 and 3: Burger and Fries are added to
                                            // order_items, while Cheese goes into Burger's
                                            // itemModifiers with ParentItemId set to Burger's
                                            // MenuId and ParentIndex 1. continue skips the Add
                                            // below for every modifier.
                                            switch (menuType)
                                            {
                                                case SquirrelMenuType.Item:
                                                case SquirrelMenuType.Combo:
                                                case SquirrelMenuType.Item_Plus_Modifier:
                                                    item.Type = OrderItem.TicketItemType.MenuItemType;
                                                    parentItemID = item.ItemId;
                                                    parentItem = item;
                                                    parentItemIndex = item.index;
                                                    break;
                                                default:
                                                    if (parentItem == null)
                                                    {
                                                        Log.Warn("Modifier row has no item before it in the seat. Skipping!");
                                                        // A modifier before any item in the seat is dropped,
                                                        // though its index number is already used.
                                                        continue;
                                                    }
                                                    item.Type = OrderItem.TicketItemType.ItemModifier;
                                                    item.ParentItemId = parentItemID;
                                                    item.ParentIndex = parentItemIndex;
                                                    parentItem.itemModifiers.Add(item);
                                                    continue;
                                            }
                                            ticketDetails.order_items.Add(item);
                                        }
                                        if (!success)
                                        {
                                            Log.Warn("Can't fetch data about payment in the check! Retrying");
                                            Thread.Sleep(SQL_READ_RETRY_TIMEOUT);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // ERROR marks that the database passes ended without a successful read; the amounts
            // parsed from the RecallChk reply are still returned.
            if (!success)
            {
                ticketDetails.x_status = MiveZo.Core.Models.TICKET_STATUS.ERROR;
            }
            return ticketDetails;
        }

        /// <summary>
        /// Only menu and discount items with a quantity of at least 1 are sent; a quantity of 0.5
        /// or any other item type returns false. The freshly loaded ticket details supply server,
        /// department, table and seat for the request.
        /// </summary>
        public bool AddItemToTicket(String userId, IPosTicket ticket, OrderItem item)
        {
            TicketDetails ticketDetails = GetTicketDetails(userId, ticket);
            if (ticketDetails == null)
            {
                Log.Warn("Ticket Details is null");
                return false;
            }
            if (item.Type == OrderItem.TicketItemType.MenuItemType || item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                if (item.Quantity < 1)
                {
                    return false;
                }
                return AddMenuItemToTicket(userId, ticketDetails, item);
            }
            return false;
        }

        /// <summary>
        /// This overload for a list of payments sends nothing and returns false.
        /// </summary>
        public bool AddPaymentToTicket(String userId, IPosTicket ticket, PaymentItems paymentItems, Boolean closeTicket)
        {
            return false;
        }
        /// <summary>
        /// A posKey of 0 or below is resolved by looking up payment.TenderType by name in
        /// K_Payment, with up to three attempts 500 ms apart; the found id is written back into the
        /// caller's payment object. The result is true only when the gateway reply's success
        /// attribute is "true".
        /// </summary>
        public bool AddPaymentToTicket(String userId, IPosTicket ticket, PaymentItem payment, Boolean closeTicket)
        {
            TicketDetails ticketDetails = GetTicketDetails(userId, ticket);
            if (ticketDetails == null)
            {
                Log.Warn("Ticket Details is null");
                return false;
            }
            if (payment.posKey <= 0)
            {
                //Need to fetch payment id first
                bool success = false;
                // A database exception here is logged and the method goes on with posKey
                // unchanged, still sending the payment request.
                try
                {
                    int retries = SQL_READ_RETRIES;
                    while (!success && retries-- > 0)
                    {
                        using (SqlConnection con = new SqlConnection(CONNECTION_STRING))
                        {
                            using (SqlCommand cmd = new SqlCommand("select PaymentID from K_Payment where Name=@Name and status=0", con))
                            {
                                con.Open();
                                cmd.Parameters.AddWithValue("Name", payment.TenderType);
                                using (SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    if ((success = reader.Read()))
                                    {
                                        payment.posKey = Convert.ToInt32(reader.GetValue(0));
                                    }
                                    else
                                    {
                                        Log.Warn("Couldn't read data from Squirrel database! Retrying");
                                        Thread.Sleep(SQL_READ_RETRY_TIMEOUT);
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                    if (!success)
                    {
                        Log.Warn("Couldn't fetch details about payment to add!");
                        return false;
                    }
                }
                catch (Exception e)
                {
                    SquirrelController.Log.Error(String.Format("Error while getting PaymentID from Squirrel DB : {0}", e));
                }
            }
            XDocument request = buildAddPaymentToOrderRequest(ticketDetails, payment);

            XDocument response = callSquirrelAPI(request);
            // Evaluated from the document node, "AddToOrderResult" matches a root element of that
            // name; a null reply or another root gives false.
            XElement responseAddToOrder = response != null ? response.XPathSelectElement("AddToOrderResult") : null;
            if (responseAddToOrder != null && responseAddToOrder.Attribute("success") != null)
            {
                return "true".Equals(responseAddToOrder.Attribute("success").Value.Trim());
            }
            return false;

        }

        // Check price for this one
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            // Matches item.Name exactly against K_Menu and copies the MenuId into ItemId on a hit.
            // A price of 0 is filled from CurrentCost and accepted; otherwise decimal.Equals
            // compares values, so 4.5 and 4.50 match while 4.49 does not.
            if (item.Type == OrderItem.TicketItemType.MenuItemType || item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                decimal price = 0;
                string itemId = null;
                if (CheckMenuItem(item.Name, ref itemId, ref price))
                {
                    item.ItemId = itemId;
                    if (item.ItemPrice.Equals(0))
                    {
                        item.ItemPrice = price;
                        return true;
                    }
                    return decimal.Equals(item.ItemPrice, price);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty collection whatever tickets are passed.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            return new Users();
        }

        /// <summary>
        /// This and the patron methods below return null or false and change nothing.
        /// </summary>
        public String CreateCustomerMapping(String userId, PatronTicket patron)
        {
            return null;
        }

        public String GetCustomerMapping(string userId, string patronId)
        {
            return null;
        }

        public bool AssignPatronToTicket(String userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, dynamic> arguments)
        {
            return false;
        }

        public bool RemovePatronFromTicket(String userId, IPosTicket ticket, string patronId, Dictionary<string, dynamic> arguments)
        {
            return false;
        }

        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return false;
        }

        /// <summary>
        /// Sends a SupplyVersion request carrying only the device attribute and stores the reply's
        /// version attribute in apiVersion; a missing or blank version gives false, and a null
        /// reply leaves apiVersion as it was.
        /// </summary>
        private bool GetSquirrelGatewayVersion()
        {
            XDocument request = new XDocument();
            XElement l1 = new XElement("SupplyVersion");
            l1.Add(new XAttribute("device", Settings.device));
            request.Add(l1);
            XDocument response = callSquirrelAPI(request);
            if (response != null)
            {
                XElement r1;
                if ((r1 = response.XPathSelectElement("/SupplyVersionResult")) != null)
                {
                    apiVersion = r1.Attribute("version") != null ? r1.Attribute("version").Value.Trim() : "";
                    return !String.IsNullOrWhiteSpace(apiVersion);
                }
            }
            return false;
        }

        /// <summary>
        /// Exceptions from Open or the query are not caught here; IsRunning's catch turns them into
        /// false.
        /// </summary>
        private bool CheckDBConnection()
        {
            using (SqlConnection con = new SqlConnection(CONNECTION_STRING))
            {
                using (SqlCommand cmd = new SqlCommand("select 1", con))
                {
                    con.Open();
                    Object result = cmd.ExecuteScalar();
                    return result != null && "1".Equals(Convert.ToString(result));
                }
            }
        }
        /// <summary>
        /// Price example: CurrentCost 3.00 and Quantity 2 give 6.00; a non-zero NetPrice of 5.00
        /// replaces it, and the unit price sent is 5.00 / 2 = 2.50. With NetPrice 0 the unit price
        /// is 3.00. A name not found in K_Menu returns false without contacting the gateway.
        /// </summary>
        private bool AddMenuItemToTicket(String userId, TicketDetails ticketDetails, OrderItem item)
        {
            string squirrelItemID = null;
            decimal squirrelItemPrice = decimal.Zero;
            if (CheckMenuItem(item.Name, ref squirrelItemID, ref squirrelItemPrice))
            {
                decimal itemPrice = squirrelItemPrice * item.Quantity;
                if (itemPrice != item.NetPrice && item.NetPrice != 0)
                {
                    // overwrite for the time beeing
                    itemPrice = item.NetPrice;
                }
                // An ItemId supplied by the caller is kept; the looked-up MenuId fills it only
                // when blank.
                if (String.IsNullOrWhiteSpace(item.ItemId))
                {
                    item.ItemId = squirrelItemID;
                }
                // Each unit goes as its own Item line, so the builder gets the unit price.
                XDocument addItemToOrderResult = callSquirrelAPI(buildAddItemToOrderRequest(ticketDetails, item, (itemPrice / item.Quantity).AsCurrency()));
                XElement addItemToOrderResponse = addItemToOrderResult != null ? addItemToOrderResult.XPathSelectElement("AddToOrderResult") : null;
                if (addItemToOrderResponse != null && addItemToOrderResponse.Attribute("success") != null)
                {
                    return "true".Equals(addItemToOrderResponse.Attribute("success").Value.Trim());
                }
            }
            return false;
        }
        /// <summary>
        /// Builds AddToOrder, Order, Department and Seat with one Item element per unit, each
        /// followed by one Item element per modifier. Example: Quantity 2 with one modifier gives
        /// Item, modifier, Item, modifier. The loop compares ix with the decimal quantity, so 2.5
        /// would give three units. The table attribute carries tableName, which GetTicketDetails
        /// takes from the RecallChk Order.
        /// </summary>
        private XDocument buildAddItemToOrderRequest(TicketDetails ticketDetails, OrderItem item, decimal itemPrice)
        {
            SquirrelTicketIdentifier ticketIdentifier = (SquirrelTicketIdentifier)ticketDetails.ticket;

            XDocument doc = new XDocument();
            XElement l1 = new XElement("AddToOrder",
                new XAttribute("version", apiVersion),
                new XAttribute("device", Settings.device));
            // Order server="0" department="1" table="107"
            XElement l2 = new XElement("Order",
                new XAttribute("server", ticketDetails.server_id),
                new XAttribute("department", ticketIdentifier.departmentNumber),
                new XAttribute("table", ticketIdentifier.tableName));
            // Department num="1"
            XElement l3 = new XElement("Department",
                new XAttribute("num", ticketIdentifier.departmentNumber));

            // Seat num="1">
            XElement l4 = new XElement("Seat", new XAttribute("num", "1"));
            // A non-blank seatName replaces the default seat 1, e.g. seatName "2" puts every Item
            // under Seat num="2".
            if (!String.IsNullOrWhiteSpace(ticketIdentifier.seatName))
            {
                l4 = new XElement("Seat", new XAttribute("num", ticketIdentifier.seatName));
            }
            //Add item a quantity item times
            for (int ix = 0; ix < item.Quantity; ix++)
            {
                XElement l5 = new XElement("Item",
                    new XAttribute("id", item.ItemId),
                    // Set price otherwise the xml is rejected.
                    new XAttribute("price", string.Format("{0:0.00}", itemPrice)));
                l4.Add(l5);
                //if not modifiers add noting
                if (item.itemModifiers != null && item.itemModifiers.Count > 0)
                {
                    foreach (OrderItem modifier in item.itemModifiers)
                    {
                        // Modifiers are priced at their own NetPrice formatted with two decimals,
                        // independent of the unit price passed in.
                        System.Xml.Linq.XElement itemModifier = new XElement("Item",
                            new XAttribute("id", modifier.ItemId), new XAttribute("price", string.Format("{0:0.00}", modifier.NetPrice)));
                        l4.Add(itemModifier);
                    }
                }
            }
            l3.Add(l4);
            l2.Add(l3);
            l1.Add(l2);
            doc.Add(l1);
            return doc;
        }

        /// <summary>
        /// Builds AddToOrder, OrdCheck and Payment for the existing check. The badge is the server
        /// badge from RecallChk when present, else Settings.userId. Amounts use "{0:0.00}", e.g.
        /// 12.5 becomes 12.50, with the current culture's decimal separator.
        /// </summary>
        private XDocument buildAddPaymentToOrderRequest(TicketDetails ticketDetails, PaymentItem payment)
        {
            SquirrelTicketIdentifier ticketIdentifier = (SquirrelTicketIdentifier)ticketDetails.ticket;
            string checkId = ticketIdentifier.checkId;
            XDocument doc = new XDocument();
            XElement l1 = new XElement("AddToOrder",
                new XAttribute("version", apiVersion),
                new XAttribute("device", Settings.device));
            XElement l2 = new XElement("OrdCheck",
                new XAttribute("badge", !string.IsNullOrWhiteSpace(ticketDetails.x_server_id) ? ticketDetails.x_server_id : Settings.userId),
                new XAttribute("department", ticketIdentifier.departmentNumber),
                new XAttribute("check", checkId));
            XElement l3 = new XElement("Payment",
                new XAttribute("id", payment.posKey),
                new XAttribute("amount", string.Format("{0:0.00}", payment.PaymentAmount)),
                new XAttribute("tip", string.Format("{0:0.00}", payment.TipAmount)), new XAttribute("void", "false"), new XAttribute("auth", "done"));
            l2.Add(l3);
            l1.Add(l2);
            doc.Add(l1);
            return doc;
        }

        /// <summary>
        /// Reads the first K_Menu row whose Name matches exactly; on a miss the ref values are left
        /// untouched and false is returned. Exceptions are logged, not thrown, and also give false.
        /// </summary>
        private bool CheckMenuItem(string itemName, ref string itemId, ref decimal itemPrice)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CONNECTION_STRING))
                {
                    using (SqlCommand cmd = new SqlCommand("select MenuID,CurrentCost from K_Menu where Name=@Name and status=0", con))
                    {
                        con.Open();
                        cmd.Parameters.AddWithValue("Name", itemName);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read() == true)
                            {
                                itemId = Convert.ToString(reader.GetValue(0));
                                itemPrice = Convert.ToDecimal(reader.GetValue(1));
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SquirrelController.Log.Error(String.Format("Error while fetching db records: {0}", e));
            }
            return false;
        }

        /// <summary>
        /// Sequence under the lock: start the listener if needed, clear apiResponse, open a new TCP
        /// connection to ipAddress and posListenPort, write the UTF-8 XML text, close it, then
        /// poll. Nothing is read back on this connection; the return value is whatever apiResponse
        /// holds when polling ends, null if no reply arrived.
        /// </summary>
        private XDocument callSquirrelAPI(XDocument doc)
        {
            lock (_tcpConnectionLock)
            {
                // StartListening runs on a thread-pool task that is not awaited, so the request is
                // sent without waiting for the listener to start.
                if (!listener.IsStarted())
                {
                    Task.Run(() => {
                        listener.StartListening();
                    });
                }
                try
                {
                    // Cleared before the request goes out, so the loop below waits for this call's
                    // reply. A reply still held from an earlier call would otherwise end the wait at
                    // once, or be returned when the send fails.
                    apiResponse = null;
                    using (TcpClient client = new TcpClient(Settings.ipAddress, Settings.posListenPort))
                    {
                        using (NetworkStream wNS = client.GetStream())
                        {
                            Log.Debug(String.Format("Request => \n {0}", doc));
                            byte[] reqdata = Encoding.UTF8.GetBytes(doc.ToString());
                            wNS.Write(reqdata, 0, reqdata.Length);
                            wNS.Flush();
                        }
                    }
                    // Deadline in Unix milliseconds, 5000 ms past the end of sending; the loop
                    // wakes every 50 ms and stops early once apiResponse is non-null.
                    long totaltime = DateTimeOffset.Now.ToUnixTimeMilliseconds() + SQUIRREL_API_TIMEOUT;
                    while (apiResponse == null && totaltime > DateTimeOffset.Now.ToUnixTimeMilliseconds())
                    {
                        Thread.Sleep(SQUIRREL_API_WAIT_TIME);
                    }
                }
                catch (Exception e)
                {
                    // Connection and write failures, such as a refused TcpClient connect, are
                    // logged and the method returns apiResponse as it stands.
                    Log.Error(String.Format("Some error: {0}", e));
                }
                return apiResponse;
            }
        }
        /// <summary>
        /// department is added only when showTables is true; GetOpenTickets passes true and 0,
        /// giving showtables="true" department="0".
        /// </summary>
        private XDocument buildOpenTablesRequest(bool showTables, dynamic department)
        {
            XDocument doc = new XDocument();
            XElement l1 = new XElement("OpenTables");
            l1.Add(new XAttribute("version", apiVersion));
            l1.Add(new XAttribute("device", Settings.device));
            l1.Add(new XAttribute("badge", Settings.userId));
            l1.Add(new XAttribute("showtables", showTables));
            if (showTables)
            {
                l1.Add(new XAttribute("department", department));
            }
            doc.Add(l1);
            return doc;
        }

        private XDocument buildListChecksRequest(dynamic table, dynamic department)
        {
            XDocument doc = new XDocument();
            XElement l1 = new XElement("ListChecks");
            l1.Add(new XAttribute("version", apiVersion));
            l1.Add(new XAttribute("device", Settings.device));
            l1.Add(new XAttribute("department", department));
            l1.Add(new XAttribute("table", table));
            doc.Add(l1);
            return doc;
        }
        /// <summary>
        /// badge comes from the caller; GetTicketDetails passes Settings.userId. nolog is written
        /// as "true".
        /// </summary>
        private XDocument buildRecallChkRequest(String department, String check, String badge)
        {
            XDocument doc = new XDocument();
            XElement l1 = new XElement("RecallChk");
            l1.Add(new XAttribute("version", apiVersion));
            l1.Add(new XAttribute("device", Settings.device));
            l1.Add(new XAttribute("department", department));
            l1.Add(new XAttribute("check", check));
            l1.Add(new XAttribute("badge", badge));
            l1.Add(new XAttribute("nolog", true));
            doc.Add(l1);
            return doc;
        }

        /// <summary>
        /// Has no body; apiActive changes through IsRunning, InitSettings and Dispose.
        /// </summary>
        public void InactivateApiAccess()
        {
        }

        /// <summary>
        /// Writes an object with cloud_settings and local_settings to ConfigName in the config
        /// folder. A string argument is parsed as JSON first, so it is stored as a JSON structure
        /// rather than a quoted string; other values are serialized as given. local_settings holds
        /// PhotoPath and the relative path of the config file.
        /// </summary>
        public void SaveVenueSettings(dynamic settings)
        {
            dynamic newConfig = new ExpandoObject();
            // if it's a string try to sent as a Json string
            if (settings is string)
            {
                newConfig.cloud_settings = JsonConvert.DeserializeObject((string)settings);
            }
            else
            {
                newConfig.cloud_settings = settings;
            }
            
            newConfig.local_settings = new { PhotoPath = PhotoPath, ConfigPath = Path.Combine(ConfigPath, ConfigName) };

            // The settings parameter is reused to hold the serialized JSON text written below.
            settings = JsonConvert.SerializeObject(newConfig);
            // Logged through MaskSecrets so any pwd or password property inside cloud_settings
            // shows as "***"; the file receives the unmasked text.
            Log.Info(string.Format("SaveVenueSettings:\n{0}",
                MaskSecrets((object)newConfig, Newtonsoft.Json.Formatting.Indented)));
            // CreateDirectory also creates any missing parent folders.
            var configFolder = Path.Combine(PluginRootFolder,ConfigPath);
            if (!Directory.Exists(configFolder))
            {
                Directory.CreateDirectory(configFolder);
            }
            // FileMode.Create truncates an existing file, so the previous configuration is fully
            // replaced.
            using (var fs = new FileStream(Path.Combine(configFolder, ConfigName), FileMode.Create))
            {
                byte[] config = Encoding.UTF8.GetBytes(settings);
                fs.Write(config, 0, config.Length);
                fs.Flush();
            }

        }

        public String GetProxyIP()
        {
            return Settings.ProxyIP;
        }

        public int GetProxyPort()
        {
            return Settings.ProxyPort;
        }

        /// <summary>
        /// Gives the same absolute folder the constructor passed to Utilities.SetPhotoPath.
        /// </summary>
        public String GetPhotoPath()
        {
            return Path.Combine(PluginRootFolder, PhotoPath);
        }

        public String GetPluginRootFolder()
        {
            return PluginRootFolder;
        }

        // Ticket identifier
        public MiveZo.Core.Models.IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            // Wraps the host's dynamic ticket data; GetTicketDetails and the request builders cast
            // the IPosTicket back to SquirrelTicketIdentifier.
            return new SquirrelTicketIdentifier(ticket);
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        public MiveZo.Core.Models.TicketDetails CreateEmptyTicket(string userId, string patronId, MiveZo.Core.Models.OrderItem item)
        {
            return null;
        }

    }
}
