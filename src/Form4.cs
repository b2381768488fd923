/*
 * Dialog that changes the keypad's unit ID: when shown it displays form1's current ID and clears
 * the entry box, and OK sends the new ID over form1's serial port and stores it in form1.unitid
 * before closing.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace MelbeNo
{
	public partial class Form4 : Form
	{
		Program program;

		public Form4(Program p)
		{
			program = p;
			InitializeComponent();
		}

		private void Form4_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				LblCurrent.Text = "Current unit ID: " + program.form1.unitid;
				TxtUnitId.Text = "";
			}
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			int id;
			// Input that is not a number or lies outside 0 to 255, such as 256 or "x", only beeps
			// and leaves the dialog open.
			if (!int.TryParse(TxtUnitId.Text.Trim(), out id) || id < 0 || id > 255)
			{
				SystemSounds.Beep.Play();
				return;
			}
			if (!program.form1.enableforwriting())
				return;
			string hex = Form1.BinToHex((byte)id);
			program.form1.serialPort1.WriteLine("\n" + "bc0000" + hex + ";");
			program.form1.unitid = hex;
			Close();
		}
	}
}
