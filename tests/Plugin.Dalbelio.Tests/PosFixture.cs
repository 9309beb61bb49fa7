/*
 * Gives every test in the "Dalbelio POS" collection one shared plug-in, connected to a SOAP POS
 * server loaded from seed.json. The constructor sends the registry and logs to a temp folder for
 * this run. It then starts the server on a free loopback port and puts that port into the
 * plug-in's settings before initialising it. Dispose releases them in reverse order.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MiveZo.Core;
using Plugins;
using PosDalbelio;
using Xunit;

namespace Plugin.Dalbelio.Tests
{
    /// <summary>
    /// The plug-in keeps its WCF client and settings in statics, so all tests share one plug-in and one POS
    /// stand-in (on a free port), one test at a time.
    /// </summary>
    [CollectionDefinition("Dalbelio POS")]
    public class PosCollection : ICollectionFixture<PosFixture> { }

    public sealed class PosFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-dalbelio-tests-" + Guid.NewGuid().ToString("N"));
        public readonly DalbelioPos Pos;
        public readonly DalbelioController Plugin = new DalbelioController();
        public readonly int Port;
        readonly SoapServer server;

        public PosFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Pos = DalbelioPos.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            // Port 0 lets the OS pick a free port. The listener is stopped right away so the
            // server can bind the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new SoapServer(Pos, $"http://127.0.0.1:{Port}/");
            server.Start();
            // BrainIPorHost and BrainPort point the plug-in at the server just started; the
            // doubled braces are literal JSON braces inside the interpolated string.
            var settings = new MiveZoSettings
            {
                VenueId = "1001",
                PluginSettings = $"{{\"ManagerId\":1,\"BrainIPorHost\":\"127.0.0.1\",\"BrainPort\":{Port}}}",
                TenderTypeName = "MiveZo",
                RewardTenderTypeName = "ExpressReward",
                ServiceChargeName = "MiveZo Fee"
            };
            // Throwing from the fixture constructor fails every test in the collection, instead of
            // letting them run against a plug-in that did not start.
            if (!Plugin.InitSettings(settings))
                throw new InvalidOperationException("plug-in did not start");
        }

        public void Dispose()
        {
            Plugin.Dispose();
            server.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
