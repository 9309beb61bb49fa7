using System;
using System.Drawing;
using System.Windows.Forms;
using MiveZo.Core;

namespace MiveZo.Workstation.Forms
{
    /// <summary>
    /// About box of the tray program: product, version and copyright.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Text = "About " + CoreConstants.ProductName;
            Icon = Resources.Icons.mivezo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 130);

            Label about = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(296, 70),
                Text = $"{CoreConstants.ProductName} Workstation\nVersion {CoreConstants.AssemblyInformationalVersion}\n{CoreConstants.AssemblyCopyright}"
            };
            Button ok = new Button { Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(244, 92), Size = new Size(64, 28) };
            Controls.Add(about);
            Controls.Add(ok);
            // Enter and Esc both press OK, and its DialogResult closes a modally shown dialog with
            // OK.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
