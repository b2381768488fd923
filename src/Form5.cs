using System;
using System.Windows.Forms;

namespace MelbeNo
{
	public partial class Form5 : Form
	{
		Program program;

		public Form5(Program p)
		{
			program = p;
			InitializeComponent();
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			if (!program.form1.enableforwriting())
				return;
			// Factory settings from address 01: 9600 baud, no parity, pace 0, echo on, no flow
			// control, xon 11, xoff 13.
			program.form1.serialPort1.WriteLine("\n" + "bc010003000001001113" + ";");
			program.form3.CboBaudRate.SelectedIndex = 3;
			program.form3.CboParity.SelectedIndex = 0;
			program.form3.TxtPace.Text = "0";
			program.form3.ChkEcho.Checked = true;
			program.form3.ChkFlow.Checked = false;
			program.form3.TxtXon.Text = "11";
			program.form3.TxtXoff.Text = "13";
			Close();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			// Form1 clears the keypad whenever the box is still checked after the dialog.
			ChkClearMacros.Checked = false;
			Close();
		}
	}
}
