/*
 * Drives a point-of-sale system through a file exchange: each request is saved as an XML file in
 * the POS folder, and the reply is polled for as a matching XML file, so every POS request goes
 * through callFocusAPI. IsRunning finds the POS, and StartWorkDay opens a session and logs an
 * employee in. That employee's record number stamps most requests and is renewed on a new calendar
 * day or after the POS reports an expired login. The configuration reply is cached in sessionData
 * and used to map item names, ids, price levels, discounts and modifier words. Ticket reads
 * rebuild items, modifiers, discounts, payments and seat balances from check XML. Writes go out as
 * SaveCheck, DiscountCheck or PaymentCheck requests, and item and comment writes open the check
 * with RetrieveCheck first and end with LogoutCheck.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System.Diagnostics.Contracts;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using static Plugins.PosControllerConstants;

//this is an unique namespace, if it's not unique system cannot determine which dll to use
namespace Plugins
{
    /// <summary>
    /// Instances carry only the disposed flag. Everything else, from the login state to the cached
    /// configuration, is static, so constructing or disposing one instance changes what every other
    /// instance sees.
    /// </summary>
    public class FocusController : IPosController, IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private bool disposed = false;

        /// <summary>
        /// Pause in milliseconds between checks for a reply file in callFocusAPI.
        /// </summary>
        private static readonly int apiDelay = 300;
        /// <summary>
        /// Upper bound on the total wait for a reply. With 300 ms steps the loop checks at 0, 300
        /// and so on up to 1800 ms, sleeps once more and gives up at 2100 ms, so each call polls
        /// seven times.
        /// </summary>
        private static readonly int LoopMaxWait = 2000;
        /// <summary>
        /// Answer set for HasPosFeature; any feature outside this array is reported as unsupported.
        /// </summary>
        private static PosFeature[] SupportedFeatures = new[]
        {
                PosFeature.ServerHierarchy,
                PosFeature.CanCreateOrder,
                PosFeature.CanAddMenuItem,
                PosFeature.ListOpenTickets,
                PosFeature.UsesTicketAssignment,
                PosFeature.PartialPayments
        };

        #region Employee Record Number
        /// <summary>
        /// True once StartWorkDay has opened a session and obtained a record number. IsRunning
        /// returns it and clears it when the POS process disappears, and Dispose and InitSettings
        /// clear it as well.
        /// </summary>
        private static bool apiActive = false;
        /// <summary>
        /// Set after InactivateApiAccess logs the station out, so repeated calls with nothing to
        /// log out stay quiet. The next successful login in getEmployeeRecordNumber clears it.
        /// </summary>
        private static bool inactivateMsgSkip = false;
        /// <summary>
        /// Date part of the POS clock, taken from the StartSession reply.
        /// </summary>
        private static DateTime apiSystemTime;
        /// <summary>
        /// Local time of the last successful employee login. getEmployeeRecordNumber logs in again
        /// when this falls on another calendar day, and DateTime.MinValue forces a login on the
        /// next lookup.
        /// </summary>
        private static DateTime apiLastLogin;
        /// <summary>
        /// retval of the most recent reply file that was read. callFocusAPI writes it only when a
        /// reply arrives, so after a timeout it still holds the previous reply's code.
        /// </summary>
        private static int apiLastError = 0;
        /// <summary>
        /// Guards the single re-login after a 161 reply. Because it is per thread, one thread's
        /// re-login doesn't stop another thread from starting its own.
        /// </summary>
        [ThreadStatic]
        private static bool apiRelogin;
        /// <summary>
        /// Counter for correlation ids, raised with Interlocked.Increment on each request and not
        /// reset by InitSettings.
        /// </summary>
        private static int apiIndex = 0;
        /// <summary>
        /// Whole seconds since the Unix epoch at InitSettings. It prefixes every correlation id, so
        /// request files from separate runs get different names.
        /// </summary>
        private static int apiPrefix = 0;
        /// <summary>
        /// Folder for request and reply files, set by CheckFocusRunning on its first success and
        /// null until then. File names are appended to it directly, with no separator added.
        /// </summary>
        private static string apiPath = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets description of plugin
        /// </summary>
        public string Name
        {
            get { return PluginConstants.PluginName; }
        }

        private static string mobileFolder = @"PCsoft\Mobility\"; // omit drive letter & upper level folder
        #endregion

        #region POS Files
        /// <summary>
        /// Request and reply names share the correlation id. With prefix 1000 and index 5, the
        /// request is TOCALL_1000-5.XML and the reply looked for is TORET_1000-5.XML.
        /// </summary>
        private static string REQUEST_FILE(string id) => $"TOCALL_{id}.XML";
        private static string RESPONSE_FILE(string id) => $"TORET_{id}.XML";
        #endregion

        /// <summary>
        /// Host settings from InitSettings; only VenueId is read from them here, when ticket
        /// details are built.
        /// </summary>
        private static MiveZoSettings GlobalSettings { get; set; }
        /// <summary>
        /// Plugin settings, static and replaced both by every constructor call and by InitSettings.
        /// Its EmployeeRecordNumber doubles as the live login state that StartWorkDay,
        /// LogoutStation and InactivateApiAccess set and clear.
        /// </summary>
        private static PluginSettings Settings { get; set; }
        /// <summary>
        /// Keys that SettingsChanged looks for in the incoming JSON and compares with the loaded
        /// settings.
        /// </summary>
        private static string ACCESS_CODE = "AccessCode";
        private static string UDID = "UDID";
        private static string KITCHEN_COMMENT = "KitchenComment";
        private static int MiveZoRewardItemID { get; set; } = -1;
        /// <summary>
        /// Cached menu item id of the kitchen comment item. -1 means not looked up yet or not
        /// found, and GetKitchenCommentMenuItemID repeats the lookup while it is -1.
        /// </summary>
        private static int KitchenCommentMenuItemID { get; set; } = -1;

        /// <summary>
        /// Holds three entries: the cached configuration XmlDocument, its fetch time as a TimeSpan
        /// since the epoch, and an expired flag that IsRunning sets. The keys are the CONFIG_
        /// constants below.
        /// </summary>
        private static Dictionary<string, object> sessionData = new Dictionary<string, object>();
        /// <summary>
        /// Modifier word lookup built from the configuration's general section, keyed by the Extra,
        /// Sub or No word or the digits in each modifier node name. It stays null until the first
        /// configuration reply arrives.
        /// </summary>
        private static Dictionary<string, string> modifiers;

        private const string CONFIG_SESSION_KEY = "configuration";
        private const string CONFIG_LAST_UPDATE_TIME_KEY = "lastUpdateTime";
        private const string CONFIG_EXPIRED = "configExpired";
        /// <summary>
        /// Kitchen comments take the form '== EC &lt;text&gt; =='. A text containing UNASSIGNED
        /// marks the check as no longer tied to a patron.
        /// </summary>
        private const string EC_COMMENT_UNASSIGNED = "UNASSIGNED";
        private const string EC_COMMENT_PREFIX = "== EC";
        private const string EC_COMMENT_SUFFIX = "==";
        /// <summary>
        /// Minutes after which IsRunning flags the cached configuration as expired, so the next
        /// read fetches it again.
        /// </summary>
        private const int CONFIG_UPDATE_DELAY_MINUTES = 60;
        /// <summary>
        /// Reply bodies are cut to this many characters before they are logged.
        /// </summary>
        private const int CONFIG_API_RESPONSE_LOG_MAX_LENGTH = 131072;
        /// <summary>
        /// Patron names longer than this are cut to their first 15 characters inside the comment.
        /// </summary>
        private const int PATRON_NAME_COMMENT_LENGTH = 15;

        /// <summary>
        /// Standard dispose pattern: the finalizer calls Dispose(false), and this path suppresses
        /// the finalizer after cleaning up.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing apiActive is the only cleanup. Since the flag is static, disposing any instance
        /// makes IsRunning, on any instance, try to bring the session back up.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            //Stop anything before we close
            apiActive = false;

            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called on this instance.
        /// </summary>
        ~FocusController()
        {
            Dispose(false);
        }

        #region Helper Functions
        /// <summary>
        /// Finds the modifier word shown before a check item's name. The first three flag nodes
        /// yield their own word (Extra, No or Sub) when their text starts with Y. Prep_Mod_Command
        /// contains none of those words, so its text is looked up in the modifiers map instead. The
        /// first hit in list order wins: FlagsExtra=N and FlagsNo=Y give 'No'. The result is empty
        /// when nothing applies.
        /// </summary>
        private string GetModifierName(XmlNode node)
        {
            string ModifierName = "";
            List<string> NodeNames = new List<string> { "FlagsExtra", "FlagsNo", "FlagsSub", "Prep_Mod_Command" };
            foreach (string NodeName in NodeNames)
            {
                XmlNode nodeModifier = node.SelectSingleNode(NodeName);
                if (nodeModifier != null)
                {
                    // Node names are matched case-sensitively, so the match value is the word
                    // embedded in FlagsExtra, FlagsNo or FlagsSub.
                    Match match = new Regex(@"(Extra)|(Sub)|(No)").Match(nodeModifier.Name);
                    if (!String.IsNullOrWhiteSpace(match.Value))
                    {
                        if (nodeModifier.InnerText.StartsWith("Y"))
                        {
                            ModifierName = match.Value;
                            break;
                        }
                    }
                    else if (!String.IsNullOrWhiteSpace(ModifierName = modifiers.Where(x => x.Key.StartsWith(nodeModifier.InnerText)).FirstOrDefault().Value ?? ""))
                    {
                        // Reached when the map held a key starting with the Prep_Mod_Command text:
                        // text 3 finds the entry keyed 3 and returns its value. Without such a
                        // key, FirstOrDefault gives a default pair whose null Value becomes empty,
                        // and the loop goes on.
                        break;
                    }
                }
            }
            return ModifierName;
        }

        /// <summary>
        /// Text of the element's first child node, or empty for a null element or one without
        /// children.
        /// </summary>
        private string GetElementOrEmptyValue(XmlElement element)
        {
            if (element != null && element.FirstChild != null)
            {
                return element.FirstChild.Value;
            }
            return "";
        }
        /// <summary>
        /// Reads the value attribute, the form that configuration and request elements use. A null
        /// node, or one without that attribute, gives an empty string.
        /// </summary>
        private string GetNodeValueOrEmpty(XmlNode node)
        {
            if (node != null && node.Attributes["value"] != null)
            {
                return node.Attributes["value"].Value;
            }
            return "";
        }

        // general API call
        private XmlDocument callFocusAPI(string api, params object[] elements)
        {
            // Sends one request and waits for its reply. The request is saved into apiPath under a
            // fresh correlation id, and the reply file with the same id is polled every 300 ms for
            // about two seconds. A reply is parsed, logged, deleted and returned, and its retval
            // is stored in apiLastError. No reply returns null. A read error is retried on the
            // next poll, and a fourth one within the wait is rethrown.
            var retval = 0;
            // send API request
            Interlocked.Increment(ref apiIndex);
            // The index is read after the increment, which gives ids such as 1000-5.
            string id = apiPrefix.ToString() + "-" + apiIndex.ToString();
            List<object> elms = new List<object>();
            elms.Add(new XElement("method", new XAttribute("value", api)));
            elms.Add(new XElement("correlation_id", new XAttribute("value", id)));
            // Twelve-hour clock with AM/PM, the same layout that StartSession and GetOpenTickets
            // parse.
            elms.Add(new XElement("timestamp", new XAttribute("value", DateTime.Now.ToString("MM/dd/yyyy hh:mmtt"))));
            // Every request carries method, correlation id, timestamp and udid ahead of the
            // caller's elements. A List<XElement> passed as one element is expanded by LINQ to XML
            // into its members.
            elms.Add(new XElement("udid", new XAttribute("value", Settings.UDID)));
            elms.AddRange(elements);
            XDocument xml = new XDocument(new XElement("call", elms.ToArray()));
            Log.Debug("Request Send:");
            // Only this copy gets the access code masked; the file saved below keeps the real
            // value the POS needs.
            XDocument loggedXml = new XDocument(xml);
            foreach (XElement accessCodeElement in loggedXml.Descendants("employee_access_code"))
            {
                accessCodeElement.SetAttributeValue("value", "***");
            }
            Log.Debug(api + " => \n" + loggedXml.ToString());
            // Saving the request is what the POS reacts to; the reply file name differs only in
            // its prefix.
            xml.Save(apiPath + REQUEST_FILE(id));
            // wait & read response
            int retry = 0;
            int time = 0;
            do
            {
                try
                {
                    // File.Exists can turn true while the POS is still writing. A load that fails
                    // then lands in the catch and is tried again on the next poll.
                    if (File.Exists(apiPath + RESPONSE_FILE(id)))
                    {
                        XmlDocument doc = new XmlDocument();
                        using (StreamReader sr = new StreamReader(apiPath + RESPONSE_FILE(id)))
                        {
                            doc.Load(sr);
                        }
                        Log.Debug($"Received Response:");
                        using (StringWriter sw = new StringWriter())
                        {
                            doc.Save(sw);
                            string responseBody = sw.ToString();
                            // WithMaxLength trims only the logged text to
                            // CONFIG_API_RESPONSE_LOG_MAX_LENGTH characters; the document itself
                            // is returned whole.
                            Log.Debug(api + " => \n" + responseBody.WithMaxLength(CONFIG_API_RESPONSE_LOG_MAX_LENGTH));
                        }
                        if (doc != null && doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0)
                        {
                            // A reply without a retval element leaves retval at 0, so it counts as
                            // success in apiLastError.
                            retval = Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value);
                            // On 161 the login date is cleared so the next record-number lookup
                            // logs in again, and the same request is sent once more. This happens
                            // once for each request: a 161 on the calls of that login or on the
                            // resent request is returned as it is.
                            if (retval == 161 && !apiRelogin)
                            {
                                // employee's last login has expired
                                apiLastLogin = DateTime.MinValue;
                                apiRelogin = true;
                                // If StartWorkDay or the resent request throws, a warning is
                                // logged and the flag is reset in finally. Execution then falls
                                // through to store 161 and return this reply.
                                try
                                {
                                    StartWorkDay();
                                    return callFocusAPI(api, elements);
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn($"An error occurred when trying to LogoutStation& EmployeeClockIn: {ex}");
                                }
                                finally
                                {
                                    apiRelogin = false;
                                }
                            }
                        }
                        // Stored so callers can check the code as well as the document.
                        // GetTicketDetails, CreateEmptyTicket and AddPaymentToTicket treat any
                        // value above zero as an error.
                        apiLastError = retval;
                        // The reply is removed once read; the returned XmlDocument is already held
                        // in memory.
                        File.Delete(apiPath + RESPONSE_FILE(id));
                        Log.Debug($"Response file received (time = {time} ms)");
                        return doc;
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug(ex, "Cannot read focus response.");
                    // retry counts read failures: the first three are logged and retried after the
                    // usual pause, and the fourth is rethrown to the caller.
                    if (retry >= 3)
                    {
                        throw ex;
                    }
                    retry++;
                }
                Thread.Sleep(apiDelay);
                time += apiDelay;
            } while (time < LoopMaxWait);
            // no response
            Log.Debug($"Response file not received within {time} ms");
            // Callers must handle null: several treat it as failure, and GetTicketDetails retries.
            return null;
        }

        /// <summary>
        /// Opens a POS session. It returns false when no reply arrives or retval is positive.
        /// Otherwise it records the POS date from system_timestamp and returns true, even when that
        /// node is absent.
        /// </summary>
        private bool StartSession()
        {
            XmlDocument doc = callFocusAPI("StartSession");

            if (doc == null)
            {
                return false;
            }
            if (doc != null && doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0)
            {
                Int32 retval = Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value);
                if (retval > 0)
                {
                    //There was a problem with the POS API, return false so the plugin is not activated.
                    return false;
                }
            }

            XmlNode nodeTime = doc.SelectSingleNode("/return/system_timestamp");
            if (nodeTime != null)
            {
                // Only the date part is kept. A value in another layout makes ParseExact throw
                // FormatException, which reaches the caller.
                apiSystemTime = DateTime.ParseExact(nodeTime.Attributes["value"].Value.ToString(), "MM/dd/yyyy hh:mmtt", System.Globalization.CultureInfo.InvariantCulture).Date;
            }
            return true;
        }

        /// <summary>
        /// Returns the record number that stamps most requests, logging in when needed. A login
        /// happens when the stored number is blank or the last login was on another calendar day: a
        /// login at 23:50 and a call at 00:05 trigger a new one. EmployeeLogin is tried first, and
        /// retval 108 switches to EmployeeClockin. Only a successful, non-blank result is stored.
        /// Otherwise the stored value is returned, or null when a successful reply lacked
        /// emp_record_number.
        /// </summary>
        private string getEmployeeRecordNumber()
        {
            string record_number = Settings.EmployeeRecordNumber;
            Log.Debug($"Current employee record number - '{record_number}'");
            var success = false;
            // Year and day-of-year together compare whole dates. An apiLastLogin of
            // DateTime.MinValue (year 1) always fails this test, which forces a login.
            if (DateTime.Now.Year != apiLastLogin.Year || DateTime.Now.DayOfYear != apiLastLogin.DayOfYear || String.IsNullOrWhiteSpace(record_number))
            {
                XmlDocument doc = callFocusAPI("EmployeeLogin", new XElement("employee_access_code", new XAttribute("value", Settings.AccessCode)));
                if (doc != null)
                {
                    var retval = Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value);
                    if (retval == 0)
                    {
                        record_number = parseFocusEmployeeRecordNumber(doc);
                        success = true;
                    }
                    else if (retval == 108)
                    {
                        // employee is already logged in at another station - use employee clock-in
                        doc = callFocusAPI("EmployeeClockin", new XElement("employee_access_code", new XAttribute("value", Settings.AccessCode)));
                        if (doc != null && doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0)
                        {
                            // employee retrieval was successful
                            retval = Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value);
                            if (retval == 0)
                            {
                                record_number = parseFocusEmployeeRecordNumber(doc);
                                success = true;
                            }
                        }
                    }
                }
                // Storing the number also re-enables InactivateApiAccess's message and restarts
                // the calendar-day check from now.
                if (success && !String.IsNullOrWhiteSpace(record_number))
                {
                    Settings.EmployeeRecordNumber = record_number;
                    inactivateMsgSkip = false;
                    apiLastLogin = DateTime.Now;
                }
            }
            else
            {
                Log.Debug($"EmployeeLogin API call is skipped. API last login day of year: {apiLastLogin.DayOfYear}, current DoY: {DateTime.Now.DayOfYear}");
            }
            Log.Debug($"Fetched employee record number - '{record_number}'");
            return record_number;
        }

        /// <summary>
        /// Value attribute of the first emp_record_number element, or null when the reply has none.
        /// </summary>
        private String parseFocusEmployeeRecordNumber(XmlDocument doc)
        {
            if (doc.GetElementsByTagName("emp_record_number") != null && doc.GetElementsByTagName("emp_record_number").Count > 0)
            {
                return doc.GetElementsByTagName("emp_record_number")[0].Attributes["value"].Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a configured menu item by name and resolves a price level. The name is compared,
        /// ignoring case, with the name, MenuID and GCName attributes of the item's ID element.
        /// pricenumber is an index into PluginConstants.PriceNumbers, and the element read is
        /// 'price_' plus the entry at that index. On entry, 0 means search and any other value
        /// means check only that level. Returns the item id, or -1 when no item matches or a fixed
        /// level's nonzero price differs.
        /// </summary>
        private int GetMenuItemID(String item_name, ref string price, ref int pricenumber)
        {
            XmlDocument doc = GetConfiguration();
            if (doc.GetElementsByTagName("menuitem") != null)
            {
                foreach (XmlNode menuItem in doc.GetElementsByTagName("menuitem"))
                {
                    string xml_itemId = menuItem.SelectSingleNode("ID")?.Attributes["value"]?.Value;
                    string xml_itemName = menuItem.SelectSingleNode("ID")?.Attributes["name"]?.Value;
                    string xml_itemMenuId = menuItem.SelectSingleNode("ID")?.Attributes["MenuID"]?.Value;
                    string xml_itemGcName = menuItem.SelectSingleNode("ID")?.Attributes["GCName"]?.Value;
                    if (item_name.ToLower().Equals(xml_itemName?.ToLower())
                        || item_name.ToLower().Equals(xml_itemMenuId?.ToLower())
                        || item_name.ToLower().Equals(xml_itemGcName?.ToLower()))
                    {
                        Int32 itemID = Convert.ToInt32(xml_itemId);
                        decimal itemPrice = Convert.ToDecimal(price);
                        // Search mode starts at index 1. With a zero request price, the first
                        // level holding a nonzero price is taken and its text is returned in
                        // price. Otherwise the first level equal to the request wins. Example:
                        // request 4.50 with levels 3.00 and 4.50 gives pricenumber 2, and price
                        // stays as it was.
                        if (pricenumber == 0)
                        {
                            for (Int32 i = 1; i < PluginConstants.PriceNumbers.Count(); i++)
                            {
                                string xml_itemPrice = GetNodeValueOrEmpty(menuItem.SelectSingleNode("price_" + PluginConstants.PriceNumbers[i]));
                                decimal xml_itemNumPrice = 0.0m;
                                if (!String.IsNullOrWhiteSpace(xml_itemPrice))
                                {
                                    xml_itemNumPrice = Convert.ToDecimal(xml_itemPrice);
                                }
                                if (itemPrice.Equals(0.00m))
                                {
                                    if (xml_itemNumPrice.Equals(0.00m)) { continue; }
                                    price = xml_itemPrice;
                                    pricenumber = i;
                                    return itemID;
                                }
                                else
                                {
                                    if (xml_itemNumPrice.Equals(itemPrice))
                                    {
                                        pricenumber = i;
                                        return itemID;
                                    }
                                }
                            }
                            // The item exists but no level fits: the id comes back with
                            // pricenumber 0 and an empty price, which callers read as 'item found,
                            // price not'.
                            price = "";
                            pricenumber = 0;
                            return itemID;
                        }
                        else
                        {
                            // Fixed-level mode. A nonzero request must equal that level's price,
                            // or -1 is returned. A zero request simply takes the level's price
                            // text, which may be empty.
                            string xml_itemPrice = GetNodeValueOrEmpty(menuItem.SelectSingleNode("price_" + PluginConstants.PriceNumbers[pricenumber]));
                            decimal xml_itemNumPrice = 0.00m;
                            if (!String.IsNullOrWhiteSpace(xml_itemPrice))
                            {
                                xml_itemNumPrice = Convert.ToDecimal(xml_itemPrice);
                            }
                            if (!itemPrice.Equals(0.00m))
                            {
                                if (xml_itemNumPrice.Equals(itemPrice)) { return itemID; }
                                price = "";
                                pricenumber = 0;
                                return -1;
                            }
                            price = xml_itemPrice;
                            return itemID;
                        }
                    }
                }
            }
            price = "";
            pricenumber = 0;
            return -1;
        }

        /// <summary>
        /// Resolves the price level like GetMenuItemID, but matches the item by its exact id string
        /// and returns a bool. Items whose VP value is T return true at once with pricenumber -1.
        /// In search mode an item with no fitting level still returns true, with price 0.00 and
        /// pricenumber 0. In fixed mode a mismatch returns false but leaves price as given.
        /// </summary>
        private bool GetMenuItemDetail(String item_id, ref string price, ref int pricenumber)
        {
            XmlDocument doc = GetConfiguration();
            if (doc.GetElementsByTagName("menuitem") != null)
            {
                foreach (XmlNode menuItem in doc.GetElementsByTagName("menuitem"))
                {
                    string xml_itemId = menuItem.SelectSingleNode("ID")?.Attributes["value"]?.Value;
                    string xml_itemName = menuItem.SelectSingleNode("ID")?.Attributes["name"]?.Value;
                    string xml_itemMenuId = menuItem.SelectSingleNode("ID")?.Attributes["MenuID"]?.Value;
                    string xml_itemGcName = menuItem.SelectSingleNode("ID")?.Attributes["GCName"]?.Value;
                    if (item_id.Equals(xml_itemId))
                    {
                        string xml_priceToQuantify = menuItem.SelectSingleNode("VP")?.Attributes["value"]?.Value;
                        if ("T".Equals(xml_priceToQuantify))
                        {
                            // v/q item - no modification
                            pricenumber = -1;
                            return true;
                        }
                        // Parsed after the VP check, so variable items never have their incoming
                        // price read.
                        decimal itemPrice = Convert.ToDecimal(price);
                        if (pricenumber == 0)
                        {
                            for (Int32 i = 1; i < PluginConstants.PriceNumbers.Count(); i++)
                            {
                                string xml_itemPrice = GetNodeValueOrEmpty(menuItem.SelectSingleNode("price_" + PluginConstants.PriceNumbers[i]));
                                decimal xml_itemNumPrice = 0.0m;
                                if (!String.IsNullOrWhiteSpace(xml_itemPrice))
                                {
                                    xml_itemNumPrice = Convert.ToDecimal(xml_itemPrice);
                                }
                                if (itemPrice.Equals(0.00m))
                                {
                                    if (xml_itemNumPrice.Equals(0.00m)) { continue; }
                                    price = xml_itemPrice;
                                    pricenumber = i;
                                    return true;
                                }
                                else
                                {
                                    if (xml_itemNumPrice.Equals(itemPrice))
                                    {
                                        pricenumber = i;
                                        return true;
                                    }
                                }
                            }
                            price = "0.00";
                            pricenumber = 0;
                            return true;
                        }
                        else
                        {
                            string xml_itemPrice = GetNodeValueOrEmpty(menuItem.SelectSingleNode("price_" + PluginConstants.PriceNumbers[pricenumber]));
                            decimal xml_itemNumPrice = 0.00m;
                            if (!String.IsNullOrWhiteSpace(xml_itemPrice))
                            {
                                xml_itemNumPrice = Convert.ToDecimal(xml_itemPrice);
                            }
                            if (!itemPrice.Equals(0.00m))
                            {
                                if (xml_itemNumPrice.Equals(itemPrice)) { return true; }
                                pricenumber = 0;
                                return false;
                            }
                            price = xml_itemPrice;
                            return true;
                        }
                    }
                }
            }
            price = "";
            pricenumber = 0;
            return false;
        }

        /// <summary>
        /// Returns the POS configuration, fetching it when none is cached or IsRunning has flagged
        /// the cache expired. A successful fetch replaces the document, its fetch time and the
        /// modifiers map together, and clears the flag. A missing reply leaves any old copy and the
        /// flag in place, so the next call tries again. With no cached copy and no reply, the final
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private XmlDocument GetConfiguration()
        {
            Dictionary<string, string> tmpModifiers = new Dictionary<string, string>();

            if (!sessionData.ContainsKey(CONFIG_SESSION_KEY) || sessionData.ContainsKey(CONFIG_EXPIRED))
            {
                XmlDocument doc = callFocusAPI("RequestConfiguration");

                if (doc != null)
                {
                    // updating modifiers
                    XmlNodeList generalNodes = doc.GetElementsByTagName("general");
                    if (generalNodes != null && generalNodes.Count > 0)
                    {
                        // PrepModifier also contains Modifier, so any node name that includes
                        // 'Modifier' qualifies.
                        var regex = new Regex(@"(Modifier)|(PrepModifier)");
                        foreach (XmlNode modifierNode in generalNodes[0].ChildNodes)
                        {
                            string value = modifierNode.Attributes["value"].Value;

                            if (!String.IsNullOrWhiteSpace(regex.Match(modifierNode.Name).Value) && !String.IsNullOrWhiteSpace(value))
                            {
                                // The key is the first Extra, Sub or No word or digit run in the
                                // name: 'ModifierExtra' gives Extra and 'PrepModifier12' gives 12.
                                // GetModifierName matches Prep_Mod_Command text against the start
                                // of these keys.
                                Match match = new Regex(@"(Extra)|(Sub)|(No)|\d+").Match(modifierNode.Name);
                                tmpModifiers.Add(match.Value, value);
                            }
                        }
                    }

                    sessionData[CONFIG_SESSION_KEY] = doc;
                    // Fetch time in UTC, which IsRunning compares against
                    // CONFIG_UPDATE_DELAY_MINUTES.
                    sessionData[CONFIG_LAST_UPDATE_TIME_KEY] = Utilities.ToUnixEpoch(DateTime.UtcNow);
                    sessionData.Remove(CONFIG_EXPIRED);
                    // Swapped in only after the whole section is read, so readers never see a
                    // half-built map.
                    modifiers = tmpModifiers;
                }
            }

            return (XmlDocument)sessionData[CONFIG_SESSION_KEY];
        }

        /// <summary>
        /// Looks a discount up by name, ignoring case, and reports its settings. amount_percent is
        /// set when Type is Percent; the other three flags are set when VariableRate, EnterSource
        /// or RequireApproval read Y. Returns the discount id. When nothing matches, or reading any
        /// discount node throws, it returns -1 with every flag false.
        /// </summary>
        private int GetDiscountID(ref OrderItem discount, out bool amount_percent, out bool variable_rate, out bool enter_source, out bool require_approval)
        {
            try
            {
                XmlDocument doc = GetConfiguration();
                if (doc.GetElementsByTagName("discount") != null)
                {
                    foreach (XmlNode menuItem in doc.GetElementsByTagName("discount"))
                    {
                        // ID, Name and the four flag nodes are required. A discount lacking one
                        // throws, which ends the search for all later discounts too.
                        string xml_itemId = menuItem.SelectSingleNode("ID").Attributes["value"].Value;
                        Int32 discountID = Convert.ToInt32(xml_itemId);
                        string xml_itemName = menuItem.SelectSingleNode("Name").Attributes["value"].Value;
                        if (xml_itemName.ToLower().Equals(discount.Name.ToLower()))
                        {
                            if (menuItem.SelectSingleNode("Type").Attributes["value"].Value.ToString().Equals("Percent"))
                            {
                                amount_percent = true;
                            }
                            else
                            {
                                amount_percent = false;
                            }

                            if (menuItem.SelectSingleNode("VariableRate").Attributes["value"].Value.ToString().Equals("Y"))
                            {
                                variable_rate = true;
                            }
                            else
                            {
                                variable_rate = false;
                            }

                            if (menuItem.SelectSingleNode("EnterSource").Attributes["value"].Value.ToString().Equals("Y"))
                            {
                                enter_source = true;
                            }
                            else
                            {
                                enter_source = false;
                            }

                            if (menuItem.SelectSingleNode("RequireApproval").Attributes["value"].Value.ToString().Equals("Y"))
                            {
                                require_approval = true;
                            }
                            else
                            {
                                require_approval = false;
                            }

                            Log.Debug("Discount Name found in RequestConfiguration XML: " + xml_itemId + ", " + xml_itemName);
                            return discountID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to read discount item: {ex}");
            }

            amount_percent = false;
            variable_rate = false;
            enter_source = false;
            require_approval = false;
            return -1;
        }
        
        /// <summary>
        /// Sets name from the discount whose ID value equals ItemId exactly and returns true.
        /// Otherwise it leaves name unchanged and returns false, and GetTicketDetails then falls
        /// back to 'Discount'.
        /// </summary>
        private bool GetDiscountName(String ItemId, ref string name)
        {
            XmlDocument doc = GetConfiguration();

            if (doc.GetElementsByTagName("discount") != null)
            {
                foreach (XmlNode menuItem in doc.GetElementsByTagName("discount"))
                {
                    string discId = menuItem.SelectSingleNode("ID").Attributes["value"].Value;

                    if (String.Equals(discId, ItemId))
                    {
                        if (menuItem.SelectSingleNode("Name") != null && menuItem.SelectSingleNode("Name").Attributes["value"].Value != null)
                        {
                            name = menuItem.SelectSingleNode("Name").Attributes["value"].Value.ToString();
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Flattens an item and its modifier tree, depth first, into check_item elements, with
        /// level counting nesting depth. An item with a modifier that has its own modifier yields
        /// levels 0, 1 and 2 in that order. Menu items, modifiers and service charges must resolve
        /// through GetMenuItemDetail. Any failure returns false and leaves a partial list, which
        /// the caller discards. Items of other types add no line themselves, but their modifiers
        /// are still walked.
        /// </summary>
        private bool AddItemAndModifiersToTicket(string userId, string ticketId, OrderItem item, string seatnum, ref List<XElement> ItemList, int level)
        {
            string price = item.ItemPrice.ToString("N2");
            
            int pricenumber = 0;
            if (item.Type == OrderItem.TicketItemType.MenuItemType || item.Type == OrderItem.TicketItemType.ItemModifier || item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {

                if (!GetMenuItemDetail(item.ItemId, ref price, ref pricenumber))
                {
                    Log.Debug($"{nameof(AddItemToTicket)}: Could not find specified menu item: '{item.Name}'");
                    return false;
                }
                // Menu items and service charges need a matching price level. Modifiers without
                // one fall back to level 10 instead of failing.
                if (pricenumber == 0 && item.Type == OrderItem.TicketItemType.MenuItemType)
                {
                    Log.Debug($"{nameof(AddItemToTicket)}: Could not find specified price ({price}) for menu item: '{item.Name}'");
                    return false;
                }
                if (pricenumber == 0 && item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
                {
                    Log.Debug($"{nameof(AddItemToTicket)}: Could not find specified price ({price}) for service charge item: '{item.Name}'");
                    return false;
                }
                else if (pricenumber == 0)
                {
                    pricenumber = 10;
                }
                List<XElement> xParams = new List<XElement>
                    {
                        new XElement("Key", new XAttribute("value", 0)),
                        new XElement("ID", new XAttribute("value", item.ItemId)),
                        new XElement("GuestCheckName", new XAttribute("value", item.Name)),
                        new XElement("Level", new XAttribute("value", level)),
                        new XElement("Price", new XAttribute("value", item.ItemPrice)),
                        new XElement("Qty", new XAttribute("value", item.Quantity)),
                        new XElement("Seat_Descriptor", new XAttribute("value", seatnum)),
                    };
                // pricenumber -1 marks a VP item, sent without PriceNumber. Price always carries
                // the item's own ItemPrice rather than the configured one.
                if (pricenumber > -1)
                {
                    xParams.Add(new XElement("PriceNumber", new XAttribute("value", pricenumber)));
                }
                ItemList.Add(new XElement("check_item", xParams.ToArray()));
            } // end if

            if (item.itemModifiers != null)
            {
                foreach (var modifier in item.itemModifiers)
                {
                    // Children get level + 1, and the first failure stops the walk.
                    if (!AddItemAndModifiersToTicket(userId, ticketId, modifier, seatnum, ref ItemList, (level + 1)))
                    {
                        Log.Debug($"{nameof(AddItemToTicket)}: Could not add item modifier {modifier.Name} to itemlist");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the check for the seat with RetrieveCheck. Only when the reply holds a CheckRecord
        /// does it build the item lines and send them with SaveCheck, which logs the check out but
        /// keeps the station. The finally block sends LogoutCheck whatever happened, so a failed
        /// build or an exception doesn't leave the check open. A null reply throws inside the try,
        /// is logged, and gives false.
        /// </summary>
        private bool AddMenuItemToTicket(string userId, string ticketId, OrderItem item, string seatnum)
        {
            try
            {
                XmlDocument doc = callFocusAPI("RetrieveCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ticketId)),
                    new XElement("seat_number", new XAttribute("value", seatnum)));
                if (doc.GetElementsByTagName("CheckRecord") != null && doc.GetElementsByTagName("CheckRecord").Count > 0)
                {
                    List<XElement> xParams = new List<XElement>();
                    // The item and its modifiers are added once; the item's line carries the
                    // quantity, which is negative when RemoveItemFromTicket takes it off.
                    if (!AddItemAndModifiersToTicket(userId, ticketId, item, seatnum, ref xParams, 0))
                    {
                        Log.Debug($"{nameof(AddItemToTicket)}: Could not add item {item.Name} to itemlist");
                        return false;
                    }

                    callFocusAPI("SaveCheck",
                        new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                        new XElement("check_number", new XAttribute("value", ticketId)),
                        new XElement("logout_check", new XAttribute("value", "T")),
                        new XElement("logout_station", new XAttribute("value", "F")),
                        new XElement("check_items", xParams.ToArray())
                        );
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to add item to ticket: {ex}");
            }
            finally
            {
                // Runs after the return value is fixed, including after a successful SaveCheck.
                callFocusAPI("LogoutCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ticketId)));
            }
            return false;
        }

        /// <summary>
        /// Only discounts without a parent item get past the first check. A name with no configured
        /// discount then ends with false.
        /// </summary>
        private bool AddDiscountToItem(string userId, string ticketId, OrderItem discount, string seatnum)
        {
            bool amount_percent = false;
            bool variable_rate = false;
            bool enter_source = false;
            bool require_approval = false;
            OrderItem found_item = null;
            decimal discount_amount_to_use = 0.00m;

            try
            {
                if (discount.ParentItemId != null)
                {
                    Log.Debug($"{nameof(AddDiscountToTicket)}: Can only add ticket discount using this function");
                    return false;
                }

                int discountID = GetDiscountID(ref discount, out amount_percent, out variable_rate, out enter_source, out require_approval);
                if (discountID == -1)
                {
                    Log.Debug($"{nameof(AddDiscountToTicket)}: Could not find specified discount item: '{discount.Name}'");
                    return false;
                }

                if (discount.ParentItemId != null)
                {
                    string price = found_item.ItemPrice.ToString("N2");

                    int pricenumber = 0;
                    if (GetMenuItemID(found_item.Name, ref price, ref pricenumber) == -1)
                    {
                        Log.Debug($"{nameof(AddDiscountToItem)}: Could not find specified menu item: '{found_item.Name}'");
                        return false;
                    }
                    if (pricenumber == 0)
                    {
                        Log.Debug($"{nameof(AddDiscountToItem)}: Could not find specified price ({price}) for menu item: '{found_item.Name}'");
                        return false;
                    }
                        
                    discount_amount_to_use = found_item.NetPrice;
                    if (discount_amount_to_use < 0.00m)
                    {
                        discount_amount_to_use = -discount_amount_to_use;
                    }
                }

                List<XElement> xParams = new List<XElement>
                    {
                        new XElement("Key", new XAttribute("value", 0)),
                        new XElement("ID", new XAttribute("value", discountID)),
                        new XElement("Seat_Descriptor", new XAttribute("value", seatnum)),
                        new XElement("Level", new XAttribute("value", 0)),
                        new XElement("Amount", new XAttribute("value", found_item.NetPrice)),
                        new XElement("DiscountAmount", new XAttribute("value", found_item.NetPrice)),
                        new XElement("DiscountRate", new XAttribute("value", found_item.ItemPercent)),
                        new XElement("Qty", new XAttribute("value", 1))
                    };

                List<XElement> optionalParams = new List<XElement>
                    {
                    };

                XmlDocument doc = callFocusAPI("SaveCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ticketId)),
                    new XElement("seat_number", new XAttribute("value", seatnum)),
                    new XElement("logout_check", new XAttribute("value", "T")),
                    new XElement("logout_station", new XAttribute("value", "F")),
                    new XElement("check_items", new XElement("DiscountRecord", xParams.ToArray())));
                Log.Debug($"{nameof(AddDiscountToTicket)}: " + doc.OuterXml);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to add discount to ticket: {ex}");
            }
            return false;
        }

        /// <summary>
        /// Applies a configured discount to the whole check through DiscountCheck. EnterSource adds
        /// a discount_source element. VariableRate adds the amount: ItemPercent for percent
        /// discounts and ItemPrice otherwise, so a variable 15 percent discount sends 15. A failed
        /// lookup returns false, and exceptions after that are logged.
        /// </summary>
        private bool AddDiscountToTicket(string userId, string ticketId, OrderItem discount, string seatnum)
        {
            bool amount_percent = false;
            bool variable_rate = false;
            bool enter_source = false;
            bool require_approval = false;

            try
            {
                int discountID = GetDiscountID(ref discount, out amount_percent, out variable_rate, out enter_source, out require_approval);
                if (discountID == -1)
                {
                    Log.Debug($"{nameof(AddDiscountToTicket)}: Could not find specified discount item: '{discount.Name}'");
                    return false;
                }

                List<XElement> xParams = new List<XElement>
                    {
                        new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                        new XElement("check_number", new XAttribute("value", ticketId)),
                        new XElement("seat_number", new XAttribute("value", seatnum)),
                        new XElement("discount_id", new XAttribute("value", discountID))
                    };

                if (enter_source)
                {
                    xParams.Add(new XElement("discount_source", new XAttribute("value", "MiveZo")));
                }

                if (variable_rate)
                {
                    if (amount_percent)
                    {
                        xParams.Add(new XElement("discount_amount", new XAttribute("value", discount.ItemPercent)));
                    }
                    else
                    {
                        xParams.Add(new XElement("discount_amount", new XAttribute("value", discount.ItemPrice)));
                    }
                }
                // The list goes in as one params element, and LINQ to XML expands it into separate
                // children of the call element.
                callFocusAPI("DiscountCheck", xParams);
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to add discount to ticket: {ex}");
            }
            return true;
        }
        #endregion

        #region IPosController methods
        /// <summary>
        /// Loads settings without host data. Because Settings is static, each new instance replaces
        /// whatever InitSettings loaded earlier.
        /// </summary>
        public FocusController()
        {
            Settings = PluginSettings.LoadSettings(null);
        }

        public bool HasPosFeature(PosFeature Feature)
        {
            return SupportedFeatures.Contains(Feature);
        }

        /// <summary>
        /// Reports the configured access code, as text, as the manager id.
        /// </summary>
        public string GetManagerId()
        {
            return Settings.AccessCode.ToString();
        }

        /// <summary>
        /// Works in two phases. While apiPath is unset, it only resolves the POS process's base
        /// path; if one is found, it stores the file folder and returns true without checking the
        /// process. Once apiPath is set, it returns whether the process is running. An unresolved
        /// path logs a warning and returns false.
        /// </summary>
        private Boolean CheckFocusRunning()
        {
            if (apiPath == null)
            {
                // first time and subsequent attempts
                string basePath = Utilities.GetProcessPath(Name);
                if (basePath != null)
                {
                    // construct full pathname from base path + mobile folder
                    apiPath = basePath + mobileFolder;
                    Log.Debug($"API request files folder is '{apiPath}'");
                    return true;
                }
                else
                {
                    Log.Warn("Couldn't evaluate the process base path.");
                }
            }
            else if (Utilities.CheckProcessRunning(Name))
            {
                return true;
            }
            Log.Debug("Probably, POS is down");
            return false;
        }

        /// <summary>
        /// Polled health check with side effects. It first flags the cached configuration expired
        /// once more than 60 minutes have passed since its fetch: a fetch at minute 0 and a call at
        /// minute 61 set the flag. An active session is then checked against the running process,
        /// and an inactive one triggers discovery and StartWorkDay. Any exception marks the session
        /// inactive.
        /// </summary>
        public bool IsRunning()
        {
            try
            {
                if (sessionData.ContainsKey(CONFIG_LAST_UPDATE_TIME_KEY))
                {
                    TimeSpan lastUpdate = (TimeSpan)sessionData[CONFIG_LAST_UPDATE_TIME_KEY];
                    TimeSpan currentTime = Utilities.ToUnixEpoch(DateTime.UtcNow);

                    if (currentTime.Subtract(lastUpdate).TotalMinutes > CONFIG_UPDATE_DELAY_MINUTES)
                    {
                        sessionData[CONFIG_EXPIRED] = true;
                    }
                }

                if (apiActive)
                {
                    if (!Utilities.CheckProcessRunning(Name))
                    {
                        apiActive = false;
                        Log.Debug($"The {Name} process is not found in the system. POS is down.");
                    }
                }
                else if (CheckFocusRunning())
                {
                    Log.Debug($"The POS process is found, trying to login station and clock-in MiveZo employee");
                    StartWorkDay();
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"isRunning: An error occurred initializing plugin (POS Offline?): {ex}");
                apiActive = false;
            }
            // Reflects this call's own work, since StartWorkDay may have just set the flag.
            return apiActive;
        }

        /// <summary>
        /// Brings the POS session up from scratch; callFocusAPI also calls it after a 161 reply. A
        /// stored record number means an earlier login, so the station is logged out first, which
        /// blanks the number. StartSession follows, and getEmployeeRecordNumber then logs in
        /// because the number is blank. apiActive is set only when a number comes back; failures
        /// leave it as it was.
        /// </summary>
        private void StartWorkDay()
        {
            if (!String.IsNullOrWhiteSpace(Settings.EmployeeRecordNumber))
            {
                Log.Debug($"Employee Record Number is not empty, trying to logout station first");
                LogoutStation();
            }
            Log.Debug($"Trying to start a new session");
            if (StartSession())
            {
                if (String.IsNullOrWhiteSpace(getEmployeeRecordNumber()))
                {
                    Log.Warn("Employee Record Number is empty. Further API requests couldn't be processed.");
                }
                else
                {
                    apiActive = true;
                }
            }
            else
            {
                Log.Debug($"There is a problem with starting session for MiveZo, please check previous log records for POS errorneous response");
            }
        }

        /// <summary>
        /// Sends LogoutStation and blanks the stored record number whatever the reply, so the next
        /// lookup must log in again.
        /// </summary>
        private void LogoutStation()
        {
            callFocusAPI("LogoutStation");
            Settings.EmployeeRecordNumber = null;
        }

        /// <summary>
        /// Tells the host whether new JSON settings differ from the loaded ones in access code,
        /// UDID or kitchen comment, answering true at the first difference found. Keys missing from
        /// the JSON don't count. The access code is converted to Int32 for the comparison, so a
        /// non-numeric value throws inside the try and gives false.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            if (json == null)
            {
                return false;
            }
        
            // json must hold a string. It is parsed before the try, so a parse failure reaches the
            // caller.
            var jsonObject = JsonConvert.DeserializeObject<Dictionary<String, dynamic>>((string)json);

            try
            {
                if (jsonObject.ContainsKey(ACCESS_CODE) &&
                    !Settings.AccessCode.Equals(Convert.ToInt32(jsonObject[ACCESS_CODE])))
                {
                    return true;
                }
                else if (jsonObject.ContainsKey(UDID) &&
                        !string.Equals(Settings.UDID, Convert.ToString(jsonObject[UDID])))
                {
                    return true;
                }
                else if (jsonObject.ContainsKey(KITCHEN_COMMENT) &&
                        !string.Equals(Settings.KitchenComment, Convert.ToString(jsonObject[KITCHEN_COMMENT])))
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
        /// Resets the session for new host settings. apiActive is cleared so the next IsRunning
        /// runs StartWorkDay, and a fresh apiPrefix separates this run's file names from older
        /// ones. apiLastLogin is reset so the next record-number lookup logs in. apiPath, apiIndex,
        /// the cached configuration and the kitchen comment item id are kept.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            apiActive = false;
            GlobalSettings = globalSettings;
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
            Log.Debug($"Plugin Settings Loaded: ");
            var loggedSettings = JObject.FromObject(Settings);
            // Logged copy only: any property whose name contains 'access', in any case, is shown
            // as ***.
            foreach (var property in loggedSettings.Properties().Where(p => p.Name.IndexOf("access", StringComparison.OrdinalIgnoreCase) >= 0).ToList())
            {
                property.Value = "***";
            }
            Log.Debug(JsonConvert.SerializeObject(loggedSettings));
            // Whole seconds since the Unix epoch, truncated by the cast to Int32.
            apiPrefix = (Int32)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            apiLastLogin = DateTime.MinValue;
            return true;
        }

        /// <summary>
        /// Derives the server list from the open tickets passed in: one user per server name,
        /// compared ignoring case. Tickets whose server id is blank or '0' are skipped. The name
        /// test runs first, so a '0'-id ticket doesn't block a later ticket with the same name and
        /// a real id.
        /// </summary>
        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            var loggedInUsers = new Users();

            if (tickets != null && tickets.openTicketDetails != null)
            {
                foreach (var ticket in tickets.openTicketDetails)
                {
                    bool isNewUser = true;
                    foreach (var existingUser in loggedInUsers)
                    {
                        if (ticket.server_name.ToLower().Equals(existingUser.UserName.ToLower()))
                        {
                            isNewUser = false;
                            break;
                        }
                    }
                    if (isNewUser && !string.IsNullOrWhiteSpace(ticket.server_id) && !"0".Equals(ticket.server_id))
                    {
                        var user = new User()
                        {
                            UserId = ticket.server_id.ToString(),
                            UserName = ticket.server_name
                        };

                        loggedInUsers.Add(user);
                    }
                }
            }
            //Get a list of logged in employees
            return loggedInUsers;
        }

        public string CreateCustomerMapping(string userId, PatronTicket customer)
        {
            // not supported
            return null;
        }

        public string GetCustomerMapping(string userId, string patronId)
        {
            // not supported
            return null;
        }

        /// <summary>
        /// Assignment is recorded as a kitchen comment carrying the patron's joined names.
        /// AddItemToTicket routes comment items to the comment method below, which formats and
        /// truncates the text and replaces any earlier assignment on the seat.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, dynamic> arguments)
        {
            var orderItem = new OrderItem()
            {
                Type = OrderItem.TicketItemType.CommentItemType,
                Name = Settings.KitchenComment,
                Description = Utilities.JoinNames(patron.firstName, patron.lastName)
            };
            return AddItemToTicket(userId, ticket, orderItem);
        }

        /// <summary>
        /// Unassigns by writing an UNASSIGNED comment. An ERROR status from GetTicketDetails
        /// returns false so the caller can retry. A split ticket gets one comment per nested seat
        /// ticket that isn't closed, each sent through AddItemToTicket with the ticket argument as
        /// given. An unsplit ticket with items gets one comment. A ticket with no items returns
        /// true with nothing sent.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, dynamic> arguments)
        {
            var ticketDetails = GetTicketDetails(userId, ticket, patronId);
            if (ticketDetails.x_status == TICKET_STATUS.ERROR)
            {
                Log.Debug("Couldn't remove patron from ticket. Probably, ticket is in use. Need to retry!");
                return false;
            }
            if (ticketDetails.splitted && ticketDetails.splitNestedTickets != null && ticketDetails.splitNestedTickets.Count > 0)
            {
                Log.Debug($"Removing patron assignment from split nested tickets");
                foreach (var nestedTicket in ticketDetails.splitNestedTickets) {
                    if (nestedTicket.closed)
                    {
                        continue;
                    }
                    var orderItem = new OrderItem()
                    {
                        Type = OrderItem.TicketItemType.CommentItemType,
                        Name = Settings.KitchenComment,
                        Description = EC_COMMENT_UNASSIGNED
                    };
                    if (!AddItemToTicket(userId, ticket, orderItem))
                    {
                        Log.Debug("Couldn't remove patron from ticket, need to retry!");
                        return false;
                    }
                }
            }
            else if (ticketDetails.order_items != null && ticketDetails.order_items.Count > 0)
            {

                var orderItem = new OrderItem()
                {
                    Type = OrderItem.TicketItemType.CommentItemType,
                    Name = Settings.KitchenComment,
                    Description = EC_COMMENT_UNASSIGNED
                };

                return AddItemToTicket(userId, ticket, orderItem);
            }
            return true;
        }

        /// <summary>
        /// Entry point for adding anything to a check; the ticket must be the identifier type this
        /// controller creates, or the cast throws. A blank seat becomes seat 1. Menu items, service
        /// charges and discounts need a quantity of at least 1, so 0.5 or negative quantities are
        /// refused; removals go through RemoveItemFromTicket. Comments skip the quantity rule, and
        /// other types return false.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            var focusTicket = (FocusTicketIdentifier)ticket;
            string ticketId = focusTicket.checkId;
            string seat_number = focusTicket.seatNumber;
            if (String.IsNullOrWhiteSpace(seat_number))
            {
                seat_number = "1";
            }

            // Items arriving without an id get one from a name lookup. Only the id is kept, stored
            // as text even when it is -1, and '-1' then fails GetMenuItemDetail for menu items.
            if (String.IsNullOrWhiteSpace(item.ItemId))
            {
                int pricenumber = 0;
                string price = item.ItemPrice.ToString();
                int itemID = GetMenuItemID(item.Name, ref price, ref pricenumber);
                item.ItemId = itemID.ToString();
            }

            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                if (item.Quantity < 1.0m) 
                { 
                    return false; 
                }
                return AddMenuItemToTicket(userId, ticketId, item, seat_number);
            }
            else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                if (item.Quantity < 1.0m)
                {
                    return false;
                }
                return AddMenuItemToTicket(userId, ticketId, item, seat_number);
            }
            else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                if (item.Quantity < 1.0m) { return false; }
                return AddDiscountToTicket(userId, ticketId, item, seat_number);
            }
            else if (item.Type == OrderItem.TicketItemType.CommentItemType)
            {
                return AddMiveZoComment(userId, ticketId, item, seat_number);
            }
            return false;
        }

        /// <summary>
        /// Writes the patron comment for one seat and keeps at most one live assignment per seat.
        /// With no kitchen comment item configured, it returns true without reading the check.
        /// After RetrieveCheck, the last line on the matching seat that uses the comment item gives
        /// the current state: no EC comment, assigned or unassigned. If no seat matches seat_name,
        /// nothing is written and false is returned.
        /// </summary>
        private bool AddMiveZoComment(string userId, string ticketId, OrderItem item, string seat_name)
        {
            try
            {

                var ecRewardItemID = GetKitchenCommentMenuItemID();
                if (ecRewardItemID == -1)
                {
                    Log.Warn($"{nameof(AddMiveZoComment)}: Could not find EC Kitchen Comment menu item: '{item.Name}'. Skip assign/unassign procedure");
                    return true;
                }

                if (String.IsNullOrWhiteSpace(item.Description))
                {
                    Log.Warn($"No EC Comment to add!");
                    return false;
                }

                XmlDocument doc = callFocusAPI("RetrieveCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ticketId)),
                    new XElement("seat_number", new XAttribute("value", seat_name)));

                bool ECcustomerAdded = false;
                bool ECcustomerUnassigned = false;
                string existingComment = null;

                if (doc.SelectNodes("//Seats/Seat") != null)
                {
                    foreach (XmlNode seat in doc.SelectNodes("//Seats/Seat"))
                    {
                        XmlNode seatRecord = seat.SelectSingleNode("SeatRecord");
                        if (seatRecord != null)
                        {
                            string xml_seat_id = seatRecord.SelectSingleNode("SeatNumber") != null ? seatRecord.SelectSingleNode("SeatNumber").InnerText : "";

                            if (String.Equals(xml_seat_id, seat_name))
                            {
                                XmlNodeList itemNodes = seat.SelectNodes("CheckItemRecord");
                                if (itemNodes != null)
                                {
                                    XmlNode ecCommentNode = null;
                                    foreach (XmlNode itemNode in itemNodes)
                                    {
                                        // The loop keeps overwriting ecCommentNode, so the last
                                        // matching line on the seat is the one read.
                                        if (itemNode.SelectSingleNode("RecordNumber") != null && ecRewardItemID == Convert.ToInt32(itemNode.SelectSingleNode("RecordNumber").InnerText))
                                        {
                                            ecCommentNode = itemNode;
                                        }
                                    }
                                    if (ecCommentNode != null)
                                    {
                                        existingComment = ecCommentNode.SelectSingleNode("GuestCheckName") != null ? ecCommentNode.SelectSingleNode("GuestCheckName").InnerText : null;
                                        if (!String.IsNullOrWhiteSpace(existingComment))
                                        {
                                            Log.Debug("Found EC comment: " + existingComment);
                                            // Comments without the '== EC' prefix count as no
                                            // assignment.
                                            if (existingComment.StartsWith(EC_COMMENT_PREFIX))
                                            {
                                                // it's EC comment
                                                if (existingComment.IndexOf(EC_COMMENT_UNASSIGNED) > -1)
                                                {
                                                    //order was previously unassigned
                                                    Log.Debug($"The order was previously unassigned");
                                                    ECcustomerUnassigned = true;
                                                }
                                                else
                                                {
                                                    //order is currently assigned to a EC customer
                                                    Log.Debug($"The order is currently assigned to the EC patron");
                                                    ECcustomerAdded = true;
                                                }
                                            }
                                        }
                                    }
                                    // Decision table. Unassign when already unassigned, or when
                                    // nothing is assigned: skip. Assign with the same text: skip.
                                    // Assign while another patron holds the seat: an unassign
                                    // line, then the new one. Any other assign: the new line only.
                                    // Unassign while assigned: one line reading '== EC UNASSIGNED
                                    // =='.
                                    bool itemDescrUnassigned = item.Description.IndexOf(EC_COMMENT_UNASSIGNED) > -1;
                                    if (itemDescrUnassigned && ECcustomerUnassigned)
                                    {
                                        Log.Debug("The order is already unassigned. No need to add EC Comment. Skip");
                                        return true;
                                    }
                                    else if (itemDescrUnassigned && !ECcustomerAdded)
                                    {
                                        Log.Debug("The order has no EC customer. No need to add EC Comment. Skip");
                                        return true;
                                    }
                                    List<XElement> xParams = new List<XElement>();
                                    // The description is cut to 15 characters:
                                    // 'ABCDEFGHIJKLMNOPQRST' becomes '== EC ABCDEFGHIJKLMNO =='.
                                    string ecComment = EC_COMMENT_PREFIX + " " + item.Description.Substring(0, Math.Min(item.Description.Length, PATRON_NAME_COMMENT_LENGTH)) + " " + EC_COMMENT_SUFFIX;
                                    if (ECcustomerAdded && !itemDescrUnassigned)
                                    {
                                        // The existing text was read from the line's
                                        // GuestCheckName, so the two strings must match exactly
                                        // for the skip.
                                        if (String.Equals(ecComment, existingComment))
                                        {
                                            Log.Warn($"The order is already assigned to this patron. Nothing to do, skip!");
                                            return true;
                                        }
                                        Log.Warn($"The order is already assigned to another EC patron. Unassign previous EC patron first");
                                        xParams.Add(
                                            new XElement("check_item",
                                                new List<XElement>
                                                    {
                                                        new XElement("Key", new XAttribute("value", 0)),
                                                        new XElement("ID", new XAttribute("value", ecRewardItemID)),
                                                        new XElement("Kitchen_Comment", new XAttribute("value", EC_COMMENT_PREFIX + " " + EC_COMMENT_UNASSIGNED + " " + EC_COMMENT_SUFFIX)),
                                                        new XElement("Level", new XAttribute("value", 0)),
                                                        new XElement("Seat_Descriptor", new XAttribute("value", seat_name))
                                                    }));
                                    }
                                    xParams.Add(
                                        new XElement("check_item",
                                            new List<XElement>
                                                {
                                                        new XElement("Key", new XAttribute("value", 0)),
                                                        new XElement("ID", new XAttribute("value", ecRewardItemID)),
                                                        new XElement("Kitchen_Comment", new XAttribute("value", ecComment)),
                                                        new XElement("Level", new XAttribute("value", 0)),
                                                        new XElement("Seat_Descriptor", new XAttribute("value", seat_name))
                                                }));

                                    // When two lines are built, both go out in one SaveCheck, the
                                    // unassign line first.
                                    callFocusAPI("SaveCheck",
                                        new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                                        new XElement("check_number", new XAttribute("value", ticketId)),
                                        new XElement("logout_check", new XAttribute("value", "T")),
                                        new XElement("logout_station", new XAttribute("value", "F")),
                                        new XElement("check_items", xParams));

                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to add item to ticket: {ex}");
            }
            finally
            {
                // Sent on every path, including the early returns above, because they all sit
                // inside the try. That even includes the returns that come before RetrieveCheck.
                callFocusAPI("LogoutCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ticketId)));
            }
            return false;
        }

        /// <summary>
        /// Resolves the menu item named by the KitchenComment setting and caches its id. A failed
        /// lookup stores -1, which the guard treats as uncached, so lookups repeat until one
        /// succeeds. A found id stays cached for the process lifetime, across InitSettings and
        /// configuration refreshes. Price 0 with level 0 puts GetMenuItemID in search mode, but
        /// only the id is used.
        /// </summary>
        private int GetKitchenCommentMenuItemID()
        {
            if (KitchenCommentMenuItemID != -1)
            {
                return KitchenCommentMenuItemID;
            }
            string price = "0";
            int pricenumber = 0;
            if (String.IsNullOrWhiteSpace(Settings.KitchenComment))
            {
                return -1;
            }
            KitchenCommentMenuItemID = GetMenuItemID(Settings.KitchenComment, ref price, ref pricenumber);
            return KitchenCommentMenuItemID;
        }

        /// <summary>
        /// Removal sends the same request as an add with the quantity negated: removing 2 of an
        /// item posts a check line with Qty -2. The quantity test runs on the original, so only
        /// quantities of at least 1 are accepted. A blank seat becomes seat 1. Discounts take the
        /// same route into AddDiscountToTicket, and comments and other types return false.
        /// </summary>
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            var focusTicket = (FocusTicketIdentifier)ticket;
            string ticketId = focusTicket.checkId;
            string seat_number = focusTicket.seatNumber;
            if (String.IsNullOrWhiteSpace(seat_number))
            {
                seat_number = "1";
            }

            // item2 is a copy, so negating its quantity leaves the caller's item as it was.
            OrderItem item2 = (OrderItem)item.Clone();

            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                if (item.Quantity < 1.0m) { return false; }
                item2.Quantity = -item2.Quantity;
                return AddMenuItemToTicket(userId, ticketId, item2, seat_number);
            }
            else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                if (item.Quantity < 1.0m) { return false; }
                item2.Quantity = -item2.Quantity;
                return AddMenuItemToTicket(userId, ticketId, item2, seat_number);
            }
            else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                if (item.Quantity < 1.0m) { return false; }
                item2.Quantity = -item2.Quantity;
                return AddDiscountToTicket(userId, ticketId, item2, seat_number);
            }
            return false;
        }

        /// <summary>
        /// Lists open checks from RetrieveCheckList: one entry per tab element, with its id, tab
        /// name, open time and owner name. Open_Time uses the twelve-hour layout and is marked as
        /// local time, while GetTicketDetails later stores createdTime in UTC. An exception stops
        /// the loop and returns the tickets read so far.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            OpenTickets openTickets = new OpenTickets();
            try
            {
                XmlDocument doc = callFocusAPI("RetrieveCheckList", new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())));

                if (doc != null && doc.GetElementsByTagName("tab") != null)
                {
                    foreach (XmlNode checkRecord in doc.GetElementsByTagName("tab"))
                    {
                        FocusTicketIdentifier ticket = new FocusTicketIdentifier(checkRecord.SelectSingleNode("ID").Attributes["value"].Value)
                        {
                            tableName = checkRecord.SelectSingleNode("TabName").Attributes["value"].Value,
                            createdTime = DateTime.SpecifyKind(DateTime.ParseExact(checkRecord.SelectSingleNode("Open_Time").Attributes["value"].Value, "MM/dd/yyyy hh:mmtt", System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Local)

                        };

                        OpenTicket tick = new OpenTicket()
                        {
                            PosTicket = ticket,
                            UserName = checkRecord.SelectSingleNode("Owner_Name").Attributes["value"].Value
                        };
                        openTickets.ticketSummaryList.Add(tick);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "GetOpenTickets: An error occurred trying to get ticket list: {0}");
            }

            return openTickets;
        }


        /// <summary>
        /// Maps a check line Key to its RecordNumber, searching the lines of every seat, and
        /// returns null when no line has that key. GetTicketDetails uses it to tell modifiers from
        /// top-level items. ParentIndex is 0 when ItemKey is absent, which resolves to null unless
        /// some line's Key is 0.
        /// </summary>
        public string GetItemLookup(XmlDocument doc, int index)
        {

            foreach (XmlNode seat in doc.SelectNodes("//Seats/Seat"))
            {
                if (seat.SelectNodes("CheckItemRecord") != null)
                {
                    foreach (XmlNode node in seat.SelectNodes("CheckItemRecord"))
                    {
                        if (node.SelectSingleNode("Key") != null && node.SelectSingleNode("RecordNumber") != null &&
                            Convert.ToInt32(node.SelectSingleNode("Key").InnerText) == index)
                        {
                            return node.SelectSingleNode("RecordNumber").InnerText;
                        }
                    }
                }
            }

            return null;
        }

        private bool AddItemModifier(ref OrderItems itemList, OrderItem item)
        {
            if (itemList == null)
            {
                return false;
            }

            if (item.ParentItemId == null)
            {
                itemList.Add(item);
                return true;
            }

            foreach (OrderItem i in itemList)
            {
                if (i.index == item.ParentIndex)
                {
                    i.itemModifiers.Add(item);
                    return true;
                }

                // ref can't take a property, so the modifiers go through a local and are written
                // back when the recursive call succeeds.
                OrderItems itemMods = i.itemModifiers; // make local copy of Property, do not remove!!!

                if (AddItemModifier(ref itemMods, item))
                {
                    i.itemModifiers = itemMods;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes an item from the tree. A top-level item is looked for only in the top list, by
        /// index, then removed with List.Remove, which compares with Equals. A modifier is removed
        /// from the item whose index equals its ParentIndex, found depth first. Returns false on a
        /// null or empty list or when nothing matches. Returning right after each Remove keeps the
        /// foreach from resuming over a changed list.
        /// </summary>
        private bool RemoveItemModifier(ref OrderItems itemList, OrderItem item)
        {
            if (itemList == null || itemList.Count == 0)
            {
                return false;
            }

            foreach (OrderItem i in itemList)
            {
                if (item.ParentItemId == null)
                {
                    if (i.index == item.index)
                    {
                        itemList.Remove(item);
                        return true;
                    }
                    continue;
                }

                if (i.index == item.ParentIndex)
                {
                    i.itemModifiers.Remove(item);
                    return true;
                }

                OrderItems itemMods = i.itemModifiers;

                if (RemoveItemModifier(ref itemMods, item))
                {
                    i.itemModifiers = itemMods;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds a check from PrepaymentCheck: server, table, times, split state, and per seat
        /// its items with modifiers, discounts, gratuity, fees, payments, tax and remaining
        /// balance. An unsplit check takes the first seat processed; a split check adds each open
        /// seat as a nested ticket and copies the seat the caller named. Status starts as ERROR,
        /// and retval 127 or 131 gives CLOSED. Exceptions are logged, and the result is returned as
        /// far as it got.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)
        {
            decimal serviceFee = 0.00m;
            decimal orderTypeFee = 0.00m;

            FocusTicketIdentifier focusTicket = (FocusTicketIdentifier)ticket;

            TicketDetails ticketDetails = new TicketDetails()
            {
                ticket = focusTicket,
                patron_id = patronId,
                pos_customer_id = "",
                void_id = 0,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                splitNestedTickets = new TicketDetailsCollection(),
                tipAmount = 0.00m,
                total_tax = 0.00m,
                total_amount = 0.00m,
                total_amount_due = 0.00m,
                pos_reported_amount_due = 0.00m,
                ticket_close_time = DateTime.MinValue,
                first_name = "",
                last_name = "",
                birthday = DateTime.MinValue,
                phonenumber = "",
                score = 0.00m,
                photo_url = "",
                x_status = TICKET_STATUS.ERROR
            };

            try
            {
                Log.Debug($"Calling Focus GET MENU ITEMS for posTicket {ticket.GetDisplayCheckID()}");
                // Retries cover a missing reply and a reply without retval, up to three attempts
                // in all.
                var doAgain = false;
                var errorCount2 = 0;
                decimal svcFee = 0.00m;

                do
                {
                    doAgain = false;

                    Log.Debug($"Focus GET MENU ITEMS, check number: {focusTicket.checkId}, errors: {errorCount2}");

                    XmlDocument doc = callFocusAPI("PrepaymentCheck",
                        new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                        new XElement("check_number", new XAttribute("value", focusTicket.checkId)));

                    // apiLastError is set only when a reply is read, so after a timeout it still
                    // holds the previous reply's code. A positive leftover also ends the method
                    // here.
                    if (apiLastError > 0)
                    {
                        if (apiLastError == 127 || apiLastError == 131)
                        {
                            ticketDetails.x_status = TICKET_STATUS.CLOSED;
                        }
                        else
                        {
                            ticketDetails.x_status = TICKET_STATUS.ERROR;
                        }
                        
                        return ticketDetails;
                    }
                    else if (doc == null)
                    {
                        // Three missing replies end the loop through its condition, with the
                        // status still ERROR.
                        ++errorCount2;
                        doAgain = true;
                    }
                    else
                    {
                        // get location from 'ticket name'

                        if (doc.GetElementsByTagName("Table") != null && doc.GetElementsByTagName("Table").Count > 0)
                        {
                            focusTicket.tableName = doc.GetElementsByTagName("Table")[0].InnerText;
                        }

                        // get server info
                        if (doc.GetElementsByTagName("OpenerName") != null && doc.GetElementsByTagName("OpenerName").Count > 0)
                        {
                            ticketDetails.server_name = doc.GetElementsByTagName("OpenerName")[0].InnerText;
                        }

                        if (doc.GetElementsByTagName("OpenerID") != null && doc.GetElementsByTagName("OpenerID").Count > 0)
                        {
                            ticketDetails.server_id = doc.GetElementsByTagName("OpenerID")[0].InnerText;
                        }

                        if (doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0)
                        {
                            int retval = Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value);

                            if (doc.GetElementsByTagName("TimeClosed") != null && doc.GetElementsByTagName("TimeClosed").Count > 0)
                            {
                                // Closing and opening times use a 24-hour layout with seconds,
                                // unlike the twelve-hour layout of session and list replies.
                                var timeClosed = DateTime.ParseExact(doc.GetElementsByTagName("TimeClosed")[0].InnerText, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                var closed_date_string = timeClosed.ToString("yyyy-MM-dd HH:mm:ss");
                                ticketDetails.ticket_close_time = Utilities.FromDateString(closed_date_string);
                                ticketDetails.closed = true;
                            }

                            if (doc.GetElementsByTagName("TimeOpened") != null && doc.GetElementsByTagName("TimeOpened").Count > 0)
                            {
                                var timeOpened = DateTime.ParseExact(doc.GetElementsByTagName("TimeOpened")[0].InnerText, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                var opened_date_string = timeOpened.ToString("yyyy-MM-dd HH:mm:ss");
                                // The opening time is stored as UTC here, whereas GetOpenTickets
                                // marks it local.
                                focusTicket.createdTime = Utilities.FromDateString(opened_date_string).ToUniversalTime();
                            }

                            if (doc.GetElementsByTagName("CheckRecord") != null)
                            {
                                XmlNode checkRecord = doc.GetElementsByTagName("CheckRecord")[0];
                                // Anything other than exactly one seat counts as split.
                                ticketDetails.splitted = !"1".Equals(checkRecord.SelectSingleNode("NumberOfSeats").InnerText);
                                if (!ticketDetails.splitted)
                                {
                                    // POS may identify an account as unsplit (Allows single check per table under POS setup), 
                                    // but EC still may want the seats to behave as separate accounts
                                    XmlNode firstSeatRecord = doc.SelectSingleNode("//Seats/Seat/SeatRecord");
                                    if (firstSeatRecord != null)
                                    {
                                        string seat_id = firstSeatRecord.SelectSingleNode("SeatNumber") != null ? firstSeatRecord.SelectSingleNode("SeatNumber").InnerText : "";
                                        // Example: a single seat numbered 2 forces split handling,
                                        // so that seat is addressed as its own account.
                                        if (!String.IsNullOrWhiteSpace(seat_id) && !"1".Equals(seat_id))
                                        {
                                            Log.Debug($"The ticket is not split, however the only seat number is {seat_id}. Need to force split flow!");
                                            ticketDetails.splitted = true;
                                        }
                                    }
                                }
                                // The presence of AllSeatsVoided is enough, whatever its text,
                                // while FlagsRenumbered must read Y.
                                ticketDetails.voided = checkRecord.SelectSingleNode("AllSeatsVoided") != null;
                                ticketDetails.ticketIdOverriden = checkRecord.SelectSingleNode("FlagsRenumbered") != null && String.Equals("Y", checkRecord.SelectSingleNode("FlagsRenumbered").InnerText);
                            }

                            // parse seats
                            if (doc.SelectNodes("//Seats/Seat") != null)
                            {
                                foreach (XmlNode seat in doc.SelectNodes("//Seats/Seat"))
                                {
                                    // svcFee, serviceFee and orderTypeFee are reset for each
                                    // seat, so a seat without its own fee value has none.
                                    svcFee = 0.00m;
                                    serviceFee = 0.00m;
                                    orderTypeFee = 0.00m;
                                    XmlNode seatRecord = seat.SelectSingleNode("SeatRecord");
                                    if (seatRecord != null)
                                    {
                                        // Maps a line's Key to its own DiscountAmount, used below
                                        // to price seat-level discount shares per item.
                                        // Dictionary.Add throws ArgumentException if two lines
                                        // share a Key.
                                        Dictionary<Int32, Decimal> nested_ticket_discounts = new Dictionary<Int32, Decimal>();
                                        string xml_seat_id = seatRecord.SelectSingleNode("SeatNumber") != null ? seatRecord.SelectSingleNode("SeatNumber").InnerText : "";

                                        // Each seat becomes its own ticket. seatNumber is filled
                                        // only when the check is split, so unsplit results address
                                        // the whole check.
                                        TicketDetails nestedTicket = new TicketDetails()
                                        {
                                            ticket = new FocusTicketIdentifier()
                                            {
                                                checkId = focusTicket.checkId,
                                                tableName = focusTicket.tableName,
                                                seatNumber = ticketDetails.splitted ? xml_seat_id : null,
                                                createdTime = focusTicket.createdTime
                                            },
                                            patron_id = patronId,
                                            pos_customer_id = "",
                                            void_id = 0,
                                            venue_id = GlobalSettings.VenueId,
                                            venue_quickpay_id = null,
                                            order_items = new OrderItems(),
                                            payment_items = new PaymentItems(),
                                            splitNestedTickets = new TicketDetailsCollection(),
                                            tipAmount = 0.00m,
                                            total_tax = 0.00m,
                                            total_amount = 0.00m,
                                            pos_reported_amount_due = 0.00m,
                                            total_amount_due = 0.00m,
                                            ticket_close_time = ticketDetails.ticket_close_time,
                                            closed = ticketDetails.closed,
                                            server_name = ticketDetails.server_name,
                                            server_id = ticketDetails.server_id,
                                            splitted = false,
                                            first_name = "",
                                            last_name = "",
                                            birthday = DateTime.MinValue,
                                            phonenumber = "",
                                            score = 0.00m,
                                            photo_url = "",
                                            x_status = TICKET_STATUS.ERROR
                                        };

                                        // A closed seat is dropped when the caller asked for a
                                        // different seat; otherwise it is kept and marked closed.
                                        // Open seats are processed whatever seat was asked for.
                                        if ("N".Equals(seatRecord.SelectSingleNode("FlagsOpen").InnerText))
                                        {
                                            if (!String.IsNullOrWhiteSpace(focusTicket.seatNumber) && !xml_seat_id.Equals(focusTicket.seatNumber))
                                            {
                                                continue;
                                            }
                                            nestedTicket.closed = true;
                                        }
                                        nestedTicket.total_amount = Decimal.Parse(seatRecord.SelectSingleNode("Total").InnerText);
                                        nestedTicket.voided = seatRecord.SelectSingleNode("FlagsVoid") != null && "Y".Equals(seatRecord.SelectSingleNode("FlagsVoid").InnerText);

                                        // Sum of the TaxTotal1 to TaxTotal16 nodes present on the
                                        // seat.
                                        nestedTicket.total_tax = GetSeatRecordTax(seatRecord);

                                        nestedTicket.applyServiceFee = false;

                                        if (seatRecord.SelectSingleNode("CreditCardPassAlongFee") != null)
                                        {
                                            // The pass-along fee wins when both fee nodes exist,
                                            // and either one above zero sets applyServiceFee.
                                            serviceFee = Decimal.Parse(seatRecord.SelectSingleNode("CreditCardPassAlongFee").InnerText);
                                        }
                                        else if (seatRecord.SelectSingleNode("CreditCardPassThroughFee") != null)
                                        {
                                            serviceFee = Decimal.Parse(seatRecord.SelectSingleNode("CreditCardPassThroughFee").InnerText);
                                        }

                                        if (serviceFee > 0.000m)
                                        {
                                            nestedTicket.applyServiceFee = true;
                                        }

                                        // Parse payment items
                                        if (seatRecord.SelectNodes("SeatPayments") != null)
                                        {
                                            foreach (XmlNode paymentItemNode in seatRecord.SelectNodes("SeatPayments/PaymentInfo"))
                                            {
                                                Log.Debug("Found payment applied to ticket details!");

                                                // The tender name defaults to cash, and a missing
                                                // tip or amount reads as 0.
                                                string paymentName = "cash";
                                                if (paymentItemNode.SelectSingleNode("PiPaymentName") != null)
                                                {
                                                    paymentName = paymentItemNode.SelectSingleNode("PiPaymentName").InnerText;
                                                }

                                                decimal paymentTipValue = 0.00m;
                                                if (paymentItemNode.SelectSingleNode("PiPaymentTip") != null)
                                                {
                                                    paymentTipValue = Convert.ToDecimal(paymentItemNode.SelectSingleNode("PiPaymentTip").InnerText);
                                                }
                                                decimal paymentAmountValue = 0.00m;
                                                if (paymentItemNode.SelectSingleNode("PiAmount") != null)
                                                {
                                                    paymentAmountValue = Convert.ToDecimal(paymentItemNode.SelectSingleNode("PiAmount").InnerText);
                                                }

                                                nestedTicket.payment_items.Add(new PaymentItem()
                                                {
                                                    Description = "payment applied",
                                                    TipAmount = paymentTipValue,
                                                    PaymentAmount = paymentAmountValue,
                                                    TenderType = paymentName,
                                                    RefNumber = ""
                                                });
                                            }
                                        }

                                        // parse gratuity info...
                                        if (seatRecord.SelectSingleNode("GratuityTotal") != null)
                                        {
                                            // Gratuity becomes a service charge line of quantity 1
                                            // and counts toward svcFee, the running item total
                                            // checked against the POS total below.
                                            OrderItem order = new OrderItem();
                                            order.Type = OrderItem.TicketItemType.ServiceChargeItemType;
                                            order.Name = "Gratuity";
                                            order.ItemPrice = Decimal.Parse(seatRecord.SelectSingleNode("GratuityTotal").InnerText);
                                            order.Quantity = 1.0m;
                                            nestedTicket.order_items.Add(order);
                                            svcFee += order.NetPrice;
                                        }

                                        if (seat.SelectNodes("CheckItemRecord") != null)
                                        {
                                            foreach (XmlNode checkRecord in seat.SelectNodes("CheckItemRecord"))
                                            {
                                                OrderItem item = new OrderItem();
                                                item.Type = OrderItem.TicketItemType.MenuItemType;
                                                item.Description = "";

                                                // Voided lines are skipped entirely and add nothing
                                                // to svcFee.
                                                if (checkRecord.SelectSingleNode("FlagsVoid") != null && checkRecord.SelectSingleNode("FlagsVoid").InnerText == "Y")
                                                {
                                                    continue;
                                                }

                                                // Joins the modifier word and the name with a space,
                                                // dropping the leading space when there is no word.
                                                // 'Extra' and 'Cheese' give 'Extra Cheese', '' and
                                                // 'Cheese' give 'Cheese', and two blanks give '',
                                                // which is skipped further down.
                                                item.Name = String.Join(" ", GetModifierName(checkRecord), checkRecord.SelectSingleNode("GuestCheckName").InnerText);
                                                if (item.Name.StartsWith(" "))
                                                {
                                                    item.Name = item.Name.Remove(0, 1);
                                                }
                                                item.ItemId = checkRecord.SelectSingleNode("RecordNumber").InnerText;
                                                // Comment lines carry the patron assignment, not
                                                // food, so they never appear as items. The first
                                                // call may fetch configuration.
                                                if (GetKitchenCommentMenuItemID() == Convert.ToInt32(item.ItemId))
                                                {
                                                    Log.Debug("Skip EC Comment: " + item.Name);
                                                    continue;
                                                }
                                                item.index = Convert.ToInt32(checkRecord.SelectSingleNode("Key").InnerText);
                                                item.ParentIndex = checkRecord.SelectSingleNode("ItemKey") != null ? Convert.ToInt32(checkRecord.SelectSingleNode("ItemKey").InnerText) : 0;
                                                // A line whose ItemKey points to an existing line
                                                // Key becomes a modifier of that line.
                                                item.ParentItemId = GetItemLookup(doc, item.ParentIndex);
                                                if (item.ParentItemId != null)
                                                {
                                                    item.Type = OrderItem.TicketItemType.ItemModifier;
                                                }
                                                // Extension is taken as the line total with quantity
                                                // 1. Only lines without it read Price and Qty, so
                                                // only those can carry the negative quantities
                                                // handled below.
                                                if (checkRecord.SelectSingleNode("Extension") != null && checkRecord.SelectSingleNode("Extension").InnerText != "" && checkRecord.SelectSingleNode("Extension").InnerText != null)
                                                {
                                                    item.ItemPrice = Decimal.Parse(checkRecord.SelectSingleNode("Extension").InnerText);
                                                    item.Quantity = 1.0m;
                                                }
                                                else
                                                {
                                                    if (checkRecord.SelectSingleNode("Price") != null && checkRecord.SelectSingleNode("Price").InnerText != "" && checkRecord.SelectSingleNode("Price").InnerText != null)
                                                    {
                                                        item.ItemPrice = Decimal.Parse(checkRecord.SelectSingleNode("Price").InnerText);
                                                    }
                                                    else
                                                    {
                                                        item.ItemPrice = 0.00m;
                                                    }

                                                    if (checkRecord.SelectSingleNode("Qty") != null && checkRecord.SelectSingleNode("Qty").InnerText != "" && checkRecord.SelectSingleNode("Qty").InnerText != null)
                                                    {
                                                        item.Quantity = Decimal.Parse(checkRecord.SelectSingleNode("Qty").InnerText);
                                                    }
                                                    else
                                                    {
                                                        item.Quantity = 1.0m;
                                                    }
                                                }

                                                // A nonzero DiscountAmount records the line's share.
                                                // DiscountInternalID in ExtraId links the line to
                                                // the seat-level discount record with the same
                                                // internal id.
                                                if (checkRecord.SelectSingleNode("DiscountAmount") != null && !string.IsNullOrEmpty(checkRecord.SelectSingleNode("DiscountAmount").InnerText))
                                                {
                                                    var discount_amount = Convert.ToDecimal(checkRecord.SelectSingleNode("DiscountAmount").InnerText);
                                                    if (discount_amount != 0.00m)
                                                    {
                                                        nested_ticket_discounts.Add(item.index, discount_amount);
                                                        // get discount internal id and save to item extra parameter
                                                        if (checkRecord.SelectSingleNode("DiscountInternalID") != null && !string.IsNullOrEmpty(checkRecord.SelectSingleNode("DiscountInternalID").InnerText))
                                                        {
                                                            string discount_id = checkRecord.SelectSingleNode("DiscountInternalID").InnerText;
                                                            item.ExtraId = discount_id;
                                                        }
                                                    }
                                                }

                                                item.TotalTax = 0.00m;

                                                if (item.Quantity < 0.0m && item.NetPrice < 0.00m)
                                                {
                                                    // The 'item' is actually a quantity correction for a previously added item!
                                                    foreach (OrderItem order in nestedTicket.order_items)
                                                    {
                                                        // Only top-level menu lines with the same id and
                                                        // price and enough quantity qualify, and the first
                                                        // match is reduced. An earlier line at 5.00 with Qty
                                                        // 3 and a correction of Qty -1 leaves Qty 2 and
                                                        // takes 5.00 off svcFee. A line that reaches 0
                                                        // leaves the tree. With no match the correction has
                                                        // no effect, and in either case the correction line
                                                        // itself is never added.
                                                        if (order.Type == OrderItem.TicketItemType.MenuItemType &&
                                                            String.Equals(order.ItemId, item.ItemId) &&
                                                            (order.ItemPrice == item.ItemPrice) &&
                                                            order.Quantity >= -item.Quantity)
                                                        {
                                                            var corr_qty = -item.Quantity;
                                                            var corr_price = order.ItemPrice * corr_qty;
                                                            var tax_deduction = order.TotalTax * corr_qty / order.Quantity;
                                                            svcFee -= corr_price;
                                                            order.Quantity -= corr_qty;
                                                            if (order.Quantity == 0.00m) // there arent any more items
                                                            {
                                                                OrderItems ordersArray = nestedTicket.order_items;
                                                                if (RemoveItemModifier(ref ordersArray, order))
                                                                {
                                                                    nestedTicket.order_items = ordersArray;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    Log.Error($"Failed to remove item modifier ({item.Name}) parent ({item.ParentItemId})");
                                                                }
                                                                break;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    continue;
                                                }

                                                // Blank names are dropped. A line whose parent line
                                                // is not yet in the tree fails here and is logged,
                                                // and its price is not counted.
                                                if (item.Name != "")
                                                {
                                                    OrderItems ordersArray = nestedTicket.order_items;
                                                    if (AddItemModifier(ref ordersArray, item))
                                                    {
                                                        nestedTicket.order_items = ordersArray;
                                                        svcFee += item.NetPrice;
                                                    }
                                                    else
                                                    {
                                                        Log.Error($"Failed to find item modifier ({item.Name}) parent ({item.ParentItemId})");
                                                    }
                                                }
                                            }

                                            // An order type charge above zero also sets
                                            // applyServiceFee; it enters the total check below as
                                            // orderTypeFee.
                                            string orderTypeVal = seatRecord.SelectSingleNode("OrderTypeChargeTotal") != null ? seatRecord.SelectSingleNode("OrderTypeChargeTotal").InnerText : "";
                                            if (!string.IsNullOrWhiteSpace(orderTypeVal))
                                            {
                                                orderTypeFee = Decimal.Parse(orderTypeVal);
                                                if (orderTypeFee > 0.000m)
                                                {
                                                    nestedTicket.applyServiceFee = true;
                                                }
                                            }

                                        }

                                        // Extract discount allocations at seat level
                                        OrderItems allocated_discounts = new OrderItems();
                                        // Seat-level DiscountRecords use value attributes, unlike
                                        // the inner-text check lines above.
                                        if (seat.SelectNodes("DiscountRecord") != null)
                                        {
                                            // Declared outside the loop, so a record without ID or
                                            // DiscountInternalID keeps the previous record's
                                            // value.
                                            string discountID = null;
                                            Decimal discount_amount = 0.00m;
                                            string discount_name = "";
                                            string discount_code = "";
                                            foreach (XmlNode discountRecord in seat.SelectNodes("DiscountRecord"))
                                            {
                                                if (discountRecord.SelectSingleNode("ID") != null && discountRecord.SelectSingleNode("ID").Attributes["value"].Value != null)
                                                {
                                                    discountID = discountRecord.SelectSingleNode("ID").Attributes["value"].Value;
                                                }

                                                if (discountRecord.SelectSingleNode("Amount") != null && discountRecord.SelectSingleNode("Amount").Attributes["value"].Value != null)
                                                {
                                                    discount_amount = Convert.ToDecimal(discountRecord.SelectSingleNode("Amount").Attributes["value"].Value);
                                                }
                                                else
                                                {
                                                    discount_amount = 0.00m;
                                                }
                                                
                                                if (discountRecord.SelectSingleNode("DiscountInternalID") != null && discountRecord.SelectSingleNode("DiscountInternalID").Attributes["value"].Value != null)
                                                {
                                                    discount_code = discountRecord.SelectSingleNode("DiscountInternalID").Attributes["value"].Value;
                                                }

                                                if (!discount_amount.Equals(0.00m))
                                                {
                                                    // this is an appled discount
                                                    bool cancels_original_discount = false;
                                                    OrderItem discount_itm = new OrderItem();

                                                    // The name comes from configuration by discount ID,
                                                    // or is 'Discount' when none is found.
                                                    if (!GetDiscountName(discountID, ref discount_name))
                                                    {
                                                        discount_name = "Discount";
                                                    }
                                                    discount_itm.Type = OrderItem.TicketItemType.DiscountItemType;
                                                    discount_itm.Name = discount_name;
                                                    discount_itm.Description = "";
                                                    discount_itm.Quantity = 1.0m;
                                                    discount_itm.ExtraId = discount_code;

                                                    // if 'discount amount' is the same as already applied discount reverse the discount
                                                    discount_itm.ItemPrice = discount_amount;
                                                    if (discountRecord.SelectSingleNode("DiscountRate") != null && discountRecord.SelectSingleNode("DiscountRate").Attributes["value"].Value != null)
                                                    {
                                                        discount_itm.ItemPercent = Convert.ToDecimal(discountRecord.SelectSingleNode("DiscountRate").Attributes["value"].Value);
                                                    }

                                                    // ItemId is the record's Key when present, otherwise
                                                    // the discount id; the cancellation test below
                                                    // matches on it.
                                                    if (discountRecord.SelectSingleNode("Key") != null && discountRecord.SelectSingleNode("Key").Attributes["value"].Value != null)
                                                    {
                                                        discount_itm.ItemId = discountRecord.SelectSingleNode("Key").Attributes["value"].Value;
                                                    }
                                                    else
                                                    {
                                                        discount_itm.ItemId = discountID;
                                                    }

                                                    // A later record with the same ItemId and the exact
                                                    // negative amount or rate cancels an earlier one:
                                                    // amounts -2.00 and then 2.00 under one key leave
                                                    // neither.
                                                    foreach (var existing_discount in allocated_discounts)
                                                    {
                                                        if (String.Equals(existing_discount.ItemId, discount_itm.ItemId))
                                                        { 
                                                            if ((existing_discount.ItemPrice == -discount_itm.ItemPrice && discount_itm.ItemPrice != 0.00m) ||
                                                                (existing_discount.ItemPercent == -discount_itm.ItemPercent && discount_itm.ItemPercent != 0.00m))
                                                            {
                                                                // Cancelling discount
                                                                allocated_discounts.Remove(existing_discount);
                                                                cancels_original_discount = true;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // Only add the discount if an equivalent discount has not already been applied
                                                    if (!cancels_original_discount)
                                                    {
                                                        allocated_discounts.Add(discount_itm);
                                                    }
                                                }
                                            }

                                            // Apply seat-level discounts to the check items they belong to
                                            foreach (var discount in allocated_discounts)
                                            {
                                                // Each remaining discount is spread over the
                                                // top-level lines sharing its internal id. Every
                                                // matching line gets a copy as a modifier, priced at
                                                // that line's own DiscountAmount when one was
                                                // recorded, else at the discount's NetPrice, and
                                                // each share is added to svcFee. A discount that no
                                                // line claims stays as a top-level item.
                                                var matching_check_items = nestedTicket.order_items.FindAll(c => String.Equals(c.ExtraId, discount.ExtraId));
                                                if (matching_check_items != null && matching_check_items.Count > 0)
                                                {
                                                    foreach (var checkRecord in matching_check_items)
                                                    {
                                                        OrderItem itm_for_modifier = (OrderItem)discount.Clone();
                                                        decimal discount_amount_alloc = nested_ticket_discounts.ContainsKey(checkRecord.index) ? nested_ticket_discounts.First(x => x.Key == checkRecord.index).Value : itm_for_modifier.NetPrice;
                                                        itm_for_modifier.ParentIndex = checkRecord.index;
                                                        itm_for_modifier.ParentItemId = checkRecord.ItemId;
                                                        itm_for_modifier.ItemPrice = discount_amount_alloc;
                                                        checkRecord.itemModifiers.Add(itm_for_modifier);
                                                        svcFee += discount_amount_alloc;
                                                    }
                                                }
                                                else
                                                {
                                                    nestedTicket.order_items.Add(discount);
                                                    svcFee += discount.NetPrice;
                                                }
                                            }
                                        }

                                        // Update Seat Balance Information
                                        if (doc.SelectNodes("//SeatPayment/Seat") != null)
                                        {
                                            foreach (XmlNode seat_payment in doc.SelectNodes("//SeatPayment/Seat"))
                                            {
                                                int retcode = 0;
                                                // A matching SeatPayment entry with retval 0 and a
                                                // remaining_balance sets the amount due and ends the
                                                // search. A matching entry that fails that test
                                                // marks the seat closed.
                                                if (seat_payment.Attributes["ID"] != null && xml_seat_id.Equals(seat_payment.Attributes["ID"].Value))
                                                {
                                                    if (seat_payment.Attributes["retval"] != null && seat_payment.Attributes["retval"].Value!= null)
                                                    {
                                                        retcode = Convert.ToInt32(seat_payment.Attributes["retval"].Value);
                                                    }
                                                    if (retcode == 0 && seat_payment.Attributes["remaining_balance"] != null && seat_payment.Attributes["remaining_balance"].Value != null)
                                                    {
                                                        nestedTicket.pos_reported_amount_due = Decimal.Parse(seat_payment.Attributes["remaining_balance"].Value);
                                                        nestedTicket.total_amount_due = nestedTicket.total_amount_due + nestedTicket.pos_reported_amount_due;
                                                        break;
                                                    }
                                                    Log.Debug("Ticket Seat " + xml_seat_id + " has a remaining balance of 0 and should be considered as closed");
                                                    nestedTicket.closed = true;
                                                }
                                            }
                                        }

                                        // Reconciles the parsed parts with the POS Total after
                                        // AsCurrency rounding. Example: items 10.00, tax 0.80 and
                                        // Total 10.00. 10.80 differs, but 10.00 without tax
                                        // matches, so the tax is taken to be inside the prices and
                                        // reset to 0. If neither sum matches, the values stay as
                                        // parsed.
                                        decimal calculatedTotal = (svcFee + serviceFee + orderTypeFee + nestedTicket.total_tax).AsCurrency();
                                        if (calculatedTotal != nestedTicket.total_amount)
                                        {
                                            Log.Debug($"The ticket items total ({calculatedTotal}) does not equal the check total amount ({ nestedTicket.total_amount })");
                                            calculatedTotal = (svcFee + serviceFee + orderTypeFee).AsCurrency();
                                            if (calculatedTotal == nestedTicket.total_amount)
                                            {
                                                Log.Debug($"The tax value is already included into the item prices - calculated item price: { calculatedTotal }, total amount: { nestedTicket.total_amount } reset tax value");
                                                nestedTicket.total_tax = 0.00m;
                                            }
                                        }

                                        // if not splitted we need to return alone in the master ticket info
                                        if (!ticketDetails.splitted)
                                        {
                                            // Unsplit: the first seat that got this far stands for
                                            // the whole check, and the break stops seat parsing.
                                            ticketDetails.order_items = nestedTicket.order_items;
                                            ticketDetails.payment_items = nestedTicket.payment_items;
                                            ticketDetails.total_tax = nestedTicket.total_tax;
                                            ticketDetails.total_amount = nestedTicket.total_amount;
                                            ticketDetails.total_amount_due = nestedTicket.total_amount_due;
                                            ticketDetails.pos_reported_amount_due = nestedTicket.pos_reported_amount_due;
                                            ticketDetails.applyServiceFee = nestedTicket.applyServiceFee;
                                            if (ticketDetails.order_items != null)
                                            {
                                                if (ticketDetails.order_items.Count > 0 && ticketDetails.total_amount >= 0.0m)
                                                {
                                                    ticketDetails.x_status = TICKET_STATUS.VALID;
                                                }
                                            }
                                            break;
                                        }
                                        else // we return the seat tickets inside the list
                                        {
                                            // Split: the seat the caller named is also copied into
                                            // the top level, so a seat-specific request reads like
                                            // an unsplit ticket.
                                            if (String.Equals(focusTicket.seatNumber, xml_seat_id))
                                            {
                                                nestedTicket.patron_id = patronId;
                                                ticketDetails.order_items = nestedTicket.order_items;
                                                ticketDetails.payment_items = nestedTicket.payment_items;
                                                ticketDetails.total_tax = nestedTicket.total_tax;
                                                ticketDetails.total_amount = nestedTicket.total_amount;
                                                ticketDetails.total_amount_due = nestedTicket.total_amount_due;
                                                ticketDetails.pos_reported_amount_due = nestedTicket.pos_reported_amount_due;
                                                ticketDetails.applyServiceFee = nestedTicket.applyServiceFee;
                                                ticketDetails.voided = nestedTicket.voided;
                                                ticketDetails.closed = nestedTicket.closed;
                                                if (ticketDetails.order_items != null)
                                                {
                                                    if (ticketDetails.order_items.Count > 0 && ticketDetails.total_amount >= 0.0m)
                                                    {
                                                        ticketDetails.x_status = TICKET_STATUS.VALID;
                                                    }
                                                }
                                            }
                                            if (nestedTicket.order_items != null)
                                            {
                                                if (nestedTicket.order_items.Count > 0 && nestedTicket.total_amount >= 0.0m)
                                                {
                                                    nestedTicket.x_status = TICKET_STATUS.VALID;
                                                }
                                            }
                                            // Closed seats are left out of splitNestedTickets.
                                            if (!nestedTicket.closed)
                                            {
                                                ticketDetails.splitNestedTickets.Add(nestedTicket);
                                            }
                                            else
                                            {
                                                Log.Debug($"Skip adding nested ticket '{nestedTicket.ticket}', since it's closed");
                                            }
                                            // Any parsed seat makes the split result VALID, even
                                            // when that seat has no items.
                                            ticketDetails.x_status = TICKET_STATUS.VALID;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            ++errorCount2;
                            doAgain = true;
                        }
                        if (errorCount2 >= 3)
                        {
                            Log.Debug("More than 3 attempts were done to get menu items. Throwing error");
                            ticketDetails.x_status = TICKET_STATUS.ERROR;
                            return ticketDetails;
                        }
                    }
                } while (doAgain && errorCount2 < 3);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "GetTicketDetails: An error occurred trying to get ticket details: {0}");
            }

            // A request for one seat gets splitted cleared, so callers treat the result as a
            // single account.
            if (ticketDetails.splitted && !String.IsNullOrWhiteSpace(focusTicket.seatNumber))
            {
                ticketDetails.splitted = false;
            }
            return ticketDetails;
        }

        /// <summary>
        /// Adds every TaxTotal1 to TaxTotal16 node present on the seat record, and absent ones
        /// count as 0: TaxTotal1 0.50 and TaxTotal3 0.25 give 0.75.
        /// </summary>
        private decimal GetSeatRecordTax(XmlNode seatRecord)
        {
            decimal cnt = 0.00m;
            for (int i = 1; i < 17; i++)
            {
                string name = $"TaxTotal{i}";
                if (seatRecord.SelectSingleNode(name) != null && seatRecord.SelectSingleNode(name).InnerText != null)
                {
                    cnt += Decimal.Parse(seatRecord.SelectSingleNode(name).InnerText);
                }
            }
            return cnt;
        }

        /// <summary>
        /// Returns false for any collection, so payments go one at a time through the overload
        /// below.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// Posts one payment to a seat, seat 1 when none is set, as an External_Account tender with
        /// the tip, name, reference and amount taken from the PaymentItem.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem Payment, bool closeTicket)
        {
            Log.Debug($"Making payment of {Payment.PaymentAmount} on ticket {ticket}");

            // retVal is true only when the POS replies with no positive retval, as GetTicketDetails
            // and CreateEmptyTicket read apiLastError; no reply counts as not posted.
            var retVal = false;

            var empId = getEmployeeRecordNumber();

            try
            {
                string seat_number = ((FocusTicketIdentifier)ticket).seatNumber;
                if (String.IsNullOrWhiteSpace(seat_number))
                {
                    seat_number = "1";
                }
                Log.Debug($"Posting ticket {ticket} payment #1 with PaymentAmount {Payment.PaymentAmount} and tip {Payment.TipAmount}");
                XmlDocument doc = callFocusAPI("PaymentCheck",
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())),
                    new XElement("check_number", new XAttribute("value", ((FocusTicketIdentifier)ticket).checkId)),
                    new XElement("seat_number", new XAttribute("value", seat_number)),
                    new XElement("payment_type", new XAttribute("value", "External_Account")),
                    new XElement("payment_tip", new XAttribute("value", Payment.TipAmount)),
                    new XElement("payment_name", new XAttribute("value", Payment.TenderType)),
                    new XElement("payment_account_number", new XAttribute("value", Payment.RefNumber)),
                    new XElement("payment_amount", new XAttribute("value", Payment.PaymentAmount))
                    );
                retVal = doc != null && apiLastError <= 0;
            }
            catch (Exception ex)
            {
                Log.Error($"Failed making final payment. {ex}");
            }
            return retVal;
        }

        /// <summary>
        /// Checks that an item can be matched in configuration by name. Menu items and service
        /// charges pass when GetMenuItemID finds the name, even if a nonzero price matches no
        /// level. A zero price is filled from the first level with a nonzero price. Discounts pass
        /// when GetDiscountID finds the name, and other types fail.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                string price = item.ItemPrice.ToString();
                int pricenumber = 0;
                if (GetMenuItemID(item.Name, ref price, ref pricenumber) == -1)
                {
                    return false;
                }
                if (item.ItemPrice.Equals(0.00m))
                {
                    // price is the text GetMenuItemID returned for the chosen level.
                    item.ItemPrice = Convert.ToDecimal(price);
                }
                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                string price = item.ItemPrice.ToString();
                int pricenumber = 0;
                if (GetMenuItemID(item.Name, ref price, ref pricenumber) == -1)
                {
                    return false;
                }
                if (item.ItemPrice.Equals(0.00m))
                {
                    item.ItemPrice = Convert.ToDecimal(price);
                }
                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                bool amount_percent;
                bool variable_rate;
                bool enter_source;
                bool require_approval;

                OrderItem discount = item;
                if (GetDiscountID(ref discount, out amount_percent, out variable_rate, out enter_source, out require_approval) == -1)
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Logs the station out when a record number is held. retval 0 blanks the number and sets
        /// inactivateMsgSkip, so later calls with nothing to log out stay quiet until the next
        /// login. A nonzero retval keeps the number. apiActive is left unchanged here.
        /// </summary>
        public void InactivateApiAccess()
        {
            try
            {
                Log.Debug("Inactivate MiveZo employee/station...");

                if (String.IsNullOrWhiteSpace(Settings.EmployeeRecordNumber))
                {
                    if(!inactivateMsgSkip)
                        Log.Info("InactivateApiAccess: MiveZo employee is already logged out.");
                    return;
                }
                XmlDocument doc = callFocusAPI("LogoutStation");
                if (doc != null && doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0)
                {
                    XmlNode result = doc.GetElementsByTagName("retval")[0];
                    var message = result.Attributes["msg"].Value;
                    var returnCode = Convert.ToInt32(result.Attributes["value"].Value);
                    if (returnCode == 0)
                    {
                        Settings.EmployeeRecordNumber = "";
                        inactivateMsgSkip = true;
                    }
                    else
                    {
                        Log.Info("InactivateApiAccess: Couldn't logout MiveZo employee/station");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Failed making innactive api access. {ex}");
            }
        }

        /// <summary>
        /// Wraps host ticket data in the ticket identifier type that the other methods cast to.
        /// </summary>
        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new FocusTicketIdentifier(ticket);
        }

        /// <summary>
        /// Opens a new check with StartCheck and returns its id and first seat number. A positive
        /// apiLastError gives CLOSED for 127 or 131 and ERROR otherwise. No reply, a nonzero retval
        /// in the reply, or a check or seat flagged closed also return early. Those early returns
        /// leave ticket unset in the result; only the full path and the exception path attach the
        /// identifier.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
        {
            TicketDetails ticketDetail = new TicketDetails()
            {
                patron_id = patronId,
                venue_id = GlobalSettings.VenueId,
                venue_quickpay_id = null,
                order_items = new OrderItems(),
                payment_items = new PaymentItems(),
                splitNestedTickets = new TicketDetailsCollection(),
                tipAmount = 0.00m,
                total_tax = 0.00m,
                total_amount = 0.00m,
                total_amount_due = 0.00m,
                pos_reported_amount_due = 0.00m,
                ticket_close_time = DateTime.MinValue,
                x_status = TICKET_STATUS.ERROR
            };

            FocusTicketIdentifier ticket = new FocusTicketIdentifier();

            try
            {
                Log.Debug($"Calling Focus StartCheck API");
                var doc = callFocusAPI("StartCheck",
                    new XElement("udid", new XAttribute("value", Settings.UDID)),
                    new XElement("employee_record_number", new XAttribute("value", getEmployeeRecordNumber())));

                // As in GetTicketDetails, a timed-out call leaves the previous reply's code here.
                if (apiLastError > 0)
                {
                    if (apiLastError == 127 || apiLastError == 131)
                    {
                        ticketDetail.x_status = TICKET_STATUS.CLOSED;
                    }
                    else
                    {
                        ticketDetail.x_status = TICKET_STATUS.ERROR;
                    }
                    return ticketDetail;
                }
                else if (doc == null)
                {
                    return ticketDetail;
                }
                else if (doc.GetElementsByTagName("retval") != null && doc.GetElementsByTagName("retval").Count > 0 &&
                    (Convert.ToInt32(doc.GetElementsByTagName("retval")[0].Attributes["value"].Value) != 0))
                {
                    return ticketDetail;
                }
                if (doc.GetElementsByTagName("Table") != null && doc.GetElementsByTagName("Table").Count > 0)
                {
                    ticket.tableName = doc.GetElementsByTagName("Table")[0].InnerText;
                }

                // get server info
                if (doc.GetElementsByTagName("OpenerName") != null && doc.GetElementsByTagName("OpenerName").Count > 0)
                {
                    ticketDetail.server_name = doc.GetElementsByTagName("OpenerName")[0].InnerText;
                }

                if (doc.GetElementsByTagName("OpenerID") != null && doc.GetElementsByTagName("OpenerID").Count > 0)
                {
                    ticketDetail.server_id = doc.GetElementsByTagName("OpenerID")[0].InnerText;
                }


                if (doc.GetElementsByTagName("TimeOpened") != null && doc.GetElementsByTagName("TimeOpened").Count > 0)
                {
                    var timeOpened = DateTime.ParseExact(doc.GetElementsByTagName("TimeOpened")[0].InnerText, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    var opened_date_string = timeOpened.ToString("yyyy-MM-dd HH:mm:ss");
                    // Stored as UTC, the same as in GetTicketDetails.
                    ticket.createdTime = Utilities.FromDateString(opened_date_string).ToUniversalTime();
                }

                if (doc.GetElementsByTagName("CheckRecord") != null)
                {
                    XmlNode checkRecord = doc.GetElementsByTagName("CheckRecord")[0];
                    if (checkRecord.SelectSingleNode("FlagsOpen") != null && String.Equals("N", checkRecord.SelectSingleNode("FlagsOpen").InnerText))
                    {
                        return ticketDetail;
                    }
                    // The check id and seat number are the inner text of the CheckRecord and of
                    // the first SeatRecord.
                    ticket.checkId = checkRecord.SelectSingleNode("ID").InnerText;
                    XmlNode seatRecord = doc.SelectSingleNode("//Seats/Seat/SeatRecord");
                    if (seatRecord != null)
                    {
                        if (seatRecord.SelectSingleNode("FlagsOpen") != null && String.Equals("N", seatRecord.SelectSingleNode("FlagsOpen").InnerText))
                        {
                            return ticketDetail;
                        }
                        ticket.seatNumber = seatRecord.SelectSingleNode("SeatNumber") != null ? seatRecord.SelectSingleNode("SeatNumber").InnerText : "";
                    }
                }

                ticketDetail.x_status = TICKET_STATUS.VALID;
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "CreateEmptyTicket: An error occurred trying to create ticket: {0}");
            }

            ticketDetail.ticket = ticket;
            return ticketDetail;
        }
        #endregion
    }
}
