// Stand-in for the Squirrel POS: makes its database afresh from the seed file, then serves its gateway on 127.0.0.1:4998,
// replies to the plug-in's listener on 4999, and serves the database as SQL Server (stubs/SqlServer, sqlserver.xml's port) until stopped.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PosSquirrel
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            string db = SquirrelPos.DefaultDatabase;
            int port = 4998, replyPort = 4999;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") seed = args[i + 1];
                else if (args[i] == "--db") db = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--reply-port") replyPort = int.Parse(args[i + 1]);
                else { Console.Error.WriteLine("usage: mono PosSquirrel.exe [--seed seed.xml] [--db squirrel.db] [--port 4998] [--reply-port 4999]"); return 2; }
            }
            using (var pos = new SquirrelPos(seed, db))
            using (var server = new SquirrelPosServer(pos, IPAddress.Loopback, port, replyPort) { Log = Console.WriteLine })
            using (var sql = new SqlServer.TdsServer(pos.DatabaseFile) { Log = s => Console.WriteLine("sql: " + s) })
            {
                server.Start();
                sql.Start();
                Console.WriteLine($"Squirrel POS stand-in (gateway {pos.Version}) on 127.0.0.1:{port}, replies to port {replyPort}, database {pos.DatabaseFile} ({pos.CheckCount} checks from {seed}) served as SQL Server on 127.0.0.1:{sql.Port}");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
