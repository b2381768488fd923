/*
 * Dialog for editing a raw record: showing it saves the textbox text and clears customchange, and
 * OK sets customchange only when the text now differs, so an unchanged OK reads like Cancel.
 */
using System;
using System.Windows.Forms;

namespace MelbeNo
{
	public partial class Form6 : Form
	{
		Program program;
		public bool customchange;
		string opened = "";

		public Form6(Program p)
		{
			program = p;
			InitializeComponent();
		}

		private void Form6_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				customchange = false;
				opened = textBox1.Text;
			}
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			customchange = textBox1.Text != opened;
			Close();
		}
	}
}
