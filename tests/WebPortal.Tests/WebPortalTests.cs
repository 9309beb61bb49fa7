/*
 * Tests of the browser program under the shared display fixture. One test launches the built
 * executable twice and checks that an oversized CEF log is zipped at start and that the first
 * instance opens the second launch's address. One builds the main form in-process for each install
 * type and reads its browser's start address. One calls the log check directly on files just under
 * and at the size limit. Zips lists the rotated archives in the log folder, and ZipEntryLength
 * gives the single entry's size, or -1 while the archive cannot be read.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using MiveZo.Core;
using MiveZo.WebPortal.Forms;
using MiveZo.WebPortal.Utilities;
using Xunit;
using Utils = MiveZo.Core.Utilities;

namespace MiveZo.WebPortal.Tests
{
    [Collection("WebPortal state")]
    public class WebPortalTests
    {
        readonly WebPortalState state;
        public WebPortalTests(WebPortalState state) { this.state = state; }

        [Fact]
        public void Start_rotates_a_full_CEF_log_and_a_second_launch_hands_its_address_to_the_first_instance()
        {
            // A CEF log at the size limit is moved aside and zipped at start (Program.Main).
            Directory.CreateDirectory(Path.GetDirectoryName(WebPortalState.CefLog));
            // Append mode creates the log if it is missing; SetLength grows it to at least the
            // limit and never shrinks a larger existing log.
            using (var fs = new FileStream(WebPortalState.CefLog, FileMode.Append))
                fs.SetLength(Math.Max(fs.Length, LogChecker.CEF_LOG_MAX_SIZE));
            // Archives present before the launch are excluded, so only the one made by this start
            // is found.
            var zipsBefore = Zips();

            var (first, firstOutput) = WebPortalState.Start();
            System.Diagnostics.Process second = null;
            try
            {
                // The expected start address for a DEV install, computed by the shared utility.
                var portal = Utils.GetCloudURL(CoreConstants.INSTALL_TYPE.DEV, CoreConstants.URL_TYPE.PORTAL_URL_TYPE);
                // Also stops waiting if the process exits; the next assertion then reports its
                // output.
                Assert.True(WebPortalState.WaitFor(() => first.HasExited || WebPortalState.CefLogSince(0).Contains("Navigate: " + portal), 60),
                    "The first instance did not open the portal:\n" + WebPortalState.Text(firstOutput));
                Assert.False(first.HasExited, WebPortalState.Text(firstOutput));
                string zip = null;
                // The assignment inside the lambda keeps the archive found by the last poll.
                Assert.True(WebPortalState.WaitFor(() => (zip = Zips().Except(zipsBefore).FirstOrDefault()) != null, 20), "No zip of the CEF log:\n" + WebPortalState.Text(firstOutput));
                try
                {
                    Assert.Matches(@"mivezo-webportal-cef-\d{4}-\d{2}-\d{2}-\d{6}\.zip$", zip);
                    // Polled because the archive may still be growing; -1 from an unreadable
                    // archive keeps the wait going.
                    Assert.True(WebPortalState.WaitFor(() => ZipEntryLength(zip) >= LogChecker.CEF_LOG_MAX_SIZE, 20));
                }
                finally { File.Delete(zip); }

                // The second launch only passes its arguments on and ends; the first instance opens the address.
                var mark = WebPortalState.CefLogLength();
                // A unique path per run, so the matching Navigate line can only come from this
                // launch.
                var address = "https://portal-dev.solvivan.example/second-launch-" + Guid.NewGuid().ToString("N");
                var (launch, secondOutput) = WebPortalState.Start(address);
                second = launch;
                // Only the second process has to exit within 20 s; the first keeps running.
                Assert.True(second.WaitForExit(20000), "The second launch did not end:\n" + WebPortalState.Text(secondOutput));
                Assert.True(WebPortalState.WaitFor(() => WebPortalState.CefLogSince(mark).Contains("Navigate: " + address), 10),
                    "The first instance did not open the second launch's address:\n" + WebPortalState.Text(firstOutput));
            }
            finally
            {
                // second is still null when the test fails before launching it; each process still
                // running is killed.
                foreach (var p in new[] { first, second })
                    if (p != null && !p.HasExited) p.Kill();
            }
        }

        [Theory]
        [InlineData(CoreConstants.INSTALL_TYPE.DEV, "https://portal-dev.solvivan.example/")]
        [InlineData(CoreConstants.INSTALL_TYPE.PROD, "https://x-portal.solvivan.example/")]
        [InlineData(CoreConstants.INSTALL_TYPE.PREPROD, "https://portal-preprod.solvivan.example/")]
        [InlineData(CoreConstants.INSTALL_TYPE.REFACTOR, "https://portal-refactor.solvivan.example/")]
        public void The_window_opens_the_cloud_portal_of_the_install_type(CoreConstants.INSTALL_TYPE installType, string portal)
        {
            // The form's browser address follows this global setting, which stays set after the
            // test.
            Utils.GlobalSettings.InstallType = installType;
            using (var form = new frmECSite(new string[0]))
            {
                // Single throws unless the form holds exactly one browser control.
                Assert.Equal(portal, form.Controls.OfType<ChromiumWebBrowser>().Single().Address);
            }
        }

        [Theory]
        [InlineData(LogChecker.CEF_LOG_MAX_SIZE - 1, false)]
        [InlineData(LogChecker.CEF_LOG_MAX_SIZE, true)]
        public void The_running_CEF_log_is_zipped_from_the_size_limit_on(long size, bool zipped)
        {
            // A folder per size keeps the two cases' logs and archives apart.
            var dir = Path.Combine(state.Dir, "cef-" + size);
            Directory.CreateDirectory(dir);
            var log = Path.Combine(dir, "mivezo-webportal-cef.log");
            // SetLength makes a file of exactly this size without writing any content.
            using (var fs = File.Create(log)) fs.SetLength(size);

            Cef.Shutdown(); // a shut-down CEF makes the check run once and return
            LogChecker.StartCefLogCheck(log);

            // Zipped means exactly one archive beside the log and the log itself gone, with the
            // entry keeping the full size.
            var zips = Directory.GetFiles(dir, "*.zip");
            Assert.Equal(zipped, zips.Length == 1);
            Assert.Equal(!zipped, File.Exists(log));
            if (zipped) Assert.Equal(size, ZipEntryLength(zips[0]));
        }

        static string[] Zips() =>
            Directory.GetFiles(Path.GetDirectoryName(WebPortalState.CefLog), "mivezo-webportal-cef-*.zip");

        static long ZipEntryLength(string zip)
        {
            // Any failure, such as an archive still being written, gives -1 instead of throwing.
            try { using (var archive = ZipFile.OpenRead(zip)) return archive.Entries.Single().Length; }
            catch (Exception) { return -1; }
        }
    }
}
