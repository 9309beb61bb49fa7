/*
 * Holds plugin settings and builds them from an optional JSON string, falling back to the
 * initializer defaults.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Plugins
{
    public class PluginSettings
    {
        /// <summary>
        /// Excluded from JSON, so after loading it stays empty.
        /// </summary>
        [JsonIgnore]
        public string EmployeeRecordNumber { get; set; } = "";
        public string UDID { get; set; } = "MiveZo";
        public int AccessCode { get; set; } = 2;
        public string KitchenComment { get; set; } = "ExpressName";



        /// <summary>
        /// load PluginSettings from JSON string, or create new ones
        /// </summary>
        /// <returns></returns>
        public static PluginSettings LoadSettings(string json = null)
        {
            var config = new PluginSettings();

            // Null, empty or whitespace input keeps the defaults; otherwise properties absent from
            // the JSON keep their initializer values.
            if (!String.IsNullOrWhiteSpace(json))
            {
                config = JsonConvert.DeserializeObject<PluginSettings>(json);
            }

            return config;
        }
    }
}
