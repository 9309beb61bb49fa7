/*
 * Checks how MiveZoSettings is filled from the cloud's venue JSON and from the venue registry key,
 * and which host GetCloudURL gives per install type. It also checks when SettingsChanged reports a
 * difference. VenueJson fixes the outer venue fields and nests the given object as a serialized
 * string, so InitSettings must parse twice. The registry test writes under the key CoreState
 * created and deletes its values afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using MiveZo.Core;
using Newtonsoft.Json;
using Xunit;
using static MiveZo.Core.MiveZoSettings;

namespace MiveZo.Core.Tests
{
    [Collection("Core state")]
    public class SettingsTests
    {
        /// <summary>
        /// Outer values stay fixed: id "42", 150 cents of EC charge, status 2, inactive, seven
        /// archive days. Only venue_settings differs between tests.
        /// </summary>
        static string VenueJson(object venueSettings) => JsonConvert.SerializeObject(new Dictionary<string, object>
        {
            ["id"] = "42", ["venue_ec_charge"] = 150, ["venue_ec_charge_enabled"] = true, ["venue_status_id"] = 2,
            ["active"] = false, ["x_LogMaxArchiveDays"] = 7,
            // The cloud sends the venue's own settings as a JSON string inside the venue JSON.
            ["venue_settings"] = JsonConvert.SerializeObject(venueSettings),
        });

        [Fact]
        public void InitSettings_reads_the_cloud_venue_json()
        {
            var s = MiveZoSettings.InitSettings(VenueJson(new
            {
                log_level = "WARN", poll_payments_delay = 9, tender_type_name = "MZ Pay", pos_type = "FOCUS",
                rounding_method = "UP", pos_order = "[\"TAXES\",\"DISCOUNTS\"]", pos_fee_type = "PERCENT", pos_fee = 2.5,
                pos_tax_rate = 0.08, ec_pos_calc_enabled = true, data_capture_enabled = true, pos_plugin_settings = "{\"port\":9}",
            }));

            Assert.Equal(("42", 2, false, 7), (s.VenueId, s.VenueStatusId, s.Active, s.LogMaxArchiveDays));
            Assert.Equal(1.50m, s.ec_fee); // venue_ec_charge is in cents
            Assert.Equal(("WARN", 9, "MZ Pay", "FOCUS"), (s.log_level, s.PollForPaymentsDelay, s.TenderTypeName, s.SelectedPluginName));
            Assert.Equal(DecimalExtensions.RoundMethod.UP, s.PosRounding);
            // pos_order arrives as a JSON array inside a string and becomes this ordered PosStage
            // list.
            Assert.Equal(new[] { PosStage.TAXES, PosStage.DISCOUNTS }, s.PosOrder.ToArray());
            Assert.Equal((FeeType.PERCENT, 2.5m, 0.08m), (s.PosServiceFeeType, s.PosServiceFee, s.PosTaxRate));
            Assert.True(s.UseMiveZoCalculation && s.EnableDataCollect);
            Assert.Equal("{\"port\":9}", s.PluginSettings);
        }

        [Fact]
        public void Load_reads_the_venue_registry_values()
        {
            // The registry holds strings. The decimal is formatted in the current culture, and
            // Load must read it back as 1.25.
            var values = new Dictionary<string, string>
            {
                ["INSTALL_TYPE"] = "1", ["VENUE_ID"] = "77", ["LOG_LEVEL"] = "DEBUG", ["VENUE_EC_CHARGE_ENABLED"] = "0",
                ["VENUE_EC_CHARGE"] = 1.25m.ToString(), ["VENUE_STATUS_ID"] = "3", ["VENUE_POS_TYPE"] = "FOCUS", ["DATA_COLLECT"] = "1",
            };
            foreach (var v in values) Utilities.writeVenueString(v.Key, v.Value);
            try
            {
                var s = MiveZoSettings.Load(new MiveZoSettings());

                Assert.Equal(CoreConstants.INSTALL_TYPE.PROD, s.InstallType);
                Assert.Equal(("https://x-uapi.solvivan.example", "https://x-auth.solvivan.example", "https://x-uapi.solvivan.example/signalr"),
                             (s.PosApi, s.AuthUrl, s.SignalRUrl));
                Assert.Equal(("77", "INFO", false, 1.25m), (s.VenueId, s.log_level, s.venue_ec_charge_enabled, s.venue_ec_charge)); // DEBUG is not kept
                Assert.Equal((3, "FOCUS", true), (s.VenueStatusId, s.SelectedPluginName, s.EnableDataCollect));
                // No POS order is written, so this is the order Load falls back to.
                Assert.Equal(new[] { PosStage.DISCOUNTS, PosStage.CHARGES, PosStage.TAXES, PosStage.EC_FEE }, s.PosOrder.ToArray());
            }
            finally
            {
                // Only the written values are deleted; the venue key itself stays for the other
                // tests.
                using (var key = Registry.LocalMachine.OpenSubKey(CoreState.VenueKey, true))
                    foreach (var name in values.Keys) key.DeleteValue(name);
            }
        }

        /// <summary>
        /// Each row checks one install type with one URL kind. In these rows the portal and update
        /// hosts end in a slash; the auth, API and SignalR hosts do not.
        /// </summary>
        [Theory]
        [InlineData(CoreConstants.INSTALL_TYPE.DEV, CoreConstants.URL_TYPE.AUTH_URL_TYPE, "https://auth-dev.solvivan.example")]
        [InlineData(CoreConstants.INSTALL_TYPE.PROD, CoreConstants.URL_TYPE.PORTAL_URL_TYPE, "https://x-portal.solvivan.example/")]
        [InlineData(CoreConstants.INSTALL_TYPE.PREPROD, CoreConstants.URL_TYPE.SIGNALR_URL_TYPE, "https://uapi-preprod.solvivan.example/signalr")]
        [InlineData(CoreConstants.INSTALL_TYPE.REFACTOR, CoreConstants.URL_TYPE.API_URL_TYPE, "https://uapi-refactor.solvivan.example")]
        [InlineData(CoreConstants.INSTALL_TYPE.PREPROD, CoreConstants.URL_TYPE.UPDATE_URL_TYPE, "https://x-update.solvivan.example/update/")]
        public void GetCloudURL_gives_the_host_of_the_install_type(CoreConstants.INSTALL_TYPE install, CoreConstants.URL_TYPE url, string expected)
        {
            Assert.Equal(expected, Utilities.GetCloudURL(install, url));
        }

        [Fact]
        public void InitSettings_keeps_the_default_names_for_null_cloud_values()
        {
            // Explicit nulls inside venue_settings must leave the default names in place.
            var s = MiveZoSettings.InitSettings(VenueJson(new { tender_type_name = (string)null, service_charge_name = (string)null, pos_type = (string)null }));

            Assert.Equal(("MiveZo", "expck reward club fee", "None"), (s.TenderTypeName, s.ServiceChargeName, s.SelectedPluginName));
        }

        [Fact]
        public void SettingsChanged_sees_only_real_changes_in_the_cloud_venue_json()
        {
            var s = MiveZoSettings.InitSettings(VenueJson(new { poll_payments_delay = 9 }));
            var cloud = JsonConvert.DeserializeObject<Dictionary<string, object>>(VenueJson(new { poll_payments_delay = 9 }));
            // The round trip leaves id as the string "42". Swapping in the long 42 checks that
            // SettingsChanged sees no change from the type alone.
            cloud["id"] = 42L; // the cloud may send the id as a number

            Assert.False(s.SettingsChanged(cloud));
            // Only the nested poll_payments_delay changes, from 9 to 10, and that alone must count
            // as a change.
            cloud["venue_settings"] = JsonConvert.SerializeObject(new { poll_payments_delay = 10 });
            Assert.True(s.SettingsChanged(cloud));
        }

        /// <summary>
        /// The first string stops mid-object. The second is valid outside, but its venue_settings
        /// string is not JSON, so the nested parse must throw too.
        /// </summary>
        [Theory]
        [InlineData("{\"id\": 42,")]
        [InlineData("{\"venue_settings\": \"{pos_type\"}")]
        public void InitSettings_rejects_bad_json(string json)
        {
            Assert.ThrowsAny<JsonException>(() => MiveZoSettings.InitSettings(json));
        }
    }
}
