using System;
using System.Windows.Forms;

namespace MiveZo.Workstation.Forms
{
    /// <summary>
    /// The tray program's hidden main form: it keeps the message loop (and the UI thread the pipe callback marshals to),
    /// and once shown it starts the programs (StartX) and, when the settings ask for it, the start-up update check.
    /// </summary>
    public partial class frmHidden : Form
    {
        public frmHidden()
        {
            this.Visible = false;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 22);
            this.ControlBox = false;
            this.Name = "frmHidden";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.frmHidden_Shown);
            this.ResumeLayout(false);
        }

        private void frmHidden_Shown(object sender, EventArgs e)
        {
            this.Hide();

            Program.StartX();

            if (Program.settings.StartupUpdateCheck)
            {
                // The start-up check reports only an available update; PassiveUpdateCheckAsync resets FromStartup.
                Program.FromStartup = true;
                Program.CheckForUpdatesClickHandler(this, e);
            }
        }
    }
}
