// Stand-in for the Dalbelio POS: starts its Virtual Client service on the address the plug-in's settings name.
using System;
using System.IO;
using System.Threading;

namespace PosDalbelio
{
    public static class Program
    {
        public const string Prefix = "http://127.0.0.1:84/";

        public static int Main(string[] args)
        {
            string seed = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var pos = DalbelioPos.Load(seed);
            using (var server = new SoapServer(pos, Prefix))
            {
                server.Start();
                Console.WriteLine($"Dalbelio POS stand-in listening on {Prefix}VirtualClient ({pos.Tickets.Count} tickets from {seed}); Ctrl+C to stop");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
