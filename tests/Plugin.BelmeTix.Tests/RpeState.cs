using System;
using System.IO;
using Microsoft.Win32;
using MiveZo.Core;
using Newtonsoft.Json;
using Plugins;
using Xunit;

namespace Plugin.BelmeTix.Tests
{
    /// <summary>
    /// The plug-in keeps its settings, connection and lock in statics, so the tests share one controller and run alone.
    /// Mono's registry (read by MiveZoSettings and the plug-in loader) and the logs go to a private folder.
    /// </summary>
    [CollectionDefinition("RPE")]
    public class RpeCollection : ICollectionFixture<RpeState> { }

    public sealed class RpeState : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-rpe-tests-" + Guid.NewGuid().ToString("N"));
        public readonly RPEController Plugin = new RPEController();

        public const string PluginJson =
            "{\"UserId\":\"100101\",\"StoreId\":\"1001\",\"StationId\":\"01\",\"DatabaseConnectionString\":\"Data Source=127.0.0.1;Initial Catalog=(db);User ID=mivezo;Password=mivezo\"}";

        public static string VenueJson => JsonConvert.SerializeObject(new
        {
            id = "1001",
            venue_settings = JsonConvert.SerializeObject(new { pos_type = "RPE", tender_type_name = "MiveZo", pos_plugin_settings = PluginJson }),
        });

        public RpeState()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Registry.LocalMachine.CreateSubKey(Environment.Is64BitOperatingSystem
                ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo").Dispose();
            Assert.True(Plugin.InitSettings(MiveZoSettings.InitSettings(VenueJson)));
        }

        public void Dispose()
        {
            Plugin.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
