/*
 * Holds the plugin's manager, database, naming and proxy settings under DataContract names, with
 * defaults used when no JSON supplies a value. LoadSettings builds an instance from a JSON string,
 * and SettingsChanged compares an incoming JSON object key by key against the current values so a
 * caller can tell whether reloaded settings differ.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Plugins
{
    [DataContract]
    public class PluginSettings : IPosProxyPluginSettings
    {
        [DataMember(Name = "ManagerId")]
        public string ManagerId { get; set; } = "1";
        [DataMember(Name = "DatabaseUser")]
        public string DatabaseUser { get; set; } = "dba";
        [DataMember(Name = "DatabasePwd")]
        public string DatabasePwd { get; set; } = "DATABASE_PASSWORD";
        [DataMember(Name = "ServiceTotalName")]
        public string ServiceTotalName { get; set; } = "Service";
        [DataMember(Name = "ChargeTipName")]
        public string ChargeTipName { get; set; } = "CHARGED TIP";
        [DataMember(Name = "ProxyIP")]
        public string ProxyIP { get; set; } = "203.0.113.101";
        [DataMember(Name = "ProxyPort")]
        public int ProxyPort { get; set; } = 8001;

        /// <summary>
        /// These keys must match the DataMember names, because SettingsChanged looks values up by
        /// them; a renamed member with a stale key here is never checked.
        /// </summary>
        static string MANAGERID = "ManagerId";
        static string PROXYIP = "ProxyIP";
        static string PROXYPORT = "ProxyPort";
        static string DATABASEUSERNAME = "DatabaseUser";
        static string DATABASEPASSWORD = "DatabasePwd";
        static string SERVICETOTALNAME = "ServiceTotalName";
        static string CHARGETIPNAME = "ChargeTipName";
        private int MiveZoMenuId { get; set; }

        public static PluginSettings LoadSettings(string json = null)
        {
            // Returned as-is when json is null, empty or whitespace, so every setting keeps its
            // default.
            PluginSettings settings = new PluginSettings();
            if (!string.IsNullOrWhiteSpace(json))
            {
                // Json.NET constructs the object first, so keys missing from the JSON keep their
                // initializer defaults.
                settings = JsonConvert.DeserializeObject<PluginSettings>(json);
            }
            return settings;
        }

        public bool SettingsChanged(dynamic json)
        {
            // A null argument counts as no change.
            if (json == null) return false;

            // The argument must hold a JSON string; values stay dynamic so each is compared
            // through Convert.ToString.
            var newSettings = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>((string)json);
            // Absent keys count as unchanged. Comparison is case-sensitive text, so "service"
            // differs from "Service", and a port of 8001 in the JSON matches because both sides
            // become "8001".
            return newSettings.ContainsKey(MANAGERID) && !ManagerId.Equals(Convert.ToString(newSettings[MANAGERID]))
                || newSettings.ContainsKey(DATABASEUSERNAME) && !DatabaseUser.Equals(Convert.ToString(newSettings[DATABASEUSERNAME]))
                || newSettings.ContainsKey(DATABASEPASSWORD) && !DatabasePwd.Equals(Convert.ToString(newSettings[DATABASEPASSWORD]))
                || newSettings.ContainsKey(SERVICETOTALNAME) && !ServiceTotalName.Equals(Convert.ToString(newSettings[SERVICETOTALNAME]))
                || newSettings.ContainsKey(CHARGETIPNAME) && !ChargeTipName.Equals(Convert.ToString(newSettings[CHARGETIPNAME]))
                || newSettings.ContainsKey(PROXYIP) && !ProxyIP.Equals(Convert.ToString(newSettings[PROXYIP]))
                || newSettings.ContainsKey(PROXYPORT) && !ProxyPort.ToString().Equals(Convert.ToString(newSettings[PROXYPORT])) ? true : false;
        }
    }
}
