using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Win32;
using MiveZo.Core;
using Plugins;
using PosCyviza;
using Xunit;

namespace Plugin.Cyviza.Tests
{
    /// <summary>
    /// The plug-in keeps its settings and menu cache in statics and calls the fixed address of its service class,
    /// so all tests share one plug-in and one POS stand-in, one test at a time.
    /// </summary>
    [CollectionDefinition("CyviZa POS")]
    public class PosCollection : ICollectionFixture<PosFixture> { }

    public sealed class PosFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-cyviza-tests-" + Guid.NewGuid().ToString("N"));
        public readonly PosState Pos;
        public readonly CyviZaController Plugin = new CyviZaController();
        readonly SoapServer server;

        public PosFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Pos = PosState.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            server = new SoapServer(Pos, PosCyviza.Program.Prefix);
            server.Start();
            var settings = new MiveZoSettings
            {
                VenueId = "42",
                PluginSettings = "{\"UserId\":\"7\",\"ConfigurationPolling\":\"5\"}",
                RewardTenderTypeName = "MiveZo Reward",
                ServiceChargeName = "MiveZo Fee"
            };
            // InitSettings waits for the first menu export.
            var init = Task.Run(() => Plugin.InitSettings(settings));
            if (!init.Wait(TimeSpan.FromSeconds(60)) || !init.Result)
                throw new InvalidOperationException("plug-in did not start against the POS stand-in");
        }

        public void Dispose()
        {
            Plugin.Dispose();
            server.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
