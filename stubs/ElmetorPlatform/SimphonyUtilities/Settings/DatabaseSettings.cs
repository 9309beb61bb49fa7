// Stand-in for the vendor's database settings: one connection per alias, read from the program's appSettings ("Db.<Alias>.*").
using System;
using System.Configuration;
using SimphonyUtilities.Common;

namespace SimphonyUtilities.Settings
{
    public class DatabaseSettings
    {
        /// <summary>PosCore casts its own DatabaseType (Sync 1, Posting 2, Local 3) to these values.</summary>
        public enum DatabaseAlias
        {
            Sync = 1,
            Posting = 2,
            Local = 3,
            WSSQL = 4,
            CAPS = 5,
            KDS = 6,
            DCAL = 7,
        }

        private readonly DatabaseAlias _alias;

        public DatabaseSettings(DatabaseAlias alias, DatabaseSourceType type, string connectionString, string catalog, string dataStoreFile)
        {
            _alias = alias;
            DatabaseType = type;
            ConnectionString = connectionString;
            DBCatalog = catalog;
            DataStoreFile = dataStoreFile;
        }

        public DatabaseSourceType DatabaseType { get; private set; }

        public string ConnectionString { get; private set; }

        public string DBCatalog { get; private set; }

        /// <summary>File the in-memory data store for this alias is loaded from (DataSet XML), or null.</summary>
        public string DataStoreFile { get; private set; }

        public bool ProviderIsSQLite { get { return DatabaseType == DatabaseSourceType.SQLiteDatabase; } }

        public DatabaseAlias GetAlias() { return _alias; }

        /// <summary>Settings of the alias; throws when the program's configuration has none.</summary>
        public static DatabaseSettings GetDbSettings(DatabaseAlias alias)
        {
            DatabaseSettings s = GetDbSettingsSafe(alias);
            if (s == null)
                throw new InvalidOperationException("No database settings for " + alias + " (appSettings Db." + alias + ".ConnectionString)");
            return s;
        }

        /// <summary>Settings of the alias, or null when the program's configuration has none.</summary>
        public static DatabaseSettings GetDbSettingsSafe(DatabaseAlias alias)
        {
            string prefix = "Db." + alias + ".";
            string conn = ConfigurationManager.AppSettings[prefix + "ConnectionString"];
            if (string.IsNullOrEmpty(conn))
                return null;
            string provider = ConfigurationManager.AppSettings[prefix + "Provider"];
            DatabaseSourceType type = string.Equals(provider, "SqlServer", StringComparison.OrdinalIgnoreCase)
                ? DatabaseSourceType.SqlServerDatabase : DatabaseSourceType.SQLiteDatabase;
            return new DatabaseSettings(alias, type, conn, ConfigurationManager.AppSettings[prefix + "Catalog"],
                ConfigurationManager.AppSettings[prefix + "DataStoreFile"]);
        }
    }

    public static class EGatewaySettings
    {
        /// <summary>The gateway of this workstation (loopback).</summary>
        public static string DefaultEGatewayUrl
        {
            get { return "http://127.0.0.1:8080/egateway/egateway.asmx"; }
        }
    }

    public static class PerformanceSettings
    {
        public static bool IsPerformanceTesting()
        {
            return RegistryUtils.GetPosClientBoolValue("PERFORMANCE_TESTING", false);
        }
    }
}
