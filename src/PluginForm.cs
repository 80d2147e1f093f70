/*
 * Hosts the SmartWOL plugin: it builds the helper objects, loads the computer list from the shared
 * configuration into the list view, and lets the user add, copy, edit, remove, wake and ping
 * computers from a context menu and buttons. Every add, copy, edit or remove goes through
 * _MainFunctions, saves the configuration and then rebuilds the whole list with UpdateList. Each
 * list item's Tag holds its CComputer and its Name holds the computer name, which is how the
 * handlers and UpdatePing get from a row back to its computer. A ping timer repeatedly pings every
 * listed computer with a valid IP, and UpdatePing colours one row by its latency. A separate
 * update path asks _Updater for a newer version and reacts through four event handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
namespace SmartWOL
{
	public partial class PluginForm : Form, SmartTools.ISmartTools
	{
		/// <summary>
		/// Status and activity messages for the plugin, written to lblStatus.
		/// </summary>
		private SmartTools.CNotifier _Messages;
		private CMainFunctions _MainFunctions;
        private SmartTools.CUpdater _Updater;
		public string AppVersion
		{
			get
			{
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
			}
		}

		public PluginForm() : base()
		{
		    //This call is required by the Windows Form Designer.
		    InitializeComponent();
		}

		private void PluginForm_Load(System.Object sender, System.EventArgs e)
		{
			// Runs the same setup the interface method Initialize does, with an empty parameter
			// string.
			Initialize("");
		}

		public void Cleanup()
		{
		}

		public void Initialize(string p_Parameters)
		{
			_MainFunctions = new CMainFunctions();

			// _Messages must exist before LoadConfig, because UpdateList reports its progress
			// through it.
			_Messages = new SmartTools.CNotifier(lblStatus, "Standby");
            
			_Updater = new SmartTools.CUpdater(AppVersion, "http://updates.example/SmartTools/Updates/SmartWOL/", System.Reflection.Assembly.GetExecutingAssembly().Location, "Version.txt", "", System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.ToString());
			_Updater.OnError += UpdaterError;
			_Updater.OnNoNewVersion += UpdaterNoNewVersion;
			_Updater.OnNewVersion += UpdaterNewVersion;
			_Updater.OnMainFileDownloaded += UpdaterDownloaded;

			_MainFunctions.MainForm = this;
			_MainFunctions.Messages = _Messages;

			LoadConfig();
		}

		public void LoadConfig()
		{
			_MainFunctions.LoadConfig();

			//Update Ping-Timer
			if (CMainFunctions.Config.General.StartTimer == 1 || (CMainFunctions.Config.General.RememberTimer == 1 && CMainFunctions.Config.General.TimerState == 1))
			{
				// Setting the state raises CheckStateChanged only if the box was not already
				// checked, and that handler starts the ping timer; UpdateList runs afterwards, so
				// the reloaded rows are pinged from the timer's first tick.
				chkPingTimer.CheckState = CheckState.Checked;
			}
			//Update List
			UpdateList();
		}

		public void Options()
		{
			// The dialog is filled from the shared configuration; on any result other than OK
			// nothing is written back or saved.
			OptionForm fOptions = new OptionForm();
			fOptions.chkRememberTimer.Checked = (CMainFunctions.Config.General.RememberTimer == 1);
			fOptions.chkStartTimer.Checked = (CMainFunctions.Config.General.StartTimer == 1);
			fOptions.udInterval.Value = CMainFunctions.Config.General.PingTimer;
			fOptions.udTimeout.Value = CMainFunctions.Config.General.PingTimeout;
			fOptions.btAlive.BackColor = Color.FromArgb(CMainFunctions.Config.General.AliveColor);
			fOptions.btDead.BackColor = Color.FromArgb(CMainFunctions.Config.General.DeadColor);

			if (fOptions.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				CMainFunctions.Config.General.RememberTimer = (fOptions.chkRememberTimer.Checked ? 1 : 0);
				CMainFunctions.Config.General.StartTimer = (fOptions.chkStartTimer.Checked ? 1 : 0);
				CMainFunctions.Config.General.PingTimer = Convert.ToInt32(fOptions.udInterval.Value);
				CMainFunctions.Config.General.PingTimeout = Convert.ToInt32(fOptions.udTimeout.Value);
				CMainFunctions.Config.General.AliveColor = fOptions.btAlive.BackColor.ToArgb();
				CMainFunctions.Config.General.DeadColor = fOptions.btDead.BackColor.ToArgb();

				//Update Ping-Timeout for all Computers
				for (int i = 0; i < _MainFunctions.ComputerCount; i++)
				{
					// A changed timeout is pushed to computers that already exist, not only stored
					// in the configuration; the new interval is picked up by tmrPing_Tick on its
					// next tick.
					_MainFunctions.GetComputer(i).Timeout = Convert.ToInt32(fOptions.udTimeout.Value);
				}
				
				_MainFunctions.SaveConfig();
			}

		}

		public object ReturnPluginTab()
		{
			// Returns the designer-built tab page, not the form itself.
			return PluginSmartWOL;
		}

		public void SaveConfig()
		{
			_MainFunctions.SaveConfig();
		}

		public void ShowAboutBox()
		{
			AboutForm fAbout = new AboutForm();
			fAbout.ShowDialog();
		}

		public void UpdateCheck()
		{
			// The activity is given two steps: one is done here and the other by the handler that
			// receives the result.
			_Messages.ActivityStart("Checking for Updates...", 2);
			_Messages.ActivityDo();

			_Updater.CheckUpdate();
		}
        
		private void UpdaterError(string p_Message)
		{
			// An error ends the activity without its second step.
			_Messages.ActivityEnd();
			_Messages.AddMessage("An error occured while Updating: " + p_Message);
		}
		private void UpdaterNoNewVersion()
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();
		}
		private void UpdaterNewVersion(string p_Version)
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();

			_Messages.AddMessage("A new version is available online. The Update-button is enabled now.");
			btUpdate.Text = "Update (" + p_Version + ")";
			btUpdate.Visible = true;
		}
		private void UpdaterDownloaded()
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();

			_Messages.AddMessage("The update for this plugin has been downloaded. It will be activated the next time you start SmartTools.");
		}
        
		private void btUpdate_Click(System.Object sender, System.EventArgs e)
		{
			// The button stays hidden until UpdaterNewVersion shows it again.
			btUpdate.Visible = false;
			
			_Messages.ActivityStart("The Update is being downloaded...", 2);
			_Updater.GetMainFile();
			_Messages.ActivityDo();
		}

		private void btWOL_Click(System.Object sender, System.EventArgs e)
		{
			// Wakes every selected computer, exactly as the context menu entry does.
			ctxMenuComputersWakeUp_Click(sender, e);
		}
		/// <summary>
		/// Sets the menu entries and btWOL from the selection count; Add is never changed and so is
		/// always visible. Copy and Edit need exactly one item because they read SelectedItems[0],
		/// while Remove and Wake up act on all selected items.
		/// </summary>
		private void ctxMenuComputers_Opening(System.Object sender, CancelEventArgs e)
		{
			//Visible/Enabled State of ContextMenu entries handling
			//Case nothing selected:
			if (lvwComputers.SelectedItems.Count == 0)
			{
				ctxMenuComputersCopy.Visible = false;
				ctxMenuComputersEdit.Visible = false;
				ctxMenuComputersRemove.Visible = false;
				ctxMenuComputersSeparator1.Visible = false;
				ctxMenuComputersWakeUp.Visible = false;
				btWOL.Enabled = false;
			}

			//Case one Computer selected:
			if (lvwComputers.SelectedItems.Count == 1)
			{
				ctxMenuComputersCopy.Visible = true;
				ctxMenuComputersEdit.Visible = true;
				ctxMenuComputersRemove.Visible = true;
				ctxMenuComputersSeparator1.Visible = true;
				ctxMenuComputersWakeUp.Visible = true;
				btWOL.Enabled = true;
			}

			//Case multiple Computer selected:
			if (lvwComputers.SelectedItems.Count > 1)
			{
				ctxMenuComputersCopy.Visible = false;
				ctxMenuComputersEdit.Visible = false;
				ctxMenuComputersRemove.Visible = true;
				ctxMenuComputersSeparator1.Visible = true;
				ctxMenuComputersWakeUp.Visible = true;
				btWOL.Enabled = true;
			}
		}
		private void ctxMenuComputersAdd_Click(System.Object sender, System.EventArgs e)
		{
			// The same dialog instance is reopened on a duplicate name, so the values the user
			// typed are kept for the retry; Cancel ends the loop without changes.
			ComputerDetailForm _ComputerDetailForm = new ComputerDetailForm();
			bool _finished = false;
			CComputer _Computer;
			while (!_finished)
			{
				if (_ComputerDetailForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (!_MainFunctions.ComputerExists(_ComputerDetailForm.txtName.Text))
					{
						_Computer = new CComputer(_ComputerDetailForm.txtName.Text);
						_Computer.Description = _ComputerDetailForm.txtDesc.Text;
						_Computer.MacAddress = _ComputerDetailForm.txtMac.Text;
						_Computer.IpAddress = _ComputerDetailForm.txtIp.Text;
						_MainFunctions.AddComputer(_Computer);
						_MainFunctions.SaveConfig();
						UpdateList();
						_finished = true;
					}
					else
					{
						MessageBox.Show("This Computer already exists!", "SmartWOL.AddComputer: Already exists", MessageBoxButtons.OK);
					}
				}
				else
				{
					_finished = true;
				}
			}
		}

		private void ctxMenuComputersCopy_Click(object sender, EventArgs e)
		{
			ComputerDetailForm _ComputerDetailForm = new ComputerDetailForm();
			bool _finished = false;
			CComputer _Computer;
			string _OldName;

			// The only duplicate check is against the source's name: a copy is added when the name
			// was changed, otherwise a message is shown and the dialog reopens.
			_Computer = (CComputer)lvwComputers.SelectedItems[0].Tag;
			_ComputerDetailForm.txtName.Text = _Computer.Name;
			_ComputerDetailForm.txtDesc.Text = _Computer.Description;
			_ComputerDetailForm.txtMac.Text = _Computer.MacAddress;
			_ComputerDetailForm.txtIp.Text = _Computer.IpAddress;
			_OldName = _ComputerDetailForm.txtName.Text;

			while (!_finished)
			{
				if (_ComputerDetailForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (_ComputerDetailForm.txtName.Text != _OldName)
					{
						_Computer = new CComputer(_ComputerDetailForm.txtName.Text);
						_Computer.Description = _ComputerDetailForm.txtDesc.Text;
						_Computer.MacAddress = _ComputerDetailForm.txtMac.Text;
						_Computer.IpAddress = _ComputerDetailForm.txtIp.Text;
						_MainFunctions.AddComputer(_Computer);
						_MainFunctions.SaveConfig();
						UpdateList();
						_finished = true;
					}
					else
					{
						MessageBox.Show("This Computer already exists!", "SmartWOL.CopyComputer: Already exists", MessageBoxButtons.OK);
					}
				}
				else
				{
					_finished = true;
				}
			}
		}

		private void ctxMenuComputersEdit_Click(System.Object sender, System.EventArgs e)
		{
			ComputerDetailForm _ComputerDetailForm = new ComputerDetailForm();
			bool _finished = false;
			CComputer _Computer;
			string _OldName;

			// Saving builds a new CComputer from the dialog, then removes the entry under its old
			// name and adds the new one, so a rename replaces the old entry.
			_Computer = (CComputer)lvwComputers.SelectedItems[0].Tag;
			_ComputerDetailForm.txtName.Text = _Computer.Name;
			_ComputerDetailForm.txtDesc.Text = _Computer.Description;
			_ComputerDetailForm.txtMac.Text = _Computer.MacAddress;
			_ComputerDetailForm.txtIp.Text = _Computer.IpAddress;
			_OldName = _ComputerDetailForm.txtName.Text;
			
			while (!_finished)
			{
				if (_ComputerDetailForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					_Computer = new CComputer(_ComputerDetailForm.txtName.Text);
					_Computer.Description = _ComputerDetailForm.txtDesc.Text;
					_Computer.MacAddress = _ComputerDetailForm.txtMac.Text;
					_Computer.IpAddress = _ComputerDetailForm.txtIp.Text;
					_MainFunctions.RemoveComputer(_OldName);
					_MainFunctions.AddComputer(_Computer);
					_MainFunctions.SaveConfig();
					UpdateList();
					_finished = true;
				}
				else
				{
					_finished = true;
				}
			}
		}
		private void ctxMenuComputersRemove_Click(System.Object sender, System.EventArgs e)
		{
			CComputer _Computer;
			// The prompt shows the selection count, e.g. "Delete 3 Computer(s)?"; only No aborts.
			if (MessageBox.Show("Delete " + lvwComputers.SelectedItems.Count.ToString() + " Computer(s)?", "SmartWOL.DeleteComputers: Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			foreach (ListViewItem item in lvwComputers.SelectedItems)
			{
				_Computer = (CComputer)item.Tag;
				_MainFunctions.RemoveComputer(_Computer.Name);
			}
			// Saves once and rebuilds the list after all removals.
			_MainFunctions.SaveConfig();
			UpdateList();
		}
		private void ctxMenuComputersWakeUp_Click(System.Object sender, System.EventArgs e)
		{
			CComputer _Computer;
			// Each selected computer gets its own message, so waking three computers adds three
			// messages.
			foreach (ListViewItem item in lvwComputers.SelectedItems)
			{
				_Computer = (CComputer)item.Tag;
				if (_Computer.HasValidMAC)
				{
					if (_Computer.WakeOnLan())
					{
						_Messages.AddMessage("Wake-up packet has been sent to " + _Computer.MacAddress + " !");
					}
					else
					{
						_Messages.AddMessage("Failed to send Wake-up packet! Check the MAC address.");
					}
				}
				else
				{
					_Messages.AddMessage("MAC address " + _Computer.MacAddress + " is invalid!");
				}
			}
		}
		private void lvwComputers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reuses the menu logic so btWOL's enabled state follows the selection even when the
			// menu is never opened.
			ctxMenuComputers_Opening(sender, new CancelEventArgs());
		}

		private void lvwComputers_DoubleClick(object sender, EventArgs e)
		{
			// Edit is only started for exactly one selected row because it reads SelectedItems[0].
			if (lvwComputers.SelectedItems.Count != 1)
			{
				return;
			}
			ctxMenuComputersEdit_Click(sender, e);
		}

		private void chkPingTimer_CheckStateChanged(object sender, EventArgs e)
		{
			tmrPing.Enabled = chkPingTimer.Checked;
			if (tmrPing.Enabled)
			{
				// The first tick comes after at most 500 ms: with PingTimer 5000 it fires after
				// 500 ms, and tmrPing_Tick then sets the interval to 5000.
				tmrPing.Interval = Math.Min(500, CMainFunctions.Config.General.PingTimer);
			}
			foreach (ListViewItem item in lvwComputers.Items)
			{
				if (tmrPing.Enabled)
				{
					if (((CComputer)item.Tag).HasValidIP)
					{
						((CComputer)item.Tag).Ping();
					}
				}
				else
				{
					// Turning the timer off resets each row's colour, the computer's ping state
					// and the Ping cell.
					item.BackColor = SystemColors.Window;
					((CComputer)item.Tag).PingReset();
					item.SubItems["Ping"].Text = "";
				}
			}
		}

		private void tmrPing_Tick(object sender, EventArgs e)
		{
			// Reapplies the configured interval on every tick, so the short first interval is used
			// once and a value changed in Options takes effect from the next tick.
			tmrPing.Interval = CMainFunctions.Config.General.PingTimer;
			foreach (ListViewItem item in lvwComputers.Items)
			{
				if (((CComputer)item.Tag).HasValidIP)
				{
					((CComputer)item.Tag).Ping();
				}
			}
		}
		public void UpdatePing(string p_ComputerName)
		{
			ListViewItem _ListViewItem;
			CComputer _Computer;

			// Looks the row up by its key, which UpdateList sets to the computer name; an unknown
			// name returns without changes.
			_ListViewItem = lvwComputers.Items[p_ComputerName];
			if (_ListViewItem == null)
			{
				return;
			}
			_Computer = (CComputer)_ListViewItem.Tag;
			// A latency of -1 marks the computer as not reachable: the row gets the dead colour
			// and an empty Ping cell; any other value shows the alive colour and the latency in
			// ms.
			if (_Computer.Latency != -1)
			{
				_ListViewItem.BackColor = Color.FromArgb(CMainFunctions.Config.General.AliveColor);
				_ListViewItem.SubItems["Ping"].Text = _Computer.Latency.ToString();
			}
			else
			{
				_ListViewItem.BackColor = Color.FromArgb(CMainFunctions.Config.General.DeadColor);
				_ListViewItem.SubItems["Ping"].Text = "";
			}
		}
		private void UpdateList()
		{
			ListViewItem _ListViewItem;
			ListViewItem.ListViewSubItem _ListViewItemSubItem;

			// The activity has one step per computer, matching the single ActivityDo at the start
			// of each loop pass.
			_Messages.ActivityStart("Loading Computers from Config...", _MainFunctions.ComputerCount);

			// Clearing drops the selection and the displayed ping results; the Ping cell stays
			// empty until the next ping result.
			lvwComputers.Items.Clear();
			for (int i = 0; i < _MainFunctions.ComputerCount; i++)
			{
				_Messages.ActivityDo();

				//Create new ListViewItem with Text = Computer's name and data = Computer itself
				_ListViewItem = new ListViewItem();
				_ListViewItem.Name = _MainFunctions.GetComputer(i).Name;
				_ListViewItem.Tag = _MainFunctions.GetComputer(i);
				_ListViewItem.Text = _MainFunctions.GetComputer(i).Name;

				//Create and Add Subitems
				//Item 1
				_ListViewItemSubItem = new ListViewItem.ListViewSubItem();
				// Sub-items are named so other methods can find them by key; their order matches
				// the Description, MAC-Address, IP-Address and Ping columns.
				_ListViewItemSubItem.Name = "Description";
				_ListViewItemSubItem.Text = _MainFunctions.GetComputer(i).Description;
				_ListViewItem.SubItems.Add(_ListViewItemSubItem);
				//Item 2
				_ListViewItemSubItem = new ListViewItem.ListViewSubItem();
				_ListViewItemSubItem.Name = "MAC";
				_ListViewItemSubItem.Text = _MainFunctions.GetComputer(i).MacAddress;
				_ListViewItem.SubItems.Add(_ListViewItemSubItem);
				//Item 3
				_ListViewItemSubItem = new ListViewItem.ListViewSubItem();
				_ListViewItemSubItem.Name = "IP";
				_ListViewItemSubItem.Text = _MainFunctions.GetComputer(i).IpAddress;
				_ListViewItem.SubItems.Add(_ListViewItemSubItem);
				//Item 4
				_ListViewItemSubItem = new ListViewItem.ListViewSubItem();
				_ListViewItemSubItem.Name = "Ping";
				_ListViewItemSubItem.Text = "";
				_ListViewItem.SubItems.Add(_ListViewItemSubItem);

				//Add item to List
				lvwComputers.Items.Add(_ListViewItem);
			}
			_Messages.ActivityEnd();
		}
	}
}
