// Stand-in for the vendor's database connection: an open ADO.NET connection made from DatabaseSettings (SQLite under Mono, or SQL Server).
using System;
using System.Data;
using System.Data.Common;
using SimphonyUtilities.Common;
using SimphonyUtilities.Settings;

namespace EMC.Data.Sql
{
    public class DatabaseConnection : IDisposable
    {
        public DatabaseConnection(DatabaseSettings settings)
        {
            DbSettings = settings;
            DataBaseSource = settings.DatabaseType;
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderIsSQLite ? "Mono.Data.Sqlite" : "System.Data.SqlClient");
            Connection = factory.CreateConnection();
            Connection.ConnectionString = settings.ConnectionString;
            Connection.Open();
        }

        public IDbConnection Connection { get; private set; }

        public DatabaseSourceType DataBaseSource { get; private set; }

        public DatabaseSettings DbSettings { get; private set; }

        public IDataReader ExecuteReaderSql(string sql)
        {
            IDbCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>A GUID column, stored as text (SQLite) or uniqueidentifier (SQL Server).</summary>
        public Guid GetGuid(IDataReader reader, int col)
        {
            if (reader.IsDBNull(col)) return Guid.Empty;
            object v = reader.GetValue(col);
            if (v is Guid) return (Guid)v;
            byte[] b = v as byte[];
            return b != null ? new Guid(b) : new Guid(Convert.ToString(v));
        }

        /// <summary>Counts rows of "from TABLE [where ...]" on a new connection.</summary>
        public static int FindRowCount(string fromClause, DatabaseSettings settings)
        {
            using (DatabaseConnection conn = new DatabaseConnection(settings))
            using (IDbCommand cmd = conn.Connection.CreateCommand())
            {
                cmd.CommandText = "select count(*) " + fromClause;
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
