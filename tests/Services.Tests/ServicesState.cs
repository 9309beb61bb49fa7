/*
 * Shared fixture for the service tests. The constructor builds a signed update folder with the
 * repository's script, starts a local server process on loopback port 443 that serves it, then
 * starts the service under Mono and waits until it answers an update-settings request over its
 * pipe. Between cases, tests call MakeUpdate and StartService to change the update version or the
 * settings file; StartService first stops any earlier service process and swaps in a fresh output
 * buffer. Both child processes write stdout and stderr into StringBuilders under a lock. Dispose
 * kills them, restores or deletes the settings file and removes the temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MiveZo.Core;
using MiveZo.Core.Services;
using Xunit;

namespace MiveZo.Services.Tests
{
    /// <summary>Tests that run ECServices (fixed pipe name, settings file, cloud stand-in on 127.0.0.1:443) run one at a time.</summary>
    [CollectionDefinition("Services")]
    public class ServicesCollection : ICollectionFixture<ServicesState> { }

    /// <summary>
    /// Makes the update folder from the build (tools/update/make-update.sh: signed newer manifest, signed bundle, signed
    /// local manifest in bin/MiveZo), starts the cloud stand-in serving it and ECServices (bin/MiveZo/MiveZo.Services.exe,
    /// console mode) with Mono's registry in a private folder. ECServices.cfg lives in the common application data folder
    /// (/usr/share under Mono): a file there before the tests is put back afterwards.
    /// </summary>
    public sealed class ServicesState : IDisposable
    {
        /// <summary>
        /// Computed once by walking up from the test assembly to the folder that holds the solution
        /// file; every path below is relative to it.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string Bin = Path.Combine(Root, "bin", "MiveZo");
        /// <summary>
        /// The machine's shared settings path, not a per-fixture one, which is why the constructor
        /// snapshots its content and Dispose puts it back.
        /// </summary>
        public static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            CoreConstants.CompanyName, CoreConstants.ProductName, "ECServices.cfg");
        /// <summary>
        /// A GUID without dashes makes the folder unique per fixture instance, so runs never share
        /// the registry or update folder.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-services-tests-" + Guid.NewGuid().ToString("N"));
        public string UpdateDir => Path.Combine(Dir, "update");
        public readonly StringBuilder CloudOutput = new StringBuilder();
        /// <summary>
        /// Replaced on each StartService, so Log shows only the current service process; handlers
        /// of an earlier process keep writing to the builder they captured.
        /// </summary>
        public StringBuilder ServiceOutput = new StringBuilder();
        readonly string savedSettings;
        Process cloud, service;

        public ServicesState()
        {
            Directory.CreateDirectory(Dir);
            // Read before anything writes the file; null means no file existed, and Dispose then
            // deletes the file instead of restoring it.
            savedSettings = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
            // The update folder must exist before the cloud process starts, because that process's
            // --update argument points at it.
            MakeUpdate(null);
            StartCloud();
            StartService(null);
        }

        /// <summary>Remakes the update folder; version null: one newer than the build's.</summary>
        public void MakeUpdate(string version)
        {
            // The version goes in unquoted; for null the interpolation adds nothing, so the script
            // receives only the folder argument.
            var p = Run("bash", $"\"{Path.Combine(Root, "tools/update/make-update.sh")}\" \"{UpdateDir}\" {version}");
            // StandardError is read only after exit; Run has already waited up to two minutes for
            // the script.
            Assert.True(p.ExitCode == 0, "make-update.sh failed: " + p.StandardError.ReadToEnd());
        }

        /// <summary>(Re)starts ECServices; settings: the ECServices.cfg content to start with (null: leave the file).</summary>
        public void StartService(string settings)
        {
            StopService();
            // With null, whatever settings file is there stays, including one an earlier call
            // wrote.
            if (settings != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                File.WriteAllText(SettingsFile, settings);
            }
            var psi = new ProcessStartInfo("mono", "MiveZo.Services.exe") { WorkingDirectory = Bin, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Mono keeps its registry under this path, so the service's registry writes land in
            // the fixture folder.
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Dir, "registry");
            // The local captured by the handlers ties each process's output to its own builder,
            // while the field is what Log reads.
            var output = ServiceOutput = new StringBuilder();
            service = Process.Start(psi);
            service.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            service.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            service.BeginOutputReadLine();
            service.BeginErrorReadLine();
            // Each probe blocks on .Result, every 200 ms for up to 30 s; an early exit also ends
            // the wait but then fails the assertion, whose message carries the collected log.
            Assert.True(WaitFor(() => service.HasExited || ServiceClient.GetUpdateSettingsAsync().Result != null, 30) && !service.HasExited,
                "ECServices did not answer on its pipe:\n" + Log);
        }

        public string Log { get { lock (ServiceOutput) return ServiceOutput.ToString(); } }

        public void StopService()
        {
            if (service == null) return;
            // The wait gives the kill up to 10 s to take effect before the field is cleared;
            // InvalidOperationException covers a process that is already gone.
            try { if (!service.HasExited) service.Kill(); service.WaitForExit(10000); } catch (InvalidOperationException) { }
            service = null;
        }

        void StartCloud()
        {
            // Checked before starting, so a foreign listener cannot pass the readiness probe
            // below.
            if (Listening())
                throw new InvalidOperationException("127.0.0.1:443 is already in use; the tests start their own cloud stand-in there.");
            // Picks whichever of the Debug and Release builds exists and was written last; with
            // neither, the ?? throw says it must be built.
            var dll = new[] { "Debug", "Release" }.Select(c => Path.Combine(Root, "stubs/Cloud/bin", c, "MiveZo.CloudStandIn.dll"))
                .Where(File.Exists).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                ?? throw new InvalidOperationException("The cloud stand-in is not built (dotnet build stubs/Cloud).");
            cloud = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --venue \"{Path.Combine(Root, "stubs/Cloud/venue.json")}\" --update \"{UpdateDir}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            cloud.OutputDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.ErrorDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.BeginOutputReadLine();
            cloud.BeginErrorReadLine();
            // Success needs the port to accept a connection within 30 s and the process still
            // running afterwards.
            if (!WaitFor(() => cloud.HasExited || Listening(), 30) || cloud.HasExited)
                throw new InvalidOperationException("The cloud stand-in did not start on 127.0.0.1:443:\n" + CloudLog);
        }

        string CloudLog { get { lock (CloudOutput) return CloudOutput.ToString(); } }

        static bool Listening()
        {
            // A completed TCP connect counts as listening; any SocketException, such as connection
            // refused, means not.
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, 443); return true; } }
            catch (SocketException) { return false; }
        }

        public static Process Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // A timeout fails through the assertion but leaves the process running; callers read
            // ExitCode only after a successful wait.
            Assert.True(p.WaitForExit(120000), file + " " + args + " did not finish");
            return p;
        }

        static string FindRoot()
        {
            // Climbs parent folders until one contains the solution file; running out of parents
            // leaves dir null and throws.
            var dir = new FileInfo(typeof(ServicesState).Assembly.Location).Directory;
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "MiveZo.sln"))) dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("MiveZo.sln not found above the test folder");
        }

        /// <summary>
        /// Polls every 200 ms: true as soon as the condition holds, false once the deadline has
        /// passed, so the last check can come up to one sleep late.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(200);
            }
            return true;
        }

        public void Dispose()
        {
            StopService();
            try { if (cloud != null && !cloud.HasExited) cloud.Kill(); cloud?.WaitForExit(5000); } catch (InvalidOperationException) { }
            // Restores the snapshot taken at construction, or deletes the file when none existed.
            if (savedSettings != null) File.WriteAllText(SettingsFile, savedSettings); else File.Delete(SettingsFile);
            // An IOException from a file still held open leaves the folder behind instead of
            // failing the run.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
