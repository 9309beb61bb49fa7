using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using MiveZo.Core;
using Newtonsoft.Json;
using Plugins;
using PosSquirrel;
using Xunit;

namespace Plugin.Squirrel.Tests
{
    /// <summary>
    /// The plug-in keeps its settings, gateway version and last reply in statics, so every test runs alone.
    /// Mono's registry (read by MiveZoSettings and the plug-in loader) and the logs go to a private folder. The plug-in
    /// runs in-process and reads the POS's dates in US-English form, so the tests run in en-US, as the venue's machine.
    /// </summary>
    [CollectionDefinition("Squirrel")]
    public class SquirrelCollection : ICollectionFixture<SquirrelState> { }

    public sealed class SquirrelState : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-squirrel-tests-" + Guid.NewGuid().ToString("N"));

        public SquirrelState()
        {
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Registry.LocalMachine.CreateSubKey(Environment.Is64BitOperatingSystem
                ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo").Dispose();
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>The POS stand-in and the SQL Server stand-in on its database, on free ports, and the plug-in set up from a venue JSON pointing at both.</summary>
    public sealed class Pos : IDisposable
    {
        public readonly SquirrelPos State = new SquirrelPos(Path.Combine(Path.GetDirectoryName(typeof(Pos).Assembly.Location), "seed.xml"),
            Path.Combine(Path.GetTempPath(), "mivezo-squirrel-" + Guid.NewGuid().ToString("N") + ".db"));
        public readonly SquirrelPosServer Stand;
        public readonly SqlServer.TdsServer Sql;
        public readonly SquirrelController Plugin = new SquirrelController();
        public readonly int PosPort = FreePort(), BrainPort = FreePort(), ProxyPort = FreePort();

        readonly string databasePwd;

        public Pos(string databasePwd = "squirrel-db-password")
        {
            this.databasePwd = databasePwd;
            Stand = new SquirrelPosServer(State, IPAddress.Loopback, PosPort, BrainPort);
            Stand.Start();
            Sql = new SqlServer.TdsServer(State.DatabaseFile, 0);
            Sql.Start();
            Assert.True(Plugin.InitSettings(MiveZoSettings.InitSettings(VenueJson(PluginJson))));
        }

        public string PluginJson => JsonConvert.SerializeObject(new
        {
            DatabaseUser = "sa",
            DatabasePwd = databasePwd,
            DatabaseName = "Squirrel",
            DatabaseHost = "127.0.0.1," + Sql.Port,
            ipAddress = "127.0.0.1",
            posListenPort = PosPort,
            brainPort = BrainPort,
            userId = "7",
            ProxyIP = "127.0.0.1",
            ProxyPort = ProxyPort,
        });

        public static string VenueJson(string pluginJson) => JsonConvert.SerializeObject(new
        {
            id = "1001",
            venue_settings = JsonConvert.SerializeObject(new { pos_type = "SQUIRREL", tender_type_name = "MiveZo", pos_plugin_settings = pluginJson }),
        });

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The plug-in's own private members, for the rule its requests keep.</summary>
        public object Call(string method, params object[] args) =>
            typeof(SquirrelController).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(Plugin, args);

        public void Dispose()
        {
            Stand.Dispose();
            Sql.Dispose();
            Plugin.Dispose();
            State.Dispose();
            File.Delete(State.DatabaseFile);
        }
    }
}
