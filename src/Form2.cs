/*
 * Applies the port, baud rate and parity picked here to the main form's serial port, then closes
 * the dialog.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MelbeNo
{
	public partial class Form2 : Form
	{
		Program program;

		public Form2(Program p)
		{
			program = p;
			InitializeComponent();
		}

		private void Setting_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// OK starts disabled and is enabled once a choice is committed in any of the three
			// lists.
			BtnOK.Enabled = true;
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			// Passing through -1 closes the port, and selecting the port again makes
			// CboPort_SelectedIndexChanged reopen it with the new settings.
			int port = CboPortsFound.SelectedIndex;
			program.form1.CboPort.SelectedIndex = -1;
			if (CboBaudRate.SelectedIndex != -1)
				program.form1.serialPort1.BaudRate = Convert.ToInt32(CboBaudRate.Items[CboBaudRate.SelectedIndex]);
			// Cases follow the list order None, Even, Odd; with no selection the parity is left as
			// it was.
			switch (CboParity.SelectedIndex)
			{
				case 0:
					program.form1.serialPort1.Parity = Parity.None;
					break;
				case 1:
					program.form1.serialPort1.Parity = Parity.Even;
					break;
				case 2:
					program.form1.serialPort1.Parity = Parity.Odd;
					break;
			}
			// If no port was picked here, -1 is restored and the port stays closed.
			program.form1.CboPort.SelectedIndex = port;
			Close();
		}
	}
}
