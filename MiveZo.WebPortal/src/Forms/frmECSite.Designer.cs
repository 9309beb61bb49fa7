namespace MiveZo.WebPortal.Forms
{
    partial class frmECSite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.idleTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // trayIcon
            //
            this.trayIcon.Text = "MiveZo Portal";
            this.trayIcon.Visible = true;
            this.trayIcon.ContextMenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
                new System.Windows.Forms.MenuItem("&Open MiveZo Portal", new System.EventHandler(this.mnuOpen_Click)),
                new System.Windows.Forms.MenuItem("-"),
                new System.Windows.Forms.MenuItem("E&xit", new System.EventHandler(this.mnuExit_Click))});
            this.trayIcon.DoubleClick += new System.EventHandler(this.mnuOpen_Click);
            //
            // idleTimer
            //
            this.idleTimer.Tick += new System.EventHandler(this.idleTimer_Tick);
            //
            // frmECSite
            //
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "frmECSite";
            this.Text = "MiveZo Portal";
            this.Resize += new System.EventHandler(this.frmECSite_Resize);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmECSite_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.Timer idleTimer;
    }
}
