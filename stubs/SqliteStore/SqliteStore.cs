// Shared by the POS stand-ins that keep their database in a SQLite file (stubs/PosResPos, stubs/PosSquirrel): the open
// connection and the statements run on it, each value bound as a parameter @p0, @p1….
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;

namespace StandIns
{
    public abstract class SqliteStore : IDisposable
    {
        protected DbConnection db;

        public void Dispose() => db?.Dispose();

        /// <summary>Makes the database file afresh (in WAL mode, which lets other processes read it while it is open) with the schema.</summary>
        protected void Create(string file, string schema)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            foreach (var f in new[] { file, file + "-wal", file + "-shm", file + "-journal" }) File.Delete(f);
            db = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            db.ConnectionString = $"Data Source={file};Default Timeout=10";
            db.Open();
            Exec("PRAGMA journal_mode=WAL");
            Exec(schema);
        }

        protected DbCommand Command(string sql, object[] args)
        {
            var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        protected void Exec(string sql, params object[] args) { using (var cmd = Command(sql, args)) cmd.ExecuteNonQuery(); }

        protected object Scalar(string sql, params object[] args) { using (var cmd = Command(sql, args)) return cmd.ExecuteScalar(); }

        protected List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var cmd = Command(sql, args))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                }
            return rows;
        }
    }
}
