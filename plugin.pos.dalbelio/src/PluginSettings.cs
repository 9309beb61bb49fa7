/*
 * Holds the plugin's connection settings with built-in defaults, optionally filled in from a JSON
 * string; the service address is derived from host and port rather than stored.
 */
namespace Plugins
{
    using Newtonsoft.Json;
    using System;

    public class PluginSettings
    {
        public int ManagerId { get; set; } = 1;

        public string BrainIPorHost { get; set; } = "127.0.0.1";

        /// <summary>
        /// Rebuilt on every read from host and port and excluded from JSON, so changing either
        /// property changes it.
        /// </summary>
        [JsonIgnore]
        public Uri BrainAPI => new Uri($"http://{BrainIPorHost}:{BrainPort}/VirtualClient");

        public int BrainPort { get; set; } = 84;

        public long VirtualClientMaxMessageSize { get; set; } = 20000000;

        public static PluginSettings LoadSettings(object json = null)
        {
            PluginSettings settings = new PluginSettings();

            // Null or blank input keeps all defaults; otherwise JSON values replace them, and any
            // property the JSON omits keeps its initializer value.
            if (!string.IsNullOrWhiteSpace((dynamic)json))
                settings = JsonConvert.DeserializeObject<PluginSettings>((dynamic)json);

            return settings;
        }
    }
}
