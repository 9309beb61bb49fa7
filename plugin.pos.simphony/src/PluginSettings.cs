/*
 * Holds settings for the Simphony POS plugin, built either from defaults or from a JSON string,
 * and derives the web service address from host and port.
 */
using Newtonsoft.Json;
using System;

namespace Plugins
{
    public class PluginSettings
    {
        public string ManagerId { get; set; } = "1";
        public string VendorCode { get; set; } = "";
        public string SimphonyHost { get; set; } = "127.0.0.1";
        public int SimphonyPort { get; set; } = 8080;

        public int RevenueCenterId { get; set; } = 0;
        public long VirtualClientMaxMessageSize { get; set; } = 20000000;

        [JsonIgnore]
        public Uri SimphonyAPI => new Uri($"http://{SimphonyHost}:{SimphonyPort}/EGateway/SimphonyPosApiWeb.asmx");

        public static PluginSettings LoadSettings(string json = null)
        {
            PluginSettings settings = new PluginSettings();
            // Null or blank input keeps the defaults, and keys missing from the JSON keep their
            // initializer values.
            if (!string.IsNullOrWhiteSpace(json))
            {
                settings = JsonConvert.DeserializeObject<PluginSettings>(json);
            }
            return settings;
        }
    }
}
