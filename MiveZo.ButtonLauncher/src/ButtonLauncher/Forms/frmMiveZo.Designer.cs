namespace MiveZo.ButtonLauncher.Forms
{
	partial class frmMiveZo
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnMiveZo;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnMiveZo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnMiveZo
			// 
			this.btnMiveZo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMiveZo.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.btnMiveZo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnMiveZo.CausesValidation = false;
			this.btnMiveZo.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnMiveZo.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.btnMiveZo.FlatAppearance.BorderSize = 0;
			this.btnMiveZo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnMiveZo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnMiveZo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMiveZo.ForeColor = System.Drawing.Color.AliceBlue;
			this.btnMiveZo.Image = global::MiveZo.ButtonLauncher.Resources.Icons.mivezo1;
			this.btnMiveZo.Location = new System.Drawing.Point(0, 0);
			this.btnMiveZo.Margin = new System.Windows.Forms.Padding(0);
			this.btnMiveZo.MaximumSize = new System.Drawing.Size(54, 54);
			this.btnMiveZo.MinimumSize = new System.Drawing.Size(30, 30);
			this.btnMiveZo.Name = "btnMiveZo";
			this.btnMiveZo.Size = new System.Drawing.Size(48, 48);
			this.btnMiveZo.TabIndex = 0;
			this.btnMiveZo.TabStop = false;
			this.btnMiveZo.UseMnemonic = false;
			this.btnMiveZo.UseVisualStyleBackColor = false;
			this.btnMiveZo.Click += new System.EventHandler(this.btnMiveZo_Click);
			// 
			// frmMiveZo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.BackColor = System.Drawing.Color.DarkTurquoise;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(48, 48);
			this.ControlBox = false;
			this.Controls.Add(this.btnMiveZo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(48, 48);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(48, 48);
			this.Name = "frmMiveZo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMiveZo_FormClosing);
			this.Load += new System.EventHandler(this.frmMiveZo_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
