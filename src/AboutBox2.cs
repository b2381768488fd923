/*
 * Shows an about dialog whose caption and labels are filled, when it is built, from the running
 * assembly's title attribute and version number.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MelbeNo
{
	partial class AboutBox2 : Form
	{
		public AboutBox2()
		{
			// Must run first, because it creates the labels that the lines below write to.
			InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			string title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;
			this.Text = "About " + title;
			this.labelProductName.Text = title;
			this.labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
