// Stand-in for the Squirrel POS's SQL Server database as the Squirrel plug-in (plugin.pos.squirrel/src/SquirrelController.cs)
// reaches it through System.Data.SqlClient: a TDS 7.4 server on 127.0.0.1, written from the protocol specification
// [MS-TDS]. It answers PRELOGIN without encryption, accepts the one SQL login of sqlserver.xml, and runs each SQL batch
// or sp_executesql call on a SQLite file, answering with the rows typed from the result columns' declared types.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace SqlServer
{
    public sealed class TdsServer : IDisposable
    {
        public Action<string> Log = s => { };
        /// <summary>The port listened on, once started.</summary>
        public int Port { get; private set; }

        enum Kind { Int, Big, Dec, Date, Text }

        readonly string databaseFile, user, password, database;
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with its comparison flags, sort id 52.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        /// <summary>Serves databaseFile; port -1 is the settings' port, 0 any free port. The login comes from sqlserver.xml.</summary>
        public TdsServer(string databaseFile, int port = -1)
        {
            var s = XDocument.Load(Path.Combine(Path.GetDirectoryName(typeof(TdsServer).Assembly.Location), "sqlserver.xml")).Root;
            this.databaseFile = databaseFile;
            user = (string)s.Attribute("user");
            password = (string)s.Attribute("password");
            database = (string)s.Attribute("database");
            listener = new TcpListener(IPAddress.Loopback, port < 0 ? (int)s.Attribute("port") : port);
        }

        public void Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    lock (clients) clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); } catch (Exception) { }
            lock (clients) foreach (var c in clients.ToArray()) c.Close();
        }

        sealed class Session
        {
            public Stream Net;
            public int PacketSize = 4096;
            public DbConnection Db;

            /// <summary>Reads one message, joining its packets up to the one marked end-of-message; null once the client has gone.</summary>
            public byte[] Read(out byte type)
            {
                var msg = new MemoryStream();
                var h = new byte[8];
                type = 0;
                do
                {
                    if (!Fill(h)) return null;
                    type = h[0];
                    var body = new byte[Math.Max(0, (h[2] << 8 | h[3]) - 8)];
                    if (!Fill(body)) return null;
                    msg.Write(body, 0, body.Length);
                } while ((h[1] & 1) == 0);
                return msg.ToArray();
            }

            bool Fill(byte[] b)
            {
                for (int n = 0, k; n < b.Length; n += k)
                    if ((k = Net.Read(b, n, b.Length - n)) <= 0) return false;
                return true;
            }

            /// <summary>Sends a tabular-result message in packets of the agreed size.</summary>
            public void Send(MemoryStream m)
            {
                byte[] data = m.ToArray();
                int room = PacketSize - 8;
                for (int at = 0, id = 1; ; at += room, id++)
                {
                    int n = Math.Min(room, data.Length - at);
                    bool last = at + n >= data.Length;
                    var p = new byte[n + 8];
                    p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)id;
                    Buffer.BlockCopy(data, at, p, 8, n);
                    Net.Write(p, 0, p.Length);
                    if (last) return;
                }
            }
        }

        void Serve(TcpClient c)
        {
            var s = new Session { Net = c.GetStream() };
            try
            {
                while (true)
                {
                    byte[] m = s.Read(out byte type);
                    if (m == null) break;
                    var o = new MemoryStream();
                    var w = new BinaryWriter(o);
                    bool ok = true;
                    // Other message types, such as an attention or a transaction-manager request,
                    // get error 50000 here instead of being acted on as SQL Server would.
                    if (type == 18) Prelogin(w);
                    else if (type == 16) ok = Login(s, m, w);
                    else if (s.Db == null) break;
                    else if (type == 1 || type == 3) Execute(s.Db, w, type == 3, m);
                    else { Error(w, 50000, 16, $"TDS message type {type} is not supported."); Done(w, 0xFD, 2, 0, 0); }
                    s.Send(o);
                    if (!ok) break;
                }
            }
            catch (Exception e) { Log("connection: " + e.Message); }
            finally
            {
                s.Db?.Dispose();
                c.Close();
                lock (clients) clients.Remove(c);
            }
        }

        /// <summary>
        /// SQL Server can encrypt the login or the whole connection with TLS; this server always
        /// answers ENCRYPTION as not supported and MARS as off, so every exchange here is
        /// unencrypted and has one request at a time.
        /// </summary>
        static void Prelogin(BinaryWriter w)
        {
            // Options VERSION, ENCRYPTION (2: not supported), INSTOPT (0: matched), MARS (off): token, offset and length (big-endian), then their data.
            byte[] tokens = { 0, 1, 2, 4 };
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            for (int i = 0, off = tokens.Length * 5 + 1; i < tokens.Length; off += data[i].Length, i++)
                w.Write(new[] { tokens[i], (byte)(off >> 8), (byte)off, (byte)(data[i].Length >> 8), (byte)data[i].Length });
            w.Write((byte)0xFF);
            foreach (var d in data) w.Write(d);
        }

        /// <summary>
        /// Only the single user and password of sqlserver.xml are accepted, with no integrated or
        /// other authentication, and the one SQLite file is opened whichever allowed database name
        /// is given; SQL Server checks its own logins and opens the named database.
        /// </summary>
        bool Login(Session s, byte[] m, BinaryWriter w)
        {
            string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string login = Field(40), db = Field(68);
            // The password is obfuscated: each byte had its nibbles swapped, then was XORed with 0xA5.
            var pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0, at = BitConverter.ToUInt16(m, 44); i < pw.Length; i++)
            {
                int b = m[at + i] ^ 0xA5;
                pw[i] = (byte)(b << 4 | b >> 4);
            }
            bool badLogin = !string.Equals(login, user, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != password;
            string error = badLogin
                ? $"Login failed for user '{login}'."
                : db != "" && !string.Equals(db, database, StringComparison.OrdinalIgnoreCase)
                ? $"Cannot open database \"{db}\" requested by the login. The login failed." : null;
            Log($"login {login} to {db}: {error ?? "ok"}");
            if (error != null)
            {
                Error(w, badLogin ? 18456 : 4060, badLogin ? (byte)14 : (byte)11, error);
                Done(w, 0xFD, 2, 0, 0);
                return false;
            }
            // Each statement runs on SQLite, so it is SQLite's SQL dialect that is understood
            // here, not Transact-SQL.
            s.Db = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            s.Db.ConnectionString = $"Data Source={databaseFile};Default Timeout=10;Journal Mode=Default"; // keeps the file's journal mode (the POS has it in WAL)
            s.Db.Open();
            int size = BitConverter.ToInt32(m, 8);
            s.PacketSize = size >= 512 && size <= 32767 ? size : 4096;
            EnvChange(w, 1, database, "master");
            Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)Collation.Length); b.Write(Collation); b.Write((byte)0); });
            Token(w, 0xAD, b => { b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(b, "Microsoft SQL Server"); b.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
            EnvChange(w, 4, s.PacketSize.ToString(Inv), "4096");
            Done(w, 0xFD, 0, 0, 0);
            return true;
        }

        /// <summary>Runs a SQL batch (type 1) or an sp_executesql RPC (type 3) and writes its results.</summary>
        void Execute(DbConnection db, BinaryWriter w, bool rpc, byte[] m)
        {
            var o = (MemoryStream)w.BaseStream;
            long mark = o.Position, last = -1;
            byte done = rpc ? (byte)0xFF : (byte)0xFD; // DONEINPROC inside a procedure, else DONE
            bool failed = false;
            string sql = null;
            try
            {
                var r = new BinaryReader(new MemoryStream(m));
                int headers = r.ReadInt32(); // ALL_HEADERS
                r.BaseStream.Position = headers;
                var args = new List<KeyValuePair<string, object>>();
                if (!rpc) sql = Encoding.Unicode.GetString(m, headers, m.Length - headers);
                else
                {
                    int n = r.ReadUInt16();
                    // Only sp_executesql is run; any other procedure name or id is refused with an
                    // error, where SQL Server would run that procedure.
                    string proc = n != 0xFFFF ? Encoding.Unicode.GetString(r.ReadBytes(n * 2)) : r.ReadUInt16() == 10 ? "sp_executesql" : "#proc";
                    if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                        throw new NotSupportedException($"Could not find stored procedure '{proc}'.");
                    r.ReadUInt16(); // option flags
                    while (r.BaseStream.Position < m.Length)
                    {
                        string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                        r.ReadByte(); // status flags
                        args.Add(new KeyValuePair<string, object>(name, Value(r)));
                    }
                    // @stmt, then the parameter declarations, then the parameters by name.
                    sql = (string)args[0].Value;
                    args.RemoveRange(0, Math.Min(2, args.Count));
                }
                Log(sql + string.Concat(args.Select(a => $" {a.Key}={(a.Value is string t && t.Length > 60 ? t.Substring(0, 60) + "..." : a.Value ?? "NULL")}")));
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (var a in args)
                    {
                        var p = cmd.CreateParameter();
                        p.ParameterName = a.Key;
                        p.Value = a.Value ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    using (var rd = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (rd.FieldCount == 0) continue;
                            var names = Enumerable.Range(0, rd.FieldCount).Select(rd.GetName).ToArray();
                            var types = Enumerable.Range(0, rd.FieldCount).Select(rd.GetDataTypeName).ToArray();
                            var rows = new List<object[]>();
                            while (rd.Read())
                            {
                                var row = new object[rd.FieldCount];
                                rd.GetValues(row);
                                rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                            }
                            Result(w, names, types, rows);
                            last = Done(w, done, 0x11, 0xC1, rows.Count); // DONE_MORE | DONE_COUNT, after a SELECT
                            mark = o.Position;
                        } while (rd.NextResult());
                        if (last < 0) last = Done(w, done, 0x11, 0xC3, Math.Max(0, rd.RecordsAffected));
                    }
                }
            }
            catch (Exception e)
            {
                Log($"failed: {sql}: {e.Message}");
                o.SetLength(mark); // drops a half-written result
                o.Position = mark;
                // Every failure is reported as error 50000, class 16, with SQLite's message, not
                // with SQL Server's own error number and text.
                Error(w, 50000, 16, e.Message);
                last = Done(w, done, 0x03, 0, 0); // DONE_MORE | DONE_ERROR
                failed = true;
            }
            if (rpc)
            {
                w.Write((byte)0x79); w.Write(failed ? -6 : 0); // RETURNSTATUS
                Done(w, 0xFE, failed ? 2 : 0, 0, 0);             // DONEPROC
            }
            else o.GetBuffer()[last] &= 0xFE; // the batch's last DONE is final
        }

        /// <summary>Writes COLMETADATA and the rows; each column's type comes from its declared type, else from its values.</summary>
        static void Result(BinaryWriter w, string[] names, string[] types, List<object[]> rows)
        {
            int n = names.Length;
            var kinds = new Kind[n];
            var scales = new int[n];
            w.Write((byte)0x81); w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
                string d = (types[i] ?? "").ToUpperInvariant();
                object v0 = values.FirstOrDefault();
                // Columns go out as one of only four wire types: INTN of 4 or 8 bytes, DECIMALN
                // with precision 38, DATETIMN or NVARCHAR(max). A column that SQL Server would
                // send as bit, varchar, datetime2 and so on arrives as one of these.
                Kind k = d.Contains("INT") ? (d.Contains("BIGINT") ? Kind.Big : Kind.Int)
                    : Regex.IsMatch(d, "DEC|NUM|MONEY") ? Kind.Dec
                    : Regex.IsMatch(d, "DATE|TIME") ? Kind.Date
                    : Regex.IsMatch(d, "CHAR|TEXT") ? Kind.Text
                    : v0 == null || v0 is long || v0 is int ? Kind.Int
                    : v0 is decimal ? Kind.Dec : v0 is DateTime ? Kind.Date : Kind.Text;
                if (k == Kind.Int && values.Any(v => Convert.ToInt64(v, Inv) != (int)Convert.ToInt64(v, Inv))) k = Kind.Big;
                if (k == Kind.Dec)
                {
                    // The declared scale (4 for MONEY), or more where a value has more decimals, so that every value round-trips.
                    var s = Regex.Match(d, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
                    scales[i] = Math.Min(28, values.Select(v => decimal.GetBits(Convert.ToDecimal(v, Inv))[3] >> 16 & 0xFF)
                        .Concat(new[] { s.Success ? int.Parse(s.Groups[1].Value, Inv) : d.Contains("MONEY") ? 4 : 0 }).Max());
                }
                kinds[i] = k;
                // Every column is marked nullable, whatever its declaration, unlike SQL Server,
                // which marks NOT NULL columns as such.
                w.Write(0); w.Write((ushort)1); // user type; flags: nullable
                switch (k)
                {
                    case Kind.Int: w.Write(new byte[] { 0x26, 4 }); break;      // INTN
                    case Kind.Big: w.Write(new byte[] { 0x26, 8 }); break;
                    case Kind.Dec: w.Write(new byte[] { 0x6A, 17, 38, (byte)scales[i] }); break; // DECIMALN
                    case Kind.Date: w.Write(new byte[] { 0x6F, 8 }); break;     // DATETIMN
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break; // NVARCHAR(max)
                }
                BVar(w, names[i]);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1); // ROW
                for (int i = 0; i < n; i++) Cell(w, kinds[i], scales[i], row[i]);
            }
        }

        static void Cell(BinaryWriter w, Kind k, int scale, object v)
        {
            if (v == null && k != Kind.Text) { w.Write((byte)0); return; }
            switch (k)
            {
                case Kind.Int: w.Write((byte)4); w.Write(Convert.ToInt32(v, Inv)); break;
                case Kind.Big: w.Write((byte)8); w.Write(Convert.ToInt64(v, Inv)); break;
                case Kind.Dec:
                    // Sign (1 positive), then the value times 10^scale as a little-endian integer.
                    decimal d = Math.Round(Convert.ToDecimal(v, Inv), scale), f = 1;
                    for (int i = 0; i < scale; i++) f *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * f));
                    w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                case Kind.Date:
                    // Days since 1900-01-01, then 1/300 seconds since midnight.
                    DateTime t = v is DateTime x ? x : DateTime.Parse(Convert.ToString(v, Inv), Inv);
                    w.Write((byte)8); w.Write((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays); w.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                default:
                    // PLP: total length (all ones for NULL), one chunk, the zero-length terminator.
                    byte[] data = v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, Inv));
                    if (data == null) { w.Write(ulong.MaxValue); break; }
                    w.Write((ulong)data.Length);
                    if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                    w.Write(0);
                    break;
            }
        }

        /// <summary>Reads an RPC parameter's TYPE_INFO and value: the INTN and NVARCHAR that AddWithValue sends for int, long and string.</summary>
        static object Value(BinaryReader r)
        {
            // Only INTN and NVARCHAR parameters are read. Any other parameter type, such as a
            // decimal or datetime from AddWithValue, fails the whole call, where SQL Server would
            // accept it.
            byte t = r.ReadByte();
            int n;
            switch (t)
            {
                case 0x26: // INTN: its length, then the value's length (0 for NULL) and little-endian value
                    r.ReadByte();
                    n = r.ReadByte();
                    return n == 0 ? null : n == 1 ? r.ReadByte() : n == 2 ? r.ReadInt16() : n == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                case 0xE7: // NVARCHAR: its length (0xFFFF for max, sent in PLP chunks), collation, then the value
                    int max = r.ReadUInt16();
                    r.ReadBytes(5);
                    byte[] b = max == 0xFFFF ? Plp(r) : (n = r.ReadUInt16()) == 0xFFFF ? null : r.ReadBytes(n);
                    return b == null ? null : Encoding.Unicode.GetString(b);
                default: throw new NotSupportedException($"Parameter type 0x{t:X2} is not supported.");
            }
        }

        static byte[] Plp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var m = new MemoryStream();
            for (int n; (n = r.ReadInt32()) > 0; ) m.Write(r.ReadBytes(n), 0, n);
            return m.ToArray();
        }

        static void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
        {
            var b = new MemoryStream();
            body(new BinaryWriter(b));
            w.Write(type); w.Write((ushort)b.Length); w.Write(b.ToArray());
        }

        static void BVar(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        static void EnvChange(BinaryWriter w, byte type, string now, string before) => Token(w, 0xE3, b => { b.Write(type); BVar(b, now); BVar(b, before); });

        static void Error(BinaryWriter w, int number, byte cls, string text) => Token(w, 0xAA, b =>
        {
            b.Write(number); b.Write((byte)1); b.Write(cls);
            b.Write((ushort)text.Length); b.Write(Encoding.Unicode.GetBytes(text));
            BVar(b, Environment.MachineName); BVar(b, ""); b.Write(1);
        });

        /// <summary>Writes a DONE-kind token; returns where its status is, to clear DONE_MORE on the last one.</summary>
        static long Done(BinaryWriter w, byte token, int status, int cmd, long count)
        {
            w.Write(token);
            long at = w.BaseStream.Position;
            w.Write((ushort)status); w.Write((ushort)cmd); w.Write(count);
            return at;
        }
    }
}
