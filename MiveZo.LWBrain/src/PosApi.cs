/*
 * Sends JSON requests to a remote POS API with WebClient and keeps that API's bearer access token
 * in the static GlobalSettings, getting a new token pair from a refresh-token exchange when the
 * token is blank or a call answers 401. callPosAPi is the one request path; sendHealthCheckReply,
 * CheckVenueStatus and CheckGiftingSettings go through it. The two Check methods turn the response
 * into a dictionary with dynamicToDictionary, ask the current settings whether anything changed,
 * and if so call ReloadSettings or ReloadGiftingSettings to replace the static settings object,
 * log it and warn about blank fields. The tokens, GlobalSettings, GiftingSettings and
 * DataCacheManager.forceUpdatePatrons are shared static state changed by these calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using MiveZo.Core;
using MiveZo.LWBrain;
using NLog;
using Plugins;
using Newtonsoft.Json;
using static MiveZo.Core.Utilities;

namespace MiveZo
{
    public class PosApi
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Swaps the stored refresh token for a new access and refresh token pair. With retry false
        /// it makes one attempt and returns null on a WebException. With retry true it sleeps five
        /// seconds after each WebException and loops until a call succeeds, so it only returns with
        /// a token. Other exceptions, such as bad JSON, are not caught here.
        /// </summary>
        public static string refreshAccessToken(bool retry = false)
        {
            Log.Debug("get access_token by refresh_token..");
            // In a do-while, continue jumps to the while test, so with retry false the body runs
            // once and the method falls through to return null.
            do
            {
                using (var wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Encoding = System.Text.Encoding.UTF8;

                    var body = new
                    {
                        grant_type = "refresh_token",
                        API_KEY = GlobalSettings.PosApiRefreshToken,
                        channel = "ec_pos_brain"
                    };

                    try
                    {
                        dynamic dyObject = JsonConvert.DeserializeObject(wc.UploadString(new Uri(new Uri(GlobalSettings.AuthUrl), "auth/token"), JsonConvert.SerializeObject(body)));
                        GlobalSettings.PosApiAccessToken = dyObject.access_token;
                        // The refresh token is replaced too, so any later exchange sends the token
                        // just returned, not the one used for this call.
                        GlobalSettings.PosApiRefreshToken = dyObject.refresh_token;

                        Log.Debug("New Access Token(last 6 chars): *" +
                                  GlobalSettings.PosApiAccessToken.Substring(GlobalSettings.PosApiAccessToken.Length -
                                                                             6));
                        // The new refresh token is also saved as a venue string, so the newest one
                        // is still there after the in-memory settings are gone.
                        Utilities.writeVenueString("VENUE_REFRESH_TOKEN",
                            GlobalSettings.PosApiRefreshToken);
                        return GlobalSettings.PosApiAccessToken;
                    }
                    catch (WebException webException)
                    {
                        Log.Error(webException, "cannot get access token by refresh_token");
                        if (retry)
                        {
                            Log.Debug("Retrying atempt after 5 seconds...");
                            System.Threading.Thread.Sleep(5000);
                        }

                        continue;
                    }
                }
            } while (retry);

            return null;
        }

        public static dynamic callPosAPi(string url, string method, dynamic body)
        {
            return callPosAPi(url, method, body, false);
        }

        /// <summary>
        /// Returns one of three shapes: the parsed JSON as a dynamic, the boolean true when the
        /// server replied with an empty or blank body, or null when the method is blank or the
        /// request failed. Callers must handle all three.
        /// </summary>
        public static dynamic callPosAPi(string url, string method, dynamic body, bool publicAccess)
        {
            // First attempt, plus one more only after a 401 has caused a token refresh.
            int totalAttempts = 2; // if unsuccessful, we should try rehresh tokens once and re-try one time

            // These ServicePointManager settings apply to the whole process, not just this call,
            // and limit connections to TLS 1.2.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // A single refresh without retry. If it fails, the token stays blank and the request
            // below goes out with an empty bearer value.
            if (string.IsNullOrWhiteSpace(GlobalSettings.PosApiAccessToken) && !publicAccess)
            {
                refreshAccessToken();
            }

            if (string.IsNullOrWhiteSpace(method))
            {
                Log.Error("UAPI HTTP method can't be null");
                return null;
            }

            for (int i = 0; i < totalAttempts; i++)
            {
                using (var wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Encoding = System.Text.Encoding.UTF8;
                    try
                    {

                        if (!publicAccess)
                        {
                            // Each attempt builds a new WebClient and reads the token again here,
                            // so a retry after a refresh sends the new token.
                            wc.Headers.Add(HttpRequestHeader.Authorization, "bearer " + GlobalSettings.PosApiAccessToken);
                        }

                        // remove first slash of the URL if we already have one at the end of PosAPi endpoint
                        if (GlobalSettings.PosApi.EndsWith("/") && url.StartsWith("/"))
                        {
                            url = url.Substring(1);
                        }

                        var u = new Uri(new Uri(GlobalSettings.PosApi), url);

                        Log.Debug($"call {u}");

                        string result = null;
                        // Only PATCH, PUT and POST, in any letter case, send a body. Any other
                        // method string is sent as a GET through DownloadString.
                        if (string.Equals(method, "patch", StringComparison.InvariantCultureIgnoreCase) || string.Equals(method, "put", StringComparison.InvariantCultureIgnoreCase) || string.Equals(method, "post", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A null body is sent as an empty string, not as the JSON text null.
                            string jsonBody = string.Empty;
                            if (body != null)
                            {
                                jsonBody = JsonConvert.SerializeObject(body);
                                Log.Debug("Client sending " + jsonBody);
                            }

                            result = wc.UploadString(u, method.ToUpper(), jsonBody);
                        }
                        else
                        {
                            result = wc.DownloadString(u);
                        }

                        if (String.IsNullOrWhiteSpace(result))
                        {
                            Log.Debug("success (no data)");
                            // This is boolean true, not a JSON object, so callers that read fields
                            // from the result must check for it.
                            return true;
                        }

                        Log.Debug("UAPI call succeed");
                        dynamic dyObj = JsonConvert.DeserializeObject(result);

                        // The re-serialised indented text is used only for the debug log.
                        var prettyJsonResult = JsonConvert.SerializeObject(dyObj, Formatting.Indented);
                        Log.Debug("Response from UAPI: " + prettyJsonResult);

                        return dyObj;
                    }
                    catch (WebException webException)
                    {
                        // The flag is set on every WebException, including a 401 that is then
                        // retried.
                        LWBrain.DataCacheManager.forceUpdatePatrons = true;

                        // When there is no response, for example on a timeout or a name lookup
                        // failure, the null-conditional chain gives null, so the status is not 401
                        // and the exception is logged below.
                        if (((HttpWebResponse)(webException?.Response))?.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            try
                            {
                                refreshAccessToken();
                                // A 401 on the second attempt ends the loop after the refresh, and
                                // the method reaches the warning and returns null.
                                continue;
                            }
                            catch (WebException)
                            {
                                Log.Error("unable to get tokens from uapi");
                                continue;
                            }
                        }

                        string data = null;
                        // download response
                        if (webException.Response != null && ((HttpWebResponse)webException.Response).GetResponseStream() != null)
                            using (var reader = new System.IO.StreamReader(((HttpWebResponse)webException.Response).GetResponseStream()))
                            {
                                data = reader.ReadToEnd();
                            }

                        // we got some error with net - handle it
                        Log.Error(webException, $"cannot call {url}." + data);
                        // Errors other than 401 are not retried.
                        break;
                    }
                }
            }

            Log.Warn("The API request is failed");
            return null;
        }

        /// <summary>
        /// Builds a new GlobalSettings from the JSON text of the given object and keeps the
        /// previous access token when it was non-blank, so the token in use survives the reload.
        /// Logging and plugin setup run only when the new object does not equal the old one.
        /// </summary>
        public static void ReloadSettings(dynamic settings)
        {
            var prevSettings = GlobalSettings;
            GlobalSettings = MiveZoSettings.InitSettings(JsonConvert.SerializeObject(settings));

            if (!String.IsNullOrWhiteSpace(prevSettings.PosApiAccessToken))
            {
                GlobalSettings.PosApiAccessToken = prevSettings.PosApiAccessToken;
            }

            if (GlobalSettings.Equals(prevSettings) == false)
            {
                Log.Debug(" MiveZo Settings ".PadBoth(CoreConstants.BANNER_WIDTH, '-'));
                Log.Debug("Venue Id:                " + GlobalSettings.VenueId);
                Log.Debug($"Venue EC charge:         {GlobalSettings.venue_ec_charge}");
                Log.Debug($"Venue EC charge enabled: {GlobalSettings.venue_ec_charge_enabled}");
                Log.Debug($"Venue status Id:         {GlobalSettings.VenueStatusId}");
                Log.Debug($"Poll for payments delay: {GlobalSettings.PollForPaymentsDelay}");
                Log.Debug("Tender type name:        " + GlobalSettings.TenderTypeName);
                Log.Debug("Reward Tender type name: '" + GlobalSettings.RewardTenderTypeName + "'");
                Log.Debug("Service charge name:     " + GlobalSettings.ServiceChargeName);
                Log.Debug("Selected plugin name:    " + GlobalSettings.SelectedPluginName);
                Log.Debug($"Rounding method:         {GlobalSettings.PosRounding}");
                Log.Debug($"POS Service Charge:      {GlobalSettings.PosServiceFeeType}");
                if (GlobalSettings.PosServiceFeeType == MiveZoSettings.FeeType.FIXED)
                {
                    // A FIXED fee is shown as a dollar amount; every other fee type is shown as a
                    // percentage.
                    Log.Debug($"POS Service Charge Fee:  ${GlobalSettings.PosServiceFee.AsCurrency()}");
                }
                else
                {
                    Log.Debug($"POS Service Charge Fee:  {GlobalSettings.PosServiceFee.AsCurrency()}%");
                }
                Log.Debug("POS Service Charge Name: '" + GlobalSettings.PosServiceFeeName + "'");
                Log.Debug($"POS Tax Rate:            {GlobalSettings.PosTaxRate.AsCurrency()}%");
                // PosOrder is indexed 0 to 3 here, so it must hold at least four entries or this
                // line throws.
                Log.Debug($"POS Processing Order:    {GlobalSettings.PosOrder[0]}, {GlobalSettings.PosOrder[1]}, {GlobalSettings.PosOrder[2]}, {GlobalSettings.PosOrder[3]}");
                Log.Debug($"EC calculation enabled:  {GlobalSettings.UseMiveZoCalculation}");
                Log.Debug($"Data Collection enabled: {GlobalSettings.EnableDataCollect}");
                Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '-'));

                if (GlobalSettings.PosServiceFeeType != MiveZoSettings.FeeType.NONE && string.IsNullOrWhiteSpace(GlobalSettings.PosServiceFeeName))
                {
                    Log.Warn($"ATTENTION: POS Fee Type is set to {GlobalSettings.PosServiceFeeType}, but POS Fee Service Charge Name is null or empty!");
                }

                if (GlobalSettings.venue_ec_charge_enabled && string.IsNullOrWhiteSpace(GlobalSettings.ServiceChargeName))
                {
                    Log.Warn($"ATTENTION: Venue EC Charge is enabled, but Service Charge Name is null or empty!");
                }

                // GlobalSettings has already been replaced at this point. If plugin setup fails,
                // the error is logged and the new settings stay in place.
                if (GlobalSettings.PluginSettings != null)
                {
                    if (PluginManagerClass.InitPlugin(GlobalSettings) == false)
                    {
                        Log.Error("Failed to update global settings...");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as ReloadSettings, but no token is carried over. Each of the four gifting
        /// fields that is blank gets its own warning.
        /// </summary>
        public static void ReloadGiftingSettings(dynamic settings)
        {
            var prevSettings = GiftingSettings;
            GiftingSettings = MiveZoGiftingSettings.InitSettings(JsonConvert.SerializeObject(settings));

            if (GiftingSettings.Equals(prevSettings) == false)
            {
                Log.Debug(" MiveZo Gifting Settings ".PadBoth(CoreConstants.BANNER_WIDTH, '-'));
                Log.Debug("Gifting Item Id: " + GiftingSettings.GiftingItemId);
                Log.Debug("Gifting Item Name: " + GiftingSettings.GiftingItemName);
                Log.Debug("Gifting Tender Id: " + GiftingSettings.GiftingTenderId);
                Log.Debug("Gifting Tender Name: " + GiftingSettings.GiftingTenderName);

                Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '-'));

                if (string.IsNullOrWhiteSpace(GiftingSettings.GiftingItemId))
                {
                    Log.Warn($"ATTENTION: Gifting Item Id is null or empty!");
                }
                if (string.IsNullOrWhiteSpace(GiftingSettings.GiftingItemName))
                {
                    Log.Warn($"ATTENTION: Gifting Item Name is null or empty!");
                }
                if (string.IsNullOrWhiteSpace(GiftingSettings.GiftingTenderId))
                {
                    Log.Warn($"ATTENTION: Gifting Tender Id is null or empty!");
                }
                if (string.IsNullOrWhiteSpace(GiftingSettings.GiftingTenderName))
                {
                    Log.Warn($"ATTENTION: Gifting Tender Name is null or empty!");
                }
            }
        }

        /// <summary>
        /// The response is ignored. callPosAPi returns null on HTTP failures instead of throwing,
        /// so this catch only sees other exceptions, which it logs at debug level and rethrows.
        /// </summary>
        public static void sendHealthCheckReply(bool posConnected)
        {
            try
            {
                Log.Debug("Calling venue health check reply to mark LWBrain online");

                callPosAPi("venues/" + GlobalSettings.VenueId + "/online", "post", new
                {
                    pos_connected = posConnected,
                    version = DataCacheManager.VERSION
                });
            }
            catch (Exception e)
            {
                Log.Debug(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Fetches venue status and reloads GlobalSettings only when SettingsChanged reports a
        /// difference. The fetched state is returned to the caller either way.
        /// </summary>
        public static dynamic CheckVenueStatus()
        {
            try
            {
                Log.Debug("Calling venue status to verify settings..");
                dynamic venueState = callPosAPi("venues/status", "get", null);
                if (GlobalSettings.SettingsChanged(dynamicToDictionary(venueState)))
                {
                    Log.Debug(" Loading Cloud Settings ".PadBoth(CoreConstants.BANNER_WIDTH, '='));
                    ReloadSettings(venueState);
                }
                return venueState;
            }
            catch (Exception e)
            {
                Log.Debug(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Fetches the gifting settings, reloads them only when they differ from the current ones,
        /// and returns the response. Failures are logged as errors and rethrown.
        /// </summary>
        public static dynamic CheckGiftingSettings()
        {
            try
            {
                Log.Debug("Calling get gift settings API...");
                dynamic giftingSettings = callPosAPi("cc-gifting-settings", "get", null);
                if (GiftingSettings.GiftingSettingsChanged(dynamicToDictionary(giftingSettings)))
                {
                    Log.Debug(" Loading Gifting Settings from the Cloud".PadBoth(CoreConstants.BANNER_WIDTH, '='));
                    ReloadGiftingSettings(giftingSettings);
                }
                return giftingSettings;
            }
            catch (Exception e)
            {
                Log.Error($"Couldn't initialize Gifting Settings {e}");
                throw;
            }
        }

        /// <summary>
        /// Only the property named by VENUE_SETTINGS is converted recursively, and only when it is
        /// a JSON object; JSON text and every other nested object stay as their original JSON value.
        /// </summary>
        public static Dictionary<string, object> dynamicToDictionary(dynamic dynObj)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();

            // For a Newtonsoft JObject, TypeDescriptor lists its top-level keys as properties, so
            // each JSON key becomes one dictionary entry and each value stays a JToken.
            foreach (var prop in System.ComponentModel.TypeDescriptor.GetProperties(dynObj))
            {
                var propName = ((System.ComponentModel.PropertyDescriptor)prop).Name;
                var value = prop.GetValue(dynObj);

                // The name is compared ordinally and is case-sensitive. For example, {"id": 7,
                // <VENUE_SETTINGS>: {"tax": 5}} gives id mapped to the JValue 7, and the settings
                // key mapped to a nested dictionary holding tax mapped to the JValue 5.
                if (string.Equals(((System.ComponentModel.PropertyDescriptor)prop).Name, CoreConstants.VENUE_SETTINGS) && value is Newtonsoft.Json.Linq.JObject)
                {
                    dictionary.Add(propName, dynamicToDictionary(value));
                }
                else
                {
                    // Add throws on a repeated name. JObject keys are unique, so this cannot
                    // happen for a parsed JSON object.
                    dictionary.Add(propName, value);
                }
            }

            return dictionary;
        }
    }
}
