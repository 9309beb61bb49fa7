/*
 * Supplies the plugin's settings: database login, name and host, an IP address with POS listen and
 * brain ports, device and user values, and the proxy endpoint, built either from the defaults
 * below or from a JSON string.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Xml.XPath;

namespace Plugins
{
    public class PluginSettings : IPosProxyPluginSettings
    {
        public static PluginSettings LoadSettings(string json = null)
        {
            PluginSettings ar = new PluginSettings();
            if (!String.IsNullOrWhiteSpace(json))
            {
                // Json.NET builds a fresh instance first, so properties missing from the JSON keep
                // their initializer defaults; null or whitespace input skips this.
                ar = JsonConvert.DeserializeObject<PluginSettings>(json);
            }
            return (ar);
        }

        public string DatabaseUser { get; set; } = "sa";

        public string DatabasePwd { get; set; } = "<database-password>";

        public string DatabaseName { get; set; } = "Squirrel";

        public string DatabaseHost { get; set; } = "127.0.0.1";

        public string ipAddress { get; set; } = "127.0.0.1";

        public int posListenPort { get; set; } = 4998;

        public int brainPort { get; set; } = 4999;

        public String device { get; set; } = "1";
        public String userId { get; set; } = "1";
        public String ProxyIP { get; set; } = "127.0.0.1";
        public int ProxyPort { get; set; } = 8001;
    }
}
