//Stand-in for SmartTools, the host program: activates downloaded updates, loads the plug-ins beside it and shows their tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace SmartTools
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			string _Folder = AppDomain.CurrentDomain.BaseDirectory;
			List<ISmartTools> _Plugins = new List<ISmartTools>();
			Form _MainForm = new Form();
			TabControl _Tabs = new TabControl();
			MenuStrip _Menu = new MenuStrip();

			//Activate the updates downloaded as "<file>.new"
			foreach (string _NewFile in Directory.GetFiles(_Folder, "*.new"))
			{
				string _File = _NewFile.Substring(0, _NewFile.Length - ".new".Length);
				File.Delete(_File);
				File.Move(_NewFile, _File);
			}

			foreach (string _Library in Directory.GetFiles(_Folder, "*.dll"))
			{
				foreach (Type _Type in Assembly.LoadFrom(_Library).GetTypes())
				{
					if (_Type.IsClass && typeof(ISmartTools).IsAssignableFrom(_Type))
					{
						ISmartTools _Plugin = (ISmartTools)Activator.CreateInstance(_Type);
						_Plugin.Initialize("");
						TabPage _Tab = (TabPage)_Plugin.ReturnPluginTab();
						_Tabs.TabPages.Add(_Tab);
						ToolStripMenuItem _PluginMenu = new ToolStripMenuItem(_Tab.Text);
						_PluginMenu.DropDownItems.Add("Options...", null, (sender, e) => _Plugin.Options());
						_PluginMenu.DropDownItems.Add("Check for Updates", null, (sender, e) => _Plugin.UpdateCheck());
						_PluginMenu.DropDownItems.Add("About...", null, (sender, e) => _Plugin.ShowAboutBox());
						_Menu.Items.Add(_PluginMenu);
						_Plugins.Add(_Plugin);
					}
				}
			}

			_MainForm.FormClosing += (sender, e) =>
			{
				foreach (ISmartTools _Plugin in _Plugins)
				{
					_Plugin.SaveConfig();
					_Plugin.Cleanup();
				}
			};
			_Tabs.Dock = DockStyle.Fill;
			_MainForm.Text = "SmartTools";
			_MainForm.ClientSize = new System.Drawing.Size(640, 440);
			_MainForm.Controls.Add(_Tabs);
			_MainForm.Controls.Add(_Menu);
			_MainForm.MainMenuStrip = _Menu;
			Application.Run(_MainForm);
		}
	}
}
