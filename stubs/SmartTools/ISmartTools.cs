//Stand-in for SmartTools, the host program: what the host calls on a plug-in.
namespace SmartTools
{
	public interface ISmartTools
	{
		string AppVersion { get; }
		void Initialize(string p_Parameters);
		void Cleanup();
		void LoadConfig();
		void SaveConfig();
		void Options();
		object ReturnPluginTab();
		void ShowAboutBox();
		void UpdateCheck();
	}
}
