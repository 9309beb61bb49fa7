/*
 * Connects the plugin host to a Simphony POS through a SOAP client and translates between the
 * host's ticket, item, user and payment models and the POS's guest checks and configuration XML.
 * InitSettings has to run first: it loads PluginSettings and builds the static simpos client that
 * the POS calls go through, and it keeps settings in static properties that all instances share.
 * Lookups call GetConfigurationInfo with a request type list and scan the XML that comes back.
 * Ticket methods find a check through GetTicketSummary and GetGuestCheck, then edit it with
 * AddToExistingCheckEx or create one with PostTransactionEx. Most failures are logged and returned
 * as false, null, an empty string or a partly filled result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using MiveZo.Core;
using MiveZo.Core.Models;

using Newtonsoft.Json;
using NLog;
using System.Xml;

namespace Plugins
{
    /// <summary>
    /// Most state here is static: apiActive, simpos, Settings and GlobalSettings. Two instances
    /// therefore share one client and one set of settings, and disposing or re-initialising either
    /// one changes both.
    /// </summary>
    public class SimphonyController : IPosController, IDisposable
    {
        /// <summary>
        /// The name reported to the host comes from PluginConstants, the same constant used in the
        /// InitSettings failure log.
        /// </summary>
        public string Name => PluginConstants.PluginName;
        /// <summary>
        /// A single static NLog logger serves every instance, and its name is this class's full
        /// name.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The set of features supported by a POS plugin.
        /// </summary>
        public PosControllerConstants.PosFeature[] SupportedFeatures =
        {
            PosControllerConstants.PosFeature.GetLoggedInUserList,
            PosControllerConstants.PosFeature.UsesTicketAssignment,
            PosControllerConstants.PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT,
            PosControllerConstants.PosFeature.CanVerifyItem,
            PosControllerConstants.PosFeature.CanAddMenuItem,
            PosControllerConstants.PosFeature.CanRemoveMenuItem,
            PosControllerConstants.PosFeature.CanAddServiceCharge,
            PosControllerConstants.PosFeature.CanRemoveServiceCharge,
            PosControllerConstants.PosFeature.CanAddDiscount,
            PosControllerConstants.PosFeature.CanRemoveDiscount,
            PosControllerConstants.PosFeature.CanCreateOrder,
            PosControllerConstants.PosFeature.CanUseCcGifting,
        };

        /// <summary>
        /// Active plugins which is used to prevent connections when failures occur
        /// </summary>
        private static bool apiActive = false;

        /// <summary>
        /// Handle creating Simphony
        /// </summary>
        private static Plugins.SimphonyPosApi.SimphonyPosAPIWebSoapClient simpos = null;

        /// <summary>
        /// Argument name constants
        /// </summary>
        private readonly string MANAGERID = "ManagerId";
        /// <summary>
        /// These key names are looked up in SettingsChanged in the dictionary built by JsonConvert,
        /// which uses the default case-sensitive string comparer. A key that differs only in case
        /// counts as absent, not as changed.
        /// </summary>
        private readonly string VENDORCODE = "VendorCode";
        private readonly string REVENUECENTERID = "RevenueCenterId";
        private readonly string SIMPHONYHOST = "SimphonyHost";
        private readonly string SIMPHONYPORT = "SimphonyPort";
        /// <summary>
        /// This value is compared with Convert.ToInt64 because the setting feeds
        /// BasicHttpBinding.MaxReceivedMessageSize in InitSettings, and that property is a long.
        /// </summary>
        private readonly string VIRTUALCLIENTMAXMESSAGESIZE = "VirtualClientMaxMessageSize";

        /// <summary>
        /// InitSettings sets this, and GetTicketDetails reads VenueId from it. If InitSettings has
        /// not run, it is null.
        /// </summary>
        public static MiveZoSettings GlobalSettings { get; set; }

        private static int MiveZoRewardItemID { get; set; } = 0;

        /// <summary>
        /// Plugin settings
        /// </summary>
        private static PluginSettings Settings { get; set; }

        /// <summary>
        /// Standard dispose pattern. Disposal only resets the static connection state; it does not
        /// close or abort a channel.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the finalizer has nothing left to do, so it is suppressed
            // here.
            GC.SuppressFinalize(this);
        }

        //// Flag: Has Dispose already been called?
        bool disposed = false;

        /// <summary>
        /// The disposing flag is not read: explicit disposal and finalization take the same steps.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A second call must not clear simpos again, because by then another instance may have
            // created a new client through InitSettings.
            if (disposed)
            {
                return;
            }
            
            // Resetting the flag makes IsRunning probe the POS again instead of reporting the
            // cached result.
            apiActive = false;

            // Note disposing has been done.
            disposed = true;
            // simpos is static, so this cuts off every instance. Later POS calls raise
            // NullReferenceException, which most methods catch and log as an offline POS, until
            // InitSettings builds a new client.
            simpos = null;
        }

        /// <summary>
        /// Finalizer to handle auto disposing if IDisposable usage implemented by caller
        /// </summary>
        ~SimphonyController()
        {
            // This runs only when Dispose was not called, because Dispose suppresses finalization.
            Dispose(false);
        }

        public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
        {
            // The feature list is searched linearly. A feature absent from SupportedFeatures
            // returns false.
            return this.SupportedFeatures.Contains(Feature);
        }

        public string GetManagerId()
        {
            // The ID is kept as a string. Every GetConfigurationInfo caller passes it through
            // Convert.ToInt32, so a non-numeric value makes those lookups throw, and each lookup
            // catches that and returns its empty result.
            return Settings.ManagerId;
        }

        /// <summary>
        /// Returns a cached flag. The POS is contacted only while a client exists and the flag is
        /// still false; once a probe succeeds, later calls return true without any network traffic
        /// until InitSettings, Dispose or a failed GetOpenTickets clears the flag.
        /// </summary>
        public bool IsRunning()
        {
            if (simpos != null)
            {
                // Probe errors are swallowed, so an unreachable POS only leaves apiActive false.
                try
                {
                    // Simple API call to see if active
                    if (apiActive == false && GetPosVersion().Equals("") == false)
                    {
                        // GetPosVersion returns an empty string when the call fails or reports no
                        // success, so any non-empty version counts as proof that the connection
                        // works.
                        apiActive = true;
                    }
                }
                catch (Exception) {}
            }

            return apiActive;
        }

        /// <summary>
        /// Returns true when at least one known key in the JSON has a value different from the
        /// loaded Settings. Keys that are missing are ignored, not treated as cleared. The parse on
        /// the next line is outside the try, so exceptions from malformed JSON reach the caller.
        /// </summary>
        public bool SettingsChanged(dynamic json)
        {
            if (json == null)
            { // Must be null in order to compare
                // A null payload means there is nothing to compare, so it is reported as
                // unchanged.
                return false;
            }

            // Parse JSON response, treat everything as a string, even the integers and booleans
            Dictionary<string, dynamic> dict = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>((string)json);
            // Each value is converted to the type of its setting before comparing. For example,
            // with RevenueCenterId 5 in Settings, a JSON value of "5" or 5 converts to 5 and
            // counts as unchanged, while "abc" throws and the catch below returns false.
            try
            {
                // The checks are joined with short-circuit OR, so the first differing key decides
                // and the rest are not converted. A null string setting such as ManagerId throws
                // here when its key is present, which also ends up in the catch.
                return
                    ( // Manager Id
                        dict.ContainsKey(MANAGERID) && !Settings.ManagerId.Equals(Convert.ToString(dict[MANAGERID]))) ||

                    ( // Vendor Code
                        dict.ContainsKey(VENDORCODE) && !Settings.VendorCode.Equals(Convert.ToString(dict[VENDORCODE]))) ||

                    ( // Revenue Center ID
                        dict.ContainsKey(REVENUECENTERID) && !Settings.RevenueCenterId.Equals(Convert.ToInt32(dict[REVENUECENTERID]))) ||

                    ( // Simphony Host
                        dict.ContainsKey(SIMPHONYHOST) && !Settings.SimphonyHost.Equals(Convert.ToString(dict[SIMPHONYHOST]))) ||

                    ( // Simphony Port
                        dict.ContainsKey(SIMPHONYPORT) && !Settings.SimphonyPort.Equals(Convert.ToInt32(dict[SIMPHONYPORT]))) ||

                     ( // Virtual Client Max Message Size
                        dict.ContainsKey(VIRTUALCLIENTMAXMESSAGESIZE) && !Settings.VirtualClientMaxMessageSize.Equals(Convert.ToInt64(dict[VIRTUALCLIENTMAXMESSAGESIZE])));

            }
            catch (Exception ex)
            {
                Log.Warn($"SettingsChanged: An exception ocurred reading settings: {ex}");
                // A conversion error is reported as no change, so a bad value does not cause a
                // reload.
                return false;
            }
            
        }

        /// <summary>
        /// Initialize the controller with settings
        /// </summary>
        /// <param name="globalSettings">Settings object with values filled</param>
        /// <returns></returns>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            // Reset activity
            apiActive = false;

            // Here apiActive has just been cleared, so IsRunning probes again with the new
            // settings. A null globalSettings throws at the next line, outside the try, and
            // reaches the caller.
            GlobalSettings = globalSettings;
            // The returned object replaces the static Settings used by every POS call. Its
            // SimphonyAPI value is the endpoint used below.
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);

            Log.Debug("Plugin Settings Loaded: ");
            // The whole settings object is written to the debug log as JSON.
            Log.Debug(JsonConvert.SerializeObject(Settings));
            try
            {
                // Only the client object is created here. WCF does not connect when a client is
                // constructed, so true means the client was built, not that the POS answered;
                // IsRunning does that check. MaxReceivedMessageSize limits the size of SOAP
                // responses such as the configuration XML, and each send times out after 15
                // seconds.
                simpos = new Plugins.SimphonyPosApi.SimphonyPosAPIWebSoapClient(
                    new BasicHttpBinding() { MaxReceivedMessageSize = Settings.VirtualClientMaxMessageSize, SendTimeout = TimeSpan.FromSeconds(15) },
                    new EndpointAddress(Settings.SimphonyAPI));
                return true;
            }
            catch (Exception)
            {
                Log.Error("Failed to initialize plugin: " + PluginConstants.PluginName);
            }
            // After a constructor failure, simpos keeps whatever client it held before, while
            // Settings already holds the new values.
            return false;
        }

        /// <summary>
        /// Private plugin function to get the value of an element, rather than user having to constantly
        /// check the firstchild type
        /// </summary>
        /// <param name="element">Element to get the value for</param>
        /// <returns></returns>
        private string GetElementOrEmptyValue (XmlElement element)
        {
            // Reads the text of an element's first child. For <ObjectNumber>12</ObjectNumber> this
            // gives "12". A missing or empty element gives "", and so does an element whose first
            // child is itself an element, because an element node's Value is null.
            if (element != null && element.FirstChild != null)
            {
                return element.FirstChild.Value;
            }

            return "";
        }

        /// <summary>
        /// Function to get a version of the POS system for plugin validation
        /// </summary>
        /// <returns></returns>
        private string GetPosVersion()
        {
            // Exceptions, including the NullReferenceException raised when simpos is null, are
            // swallowed and the method returns "", which IsRunning reads as inactive.
            try
            {
                // The single request type sent here is the one whose answer is read from
                // configResp.Version below.
                int[] requestTypes = new int[1] {
                    16,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                // The response object is passed by ref and the call fills or replaces it. Success
                // has to be checked before any of its data fields are read.
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {
                    Log.Info("GetPosVersion: Simphony " + configResp.Version);

                    // The version string is returned exactly as the POS sent it.
                    return configResp.Version;
                }

                Log.Warn("GetPosVersion: Unable to read version from POS");
            }
            catch (Exception)
            {
            }

            return "";
        }

        /// <summary>
        /// Private plugin function to get the table name associated with the pos's
        /// table id
        /// </summary>
        /// <param name="TableId">Id of the table to look up</param>
        /// <returns>String containing the table name</returns>
        private string GetTableName(string TableId)
        {
            // Converts a table object number into a display name by scanning the Tables XML. The
            // first DbDiningTable whose ObjectNumber text matches wins. Any failure, including a
            // matching table with no Name element, returns "".
            try
            {
                int[] requestTypes = new int[1] {
                    18,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                // The configured RevenueCenterId scopes the request, so only tables the POS
                // returns for that revenue center can match.
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Tables);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbDiningTable");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                XmlElement objNum = node["ObjectNumber"];
                                // The match is a plain string comparison, so TableId "7" matches
                                // <ObjectNumber>7</ObjectNumber> but not a padded "07".
                                if (GetElementOrEmptyValue(objNum) == TableId)
                                {
                                    XmlNode TableName = node.SelectSingleNode("Name");

                                    // The name text is inside Name/StringText. For a table named
                                    // Patio, the caller gets "Table Patio".
                                    return "Table " + TableName.SelectSingleNode("StringText").InnerText;
                                }
                            }
                        }
                    }
                    
                }                
                else
                {
                    Log.Warn("GetTableName; Unable to read Table Name from POS");
                }

            }
            catch (Exception ex)
            {
                Log.Warn($"GetTableName: AN error occured trying to get table name (POS Offline?): {ex}");
            }
            return "";
        }

        /// <summary>
        /// Private plugin function to get an employee's name from their pos system id
        /// </summary>
        /// <param name="ObjId">Id of the employee</param>
        /// <returns>Name of the employee or empty string</returns>
        public string GetEmployeeName (string ObjId)
        {
            // Maps an employee ObjectNumber to "First Last" from the Employees XML, stopping at
            // the first match. It returns "" when the lookup fails or nothing matches.
            try
            {
                MiveZo.Core.Models.Users users = new MiveZo.Core.Models.Users();

                int[] requestTypes = new int[1] {
                    17,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Employees);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbEmployee");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                XmlElement items = node["ObjectNumber"];
                                if (GetElementOrEmptyValue(items) == ObjId)
                                {
                                    XmlElement FirstName = node["FirstName"];
                                    XmlElement LastName = node["LastName"];

                                    // Both parts go through GetElementOrEmptyValue, so a missing
                                    // last name gives "First " with a trailing space instead of an
                                    // error.
                                    return GetElementOrEmptyValue(FirstName) + " " + GetElementOrEmptyValue(LastName);

                                }

                            }
                        }
                    }
                }
                else
                {
                    Log.Warn("GetEmployeeName: An error occurred reading employee name from POS");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetEmployeeName: An error occurred reading employee name (POS Offline?): {ex}");
            }
            return "";
        }

        /// <summary>
        /// Private plugin function to get an employee's object number from their employee id
        /// </summary>
        /// <param name="EmpId">The employee id to get the object number for</param>
        /// <returns>Object number string or empty</returns>
        public string GetEmployeeObjNum (string EmpId)
        {
            // Runs the reverse mapping of GetEmployeeID: it matches EmployeeID and returns that
            // employee's ObjectNumber. GetTicketSummary and CreateEmptyTicket pass the result to
            // Convert.ToInt32, so the "" returned on a miss makes them throw FormatException,
            // which they catch.
            try
            {
                MiveZo.Core.Models.Users users = new MiveZo.Core.Models.Users();

                int[] requestTypes = new int[1] {
                    17,
                };
                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Employees);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbEmployee");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                XmlElement employeeId = node["EmployeeID"];

                                // The first DbEmployee with matching EmployeeID text wins. Entries
                                // without an EmployeeID element give "" and cannot match a
                                // non-empty id.
                                if (GetElementOrEmptyValue(employeeId) == EmpId)
                                {
                                    XmlElement objNum = node["ObjectNumber"];
                                    return GetElementOrEmptyValue(objNum);

                                }
                            }
                        }
                    }
                }
                else
                {
                    Log.Warn("GetEmployeeObjectNum: Unable to read Employee data from POS");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetEmployeeObjectNum: An error occurred reading employee object number (POS Offline?): {ex}");
            }

            return "";
        }

        /// <summary>
        /// Maps an ObjectNumber to the employee's EmployeeID, the inverse of GetEmployeeObjNum. It
        /// returns "" on failure or when nothing matches.
        /// </summary>
        public string GetEmployeeID (string ObjId)
        {
            try
            {
                MiveZo.Core.Models.Users users = new MiveZo.Core.Models.Users();

                int[] requestTypes = new int[1] {
                    17,
                };
                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Employees);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbEmployee");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                XmlElement objectNumber = node["ObjectNumber"];

                                if (GetElementOrEmptyValue(objectNumber) == ObjId)
                                {
                                    XmlElement employeeID = node["EmployeeID"];
                                    
                                    return GetElementOrEmptyValue(employeeID); 
                                }
                            }
                        }
                    }
                }
                else
                {
                    Log.Warn("GetEmployeeId: Unable to read Employee data from POS");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetEmployeeId: An error occurred reading employee ID (POS Offline): {ex}");
            }

            return "";
        }

        /// <summary>
        /// Private plugin funciton to get the pos revenue center object number from the pos revenue center id
        /// </summary>
        /// <param name="RvcId">Pos revenue center id to lookup object number for</param>
        /// <returns>Object number string or empty</returns>
        public string GetRevenueCenterObjNum(string RvcId)
        {
            // Unlike the other lookups, this one sends the requested RvcId, not
            // Settings.RevenueCenterId, as the revenue center argument. A non-numeric RvcId throws
            // in Convert.ToInt32, which is caught, and the method returns "".
            try
            {
                MiveZo.Core.Models.Users users = new MiveZo.Core.Models.Users();

                int[] requestTypes = new int[1] {
                    11,
                };
                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Convert.ToInt32(RvcId), ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.RevenueCenters);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbRevenueCenter");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                XmlElement rvcId = node["RevenueCenterID"];

                                // The revenue center is matched on RevenueCenterID text, and its
                                // ObjectNumber is returned.
                                if (GetElementOrEmptyValue(rvcId) == RvcId)
                                {
                                    XmlElement objNum = node["ObjectNumber"];
                                    return GetElementOrEmptyValue(objNum);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Log.Warn("GetRevenueCenterObjNum: Unable to read Revenue Center data from POS");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetRevenueCenterObjNum: An error occurred reading revenue center object number (POS Offline?): {ex}");
            }

            return "";
        }

        /// <summary>
        /// Finds a tender/media definition by name and builds the tender entry that every
        /// AddToExistingCheckEx and PostTransactionEx call here sends. It returns null when the
        /// name is not configured or the POS cannot be read.
        /// </summary>
        private SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx GetTenderType(string typename)
        {
            try
            {
                int[] requestTypes = new int[1] {
                    6,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.TenderMedia);

                    if (xmlDoc != null)
                    {

                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbTenderMedia");
                        foreach (XmlNode node in nodeList)
                        {
                            // A DbTenderMedia without a Name element throws here, and the catch
                            // below ends the whole search with null.
                            XmlNode nameNode = node.SelectSingleNode("Name");
                            XmlNode stringTextNode = nameNode.SelectSingleNode("StringText");
                            // The name comparison ignores case, so "service" matches a tender
                            // named "Service". The first match wins.
                            if (stringTextNode != null && String.Equals(stringTextNode.InnerText, typename, StringComparison.OrdinalIgnoreCase))
                            {
                                // Only the object number comes from the POS. Reference "0" and the
                                // empty EPayment are defaults, and AddPaymentToTicket overwrites
                                // them with the payment's own values.
                                return new SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx()
                                {
                                    TmedObjectNum = Convert.ToInt32(node.SelectSingleNode("ObjectNumber").InnerText),
                                    TmedReference = "0",
                                    TmedEPayment = new SimphonyPosApi.SimphonyPosApi_EPayment()
                                    {

                                    }
                                };
                            }
                        }
                    }
                    // Reaching this line means the configuration was read but no tender had the
                    // requested name.
                    Log.Error($"GetTenderType: Unable to find {typename} tender/media type from the POS system.");
                    Log.Error($"In order for this feature to work properly, the tender/media type '{typename}' must be added.");
                }
                else
                {
                    Log.Error($"GetTenderType: Failed to read {typename} tender/media type from the POS system.");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetTenderType: An error occurred trying to find {typename} tender/media type from the POS system (Offline?): {ex}");
            }

            return null;
        }

        /// <summary>
        /// Finds a service charge by item.Name and reconciles the item's price or percent with the
        /// POS definition. It returns null when they conflict. Values filled in or negated here are
        /// written back to item, so callers such as VerifyItem see the POS values afterwards. The
        /// result string uses ToString("N2"), which follows the current culture, so 1234.5 becomes
        /// "1,234.50" under en-US.
        /// </summary>
        private SimphonyPosApi.SimphonyPosApi_SvcCharge GetServiceCharge (ref OrderItem item, bool AddItem)
        {
            decimal scValue = 0;
            try
            {
                int[] requestTypes = new int[1] {
                    4,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.ServiceCharge);

                    if (xmlDoc != null)
                    {

                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbServiceCharge");
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNode nameNode = node.SelectSingleNode("Name");
                            XmlNode stringTextNode = nameNode.SelectSingleNode("StringText");
                            // Names match without regard to case, and an item with a null name
                            // never matches. The first matching DbServiceCharge decides the
                            // result.
                            if (stringTextNode != null && item.Name != null && String.Equals(stringTextNode.InnerText, item.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                XmlNode objectNumberNode = node.SelectSingleNode("ObjectNumber");
                                if (objectNumberNode != null)
                                {
                                    SimphonyPosApi.SimphonyPosApi_SvcCharge retCharge = new SimphonyPosApi.SimphonyPosApi_SvcCharge()
                                    {
                                        SvcChgObjectNum = Convert.ToInt32(objectNumberNode.InnerText),
                                        SvcChgReference = null,
                                    };

                                    XmlNode amountNode = node.SelectSingleNode("Amount");
                                    XmlNode percentNode = node.SelectSingleNode("Percentage");
                                    // There are three cases: the item gives neither price nor
                                    // percent, it gives only a percent, or it gives a price. Each
                                    // case is checked against what the POS defines.
                                    if (item.ItemPrice == 0)
                                    {
                                        if (item.ItemPercent == 0)
                                        {
                                            // Open case: the POS amount is copied into ItemPrice.
                                            // For example, an Amount of 2.50 gives ItemPrice 2.50
                                            // and sends "2.50".
                                            if (amountNode != null)
                                            {
                                                scValue = Convert.ToDecimal(amountNode.InnerText);
                                                item.ItemPrice = scValue;
                                            }
                                            // The percentage is used only when the amount is
                                            // missing or zero.
                                            if (scValue == 0 && percentNode != null)
                                            {
                                                // When the POS gives only a percentage, that
                                                // percentage is stored in ItemPercent.
                                                scValue = Convert.ToDecimal(percentNode.InnerText);
                                                item.ItemPercent = scValue;
                                            }
                                            // For a removal, only the value sent is negated:
                                            // "2.50" goes out as "-2.50", while item.ItemPrice
                                            // stays positive.
                                            if (AddItem == false)
                                            {
                                                scValue = -scValue;
                                            }
                                            retCharge.SvcChgAmountOrPercent = scValue.ToString("N2");
                                        }
                                        else
                                        {
                                            // The item gives a percent. A POS percentage of 10
                                            // accepts an item percent of exactly 10 and rejects
                                            // 15. A missing Percentage element throws, and the
                                            // catch turns that into null.
                                            scValue = Convert.ToDecimal(percentNode.InnerText);
                                            if (scValue != 0)
                                            {
                                                if (scValue != item.ItemPercent)
                                                {
                                                    return null;
                                                }
                                            }
                                            else
                                            {
                                                // A POS charge with no percentage is accepted only
                                                // if its amount is also zero, that is, an open
                                                // charge that takes the caller's percent.
                                                scValue = Convert.ToDecimal(amountNode.InnerText);
                                                if (scValue != 0)
                                                {
                                                    return null;
                                                }
                                            }

                                            if (AddItem == false)
                                            {
                                                // Here the negation is applied to item itself, so
                                                // after a removal the caller's ItemPercent is
                                                // negative.
                                                item.ItemPercent = -item.ItemPercent;
                                            }
                                            retCharge.SvcChgAmountOrPercent = item.ItemPercent.ToString("N2");
                                        }
                                    }
                                    else
                                    {
                                        // The item gives a price. A POS amount of 5.00 accepts
                                        // only an ItemPrice of 5.00. A POS amount of zero accepts
                                        // any price unless the POS defines a percentage.
                                        scValue = Convert.ToDecimal(amountNode.InnerText);
                                        if (scValue != 0)
                                        {
                                            if (scValue != item.ItemPrice)
                                            {
                                                return null;
                                            }
                                        }
                                        else
                                        {
                                            scValue = Convert.ToDecimal(percentNode.InnerText);
                                            if (scValue != 0)
                                            {
                                                return null;
                                            }
                                        }

                                        if (AddItem == false)
                                        {
                                            // As in the percent case, removal negates
                                            // item.ItemPrice in place before it is formatted.
                                            item.ItemPrice = -item.ItemPrice;
                                        }
                                        retCharge.SvcChgAmountOrPercent = item.ItemPrice.ToString("N2");
                                    }

                                    return retCharge;
                                }
                            }
                        }
                    }
                    // Either no service charge matched by name, or the first match had no
                    // ObjectNumber.
                    Log.Error($"GetServiceCharge: Unable to read service charge '{item.Name}' in POS.");
                }
                else
                {
                    Log.Error($"GetServiceCharge: Unable to read service charge type '{item.Name}' in POS.");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetServiceCharge: An error occurred reading the service charge data (POS Offline?): {ex}");
            }

            return null;
        }

        /// <summary>
        /// Uses the same lookup and price/percent reconciliation as GetServiceCharge, applied to
        /// the Discounts XML and DbDiscount entries. Negated values and values filled from the POS
        /// are written back to item in the same way. GetTicketDetails also calls this with a
        /// discount line taken from the check.
        /// </summary>
        private SimphonyPosApi.SimphonyPosApi_Discount GetDiscount(ref OrderItem item, bool AddItem)
        {
            decimal discValue = 0;
            try
            {
                int[] requestTypes = new int[1] {
                    5,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Discounts);

                    if (xmlDoc != null)
                    {

                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbDiscount");
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNode nameNode = node.SelectSingleNode("Name");
                            XmlNode stringTextNode = nameNode.SelectSingleNode("StringText");
                            // Names match without regard to case, and a null item name never
                            // matches.
                            if (stringTextNode != null && item.Name != null && String.Equals(stringTextNode.InnerText, item.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                XmlNode objectNumberNode = node.SelectSingleNode("ObjectNumber");
                                if (objectNumberNode != null)
                                {
                                    SimphonyPosApi.SimphonyPosApi_Discount retDiscount = new SimphonyPosApi.SimphonyPosApi_Discount()
                                    {
                                        DiscObjectNum = Convert.ToInt32(objectNumberNode.InnerText),
                                        DiscReference = null,
                                    };

                                    XmlNode amountNode = node.SelectSingleNode("Amount");
                                    XmlNode percentNode = node.SelectSingleNode("Percentage");
                                    if (item.ItemPrice == 0)
                                    {
                                        // Open case: the amount is taken first and the percentage
                                        // only if the amount is zero. For removal, only the value
                                        // sent is negated.
                                        if (item.ItemPercent == 0)
                                        {
                                            if (amountNode != null)
                                            {
                                                discValue = Convert.ToDecimal(amountNode.InnerText);
                                                item.ItemPrice = discValue;
                                            }
                                            if (discValue == 0 && percentNode != null)
                                            {
                                                discValue = Convert.ToDecimal(percentNode.InnerText);
                                                // As in GetServiceCharge, the POS percentage is
                                                // stored in ItemPercent, which leaves ItemPrice at
                                                // zero.
                                                item.ItemPercent = discValue;
                                            }
                                            if (AddItem == false)
                                            {
                                                discValue = -discValue;
                                            }
                                            retDiscount.DiscAmountOrPercent = discValue.ToString("N2");
                                        }
                                        else
                                        {
                                            // A POS percentage must equal the item's percent
                                            // exactly. If the POS gives no percentage, its amount
                                            // must be zero.
                                            discValue = Convert.ToDecimal(percentNode.InnerText);
                                            if (discValue != 0)
                                            {
                                                if (discValue != item.ItemPercent)
                                                {
                                                    return null;
                                                }
                                            }
                                            else
                                            {
                                                discValue = Convert.ToDecimal(amountNode.InnerText);
                                                if (discValue != 0)
                                                {
                                                    return null;
                                                }
                                            }

                                            if (AddItem == false)
                                            {
                                                item.ItemPercent = -item.ItemPercent;
                                            }
                                            retDiscount.DiscAmountOrPercent = item.ItemPercent.ToString();
                                        }
                                    }
                                    else
                                    {
                                        // A fixed POS amount must equal the item's price. If the
                                        // POS gives no amount, it must also give no percentage.
                                        discValue = Convert.ToDecimal(amountNode.InnerText);
                                        if (discValue != 0)
                                        {
                                            if (discValue != item.ItemPrice)
                                            {
                                                return null;
                                            }
                                        }
                                        else
                                        {
                                            discValue = Convert.ToDecimal(percentNode.InnerText);
                                            if (discValue != 0)
                                            {
                                                return null;
                                            }
                                        }

                                        if (AddItem == false)
                                        {
                                            // For a removal, item.ItemPrice itself is negated
                                            // before it is formatted.
                                            item.ItemPrice = -item.ItemPrice;
                                        }
                                        retDiscount.DiscAmountOrPercent = item.ItemPrice.ToString("N2");
                                    }

                                    return retDiscount;
                                }
                            }
                        }
                    }
                    Log.Error($"GetDiscount: Unable to read discount '{item.Name}' in POS.");
                }
                else
                {
                    Log.Error($"GetDiscount: Unable to read discount type '{item.Name}' in POS.");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetDiscount: An error occurred reading the discount data (POS Offline?): {ex}");
            }

            return null;
        }

        /// <summary>
        /// Resolves a menu item name to a priced POS menu item. It finds the master by name, then a
        /// definition of that master, then a price row for that definition. The first definition
        /// that has a price row wins. Returns null when any step finds nothing or the POS cannot be
        /// read.
        /// </summary>
        private  SimphonyPosApi.SimphonyPosApi_MenuItem GetMenuItem (OrderItem item, bool AddItem)
        {
            try
            {
                // Three request types are sent so that one response holds the masters, definitions
                // and prices read below.
                int[] requestTypes = new int[3] {
                    1,
                    2,
                    13
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {

                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.MenuItemMasters);

                    if (xmlDoc != null && item.Name != null)
                    {

                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbMenuItemMaster");
                        foreach (XmlNode node in nodeList)
                        {
                            // These nodes are read before the name check, so a master missing
                            // MenuItemMasterID or ObjectNumber throws and ends the search through
                            // the catch, even if it is not the item wanted.
                            string itemId = node.SelectSingleNode("MenuItemMasterID").InnerText;
                            string objNum = node.SelectSingleNode("ObjectNumber").InnerText;
                            XmlNode nameNode = node.SelectSingleNode("Name");
                            XmlNode stringTextNode = nameNode.SelectSingleNode("StringText");

                            // Both sides are lowercased, so "Burger" matches "BURGER".
                            // GetTicketDetails copies names from the check, so a check line's name
                            // can be looked up again here.
                            if (stringTextNode != null && stringTextNode.InnerText.ToLower().Equals(item.Name.ToLower()))
                            {
                                var xmlDoc2 = new XmlDocument();
                                xmlDoc2.LoadXml(configResp.MenuItemDefinitions);

                                if (xmlDoc2 != null)
                                {
                                    XmlNodeList nodeList2 = xmlDoc2.GetElementsByTagName("DbMenuItemDefinition");
                                    foreach (XmlNode node2 in nodeList2)
                                    {
                                        // Definitions are linked to the master by MenuItemMasterID
                                        // text. All three XML documents are parsed from the same
                                        // response.
                                        if (node2.SelectSingleNode("MenuItemMasterID").InnerText.Equals(itemId))
                                        {
                                            string itemDefId = node2.SelectSingleNode("MenuItemDefID").InnerText;

                                            var xmlDoc3 = new XmlDocument();
                                            xmlDoc3.LoadXml(configResp.MenuItemPrice);

                                            if (xmlDoc3 != null)
                                            {

                                                XmlNodeList nodeList3 = xmlDoc3.GetElementsByTagName("DbMenuItemPrice");
                                                foreach (XmlNode node3 in nodeList3)
                                                {
                                                    if (node3.SelectSingleNode("MenuItemDefID").InnerText.Equals(itemDefId))
                                                    {
                                                        // The POS price is parsed with the current culture's
                                                        // decimal rules.
                                                        decimal priceVal = Convert.ToDecimal(node3.SelectSingleNode("Price").InnerText);
                                                        decimal p = 0;
                                                        if (AddItem == false)
                                                        {
                                                            // For a removal the quantity is made negative. This
                                                            // also flips the sign of the override price and of
                                                            // the MiQuantity sent below.
                                                            item.Quantity = -item.Quantity;
                                                        }

                                                        // A caller price of zero, or one equal to the POS
                                                        // price, uses the POS price. Any other price
                                                        // overrides it. With a POS price of 4.00 and
                                                        // quantity 3, the result is 12.00; with ItemPrice
                                                        // 3.50 it is 10.50; removing 3 at 4.00 gives -12.00.
                                                        if (item.ItemPrice == 0 || item.ItemPrice == priceVal)
                                                        {
                                                            p = priceVal * item.Quantity;
                                                        }
                                                        else
                                                        {
                                                            p = (item.ItemPrice) * item.Quantity;
                                                        }

                                                        var ret = new SimphonyPosApi.SimphonyPosApi_MenuItem();
                                                        if (ret == null)
                                                        {
                                                            return null;
                                                        }

                                                        // The line total, not the unit price, is sent as the
                                                        // override price.
                                                        string amountString = p.ToString("N2");
                                                        ret.MenuItem = new SimphonyPosApi.SimphonyPosApi_MenuItemDefinition()
                                                        {
                                                            MiObjectNum = Convert.ToInt32(objNum),
                                                            MiMenuLevel = 0,
                                                            MiSubLevel = 0,
                                                            MiOverridePrice = amountString,
                                                            ItemDiscount = new SimphonyPosApi.SimphonyPosApi_Discount()
                                                        };

                                                        if (item.Quantity != 1)
                                                        {
                                                            // Quantity is sent as extra reference XML. With
                                                            // quantity 3 this is
                                                            // <ExtraData><MiQuantity>3</MiQuantity></ExtraData>.
                                                            // A removal of one item has quantity -1, so it is
                                                            // also sent this way.
                                                            ret.MenuItem.MiReference = $"<ExtraData><MiQuantity>{item.Quantity}</MiQuantity></ExtraData>";
                                                        }

                                                        // The array has one slot per entry in itemModifiers,
                                                        // but only ItemModifier entries fill slots. With one
                                                        // modifier and one discount, the array has length 2
                                                        // and slot 1 stays null.
                                                        ret.Condiments = new SimphonyPosApi.SimphonyPosApi_MenuItemDefinition[item.itemModifiers.Count];
                                                        int i = 0;
                                                        foreach (OrderItem mItem in item.itemModifiers)
                                                        {
                                                            if (mItem.Type == OrderItem.TicketItemType.ItemModifier)
                                                            {
                                                                // Each modifier's ItemId has to be a numeric POS
                                                                // object number. Modifiers are sent at sub level 1
                                                                // with their own price formatted by N2.
                                                                ret.Condiments[i++] = new SimphonyPosApi.SimphonyPosApi_MenuItemDefinition()
                                                                {
                                                                    MiObjectNum = Convert.ToInt32(mItem.ItemId),
                                                                    MiMenuLevel = 0,
                                                                    MiSubLevel = 1,
                                                                    MiOverridePrice = mItem.ItemPrice.ToString("N2"),
                                                                    ItemDiscount = new SimphonyPosApi.SimphonyPosApi_Discount()
                                                                };
                                                            }
                                                            // The menu item carries a single ItemDiscount, so
                                                            // when several discount modifiers are present, the
                                                            // last one in the list sets it.
                                                            if (mItem.Type == OrderItem.TicketItemType.DiscountItemType)
                                                            {
                                                                if (AddItem == false)
                                                                {
                                                                    // These negations change the modifier objects in
                                                                    // item.itemModifiers, so the caller's discount
                                                                    // modifiers are negative after a removal.
                                                                    mItem.ItemPrice = -mItem.ItemPrice;
                                                                    mItem.ItemPercent = -mItem.ItemPercent;
                                                                }

                                                                ret.MenuItem.ItemDiscount.DiscObjectNum = Convert.ToInt32(mItem.ItemId);
                                                                // A non-zero price is preferred over the percent,
                                                                // and 0.00 is used when both are zero.
                                                                ret.MenuItem.ItemDiscount.DiscAmountOrPercent =
                                                                    mItem.ItemPrice != 0 ? mItem.ItemPrice.ToString("N2") :
                                                                    (mItem.ItemPercent != 0 ? mItem.ItemPercent.ToString("N2") : (0.00M).ToString("N2"));
                                                                ret.MenuItem.ItemDiscount.DiscReference = "";
                                                            }
                                                        }

                                                        return ret;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                        }
                    }

                    Log.Error($"GetMenuItem: Unable to read menu item definition in POS. '{item.Name}' not found");
                }
                else
                {
                    Log.Error($"GetMenuItem: Unable to read menu item definition in POS. Unable to read configuration");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetMenuItem: An error occurred reading the menu item data (POS Offline?): {ex}");
            }

            return null;
        }

        /// <summary>
        /// Lists every DbEmployee in the configuration as a user, with UserId set to the
        /// ObjectNumber. The open tickets argument does not narrow the list, and the POS gives no
        /// clock-in data here, so ClockInTime is blank. On failure it returns the users collected
        /// so far, which may be an empty list.
        /// </summary>
        public Users GetLoggedInUsers (OpenTickets tickets)
        {
            Users users = new Users();

            try
            {
                int[] requestTypes = new int[1] {
                    17,
                };

                SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse configResp = new SimphonyPosApi.SimphonyPosApi_ConfigInfoResponse();
                simpos.GetConfigurationInfo(Settings.VendorCode, Convert.ToInt32(GetManagerId()), requestTypes, Settings.RevenueCenterId, ref configResp);
                if (configResp.OperationalResult.Success == true)
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(configResp.Employees);

                    if (xmlDoc != null)
                    {
                        XmlNodeList nodeList = xmlDoc.GetElementsByTagName("DbEmployee");
                        if (nodeList != null)
                        {
                            foreach (XmlNode node in nodeList)
                            {
                                User user = new User
                                {
                                    UserId = this.GetElementOrEmptyValue(node["ObjectNumber"]),
                                    FirstName = this.GetElementOrEmptyValue(node["FirstName"]),
                                    LastName = this.GetElementOrEmptyValue(node["LastName"]),
                                    MiddleName = "",
                                    UserName = Utilities.JoinNames(this.GetElementOrEmptyValue(node["FirstName"]), this.GetElementOrEmptyValue(node["LastName"])),
                                    ClockInTime = "",
                                };

                                users.Add(user);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"GetLoggedInUsers: An error occurred reading logged in users (POS Offline?): {ex}");
            }

            return users;
        }

        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            // This plugin keeps no customer mapping with the POS, so both mapping calls return
            // null.
            return null;
        }
        public string GetCustomerMapping(string userId, string patronId)
        {
            return null;
        } 

        /// <summary>
        /// Private plugin function to wrap being able to read ticket data from either open
        /// tickets or closed tickets. Fills in the check structure plus if you pass a non null value
        /// for the Payments will fill that to as it's returned from the summary
        /// </summary>
        /// <param name="checkNum">The check number to locate</param>
        /// <param name="Check">The check data structure to fill in if found</param>
        /// <param name="Payments">Optional payment summary to check if passed in</param>
        /// <param name="IsClosed">Flag indicating if the ticket is active from GetOpenChecks or closed from GetChecks</param>
        /// <returns></returns>
        private bool GetTicketSummary (string checkNum, ref SimphonyPosApi.SimphonyPosApi_GuestCheck Check, ref SimphonyPaymentData Payments, ref bool IsClosed)
        {
            // Finds a check by number, searching open checks first and closed checks second, and
            // copies the summary fields into Check. It returns false when neither search matches
            // or when any step throws, including a non-numeric checkNum.
            bool found = false;
            
            SimphonyPosApi.SimphonyPosApi_CheckSummary summary = new SimphonyPosApi.SimphonyPosApi_CheckSummary();
            try
            {
                MiveZo.Core.Models.OpenTickets tickets = new MiveZo.Core.Models.OpenTickets();

                SimphonyPosApi.SimphonyPosApi_OpenChecks openChecks = new SimphonyPosApi.SimphonyPosApi_OpenChecks();
                simpos.GetOpenChecks(Settings.VendorCode, 0, ref openChecks);
                if (openChecks.OperationalResult.Success == true)
                {
                    foreach (SimphonyPosApi.SimphonyPosApi_CheckSummary s in openChecks.CheckSummary)
                    {
                        // Checks are matched by CheckNum only. The first match wins, and IsClosed
                        // records which list it came from.
                        if (Convert.ToInt32(checkNum) == s.CheckNum)
                        {
                            summary = s;
                            found = true;
                            IsClosed = false;
                            break;
                        }
                    }
                }

                // If we didn't find it as an open check, look for a closed check.
                if (found == false)
                {
                    SimphonyPosApi.SimphonyPosApi_CheckRequest checkReq = new SimphonyPosApi.SimphonyPosApi_CheckRequest();
                    SimphonyPosApi.SimphonyPosApi_CheckResponse checkResp = new SimphonyPosApi.SimphonyPosApi_CheckResponse();

                    checkReq.VendorCode = Settings.VendorCode;
                    checkReq.RvcObjectNum = Settings.RevenueCenterId;
                    // The earliest possible start date is used so that the lookup covers closed
                    // checks of any age.
                    checkReq.LookUpStartDate = DateTime.MinValue;
                    checkReq.IncludeClosedCheck = true;

                    simpos.GetChecks(checkReq, ref checkResp);

                    if (checkResp.OperationalResult.Success == true)
                    {
                        // GetChecks returns the extended summary type, which is assigned to the
                        // base summary variable, so the copy below handles open and closed checks
                        // the same way.
                        foreach (SimphonyPosApi.SimphonyPosApi_CheckSummaryEx ss in checkResp.Checks)
                        {
                            if (Convert.ToInt32(checkNum) == ss.CheckNum)
                            {
                                summary = ss;
                                found = true;
                                IsClosed = true;
                                break;
                            }
                        }
                    }
                }


                if (found == true)
                {
                    Check.CheckNum = summary.CheckNum;
                    Check.CheckSeq = summary.CheckSeq;
                    Check.CheckID = summary.CheckID;
                    // The summary's employee number goes through GetEmployeeObjNum, an
                    // EmployeeID-to-ObjectNumber lookup. If the lookup returns "", Convert.ToInt32
                    // throws, the catch logs it, and the whole summary reports not found.
                    Check.CheckEmployeeObjectNum = Convert.ToInt32(GetEmployeeObjNum(summary.CheckEmployeeObjectNum.ToString()));
                    Check.CheckGuestCount = summary.CheckTableGroup;
                    Check.CheckOrderType = summary.CheckOrderType;
                    // The configured revenue center is used instead of a value from the summary.
                    Check.CheckRevenueCenterID = Settings.RevenueCenterId;
                    Check.CheckTableObjectNum = summary.CheckTableObjectNum;
                    Check.CheckDateToFire = DateTime.MinValue;

                    if (Payments != null)
                    {
                        // CheckOpenTime goes through Utilities.Truncate with one second's worth of
                        // ticks. The same call is used when GetOpenTickets builds createdTime.
                        Payments.CheckTotalDue = summary.CheckTotalDue;
                        Payments.CheckOpenTime = Utilities.Truncate(summary.CheckOpenTime, TimeSpan.TicksPerSecond);
                        IsClosed = false;
                    }

                    return true;
                }
            }            
            catch(Exception ex)
            {
                Log.Warn($"GetTicketSummary: An error occurred reading the ticket details (POS Offline?): {ex}");
            }
            
            return false;
        }

        /// <summary>
        /// Returns the filled guest check plus, through refs, the check detail XML and payment
        /// data. When the check is not found, it still returns a default GuestCheck and details
        /// stays "", which callers use to detect failure. Exceptions from GetCheckDetail are not
        /// caught here and reach the caller.
        /// </summary>
        private SimphonyPosApi.SimphonyPosApi_GuestCheck GetGuestCheck(string checkNum, ref SimphonyPaymentData payments, ref string details, ref bool IsClosed)
        {
            SimphonyPosApi.SimphonyPosApi_GuestCheck ret = new SimphonyPosApi.SimphonyPosApi_GuestCheck();
            SimphonyPaymentData paymentInfo = new SimphonyPaymentData();

            // A caller that passes null for details gets no detail text. Otherwise any earlier
            // value is cleared, so a failed lookup cannot leave stale XML behind.
            if (details != null)
            {
                details = "";
            }

            // A fresh paymentInfo is always passed, so GetTicketSummary fills its due total and
            // open time.
            if (!GetTicketSummary(checkNum, ref ret, ref paymentInfo, ref IsClosed))
            {
                Log.Warn("GetGuestCheck: Check ID not found");
                return ret;
            }

            SimphonyPosApi.SimphonyPosApi_CheckDetailRequest checkDetailReq = new SimphonyPosApi.SimphonyPosApi_CheckDetailRequest();
            SimphonyPosApi.SimphonyPosApi_CheckDetailResponse checkDetailResp = new SimphonyPosApi.SimphonyPosApi_CheckDetailResponse();

            // Check details are requested by number plus sequence, both taken from the summary.
            checkDetailReq.CheckNumber = ret.CheckNum;
            checkDetailReq.CheckSeqNumber = ret.CheckSeq;
            simpos.GetCheckDetail(checkDetailReq, ref checkDetailResp);

            if (checkDetailResp.OperationalResult.Success == true)
            {
                if (details != null)
                {
                    details = checkDetailResp.CheckDetail;
                }
                if (payments != null)
                {
                    // The caller's payment object is replaced only when the detail call succeeds.
                    // A caller that passed null keeps null.
                    payments = paymentInfo;
                }

                return ret;
            }

            Log.Warn("GetGuestCheck: Failed to read check in POS");

            return ret;
        }

        /// <summary>
        /// Function to assign the patron to an open check
        /// </summary>
        /// <param name="userId">Post user id logged into plugin</param>
        /// <param name="ticket">Ticket to assign patron to</param>
        /// <param name="patron">Patron information to assign</param>
        /// <returns></returns>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            // Stores the patron's joined name in the check's CheckID by re-sending the check with
            // no new items. GetTicketDetails later reads that value back from Summary/AlternateID
            // as customer_name.
            string customerName = default;
            string details = "";

            // The cast runs before either try, so a ticket of another identifier type throws
            // InvalidCastException to the caller.
            string checkNum = ((SimphonyTicketIdentifier)ticket).checkId;

            bool isClosed = false;
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck;

            try
            {

                // A missing check is not an error at this point: it returns a default GuestCheck,
                // and the POS then rejects the update below.
                guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);

                customerName = Utilities.JoinNames(patron.firstName, patron.lastName);
            }
            catch (Exception ex)
            {
                Log.Warn($"AssignPatronToTicket: An error occurred trying to assign a patron to a ticket (POS Offline?): {ex}");
                return false;
            }

            try
            {
                guestCheck.CheckID = customerName;
                string[] ResultNumbers = new string[1] { "" };
                string[] ResultValues = new string[1] { "" };
                SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
                SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
                SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();
                SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
                SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();
                // GetTenderType returns null if the named tender is not configured, and that null
                // is passed to the POS as is.
                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType(PluginConstants.SERVICE_TOTAL_NAME);

                // All lists are empty, so the only change the call makes is the new CheckID on
                // guestCheck.
                simpos.AddToExistingCheckEx(
                    Settings.VendorCode,              // VendorCode
                    ref guestCheck,                               // GuestCheckInfo
                    ref MenuItems,                                //MenuItemList
                    ref ComboMeals,                               //ComboMealList
                    ref ServiceCharges,                           //ServiceChargeList
                    ref Discounts,                                //DiscountList
                    ref TenderMedia,                              //TenderMediaList
                    ref TotalsResp,                                 //OperationalResult
                    ref ResultNumbers,                              //ResultNumbers
                    ref ResultValues                                //ResultValues
                    );

                if (TotalsResp.OperationalResult.Success == true)
                {
                    Log.Info($"Successfully updated Ticket: {ticket} to add Check ID: {customerName}! Ticket totals =");
                    Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                    Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                    Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                    Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                    Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);

                    return true;
                }
                else
                {
                    // A failure is returned as false with the POS error text in the log.
                    Log.Warn("AssignPatronToTicket: Failed to assign patron to ticket (" + TotalsResp.OperationalResult.ErrorMessage + ") (Check Open?)");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"AssignPatronToTicket: An error occurred trying to assign a patron to a ticket (POS Offline?): {ex}");
                return false;
            }
        }


        /// <summary>
        /// Clears a patron by overwriting CheckID with a marker made from the ticket's string form.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            string details = "";
            string checkNum = ((SimphonyTicketIdentifier)ticket).checkId;

            bool isClosed = false;
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            try
            {
                SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);
                // GetTicketDetails rebuilds this exact "-{ticket} unassigned" string and blanks
                // customer_name when AlternateID equals it. Both places must produce the same
                // text.
                guestCheck.CheckID = $"-{ticket} unassigned";
                string[] ResultNumbers = new string[1] { "" };
                string[] ResultValues = new string[1] { "" };
                SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
                SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
                SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();
                SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
                SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();

                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType("Service");

                simpos.AddToExistingCheckEx(
                    Settings.VendorCode,              // VendorCode
                    ref guestCheck,                               // GuestCheckInfo
                    ref MenuItems,                                //MenuItemList
                    ref ComboMeals,                               //ComboMealList
                    ref ServiceCharges,                           //ServiceChargeList
                    ref Discounts,                                //DiscountList
                    ref TenderMedia,                              //TenderMediaList
                    ref TotalsResp,                                 //OperationalResult
                    ref ResultNumbers,                              //ResultNumbers
                    ref ResultValues                                //ResultValues
                    );

                if (TotalsResp.OperationalResult.Success == true)
                {
                    Log.Info($"Successfully updated Ticket: {ticket} to remove Check ID! Ticket totals =");
                    Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                    Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                    Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                    Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                    Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);
                    return true;
                }
                else
                {
                    Log.Warn("RemovePatronFromTicket: Failed to remove patron from ticket (" + TotalsResp.OperationalResult.ErrorMessage + ") (is the check open on POS?)");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"RemovePatronFromTicket: An error occurred trying to remove patron from ticket (POS Offline?): {ex}");
            }

            return false;
        }

        /// <summary>
        /// Lists open checks for the host. Success marks the API active and an exception marks it
        /// inactive, so this call also serves as a connection check. Each check causes up to four
        /// further configuration calls: two GetEmployeeObjNum calls, one GetEmployeeName and, when
        /// a table is set, one GetTableName.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            OpenTickets tickets = new OpenTickets();
            SimphonyPosApi.SimphonyPosApi_OpenChecks openChecks = new SimphonyPosApi.SimphonyPosApi_OpenChecks();
            try
            {
                simpos.GetOpenChecks(Settings.VendorCode, 0, ref openChecks);
                if (openChecks.OperationalResult.Success == true)
                {
                    // Only a successful open-checks call sets the flag; a response without success
                    // leaves it unchanged.
                    apiActive = true;

                    foreach (SimphonyPosApi.SimphonyPosApi_CheckSummary s in openChecks.CheckSummary)
                    {
                        // The check's employee number goes through GetEmployeeObjNum, and that
                        // object number is then used for the name lookup. A failed step gives an
                        // empty name or id, not an exception.
                        OpenTicket newTicket = new OpenTicket
                        {
                            UserName = this.GetEmployeeName(this.GetEmployeeObjNum(s.CheckEmployeeObjectNum.ToString())),
                            // This is actually the object number which differs from the actual employee ID
                            UserId = this.GetEmployeeObjNum(s.CheckEmployeeObjectNum.ToString()),
                        };

                        SimphonyTicketIdentifier ti = new SimphonyTicketIdentifier
                        {
                            checkId = s.CheckNum.ToString(),
                            tableName = s.CheckTableObjectNum != 0 ? this.GetTableName(s.CheckTableObjectNum.ToString()) : null,
                            createdTime = Utilities.Truncate(s.CheckOpenTime, TimeSpan.TicksPerSecond).ToUniversalTime()
                        };

                        newTicket.PosTicket = ti;
                        tickets.ticketSummaryList.Add(newTicket);
                    }
                }
            }
            catch (Exception)
            {
                // A failure here returns whatever tickets were collected before it, possibly none.
                apiActive = false;
            }

            return tickets;
        }

        /// <summary>
        /// Builds the host's TicketDetails from the check detail XML. It fills header fields from
        /// Summary, walks DetailLines in order to build items, voids, discounts, service charges
        /// and payments while keeping running totals, then recomputes total_amount and
        /// total_amount_due from those totals. Detail lines are applied in document order, so a
        /// void or child line can only match an item read before it.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId)
        {
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            decimal totalAmount = 0;
            decimal calcAmountDue = 0;
            decimal totalTips = 0;
            decimal orderItemTotal = 0;
            decimal orderItemTax = 0;
            decimal paymentItemTotal = 0;
            string details = "";
            SimphonyTicketIdentifier ti = (SimphonyTicketIdentifier)ticket;
            string checkNum = ti.checkId;

            bool isClosed = false;
            SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck = new SimphonyPosApi.SimphonyPosApi_GuestCheck();
            TicketDetails ret = new TicketDetails { ticket = ticket };

            try
            {
                guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);

                var xmlDoc = new XmlDocument();
                // An empty detail string means the check was not found or its detail could not be
                // read. The result then holds only the ticket.
                if (String.IsNullOrEmpty(details))
                {
                    return ret;
                }

                xmlDoc.LoadXml(details);

                Log.Debug($"Ticket XML Details:\r\n{details}");

                if (xmlDoc != null)
                {
                    XmlNode checkNode = xmlDoc.SelectSingleNode("Check");
                    // A missing Check or Summary element throws on first use, and the outer catch
                    // returns the partly filled result.
                    XmlNode summaryNode = checkNode.SelectSingleNode("Summary");


                    XmlNode AlternateID = summaryNode.SelectSingleNode("AlternateID");
                    if (AlternateID != null)
                    {
                        string unassign = $"-{ticket} unassigned";
                        // Compared with the marker written by RemovePatronFromTicket. Any other
                        // AlternateID text is shown as the customer name.
                        if (AlternateID.InnerText.Equals(unassign))
                        {
                            ret.customer_name = "";
                        }
                        else
                        {
                            ret.customer_name = AlternateID.InnerText.ToString();
                        }
                    }

                    ret.patron_id = patronId;
                    ret.venue_id = GlobalSettings.VenueId;

                    // CheckEmployeeObjectNum was already converted to an object number in
                    // GetTicketSummary, so the name is looked up by ObjectNumber.
                    ret.server_id = guestCheck.CheckEmployeeObjectNum.ToString();
                    ret.server_name = GetEmployeeName(guestCheck.CheckEmployeeObjectNum.ToString());

                    ti.tableName = guestCheck.CheckTableObjectNum != 0 ? GetTableName(guestCheck.CheckTableObjectNum.ToString()) : null;
                    // The seat starts at "1" and is replaced by any menu line with a different
                    // seat. When lines name several seats, the last differing seat read wins.
                    ti.seatName = "1";

                    XmlNode checkOpenTime = summaryNode.SelectSingleNode("CheckOpenTime");
                    ti.createdTime = Utilities.FromISO8601String(checkOpenTime.InnerText).ToLocalTime();

                    XmlNode closeTime = summaryNode.SelectSingleNode("CheckCloseTime");
                    ret.ticket_close_time = Utilities.FromISO8601String(closeTime.InnerText).ToLocalTime();

                    ret.void_id = 0;
                    ret.closed = isClosed;
                    // The check counts as closed when the close time is later than the open time.
                    // With open 12:00 and close 13:10 it is closed. A close time equal to or
                    // before the open time leaves the flag from the open/closed search.
                    if (ret.ticket_close_time > ti.createdTime)
                    {
                        ret.closed = true;
                    }

                    ret.splitted = false;

                    ret.voided = false;
                    // VoidedCheck is compared as text without regard to case. A missing
                    // VoidedCheck element throws.
                    if (summaryNode.SelectSingleNode("VoidedCheck").InnerText.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        ret.voided = true;
                        if (summaryNode.SelectSingleNode("VoidLink") != null && summaryNode.SelectSingleNode("VoidLink").InnerText != null)
                        {
                            ret.void_id = Convert.ToInt32(summaryNode.SelectSingleNode("VoidLink").InnerText);
                        }
                        else
                        {
                            ret.void_id = 0;
                        }
                    }

                    XmlNode subtotal = summaryNode.SelectSingleNode("SubTotal");
                    // SubTotal plus Other is kept here because percentage discounts below are
                    // priced against it. It is replaced by the computed total at the end.
                    ret.total_amount = Convert.ToDecimal(subtotal.InnerText);
                    XmlNode other = summaryNode.SelectSingleNode("Other");
                    if (other != null)
                    {
                        ret.total_amount += Convert.ToDecimal(other.InnerText);
                    }

                    XmlNode amount_due = summaryNode.SelectSingleNode("Due");
                    // The POS due amount is kept in pos_reported_amount_due, while
                    // total_amount_due is recomputed from the lines at the end.
                    ret.total_amount_due = Convert.ToDecimal(amount_due.InnerText);
                    ret.pos_reported_amount_due = Convert.ToDecimal(amount_due.InnerText);

                    XmlNode tax = summaryNode.SelectSingleNode("Tax");
                    ret.total_tax = Convert.ToDecimal(tax.InnerText);

                    ret.tipAmount = 0.0M;

                    ret.order_items = new OrderItems();
                    ret.payment_items = new PaymentItems();


                    XmlNode detailLinesNode = checkNode.SelectSingleNode("DetailLines");
                    if (detailLinesNode != null)
                    {
                        XmlNodeList detailLineList = detailLinesNode.SelectNodes("DetailLine");
                        foreach (XmlNode detailLine in detailLineList)
                        {
                            XmlNode detailTypeNode = detailLine.SelectSingleNode("DetailType");

                            // Menu item lines come first in the type checks. A modifier uses the
                            // same MenuItem structure and is told apart only by a non-zero
                            // ParentDetailLink.
                            if (detailTypeNode.InnerText == "DtlMiType")
                            {
                                XmlNode menuItemNode = detailLine.SelectSingleNode("MenuItem");
                                XmlNode menuItemIdNode = menuItemNode.SelectSingleNode("obj");
                                XmlNode seatNode = detailLine.SelectSingleNode("Seat");

                                OrderItem orderItem = new OrderItem
                                {
                                    Type = OrderItem.TicketItemType.MenuItemType,
                                    ItemId = menuItemIdNode.InnerText,
                                 };
                                if (seatNode != null)
                                {
                                    // A non-numeric seat value throws FormatException and ends the
                                    // whole parse through the outer catch.
                                    int tableSeatIndex = Convert.ToInt32(seatNode != null ? seatNode.InnerText : null);
                                    if (tableSeatIndex != Convert.ToInt32(ti.seatName))
                                    {
                                        ti.seatName = tableSeatIndex.ToString();
                                    }
                                }

                                XmlNode nameNode = menuItemNode.SelectSingleNode("Name");
                                orderItem.Name = nameNode.InnerText;
                                orderItem.Description = ""; 

                                XmlNode countNode = detailLine.SelectSingleNode("SalesCount");
                                // A SalesCount of 0 is stored as quantity 1, so a line with no
                                // count still counts as one item.
                                orderItem.Quantity = Convert.ToInt32(countNode.InnerText) != 0 ? Convert.ToInt32(countNode.InnerText) : 1;

                                XmlNode totalNode = detailLine.SelectSingleNode("Total");
                                orderItem.NetPrice = Convert.ToDecimal(totalNode.InnerText);
                                // No per-line tax is read, so item tax stays zero and the tax
                                // reconciliation below falls back to the check's Tax value.
                                orderItem.TotalTax = 0.0M;

                                XmlNode detailLinkNode = detailLine.SelectSingleNode("DetailLink");
                                // DetailLink is this line's index. ParentDetailLink points to the
                                // index of an earlier line, and 0 means a top-level line.
                                orderItem.index = Convert.ToInt32(detailLinkNode.InnerText);

                                XmlNode parentLink = detailLine.SelectSingleNode("ParentDetailLink");
                                orderItem.ParentIndex = Convert.ToInt32(parentLink.InnerText);

                                if (orderItem.ParentIndex > 0)
                                {
                                    // Child item, add it to it's parent modifier list if we can find it.   This looks to be
                                    // the only case where we'll be able to tell this is a modifier as they reuse the menu item
                                    // obj id structure
                                    OrderItem parentItem = null;
                                    foreach (OrderItem existItem in ret.order_items)
                                    {
                                        if (existItem.index == orderItem.ParentIndex)
                                        {
                                            parentItem = existItem;
                                            break;
                                        }
                                    }

                                    // The line becomes a top-level item but keeps its ParentIndex,
                                    // so the host can still see the link.
                                    if (parentItem == null)
                                    { // Damn, we didn't find the parent - This can happen where they add condiments e.g. on a pizza
                                      // so as a last ditch try we'll add this to mivezo as a normal item with the parent id association
                                        orderItemTotal += orderItem.NetPrice;
                                        orderItemTax += orderItem.TotalTax;
                                        ret.order_items.Add(orderItem);
                                    }
                                    else
                                    {
                                        orderItem.Type = OrderItem.TicketItemType.ItemModifier;
                                        orderItem.ParentItemId = parentItem.ItemId;
                                        // A line with both a negative count and a negative total
                                        // voids an earlier modifier of the same parent. The match
                                        // needs the same ItemId and ItemPrice and at least as many
                                        // units. If nothing matches, the void line is dropped and
                                        // the totals are left unchanged.
                                        if (orderItem.Quantity < 0 && orderItem.NetPrice < 0)
                                        {
                                            // Void modifier is similar to 'OnOrder' where if the customer changes their mind
                                            // on how they want something cooked, no value is added, they send in a back/void
                                            // request
                                            foreach (OrderItem existItem in parentItem.itemModifiers)
                                            {
                                                if (existItem.Type == OrderItem.TicketItemType.ItemModifier && string.Equals(existItem.ItemId, orderItem.ItemId) &&
                                                    existItem.ItemPrice == orderItem.ItemPrice && existItem.Quantity >= -orderItem.Quantity)
                                                {
                                                    // Example: an existing modifier with quantity 2,
                                                    // voided by a line with count -1 and total -0.50,
                                                    // reduces orderItemTotal by 0.50 and leaves quantity
                                                    // 1. A void of -2 removes the modifier. The existing
                                                    // NetPrice is not changed.
                                                    decimal itemCount = -orderItem.Quantity;
                                                    decimal totalItemPrice = -orderItem.NetPrice;
                                                    // Tax is removed in proportion to the voided units,
                                                    // which is zero here because line tax is always set
                                                    // to 0.
                                                    decimal totalItemTax = (existItem.TotalTax * itemCount) / existItem.Quantity;

                                                    orderItemTotal -= totalItemPrice;
                                                    orderItemTax -= totalItemTax;

                                                    // Core stores a zero quantity as 1, so a full void is told before the subtraction.
                                                    bool voidedAll = existItem.Quantity == itemCount;
                                                    existItem.Quantity -= itemCount;


                                                    if (voidedAll)
                                                    {
                                                        parentItem.itemModifiers.Remove(existItem);
                                                    }

                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            orderItemTotal += orderItem.NetPrice;
                                            orderItemTax += orderItem.TotalTax;


                                            // A non-void modifier adds its price to the running
                                            // total and is attached to its parent rather than
                                            // listed at top level.
                                            parentItem.itemModifiers.Add(orderItem);
                                        }
                                    }
                                }
                                else
                                {
                                    // Top-level voids follow the same matching rule as modifier
                                    // voids, searching the items read so far.
                                    if (orderItem.Quantity < 0 && orderItem.NetPrice < 0)
                                    {
                                        // Manager void; add previous purchase to total so it can be removed
                                        foreach (OrderItem existItem in ret.order_items)
                                        {
                                            if (existItem.Type == OrderItem.TicketItemType.MenuItemType && string.Equals(existItem.ItemId, orderItem.ItemId) &&
                                                existItem.ItemPrice == orderItem.ItemPrice && existItem.Quantity >= -orderItem.Quantity)
                                            {
                                                decimal itemCount = -orderItem.Quantity;
                                                decimal totalItemPrice = -orderItem.NetPrice;
                                                decimal totalItemTax = (existItem.TotalTax * itemCount) / existItem.Quantity;

                                                orderItemTotal -= totalItemPrice;
                                                orderItemTax -= totalItemTax;

                                                // Core stores a zero quantity as 1, so a full void is told before the subtraction.
                                                bool voidedAll = existItem.Quantity == itemCount;
                                                existItem.Quantity -= itemCount;


                                                if (voidedAll)
                                                {
                                                    ret.order_items.Remove(existItem);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A normal menu line adds its total to the running
                                        // subtotal and is listed as a top-level item.
                                        orderItemTotal += orderItem.NetPrice;
                                        orderItemTax += orderItem.TotalTax;

                                        ret.order_items.Add(orderItem);
                                    }
                                }
                            }
                            else if (detailTypeNode.InnerText == "DtlDscType")
                            {
                                bool foundVoid = false;
                                OrderItem orderItem = new OrderItem();

                                XmlNode discountNode = detailLine.SelectSingleNode("Discount");
                                XmlNode discountIdNode = discountNode.SelectSingleNode("obj");
                                XmlNode countNode = detailLine.SelectSingleNode("SalesCount");
                                // As with menu lines, a SalesCount of 0 is stored as 1.
                                orderItem.Quantity = Convert.ToInt32(countNode.InnerText) != 0 ? Convert.ToInt32(countNode.InnerText) : 1;

                                orderItem.Type = OrderItem.TicketItemType.DiscountItemType;

                                orderItem.ItemId = discountIdNode.InnerText;

                                XmlNode nameNode = discountNode.SelectSingleNode("Name");
                                orderItem.Name = nameNode.InnerText;
                                orderItem.Description =  "";

                                // The percent and the total are both optional. Each one starts at
                                // zero and is set only when its element is present.
                                XmlNode percentNode = discountNode.SelectSingleNode("pcnt");

                                orderItem.ItemPercent = 0;
                                orderItem.ItemPrice = 0;

                                // These currently seem to be per customer - not sure how to reverse map to a customer
                                XmlNode detailLinkNode = detailLine.SelectSingleNode("DetailLink");
                                orderItem.index = Convert.ToInt32(detailLinkNode.InnerText);

                                XmlNode parentLink = detailLine.SelectSingleNode("ParentDetailLink");
                                orderItem.ParentIndex = Convert.ToInt32(parentLink.InnerText);

                                if (percentNode != null)
                                {
                                    orderItem.ItemPercent = Convert.ToDecimal(percentNode.InnerText);
                                }

                                XmlNode totalNode = detailLine.SelectSingleNode("Total");
                                if (totalNode != null)
                                {
                                    // The line total is taken as the discount price, normally
                                    // negative for a discount, and passed through AsCurrency.
                                    orderItem.ItemPrice = Convert.ToDecimal(totalNode.InnerText).AsCurrency();
                                }

                                // A discount with a percentage but no Total is looked up in the
                                // POS configuration. When the POS defines it, the line is priced
                                // against the subtotal read
                                // so far: a total_amount of 40.00 with a percent of 0.1 gives
                                // -4.00. This assumes pcnt is a fraction; a percent of 10 would
                                // give -400.00.
                                if (orderItem.ItemPrice == 0 && orderItem.ItemPercent != 0)
                                {
                                    // The percent and a zero price are passed in, so GetDiscount
                                    // takes its percentage branch: the POS percentage must equal
                                    // pcnt, or be zero with a zero amount. GetDiscount can also
                                    // change orderItem through ref.
                                    if (this.GetDiscount(ref orderItem, true) != null)
                                    {
                                        orderItem.ItemPrice = -(ret.total_amount * orderItem.ItemPercent).AsCurrency();
                                    }
                                }

                                // The discount price is added to the running total whether or not
                                // a parent is found, so a discount and its reversal cancel out in
                                // the totals.
                                orderItemTotal += orderItem.ItemPrice;

                                OrderItem parentItem = null;
                                // A non-zero ParentDetailLink ties the discount to the item at
                                // that index. If no earlier item has that index, it is treated as
                                // a check-level discount.
                                if (orderItem.ParentIndex > 0)
                                {
                                    // Signal that this is an item level discount / surcharge
                                    foreach (OrderItem existItem in ret.order_items)
                                    {
                                        if (existItem.index == orderItem.ParentIndex)
                                        {
                                            parentItem = existItem;
                                            break;
                                        }
                                    }

                                    if (parentItem != null)
                                    {
                                        orderItem.ParentItemId = parentItem.ItemId;
                                    }
                                }
                                else
                                {
                                    // Going to search the discount allocation items and attempt to determine
                                    // who this belongs to - we might in the future use this data to try and automapt the
                                    // discount to the correct customer if found
                                    foreach (XmlNode dnode in detailLineList)
                                    {
                                        // A check-level discount is matched to an allocation line
                                        // through dscDtlLink. The first allocation entry's
                                        // itemLink then names the item it is tied to.
                                        if (dnode.SelectSingleNode("DetailType").InnerText == "DtlDscAllocType")
                                        {
                                            XmlNode daNode = dnode.SelectSingleNode("dsc_alloc");

                                            if (Convert.ToInt32(daNode.SelectSingleNode("dscDtlLink").InnerText) == orderItem.index)
                                            {
                                                int parentDetailNode = Convert.ToInt32(daNode.SelectSingleNode("alloc").SelectSingleNode("DscAllocEntry").SelectSingleNode("itemLink").InnerText);
                                                if (parentDetailNode > 0)
                                                {
                                                    foreach (OrderItem existItem in ret.order_items)
                                                    {
                                                        if (existItem.index == parentDetailNode)
                                                        {
                                                            parentItem = existItem;
                                                            orderItem.ParentIndex = parentDetailNode;
                                                            orderItem.ParentItemId = parentItem.ItemId;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The search stops at the first allocation line for
                                                // this discount, whether or not its item link found
                                                // an item.
                                                break;
                                                // There' may be links here for which customers get assigned the discount, but we previously assigned based on 'clicking the patron selector' so we'll skip for now
                                            }
                                        }
                                    }
                                }

                                if (parentItem != null)
                                {
                                    foundVoid = false;
                                    foreach (OrderItem existItem in parentItem.itemModifiers)
                                    {
                                        // An earlier discount with the same id and the opposite
                                        // price is treated as reversed: a -2.00 line followed by
                                        // +2.00 removes the -2.00 entry and does not add the +2.00
                                        // one.
                                        if (existItem.Type == OrderItem.TicketItemType.DiscountItemType && string.Equals(existItem.ItemId, orderItem.ItemId) &&
                                            existItem.ItemPrice == -orderItem.ItemPrice)
                                        {
                                            parentItem.itemModifiers.Remove(existItem);
                                            foundVoid = true;
                                            break;
                                        }
                                    }
                                    if (foundVoid == false)
                                    {
                                        parentItem.itemModifiers.Add(orderItem);
                                    }
                                }
                                else
                                {
                                    foundVoid = false;
                                    // Check-level discounts use the same pairing over the
                                    // top-level items.
                                    foreach (OrderItem existItem in ret.order_items)
                                    {
                                        if (existItem.Type == OrderItem.TicketItemType.DiscountItemType && string.Equals(existItem.ItemId, orderItem.ItemId) &&
                                            existItem.ItemPrice == -orderItem.ItemPrice)
                                        {
                                            ret.order_items.Remove(existItem);
                                            foundVoid = true;
                                            break;
                                        }
                                    }

                                    if (foundVoid == false)
                                    {
                                        ret.order_items.Add(orderItem);
                                    }
                                }
                            }
                            else if (detailTypeNode.InnerText == "DtlSvcType")
                            {
                                // Service charge lines are always top-level items. Their line
                                // total goes into the running subtotal.
                                OrderItem orderItem = new OrderItem
                                {
                                    Type = OrderItem.TicketItemType.ServiceChargeItemType,
                                    Description = "",
                                };

                                // These are removed by doing a ratio of the subtotal as we go along, so watch this
                                XmlNode serviceNode = detailLine.SelectSingleNode("ServiceCharge");
                                XmlNode serviceIdNode = serviceNode.SelectSingleNode("obj");
                                orderItem.ItemId = serviceIdNode.InnerText;

                                XmlNode nameNode = serviceNode.SelectSingleNode("Name");
                                orderItem.Name = nameNode.InnerText;

                                XmlNode countNode = detailLine.SelectSingleNode("SalesCount");
                                // As with other lines, a SalesCount of 0 is stored as quantity 1.
                                orderItem.Quantity = Convert.ToInt32(countNode.InnerText) != 0 ? Convert.ToInt32(countNode.InnerText) : 1;

                                XmlNode totalNode = detailLine.SelectSingleNode("Total");

                                orderItem.NetPrice = Convert.ToDecimal(totalNode.InnerText);
                                orderItem.TotalTax = 0.0M;

                                orderItemTotal += orderItem.NetPrice;
                                orderItemTax += orderItem.TotalTax;

                                ret.order_items.Add(orderItem);
                            }
                            else if (detailTypeNode.InnerText == "DtlTmedType")
                            {
                                // Tender lines become payment items and are not added to the item
                                // subtotal.
                                PaymentItem paymentItem = new PaymentItem();
                                XmlNode tenderMediaNode = detailLine.SelectSingleNode("TenderMedia");
                                XmlNode tenderMediaIdNode = tenderMediaNode.SelectSingleNode("obj");
                                paymentItem.posKey = Convert.ToInt32(tenderMediaIdNode.InnerText);

                                XmlNode nameNode = tenderMediaNode.SelectSingleNode("Name");
                                paymentItem.TenderType = nameNode.InnerText;

                                XmlNode totalNode = detailLine.SelectSingleNode("Total");
                                paymentItem.PaymentAmount = Convert.ToDecimal(totalNode.InnerText);
                                paymentItem.Description = "";

                                XmlNode tipNode = tenderMediaNode.SelectSingleNode("ChargeTipTotal");
                                // A missing ChargeTipTotal element throws, so every tender line
                                // needs one for the parse to finish.
                                paymentItem.TipAmount = Convert.ToDecimal(tipNode.InnerText);
                                totalTips += paymentItem.TipAmount;

                                paymentItem.RefNumber = "0";

                                // The payment total includes the tip, but the stored PaymentAmount
                                // does not. For a Total of 25.00 with a 5.00 tip, paymentItemTotal
                                // grows by 25.00, PaymentAmount is 20.00 and totalTips grows by
                                // 5.00.
                                paymentItemTotal += paymentItem.PaymentAmount;
                                paymentItem.PaymentAmount -= paymentItem.TipAmount;

                                ret.payment_items.Add(paymentItem);
                            }
                        }
                    }
                }

                // Line tax is zero for every line type read above, so this branch normally runs
                // and uses the check's Tax value as the tax.
                if (orderItemTax == 0)
                {
                    orderItemTax = ret.total_tax;   // We'll just assume totaltax from handheld is correct
                }
                else
                {
                    if (ret.total_tax == 0)
                    {// We'll just assume there was no tax, as mivezo totaltax was zero
                        ret.total_tax = orderItemTax;
                    }
                    else if (orderItemTax != ret.total_tax)
                    {
                        // If line tax and check tax were both non-zero and different, the two are
                        // added together and that sum is used.
                        ret.total_tax += orderItemTax;
                        orderItemTax = ret.total_tax;
                    }
                }

                // Example: items 30.00, tax 2.40 and tips 5.00 give 37.40. With 25.00 paid,
                // including the tip, the due amount is 12.40.
                totalAmount = orderItemTotal + orderItemTax + totalTips;

                calcAmountDue = totalAmount - paymentItemTotal;
                // The comparison is against items plus tips, so a check with tips logs this
                // warning even when its items match SubTotal plus Other.
                if (ret.total_amount != (totalAmount - orderItemTax))
                {
                    Log.Warn($"GetTicketDetails: Subtotal ({ret.total_amount}) does not match calculated item subtotal ({totalAmount - orderItemTax})");
                }

                if (calcAmountDue != ret.total_amount_due)
                {
                    Log.Warn($"GetTicketDetails: Amount Due ({ret.total_amount_due}) does not match calculated amount due ({calcAmountDue})");
                }

                ret.tipAmount = totalTips;
                // The computed values replace the POS figures read earlier; the POS due amount is
                // kept only in pos_reported_amount_due.
                ret.total_amount = totalAmount;
                ret.total_amount_due = calcAmountDue;
				// The identifier updated above, with table, seat and open time, is returned as the
				// ticket.
				ret.ticket = ti;
                return ret;
            }
            catch (Exception ex)
            {
                Log.Warn($"GetTicketDetails: An error occurred reading ticket details (POS Offline?): {ex}");
            }

            return ret;
        }

        /// <summary>
        /// Adds one menu item, service charge or discount to an existing check with
        /// AddToExistingCheckEx. Item data is resolved through the same lookups VerifyItem uses. It
        /// returns false for an unknown type, a quantity below 1, a failed lookup or a POS error.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            int quantity = 1;

            string details = "";
            string checkNum = ((SimphonyTicketIdentifier)ticket).checkId;

            bool isClosed = false;
            SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck;
            SimphonyPaymentData paymentData = new SimphonyPaymentData();

            try
            {
                // The cast at the top runs outside this try. Lookup failures inside GetGuestCheck
                // are already logged there, and the POS call below reports them.
                guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);
            }
            catch (Exception ex)
            {
                Log.Warn($"AddItemToTicket: An error occurred trying to get the specfied ticket (POS Offline?): {ex}");
                return false;
            }
            
            try
            {
                string[] ResultNumbers = new string[1] { "" };
                string[] ResultValues = new string[1] { "" };
                SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
                SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();
                SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
                SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
                SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();
                // The "Service" tender is looked up on every call and sent with the item. If it is
                // null, null is passed on.
                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType("Service");

                if (item.Type == OrderItem.TicketItemType.MenuItemType)
                {
                    // A quantity below 1 is rejected before any lookup, so a quantity of 0 is not
                    // sent.
                    if (item?.Quantity < quantity)
                    {
                        return false;
                    }

                    MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[1];
                    MenuItems[0] = GetMenuItem(item, true);
                    if (MenuItems[0] == null)
                    {
                        return false;
                    }
                }
                else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
                {
                    if (item?.Quantity < quantity)
                    {
                        return false;
                    }

                    // A rejected service charge returns null. The null check below stops the call
                    // instead of sending an empty charge.
                    ServiceCharges = GetServiceCharge(ref item, true);
                }
                else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
                {
                    if (item?.Quantity < quantity)
                    {
                        return false;
                    }

                    Discounts = GetDiscount(ref item, true);
                }
                else
                {
                    Log.Error("AddItemToTicket: An invalid item type was specified.");
                    return false;
                }

                // The default service charge and discount objects created above are not null, so
                // this check fails only when a lookup returned null.
                if (ServiceCharges == null || Discounts == null)
                {
                    return false;
                }

                simpos.AddToExistingCheckEx(
                    Settings.VendorCode,              // VendorCode
                    ref guestCheck,                   // GuestCheckInfo
                    ref MenuItems,                    //MenuItemList
                    ref ComboMeals,                   //ComboMealList
                    ref ServiceCharges,               //ServiceChargeList
                    ref Discounts,                    //DiscountList
                    ref TenderMedia,                  //TenderMediaList
                    ref TotalsResp,                   //OperationalResult
                    ref ResultNumbers,                //ResultNumbers
                    ref ResultValues                  //ResultValues
                    );

                if (TotalsResp.OperationalResult.Success == true)
                {
                    Log.Info($"Successfully Added Item to Ticket: {ticket}, Ticket totals:");
                    Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                    Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                    Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                    Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                    Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);

                    ticket = new SimphonyTicketIdentifier(guestCheck.CheckNum.ToString());
                    return true;
                }
                else if (TotalsResp.OperationalResult.ErrorMessage.IndexOf("pickup") >= 0)
                {
                    Log.Warn("AddItemToTicket: Could not pickup check to make modifications (Open on another station?)");
                    return false;
                }
                else
                {
                    Log.Warn("AddItemToTicket: An error occurred trying to add item to ticket (" + TotalsResp.OperationalResult.ErrorMessage + ")");
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"AddItemToTicket: An error occurred trying to add item to ticket (POS Offline?): {ex}");
            }

            return false;
        }

        /// <summary>
        /// Removes an item by sending a negated copy through AddToExistingCheckEx. The Get lookups
        /// with AddItem false flip the quantity, price or percent and write the change back to
        /// item. Discounts have no quantity check.
        /// </summary>
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            int quantity = 1;

            string details = "";
            string checkNum = ((SimphonyTicketIdentifier)ticket).checkId;

            bool isClosed = false;
            SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck;
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            try
            {
                guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);
            }
            catch (Exception ex)
            {
                Log.Warn($"RemoveItemFromTicket: An error occurred trying to get the specfied ticket (POS Offline?): {ex}");
                return false;
            }
            

            try
            {
                string[] ResultNumbers = new string[1] { "" };
                string[] ResultValues = new string[1] { "" };
                SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
                SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();
                SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
                SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
                SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();
                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType("Service");

                if (item.Type == OrderItem.TicketItemType.MenuItemType)
                {
                    if (item?.Quantity < quantity)
                    {
                        return false;
                    }

                    MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[1];
                    // GetMenuItem negates item.Quantity itself, so after this call the caller's
                    // item holds a negative quantity.
                    MenuItems[0] = GetMenuItem(item, false);
                }
                else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
                {
                    if (item?.Quantity < quantity)
                    {
                        return false;
                    }

                    ServiceCharges = GetServiceCharge(ref item, false);
                }
                else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
                {
                    Discounts = GetDiscount(ref item, false);
                }
                else
                {
                    Log.Error("RemoveItemFromTicket: An invalid item type was specified.");
                    return false;
                }

                // A failed menu lookup leaves slot 0 null, and failed charge or discount lookups
                // return null. Any of these stops the call with false.
                if ((MenuItems.Length > 0 && MenuItems[0] == null) || ServiceCharges == null || Discounts == null)
                {
                    return false;
                }

                simpos.AddToExistingCheckEx(
                    Settings.VendorCode,              // VendorCode
                    ref guestCheck,                   // GuestCheckInfo
                    ref MenuItems,                    //MenuItemList
                    ref ComboMeals,                   //ComboMealList
                    ref ServiceCharges,               //ServiceChargeList
                    ref Discounts,                    //DiscountList
                    ref TenderMedia,                  //TenderMediaList
                    ref TotalsResp,                   //OperationalResult
                    ref ResultNumbers,                //ResultNumbers
                    ref ResultValues                  //ResultValues
                    );

                // A POS error returns false without a log entry. Only exceptions are logged.
                if (TotalsResp.OperationalResult.Success == true)
                {
                    Log.Info($"Successfully Removed Item from Ticket: {ticket}, Ticket totals:");
                    Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                    Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                    Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                    Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                    Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"RemoveItemFromTicket: An error occurred trying to remove item from ticket (POS Offline?): {ex}");
            }

            return false;
        }

        /// <summary>
        /// Reads the POS-reported Due text from the check detail. It returns "" when the check
        /// cannot be read or parsed.
        /// </summary>
        private string GetTicketTotalDue (string userID, string ticketId)
        {
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            string details = "";
            bool isClosed = false;
            try
            {
                // The check is read again in full just to get one summary field.
                GetGuestCheck(ticketId, ref paymentData, ref details, ref isClosed);
                var xmlDoc = new XmlDocument();
                if (String.IsNullOrEmpty(details))
                {
                    return "";
                }
                xmlDoc.LoadXml(details);

                Log.Debug($"Ticket XML Details:\r\n{details}");

                if (xmlDoc != null)
                {
                    XmlNode checkNode = xmlDoc.SelectSingleNode("Check");
                    XmlNode summaryNode = checkNode.SelectSingleNode("Summary");                    
                    XmlNode amount_due = summaryNode.SelectSingleNode("Due");
                    return amount_due.InnerText;
                }
            }
            catch (Exception)
            {
            }

            return "";
        }

        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            // The list overload posts nothing and reports failure. Only the single-payment
            // overload posts.
            return false;
        }

        /// <summary>
        /// Posts one payment as a tender line on an existing check. The guest check read and cast
        /// happen before the try, so their exceptions reach the caller.
        /// </summary>
        public bool AddPaymentToTicket(string UserId, IPosTicket ticket, PaymentItem payment, bool closeTicket)
        {
            SimphonyPaymentData paymentData = new SimphonyPaymentData();
            string details = "";
            string checkNum = ((SimphonyTicketIdentifier)ticket).checkId;

            bool isClosed = false;
            SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck = GetGuestCheck(checkNum, ref paymentData, ref details, ref isClosed);
            string[] ResultNumbers = new string[1] { "" };
            string[] ResultValues = new string[1] { "" };
            SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
            SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
            SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
            SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();
            SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();

            try
            {
                // The tender is found by the payment's TenderType name, without regard to case. An
                // unknown name gives null and the method returns false after logging.
                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType(payment.TenderType);
                if (TenderMedia != null)
                {
                    TenderMedia.TmedReference = payment.RefNumber;
                    // The amount excludes the tip, which is sent separately as the ePayment tip.
                    // Both use N2 and the current culture.
                    TenderMedia.TmedPartialPayment = payment.PaymentAmount.ToString("N2");

                    TenderMedia.TmedEPayment.PaymentCommand = SimphonyPosApi.EPaymentDirective.NO_E_PAYMENT;
                    TenderMedia.TmedEPayment.StartDate = payment.CreateTime;
                    TenderMedia.TmedEPayment.TipAmount = payment.TipAmount.ToString("N2");
                    TenderMedia.TmedEPayment.CashBackAmount = "0.00";

                    string dueTotal = this.GetTicketTotalDue(UserId, checkNum);

                    if (!string.IsNullOrEmpty(dueTotal))
                    {
                        decimal DueAmountValue = Convert.ToDecimal(dueTotal);
                        decimal RemainingDueAmount = DueAmountValue - payment.PaymentAmount;
                        // A positive remainder under one cent is paid off by sending the due text
                        // itself. With due 10.005 and a payment of 10.00, the remainder is 0.005,
                        // so "10.005" is sent.
                        if (RemainingDueAmount > 0 && RemainingDueAmount < 0.01M)
                            TenderMedia.TmedPartialPayment = dueTotal;
                    }
                    Log.Info($"Adding payment of type: {payment.TenderType}, to Ticket {ticket} of base amount: {payment.PaymentAmount}, tip amount: {payment.TipAmount}");
                    simpos.AddToExistingCheckEx(
                        Settings.VendorCode,              // VendorCode
                        ref guestCheck,                   // GuestCheckInfo
                        ref MenuItems,                    //MenuItemList
                        ref ComboMeals,                   //ComboMealList
                        ref ServiceCharges,               //ServiceChargeList
                        ref Discounts,                    //DiscountList
                        ref TenderMedia,                  //TenderMediaList
                        ref TotalsResp,                   //OperationalResult
                        ref ResultNumbers,                //ResultNumbers
                        ref ResultValues                  //ResultValues
                        );

                    if (TotalsResp.OperationalResult.Success == true)
                    {
                        Log.Info("Success! Posted totals =");
                        Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                        Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                        Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                        Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                        Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);
                    }
                    else
                    {
                        Log.Error($"AddPaymentToTicket: Failed to post amount for ticket {ticket}");
                        return false;
                    }

                    // The payment has already been posted when this runs. With closeTicket set, a
                    // non-zero remaining due returns false even though the payment is on the
                    // check.
                    if (closeTicket && Convert.ToDecimal(TotalsResp.TotalsTotalDue) != 0)
                    {
                        Log.Error("AddPaymentToTicket: Can't close ticket, because the total due is " + TotalsResp.TotalsTotalDue);
                        return false;
                    }
                    
                    return true;
                }

                Log.Error($"AddPaymentToTicket: Failed to get MiveZo tender media for ticket {ticket}");
            }
            catch (Exception ex)
            {
                Log.Warn($"AddPaymentToCheck: An error occurred adding payment to check (POS Offline?): {ex}");
            }

            return false;
        }

        /// <summary>
        /// Checks that an item exists in the POS configuration by running the same lookup
        /// AddItemToTicket uses with AddItem true. Service charges and discounts can get their
        /// price or percent filled in from the POS through ref. Item types outside the three
        /// handled ones return false.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            if (item.Type == OrderItem.TicketItemType.MenuItemType)
            {
                SimphonyPosApi.SimphonyPosApi_MenuItem resp = this.GetMenuItem(item, true);
                if (resp == null)
                {
                    return false;
                }

                // When no price is given, the POS price is copied back. For menu items, the line
                // total is divided by the quantity to give the unit price.
                if (item.ItemPrice.Equals(0))
                {
                    // Example: POS price 4.00 with quantity 3 sends "12.00", and 12.00 / 3 gives a
                    // unit price of 4.00.
                    item.ItemPrice = Convert.ToDecimal(resp.MenuItem.MiOverridePrice) / item.Quantity;
                }

                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
            {
                SimphonyPosApi.SimphonyPosApi_SvcCharge resp = this.GetServiceCharge(ref item, true);

                if (resp == null)
                {
                    return false;
                }

                return true;
            }
            else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
            {
                SimphonyPosApi.SimphonyPosApi_Discount resp = this.GetDiscount(ref item, true);

                if (resp == null)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// No action. apiActive is changed only in InitSettings, Dispose, IsRunning and
        /// GetOpenTickets.
        /// </summary>
        public void InactivateApiAccess()
        {
        }

        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            // The argument is dynamic, so the identifier constructor is chosen at runtime from the
            // value's actual type.
            return new SimphonyTicketIdentifier(ticket);
        }

        /// <summary>
        /// Creates a new check with no items through PostTransactionEx and returns its number as
        /// the ticket. Every failure sets x_status to ERROR and returns the partly filled details.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
        {
            TicketDetails ret = new TicketDetails();
            // The IsRunning probe runs first, so a client that has never reached the POS fails
            // here before any check is posted.
            if (this.IsRunning() == false)
            {
                Log.Error("CreateEmptyTicket - failed because employee could not login; plugin may not be connected");
                ret.x_status = TICKET_STATUS.ERROR;
                return ret;
            }

            string[] ResultNumbers = new string[1] { "" };
            string[] ResultValues = new string[1] { "" };

            try
            {
                SimphonyPosApi.SimphonyPosApi_GuestCheck guestCheck = new SimphonyPosApi.SimphonyPosApi_GuestCheck();
                SimphonyPosApi.SimphonyPosApi_MenuItem[] MenuItems = new SimphonyPosApi.SimphonyPosApi_MenuItem[0];
                SimphonyPosApi.SimphonyPosApi_SvcCharge ServiceCharges = new SimphonyPosApi.SimphonyPosApi_SvcCharge();
                SimphonyPosApi.SimphonyPosApi_Discount Discounts = new SimphonyPosApi.SimphonyPosApi_Discount();
                SimphonyPosApi.SimphonyPosApi_ComboMeal[] ComboMeals = new SimphonyPosApi.SimphonyPosApi_ComboMeal[0];
                SimphonyPosApi.SimphonyPosApi_TotalsResponse TotalsResp = new SimphonyPosApi.SimphonyPosApi_TotalsResponse();
                SimphonyPosApi.SimphonyPosApi_TmedDetailItemEx TenderMedia = GetTenderType("Service");

                guestCheck.CheckOrderType = 1;
                // userId is treated as an EmployeeID and mapped to an object number. An unknown id
                // gives "", Convert.ToInt32 throws, and the catch returns ERROR.
                guestCheck.CheckEmployeeObjectNum = Convert.ToInt32(GetEmployeeObjNum(userId));
                guestCheck.CheckRevenueCenterID = Settings.RevenueCenterId;

                
                // With empty item lists, the call only opens the check. The POS writes the new
                // CheckNum and CheckSeq back into guestCheck through the ref.
                simpos.PostTransactionEx(
                    Settings.VendorCode,              // VendorCode
                    ref guestCheck,                   // GuestCheckInfo
                    ref MenuItems,                    //MenuItemList
                    ref ComboMeals,                   //ComboMealList
                    ref ServiceCharges,               //ServiceChargeList
                    ref Discounts,                    //DiscountList
                    ref TenderMedia,                  //TenderMediaList
                    ref TotalsResp,                   //OperationalResult
                    ref ResultNumbers,                //ResultNumbers
                    ref ResultValues                  //ResultValues
                    );

                // Success is read from the returned guest check, not from TotalsResp. A null
                // OperationalResult makes the error log below throw, and the catch reports ERROR.
                if (guestCheck.OperationalResult != null && guestCheck.OperationalResult.Success == true)
                {
                    Log.Info("CreateEmptyTicket: Created check =");
                    Log.Info("  Guest Check ID:   " + guestCheck.CheckID);
                    Log.Info($"  Guest Check Num:  {guestCheck.CheckNum}");
                    Log.Info($"  Guest Check Seq:  {guestCheck.CheckSeq}");
                    Log.Info("  AutoSvsChgTotals: " + TotalsResp.TotalsAutoSvcChgTotals);
                    Log.Info("  OtherTotals:      " + TotalsResp.TotalsOtherTotals);
                    Log.Info("  SubTotal:         " + TotalsResp.TotalsSubTotal);
                    Log.Info("  TaxTotals:        " + TotalsResp.TotalsTaxTotals);
                    Log.Info("  TotalDue:         " + TotalsResp.TotalsTotalDue);
                }
                else
                {
                    Log.Error($"CreateEmptyTicket: Failed to with error {guestCheck.OperationalResult.ErrorCode} ({guestCheck.OperationalResult.ErrorMessage})");
                    ret.x_status = TICKET_STATUS.ERROR;
                    return ret;
                }

                ret.patron_id = patronId;
                // The server name is looked up by matching userId against employee ObjectNumber.
                ret.server_name = GetEmployeeName(userId);
                ret.ticket =  new SimphonyTicketIdentifier
                {
                    checkId = guestCheck.CheckNum.ToString(),
                    tableName = guestCheck.CheckTableObjectNum != 0 ? this.GetTableName(guestCheck.CheckTableObjectNum.ToString()) : null,
                    createdTime = DateTime.Now
                };
                return ret;
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to get ticket details: {ex}");
                ret.x_status = TICKET_STATUS.ERROR;
                return ret;
            }
        }
    } // End class
}
