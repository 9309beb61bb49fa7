extern alias Pos;
using System;
using System.IO;
using MiveZo.Core;
using Plugins;
using Xunit;

namespace Plugin.ResPos.Tests
{
    /// <summary>
    /// The plug-in keeps its web-service client, settings and database connection in statics and calls the fixed address
    /// of its web-service settings, so all tests share one plug-in and one POS stand-in (its database in a file of their
    /// own, which the plug-in's SQL library opens through ELMETOR_RES_DB), one test at a time.
    /// </summary>
    [CollectionDefinition("ResPos POS")]
    public class ResPosCollection : ICollectionFixture<ResPosFixture> { }

    public sealed class ResPosFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-respos-tests-" + Guid.NewGuid().ToString("N"));
        public readonly Pos::PosResPos.PosState Pos;
        public readonly Pos::PosResPos.SoapServer Server;
        public readonly ResPosController Plugin;
        public readonly bool Initialised;

        public ResPosFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Environment.SetEnvironmentVariable("ELMETOR_RES_DB", Path.Combine(Dir, "elmetor.db"));
            Pos = Pos::PosResPos.PosState.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), Pos::PosResPos.PosState.DefaultDatabase);
            Server = new Pos::PosResPos.SoapServer(Pos, Pos::PosResPos.Program.Prefix);
            Server.Start();
            Plugin = new ResPosController();
            Initialised = Plugin.InitSettings(new MiveZoSettings
            {
                VenueId = "1001",
                PluginSettings = "{\"ManagerId\":\"1\",\"ProxyIP\":\"127.0.0.1\",\"ProxyPort\":8001}",
                TenderTypeName = "MiveZo",
                RewardTenderTypeName = "MiveZo Reward",
                ServiceChargeName = "MiveZo Fee"
            });
        }

        public void Dispose()
        {
            Plugin.Dispose();
            Server.Dispose();
            Pos.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
