//Stand-in for SmartTools, the host program: checks the update address for a newer version of a plug-in and downloads it.
using System;
using System.IO;
using System.Net;
namespace SmartTools
{
	public class CUpdater
	{
		public event Action<string> OnError;
		public event Action OnNoNewVersion;
		public event Action<string> OnNewVersion;
		public event Action OnMainFileDownloaded;

		private Version _CurrentVersion;
		private string _UpdateAddress;
		private string _LocalFile;
		private string _VersionFile;
		private string _MainFile;

		public CUpdater(string p_CurrentVersion, string p_UpdateAddress, string p_LocalFile, string p_VersionFile, string p_Unused, string p_MainFile)
		{
			_CurrentVersion = new Version(p_CurrentVersion);
			_UpdateAddress = p_UpdateAddress;
			_LocalFile = p_LocalFile;
			_VersionFile = p_VersionFile;
			_MainFile = p_MainFile;
		}

		public void CheckUpdate()
		{
			WebClient _Client = new WebClient();
			_Client.DownloadStringCompleted += (sender, e) =>
			{
				Version _Version;
				if (e.Error != null)
				{
					OnError(e.Error.Message);
				}
				else if (!Version.TryParse(e.Result, out _Version))
				{
					OnError("'" + e.Result.Trim() + "' is no version");
				}
				else if (_Version > _CurrentVersion)
				{
					OnNewVersion(_Version.ToString());
				}
				else
				{
					OnNoNewVersion();
				}
			};
			_Client.DownloadStringAsync(new Uri(_UpdateAddress + _VersionFile));
		}

		public void GetMainFile()
		{
			WebClient _Client = new WebClient();
			string _NewFile = Path.Combine(Path.GetDirectoryName(_LocalFile), _MainFile + ".new");
			_Client.DownloadFileCompleted += (sender, e) =>
			{
				if (e.Error != null)
				{
					//What a failed download left must not be activated at the next start
					File.Delete(_NewFile);
					OnError(e.Error.Message);
				}
				else
				{
					OnMainFileDownloaded();
				}
			};
			_Client.DownloadFileAsync(new Uri(_UpdateAddress + _MainFile), _NewFile);
		}
	}
}
