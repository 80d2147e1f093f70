/*
 * A form whose controls are all set up by InitializeComponent.
 */
using System.Windows.Forms;
namespace SmartWOL
{
	public partial class ComputerDetailForm : Form
	{
		public ComputerDetailForm() : base()
		{
			InitializeComponent();
		}
	}
}
