/*
 * Drives the Workstation tray program's menu handlers from tests by clicking its menu items on the
 * UI thread, then reads dialogs, ECServices' log and the saved settings file to check the outcome.
 * Each test follows the same pattern: prepare shared state through the injected WorkstationState,
 * click, wait for a named form or a condition with a timeout, then press a button to dismiss it.
 * Tests that stop ECServices or start extra processes restore them in finally blocks, so later
 * tests in the "Workstation" collection find the same environment.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiveZo.Core.Services;
using Xunit;
using WorkstationProgram = MiveZo.Workstation.Program;

namespace MiveZo.Workstation.Tests
{
    /// <summary>
    /// The tray menu's jobs, clicked on the Workstation's own menu items (the tray icon itself cannot be clicked under Xvfb),
    /// against ECServices and the cloud stand-in; and the portal launcher (MiveZoWorkstation) talking to a running Workstation.
    /// </summary>
    [Collection("Workstation")]
    public class WorkstationTests
    {
        readonly WorkstationState state;

        public WorkstationTests(WorkstationState state) => this.state = state;

        /// <summary>
        /// OnUi takes a value-returning function, so the click is wrapped to return a dummy 0.
        /// </summary>
        static void ClickMenu(MenuItem item) => WorkstationState.OnUi(() => { item.PerformClick(); return 0; });

        [Fact]
        public void CheckForUpdates_NewerManifest_AsksThenDownloadsAndVerifies()
        {
            state.MakeUpdate(null);
            // Removing any earlier bundle means the byte comparison below can only pass if this
            // update downloaded the file again.
            File.Delete(InterfaceConstants.BUNDLE_EXE);
            ClickMenu(WorkstationProgram.mnuCheckForUpdates);

            // With MakeUpdate(null) the dialog title shows that version 3.2.1 is offered as newer.
            var ask = WorkstationState.WaitForForm("Update available: MiveZo - Version 3.2.1");
            Assert.NotNull(ask);
            WorkstationState.Click(ask, "Yes");

            Assert.True(WorkstationState.WaitFor(() => state.ServiceLog.Contains("*** Received Valid package: " + InterfaceConstants.BUNDLE_EXE), 30),
                "ECServices did not verify the downloaded bundle:\n" + state.ServiceLog);
            Assert.Equal(File.ReadAllBytes(Path.Combine(state.UpdateDir, "MiveZo.exe")), File.ReadAllBytes(InterfaceConstants.BUNDLE_EXE));
            // This waits only 2 seconds for an error dialog; none appearing counts as a successful
            // install step.
            Assert.Null(WorkstationState.WaitForForm("Installation Error", 2));
        }

        [Theory]
        [InlineData("3.2.0", "The currently installed software is the latest version available.")]
        [InlineData(null, "ECServices is not running or failed to respond to request.")]
        public void CheckForUpdates_NoUpdateToInstall_SaysWhy(string version, string message)
        {
            state.MakeUpdate(version);
            // A null version covers the case where ECServices does not answer, so the service is
            // stopped before the click.
            if (version == null) state.StopService();
            try
            {
                ClickMenu(WorkstationProgram.mnuCheckForUpdates);
                var box = WorkstationState.WaitForForm("Check for updates");
                Assert.NotNull(box);
                Assert.Contains(message, WorkstationState.TextOf(box));
                WorkstationState.Click(box, "OK");
            }
            finally
            {
                // The service is restarted even if an assertion fails, so the other tests still
                // have ECServices available.
                if (version == null) state.StartService();
            }
        }

        [Fact]
        public void ProgramSettings_Save_WritesECServicesSettings_RefusingAnEmptyNumber()
        {
            // BeginInvoke queues the click, so OnUi returns before the handler runs and the test
            // can find and fill the settings form while it is open.
            WorkstationState.OnUi(() => { WorkstationProgram._frmHidden.BeginInvoke(new Action(() => WorkstationProgram.mnuUpdateSettings.PerformClick())); return 0; });
            var form = WorkstationState.WaitForForm("MiveZo Settings");
            Assert.NotNull(form);
            bool dayPanelShown = WorkstationState.OnUi(() =>
            {
                // Single throws unless exactly one control with that name exists anywhere in the
                // form's control tree.
                Control Find(string name) => form.Controls.Find(name, true).Single();
                ((CheckBox)Find("checkStartupCheck")).Checked = !WorkstationProgram.settings.StartupUpdateCheck;
                ((CheckBox)Find("checkEnableAutoUpdates")).Checked = false;
                ((CheckBox)Find("checkIdleWebPortal")).Checked = true;
                ((NumericUpDown)Find("WebportalIdleTimeout")).Value = 300;
                ((NumericUpDown)Find("WebportalIdleTimeout")).Text = "";
                return Find("DoW_panel").Visible;
            });
            // The settings object is read before OK is pressed, so this still holds the old value,
            // and its negation is what should be saved.
            bool startupCheck = !WorkstationProgram.settings.StartupUpdateCheck;
            WorkstationState.Click(form, "btnOK");

            Assert.False(dayPanelShown);
            // bool.ToString gives "True" or "False", so it is lowered to match the JSON literal;
            // the wait allows up to 10 seconds for the file to be written.
            Assert.True(WorkstationState.WaitFor(() => File.ReadAllText(WorkstationState.SettingsFile).Contains($"\"StartupUpdateCheck\":{startupCheck.ToString().ToLower()}"), 10),
                File.ReadAllText(WorkstationState.SettingsFile));
            string saved = File.ReadAllText(WorkstationState.SettingsFile);
            // Turning automatic updates off is expected to save -1 as the time, and blanking the
            // number box must leave the earlier 300 in place.
            Assert.Contains("\"AutoUpdateTime\":-1", saved);
            Assert.Contains("\"WebPortalIdleTimeout\":300", saved);
        }

        [Fact]
        public void About_ShowsVersion()
        {
            WorkstationState.OnUi(() => { WorkstationProgram._frmHidden.BeginInvoke(new Action(() => WorkstationProgram.mnuAbout.PerformClick())); return 0; });
            var about = WorkstationState.WaitForForm("About MiveZo");
            Assert.NotNull(about);
            Assert.Contains("Version 3.2.0", WorkstationState.TextOf(about));
            // The ampersand marks the button's keyboard mnemonic and is part of its text.
            WorkstationState.Click(about, "&OK");
            Assert.True(WorkstationState.WaitFor(() => WorkstationState.OnUi(() => WorkstationProgram.mnuAbout.Enabled), 5));
        }

        [Fact]
        public void GoToLogs_HandsTheFolderToTheDesktop_RestartLWBrain_AsksECServices()
        {
            // Opening the logs is only checked to not throw; the restart request is what is
            // confirmed through the service log.
            ClickMenu(WorkstationProgram.mnuLogs);
            ClickMenu(WorkstationProgram.mnuRestartLWBrain);
            Assert.True(WorkstationState.WaitFor(() => state.ServiceLog.Contains("Restart LWBrain")), state.ServiceLog);
            Assert.True(WorkstationState.OnUi(() => WorkstationProgram.mnuRestartLWBrain.Enabled));
        }

        [Fact]
        public void PortalLauncher_RunningWorkstation_OpensThePortal()
        {
            var output = new System.Text.StringBuilder();
            var workstation = WorkstationState.Start("mono", "MiveZo.Workstation.exe", output);
            try
            {
                // The tray is built once ECServices has answered with the settings.
                Assert.True(WorkstationState.WaitFor(() => WorkstationState.Text(output).Contains("Creating system tray icon."), 20), WorkstationState.Text(output));
                // The portal must not be running yet, so a portal process seen later can only have
                // come from the launcher.
                Assert.Empty(state.ProcessesOf("MiveZo.WebPortal.exe"));

                var launcher = WorkstationState.Start("mono", "MiveZoWorkstation.exe", new System.Text.StringBuilder());
                // The launcher has to exit within 10 seconds, leaving the already running
                // Workstation to open the portal.
                Assert.True(launcher.WaitForExit(10000));

                Assert.True(WorkstationState.WaitFor(() => state.ProcessesOf("MiveZo.WebPortal.exe").Length > 0, 15), "the portal did not start");

                // Exit stops the programs it started by name.
                MiveZo.Core.Launcher.ShellExit(MiveZo.Core.CoreConstants.WebPortal);
                Assert.True(WorkstationState.WaitFor(() => state.ProcessesOf("MiveZo.WebPortal.exe").Length == 0, 10), "the portal was not stopped by name");
            }
            finally
            {
                foreach (int pid in state.ProcessesOf("MiveZo.WebPortal.exe"))
                    try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
                if (!workstation.HasExited) workstation.Kill();
            }
        }
    }
}
