// Stand-in for the vendor's POS client registry settings: values under HKCU\Software\Elmetor\PosClient, with the caller's default when absent.
using Microsoft.Win32;

namespace SimphonyUtilities.Common
{
    public static class RegistryUtils
    {
        private const string PosClientKey = @"Software\Elmetor\PosClient";

        private static object GetPosClientValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PosClientKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public static bool GetPosClientBoolValue(string name, bool defaultValue)
        {
            object v = GetPosClientValue(name);
            if (v == null) return defaultValue;
            if (v is int) return (int)v != 0;
            string s = v.ToString();
            return s == "1" || s.Equals("true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static int GetPosClientIntValue(string name, int defaultValue)
        {
            object v = GetPosClientValue(name);
            int i;
            if (v is int) return (int)v;
            return v != null && int.TryParse(v.ToString(), out i) ? i : defaultValue;
        }

        public static string GetPosClientStringValue(string name, string defaultValue)
        {
            object v = GetPosClientValue(name);
            return v == null ? defaultValue : v.ToString();
        }
    }

    /// <summary>Names of the POS client registry values.</summary>
    public static class RegistryKeyConstants
    {
        public const string ENABLE_LIVE_DB_READS = "ENABLE_LIVE_DB_READS";
        public const string LOG_DATASTORE_CLIENT = "LOG_DATASTORE_CLIENT";
        public const string ALLOW_ONLINE_FIND_CHECK = "ALLOW_ONLINE_FIND_CHECK";
        public const string CAL_FILE_FOLDER = "CAL_FILE_FOLDER";
        public const string CHK_SHARING_TEST_MODE = "CHK_SHARING_TEST_MODE";
        public const string DEBUG_DETAIL = "DEBUG_DETAIL";
        public const string DEBUG_DISCOUNTS = "DEBUG_DISCOUNTS";
        public const string FORCE_SUPPRESS_DISPLAY_NAME = "FORCE_SUPPRESS_DISPLAY_NAME";
        public const string IGNORE_P2P_DELETE = "IGNORE_P2P_DELETE";
        public const string SKIP_VERIFY_OPENCHECK_OWNER = "SKIP_VERIFY_OPENCHECK_OWNER";
        public const string UPDATE_PER_TABLE_STATUS = "UPDATE_PER_TABLE_STATUS";
        public const string ORDER_DEVICES = "ORDER_DEVICES";
    }

    /// <summary>Names of the application settings keys.</summary>
    public static class AppSettingsKeyConstants
    {
        public const string DEBUG_DISABLE_EVENT_NOTIFY_RETRANSMISSION = "DEBUG_DISABLE_EVENT_NOTIFY_RETRANSMISSION";
        public const string SUPER_ENTERPRISE_HIERSTRUCID_KEY = "SUPER_ENTERPRISE_HIERSTRUCID";
        public const string DEBUG_DISABLE_LAZY_PLAYBACK_JOB = "DEBUG_DISABLE_LAZY_PLAYBACK_JOB";
        public const string DEBUG_DISABLE_SAVE_MREQUESTS_BAK_JOB = "DEBUG_DISABLE_SAVE_MREQUESTS_BAK_JOB";
        public const string DEBUG_EXTENSIBILITY = "DEBUG_EXTENSIBILITY";
        public const string SILENT_OFFLINE_LOAD = "SILENT_OFFLINE_LOAD";
        public const string API_WORKSTATION_ID = "API_WORKSTATION_ID";
        public const string CREATE_LOCAL_DB = "CREATE_LOCAL_DB";
        public const string DEBUG_ORDER_DEVICES = "DEBUG_ORDER_DEVICES";
        public const string DEV_CONDITIONAL_TABLE_DOWNLOAD_KEY = "DEV_CONDITIONAL_TABLE_DOWNLOAD";
        public const string LOG_CACHE_ACCESS = "LOG_CACHE_ACCESS";
        public const string WORKSTATION_ID = "WORKSTATION_ID";
    }

    public enum DatabaseSourceType
    {
        SQLiteDatabase = 0,
        SqlServerDatabase = 1,
    }
}
