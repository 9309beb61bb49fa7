/*
 * Holds one venue's configuration: cloud endpoints, tokens, fee settings, POS options and logging.
 * The constructor reads install type, refresh token, venue id and log level from the local venue
 * store and derives the endpoint URLs from the install type. InitSettings overlays cloud JSON onto
 * a fresh instance. Load overlays other locally stored values onto an existing instance and resets
 * the POS fields to defaults. SettingsChanged compares a parsed cloud dictionary with the current
 * values and returns true at the first difference. Members marked JsonIgnore are left out when
 * Json.NET serializes an instance.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using NLog;

namespace MiveZo.Core
{

    public class MiveZoSettings
    {

        /// <summary>
        /// The stage values that make up PosOrder. InitSettings falls back to DISCOUNTS, EC_FEE,
        /// CHARGES, TAXES when the sent order cannot be parsed, while Load sets DISCOUNTS, CHARGES,
        /// TAXES, EC_FEE. Neither default includes SUBTOTAL.
        /// </summary>
        public enum PosStage
        {
            SUBTOTAL,
            DISCOUNTS,
            CHARGES,
            TAXES,
            EC_FEE
        }

        /// <summary>
        /// NONE is the zero member, so a PosServiceFeeType that is never set from JSON stays NONE.
        /// </summary>
        public enum FeeType
        {
            NONE,
            FIXED,
            PERCENT
        }

        /// <summary>
        /// A public field rather than a property. The constructor sets it first because the
        /// endpoint URLs depend on it.
        /// </summary>
        [JsonIgnore]
        public CoreConstants.INSTALL_TYPE InstallType;
        [JsonIgnore]
        public string PosApiAccessToken { get; set; }
        public string PosApi { get; set; } = "";
        public string VenueId { get; set; } = "0";
        [JsonIgnore]
        public string PosApiRefreshToken { get; set; }
        [JsonIgnore]
        public int VenueStatusId { get; set; }
        [JsonIgnore]
        public string SignalRUrl { get; set; }
        /// <summary>
        /// A public field, which Json.NET still serializes just like the properties.
        /// </summary>
        public string AuthUrl = "";
        public int PollForPaymentsDelay { get; set; } = 5;
        public bool venue_ec_charge_enabled { get; set; }
        [JsonIgnore]
        public decimal ec_fee
        {
            // When the charge is disabled the fee is 0, whatever venue_ec_charge holds. When it is
            // enabled, the charge is divided by 100 and then passed through AsCurrency.
            get => ((this.venue_ec_charge_enabled) ? this.venue_ec_charge / 100.00m : 0.0m).AsCurrency();
        }
        public decimal venue_ec_charge { get; set; } = CoreConstants.EC_FEE_DEFAULT;

        [JsonIgnore]
        public string log_level { get; set; } = CoreConstants.LOG_LEVEL_DEFAULT;

        public string SelectedPluginName { get; set; } = CoreConstants.DFLT;

        public string TenderTypeName { get; set; } = CoreConstants.MIVEZO_TENDER;

        public string RewardTenderTypeName { get; set; } = CoreConstants.EXPRESSREWARD_TENDER;

        public string ServiceChargeName { get; set; } = CoreConstants.EC_FEE_NAME;

        [JsonIgnore]
        public bool Active { get; set; } = true;

        public string PluginSettings { get; set; } = "";

        public DecimalExtensions.RoundMethod PosRounding { get; set; } = DecimalExtensions.RoundMethod.MID_EVEN;
        /// <summary>
        /// Starts empty and stays empty after InitSettings unless pos_order is sent. Load replaces
        /// it with its own default order.
        /// </summary>
        public List<PosStage> PosOrder = new List<PosStage>();

        public int LogMaxArchiveDays { get; set; } = 30;

        public FeeType PosServiceFeeType { get; set; }
        public decimal PosServiceFee { get; set; }
        public string PosServiceFeeName { get; set; } = "POS Service Fee";
        public decimal PosTaxRate { get; set; }

        public bool UseMiveZoCalculation { get; set; }

        public bool EnableDataCollect { get; set; }

        /// <summary>
        /// Every new instance reads the local venue store here, including the one that InitSettings
        /// creates.
        /// </summary>
        public MiveZoSettings()
        {
            this.InstallType = (CoreConstants.INSTALL_TYPE)Utilities.readVenueInt32(CoreConstants.REG_INSTALL_TYPE, 0);

            this.PosApiRefreshToken = Utilities.readVenueString(CoreConstants.REG_REFRESH_TOKEN, "");

            // These three calls depend on InstallType, which is why it is read before them.
            this.PosApi = Utilities.GetCloudURL(this.InstallType, CoreConstants.URL_TYPE.API_URL_TYPE);
            this.AuthUrl = Utilities.GetCloudURL(this.InstallType, CoreConstants.URL_TYPE.AUTH_URL_TYPE);
            this.SignalRUrl = Utilities.GetCloudURL(this.InstallType, CoreConstants.URL_TYPE.SIGNALR_URL_TYPE);

            // The store defaults passed here, "0" and INFO, match the property initializers.
            this.VenueId = Utilities.readVenueString(CoreConstants.REG_VENUE_ID, "0");
            this.log_level = Utilities.readVenueString(CoreConstants.REG_LOG_LEVEL, CoreConstants.LOG_LEVEL_DEFAULT);
        }

        // load settings downloaded from cloud with config script
        public static MiveZoSettings InitSettings(string json)
        {
            // The new instance starts from the constructor's locally read values, so keys missing
            // from json keep those values.
            var settings = new MiveZoSettings();

            // Json.NET delivers numbers as long or double and nested objects as JObject, and the
            // Convert calls accept these types. Lookups are case-sensitive. Only the pos_order
            // parse catches errors, so any other conversion or parse failure propagates to the
            // caller.
            var values = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            object value = null;
            if (values.TryGetValue(CoreConstants.ID, out value))
            {
                settings.VenueId = Convert.ToString(value);
            }
            if (values.TryGetValue(CoreConstants.VENUE_EC_CHARGE, out value))
            {
                // A JSON 0.75 arrives as a double and converts to 0.75m.
                settings.venue_ec_charge = Convert.ToDecimal(value);
            }
            if (values.TryGetValue(CoreConstants.VENUE_EC_CHARGE_ENABLED, out value))
            {
                // Convert.ToBoolean accepts a JSON boolean or the strings true and false in any
                // letter case; any other text throws.
                settings.venue_ec_charge_enabled = Convert.ToBoolean(value);
            }
            if (values.TryGetValue(CoreConstants.VENUE_STATUS_ID, out value))
            {
                settings.VenueStatusId = Convert.ToInt32(value);
            }
            if (values.TryGetValue(CoreConstants.VENUE_ACTIVE, out value))
            {
                settings.Active = Convert.ToBoolean(value);
            }
            if (values.TryGetValue(CoreConstants.X_LOG_MAX_ARCHIVE_DAYS, out value))
            {
                settings.LogMaxArchiveDays = Convert.ToInt32(value);
            }

            if (values.TryGetValue(CoreConstants.VENUE_SETTINGS, out value) && value != null)
            {
                // The nested value may be a JObject or a JSON string. Convert.ToString gives JSON
                // text in both cases, and that text is parsed into its own dictionary.
                var pos_settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(Convert.ToString(value));
                // A missing or blank level keeps the level the constructor read from the store.
                if (pos_settings.ContainsKey(CoreConstants.LOG_LEVEL) && !string.IsNullOrWhiteSpace(Convert.ToString(pos_settings[CoreConstants.LOG_LEVEL])))
                {
                    settings.log_level = Convert.ToString(pos_settings[CoreConstants.LOG_LEVEL]);
                }
                // Runs whenever venue_settings is present and applies either the new level or the
                // kept one. When venue_settings is absent, no level is applied here.
                Logging.SetLevel(settings.log_level);

                if (pos_settings.TryGetValue(CoreConstants.POLL_PAYMENTS_DELAY, out value))
                {
                    settings.PollForPaymentsDelay = Convert.ToInt32(value);
                }
                if (pos_settings.TryGetValue(CoreConstants.TENDER_TYPE_NAME, out value))
                {
                    // The ?. and ?? operators keep the current name when the value is JSON null.
                    // RewardTenderTypeName below uses Convert.ToString instead, so a null there
                    // becomes an empty string.
                    settings.TenderTypeName = value?.ToString() ?? settings.TenderTypeName;
                }
                if (pos_settings.TryGetValue(CoreConstants.REWARD_TENDER_TYPE_NAME, out value))
                {
                    settings.RewardTenderTypeName = Convert.ToString(value);
                }
                if (pos_settings.TryGetValue(CoreConstants.SERVICE_CHARGE_NAME, out value))
                {
                    settings.ServiceChargeName = value?.ToString() ?? settings.ServiceChargeName;
                }
                if (pos_settings.TryGetValue(CoreConstants.POS_TYPE, out value))
                {
                    settings.SelectedPluginName = value?.ToString() ?? settings.SelectedPluginName;
                }
                if (pos_settings.TryGetValue(CoreConstants.ROUNDING_METHOD, out value) && !string.IsNullOrWhiteSpace(Convert.ToString(value)))
                {
                    // Enum.Parse is case-sensitive and also accepts a numeric string. An unknown
                    // name throws ArgumentException out of this method.
                    settings.PosRounding = (DecimalExtensions.RoundMethod)Enum.Parse(typeof(DecimalExtensions.RoundMethod), Convert.ToString(value));
                }

                // Properties for POS Service Fee and MiveZo Fee
                if (pos_settings.TryGetValue(CoreConstants.POS_ORDER, out value) && !string.IsNullOrWhiteSpace(Convert.ToString(value)))
                {
                    try
                    {
                        // Expects a JSON array of stage names or numbers, such as
                        // ["DISCOUNTS","TAXES"]. Any parse failure falls back to the fixed order
                        // below instead of propagating.
                        settings.PosOrder = JsonConvert.DeserializeObject<List<PosStage>>(Convert.ToString(value));
                    }
                    catch
                    {
                        settings.PosOrder = new List<PosStage>() { PosStage.DISCOUNTS, PosStage.EC_FEE, PosStage.CHARGES, PosStage.TAXES };
                    }
                }
                if (pos_settings.TryGetValue(CoreConstants.POS_SERVICE_FEE_TYPE, out value) && !string.IsNullOrWhiteSpace(Convert.ToString(value)))
                {
                    // Parsed by the same rules as the rounding method, so PERCENT works and an
                    // unknown name throws.
                    settings.PosServiceFeeType = (FeeType)Enum.Parse(typeof(FeeType), Convert.ToString(value));
                }
                if (pos_settings.TryGetValue(CoreConstants.POS_SERVICE_FEE, out value))
                {
                    settings.PosServiceFee = Convert.ToDecimal(value);
                }
                if (pos_settings.TryGetValue(CoreConstants.POS_SERVICE_FEE_NAME, out value))
                {
                    settings.PosServiceFeeName = Convert.ToString(value);
                }
                if (pos_settings.TryGetValue(CoreConstants.POS_TAX_RATE, out value))
                {
                    settings.PosTaxRate = Convert.ToDecimal(value);
                }
                if (pos_settings.TryGetValue(CoreConstants.MIVEZO_CALCULATION, out value))
                {
                    settings.UseMiveZoCalculation = Convert.ToBoolean(value);
                }

                // A blank value keeps the empty default.
                if (pos_settings.TryGetValue(CoreConstants.POS_PLUGIN_SETTINGS, out value) && !string.IsNullOrWhiteSpace(Convert.ToString(value)))
                {
                    settings.PluginSettings = Convert.ToString(value) ?? settings.PluginSettings;
                }

                if (pos_settings.TryGetValue(CoreConstants.DATA_COLLECT, out value))
                {
                    settings.EnableDataCollect = Convert.ToBoolean(value);
                }

            }
            return settings;
        }

        // load settings stored on local machine
        public static MiveZoSettings Load(MiveZoSettings _settings)
        {
            // A DEBUG or TRACE level is lowered to INFO before it is applied, so a local load
            // never applies those verbose levels. Any other level is applied as it is.
            if (_settings.log_level == "DEBUG" || _settings.log_level == "TRACE")
            {
                _settings.log_level = "INFO";
            }
            Logging.SetLevel(_settings.log_level);

            // These stored values replace whatever the instance held. A missing entry gives the
            // default passed here, such as an enabled charge and EC_FEE_DEFAULT.
            _settings.venue_ec_charge_enabled = Utilities.readVenueBool(CoreConstants.REG_EC_CHARGE_ENABLED, true);
            _settings.venue_ec_charge = Utilities.readVenueDecimal(CoreConstants.REG_EC_CHARGE, CoreConstants.EC_FEE_DEFAULT);
            _settings.VenueStatusId = Utilities.readVenueInt32(CoreConstants.REG_STATUS_ID, 0);
            _settings.SelectedPluginName = Utilities.readVenueString(CoreConstants.REG_POS_TYPE, CoreConstants.DFLT);
            _settings.EnableDataCollect = Utilities.readVenueBool(CoreConstants.REG_DATA_COLLECT, false);

            // set default values for POS Settings
            _settings.PluginSettings = "";
            _settings.PosRounding = DecimalExtensions.RoundMethod.MID_EVEN;
            // This default puts EC_FEE last, while the fallback in InitSettings puts it second.
            _settings.PosOrder = new List<MiveZoSettings.PosStage> { MiveZoSettings.PosStage.DISCOUNTS, MiveZoSettings.PosStage.CHARGES, MiveZoSettings.PosStage.TAXES, MiveZoSettings.PosStage.EC_FEE };
            _settings.PosServiceFeeType = MiveZoSettings.FeeType.NONE;
            _settings.PosServiceFee = 0.0m;
            _settings.PosServiceFeeName = "POS Service Fee";

            // Returns the same instance it changed. PosTaxRate, UseMiveZoCalculation,
            // PollForPaymentsDelay and the tender and charge names are left untouched.
            return _settings;
        }
        /// <summary>
        /// Returns true at the first incoming value that differs from this instance, and keys
        /// absent from json are not compared. A null json gives false, and so does any exception
        /// during conversion, after a warning is logged.
        /// </summary>
        public bool SettingsChanged(Dictionary<string, object> json)
        {
            if (json == null)
            {
                return false;
            }

            try
            {
                object value = null;
                // The id is compared as a string, so a numeric id matches the string VenueId when
                // the digits match.
                if (json.TryGetValue(CoreConstants.ID, out value) && !string.Equals(VenueId, Convert.ToString(value)))
                {
                    return true;
                }
                if (json.TryGetValue(CoreConstants.VENUE_EC_CHARGE, out value))
                {
                    // Decimal equality ignores scale, so a stored 0.75m equals an incoming 0.750.
                    if (!venue_ec_charge.Equals(Convert.ToDecimal(value))) return true;
                }
                if (json.TryGetValue(CoreConstants.VENUE_EC_CHARGE_ENABLED, out value))
                {
                    if (!venue_ec_charge_enabled.Equals(Convert.ToBoolean(value))) return true;
                }
                if (json.TryGetValue(CoreConstants.VENUE_STATUS_ID, out value))
                {
                    if (!VenueStatusId.Equals(Convert.ToInt32(value))) return true;
                }
                if (json.TryGetValue(CoreConstants.VENUE_ACTIVE, out value) && Active != Convert.ToBoolean(value))
                {
                    return true;
                }
                if (json.TryGetValue(CoreConstants.X_LOG_MAX_ARCHIVE_DAYS, out value) && LogMaxArchiveDays != Convert.ToInt32(value))
                {
                    return true;
                }

                if (json.TryGetValue(CoreConstants.VENUE_SETTINGS, out value) && value != null)
                {
                    // The nested settings may be an already parsed dictionary, or JSON text or a
                    // JSON object that is parsed here as in InitSettings.
                    Dictionary<string, object> posSettings = value as Dictionary<string, object> ?? JsonConvert.DeserializeObject<Dictionary<string, object>>(Convert.ToString(value));
                    // From here on, keys are read from the nested settings, and value is reused
                    // for each lookup.
                    if (posSettings.TryGetValue(CoreConstants.POLL_PAYMENTS_DELAY, out value))
                    {
                        if (!PollForPaymentsDelay.Equals(Convert.ToInt32(value))) return true;
                    }
                    // A null name is skipped, which matches InitSettings keeping the current name
                    // when the value is null.
                    if (posSettings.TryGetValue(CoreConstants.TENDER_TYPE_NAME, out value) && value != null && !string.Equals(TenderTypeName, Convert.ToString(value)))
                    {
                        return true;
                    }
                    // This key has no null check, so a JSON null becomes an empty string and
                    // differs from a name that is set; InitSettings would store that same empty
                    // text.
                    if (posSettings.TryGetValue(CoreConstants.REWARD_TENDER_TYPE_NAME, out value) && !string.Equals(RewardTenderTypeName, Convert.ToString(value)))
                    {
                        return true;
                    }
                    if (posSettings.TryGetValue(CoreConstants.SERVICE_CHARGE_NAME, out value) && value != null && !string.Equals(ServiceChargeName, Convert.ToString(value)))
                    {
                        return true;
                    }
                    if (posSettings.TryGetValue(CoreConstants.POS_TYPE, out value) && value != null && !string.Equals(SelectedPluginName, Convert.ToString(value)))
                    {
                        return true;
                    }
                    if (posSettings.TryGetValue(CoreConstants.DATA_COLLECT, out value) && value != null && EnableDataCollect != Convert.ToBoolean(value))
                    {
                        return true;
                    }

                    // LOG_LEVEL
                    if (posSettings.TryGetValue(CoreConstants.LOG_LEVEL, out value) && value != null && !string.Equals(log_level, Convert.ToString(value)))
                    {
                        return true;
                    }

                    // ROUNDING_METHOD - parsed value must be a valid Enum within the RoundMethod rounding type
                    DecimalExtensions.RoundMethod method;
                    // A method name that cannot be parsed does not count as a change.
                    // Enum.TryParse is case-sensitive here.
                    if (posSettings.TryGetValue(CoreConstants.ROUNDING_METHOD, out value) && value != null && Enum.TryParse(Convert.ToString(value), out method) && this.PosRounding != method)
                    {
                        return true;
                    }

                    // POS_ORDER - serialize our stage list to json for comparison
                    if (posSettings.TryGetValue(CoreConstants.POS_ORDER, out value) )
                    {
                        // The lists are compared as serialized JSON text, so the same stages
                        // written with different spacing or formatting still count as a change. A
                        // blank incoming order never counts as one.
                        var posOrder = Convert.ToString(value);
                        var ourValue = JsonConvert.SerializeObject(this.PosOrder);
                            if (!string.IsNullOrWhiteSpace(posOrder) && !ourValue.Equals(posOrder))
                            {
                                return true;
                            }
                    }

                    // POS_SERVICE_FEE_TYPE
                    if (posSettings.TryGetValue(CoreConstants.POS_SERVICE_FEE_TYPE, out value) && !string.Equals(Convert.ToString(this.PosServiceFeeType), (Convert.ToString(value))))
                    {
                        // Compares the enum's name as text, so PERCENT matches while a numeric 2
                        // counts as a change.
                        return true;
                    }

                    // POS_SERVICE_FEE
                    if (posSettings.TryGetValue(CoreConstants.POS_SERVICE_FEE, out value) && !Convert.ToString(this.PosServiceFee).Equals(Convert.ToString(value)))
                    {
                        // The fee is compared as text, so decimal scale matters: a stored 1.50m
                        // gives 1.50, which differs from an incoming 1.5.
                        return true;
                    }

                    // POS_SERVICE_FEE_NAME
                    if (posSettings.TryGetValue(CoreConstants.POS_SERVICE_FEE_NAME, out value) && !string.Equals(this.PosServiceFeeName, Convert.ToString(value)))
                    {
                        return true;
                    }

                    // POS_TAX_RATE
                    if (posSettings.TryGetValue(CoreConstants.POS_TAX_RATE, out value) && !Convert.ToString(this.PosTaxRate).Equals(Convert.ToString(value)))
                    {
                        return true;
                    }

                    // POS_PLUGIN_SETTINGS
                    if (posSettings.TryGetValue(CoreConstants.POS_PLUGIN_SETTINGS, out value) && value != null && !string.Equals(this.PluginSettings, Convert.ToString(value)))
                    {
                        // Plugin settings are compared as raw text, and only when the incoming
                        // value is not null.
                        return true;
                    }

                    // DATA_COLLECT
                    if (posSettings.TryGetValue(CoreConstants.DATA_COLLECT, out value) && value != null && !string.Equals(Convert.ToString(this.EnableDataCollect), Convert.ToString(value)))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // A conversion failure is reported as no change.
                Log.Warn(string.Format("Exception: {0}", e.ToString()));
                return false;
            }
            return false;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
