namespace SmartWOL
{
	partial class OptionForm
	{
		private void InitializeComponent()
		{
			this.chkRememberTimer = new System.Windows.Forms.CheckBox();
			this.chkStartTimer = new System.Windows.Forms.CheckBox();
			this.lblInterval = new System.Windows.Forms.Label();
			this.udInterval = new System.Windows.Forms.NumericUpDown();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.udTimeout = new System.Windows.Forms.NumericUpDown();
			this.btAlive = new System.Windows.Forms.Button();
			this.btDead = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// chkRememberTimer
			// 
			this.chkRememberTimer.Location = new System.Drawing.Point(12, 12);
			this.chkRememberTimer.Size = new System.Drawing.Size(290, 20);
			this.chkRememberTimer.Text = "Remember the Ping-Timer's state";
			// 
			// chkStartTimer
			// 
			this.chkStartTimer.Location = new System.Drawing.Point(12, 38);
			this.chkStartTimer.Size = new System.Drawing.Size(290, 20);
			this.chkStartTimer.Text = "Start the Ping-Timer at start";
			// 
			// lblInterval
			// 
			this.lblInterval.Location = new System.Drawing.Point(12, 68);
			this.lblInterval.AutoSize = true;
			this.lblInterval.Text = "Ping interval (ms)";
			// 
			// udInterval
			// 
			this.udInterval.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
			this.udInterval.Location = new System.Drawing.Point(182, 66);
			this.udInterval.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
			this.udInterval.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.udInterval.Size = new System.Drawing.Size(120, 20);
			// 
			// lblTimeout
			// 
			this.lblTimeout.Location = new System.Drawing.Point(12, 94);
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Text = "Ping timeout (ms)";
			// 
			// udTimeout
			// 
			this.udTimeout.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.udTimeout.Location = new System.Drawing.Point(182, 92);
			this.udTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
			this.udTimeout.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.udTimeout.Size = new System.Drawing.Size(120, 20);
			// 
			// btAlive
			// 
			this.btAlive.Location = new System.Drawing.Point(12, 122);
			this.btAlive.Size = new System.Drawing.Size(140, 23);
			this.btAlive.Text = "Alive colour";
			this.btAlive.Click += new System.EventHandler(this.btColor_Click);
			// 
			// btDead
			// 
			this.btDead.Location = new System.Drawing.Point(162, 122);
			this.btDead.Size = new System.Drawing.Size(140, 23);
			this.btDead.Text = "Dead colour";
			this.btDead.Click += new System.EventHandler(this.btColor_Click);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(146, 160);
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(227, 160);
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.Text = "Cancel";
			// 
			// OptionForm
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(314, 195);
			this.Controls.Add(this.chkRememberTimer);
			this.Controls.Add(this.chkStartTimer);
			this.Controls.Add(this.lblInterval);
			this.Controls.Add(this.udInterval);
			this.Controls.Add(this.lblTimeout);
			this.Controls.Add(this.udTimeout);
			this.Controls.Add(this.btAlive);
			this.Controls.Add(this.btDead);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SmartWOL Options";
			((System.ComponentModel.ISupportInitialize)(this.udInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
			this.ResumeLayout(false);
		}
		internal System.Windows.Forms.CheckBox chkRememberTimer;
		internal System.Windows.Forms.CheckBox chkStartTimer;
		private System.Windows.Forms.Label lblInterval;
		internal System.Windows.Forms.NumericUpDown udInterval;
		private System.Windows.Forms.Label lblTimeout;
		internal System.Windows.Forms.NumericUpDown udTimeout;
		internal System.Windows.Forms.Button btAlive;
		internal System.Windows.Forms.Button btDead;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
	}
}
