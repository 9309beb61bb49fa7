using CefSharp.WinForms;
using MiveZo.Core;
using MiveZo.WebPortal.Resources;
using NLog;
using System;
using System.Windows.Forms;
using Utils = MiveZo.Core.Utilities;

namespace MiveZo.WebPortal.Forms
{
    /// <summary>
    /// The portal window: the cloud portal ("EC Site") of this install type in a browser, maximized or minimized to the tray.
    /// </summary>
    public partial class frmECSite : Form, IMessageFilter
    {
        private static Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary> The cloud portal of this install type; the browser returns to it after the idle timeout </summary>
        public readonly string PortalURL;

        private ChromiumWebBrowser browser;

        /// <summary> True while the window is minimized to the tray </summary>
        private bool inTray;

        /// <param name="args">An address to open instead of the portal (first argument), as a second launch passes to ActivateURL</param>
        public frmECSite(string[] args)
        {
            InitializeComponent();
            PortalURL = Utils.GetCloudURL(Utils.GlobalSettings.InstallType, CoreConstants.URL_TYPE.PORTAL_URL_TYPE);

            browser = new ChromiumWebBrowser(args.Length > 0 ? args[0] : PortalURL) { Dock = DockStyle.Fill };
            Controls.Add(browser);

            trayIcon.Icon = Icons.mivezo;
            Icon = Icons.mivezo;

            // Idle timeout from ECServices' settings (0 = disabled): without input for that long the browser returns to the portal.
            if (Program.currentSettings != null && Program.currentSettings.WebPortalIdleTimeout > 0)
            {
                idleTimer.Interval = (int)Program.currentSettings.WebPortalIdleTimeout * 1000;
                idleTimer.Start();
                Application.AddMessageFilter(this);
            }

            // ActivateURL queues its work on this window's thread (UIThread), which needs the window's handle,
            // also when the window starts in the tray.
            CreateHandle();
        }

        /// <summary>
        /// Opens the address in args (or keeps the current page when none is given) and brings the window up.
        /// Called from the single-instance pipe's thread.
        /// </summary>
        public void ActivateURL(string[] args)
        {
            this.UIThread(() =>
            {
                if (args != null && args.Length > 0)
                {
                    Log.Debug("Opening " + args[0]);
                    browser.Load(args[0]);
                }
                frmECSite_Maximize();
            });
        }

        /// <summary> Hides the window to the tray </summary>
        public void frmECSite_Minimize()
        {
            inTray = true;
            Hide();
        }

        /// <summary> Shows the window maximized and in front </summary>
        public void frmECSite_Maximize()
        {
            inTray = false;
            Show();
            WindowState = FormWindowState.Maximized;
            Activate();
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Keyboard (WM_KEYFIRST..WM_KEYLAST) or mouse (WM_MOUSEFIRST..WM_MOUSELAST) input restarts the idle timer.
            if ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E))
            {
                idleTimer.Stop();
                idleTimer.Start();
            }
            return false;
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            if (browser.Address != PortalURL)
            {
                Log.Debug("WebPortal idle timeout - returning to " + PortalURL);
                browser.Load(PortalURL);
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            // Application.Run shows the form: one minimized to the tray stays hidden until it is maximized.
            base.SetVisibleCore(value && !inTray);
        }

        private void frmECSite_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && Visible)
                frmECSite_Minimize();
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            frmECSite_Maximize();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void frmECSite_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            trayIcon.Visible = false;
        }
    }
}
