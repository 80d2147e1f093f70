/*
 * Shows an About dialog whose version label gives the assembly version's first three parts.
 */
using System.Reflection;
using System.Windows.Forms;
namespace SmartWOL
{
	public partial class AboutForm : Form
	{
		public AboutForm() : base()
		{
			InitializeComponent();
			lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
		}
	}
}
