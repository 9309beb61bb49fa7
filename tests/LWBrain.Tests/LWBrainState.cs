using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using MiveZo.Core;
using MiveZo.LWBrain;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Tests that use LWBrain's global state (settings, registry, plug-in, cache) and the cloud stand-in run one at a time.</summary>
    [CollectionDefinition("LWBrain state")]
    public class LWBrainStateCollection : ICollectionFixture<LWBrainState> { }

    /// <summary>
    /// Points Mono's HKLM at a private folder seeded the way tools/lwbrain-setup.sh seeds it for stubs/Cloud/venue.json,
    /// loads the settings and selects the plug-in as PatronTicketManager.Start does; for the tests that call the cloud it
    /// starts the cloud stand-in (stubs/Cloud, built; its setup.sh must have run: hosts and TLS trust) on 127.0.0.1:443.
    /// </summary>
    public sealed class LWBrainState : IDisposable
    {
        public static readonly string VenueKey = Environment.Is64BitOperatingSystem
            ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo";
        public static readonly string Root = FindRoot();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-lwbrain-tests-" + Guid.NewGuid().ToString("N"));
        public readonly JObject Venue = JObject.Parse(File.ReadAllText(Path.Combine(Root, "stubs/Cloud/venue.json")));
        public readonly StringBuilder CloudOutput = new StringBuilder();
        Process cloud;
        SignalREventListener listener;
        readonly CancellationTokenSource stop = new CancellationTokenSource();

        public LWBrainState()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            using (var key = Registry.LocalMachine.CreateSubKey(VenueKey))
            {
                key.SetValue("VENUE_ID", (string)Venue["id"]);
                key.SetValue("VENUE_REFRESH_TOKEN", (string)Venue["refresh_token"]);
                key.SetValue("INSTALL_TYPE", "0");
                key.SetValue("VENUE_POS_TYPE", CoreConstants.DFLT);
            }

            Utilities.GlobalSettings = MiveZoSettings.Load(new MiveZoSettings());
            PluginManagerClass.InitPluginManager();
            PluginManagerClass.InitPlugin(Utilities.GlobalSettings);
        }

        /// <summary>Starts the cloud stand-in once, for the tests that call the cloud.</summary>
        public void StartCloud()
        {
            if (cloud != null) return;
            if (Listening())
                throw new InvalidOperationException("127.0.0.1:443 is already in use; the tests start their own cloud stand-in there.");
            var venueFile = Path.Combine(Dir, "venue.json");
            File.WriteAllText(venueFile, Venue.ToString());
            var dll = new[] { "Debug", "Release" }.Select(c => Path.Combine(Root, "stubs/Cloud/bin", c, "MiveZo.CloudStandIn.dll"))
                .Where(File.Exists).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                ?? throw new InvalidOperationException("The cloud stand-in is not built (dotnet build stubs/Cloud).");
            cloud = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --venue \"{venueFile}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            cloud.OutputDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.ErrorDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.BeginOutputReadLine();
            cloud.BeginErrorReadLine();
            if (!WaitFor(() => cloud.HasExited || Listening(), 30) || cloud.HasExited)
                throw new InvalidOperationException("The cloud stand-in did not start on 127.0.0.1:443:\n" + CloudLog);
        }

        public string CloudLog { get { lock (CloudOutput) return CloudOutput.ToString(); } }

        /// <summary>Stops the stand-in (dropping its connections and tokens) and starts it again.</summary>
        public void RestartCloud()
        {
            cloud.Kill();
            cloud.WaitForExit(10000);
            cloud = null;
            Assert.True(WaitFor(() => !Listening()), "the stand-in did not stop");
            StartCloud();
        }

        static bool Listening()
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, 443); return true; } }
            catch (SocketException) { return false; }
        }

        static string FindRoot()
        {
            var dir = new FileInfo(typeof(LWBrainState).Assembly.Location).Directory;
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "MiveZo.sln"))) dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("MiveZo.sln not found above the test folder");
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Valid venue settings from the cloud and an access token, as after LWBrain's start.</summary>
        public void SignIn()
        {
            StartCloud();
            if (string.IsNullOrWhiteSpace(Utilities.GlobalSettings.PosApiAccessToken))
                Assert.NotNull(PosApi.refreshAccessToken(false));
            PosApi.CheckVenueStatus();
        }

        /// <summary>A SignalR listener connected to the stand-in's hub, as PatronTicketManager.StartSignalR makes it.</summary>
        public void Listen()
        {
            if (listener != null) return;
            SignIn();
            var s = Utilities.GlobalSettings;
            listener = new SignalREventListener(s.SignalRUrl, s.PosApiAccessToken, s.VenueId);
            Assert.True(listener.start(stop.Token).Wait(TimeSpan.FromSeconds(30)), "SignalR did not connect:\n" + CloudLog);
        }

        /// <summary>Pushes an event to the connected hubs with the stand-in's POST /_events.</summary>
        public void Push(object evt) => Call("_events", "POST", JObject.FromObject(evt).ToString());

        public int HubConnections() => (int)JObject.Parse(Call("_state", "GET", null))["signalr_connections"];

        /// <summary>The venue as the stand-in holds it (GET /_state); times stay as sent.</summary>
        public JObject State()
        {
            using (var reader = new Newtonsoft.Json.JsonTextReader(new StringReader(Call("_state", "GET", null))) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None })
                return (JObject)((JArray)JObject.Load(reader)["venues"])[0];
        }

        string Call(string path, string method, string body)
        {
            using (var wc = new WebClient())
            {
                var url = Utilities.GetCloudURL(CoreConstants.INSTALL_TYPE.DEV, CoreConstants.URL_TYPE.API_URL_TYPE).TrimEnd('/') + "/" + path;
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                return method == "GET" ? wc.DownloadString(url) : wc.UploadString(url, method, body);
            }
        }

        public void Dispose()
        {
            stop.Cancel();
            try { if (cloud != null && !cloud.HasExited) cloud.Kill(); cloud?.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
