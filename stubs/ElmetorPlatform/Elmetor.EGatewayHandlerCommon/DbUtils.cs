// Stand-in for the vendor's ADO helpers: commands on a DatabaseConnection, typed reads from a data reader, parameters.
using System;
using System.Data;
using EMC.Data.Sql;
using SimphonyUtilities.Common;
using SimphonyUtilities.Settings;

namespace Elmetor.EGatewayHandlerCommon
{
    public static class DbUtils
    {
        /// <summary>A command with the given text on the connection; parameters are added by DbParams.</summary>
        public static IDbCommand CreateCommandWithParam(DatabaseConnection connection, string sql)
        {
            IDbCommand cmd = connection.Connection.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        /// <summary>The same command, run inside the given transaction.</summary>
        public static IDbCommand CreateCommandWithParam(DatabaseConnection connection, IDbTransaction trans, string sql)
        {
            IDbCommand cmd = CreateCommandWithParam(connection, sql);
            cmd.Transaction = trans;
            return cmd;
        }

        public static int GetInt32(IDataReader reader, int col) { return reader.IsDBNull(col) ? 0 : Convert.ToInt32(reader.GetValue(col)); }
        public static long GetInt64(IDataReader reader, int col) { return reader.IsDBNull(col) ? 0L : Convert.ToInt64(reader.GetValue(col)); }
        public static string GetString(IDataReader reader, int col) { return reader.IsDBNull(col) ? null : Convert.ToString(reader.GetValue(col)); }
        public static DateTime GetDateTime(IDataReader reader, int col) { return reader.IsDBNull(col) ? DateTime.MinValue : Convert.ToDateTime(reader.GetValue(col)); }
        public static byte[] GetBytes(IDataReader reader, int col) { return reader.IsDBNull(col) ? null : (byte[])reader.GetValue(col); }

        /// <summary>The vendor buffers writes to the posting database; this stand-in writes through, so there is nothing to flush.</summary>
        public static void FlushBuffer(DatabaseSettings settings)
        {
        }
    }

    /// <summary>Names of the configuration tables, as the data store files are called.</summary>
    public static class DbStrings
    {
        public const string Table_KDS_ORDER_DEVICE_PARAMETERS = "KDS_ORDER_DEVICE_PARAMETERS";
        public const string Table_ORDER_DEVICE = "ORDER_DEVICE";
        public const string Table_ORDER_TYPE_PARAMETER = "ORDER_TYPE_PARAMETER";
        public const string Table_REVENUE_CENTER = "REVENUE_CENTER";
    }

    public class DbParams
    {
        private readonly DatabaseSourceType _source;

        public DbParams(DatabaseSourceType source)
        {
            _source = source;
        }

        /// <summary>Adds the named parameter (written @name in the SQL) with its value; null becomes DBNull.</summary>
        public void AddAndSet(IDbCommand cmd, string name, DbType type, object value)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = "@" + name;
            p.DbType = type;
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }
    }
}
