// Stand-in for the ELMETOR_RES POS: makes its database afresh from the seed file, then starts its SOAP web service on
// the address the plug-in's ResPosApiWebService calls.
using System;
using System.IO;
using System.Threading;

namespace PosResPos
{
    public static class Program
    {
        public const string Prefix = "http://127.0.0.1:8095/";

        public static int Main(string[] args)
        {
            string seed = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            using (var state = PosState.Load(seed, PosState.DefaultDatabase))
            using (var server = new SoapServer(state, Prefix))
            {
                server.Start();
                Console.WriteLine($"ELMETOR_RES POS stand-in listening on {Prefix}, database {PosState.DefaultDatabase} ({state.checks.Count} checks from {seed}); Ctrl+C to stop");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
