/*
 * Holds the plugin's user, store, station and database connection settings and reads them from a
 * JSON object string. LoadSettings builds a new instance and overrides the defaults only for keys
 * that are present. SettingsChanged compares a JSON string against this instance, and
 * SettingsInComplete reports whether any of the four keys is absent. All three parse the JSON into
 * a dictionary keyed by the constants at the end of the class, and convert values with
 * Convert.ToString.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Plugins
{
    [DataContract]
    public class PluginSettings
    {
        /// <summary>
        /// Serialized under the key UserId rather than the property name, which is the same key the
        /// MANAGERID constant uses.
        /// </summary>
        [DataMember(Name = "UserId")]
        public string ManagerId { get; set; } = "100101";

        [DataMember(Name ="StoreId")]
        public string StoreId { get; set; } = "1001";

        [DataMember(Name ="StationId")]
        public string StationId { get; set; } = "01";

        [DataMember(Name ="DatabaseConnectionString")]
        public string DatabaseConnectionString { get; set; } = "";

        public static PluginSettings LoadSettings(dynamic json = null)
        {
            PluginSettings _settings = new PluginSettings();

            // This dynamic call binds at runtime, so json must be a string or null. A null or
            // whitespace argument returns the defaults unchanged.
            if (!string.IsNullOrWhiteSpace(json))
            {
                Dictionary<string, object> settings_from_json = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);

                if (settings_from_json == null) { return _settings; }

                // Values are turned into strings, so a JSON number such as 1001 is read as a long
                // and stored as "1001".
                if (settings_from_json.ContainsKey(MANAGERID)) { _settings.ManagerId = Convert.ToString(settings_from_json[MANAGERID]); }

                if (settings_from_json.ContainsKey(STOREID)) { _settings.StoreId = Convert.ToString(settings_from_json[STOREID]); }

                if (settings_from_json.ContainsKey(STATIONID)) { _settings.StationId = Convert.ToString(settings_from_json[STATIONID]); }

                if (settings_from_json.ContainsKey(DBCONNECT))
                {
                    _settings.DatabaseConnectionString = Convert.ToString(settings_from_json[DBCONNECT]);
                }
            }

            return _settings;
        }

        public bool SettingsChanged(dynamic json)
        {
            if(json == null) { return false; }

            Dictionary<string, object> settings = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)json);

            if (settings == null) { return false; }

            // Returns at the first key that is present and differs. A missing key is not a change.
            // The comparison is ordinal, so "01" against "1" counts as changed.
            if (settings.ContainsKey(MANAGERID) && !ManagerId.Equals(Convert.ToString(settings[MANAGERID])))
            {
                return true;
            }

            if (settings.ContainsKey(STOREID) && !StoreId.Equals(Convert.ToString(settings[STOREID])))
            {
                return true;
            }

            if (settings.ContainsKey(STATIONID) && !StationId.Equals(Convert.ToString(settings[STATIONID])))
            {
                return true;
            }

            if (settings.ContainsKey(DBCONNECT) && !DatabaseConnectionString.Equals(Convert.ToString(settings[DBCONNECT])))
            {
                return true;
            }

            return false;
        }

        public bool SettingsInComplete(dynamic json)
        {
            if (json == null)
            {
                return true;
            }

            Dictionary<string, object> settings = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)json);

            if (settings == null)
            {
                return true;
            }

            // Only checks that each key is present: a key whose value is null or empty still
            // passes.
            if (!settings.ContainsKey(MANAGERID))
            {
                return true;
            }

            if (!settings.ContainsKey(STOREID))
            {
                return true;
            }

            if (!settings.ContainsKey(STATIONID))
            {
                return true;
            }

            if (!settings.ContainsKey(DBCONNECT))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// These JSON key names must stay equal to the DataMember names above.
        /// </summary>
        private static readonly string MANAGERID = "UserId";
        private static readonly string STOREID = "StoreId";
        private static readonly string STATIONID = "StationId";
        private static readonly string DBCONNECT = "DatabaseConnectionString";
    }
}
