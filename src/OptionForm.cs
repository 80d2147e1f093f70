using System;
using System.Windows.Forms;
namespace SmartWOL
{
	public partial class OptionForm : Form
	{
		public OptionForm() : base()
		{
			InitializeComponent();
		}

		//btAlive and btDead show their colour, and choose it with a ColorDialog
		private void btColor_Click(object sender, EventArgs e)
		{
			Button _Button = (Button)sender;
			using (ColorDialog _ColorDialog = new ColorDialog())
			{
				_ColorDialog.Color = _Button.BackColor;
				if (_ColorDialog.ShowDialog() == DialogResult.OK)
				{
					_Button.BackColor = _ColorDialog.Color;
				}
			}
		}
	}
}
