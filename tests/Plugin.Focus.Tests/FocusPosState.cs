using System;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;
using MiveZo.Core;
using Plugins;
using PosFocus;
using Xunit;

namespace Plugin.Focus.Tests
{
    /// <summary>
    /// One Focus POS stand-in (process FOCUS + mobility folder, seeded from stubs/PosFocus/seed.xml) and one plug-in
    /// for all tests: the plug-in keeps its session and folder in static state, and the registry is process-wide.
    /// </summary>
    [CollectionDefinition("Focus POS")]
    public class FocusPosCollection : ICollectionFixture<FocusPosState> { }

    public sealed class FocusPosState : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-focus-tests-" + Guid.NewGuid().ToString("N"));
        public readonly FocusPos Pos;
        public readonly MobilityFolder Folder;
        public readonly FocusController Plugin;
        public readonly bool Running;

        public FocusPosState()
        {
            // MiveZoSettings reads the venue key of Mono's file-backed registry; keep it private to this run.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Registry.LocalMachine.CreateSubKey(Environment.Is64BitOperatingSystem
                ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo").Dispose();
            Pos = new FocusPos(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            Folder = new MobilityFolder(Pos, Path.Combine(Dir, "Focus"));
            Plugin = new FocusController();
            Plugin.InitSettings(new MiveZoSettings { VenueId = "1010", PluginSettings = "{\"UDID\":\"MiveZo\",\"AccessCode\":2,\"KitchenComment\":\"ExpressName\"}" });
            Running = Plugin.IsRunning();
        }

        /// <summary>Logs the plug-in's employee in at another station, as a second terminal would.</summary>
        public void ClockInElsewhere() =>
            Pos.Handle(XDocument.Parse("<call><method value=\"EmployeeClockin\"/><udid value=\"Terminal2\"/><employee_access_code value=\"2\"/></call>"));

        public void Dispose()
        {
            Plugin.Dispose();
            Folder.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
