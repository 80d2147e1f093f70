namespace SmartWOL
{
	partial class ComputerDetailForm
	{
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblMac = new System.Windows.Forms.Label();
			this.txtMac = new System.Windows.Forms.TextBox();
			this.lblIp = new System.Windows.Forms.Label();
			this.txtIp = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.AutoSize = true;
			this.lblName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(105, 12);
			this.txtName.Size = new System.Drawing.Size(200, 20);
			// 
			// lblDesc
			// 
			this.lblDesc.Location = new System.Drawing.Point(12, 41);
			this.lblDesc.AutoSize = true;
			this.lblDesc.Text = "Description";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(105, 38);
			this.txtDesc.Size = new System.Drawing.Size(200, 20);
			// 
			// lblMac
			// 
			this.lblMac.Location = new System.Drawing.Point(12, 67);
			this.lblMac.AutoSize = true;
			this.lblMac.Text = "MAC-Address";
			// 
			// txtMac
			// 
			this.txtMac.Location = new System.Drawing.Point(105, 64);
			this.txtMac.Size = new System.Drawing.Size(200, 20);
			// 
			// lblIp
			// 
			this.lblIp.Location = new System.Drawing.Point(12, 93);
			this.lblIp.AutoSize = true;
			this.lblIp.Text = "IP-Address";
			// 
			// txtIp
			// 
			this.txtIp.Location = new System.Drawing.Point(105, 90);
			this.txtIp.Size = new System.Drawing.Size(200, 20);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(149, 122);
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(230, 122);
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.Text = "Cancel";
			// 
			// ComputerDetailForm
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(317, 157);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.lblMac);
			this.Controls.Add(this.txtMac);
			this.Controls.Add(this.lblIp);
			this.Controls.Add(this.txtIp);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Computer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDesc;
		internal System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label lblMac;
		internal System.Windows.Forms.TextBox txtMac;
		private System.Windows.Forms.Label lblIp;
		internal System.Windows.Forms.TextBox txtIp;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
	}
}
