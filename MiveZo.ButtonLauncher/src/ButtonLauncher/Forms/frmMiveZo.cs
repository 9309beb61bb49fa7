/*
 * Borderless 48-pixel launch button that starts the web portal when clicked and cancels every
 * close except one made through CloseButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiveZo.Core;
using NLog;

namespace MiveZo.ButtonLauncher.Forms
{
	public partial class frmMiveZo : Form
	{
		private bool OkToClose = false;
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		
		private void frmMiveZo_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!OkToClose)
				e.Cancel = true;
		}

		public void CloseButton()
		{
			// The flag must be set before Close, because FormClosing checks it and would otherwise
			// cancel this close.
			OkToClose = true;
			Close();
		}

		#region Constructor

		public frmMiveZo()
		{
			InitializeComponent();
		}
		#endregion Constructor
		
		#region Form Events
		
		private void frmMiveZo_Load(object sender, EventArgs e)
		{
			Log.Debug("MiveZo Launch Button Created");

			// Make the form invisible

			this.Location = new Point(-9999, -9999);
			this.Visible = false;
		}

		#endregion Form Events
		
		#region Control Events

		private void btnMiveZo_Click(object sender, EventArgs e)
		{
			Log.Debug("Launching MiveZo via Launch Button");

			// The work runs on Program._frmHidden's thread rather than on this form's, which Load
			// keeps hidden.
			Utilities.UIThread(Program._frmHidden, new Action(delegate
			{
				Utilities.StartWebPortal(true);
			}));
		}

		#endregion Control Events
	}
}
