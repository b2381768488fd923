/*
 * Entry point that builds one Program holding every form, hands it to each form so the forms reach
 * one another through these fields, and runs form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace MelbeNo
{
	public class Program
	{
		public Form1 form1;
		public Form2 form2;
		public Form3 form3;
		public Form4 form4;
		public Form5 form5;
		public Form6 form6;

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Program p = new Program();
			// The dialogs come first: Form1_Load reaches program.form2 and program.form1.
			p.form2 = new Form2(p);
			p.form3 = new Form3(p);
			p.form4 = new Form4(p);
			p.form5 = new Form5(p);
			p.form6 = new Form6(p);
			p.form1 = new Form1(p);
			Application.Run(p.form1);
		}
	}
}
