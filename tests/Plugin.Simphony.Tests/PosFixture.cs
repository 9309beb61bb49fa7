/*
 * Shares one plug-in and one SOAP POS server, loaded from seed.json on a free loopback port,
 * across the "Simphony POS" collection. Besides setup and teardown, it lets tests work on the
 * POS's data directly. NewCheck builds an open check and PosCheck reads one back, both while
 * holding the lock on Pos.Sync.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MiveZo.Core;
using MiveZo.Core.Models;
using Plugins;
using PosSimphony;
using Xunit;

namespace Plugin.Simphony.Tests
{
    /// <summary>
    /// The plug-in keeps its client and settings in statics, so all tests share one plug-in and one POS stand-in
    /// (on a free loopback port), one test at a time.
    /// </summary>
    [CollectionDefinition("Simphony POS")]
    public class PosCollection : ICollectionFixture<PosFixture> { }

    public sealed class PosFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-simphony-tests-" + Guid.NewGuid().ToString("N"));
        public readonly SimphonyPos Pos;
        public readonly SimphonyController Plugin = new SimphonyController();
        public readonly int Port;
        readonly SoapServer server;

        public PosFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Pos = SimphonyPos.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new SoapServer(Pos, Port);
            server.Start();
            // The result is not checked here, so a failed start shows up as
            // Connects_and_reads_the_version failing.
            Plugin.InitSettings(new MiveZoSettings
            {
                VenueId = "1001",
                PluginSettings = "{\"ManagerId\":\"1\",\"SimphonyHost\":\"127.0.0.1\",\"SimphonyPort\":" + Port + "}",
            });
        }

        /// <summary>A fresh open check in the POS for a test that changes it (server Sam, table 12).</summary>
        public SimphonyTicketIdentifier NewCheck(params int[] menuItems)
        {
            // Holding Pos.Sync while the check is opened and filled keeps other users of the same
            // lock from seeing it half built.
            lock (Pos.Sync)
            {
                var check = Pos.Open(102, 1, 12, 1, null);
                foreach (int mi in menuItems)
                {
                    // First throws if the seed has no menu item with this object number.
                    var item = Pos.MenuItems.First(m => m.ObjectNumber == mi);
                    // DetailLink is one past the lines already on the check, so each added line
                    // gets the next number. Its total is the menu price for one unit.
                    check.Lines.Add(new Line { Type = "DtlMiType", DetailLink = check.Lines.Count + 1, ObjectNumber = mi, Name = item.Name, SalesCount = 1, Total = item.Price });
                }
                return new SimphonyTicketIdentifier(check.CheckNum.ToString());
            }
        }

        /// <summary>
        /// Accepts only a SimphonyTicketIdentifier whose check ID is numeric; any other ticket type
        /// or text throws.
        /// </summary>
        public Check PosCheck(IPosTicket t) { lock (Pos.Sync) return Pos.Find(int.Parse(((SimphonyTicketIdentifier)t).checkId)); }

        public void Dispose()
        {
            Plugin.Dispose();
            server.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
