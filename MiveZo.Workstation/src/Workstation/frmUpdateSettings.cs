/*
 * Edits the program's update, proxy and WebPortal settings in a modal dialog. The constructor
 * loads Program.settings into the controls while bInternalChange is set, decoding the stored
 * minutes-since-midnight time and the weekday bit mask. OK encodes the controls back into the same
 * static settings, assigns them to Program.settings, then saves them through the service client on
 * a background task that also restarts WebPortal when it is installed. The checkbox handlers only
 * show, hide or enable dependent controls.
 */
using System;
using System.Threading.Tasks;
using NLog;
using EC = MiveZo.Core.Services.ServiceClient;
using MiveZo.Core;
using MiveZo.Core.Services;

namespace MiveZo.Workstation
{
    public partial class frmUpdateSettings : System.Windows.Forms.Form
    {
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static, so all instances of the form share it; the constructor replaces this initial
        /// value with Program.settings, and OK assigns it back there.
        /// </summary>
        public static UpdateSettings CurrentSettings = new UpdateSettings();

        /// <summary>
        /// Only checkEnableAutoUpdates_CheckedChanged consults this flag, and it is true only while
        /// the constructor runs.
        /// </summary>
        public bool bInternalChange;

        public frmUpdateSettings()
        {
            // Suppress the event handlers while the controls are being initialized
            // (e.g. setting the .Checked property triggers the check_changed handler):
            this.bInternalChange = true;
            InitializeComponent();

            CurrentSettings = Program.settings;

            // AutoUpdateTime holds minutes since midnight, with -1 meaning automatic updates are
            // off.
            int NextUpdateTime = CurrentSettings.AutoUpdateTime;
            checkEnableAutoUpdates.Checked = NextUpdateTime != -1;
            AutoUpdateTimePicker.Enabled = NextUpdateTime != -1;
            if (NextUpdateTime != -1) {
                // The picker starts at midnight, so adding the offset gives the stored time; for
                // example, 390 becomes 6 hours 30 minutes, which shows as 06:30 AM.
                TimeSpan Offset = new TimeSpan(NextUpdateTime / 60, NextUpdateTime % 60, 0);
                AutoUpdateTimePicker.Value += Offset;
            }

            // Proxy server settings:
            checkProxy.Checked = CurrentSettings.UseProxyServer;
            textProxy.Text = CurrentSettings.ProxyServerURL;
            textProxy.Visible = checkProxy.Checked;

            if (!CurrentSettings.WebPortalInstalled) {
                // WebPortal isn't installed so don't show its settings box:
                webportalGroup.Hide();
            } else {
                webportalGroup.Show();
                // Webportal settings:
                checkRestartWebportal.Checked = CurrentSettings.RestartWebPortalDaily;
                checkStartWebPortal.Checked = CurrentSettings.StartupWebPortal;
                checkStartWebPortal.Checked = CurrentSettings.StartupWebPortal;
                // A stored timeout of 0 means WebPortal is never closed for being idle.
                checkIdleWebPortal.Checked = CurrentSettings.WebPortalIdleTimeout != 0;
                if (checkIdleWebPortal.Checked)
                {
                    // Show and initialize the idle timeout numeric:
                    WebportalIdleTimeout.Visible = true;
                    idleLabel.Visible = true;
                    // Get timeout value from settings:
                    WebportalIdleTimeout.Value = CurrentSettings.WebPortalIdleTimeout;
                }
                else
                {
                    // Hide and reset box to default:
                    WebportalIdleTimeout.Visible = false;
                    idleLabel.Visible = false;
                    WebportalIdleTimeout.Value = 120;
                }
            }

            checkStartupCheck.Checked = CurrentSettings.StartupUpdateCheck;
            DoW_panel.Visible = true;
            // With updates disabled, the day checkboxes keep their default checked state and are
            // hidden.
            if (NextUpdateTime == -1) {
                DoW_panel.Visible = false;
            } else {
                // Bit n of DayMask stands for day n counting from Sunday; for example, 0x3E checks
                // Day1 to Day5 (Monday to Friday) and leaves both weekend days clear.
                Day0.Checked = (CurrentSettings.DayMask & 0x01) != 0;   // Sunday
                Day1.Checked = (CurrentSettings.DayMask & 0x02) != 0;
                Day2.Checked = (CurrentSettings.DayMask & 0x04) != 0;
                Day3.Checked = (CurrentSettings.DayMask & 0x08) != 0;
                Day4.Checked = (CurrentSettings.DayMask & 0x10) != 0;
                Day5.Checked = (CurrentSettings.DayMask & 0x20) != 0;
                Day6.Checked = (CurrentSettings.DayMask & 0x40) != 0;   // Saturday
            }

            this.bInternalChange = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurrentSettings.StartupUpdateCheck = checkStartupCheck.Checked;
            CurrentSettings.RestartWebPortalDaily = checkRestartWebportal.Checked;
            CurrentSettings.StartupWebPortal = checkStartWebPortal.Checked;
            // 0 saves idle closing as disabled; the control's 0 to 999 range fits in a uint.
            CurrentSettings.WebPortalIdleTimeout = checkIdleWebPortal.Checked ? (uint)WebportalIdleTimeout.Value : 0;

            // Default to updates disabled (value -1) unless the enable checkbox is checked:
            CurrentSettings.AutoUpdateTime = -1;
            // Both fields are reset first, so a disabled schedule always saves as -1 with an empty
            // mask.
            CurrentSettings.DayMask = 0;
            if (checkEnableAutoUpdates.Checked)
            {
                // Only hour and minute are kept; for example, 06:30 PM gives 18 * 60 + 30 = 1110.
                CurrentSettings.AutoUpdateTime = (AutoUpdateTimePicker.Value.Hour * 60) + (AutoUpdateTimePicker.Value.Minute);
                // Transfer DoW checkbox states to application setting:
                if (Day0.Checked) { CurrentSettings.DayMask |= 0x01; }
                if (Day1.Checked) { CurrentSettings.DayMask |= 0x02; }
                if (Day2.Checked) { CurrentSettings.DayMask |= 0x04; }
                if (Day3.Checked) { CurrentSettings.DayMask |= 0x08; }
                if (Day4.Checked) { CurrentSettings.DayMask |= 0x10; }
                if (Day5.Checked) { CurrentSettings.DayMask |= 0x20; }
                if (Day6.Checked) { CurrentSettings.DayMask |= 0x40; }
            }

            // Proxy server:
            CurrentSettings.UseProxyServer = checkProxy.Checked;
            CurrentSettings.ProxyServerURL = textProxy.Text;

            // Store the settings in the application:
            Program.settings = CurrentSettings;

            // Do this later since maybe task has to wait for service to do something:
            Task.Run(async () => {
                // The enclosing task is not awaited, so the dialog closes before this save and the
                // WebPortal restart complete.
                await EC.SaveUpdateSettingsAsync(CurrentSettings);
                Log.Debug("Restarting Webportal, because settings changed");
                // WebPortal is stopped and started again only after the save call has finished.
                if (Program.settings.WebPortalInstalled) {
                    MiveZo.Core.Utilities.StopWebPortal();
                    MiveZo.Core.Utilities.StartWebPortal(false);
                }
            } );

            // For a dialog shown modally, setting DialogResult closes it and returns OK to the
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void checkEnableAutoUpdates_CheckedChanged(object sender, EventArgs e)
        {
            if (bInternalChange) {
                return;
            }

            if (checkEnableAutoUpdates.Checked) {
                AutoUpdateTimePicker.Enabled = true;
                DoW_panel.Visible = true;
            } else {
                AutoUpdateTimePicker.Enabled = false;
                DoW_panel.Visible = false;
            }
        }

        private void idleCheck_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no bInternalChange check, so it also runs when the constructor sets
            // Checked; it produces the same visibility the constructor sets directly.
            WebportalIdleTimeout.Visible = checkIdleWebPortal.Checked;
            idleLabel.Visible = checkIdleWebPortal.Checked;
        }

        private void checkProxy_CheckedChanged(object sender, EventArgs e)
        {
            textProxy.Visible = checkProxy.Checked;
        }
    }
}
