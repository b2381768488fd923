/*
 * Tests the main form against the keypad on COM5 as xUnit facts. Each fact calls Open, seeds or
 * reads keypad memory through the advanced panel's Send box with Poke and Peek, invokes menu
 * handlers while answering their dialogs, and then checks the form's fields or the memory itself.
 * Memory addresses and counts go out as two-byte low-high hex. The key map starts at 0x20 with two
 * bytes per entry, and each entry points at a record placed from 0x220 on.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MelbeNo.Tests
{
	/// <summary>Reading, writing and setting up the keypad stand-in on COM5.</summary>
	public class DeviceTests
	{
		/// <summary>
		/// Title of the dialog that writing handlers show while the form's enabled flag is false;
		/// facts answer it with OK.
		/// </summary>
		const string EnableBox = "Enable Device for Writing";

		/// <summary>Opens COM5 with Device > Set Port... and waits for the identify reply.</summary>
		internal static void Open()
		{
			// Bytes that an earlier test left unread would come before the identify reply.
			App.Call("button3_Click");
			// Starting at -1 means the first poll never counts as quiet. The wait ends only after
			// two polls in a row see the same item count and nothing is pending on an open port.
			int count = -1;
			App.Wait(() =>
			{
				int now = App.Get<ListBox>("listBox2").Items.Count;
				bool quiet = now == count && (!App.Form1.serialPort1.IsOpen || App.Form1.serialPort1.BytesToRead == 0);
				count = now;
				// App.Wait keeps polling while the lambda returns null; any string, even an empty
				// one, ends the wait.
				return quiet ? "" : null;
			}, "the port to go quiet");
			// Chooses COM5 and the first baud and parity entries, then enables OK so the dialog
			// can be accepted.
			App.Modal("toolStripAutoSearch_Click", new Answer("Set Port", "OK", f =>
			{
				Form2 form2 = (Form2)f;
				form2.CboPortsFound.SelectedIndex = form2.CboPortsFound.Items.IndexOf("COM5");
				form2.CboBaudRate.SelectedIndex = 0;
				form2.CboParity.SelectedIndex = 0;
				form2.BtnOK.Enabled = true;
			}));
			App.WaitForStatus("XK-24 VCOM on COM5");
		}

		/// <summary>Sends text from the advanced panel's Send box.</summary>
		static void Send(string text)
		{
			// The Send box is set on the UI thread before the send handler runs, so the handler
			// reads the new text.
			App.Ui(() => App.Get<TextBox>("textBox2").Text = text);
			App.Call("button2_Click");
		}

		/// <summary>What the receive window shows, turned back into the characters received.</summary>
		static string Received()
		{
			// Each receive item starts with two hex digits, so the item "41 (A)" gives back 'A'.
			// Line-end bytes come back as characters too.
			return App.Ui(() => new string(App.Get<ListBox>("listBox2").Items.Cast<string>().Select(i => (char)Convert.ToByte(i.Substring(0, 2), 16)).ToArray()));
		}

		/// <summary>
		/// Sends the low byte first, then the high byte. For example, 0x220 becomes the hex of 0x20
		/// followed by that of 0x02, written as "2002" in the facts.
		/// </summary>
		static string LowHigh(int value)
		{
			return Form1.BinToHex((byte)value) + Form1.BinToHex((byte)(value >> 8));
		}

		/// <summary>Reads keypad memory with the BF command from the Send box, as hex.</summary>
		internal static string Peek(int address, int count)
		{
			// Clears the receive window so only this reply is parsed.
			App.Call("button3_Click");
			Send("BF" + LowHigh(address) + LowHigh(count) + ";");
			return App.Wait(() =>
			{
				StringBuilder data = new StringBuilder();
				// Every reply line is BF00 plus six hex digits, then the data, then \n\r. The data
				// from all such lines is joined. Peek(0, 1) sends BF00000100; and waits for two
				// hex digits.
				foreach (Match line in Regex.Matches(Received(), "BF00[0-9A-F]{6}([0-9A-F]*)\n\r"))
					data.Append(line.Groups[1].Value);
				// The wait ends only when exactly two hex digits per requested byte have arrived.
				return data.Length == 2 * count ? data.ToString() : null;
			}, "memory at " + address, 60);
		}

		/// <summary>
		/// Writes keypad memory with e0 and bc from the Send box, and waits for the echo, so that no
		/// echo is still arriving when the next test reads the port.
		/// </summary>
		internal static void Poke(int address, string hex)
		{
			string bc = "bc" + LowHigh(address) + hex + ";";
			App.Call("button3_Click");
			// e0 goes out before bc, the same command EnableForWritingSendsE0 expects.
			Send("e0;");
			Send(bc);
			App.Wait(() => Received().EndsWith(bc + "\n") ? "" : null, "echo of " + bc);
		}

		internal static void Read()
		{
			// The changes flag is cleared before the read menu item runs, as the write fact also
			// does before TsNew_Click.
			App.Set("changes", false);
			App.Call("toolStripMenuItem1_Click");
			App.WaitForStatus("Done reading");
		}

		[Fact]
		public void PortOpensAndIdentifiesTheKeypad()
		{
			Open();
			Assert.Equal("042F", App.Form1.pid);
			// The unit ID the form holds after identify must match the keypad byte at address 0.
			Assert.Equal(Peek(0, 1), App.Form1.unitid);
		}

		[Fact]
		public void ReadGivesTheRecordsAndDescriptionsInTheKeypad()
		{
			Open();
			// Writes 1024 hex digits, which is 512 zero bytes, from 0x20. Any entry not set below
			// then points at 0000.
			Poke(0x20, new string('0', 1024));
			// Key 1 on the green layer at 0x220, key 1 on the red layer (entry 128) at 0x228.
			Poke(0x20, "2002");
			Poke(0x120, "2802");
			Poke(0x220, "00000400FF024142" + "0400");
			// Entry 2 holds a two-byte record that is no layer code.
			Poke(0x24, "3002");
			Poke(0x230, "0201");
			Read();
			Assert.Equal("00 00 04 00 FF 02 41 42", App.Table[0].macro);
			Assert.Equal("Ascii", App.Table[0].description[0]);
			Assert.Equal("41, 42, ", App.Get<System.Collections.ArrayList[]>("pressmacros")[0][0]);
			Assert.Equal("04", App.Table[128].macro);
			Assert.Equal("Layer Toggle", App.Table[128].description[1]);
			// Entry 1 kept its zero pointer from the clearing Poke.
			Assert.Equal("00 00 00 00", App.Table[1].macro);
			Assert.Equal("Custom", App.Table[2].description[0]);
		}

		[Fact]
		public void WritePutsTheKeyMapAndRecordsInTheKeypadAndAReadGivesThemBack()
		{
			Open();
			App.Set("changes", false);
			App.Call("TsNew_Click");
			App.Table[1].macro = "00 00 04 00 FF 02 41 42";
			App.Table[129].macro = "00 00 04 00 FF 02 43 44";
			// With enabled false, the write asks for the Enable box before it writes.
			App.Set("enabled", false);
			App.Modal("toolStripMenuItem3_Click", new Answer(EnableBox, "OK"));
			Assert.Equal("2002", Peek(0x22, 2));
			// Entry 129 sits at 0x20 + 258 = 0x122. Its record follows entry 1's eight-byte record
			// at 0x228.
			Assert.Equal("2802", Peek(0x20 + 2 * 129, 2));
			Assert.Equal("00000400FF024142" + "00000400FF024344", Peek(0x220, 16));
			App.Call("TsNew_Click");
			Read();
			Assert.Equal("00 00 04 00 FF 02 41 42", App.Table[1].macro);
			Assert.Equal("00 00 04 00 FF 02 43 44", App.Table[129].macro);
		}

		[Fact]
		public void ClearKeypadEmptiesTheKeyMapInTheKeypad()
		{
			Open();
			Poke(0x20, "20022802");
			// With enabled already true, clearing shows no Enable box.
			App.Set("enabled", true);
			App.Call("clearKepadToolStripMenuItem_Click");
			Assert.Equal("00000000", Peek(0x20, 4));
		}

		[Fact]
		public void EnableForWritingSendsE0()
		{
			Open();
			App.Set("enabled", false);
			App.Call("button3_Click");
			App.Modal("enableForWritingToolStripMenuItem_Click", new Answer(EnableBox, "OK"));
			App.Wait(() => Received().Contains("e0;") ? "" : null, "e0 echoed by the keypad");
			Assert.True(App.Get<bool>("enabled"));
		}

		[Fact]
		public void DevicePropertiesStoresTheSettingsInTheKeypad()
		{
			Open();
			App.Modal("toolStripMenuItem2_Click",
				new Answer("Device Properties", "OK", f =>
				{
					Form3 form3 = (Form3)f;
					// Expected bytes from address 1 are baud 05, parity 02, pace 20 stored as
					// 0x14, echo 01, flow 01, then Xon and Xoff stored as 0x12 and 0x14.
					form3.CboBaudRate.SelectedIndex = 5;
					form3.CboParity.SelectedIndex = 2;
					form3.TxtPace.Text = "20";
					form3.ChkEcho.Checked = true;
					form3.ChkFlow.Checked = true;
					form3.TxtXon.Text = "12";
					form3.TxtXoff.Text = "14";
					form3.baudchanged = true;
					form3.BtnOK.Enabled = true;
				}),
				new Answer(EnableBox, "OK"),
				new Answer("Device Properties", "OK"));
			Assert.Equal("05021401011214", Peek(1, 7));
			Assert.False(App.Program.form3.baudchanged);
		}

		[Fact]
		public void DevicePropertiesKeepsTheDialogOpenOnAPaceAbove255()
		{
			Open();
			Poke(1, "05021401011214");
			App.Ui(() => App.Program.form3.TxtPace.Text = "7");
			// OK with a pace of 300 leaves the dialog open, so the second answer, marked again,
			// cancels that same dialog and the memory from the earlier Poke stays as it was.
			App.Modal("toolStripMenuItem2_Click",
				new Answer("Device Properties", "OK", f =>
				{
					((Form3)f).TxtPace.Text = "300";
					((Form3)f).BtnOK.Enabled = true;
				}),
				new Answer("Device Properties", "Cancel", again: true));
			Assert.Equal("05021401011214", Peek(1, 7));
			// Cancel puts back the pace the dialog opened with, which Save reads as a byte.
			string path = System.IO.Path.Combine(App.Folder, "pace.xkp");
			App.Modal("TsSaveAs_Click", new Answer("Save As", "Save", f => FileTests.FileName(f, path)));
			Assert.Contains(" Pace=07 ", System.IO.File.ReadAllLines(path)[1]);
		}

		[Fact]
		public void ChangeUnitIdStoresTheIdAndTheNextIdentifyReportsIt()
		{
			Open();
			// 300 is rejected and the dialog returns. 42 is then accepted and stored as hex 2A.
			App.Modal("changeunitidtoolStripMenuItem6_Click",
				new Answer("Change Unit ID", "OK", f => App.Controls<TextBox>(f)[0].Text = "300"),
				new Answer("Change Unit ID", "OK", f => App.Controls<TextBox>(f)[0].Text = "42", again: true),
				new Answer(EnableBox, "OK"));
			Assert.Equal("2A", App.Form1.unitid);
			Assert.Equal("2A", Peek(0, 1));
			// The unit ID is emptied so the next Open can only get 2A from the identify reply.
			App.Form1.unitid = "";
			Open();
			Assert.Equal("2A", App.Form1.unitid);
		}

		[Fact]
		public void ResetToFactoryDefaultsStoresTheDefaultsAndCancelKeepsTheMacros()
		{
			Open();
			Poke(1, "05021401011214");
			App.Modal("resetToFactoryDefaultsToolStripMenuItem_Click", new Answer("Reset to Factory Defaults", "OK"), new Answer(EnableBox, "OK"));
			// The defaults are baud 03, parity 00, pace 00, echo 01, flow 00, Xon 11 and Xoff 13.
			// The settings dialog shows them too.
			Assert.Equal("03000001001113", Peek(1, 7));
			Assert.Equal(3, App.Ui(() => App.Program.form3.CboBaudRate.SelectedIndex));
			Assert.Equal("11", App.Ui(() => App.Program.form3.TxtXon.Text));

			Poke(0x20, "2002");
			// Cancel leaves key map entry 0 at 0x220, even with Clear Macros checked.
			App.Modal("resetToFactoryDefaultsToolStripMenuItem_Click",
				new Answer("Reset to Factory Defaults", "Cancel", f => App.Program.form5.ChkClearMacros.Checked = true));
			Assert.Equal("2002", Peek(0x20, 2));
		}

		[Fact]
		public void SendWindowShowsWhatTheKeypadSendsBack()
		{
			Open();
			App.Call("button3_Click");
			Send("A");
			// The keypad's answer to A shows as the item "41 (A)".
			App.Wait(() => App.Get<ListBox>("listBox2").Items.Contains("41 (A)") ? "" : null, "41 (A)");
			// The panel's mode buttons and Enable send nothing while no port is open.
			App.Ui(() => App.Form1.serialPort1.Close());
			App.Ui(() => App.Get<RadioButton>("RBGeneral").Checked = true);
			App.Ui(() => App.Get<RadioButton>("RbMacros").Checked = true);
			App.Call("button6_Click");
		}
	}
}
