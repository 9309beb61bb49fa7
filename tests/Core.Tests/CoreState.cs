using System;
using System.IO;
using Microsoft.Win32;
using MiveZo.Core;
using Xunit;

namespace MiveZo.Core.Tests
{
    /// <summary>
    /// Tests that touch Core's global state run one at a time: GlobalSettings, the registry, and ApplicationData
    /// (which also holds Mono's certificate trust store that SignatureVerification reads).
    /// </summary>
    [CollectionDefinition("Core state")]
    public class CoreStateCollection : ICollectionFixture<CoreState> { }

    /// <summary>
    /// Points Mono's file-backed HKLM and the log folder at a private folder (this must happen before the first
    /// registry access of the process) and creates the venue key, which Core never creates.
    /// </summary>
    public sealed class CoreState : IDisposable
    {
        public static readonly string VenueKey = Environment.Is64BitOperatingSystem
            ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo";

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-core-tests-" + Guid.NewGuid().ToString("N"));

        public CoreState()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Registry.LocalMachine.CreateSubKey(VenueKey).Dispose();
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
