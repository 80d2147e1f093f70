//Stand-in for SmartTools, the host program: shows a plug-in's activity and messages on its status label.
using System.Windows.Forms;
namespace SmartTools
{
	public class CNotifier
	{
		private Label _Label;
		private string _StandbyText;
		private string _ActivityText;
		private int _Steps;
		private int _StepsDone;

		public CNotifier(Label p_Label, string p_StandbyText)
		{
			_Label = p_Label;
			_StandbyText = p_StandbyText;
			_Label.Text = p_StandbyText;
		}

		public void ActivityStart(string p_Text, int p_Steps)
		{
			_ActivityText = p_Text;
			_Steps = p_Steps;
			_StepsDone = 0;
			_Label.Text = p_Text;
		}

		public void ActivityDo()
		{
			_StepsDone++;
			_Label.Text = _ActivityText + " (" + _StepsDone + "/" + _Steps + ")";
		}

		public void ActivityEnd()
		{
			_Label.Text = _StandbyText;
		}

		public void AddMessage(string p_Text)
		{
			_Label.Text = p_Text;
		}
	}
}
