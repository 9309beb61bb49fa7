// Stand-in for the vendor's SQL statement builders: insert/update/delete/select on a DatabaseConnection with parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EMC.Data.Sql
{
    public abstract class SqlCommandBase
    {
        protected readonly DatabaseConnection mConnection;
        protected readonly IDbTransaction mTransaction;
        protected readonly string mTable;
        protected readonly List<KeyValuePair<string, object>> mValues = new List<KeyValuePair<string, object>>();

        protected SqlCommandBase(string table, DatabaseConnection connection, IDbTransaction transaction)
        {
            mTable = table;
            mConnection = connection;
            mTransaction = transaction;
        }

        public void Add(string column, object value)
        {
            mValues.Add(new KeyValuePair<string, object>(column, value ?? DBNull.Value));
        }

        /// <summary>Adds the column with NULL for a zero, empty or minimum value.</summary>
        public void AddZ(string column, object value)
        {
            bool empty = value == null
                || (value is string && ((string)value).Length == 0)
                || (value is DateTime && (DateTime)value == DateTime.MinValue)
                || (value is IConvertible && !(value is string) && !(value is DateTime) && !(value is bool) && Convert.ToDecimal(value) == 0m);
            Add(column, empty ? DBNull.Value : value);
        }

        protected IDbCommand NewCommand(string sql)
        {
            IDbCommand cmd = mConnection.Connection.CreateCommand();
            cmd.Transaction = mTransaction;
            cmd.CommandText = sql;
            return cmd;
        }

        protected static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = "@" + name;
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }
    }

    public class SqlInsert : SqlCommandBase
    {
        public SqlInsert(string table, DatabaseConnection connection, IDbTransaction transaction)
            : base(table, connection, transaction)
        {
        }

        /// <summary>Runs the insert and returns the identity of the new row.</summary>
        public long RunDispose()
        {
            string cols = string.Join(", ", mValues.Select(v => v.Key));
            string pars = string.Join(", ", mValues.Select(v => "@" + v.Key));
            string identity = mConnection.DbSettings.ProviderIsSQLite ? "select last_insert_rowid()" : "select scope_identity()";
            using (IDbCommand cmd = NewCommand("insert into " + mTable + " (" + cols + ") values (" + pars + "); " + identity))
            {
                foreach (var v in mValues) AddParameter(cmd, v.Key, v.Value);
                object id = cmd.ExecuteScalar();
                mValues.Clear();
                return id == null || id is DBNull ? 0 : Convert.ToInt64(id);
            }
        }
    }

    public class SqlUpdate : SqlCommandBase
    {
        public SqlUpdate(DatabaseConnection connection, IDbTransaction transaction, string table)
            : base(table, connection, transaction)
        {
        }

        /// <summary>Updates the added columns of the rows whose key column equals the key value; returns the rows changed.</summary>
        public int RunDispose(string keyColumn, object keyValue)
        {
            string sets = string.Join(", ", mValues.Select(v => v.Key + " = @" + v.Key));
            using (IDbCommand cmd = NewCommand("update " + mTable + " set " + sets + " where " + keyColumn + " = @key__"))
            {
                foreach (var v in mValues) AddParameter(cmd, v.Key, v.Value);
                AddParameter(cmd, "key__", keyValue);
                mValues.Clear();
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class SqlDelete : SqlCommandBase
    {
        public SqlDelete(string table, DatabaseConnection connection, IDbTransaction transaction)
            : base(table, connection, transaction)
        {
        }

        /// <summary>Deletes the rows whose key column equals the key value; returns the rows deleted.</summary>
        public int RunDispose(string keyColumn, object keyValue)
        {
            using (IDbCommand cmd = NewCommand("delete from " + mTable + " where " + keyColumn + " = @key__"))
            {
                AddParameter(cmd, "key__", keyValue);
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class SqlSelect
    {
        private readonly DatabaseConnection mConnection;

        public SqlSelect(DatabaseConnection connection)
        {
            mConnection = connection;
        }

        public string CommandText { get; set; }

        /// <summary>Runs the select; disposing the reader releases the command.</summary>
        public IDataReader ExecuteWithDispose()
        {
            IDbCommand cmd = mConnection.Connection.CreateCommand();
            cmd.CommandText = CommandText;
            return cmd.ExecuteReader(CommandBehavior.Default);
        }
    }
}
