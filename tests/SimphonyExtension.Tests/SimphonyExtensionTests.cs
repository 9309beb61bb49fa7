/*
 * Loads the built extension assembly into the POS extension host with an Ops context that holds an
 * optional check number, runs its launch entry, and checks two effects: the commands queued on
 * that context and the address the browser program logs to its CEF log. Each case uses its own
 * Mono registry folder and its own Xvfb display. PortalRunning probes the program's
 * single-instance lock file, so a case starts only when no instance is left and afterwards waits
 * for its own one to end. CefLogSince reads only what was appended after the length recorded
 * before the launch.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Elmetor.Ops;
using Elmetor.Ops.Extensibility;
using Elmetor.PosCore.Extensibility;
using Xunit;

namespace SimphonyExtension.Tests
{
    /// <summary>
    /// PosCore's extension host loads bin/MiveZo/SimphonyExtension.dll through its factory and runs its LaunchMiveZo button;
    /// the WebPortal it starts (on a private Xvfb display, private registry) logs the address it opens to its CEF log.
    /// </summary>
    public class SimphonyExtensionTests
    {
        static readonly string Root = FindRoot();
        static readonly string Extension = Path.Combine(Root, "bin/MiveZo/SimphonyExtension.dll");
        static readonly string CefLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "SolviVan/MiveZo/Logs/mivezo-webportal-cef.log");
        const string Portal = "https://portal-dev.solvivan.example/";

        [Theory]
        [InlineData(4711, Portal + "?ticket=4711")]
        [InlineData(null, Portal)]
        public void LaunchMiveZo_sends_the_open_check_and_opens_the_portal_for_it(int? check, string address)
        {
            // Set process-wide, so programs started later inherit it and each case gets a fresh
            // registry folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "simphony-extension-tests-" + Guid.NewGuid().ToString("N")));
            var ops = new OpsContext { CheckNumber = check };
            // The host reads the Ops context from this table under OpsContextKey, and the commands
            // the extension issues appear on ops.
            var environment = ExecutionEnvironment.Create("SimphonyExtension", new Hashtable { { OpsExtensibilityApplication.OpsContextKey, ops } });
            Assert.True(WaitFor(() => !PortalRunning(), 30), "A WebPortal is already running.");
            // The length before the launch; CefLogSince skips everything up to it, so Navigate
            // lines from earlier runs cannot match.
            var mark = File.Exists(CefLog) ? new FileInfo(CefLog).Length : 0;

            using (var xvfb = StartDisplay())
            {
                try
                {
                    Assert.True(environment.LoadManagedAssemblyFromFile(Extension));
                    environment.ExecuteManagedAssemblyCode(null, Extension, "LaunchMiveZo", null);

                    // With no check number nothing is sent; with 4711, exactly one
                    // SendCheckSimphony command carrying that number is expected.
                    Assert.Equal(check == null ? new (OpsCommandType, int?)[0] : new[] { (OpsCommandType.SendCheckSimphony, check) },
                        ops.Commands.Select(c => (c.Type, c.Number)).ToArray());
                    // The trailing NewLine makes the match exact, so the bare portal address
                    // cannot match the line for the longer ticket address.
                    Assert.True(WaitFor(() => CefLogSince(mark).Contains("Navigate: " + address + Environment.NewLine), 60),
                        "The WebPortal did not open " + address + ":\n" + CefLogSince(mark));
                }
                finally
                {
                    xvfb.Kill(); // the WebPortal ends with its display
                    // Waits for the lock to be released so the next case's starting check holds.
                    WaitFor(() => !PortalRunning(), 30);
                }
            }
        }

        /// <summary>The WebPortal's single-instance lock (Program.IsApplicationFirstInstance) is held while one runs.</summary>
        static bool PortalRunning()
        {
            // OpenOrCreate makes sure the lock file exists; locking its first byte succeeds only
            // when no other process holds that byte.
            using (var fs = new FileStream(Path.Combine(Path.GetTempPath(), "{F6B8CBA7-C6B0-4AB1-840C-BEA453498E53}"), FileMode.OpenOrCreate))
            {
                // Unlocked at once so the probe never keeps the lock itself; an IOException from
                // Lock means another process holds it.
                try { fs.Lock(0, 1); fs.Unlock(0, 1); return false; }
                catch (IOException) { return true; }
            }
        }

        static Process StartDisplay()
        {
            // -displayfd 1 makes Xvfb choose a free display number and write it to stdout, where
            // it is read next.
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1280x800x24")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // Stderr is drained into an empty handler so a full pipe cannot block Xvfb.
            xvfb.ErrorDataReceived += (s, e) => { };
            xvfb.BeginErrorReadLine();
            var display = xvfb.StandardOutput.ReadLineAsync();
            if (!display.Wait(TimeSpan.FromSeconds(20)) || string.IsNullOrEmpty(display.Result))
                throw new InvalidOperationException("Xvfb did not start.");
            // Set process-wide, so the host and the programs it starts draw on this display.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display.Result.Trim());
            return xvfb;
        }

        static string CefLogSince(long length)
        {
            try
            {
                // Sharing ReadWrite and Delete lets the running program keep writing or rotate the
                // log while it is read.
                using (var fs = new FileStream(CefLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    // A file shorter than the mark was replaced or truncated, so the whole file is
                    // returned.
                    if (fs.Length < length) length = 0;
                    fs.Seek(length, SeekOrigin.Begin);
                    return new StreamReader(fs).ReadToEnd();
                }
            }
            catch (FileNotFoundException) { return ""; }
        }

        static bool WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "MiveZo.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir ?? throw new InvalidOperationException("MiveZo.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
