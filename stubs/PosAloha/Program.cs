// Stand-in Aloha POS: serves the plug-in's JSON-over-TCP commands at the address and port of the plug-in's settings.
using System;
using System.IO;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace PosAloha
{
    public static class Program
    {
        // Usage: PosAloha.exe [--venue venue.json] [--seed seed.json]
        // The address and port come from the venue's pos_plugin_settings (AlohaSocketIpAddress, AlohaSocketPort).
        public static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string venuePath = Path.Combine(dir, "venue.json"), seedPath = Path.Combine(dir, "seed.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--venue") venuePath = args[i + 1];
                else if (args[i] == "--seed") seedPath = args[i + 1];
                else { Console.Error.WriteLine("Usage: PosAloha.exe [--venue venue.json] [--seed seed.json]"); return 2; }
            }

            var venue = JObject.Parse(File.ReadAllText(venuePath));
            var venueSettings = (JObject)venue["venue_settings"];
            var pluginSettings = JObject.Parse((string)venueSettings["pos_plugin_settings"]);
            var address = IPAddress.Parse((string)pluginSettings["AlohaSocketIpAddress"]);
            int port = (int?)pluginSettings["AlohaSocketPort"] ?? 3310;

            using (var server = new AlohaPosServer(new AlohaPos(File.ReadAllText(seedPath)), address, port))
            {
                server.Start();
                Console.WriteLine($"Aloha POS stand-in listening on {address}:{server.Port} (seed {seedPath})");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
