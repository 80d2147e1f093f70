namespace SmartWOL
{
	partial class PluginForm
	{
        //Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
        //Required by Windows Form Designer
		private System.ComponentModel.IContainer components;
		
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.PluginSmartWOL = new System.Windows.Forms.TabPage();
			this.btUpdate = new System.Windows.Forms.Button();
			this.chkPingTimer = new System.Windows.Forms.CheckBox();
			this.btWOL = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lvwComputers = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.ctxMenuComputers = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxMenuComputersAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuComputersCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuComputersEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuComputersRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuComputersSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ctxMenuComputersWakeUp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.lblNotify = new System.Windows.Forms.Label();
			this.tmrPing = new System.Windows.Forms.Timer(this.components);
			this.MainTabControl.SuspendLayout();
			this.PluginSmartWOL.SuspendLayout();
			this.ctxMenuComputers.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTabControl
			// 
			this.MainTabControl.Controls.Add(this.PluginSmartWOL);
			this.MainTabControl.Location = new System.Drawing.Point(0, 27);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(632, 407);
			this.MainTabControl.TabIndex = 0;
			// 
			// PluginSmartWOL
			// 
			this.PluginSmartWOL.Controls.Add(this.btUpdate);
			this.PluginSmartWOL.Controls.Add(this.chkPingTimer);
			this.PluginSmartWOL.Controls.Add(this.btWOL);
			this.PluginSmartWOL.Controls.Add(this.lblStatus);
			this.PluginSmartWOL.Controls.Add(this.lvwComputers);
			this.PluginSmartWOL.Location = new System.Drawing.Point(4, 22);
			this.PluginSmartWOL.Name = "PluginSmartWOL";
			this.PluginSmartWOL.Padding = new System.Windows.Forms.Padding(3);
			this.PluginSmartWOL.Size = new System.Drawing.Size(624, 381);
			this.PluginSmartWOL.TabIndex = 0;
			this.PluginSmartWOL.Text = "SmartWOL";
			this.PluginSmartWOL.UseVisualStyleBackColor = true;
			// 
			// btUpdate
			// 
			this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btUpdate.AutoSize = true;
			this.btUpdate.Location = new System.Drawing.Point(351, 6);
			this.btUpdate.Name = "btUpdate";
			this.btUpdate.Size = new System.Drawing.Size(75, 23);
			this.btUpdate.TabIndex = 6;
			this.btUpdate.Text = "Update";
			this.btUpdate.UseVisualStyleBackColor = true;
			this.btUpdate.Visible = false;
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// chkPingTimer
			// 
			this.chkPingTimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkPingTimer.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkPingTimer.AutoSize = true;
			this.chkPingTimer.Location = new System.Drawing.Point(432, 6);
			this.chkPingTimer.Name = "chkPingTimer";
			this.chkPingTimer.Size = new System.Drawing.Size(103, 23);
			this.chkPingTimer.TabIndex = 5;
			this.chkPingTimer.Text = "Enable Ping-Timer";
			this.chkPingTimer.UseVisualStyleBackColor = true;
			this.chkPingTimer.CheckStateChanged += new System.EventHandler(this.chkPingTimer_CheckStateChanged);
			// 
			// btWOL
			// 
			this.btWOL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btWOL.Enabled = false;
			this.btWOL.Location = new System.Drawing.Point(541, 6);
			this.btWOL.Name = "btWOL";
			this.btWOL.Size = new System.Drawing.Size(75, 23);
			this.btWOL.TabIndex = 4;
			this.btWOL.Text = "Wake up !";
			this.btWOL.UseVisualStyleBackColor = true;
			this.btWOL.Click += new System.EventHandler(this.btWOL_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblStatus.Location = new System.Drawing.Point(3, 360);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(618, 18);
			this.lblStatus.TabIndex = 3;
			this.lblStatus.Text = "Meldungen";
			// 
			// lvwComputers
			// 
			this.lvwComputers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvwComputers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
			this.lvwComputers.ContextMenuStrip = this.ctxMenuComputers;
			this.lvwComputers.FullRowSelect = true;
			this.lvwComputers.GridLines = true;
			this.lvwComputers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwComputers.Location = new System.Drawing.Point(8, 35);
			this.lvwComputers.Name = "lvwComputers";
			this.lvwComputers.ShowItemToolTips = true;
			this.lvwComputers.Size = new System.Drawing.Size(608, 322);
			this.lvwComputers.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvwComputers.TabIndex = 1;
			this.lvwComputers.UseCompatibleStateImageBehavior = false;
			this.lvwComputers.View = System.Windows.Forms.View.Details;
			this.lvwComputers.SelectedIndexChanged += new System.EventHandler(this.lvwComputers_SelectedIndexChanged);
			this.lvwComputers.DoubleClick += new System.EventHandler(this.lvwComputers_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 140;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Description";
			this.columnHeader2.Width = 180;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "MAC-Address";
			this.columnHeader3.Width = 110;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "IP-Address";
			this.columnHeader4.Width = 100;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Ping (ms)";
			this.columnHeader5.Width = 55;
			// 
			// ctxMenuComputers
			// 
			this.ctxMenuComputers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuComputersAdd,
            this.ctxMenuComputersCopy,
            this.ctxMenuComputersEdit,
            this.ctxMenuComputersRemove,
            this.ctxMenuComputersSeparator1,
            this.ctxMenuComputersWakeUp});
			this.ctxMenuComputers.Name = "ctxMenuComputers";
			this.ctxMenuComputers.Size = new System.Drawing.Size(175, 120);
			this.ctxMenuComputers.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenuComputers_Opening);
			// 
			// ctxMenuComputersAdd
			// 
			this.ctxMenuComputersAdd.Name = "ctxMenuComputersAdd";
			this.ctxMenuComputersAdd.Size = new System.Drawing.Size(174, 22);
			this.ctxMenuComputersAdd.Text = "Add Computer";
			this.ctxMenuComputersAdd.Click += new System.EventHandler(this.ctxMenuComputersAdd_Click);
			// 
			// ctxMenuComputersCopy
			// 
			this.ctxMenuComputersCopy.Name = "ctxMenuComputersCopy";
			this.ctxMenuComputersCopy.Size = new System.Drawing.Size(174, 22);
			this.ctxMenuComputersCopy.Text = "Copy Computer";
			this.ctxMenuComputersCopy.Click += new System.EventHandler(this.ctxMenuComputersCopy_Click);
			// 
			// ctxMenuComputersEdit
			// 
			this.ctxMenuComputersEdit.Name = "ctxMenuComputersEdit";
			this.ctxMenuComputersEdit.Size = new System.Drawing.Size(174, 22);
			this.ctxMenuComputersEdit.Text = "Edit Computer";
			this.ctxMenuComputersEdit.Click += new System.EventHandler(this.ctxMenuComputersEdit_Click);
			// 
			// ctxMenuComputersRemove
			// 
			this.ctxMenuComputersRemove.Name = "ctxMenuComputersRemove";
			this.ctxMenuComputersRemove.Size = new System.Drawing.Size(174, 22);
			this.ctxMenuComputersRemove.Text = "Remove Computer";
			this.ctxMenuComputersRemove.Click += new System.EventHandler(this.ctxMenuComputersRemove_Click);
			// 
			// ctxMenuComputersSeparator1
			// 
			this.ctxMenuComputersSeparator1.Name = "ctxMenuComputersSeparator1";
			this.ctxMenuComputersSeparator1.Size = new System.Drawing.Size(171, 6);
			// 
			// ctxMenuComputersWakeUp
			// 
			this.ctxMenuComputersWakeUp.Name = "ctxMenuComputersWakeUp";
			this.ctxMenuComputersWakeUp.Size = new System.Drawing.Size(174, 22);
			this.ctxMenuComputersWakeUp.Text = "Wake up !";
			this.ctxMenuComputersWakeUp.Click += new System.EventHandler(this.ctxMenuComputersWakeUp_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(634, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// lblNotify
			// 
			this.lblNotify.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNotify.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblNotify.Location = new System.Drawing.Point(0, 437);
			this.lblNotify.Name = "lblNotify";
			this.lblNotify.Size = new System.Drawing.Size(634, 18);
			this.lblNotify.TabIndex = 2;
			this.lblNotify.Text = "Meldungen";
			// 
			// tmrPing
			// 
			this.tmrPing.Interval = 5000;
			this.tmrPing.Tick += new System.EventHandler(this.tmrPing_Tick);
			// 
			// PluginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.lblNotify);
			this.Controls.Add(this.MainTabControl);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "PluginForm";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.PluginForm_Load);
			this.MainTabControl.ResumeLayout(false);
			this.PluginSmartWOL.ResumeLayout(false);
			this.PluginSmartWOL.PerformLayout();
			this.ctxMenuComputers.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.TabControl MainTabControl;
		private System.Windows.Forms.TabPage PluginSmartWOL;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ListView lvwComputers;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblNotify;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btWOL;
		private System.Windows.Forms.ContextMenuStrip ctxMenuComputers;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuComputersAdd;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuComputersEdit;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuComputersRemove;
		private System.Windows.Forms.ToolStripSeparator ctxMenuComputersSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuComputersWakeUp;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuComputersCopy;
		private System.Windows.Forms.CheckBox chkPingTimer;
		private System.Windows.Forms.Button btUpdate;
		internal System.Windows.Forms.Timer tmrPing;
	}
}
