/*
 * Drives the plug-in through its form as a user would: it starts it as the host does and reaches
 * its private controls and methods by reflection. A WinForms timer answers each modal dialog from
 * a queue that is filled before the click that opens it, and records each dialog's title so a test
 * can check which dialogs came and in what order. Ping and update completions come back to the
 * test thread through a WindowsFormsSynchronizationContext and are awaited by pumping messages.
 * Each test gets a fresh config folder, and calling Start again stands for the next program start
 * reading what was saved. Tests run one at a time because they share the static config,
 * environment variables, the default web proxy and UDP port 9.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartWOL.Tests
{
	//Runs the plug-in as the host does: Initialize(""), its tab in a shown window, its menu entries and dialogs
	public class CPluginFormTests : IDisposable
	{
		/// <summary>
		/// Holds every form Start creates, both the plug-in and its host window, so that Dispose
		/// can close them after each test.
		/// </summary>
		private List<Form> _Started = new List<Form>();
		/// <summary>
		/// Answers are used in the order the dialogs appear; a dialog that finds the queue empty is
		/// cancelled.
		/// </summary>
		private Queue<Action<Form>> _Answers = new Queue<Action<Form>>();
		/// <summary>
		/// Holds the titles of the dialogs seen, in order; Add clears it, so assertions see only
		/// the dialogs from the test's own steps.
		/// </summary>
		private List<string> _Shown = new List<string>();
		private System.Windows.Forms.Timer _DialogTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Holds the dialog already answered, so it is not answered again on the ticks before it
		/// has closed.
		/// </summary>
		private Form _Answered;
		private string _ConfigHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private PluginForm _Form;

		public CPluginFormTests()
		{
			Directory.CreateDirectory(_ConfigHome);
			// On Linux, .NET takes the ApplicationData folder from XDG_CONFIG_HOME, so the
			// plug-in's config file is read from and saved to this fresh folder and no test sees
			// another's settings.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _ConfigHome);
			// Ping.SendAsync and WebClient raise their completion events on the context that was
			// current when they started; with this one, the events are posted to this thread and
			// run during Until's Application.DoEvents.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			_DialogTimer.Interval = 50;
			_DialogTimer.Tick += AnswerDialog;
			// The timer also ticks inside the message loop that ShowDialog runs, which is what
			// lets AnswerDialog close a dialog opened by a click that blocks.
			_DialogTimer.Start();
			_Form = Start();
		}

		public void Dispose()
		{
			_DialogTimer.Dispose();
			_Started.ForEach(_Open => _Open.Dispose());
			// The recursive delete also removes the config file and anything else the plug-in
			// wrote in that folder.
			Directory.Delete(_ConfigHome, true);
		}

		/// <summary>
		/// Builds what the host builds: Initialize with an empty parameter string, then the
		/// returned tab in a tab control on a shown window. Calling it again inside a test stands
		/// for the next program start, which loads the config the earlier form saved.
		/// </summary>
		private PluginForm Start()
		{
			PluginForm _Plugin = new PluginForm();
			Form _Host = new Form();
			TabControl _Tabs = new TabControl();
			_Plugin.Initialize("");
			_Tabs.TabPages.Add((TabPage)_Plugin.ReturnPluginTab());
			_Host.Controls.Add(_Tabs);
			_Host.Show();
			_Started.Add(_Plugin);
			_Started.Add(_Host);
			return _Plugin;
		}

		private static T Get<T>(object p_Object, string p_Field)
		{
			// GetField gives null for a name that does not exist, so a renamed control makes this
			// line throw a NullReferenceException.
			return (T)p_Object.GetType().GetField(p_Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(p_Object);
		}

		private ListView List
		{
			get { return Get<ListView>(_Form, "lvwComputers"); }
		}

		private string Status
		{
			get { return Get<Label>(_Form, "lblStatus").Text; }
		}

		private string Row(string p_Name)
		{
			// Looks the row up by its key, the item's Name, and joins its cells; a computer with
			// only a name gives "pc1||||", whose empty cells are the description, MAC, IP and
			// ping.
			return string.Join("|", List.Items[p_Name].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(_SubItem => _SubItem.Text));
		}

		private void Click(string p_Control)
		{
			object _Control = Get<object>(_Form, p_Control);
			// Button and ToolStripItem both have PerformClick, but no shared type declares it, so
			// it is called by reflection.
			_Control.GetType().GetMethod("PerformClick").Invoke(_Control, null);
		}

		private void Select(params string[] p_Names)
		{
			foreach (ListViewItem _Item in List.Items)
			{
				// Every row not named is deselected, so Select() with no names clears the whole
				// selection.
				_Item.Selected = p_Names.Contains(_Item.Name);
			}
		}

		//Answers each dialog the program shows with the next queued answer, or with Cancel, and notes its title
		private void AnswerDialog(object sender, EventArgs e)
		{
			Form _Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(_Open => _Open.Modal && _Open.Visible);
			// A dialog stays open for some ticks after its answer, so only a dialog that differs
			// from the last one answered is handled; setting DialogResult on a modal form closes
			// it.
			if (_Dialog != _Answered && _Dialog != null)
			{
				_Answered = _Dialog;
				_Shown.Add(_Dialog.Text);
				(_Answers.Count > 0 ? _Answers.Dequeue() : Press(DialogResult.Cancel))(_Dialog);
			}
			else if (_Dialog == null)
			{
				// With no dialog open the mark is cleared, so a form that is shown again later
				// gets answered again.
				_Answered = null;
			}
		}

		private void Answer(params Action<Form>[] p_Answers)
		{
			// Answers are queued in order: the first one goes to the next dialog shown.
			Array.ForEach(p_Answers, _Answers.Enqueue);
		}

		private static Action<Form> Press(DialogResult p_Result)
		{
			return _Dialog => _Dialog.DialogResult = p_Result;
		}

		/// <summary>
		/// Fills the computer dialog's four boxes and confirms; optional fields left out leave the
		/// MAC, IP and description empty.
		/// </summary>
		private static Action<Form> Fill(string p_Name, string p_Mac = "", string p_Ip = "", string p_Description = "")
		{
			return _Dialog =>
			{
				Get<TextBox>(_Dialog, "txtName").Text = p_Name;
				Get<TextBox>(_Dialog, "txtDesc").Text = p_Description;
				Get<TextBox>(_Dialog, "txtMac").Text = p_Mac;
				Get<TextBox>(_Dialog, "txtIp").Text = p_Ip;
				_Dialog.DialogResult = DialogResult.OK;
			};
		}

		private void Add(string p_Name, string p_Mac = "", string p_Ip = "")
		{
			// The answer has to be queued before the click, because the click blocks inside the
			// dialog until AnswerDialog handles it.
			Answer(Fill(p_Name, p_Mac, p_Ip));
			Click("ctxMenuComputersAdd");
			_Shown.Clear();
		}

		private static void Until(Func<bool> p_Condition)
		{
			// Waits at most 20 seconds, pumping messages so that posted completions and timer
			// ticks can run; the final Assert fails the test on a timeout.
			DateTime _End = DateTime.Now.AddSeconds(20);
			while (!p_Condition() && DateTime.Now < _End)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(p_Condition());
		}

		//The wake-up broadcast and the pings may leave no network namespace but the test command's own
		private static void AssertIsolated()
		{
			Assert.True(NetworkInterface.GetAllNetworkInterfaces().All(_Interface => _Interface.NetworkInterfaceType == NetworkInterfaceType.Loopback), "Run the tests with test.sh");
		}

		//Stands in for the update server as the proxy: answers each request with the next text, then stops
		private static WebProxy Serve(params string[] p_Texts)
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint; the
			// listener starts before returning, so a first request is queued even if the task has
			// not yet reached AcceptTcpClient.
			TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
			_Listener.Start();
			// Through a proxy, every HTTP request comes here whatever its host, so the plug-in's
			// update address stays as it is.
			WebProxy _Proxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)_Listener.LocalEndpoint).Port);
			Task.Run(() =>
			{
				foreach (string _Text in p_Texts)
				{
					using (TcpClient _Client = _Listener.AcceptTcpClient())
					{
						StreamReader _Reader = new StreamReader(_Client.GetStream());
						// Skips the request line and headers, which end with an empty line.
						while (_Reader.ReadLine() != "")
						{
						}
						// Content-Length counts characters, which equals the byte count because
						// the texts are ASCII.
						byte[] _Answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + _Text.Length + "\r\n\r\n" + _Text);
						_Client.GetStream().Write(_Answer, 0, _Answer.Length);
					}
				}
				// After the last text the port is closed, so any further request fails to connect;
				// Serve() with no texts does this at once.
				_Listener.Stop();
			});
			return _Proxy;
		}

		[Fact]
		public void AddComputer_RefusesAKnownNameAndAddsNothingOnCancel()
		{
			Add("pc1");
			// On the first click, pc1 is refused with a message, then the form comes back and
			// takes pc2; the second click finds the queue empty and is cancelled, so nothing is
			// added.
			Answer(Fill("pc1"), Press(DialogResult.OK), Fill("pc2", "00:11:22:33:44:55", "127.0.0.1", "second"));
			Click("ctxMenuComputersAdd");
			Click("ctxMenuComputersAdd");
			Assert.Equal(new[] { "Computer", "SmartWOL.AddComputer: Already exists", "Computer", "Computer" }, _Shown);
			Assert.Equal(new[] { "pc1||||", "pc2|second|00:11:22:33:44:55|127.0.0.1|" }, new[] { Row("pc1"), Row("pc2") });
			Assert.Equal(2, List.Items.Count);
		}

		[Fact]
		public void CopyComputer_WantsANewName()
		{
			Add("pc1", "00:11:22:33:44:55", "127.0.0.1");
			Select("pc1");
			// The copy dialog opens with pc1's data: keeping the name is refused, then pc2 is
			// entered with the MAC and IP read back from the dialog, which shows they were copied
			// while the description stays empty.
			Answer(Press(DialogResult.OK), Press(DialogResult.OK), _Dialog => Fill("pc2", Get<TextBox>(_Dialog, "txtMac").Text, Get<TextBox>(_Dialog, "txtIp").Text)(_Dialog));
			Click("ctxMenuComputersCopy");
			Assert.Equal(new[] { "Computer", "SmartWOL.CopyComputer: Already exists", "Computer" }, _Shown);
			Assert.Equal("pc2||00:11:22:33:44:55|127.0.0.1|", Row("pc2"));
			Assert.Equal(2, List.Items.Count);
		}

		[Fact]
		public void EditComputer_ByDoubleClick_IsKeptForTheNextStart()
		{
			Add("pc1", "00:11:22:33:44:55");
			Select("pc1");
			Answer(Fill("pc9", "00-11-22-33-44-66", "127.0.0.1", "edited"));
			// OnDoubleClick is protected, so it is called by reflection to raise the list's
			// DoubleClick as a user would.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(List, new object[] { EventArgs.Empty });
			// No SaveConfig is called here, so the next start shows the edit only if editing saved
			// the config itself, and the old name pc1 must be gone.
			_Form = Start();
			Assert.Equal(new[] { "pc9|edited|00-11-22-33-44-66|127.0.0.1|" }, List.Items.Cast<ListViewItem>().Select(_Item => Row(_Item.Name)));
			Assert.Equal("Standby", Status);
		}

		[Fact]
		public void RemoveComputer_AsksFirstAndRemovesAllSelected()
		{
			Add("pc1");
			Add("pc2");
			Add("pc3");
			Select("pc1", "pc3");
			// The first click's No must keep all three rows; the second click's Yes removes both
			// selected rows.
			Answer(Press(DialogResult.No), Press(DialogResult.Yes));
			Click("ctxMenuComputersRemove");
			Assert.Equal(3, List.Items.Count);
			Click("ctxMenuComputersRemove");
			Assert.Equal(new[] { "SmartWOL.DeleteComputers: Confirm", "SmartWOL.DeleteComputers: Confirm" }, _Shown);
			Assert.Equal(new[] { "pc2" }, List.Items.Cast<ListViewItem>().Select(_Item => _Item.Name));
		}

		[Fact]
		public void Selection_ShowsTheMenuEntriesAndEnablesWakeUp()
		{
			string[] _Entries = { "ctxMenuComputersCopy", "ctxMenuComputersEdit", "ctxMenuComputersRemove", "ctxMenuComputersWakeUp" };
			// Available, unlike Visible, tells whether an item would be shown even while its menu
			// is closed.
			Func<string> _State = () => string.Join(",", _Entries.Where(_Entry => Get<ToolStripItem>(_Form, _Entry).Available)) + ";" + Get<Button>(_Form, "btWOL").Enabled;
			Add("pc1");
			Add("pc2");
			Select("pc1");
			Assert.Equal("ctxMenuComputersCopy,ctxMenuComputersEdit,ctxMenuComputersRemove,ctxMenuComputersWakeUp;True", _State());
			Select("pc1", "pc2");
			// With two rows selected, the entries that need exactly one computer, Copy and Edit,
			// are hidden.
			Assert.Equal("ctxMenuComputersRemove,ctxMenuComputersWakeUp;True", _State());
			Select();
			Assert.Equal(";False", _State());
		}

		[Fact]
		public void WakeUp_BroadcastsTheMagicPacketForAValidMac()
		{
			AssertIsolated();
			Add("pc1", "00:11:22:aa:bb:cc");
			Add("pc2", "00:11:22");
			// Binds port 9, the port the magic packet is broadcast to; Receive throws if nothing
			// arrives within the 5 s timeout.
			using (UdpClient _Receiver = new UdpClient(9))
			{
				IPEndPoint _Sender = null;
				_Receiver.Client.ReceiveTimeout = 5000;
				Select("pc1");
				Click("btWOL");
				byte[] _Packet = _Receiver.Receive(ref _Sender);
				// The packet is 102 bytes: six 0xFF bytes, then the six MAC bytes repeated 16
				// times, parsed as hex whatever the case of the letters.
				Assert.Equal(Enumerable.Repeat<byte>(0xFF, 6).Concat(Enumerable.Repeat(new byte[] { 0x00, 0x11, 0x22, 0xAA, 0xBB, 0xCC }, 16).SelectMany(_Mac => _Mac)), _Packet);
				Assert.Equal("Wake-up packet has been sent to 00:11:22:aa:bb:cc !", Status);
				Select("pc2");
				Click("btWOL");
				// A MAC of only three bytes sends nothing and only reports the error.
				Assert.Equal("MAC address 00:11:22 is invalid!", Status);
			}
		}

		/// <summary>
		/// The separator caught after the first byte must recur before each of the other four
		/// bytes, so mixing ':' and '-' fails; a seventh byte fails because of the end anchor.
		/// </summary>
		[Theory]
		[InlineData("00:11:22:aa:BB:cc", true)]
		[InlineData("00-11-22-33-44-55", true)]
		[InlineData("001122334455", true)]
		[InlineData("", false)]
		[InlineData(null, false)]
		[InlineData("00:11:22:33:44", false)]
		[InlineData("00:11:22:33:44:5G", false)]
		[InlineData("00:11-22:33:44:55", false)]
		[InlineData("00:11:22:33:44:55:66", false)]
		public void HasValidMAC_WantsSixHexBytesWithOneKindOfSeparatorOrNone(string p_Mac, bool p_Valid)
		{
			CComputer _Computer = new CComputer("pc1");
			_Computer.MacAddress = p_Mac;
			Assert.Equal(p_Valid, _Computer.HasValidMAC);
		}

		[Fact]
		public void PingTimer_ColoursTheRowsThatAnswerOrNotAndClearsThemWhenOff()
		{
			AssertIsolated();
			CMainFunctions.Config.General.PingTimeout = 300;
			Add("alive", "", "127.0.0.1");
			// Every interface is loopback, so this address cannot answer and its ping fails.
			Add("dead", "", "10.0.0.5");
			Add("none", "", "no address");
			CheckBox _PingTimer = Get<CheckBox>(_Form, "chkPingTimer");
			_PingTimer.CheckState = CheckState.Checked;
			//A tick while the pings are still under way
			typeof(PluginForm).GetMethod("tmrPing_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_Form, new object[] { null, EventArgs.Empty });
			// Colours are compared as ARGB integers because the config holds them as such.
			Until(() => List.Items["alive"].BackColor.ToArgb() == CMainFunctions.Config.General.AliveColor && List.Items["dead"].BackColor.ToArgb() == CMainFunctions.Config.General.DeadColor);
			Assert.Matches("^[0-9]+$", List.Items["alive"].SubItems["Ping"].Text);
			Assert.Equal("", List.Items["dead"].SubItems["Ping"].Text);
			// An address that does not parse is never pinged, and its row keeps the list's own
			// background.
			Assert.Equal(List.BackColor, List.Items["none"].BackColor);
			_PingTimer.CheckState = CheckState.Unchecked;
			// Colour and ping cell are joined, so one assertion checks both for every row.
			Assert.All(List.Items.Cast<ListViewItem>(), _Item => Assert.Equal(SystemColors.Window + "|", _Item.BackColor + "|" + _Item.SubItems["Ping"].Text));
		}

		[Fact]
		public void Options_OkSavesAndAppliesTheSettingsAndCancelChangesNothing()
		{
			Add("pc1");
			Answer(_Dialog =>
			{
				Get<NumericUpDown>(_Dialog, "udTimeout").Value = 300;
				Get<NumericUpDown>(_Dialog, "udInterval").Value = 2000;
				_Dialog.DialogResult = DialogResult.OK;
			}, _Dialog =>
			{
				Get<NumericUpDown>(_Dialog, "udTimeout").Value = 700;
				_Dialog.DialogResult = DialogResult.Cancel;
			});
			_Form.Options();
			_Form.Options();
			// OK applies the new timeout to the computers already listed, and the cancelled value
			// 700 must not reach them.
			Assert.Equal(300, ((CComputer)List.Items["pc1"].Tag).Timeout);
			// A new start reloads the static config from the file, which shows that OK saved the
			// settings and Cancel did not overwrite them.
			Start();
			Assert.Equal(new[] { 300, 2000 }, new[] { CMainFunctions.Config.General.PingTimeout, CMainFunctions.Config.General.PingTimer });
		}

		[Fact]
		public void PingTimer_RunsAtStartWhenSetToOrWhenRememberedOn()
		{
			// Starts another plug-in on the saved config and reads whether its ping timer is
			// running.
			Func<bool> _NextStartTimer = () => Get<System.Windows.Forms.Timer>(Start(), "tmrPing").Enabled;
			CheckBox _PingTimer = Get<CheckBox>(_Form, "chkPingTimer");
			_PingTimer.CheckState = CheckState.Checked;
			_Form.SaveConfig();
			// The timer runs at start when StartTimer is 1, or when RememberTimer is 1 and the box
			// was checked at saving; here the box is checked but not remembered, so the timer
			// stays off.
			Assert.False(_NextStartTimer());
			CMainFunctions.Config.General.RememberTimer = 1;
			_Form.SaveConfig();
			Assert.True(_NextStartTimer());
			_PingTimer.CheckState = CheckState.Unchecked;
			_Form.SaveConfig();
			Assert.False(_NextStartTimer());
			// StartTimer turns the timer on even though the remembered box is unchecked.
			CMainFunctions.Config.General.StartTimer = 1;
			_Form.SaveConfig();
			Assert.True(_NextStartTimer());
		}

		[Fact]
		public void ConfigFile_ThatCannotBeReadOrWritten_IsReportedAndTheDefaultsServe()
		{
			string _Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SmartTools");
			Label _Status = new Label();
			CMainFunctions _MainFunctions = new CMainFunctions();
			_MainFunctions.MainForm = _Form;
			// A separate label lets the test read what this CMainFunctions reports.
			_MainFunctions.Messages = new SmartTools.CNotifier(_Status, "Standby");
			Directory.CreateDirectory(_Folder);
			// A truncated document must be reported, and the default interval of 5000 ms is used
			// instead.
			File.WriteAllText(Path.Combine(_Folder, "SmartWOL.xml"), "<SmartWOL><General><PingTimer>1");
			_MainFunctions.LoadConfig();
			Assert.Contains("could not be read", _Status.Text);
			Assert.Equal(5000, CMainFunctions.Config.General.PingTimer);
			Directory.Delete(_Folder, true);
			// A file that has the config folder's name makes the save fail.
			File.WriteAllText(_Folder, "");
			_MainFunctions.SaveConfig();
			Assert.Contains("could not be saved", _Status.Text);
		}

		[Fact]
		public void UpdateCheck_OffersANewerVersionAndDownloadsIt()
		{
			string _NewFile = typeof(PluginForm).Assembly.Location + ".new";
			Button _Update = Get<Button>(_Form, "btUpdate");
			// The first request, for the version file, gets 9.9.9; the second, for the plug-in
			// itself, gets the text checked below.
			WebRequest.DefaultWebProxy = Serve("9.9.9", "the new plug-in");
			_Form.UpdateCheck();
			Until(() => _Update.Visible);
			Assert.Equal("Update (9.9.9)", _Update.Text);
			_Update.PerformClick();
			Until(() => Status.StartsWith("The update for this plugin has been downloaded."));
			Assert.Equal("the new plug-in", File.ReadAllText(_NewFile));
			File.Delete(_NewFile);
		}

		[Fact]
		public void UpdateCheck_EndsInStandbyForTheSameVersionAndReportsAnError()
		{
			// The same version ends in Standby, a body that is no version gives an error, and a
			// stopped server gives a connection error.
			WebRequest.DefaultWebProxy = Serve(_Form.AppVersion, "no version");
			_Form.UpdateCheck();
			Until(() => Status == "Standby");
			_Form.UpdateCheck();
			Until(() => Status.StartsWith("An error occured while Updating: "));
			WebRequest.DefaultWebProxy = Serve();
			_Form.UpdateCheck();
			Until(() => Status.StartsWith("An error occured while Updating: "));
			Assert.False(Get<Button>(_Form, "btUpdate").Visible);
		}

		[Fact]
		public void AboutBox_NamesThePlugInAndItsVersion()
		{
			Answer(_Dialog =>
			{
				_Shown.Add(string.Join("|", _Dialog.Controls.Cast<Control>().Select(_Control => _Control.Text)));
				_Dialog.DialogResult = DialogResult.OK;
			});
			_Form.ShowAboutBox();
			// _Shown[0] is the dialog's title, added before the answer runs, so the control texts
			// are at index 1; the label shows three parts of the assembly version, so this holds
			// only while AppVersion gives those same three parts.
			Assert.StartsWith("SmartWOL|Version " + _Form.AppVersion + "|", _Shown[1]);
		}
	}
}
