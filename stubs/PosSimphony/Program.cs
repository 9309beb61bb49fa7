// Stand-in for the Simphony POS: starts its EGateway web service on 127.0.0.1 (PosSimphony.exe [--port N] [seed.json]).
using System;
using System.IO;
using System.Threading;

namespace PosSimphony
{
    public static class Program
    {
        public const int DefaultPort = 8096;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i]);
                else
                    seed = args[i];
            }
            var pos = SimphonyPos.Load(seed);
            using (var server = new SoapServer(pos, port))
            {
                server.Start();
                Console.WriteLine($"Simphony POS stand-in listening on http://127.0.0.1:{port}{SoapServer.Path} ({pos.Checks.Count} checks from {seed}); Ctrl+C to stop");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
