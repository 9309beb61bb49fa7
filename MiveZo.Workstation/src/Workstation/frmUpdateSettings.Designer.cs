namespace MiveZo.Workstation
{
    partial class frmUpdateSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateSettings));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.webportalGroup = new System.Windows.Forms.GroupBox();
            this.WebportalIdleTimeout = new System.Windows.Forms.NumericUpDown();
            this.idleLabel = new System.Windows.Forms.Label();
            this.checkIdleWebPortal = new System.Windows.Forms.CheckBox();
            this.checkStartWebPortal = new System.Windows.Forms.CheckBox();
            this.checkRestartWebportal = new System.Windows.Forms.CheckBox();
            this.updateGroup = new System.Windows.Forms.GroupBox();
            this.DoW_panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Day0 = new System.Windows.Forms.CheckBox();
            this.Day1 = new System.Windows.Forms.CheckBox();
            this.Day2 = new System.Windows.Forms.CheckBox();
            this.Day3 = new System.Windows.Forms.CheckBox();
            this.Day4 = new System.Windows.Forms.CheckBox();
            this.Day5 = new System.Windows.Forms.CheckBox();
            this.Day6 = new System.Windows.Forms.CheckBox();
            this.checkStartupCheck = new System.Windows.Forms.CheckBox();
            this.checkEnableAutoUpdates = new System.Windows.Forms.CheckBox();
            this.AutoUpdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.textProxy = new System.Windows.Forms.TextBox();
            this.checkProxy = new System.Windows.Forms.CheckBox();
            this.webportalGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebportalIdleTimeout)).BeginInit();
            this.updateGroup.SuspendLayout();
            this.DoW_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(351, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 30);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // webportalGroup
            // 
            this.webportalGroup.Controls.Add(this.WebportalIdleTimeout);
            this.webportalGroup.Controls.Add(this.idleLabel);
            this.webportalGroup.Controls.Add(this.checkIdleWebPortal);
            this.webportalGroup.Controls.Add(this.checkStartWebPortal);
            this.webportalGroup.Controls.Add(this.checkRestartWebportal);
            this.webportalGroup.Location = new System.Drawing.Point(10, 171);
            this.webportalGroup.Name = "webportalGroup";
            this.webportalGroup.Size = new System.Drawing.Size(328, 108);
            this.webportalGroup.TabIndex = 19;
            this.webportalGroup.TabStop = false;
            this.webportalGroup.Text = "Webportal Settings:";
            // 
            // WebportalIdleTimeout
            // 
            this.WebportalIdleTimeout.AutoSize = true;
            this.WebportalIdleTimeout.Location = new System.Drawing.Point(210, 76);
            this.WebportalIdleTimeout.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.WebportalIdleTimeout.Name = "WebportalIdleTimeout";
            this.WebportalIdleTimeout.Size = new System.Drawing.Size(47, 20);
            this.WebportalIdleTimeout.TabIndex = 18;
            this.WebportalIdleTimeout.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // idleLabel
            // 
            this.idleLabel.AutoSize = true;
            this.idleLabel.Location = new System.Drawing.Point(263, 78);
            this.idleLabel.Name = "idleLabel";
            this.idleLabel.Size = new System.Drawing.Size(47, 13);
            this.idleLabel.TabIndex = 22;
            this.idleLabel.Text = "seconds";
            // 
            // checkIdleWebPortal
            // 
            this.checkIdleWebPortal.Location = new System.Drawing.Point(22, 78);
            this.checkIdleWebPortal.Name = "checkIdleWebPortal";
            this.checkIdleWebPortal.Size = new System.Drawing.Size(181, 19);
            this.checkIdleWebPortal.TabIndex = 17;
            this.checkIdleWebPortal.Text = "&Close WebPortal when idle for:";
            this.checkIdleWebPortal.UseVisualStyleBackColor = true;
            this.checkIdleWebPortal.CheckedChanged += new System.EventHandler(this.idleCheck_CheckedChanged);
            // 
            // checkStartWebPortal
            // 
            this.checkStartWebPortal.Location = new System.Drawing.Point(22, 25);
            this.checkStartWebPortal.Name = "checkStartWebPortal";
            this.checkStartWebPortal.Size = new System.Drawing.Size(232, 19);
            this.checkStartWebPortal.TabIndex = 15;
            this.checkStartWebPortal.Text = "&Start WebPortal on startup";
            this.checkStartWebPortal.UseVisualStyleBackColor = true;
            // 
            // checkRestartWebportal
            // 
            this.checkRestartWebportal.Location = new System.Drawing.Point(22, 51);
            this.checkRestartWebportal.Name = "checkRestartWebportal";
            this.checkRestartWebportal.Size = new System.Drawing.Size(232, 19);
            this.checkRestartWebportal.TabIndex = 16;
            this.checkRestartWebportal.Text = "&Restart WebPortal every day at update time";
            this.checkRestartWebportal.UseVisualStyleBackColor = true;
            // 
            // updateGroup
            // 
            this.updateGroup.Controls.Add(this.textProxy);
            this.updateGroup.Controls.Add(this.checkProxy);
            this.updateGroup.Controls.Add(this.DoW_panel);
            this.updateGroup.Controls.Add(this.checkStartupCheck);
            this.updateGroup.Controls.Add(this.checkEnableAutoUpdates);
            this.updateGroup.Controls.Add(this.AutoUpdateTimePicker);
            this.updateGroup.Location = new System.Drawing.Point(10, 12);
            this.updateGroup.Name = "updateGroup";
            this.updateGroup.Size = new System.Drawing.Size(405, 153);
            this.updateGroup.TabIndex = 20;
            this.updateGroup.TabStop = false;
            this.updateGroup.Text = "Update Settings:";
            // 
            // DoW_panel
            // 
            this.DoW_panel.Controls.Add(this.label1);
            this.DoW_panel.Controls.Add(this.Day0);
            this.DoW_panel.Controls.Add(this.Day1);
            this.DoW_panel.Controls.Add(this.Day2);
            this.DoW_panel.Controls.Add(this.Day3);
            this.DoW_panel.Controls.Add(this.Day4);
            this.DoW_panel.Controls.Add(this.Day5);
            this.DoW_panel.Controls.Add(this.Day6);
            this.DoW_panel.Location = new System.Drawing.Point(39, 46);
            this.DoW_panel.Name = "DoW_panel";
            this.DoW_panel.Size = new System.Drawing.Size(341, 22);
            this.DoW_panel.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "each week on:";
            // 
            // Day0
            // 
            this.Day0.AutoSize = true;
            this.Day0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day0.Checked = true;
            this.Day0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day0.Location = new System.Drawing.Point(84, 3);
            this.Day0.Name = "Day0";
            this.Day0.Size = new System.Drawing.Size(33, 17);
            this.Day0.TabIndex = 4;
            this.Day0.Text = "S";
            this.Day0.UseVisualStyleBackColor = true;
            // 
            // Day1
            // 
            this.Day1.AutoSize = true;
            this.Day1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day1.Checked = true;
            this.Day1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day1.Location = new System.Drawing.Point(118, 3);
            this.Day1.Name = "Day1";
            this.Day1.Size = new System.Drawing.Size(35, 17);
            this.Day1.TabIndex = 5;
            this.Day1.Text = "M";
            this.Day1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Day1.UseVisualStyleBackColor = true;
            // 
            // Day2
            // 
            this.Day2.AutoSize = true;
            this.Day2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day2.Checked = true;
            this.Day2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day2.Location = new System.Drawing.Point(153, 3);
            this.Day2.Name = "Day2";
            this.Day2.Size = new System.Drawing.Size(33, 17);
            this.Day2.TabIndex = 6;
            this.Day2.Text = "T";
            this.Day2.UseVisualStyleBackColor = true;
            // 
            // Day3
            // 
            this.Day3.AutoSize = true;
            this.Day3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day3.Checked = true;
            this.Day3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day3.Location = new System.Drawing.Point(187, 3);
            this.Day3.Name = "Day3";
            this.Day3.Size = new System.Drawing.Size(37, 17);
            this.Day3.TabIndex = 7;
            this.Day3.Text = "W";
            this.Day3.UseVisualStyleBackColor = true;
            // 
            // Day4
            // 
            this.Day4.AutoSize = true;
            this.Day4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day4.Checked = true;
            this.Day4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day4.Location = new System.Drawing.Point(225, 3);
            this.Day4.Name = "Day4";
            this.Day4.Size = new System.Drawing.Size(39, 17);
            this.Day4.TabIndex = 8;
            this.Day4.Text = "Th";
            this.Day4.UseVisualStyleBackColor = true;
            // 
            // Day5
            // 
            this.Day5.AutoSize = true;
            this.Day5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day5.Checked = true;
            this.Day5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day5.Location = new System.Drawing.Point(268, 3);
            this.Day5.Name = "Day5";
            this.Day5.Size = new System.Drawing.Size(32, 17);
            this.Day5.TabIndex = 9;
            this.Day5.Text = "F";
            this.Day5.UseVisualStyleBackColor = true;
            // 
            // Day6
            // 
            this.Day6.AutoSize = true;
            this.Day6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Day6.Checked = true;
            this.Day6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Day6.Location = new System.Drawing.Point(302, 3);
            this.Day6.Name = "Day6";
            this.Day6.Size = new System.Drawing.Size(33, 17);
            this.Day6.TabIndex = 10;
            this.Day6.Text = "S";
            this.Day6.UseVisualStyleBackColor = true;
            // 
            // checkStartupCheck
            // 
            this.checkStartupCheck.AutoSize = true;
            this.checkStartupCheck.Location = new System.Drawing.Point(23, 74);
            this.checkStartupCheck.Name = "checkStartupCheck";
            this.checkStartupCheck.Size = new System.Drawing.Size(206, 17);
            this.checkStartupCheck.TabIndex = 12;
            this.checkStartupCheck.Text = "Check for software &updates on startup";
            this.checkStartupCheck.UseVisualStyleBackColor = true;
            // 
            // checkEnableAutoUpdates
            // 
            this.checkEnableAutoUpdates.AutoSize = true;
            this.checkEnableAutoUpdates.Location = new System.Drawing.Point(23, 21);
            this.checkEnableAutoUpdates.Name = "checkEnableAutoUpdates";
            this.checkEnableAutoUpdates.Size = new System.Drawing.Size(227, 17);
            this.checkEnableAutoUpdates.TabIndex = 2;
            this.checkEnableAutoUpdates.Text = "&Automatically check and install updates at:";
            this.checkEnableAutoUpdates.UseVisualStyleBackColor = true;
            this.checkEnableAutoUpdates.CheckedChanged += new System.EventHandler(this.checkEnableAutoUpdates_CheckedChanged);
            // 
            // AutoUpdateTimePicker
            // 
            this.AutoUpdateTimePicker.CustomFormat = "hh:mm tt";
            this.AutoUpdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.AutoUpdateTimePicker.Location = new System.Drawing.Point(269, 20);
            this.AutoUpdateTimePicker.Name = "AutoUpdateTimePicker";
            this.AutoUpdateTimePicker.ShowUpDown = true;
            this.AutoUpdateTimePicker.Size = new System.Drawing.Size(89, 20);
            this.AutoUpdateTimePicker.TabIndex = 3;
            this.AutoUpdateTimePicker.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            // 
            // textProxy
            // 
            this.textProxy.Location = new System.Drawing.Point(39, 121);
            this.textProxy.Name = "textProxy";
            this.textProxy.Size = new System.Drawing.Size(341, 20);
            this.textProxy.TabIndex = 14;
            this.textProxy.Visible = false;
            // 
            // checkProxy
            // 
            this.checkProxy.Location = new System.Drawing.Point(23, 97);
            this.checkProxy.Name = "checkProxy";
            this.checkProxy.Size = new System.Drawing.Size(169, 19);
            this.checkProxy.TabIndex = 13;
            this.checkProxy.Text = "Enable &Proxy Server URL:";
            this.checkProxy.UseVisualStyleBackColor = true;
            this.checkProxy.CheckedChanged += new System.EventHandler(this.checkProxy_CheckedChanged);
            // 
            // frmUpdateSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 291);
            this.ControlBox = false;
            this.Controls.Add(this.updateGroup);
            this.Controls.Add(this.webportalGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiveZo Settings";
            this.webportalGroup.ResumeLayout(false);
            this.webportalGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebportalIdleTimeout)).EndInit();
            this.updateGroup.ResumeLayout(false);
            this.updateGroup.PerformLayout();
            this.DoW_panel.ResumeLayout(false);
            this.DoW_panel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox webportalGroup;
        private System.Windows.Forms.NumericUpDown WebportalIdleTimeout;
        private System.Windows.Forms.Label idleLabel;
        private System.Windows.Forms.CheckBox checkIdleWebPortal;
        private System.Windows.Forms.CheckBox checkStartWebPortal;
        private System.Windows.Forms.CheckBox checkRestartWebportal;
        private System.Windows.Forms.GroupBox updateGroup;
        private System.Windows.Forms.Panel DoW_panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Day0;
        private System.Windows.Forms.CheckBox Day1;
        private System.Windows.Forms.CheckBox Day2;
        private System.Windows.Forms.CheckBox Day3;
        private System.Windows.Forms.CheckBox Day4;
        private System.Windows.Forms.CheckBox Day5;
        private System.Windows.Forms.CheckBox Day6;
        private System.Windows.Forms.CheckBox checkStartupCheck;
        private System.Windows.Forms.CheckBox checkEnableAutoUpdates;
        private System.Windows.Forms.DateTimePicker AutoUpdateTimePicker;
        private System.Windows.Forms.TextBox textProxy;
        private System.Windows.Forms.CheckBox checkProxy;
    }
}
