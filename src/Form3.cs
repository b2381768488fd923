using System;
using System.Media;
using System.Windows.Forms;

namespace MelbeNo
{
	public partial class Form3 : Form
	{
		Program program;
		public bool baudchanged;
		public bool paritychanged;
		string openpace;

		public Form3(Program p)
		{
			program = p;
			InitializeComponent();
		}

		private void Setting_Changed(object sender, EventArgs e)
		{
			// Only an edit by the user enables OK; Form1 sets these controls while the dialog is
			// hidden.
			if (((Control)sender).Focused)
				BtnOK.Enabled = true;
		}

		private void CboBaudRate_SelectionChangeCommitted(object sender, EventArgs e)
		{
			baudchanged = true;
			BtnOK.Enabled = true;
		}

		private void CboParity_SelectionChangeCommitted(object sender, EventArgs e)
		{
			paritychanged = true;
			BtnOK.Enabled = true;
		}

		// Form1's Save and Write read the pace from TxtPace as a byte.
		bool PaceIsValid(out int pace)
		{
			return int.TryParse(TxtPace.Text.Trim(), out pace) && pace >= 0 && pace <= 255;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
				openpace = TxtPace.Text;
			base.OnVisibleChanged(e);
		}

		// A successful OK leaves a valid pace; any other close puts back the one it opened with.
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			int pace;
			if (!PaceIsValid(out pace))
				TxtPace.Text = openpace;
			base.OnFormClosed(e);
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			int pace;
			if (!PaceIsValid(out pace))
			{
				SystemSounds.Beep.Play();
				return;
			}
			if (!program.form1.enableforwriting())
				return;
			// The stored settings from address 01: baud, parity, pace, echo, flow, xon, xoff.
			string cmd = "bc0100" + Form1.BinToHex((byte)CboBaudRate.SelectedIndex)
				+ Form1.BinToHex((byte)CboParity.SelectedIndex)
				+ Form1.BinToHex((byte)pace)
				+ (ChkEcho.Checked ? "01" : "00")
				+ (ChkFlow.Checked ? "01" : "00")
				+ Form1.BinToHex(Form1.HexToBin(TxtXon.Text))
				+ Form1.BinToHex(Form1.HexToBin(TxtXoff.Text));
			program.form1.serialPort1.WriteLine("\n" + cmd + ";");
			BtnOK.Enabled = false;
			Close();
			if (baudchanged || paritychanged)
			{
				MessageBox.Show("The keypad takes the new baud rate and parity after it is repowered.", "Device Properties");
				baudchanged = false;
				paritychanged = false;
			}
		}
	}
}
