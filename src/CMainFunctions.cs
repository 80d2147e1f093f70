/*
 * Keeps the settings and computer list in one static CConfig, read from and written to an XML file
 * under the user's application data folder. LoadConfig replaces the config, falls back to defaults
 * when the file is missing or unreadable, then wires each computer to the ping timeout and to
 * MainForm.UpdatePing; AddComputer wires a new one the same way. MainForm must be set before
 * LoadConfig or AddComputer, and Messages before a failed load or save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
namespace SmartWOL
{
	[XmlRoot("SmartWOL")]
	public class CConfig
	{
		public CGeneral General = new CGeneral();
		public List<CComputer> Computers = new List<CComputer>();
	}

	public class CGeneral
	{
		public int StartTimer = 0;
		public int RememberTimer = 0;
		public int TimerState = 0;
		public int PingTimer = 5000;
		public int PingTimeout = 1000;
		/// <summary>
		/// Colours are kept as ARGB integers.
		/// </summary>
		public int AliveColor = Color.LightGreen.ToArgb();
		public int DeadColor = Color.LightCoral.ToArgb();
	}

	public class CMainFunctions
	{
		public static CConfig Config = new CConfig();
		public PluginForm MainForm;
		public SmartTools.CNotifier Messages;

		private static XmlSerializer _Serializer = new XmlSerializer(typeof(CConfig));

		private static string ConfigFile
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SmartTools", "SmartWOL.xml");
			}
		}

		public int ComputerCount
		{
			get
			{
				return Config.Computers.Count;
			}
		}

		public CComputer GetComputer(int p_Index)
		{
			return Config.Computers[p_Index];
		}

		public bool ComputerExists(string p_Name)
		{
			return Config.Computers.Exists(_Computer => _Computer.Name == p_Name);
		}

		public void AddComputer(CComputer p_Computer)
		{
			Config.Computers.Add(p_Computer);
			Connect(p_Computer);
		}

		public void RemoveComputer(string p_Name)
		{
			// Every computer with that name goes, so duplicates leave together; an unknown name
			// removes nothing.
			Config.Computers.RemoveAll(_Computer => _Computer.Name == p_Name);
		}

		public void LoadConfig()
		{
			Config = new CConfig();
			if (File.Exists(ConfigFile))
			{
				try
				{
					using (FileStream _Stream = File.OpenRead(ConfigFile))
					{
						Config = (CConfig)_Serializer.Deserialize(_Stream);
					}
				}
				catch (Exception _Exception)
				{
					Config = new CConfig();
					Messages.AddMessage("The config file " + ConfigFile + " could not be read: " + _Exception.Message);
				}
			}
			// Runs on both paths. Timeout is not serialized, so it would stay 0 without this.
			Config.Computers.ForEach(Connect);
		}

		public void SaveConfig()
		{
			// 1 when the ping timer is running, else 0.
			Config.General.TimerState = (MainForm.tmrPing.Enabled ? 1 : 0);
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
				using (FileStream _Stream = File.Create(ConfigFile))
				{
					_Serializer.Serialize(_Stream, Config);
				}
			}
			catch (Exception _Exception)
			{
				Messages.AddMessage("The config file " + ConfigFile + " could not be saved: " + _Exception.Message);
			}
		}

		//Each computer gets the ping timeout and reports its ping results to the list
		private void Connect(CComputer p_Computer)
		{
			p_Computer.Timeout = Config.General.PingTimeout;
			p_Computer.PingCompleted += MainForm.UpdatePing;
		}
	}
}
