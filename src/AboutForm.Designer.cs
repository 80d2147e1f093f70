namespace SmartWOL
{
	partial class AboutForm
	{
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Size = new System.Drawing.Size(290, 26);
			this.lblName.Text = "SmartWOL";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 42);
			this.lblVersion.AutoSize = true;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(12, 64);
			this.lblDescription.Size = new System.Drawing.Size(290, 32);
			this.lblDescription.Text = "Wakes computers up by Wake-on-LAN and shows which of them answer a ping.";
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(227, 104);
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.btOK;
			this.ClientSize = new System.Drawing.Size(314, 139);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About SmartWOL";
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Button btOK;
	}
}
