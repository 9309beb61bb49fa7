/*
 * Invisible host form: once shown, it hides itself and calls Program.StartX; closing it ends the
 * whole application.
 */
using System;
using System.Windows.Forms;

namespace MiveZo.ButtonLauncher.Forms
{
	public partial class frmHidden : Form
	{
		public frmHidden()
		{
			this.Visible = false;
			InitializeComponent();
			FormClosing += frmHidden_FormClosing;
		}
		private void frmHidden_FormClosing(object sender, FormClosingEventArgs e)
		{
			Application.Exit();
		}

		private void frmHidden_Shown(object sender, EventArgs e)
		{
			this.Hide();

			// Start the button core

			Program.StartX();
		}

		private void frmHidden_HandleCreated(object sender, EventArgs e)
		{
			// Pushes the window off screen as soon as its handle exists, before Shown hides it.
			this.Left = -9999;
		}
	}
}
