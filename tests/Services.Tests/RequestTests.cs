/*
 * Integration tests that drive the services process through ServiceClient and check the results on
 * disk, in the log and in real processes. xUnit builds one shared ServicesState fixture for the
 * "Services" collection and passes it to the constructor, so tests see the same service, settings
 * file, update folder and log. Update tests call MakeUpdate first to publish a manifest and
 * bundle, then check, download, verify or install through the client. The process test hosts the
 * notify pipe itself, so the service's arrival message comes back to the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Xml.Serialization;
using MiveZo.Core;
using MiveZo.Core.Services;
using Newtonsoft.Json;
using Xunit;

namespace MiveZo.Services.Tests
{
    /// <summary>Each request group through ServiceClient → service pipe → ECServices (a separate process).</summary>
    [Collection("Services")]
    public class RequestTests
    {
        /// <summary>
        /// Shared fixture from the "Services" collection; it holds the working folders, the log and
        /// the means to restart the service.
        /// </summary>
        readonly ServicesState state;
        public RequestTests(ServicesState state) { this.state = state; }

        [Fact]
        public async Task Saved_settings_are_written_to_the_file_and_read_back()
        {
            // Each lambda below assigns its local, so the value that met the non-null test is the
            // one the asserts read.
            UpdateSettings settings = null, read = null; // a settings read may fail once under load, as below
            ServicesState.WaitFor(() => (settings = ServiceClient.GetUpdateSettingsAsync().Result) != null);
            settings.AutoUpdateTime = 300;
            settings.DayMask = (byte)(WEEK_DAY.MON | WEEK_DAY.FRI);
            settings.ProxyServerURL = "http://127.0.0.1:3128";
            Assert.True(await ServiceClient.SaveUpdateSettingsAsync(settings));

            // Reads the file the service wrote, apart from the client's answer, so the save is
            // checked both on disk and over the pipe.
            var file = JsonConvert.DeserializeObject<UpdateSettings>(File.ReadAllText(ServicesState.SettingsFile));
            ServicesState.WaitFor(() => (read = ServiceClient.GetUpdateSettingsAsync().Result) != null);
            // The test expects 34 to be the byte that (WEEK_DAY.MON | WEEK_DAY.FRI) gives in the
            // settings set above.
            Assert.Equal((300, (byte)34, "http://127.0.0.1:3128"), (file.AutoUpdateTime, file.DayMask, file.ProxyServerURL));
            Assert.Equal((300, (byte)34, "http://127.0.0.1:3128"), (read.AutoUpdateTime, read.DayMask, read.ProxyServerURL));
        }

        [Theory]
        [InlineData("")]
        [InlineData("{ \"AutoUpdateTime\": ")]
        public async Task A_bad_settings_file_falls_back_to_defaults_and_is_rewritten(string content)
        {
            // Restarts the service with the given broken settings text: an empty file and a
            // truncated JSON object.
            state.StartService(content);
            // Comparing serialized JSON checks every field at once, and also that the rewritten
            // file matches the default serialization exactly.
            var defaults = JsonConvert.SerializeObject(new UpdateSettings());
            UpdateSettings answer = null; // an exchange right after the start-up probe may fail once under load; the answer is what counts
            ServicesState.WaitFor(() => (answer = ServiceClient.GetUpdateSettingsAsync().Result) != null);
            Assert.Equal(defaults, JsonConvert.SerializeObject(answer));
            Assert.Equal(defaults, File.ReadAllText(ServicesState.SettingsFile));
        }

        [Fact]
        public async Task Check_finds_a_newer_signed_manifest_and_refuses_a_tampered_one()
        {
            // A null version and ProgramVersion (below) are the two cases used; here the service
            // is expected to find a newer update (NO_ERROR).
            state.MakeUpdate(null);
            var info = await ServiceClient.CheckPendingUpdateAsync();
            Assert.Equal(UPDATE_STATUS.NO_ERROR, info.Status);
            // The reported URL is UPDATE_URL plus the bundle name, and the local target is that
            // name in the system temp folder.
            Assert.Equal(CoreConstants.UPDATE_URL + "MiveZo.exe", info.UpdateURL);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "MiveZo.exe"), info.LocalFilename);

            var manifest = Path.Combine(state.UpdateDir, "MiveZo.xml");
            // Putting a 9 in front of the version text changes the manifest after it was signed,
            // so the check must fail even though the version looks newer.
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace("<PackageVersion>", "<PackageVersion>9"));
            Assert.Equal(UPDATE_STATUS.ERROR_FAILED, (await ServiceClient.CheckPendingUpdateAsync()).Status);
        }

        [Fact]
        public async Task Check_and_forced_check_report_the_running_version_as_latest()
        {
            state.MakeUpdate(CoreConstants.ProgramVersion);
            Assert.Equal(UPDATE_STATUS.LATEST_VERSION, (await ServiceClient.CheckPendingUpdateAsync()).Status);
            // A forced check is expected to return true even when the version found is the running
            // one.
            Assert.True(ServiceClient.ForceCheckUpdate());
        }

        [Fact]
        public async Task A_downloaded_bundle_verifies_and_a_tampered_one_is_refused_and_deleted()
        {
            state.MakeUpdate(null);
            var file = Path.Combine(state.Dir, "bundle.exe");
            Assert.True(await ServiceClient.DownloadSoftwareImageAsync(CoreConstants.UPDATE_URL + "MiveZo.exe", file));
            Assert.Equal(File.ReadAllBytes(Path.Combine(state.UpdateDir, "MiveZo.exe")), File.ReadAllBytes(file));
            Assert.True(await ServiceClient.VerifySoftwareImageAsync(file));

            var bytes = File.ReadAllBytes(file);
            // XOR with 0xFF flips every bit of one byte a third of the way in, so the content
            // surely differs from what was signed.
            bytes[bytes.Length / 3] ^= 0xFF;
            File.WriteAllBytes(file, bytes);
            Assert.False(await ServiceClient.VerifySoftwareImageAsync(file));
            // A failed verify deletes the bundle it was given.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public async Task Download_and_verify_refuse_a_file_outside_the_temp_folder_and_leave_it_alone()
        {
            // A unique folder beside the test assembly, outside the temp folder; the "N" format
            // gives 32 hex digits with no dashes.
            var dir = Path.Combine(Path.GetDirectoryName(typeof(RequestTests).Assembly.Location), "outside-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var bundle = Path.Combine(dir, "bundle.exe");
                Assert.False(await ServiceClient.DownloadSoftwareImageAsync(CoreConstants.UPDATE_URL + "MiveZo.exe", bundle));
                Assert.False(File.Exists(bundle));

                var notes = Path.Combine(dir, "notes.txt");
                File.WriteAllText(notes, "kept");
                // Here a failed verify must not delete the file, unlike the tampered bundle in the
                // temp folder above.
                Assert.False(await ServiceClient.VerifySoftwareImageAsync(notes));
                Assert.True(File.Exists(notes));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public async Task Install_refuses_a_bundle_that_fails_its_signature_check_before_running_anything()
        {
            var file = Path.Combine(state.Dir, "unsigned.exe");
            File.WriteAllBytes(file, new byte[] { 0x4D, 0x5A, 0, 0 });
            Assert.False(await ServiceClient.InstallSoftwareImageAsync(file, false));
            Assert.False(File.Exists(file));
            // The install command for this file must never appear in the log, which shows the
            // signature check stopped it before anything ran.
            Assert.DoesNotContain("Updating with: cmd.exe /C \"\"" + file, state.Log);
        }

        [Fact]
        public void Process_requests_monitor_find_and_kill_a_named_process()
        {
            // A copy of sleep under a name of its own, so that no other process of that name is touched.
            var name = "mzsvc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var exe = Path.Combine(state.Dir, name);
            // A Unix sleep binary is copied, so the test needs /bin/sleep and chmod on the machine
            // that runs it.
            File.Copy("/bin/sleep", exe);
            ServicesState.Run("chmod", $"+x \"{exe}\"");
            var proc = Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false });
            try
            {
                // The test hosts the notify pipe as a single-instance inbound server, so it
                // receives the message the service sends when the process appears.
                using (var notify = new NamedPipeServerStream(InterfaceConstants.NOTIFY_PIPENAME, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    var arrival = Task.Run(() =>
                    {
                        notify.WaitForConnection();
                        // The message arrives as an XML-serialized string array, read straight
                        // from the pipe stream.
                        return (string[])new XmlSerializer(typeof(string[])).Deserialize(notify);
                    });
                    // The monitor is given the name with ".exe" added, and the arrival message
                    // echoes that form with the process id.
                    Assert.True(ServiceClient.EnableProcessMonitor(name + ".exe"));
                    Assert.True(arrival.Wait(15000), "no arrival notification");
                    Assert.Equal(new[] { "arrival", name + ".exe", proc.Id.ToString() }, arrival.Result);
                }
                Assert.True(ServiceClient.DisableProcessMonitor(name + ".exe"));
                // Disabling a monitor that is already off reports false.
                Assert.False(ServiceClient.DisableProcessMonitor(name + ".exe"));

                // under load a read of the process list may fail once while other processes come and go
                Assert.True(ServicesState.WaitFor(() => ServiceClient.GetNamedProcessSession(name) == (uint)proc.SessionId));
                Assert.True(ServiceClient.KillNamedProcess(name));
                Assert.True(proc.WaitForExit(10000));
                // Once the process has exited, a lookup by name gives INVALID_SESSION_ID.
                Assert.Equal(Utilities.INVALID_SESSION_ID, ServiceClient.GetNamedProcessSession(name));
            }
            finally
            {
                // Kills the sleep copy if an assert failed before KillNamedProcess ended it, so it
                // does not run out its 60 seconds.
                if (!proc.HasExited) proc.Kill();
            }
        }
    }
}
