/*
 * Holds the core library's shared constants, plus a few values read by reflection from the
 * assembly's attributes. The assembly properties reflect over the assembly that contains this
 * class on every call, and ProgramVersion is derived from AssemblyInformationalVersion. The enums
 * list install types, venue statuses, cloud URL kinds and window show commands. The string keys
 * name fields of the cloud settings JSON and of the local venue store that MiveZoSettings reads.
 * The other static fields hold display names, per-install endpoints, widths and separators; those
 * not marked readonly or const can be reassigned at runtime.
 */
using System;
using System.Reflection;
using System.Windows.Forms.VisualStyles;

namespace MiveZo.Core
{
    /// <summary>
    /// The class is static and keeps no state of its own. Every property below reflects over the
    /// assembly again on each call instead of caching the result.
    /// </summary>
    public static class CoreConstants
    {
        public static string AssemblyTitle
        {
            get
            {
                // GetExecutingAssembly returns the assembly that holds this class, so these values
                // describe the core library's own assembly and not necessarily the program that
                // loaded it.
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof (AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    var titleAttribute = (AssemblyTitleAttribute) attributes[0];
                    // An attribute with an empty title is treated like a missing one, and the
                    // property falls through to the file name.
                    if (!String.IsNullOrEmpty(titleAttribute.Title))
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a location URI and only its last segment counts. Only the final
                // extension is removed, so a code base ending in Sample.Core.dll gives
                // Sample.Core.
                return System.IO.Path.GetFileNameWithoutExtension(
                    Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyInformationalVersion
        {
            get
            {
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof (AssemblyInformationalVersionAttribute), false);
                // A missing attribute gives an empty string rather than null, so ProgramVersion
                // can split the result directly.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyInformationalVersionAttribute) attributes[0]).InformationalVersion;
            }
        }

        public static string ProgramVersion
        {
            get
            {
                var args = AssemblyInformationalVersion.Split('.');
                // Text with fewer than three parts is returned unchanged, so 3.2 stays 3.2 and an
                // empty version stays empty.
                if (args.Length < 3)
                {
                    return AssemblyInformationalVersion;
                }
                else
                {
                    return args[0] + "." + args[1] + "." + args[2];
                }
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof (AssemblyCopyrightAttribute), false);
                // Same pattern as AssemblyInformationalVersion: an empty string when the attribute
                // is absent.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// MiveZoSettings casts a stored integer to this type and uses 0 (DEV) when nothing is
        /// stored, so these numbers must stay fixed. The chosen member also selects the endpoints
        /// returned by Utilities.GetCloudURL.
        /// </summary>
        public enum INSTALL_TYPE
        {
            DEV = 0,
            PROD = 1,
            PREPROD = 2,
            REFACTOR = 3,
            CLIENT = 4
        };

        /// <summary>
        /// Members carry explicit numbers, so reordering them does not change their integer values.
        /// </summary>
        public enum VENUE_STATUS
        {
            COMM_FAILURE = 0,
            PROSPECT = 1,
            PREMIUM = 2,
            TRIAL = 3,
            BASIC = 4,
            DEMO = 5,
            NEW_INSTALL = 6
        };

        /// <summary>
        /// Passed together with an install type to Utilities.GetCloudURL in the MiveZoSettings
        /// constructor to pick one endpoint. The members take the implicit values 0 to 4 in
        /// declaration order.
        /// </summary>
        public enum URL_TYPE
        {
            AUTH_URL_TYPE,
            API_URL_TYPE,
            PORTAL_URL_TYPE,
            UPDATE_URL_TYPE,
            SIGNALR_URL_TYPE
        };

        /// <summary>
        /// The values match the Win32 ShowWindow command codes. NORMAL and SW_NORMAL are both 1, so
        /// turning 1 back into a name may give either one.
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            NORMAL = 1,
            SW_NORMAL = 1,
            SW_MAXIMIZE = 3,
            SW_SHOW = 5,
            SW_MINIMIZE = 6
        }

        /// <summary>
        /// Default for MiveZoSettings.log_level when no level is stored locally or sent in the
        /// cloud settings.
        /// </summary>
        public static readonly string LOG_LEVEL_DEFAULT = "INFO";
        /// <summary>
        /// Default SelectedPluginName, used both by its initializer and by Load when no POS type is
        /// stored.
        /// </summary>
        public static readonly string DFLT = "None";

        /// <summary>
        /// Defaults for TenderTypeName, RewardTenderTypeName and ServiceChargeName. InitSettings
        /// replaces them when the matching nested keys are present.
        /// </summary>
        public static readonly string MIVEZO_TENDER = "MiveZo";
        public static readonly string EXPRESSREWARD_TENDER = "ExpressReward";
        public static readonly string EC_FEE_NAME = "expck reward club fee";

        /// <summary>
        /// Default venue charge, divided by 100 in MiveZoSettings.ec_fee, so 0.75 gives
        /// 0.0075.
        /// </summary>
        public static readonly decimal EC_FEE_DEFAULT = 0.75m;

        /// <summary>
        /// Keys of the cloud settings JSON. ID, VENUE_EC_CHARGE_ENABLED, VENUE_EC_CHARGE,
        /// VENUE_STATUS_ID and VENUE_ACTIVE are read at the top level. The other keys in this
        /// block, apart from VENUE_SETTINGS itself, are read inside the nested object under
        /// VENUE_SETTINGS. All lookups are case-sensitive.
        /// </summary>
        public static readonly string ID = "id";
        public static readonly string VENUE_EC_CHARGE_ENABLED = "venue_ec_charge_enabled";
        public static readonly string VENUE_EC_CHARGE = "venue_ec_charge";
        public static readonly string POLL_PAYMENTS_DELAY = "poll_payments_delay";
        public static readonly string ROUNDING_METHOD = "rounding_method";
        public static readonly string POS_TYPE = "pos_type";
        public static readonly string TENDER_TYPE_NAME = "tender_type_name";
        public static readonly string REWARD_TENDER_TYPE_NAME = "reward_tender_type_name";
        public static readonly string SERVICE_CHARGE_NAME = "service_charge_name";
        public static readonly string VENUE_SETTINGS = "venue_settings";
        public static readonly string VENUE_STATUS_ID = "venue_status_id";
        public static readonly string POS_PLUGIN_SETTINGS = "pos_plugin_settings";
        public static readonly string LOG_LEVEL = "log_level";
        public static readonly string VENUE_ACTIVE = "active";

        /// <summary>
        /// A top-level key like ID; it must be spelled with this exact prefix and letter case.
        /// </summary>
        public static readonly string X_LOG_MAX_ARCHIVE_DAYS = "x_LogMaxArchiveDays";

        /// <summary>
        /// Nested keys, read from inside the VENUE_SETTINGS object by InitSettings and compared
        /// there by SettingsChanged.
        /// </summary>
        public static readonly string MIVEZO_CALCULATION = "ec_pos_calc_enabled";
        public static readonly string POS_ORDER = "pos_order";
        public static readonly string POS_SERVICE_FEE = "pos_fee";
        public static readonly string POS_SERVICE_FEE_NAME = "pos_fee_name";
        public static readonly string POS_SERVICE_FEE_TYPE = "pos_fee_type";
        public static readonly string POS_TAX_RATE = "pos_tax_rate";
        public static readonly string DATA_COLLECT = "data_capture_enabled";

        /// <summary>
        /// Names of values in the local venue store, read through the Utilities.readVenue helpers
        /// by the MiveZoSettings constructor and by Load. Renaming one means values already stored
        /// under the old name are no longer found.
        /// </summary>
        public static readonly string REG_INSTALL_TYPE = "INSTALL_TYPE";
        public static readonly string REG_LOG_LEVEL = "LOG_LEVEL";
        public static readonly string REG_POS_TYPE = "VENUE_POS_TYPE";
        public static readonly string REG_VENUE_ID = "VENUE_ID";
        public static readonly string REG_EC_CHARGE_ENABLED = "VENUE_EC_CHARGE_ENABLED";
        public static readonly string REG_EC_CHARGE = "VENUE_EC_CHARGE";
        public static readonly string REG_REFRESH_TOKEN = "VENUE_REFRESH_TOKEN";
        public static readonly string REG_STATUS_ID = "VENUE_STATUS_ID";
        public static readonly string REG_WEBPORTAL_INSTALLED = "WEBPORTAL_INSTALLED";
        public static readonly string REG_LWBRAIN_INSTALLED = "LWBRAIN_INSTALLED";
        public static readonly string REG_DATA_COLLECT = "DATA_COLLECT";

        /// <summary>
        /// These are plain static fields, not readonly, so any code may reassign them at runtime
        /// and later readers see the new value.
        /// </summary>
        public static string BrainServiceName = "LWBrain";
        public static string CompanyName = "SolviVan";
        public static string ProductName = "MiveZo";
        public static string PaymentDescription = "MiveZo Payment";
        public static string ECFeeDescription = "MiveZo Rewards Club Fee";
        public static string ECGiftDescription = "MiveZo Instant Gift";
        public static string LogsFolder = "Logs";

        /// <summary>
        /// One set of endpoints per install type. Portal URLs end with a slash while API and auth
        /// URLs do not, and each SignalR URL is its API URL plus /signalr.
        /// </summary>
        public static string API_URL_DEVELOPMENT = "https://uapi-dev.solvivan.example";
        public static string AUTH_URL_DEVELOPMENT = "https://auth-dev.solvivan.example";
        public static string PORTAL_URL_DEVELOPMENT = "https://portal-dev.solvivan.example/";
        public static string SIGNALR_URL_DEVELOPMENT = "https://uapi-dev.solvivan.example/signalr";

        public static string API_URL_PREPROD = "https://uapi-preprod.solvivan.example";
        public static string AUTH_URL_PREPROD = "https://auth-preprod.solvivan.example";
        public static string PORTAL_URL_PREPROD = "https://portal-preprod.solvivan.example/";
        public static string SIGNALR_URL_PREPROD = "https://uapi-preprod.solvivan.example/signalr";

        public static string API_URL_REFACTOR = "https://uapi-refactor.solvivan.example";
        public static string AUTH_URL_REFACTOR = "https://auth-refactor.solvivan.example";
        public static string PORTAL_URL_REFACTOR = "https://portal-refactor.solvivan.example/";
        public static string SIGNALR_URL_REFACTOR = "https://uapi-refactor.solvivan.example/signalr";

        public static string API_URL_PRODUCTION = "https://x-uapi.solvivan.example";
        public static string AUTH_URL_PRODUCTION = "https://x-auth.solvivan.example";
        public static string PORTAL_URL_PRODUCTION = "https://x-portal.solvivan.example/";
        public static string SIGNALR_URL_PRODUCTION = "https://x-uapi.solvivan.example/signalr";

        public static string UPDATE_URL = "https://x-update.solvivan.example/update/";

        public static string Workstation = "MiveZo.Workstation";
        public static string ButtonLauncher = "MiveZo.ButtonLauncher";
        public static string WebPortal = "MiveZo.WebPortal";

        public static int BANNER_WIDTH = 60;
        public static int DEBUG_WIDTH = 80;

        /// <summary>
        /// As const values these characters are compiled into the code that uses them, so changing
        /// one requires rebuilding every assembly that refers to it.
        /// </summary>
        public const char TICKET_ID_SEPARATOR = ':';
        public const char TICKET_ALT_ID_SEPERATOR = '-';

        public static string BaseVersion = "3.2";
    }
}
