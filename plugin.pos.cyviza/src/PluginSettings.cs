/*
 * Holds two plugin settings as strings, builds them from JSON object text, and checks incoming
 * JSON against the current values. LoadSettings creates a fresh instance from JSON,
 * SettingsChanged compares JSON with this instance, and SettingsInComplete checks that both keys
 * are present. All three look up the same two key names, which match the DataMember names.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Plugins
{
    [DataContract]
    public class PluginSettings
    {

        [DataMember(Name = "UserId")]
        public string ManagerId { get; set; } = "1";
        [DataMember(Name = "ConfigurationPolling")]
        public string ConfigurationPolling { get; set; } = "5";

        #region Key
        /// <summary>
        /// Key names equal the DataMember names, so the JSON read here uses the same names as
        /// serialized output; ManagerId is stored under "UserId".
        /// </summary>
        private static string MANAGERID = "UserId";
        private static string CONFIGURATIONPOLLING = "ConfigurationPolling";
        #endregion

        /// <summary>
        /// Starts from the defaults ("1", "5") and overwrites only keys present in the JSON, so a
        /// null, empty or whitespace string, or the JSON null, returns all defaults.
        /// </summary>
        public static PluginSettings LoadSettings(dynamic json = null)
        {
            PluginSettings mySettings = new PluginSettings();
            if (!string.IsNullOrWhiteSpace(json))
            {
                var Values = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
                if (Values == null) return mySettings;
                if (Values.ContainsKey(MANAGERID))
                {
                    // Convert.ToString turns a JSON number such as 7 into "7", so numeric and
                    // string values both end up as text.
                    mySettings.ManagerId = Convert.ToString(Values[MANAGERID]);
                }
                if (Values.ContainsKey(CONFIGURATIONPOLLING))
                {
                    mySettings.ConfigurationPolling = Convert.ToString(Values[CONFIGURATIONPOLLING]);
                }
            }
            return mySettings;
        }

        public bool SettingsChanged(dynamic json)
        {
            if (json == null) return false;
            

            var Values = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)json);
            if (Values == null) return false;
            bool IsChanged = false;
            if (Values.ContainsKey(MANAGERID))
            {
                // String Equals is exact text comparison, so "05" against "5" counts as changed; a
                // key absent from the JSON counts as unchanged.
                IsChanged = !ManagerId.Equals(Convert.ToString(Values[MANAGERID]));
            }
            if (IsChanged)
                return true;
            if (Values.ContainsKey(CONFIGURATIONPOLLING))
            {
                IsChanged = !ConfigurationPolling.Equals(Convert.ToString(Values[CONFIGURATIONPOLLING]));
            }
            if (IsChanged)
                return true;

            return false;
        }

        public bool SettingsInComplete(dynamic json)
        {
            if (json == null) return true;
            var Values = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)json);
            if (Values == null) return true;
            // Only the presence of a key is checked, so a key whose value is JSON null still
            // counts as present.
            if (!Values.ContainsKey(MANAGERID)) return true;
            if (!Values.ContainsKey(CONFIGURATIONPOLLING)) return true;
            return false;
        }
    }
}
