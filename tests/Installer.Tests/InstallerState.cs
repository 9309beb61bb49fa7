/*
 * Provides the shared fixture for the installer tests. xUnit creates one InstallerState for the
 * "Installer" collection, and its constructor points Mono's registry at a new temp folder. Tests
 * call StartCloud to launch the local cloud server on loopback port 443 once. They then read its
 * console output through Calls and the venues it holds through Venues. Install wraps property and
 * feature dictionaries in a Session that the custom actions run against, and Dispose kills the
 * server and deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Deployment.WindowsInstaller;
using MiveZo.Core;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Installer.Tests
{
    /// <summary>The tests share the cloud stand-in on 127.0.0.1:443 and Mono's machine certificate stores: one at a time.</summary>
    [CollectionDefinition("Installer")]
    public class InstallerCollection : ICollectionFixture<InstallerState> { }

    /// <summary>An installer session over its own property and feature tables, as the installer hands it to a custom action.</summary>
    public sealed class Install
    {
        public readonly Dictionary<string, string> Properties;
        /// <summary>
        /// The tests read this after a custom action to see the state it left for the dw_brain
        /// feature.
        /// </summary>
        public readonly Dictionary<string, InstallState> Features = new Dictionary<string, InstallState>();
        /// <summary>
        /// Passed to the Session along with both tables.
        /// </summary>
        public readonly StringWriter Log = new StringWriter();
        public readonly Session Session;

        public Install(Dictionary<string, string> properties, InstallState brain = InstallState.Unknown)
        {
            Properties = properties;
            // Only dw_brain is seeded. With the default Unknown, a test can tell whether an action
            // changed the feature or left it alone.
            Features["dw_brain"] = brain;
            Session = new Session(Properties, Features, Log);
        }

        /// <summary>
        /// Reads through the Session, not straight from Properties. The tests expect a property
        /// that was never set to read as an empty string.
        /// </summary>
        public string this[string property] => Session[property];
    }

    /// <summary>
    /// Points Mono's registry at a private folder and, for the tests that call the cloud, starts the cloud stand-in
    /// (stubs/Cloud, built; its setup.sh must have run: hosts and TLS trust) on 127.0.0.1:443 with stubs/Cloud/venue.json.
    /// </summary>
    public sealed class InstallerState : IDisposable
    {
        /// <summary>
        /// Static, so it is resolved once per test run. If no solution file is found, the exception
        /// surfaces when the type is first used.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A new GUID per fixture keeps parallel or leftover runs from sharing a folder.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-installer-tests-" + Guid.NewGuid().ToString("N"));
        public readonly StringBuilder CloudOutput = new StringBuilder();
        Process cloud;

        public InstallerState()
        {
            Directory.CreateDirectory(Dir);
            // Mono's registry writes then land under Dir, which Dispose deletes, instead of in the
            // machine's registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
        }

        public void StartCloud()
        {
            // Repeated calls from later tests reuse the running process.
            if (cloud != null) return;
            // Any other listener on 443 would make the wait loop below succeed without our
            // process, so it is refused up front.
            if (Listening())
                throw new InvalidOperationException("127.0.0.1:443 is already in use; the tests start their own cloud stand-in there.");
            // Takes whichever of the Debug and Release builds exists; if both do, the one written
            // most recently wins.
            var dll = new[] { "Debug", "Release" }.Select(c => Path.Combine(Root, "stubs/Cloud/bin", c, "MiveZo.CloudStandIn.dll"))
                .Where(File.Exists).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                ?? throw new InvalidOperationException("The cloud stand-in is not built (dotnet build stubs/Cloud).");
            cloud = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --venue \"{Path.Combine(Root, "stubs/Cloud/venue.json")}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // The handlers run on the process's reader threads, so they lock the same builder that
            // Calls locks.
            cloud.OutputDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.ErrorDataReceived += (s, e) => { lock (CloudOutput) CloudOutput.AppendLine(e.Data); };
            cloud.BeginOutputReadLine();
            cloud.BeginErrorReadLine();
            // Polls every 100 ms for up to 30 seconds, and stops early if the process exits.
            var until = DateTime.UtcNow.AddSeconds(30);
            while (!cloud.HasExited && !Listening() && DateTime.UtcNow < until) Thread.Sleep(100);
            // Also rejects an exit that happens after the port opened. The captured output goes
            // into the message.
            if (cloud.HasExited || !Listening())
                throw new InvalidOperationException("The cloud stand-in did not start on 127.0.0.1:443:\n" + Calls());
        }

        public string Calls() { lock (CloudOutput) return CloudOutput.ToString(); }

        /// <summary>The venues the stand-in holds (GET /_state), each with its user name.</summary>
        public JArray Venues()
        {
            // The request goes to the DEV API URL, plus "/_state". The cast throws if "venues" is
            // not an array.
            using (var wc = new WebClient())
                return (JArray)JObject.Parse(wc.DownloadString(Utilities.GetCloudURL(CoreConstants.INSTALL_TYPE.DEV, CoreConstants.URL_TYPE.API_URL_TYPE) + "/_state"))["venues"];
        }

        static bool Listening()
        {
            // Any completed TCP connect counts as listening. A refused connect raises
            // SocketException and returns false.
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, 443); return true; } }
            catch (SocketException) { return false; }
        }

        static string FindRoot()
        {
            // Walks up from the test assembly's folder until it finds the solution file.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "MiveZo.sln"))) dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("MiveZo.sln not found above the test folder");
        }

        public void Dispose()
        {
            // Kill can throw InvalidOperationException if the process exits between the check and
            // the call, so that is ignored. A failed delete is ignored too.
            try { if (cloud != null && !cloud.HasExited) cloud.Kill(); cloud?.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
