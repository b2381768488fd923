/*
 * Save a layout to an .xkp file and read it back, and check the windows shown around files, About
 * and unsaved changes. File dialogs are answered through App.Modal, with FileName typing the path
 * into the dialog's editable name box. The file is plain text: a device line, a G line of port
 * settings as two-digit values, then per layer an L header and one line per key with its record in
 * braces, ending with a closing brace. Port settings changed here are put back at the end, since
 * all tests share the window and its port.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelbeNo.Tests
{
	/// <summary>New, Save, Save As and Open of .xkp files, and the windows around them.</summary>
	public class FileTests
	{
		internal static void FileName(Form dialog, string path)
		{
			// The exact-type check skips ComboBox subclasses and the DropDownList check skips
			// fixed pickers, leaving the box where a name is typed.
			App.Controls<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
		}

		[Fact]
		public void SaveWritesTheLayoutAndOpenGivesItBack()
		{
			EditTests.Fresh();
			EditTests.SetRecord(1, 0, "00 00 03 00 FF 01 41");
			EditTests.SetRecord(2, 1, "00 00 05 00 FF 01 42 FD 0A");
			// A pseudo-terminal refuses parity, so these are set on the closed port.
			App.Ui(() =>
			{
				App.Form1.serialPort1.Close();
				App.Form1.serialPort1.PortName = "COM5";
				App.Form1.serialPort1.BaudRate = 19200;
				App.Form1.serialPort1.Parity = Parity.Even;
				App.Program.form3.TxtPace.Text = "5";
				App.Program.form3.ChkEcho.Checked = false;
				App.Program.form3.ChkFlow.Checked = true;
			});
			string path = Path.Combine(App.Folder, "layout.xkp");
			App.Modal("TsSaveAs_Click", new Answer("Save As", "Save", f => FileName(f, path)));
			string[] lines = File.ReadAllLines(path);
			Assert.Equal("D\"XK-24 VCOM\"", lines[0]);
			// Port=05 comes from COM5, Baud=04 from 19200 (the index form3's baud box shows after
			// Open), Parity=01 from Even, and pace 5, echo off and flow on from form3.
			Assert.Equal("G {Port=05 Baud=04 Parity=01 Pace=05 Echo=00 Flow=01 Xon=11 Xoff=13}", lines[1]);
			Assert.Equal("L1 {", lines[2]);
			Assert.Equal("00 {00 00 03 00 FF 01 41}", lines[3]);
			// Key numbers start at 00, and an empty key is written as 00 00 00 00.
			Assert.Equal("01 {00 00 00 00}", lines[4]);
			int layer2 = System.Array.IndexOf(lines, "L2 {");
			// layer2 + 2 skips the layer header and key 00 to reach key 2 on the red layer.
			Assert.Equal("01 {00 00 05 00 FF 01 42 FD 0A}", lines[layer2 + 2]);
			Assert.Equal("}", lines.Last());

			EditTests.SetRecord(3, 0, "00 00 03 00 FF 01 43");
			// Once Save As has set the path, TsSave_Click writes the new key 3 record to that same
			// file.
			App.Call("TsSave_Click");
			Assert.Contains("02 {00 00 03 00 FF 01 43}", File.ReadAllLines(path));

			App.Call("TsNew_Click");
			Assert.Equal("00 00 00 00", EditTests.Record(1));
			// New also puts form3's pace back to 0.
			Assert.Equal("0", App.Ui(() => App.Program.form3.TxtPace.Text));

			App.Modal("TSOpen_Click", new Answer("Open", "Open", f => FileName(f, path)));
			Assert.Equal("00 00 03 00 FF 01 41", EditTests.Record(1));
			Assert.Equal("00 00 05 00 FF 01 42 FD 0A", EditTests.Record(2, 1));
			Assert.Equal("00 00 03 00 FF 01 43", EditTests.Record(3));
			// Open rebuilds the press lists too; pressmacros[1][1], layer 1 and key index 1, holds
			// the codes as a comma-separated string.
			Assert.Equal("42, FD, 0A, ", App.Get<System.Collections.ArrayList[]>("pressmacros")[1][1]);
			Assert.Equal("19200", App.Ui(() => App.Program.form2.CboBaudRate.Text));
			Assert.Equal(Parity.Even, App.Ui(() => App.Form1.serialPort1.Parity));
			Assert.Equal(4, App.Ui(() => App.Program.form3.CboBaudRate.SelectedIndex));
			Assert.Equal("5", App.Ui(() => App.Program.form3.TxtPace.Text));
			Assert.False(App.Ui(() => App.Program.form3.ChkEcho.Checked));
			Assert.True(App.Ui(() => App.Program.form3.ChkFlow.Checked));
			Assert.EndsWith(" - layout.xkp", App.Ui(() => App.Form1.Text));
			// The shared port goes back to 9600 and no parity for later tests.
			App.Ui(() =>
			{
				App.Form1.serialPort1.Close();
				App.Form1.serialPort1.BaudRate = 9600;
				App.Form1.serialPort1.Parity = Parity.None;
			});
		}

		[Fact]
		public void TemporaryResetShowsItsMessageInLinesOfAboutAHundredCharacters()
		{
			string text = null;
			// The message is found by reflection as the dialog's first non-public string field
			// containing 9600, then must be at least five lines of 1 to 110 characters whose
			// trimmed, joined words equal the full text.
			App.Modal("temporaryToolStripMenuItem_Click", new Answer("Temporary Reset", "OK", f =>
				text = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Select(field => field.GetValue(f) as string).First(s => s != null && s.Contains("9600"))));
			string[] lines = text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
			Assert.True(lines.Length >= 5);
			Assert.All(lines, line => Assert.InRange(line.Length, 1, 110));
			Assert.Equal("To temporarily reset the device to the COM settings of 9600, 8, N, 1 with no handshaking, disconnect the device's power and hold programming switch on top of unit down while reconnecting the power.  Communication is now possible using 9600, 8, N, 1 but device will revert to the stored settings on the next repower.  This feature is useful if the settings of the device are unknown.  The stored settings can be permanently changed in Device Properties or Reset to Factory Settings.  The device will require a repower after changing.".Replace("  ", " "),
				string.Join(" ", lines.Select(l => l.Trim())).Replace("  ", " "));
		}

		[Fact]
		public void AboutShowsTheTitleAndVersion()
		{
			App.Call("aboutToolStripMenuItem_Click");
			// About is not answered through App.Modal; the test waits for a visible AboutBox2 and
			// closes it itself.
			Form about = App.Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "AboutBox2" && f.Visible), "About");
			string labels = App.Ui(() => string.Join(" ", App.Controls<Label>(about).Select(l => l.Text)));
			Assert.Contains("MelbeNo", labels);
			Assert.Contains("Version 1.0.0", labels);
			App.Ui(() => about.Close());
		}

		[Fact]
		public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindowOpen()
		{
			EditTests.Fresh();
			App.Set("changes", true);
			App.Modal("exitToolStripMenuItem_Click", new Answer("Save Changes", "Cancel"));
			Assert.True(App.Ui(() => App.Form1.Visible));
			// Yes leads to Save As; cancelling that keeps the window open and leaves cancelsave
			// set.
			App.Modal("exitToolStripMenuItem_Click", new Answer("Save Changes", "Yes"), new Answer("Save As", "Cancel"));
			Assert.True(App.Ui(() => App.Form1.Visible));
			Assert.True(App.Get<bool>("cancelsave"));
		}
	}
}
