/*
 * Drive the main window's editing controls through Form1's own event handlers and check the stored
 * records, the grid and the labels. Each test starts from Fresh, which loads a new layout on the
 * green layer with the Press list and one key selected. Select, SetRecord and Record address a key
 * by its 1-based number and a layer, 0 for green and 1 for red. In the key-code records asserted
 * here, the third byte counts the press bytes after the four-byte header, the fourth counts the
 * release bytes, FF n starts a run of n key codes and FD n is a delay of n times 10 ms.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelbeNo.Tests
{
	/// <summary>Editing keys on the main window, through Form1's own handlers.</summary>
	public class EditTests
	{
		/// <summary>A new layout, the green layer and the Press list, with key n selected.</summary>
		internal static void Fresh(int key = 1)
		{
			// All tests share one running window, so each starts by resetting the changes flag and
			// loading a new layout.
			App.Set("changes", false);
			App.Call("TsNew_Click");
			App.Call("greenToolStripMenuItem_Click");
			App.Ui(() => App.Get<RadioButton>("RdPress").Checked = true);
			Select(key);
		}

		internal static void Select(int key)
		{
			App.Ui(() =>
			{
				// Unchecking first makes the Checked = true below raise CheckedChanged even when
				// key is already the selected one, so the selection handler always runs.
				RadioButton r = App.Get<RadioButton[]>("radioarray")[key];
				r.Checked = false;
				r.Checked = true;
			});
		}

		internal static string Record(int key, int layer = 0)
		{
			// Keys are stored by scan code, 128 entries per layer; key 10 on layer 1, for example,
			// is entry keynumtoscan[9] + 128.
			return App.Table[App.Get<int[]>("keynumtoscan")[key - 1] + 128 * layer].macro;
		}

		internal static void SetRecord(int key, int layer, string record)
		{
			App.Table[App.Get<int[]>("keynumtoscan")[key - 1] + 128 * layer].macro = record;
			// Setting the macro field alone does not touch the press and release lists, so
			// MacroToPressRelease rebuilds them from the new record, taking a 0-based key index.
			App.Call("MacroToPressRelease", key - 1, layer);
		}

		/// <summary>The code column of the grid, new-entry row left out.</summary>
		static string Codes()
		{
			// Column 1 holds each line's hex code and column 0 its character; the new-entry row
			// and empty cells are skipped, so an empty key gives an empty string.
			return App.Ui(() => string.Join(" ", App.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
				.Where(r => !r.IsNewRow && r.Cells[1].Value != null).Select(r => (string)r.Cells[1].Value)));
		}

		static string Custom
		{
			// TxtCustom shows the selected key's whole record as text.
			get { return App.Ui(() => App.Get<TextBox>("TxtCustom").Text); }
		}

		static void AtNewRow()
		{
			App.Ui(() =>
			{
				DataGridView grid = App.Get<DataGridView>("dataGridView1");
				// Putting the current cell on the last row, the grid's new-entry row, makes the
				// next inserted code go to the end of the list.
				grid.CurrentCell = grid[0, grid.Rows.Count - 1];
			});
		}

		static void Press(string control, Keys key)
		{
			// Key handlers are called directly with Form1 as sender and a KeyEventArgs for key, as
			// the control itself would raise them.
			App.Call(control + "_KeyDown", App.Form1, new KeyEventArgs(key));
		}

		[Fact]
		public void SelectingAKeyAndALayerShowsItsMacro()
		{
			Fresh();
			SetRecord(3, 0, "00 00 04 00 FF 02 41 42");
			SetRecord(3, 1, "00 00 03 00 FF 01 43");
			// ColorKeys shades keys that hold a macro on the shown layer; on red, key 3 has one
			// and key 4 none, as the asserts after the switch check.
			App.Call("ColorKeys");
			Select(3);
			Assert.Equal("3 Green", App.Ui(() => App.Get<Label>("LblMacro").Text));
			Assert.Equal("Description:  Ascii", App.Ui(() => App.Get<Label>("LblDescription").Text));
			// FF 02 41 42 shows as two grid lines, 41 and 42, and the first line's character
			// column reads A.
			Assert.Equal("41 42", Codes());
			Assert.Equal("A", App.Ui(() => (string)App.Get<DataGridView>("dataGridView1")[0, 0].Value));

			App.Call("redToolStripMenuItem_Click");
			Assert.Equal("3 Red", App.Ui(() => App.Get<Label>("LblMacro").Text));
			Assert.Equal("43", Codes());
			// Choosing red from the menu also checks toolStripButton7, and toolStripButton6
			// switches back to green and checks the green menu item.
			Assert.True(App.Ui(() => App.Get<ToolStripButton>("toolStripButton7").Checked));
			Assert.Equal(SystemColors.ControlDark, App.Ui(() => App.Get<RadioButton[]>("radioarray")[3].BackColor));
			Assert.Equal(SystemColors.Control, App.Ui(() => App.Get<RadioButton[]>("radioarray")[4].BackColor));

			App.Call("toolStripButton6_Click");
			Assert.Equal("3 Green", App.Ui(() => App.Get<Label>("LblMacro").Text));
			Assert.True(App.Ui(() => App.Get<ToolStripMenuItem>("greenToolStripMenuItem").Checked));
		}

		[Fact]
		public void TypingACharacterInTheGridStoresItsCode()
		{
			Fresh();
			SetRecord(2, 0, "00 00 03 00 FF 01 41");
			Select(2);
			App.Ui(() =>
			{
				DataGridView grid = App.Get<DataGridView>("dataGridView1");
				grid.CurrentCell = grid[0, 0];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "B";
			});
			// Mono's grid never raises CurrentCellDirtyStateChanged for typing, so the test raises it.
			App.Call("dataGridView1_CurrentCellDirtyStateChanged");
			// Replacing one code keeps the press count at 03; only the last byte changes, from 41
			// to 42.
			Assert.Equal("42", Codes());
			Assert.Equal("00 00 03 00 FF 01 42", Custom);
			Assert.Equal("00 00 03 00 FF 01 42", Record(2));
			Assert.Equal("Description:  Ascii", App.Ui(() => App.Get<Label>("LblDescription").Text));

			// Deleting the character stores nothing.
			App.Ui(() => App.Get<DataGridView>("dataGridView1").EditingControl.Text = "");
			App.Call("dataGridView1_CurrentCellDirtyStateChanged");
			Assert.Equal("00 00 03 00 FF 01 42", Record(2));
		}

		[Fact]
		public void CodesFromTheAsciiListAndRawEntriesAreAddedAndBadOnesRefused()
		{
			Fresh();
			AtNewRow();
			// Index 0x41 in CboAscii2 enters code 41, TxtRaw2 takes "d" and stores it as 0d, and
			// TxtRaw3 with BtnManual enters 7E, each at the new-entry row.
			App.Ui(() => App.Get<ToolStripComboBox>("CboAscii2").SelectedIndex = 0x41);
			Press("CboAscii2", Keys.Enter);
			AtNewRow();
			App.Ui(() => App.Get<ToolStripTextBox>("TxtRaw2").Text = "d");
			Press("TxtRaw2", Keys.Enter);
			AtNewRow();
			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "7E");
			App.Call("BtnManual_Click");
			Assert.Equal("41 0d 7E", Codes());
			// The three codes form one run, FF 03, and the press count 05 covers FF 03 and the
			// three codes.
			Assert.Equal("00 00 05 00 FF 03 41 0d 7E", Record(1));

			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "FD");
			App.Call("BtnManual_Click");
			// FD is refused because it starts a delay, and a three-digit entry is refused; neither
			// changes the record shown in TxtCustom.
			Assert.Equal("Invalid entry-reserved code for time delay.", App.Status);
			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "123");
			App.Call("BtnManual_Click");
			Assert.Equal("Invalid entry.", App.Status);
			Assert.Equal("00 00 05 00 FF 03 41 0d 7E", Custom);
		}

		[Fact]
		public void TextThatIsNotHexIsRefusedByInsertAndTheRawCode()
		{
			Fresh(7);
			AtNewRow();
			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "zz");
			App.Call("BtnManual_Click");
			Assert.Equal("Invalid entry.", App.Status);
			App.Ui(() => App.Get<ToolStripTextBox>("TxtRaw2").Text = "zz");
			Press("TxtRaw2", Keys.Enter);
			// Both refusals leave key 7 as empty as Fresh(7) found it.
			Assert.Equal("", Codes());
			Assert.Equal("00 00 00 00", Record(7));
		}

		[Fact]
		public void DelaysAreInsertedAndChangedAndLinesDeletedAndCleared()
		{
			Fresh();
			SetRecord(4, 0, "00 00 05 00 FF 01 41 FD 05");
			Select(4);
			// FD 05 shows as 50 ms, one unit being 10 ms.
			Assert.Equal("41 50 [msec]", Codes());
			AtNewRow();
			App.Call("BtnTimeDelay_Click");
			// BtnTimeDelay_Click appends FD 0A, 100 ms, and the count goes from 05 to 07.
			Assert.Equal("00 00 07 00 FF 01 41 FD 05 FD 0A", Record(4));

			// Selecting the 50 ms line loads it into numUpDn; the user then sets 250.
			App.Ui(() => App.Get<DataGridView>("dataGridView1").CurrentCell = App.Get<DataGridView>("dataGridView1")[0, 1]);
			App.Ui(() => App.Get<NumericUpDown>("numUpDn").Value = 250);
			// 250 ms is stored as 19, that is 25 units, in place of 05.
			Assert.Equal("00 00 07 00 FF 01 41 FD 19 FD 0A", Record(4));

			App.Ui(() => App.Get<DataGridView>("dataGridView1").CurrentCell = App.Get<DataGridView>("dataGridView1")[0, 0]);
			App.Call("BtnDelete_Click_1");
			// Deleting the only key code also drops its FF 01 header, leaving the two delays and a
			// count of 04.
			Assert.Equal("00 00 04 00 FD 19 FD 0A", Custom);
			// toolStripMenuItem5_Click clears every line, and the key returns to the empty record.
			App.Call("toolStripMenuItem5_Click");
			Assert.Equal("00 00 00 00", Record(4));
		}

		[Fact]
		public void TheFirstChangeOfADelayThatShowsTheSpinnersValueIsStored()
		{
			Fresh(7);
			AtNewRow();
			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "41");
			App.Call("BtnManual_Click");
			App.Call("BtnTimeDelay_Click");
			App.Ui(() => App.Get<DataGridView>("dataGridView1").CurrentCell = App.Get<DataGridView>("dataGridView1")[0, 1]);
			// 110 ms is stored as 0B in the delay just inserted, giving FF 01 41 FD 0B and a count
			// of 05.
			App.Ui(() => App.Get<NumericUpDown>("numUpDn").Value = 110);
			Assert.Equal("00 00 05 00 FF 01 41 FD 0B", Record(7));
		}

		[Fact]
		public void RepeatAndTheReleaseListGoIntoTheRecord()
		{
			Fresh();
			SetRecord(5, 0, "00 00 03 00 FF 01 41");
			Select(5);
			App.Ui(() => App.Get<CheckBox>("ChkRepeat").Checked = true);
			// Ticking ChkRepeat sets the first byte to 08 and leaves the rest as it was.
			Assert.Equal("08 00 03 00 FF 01 41", Record(5));
			App.Ui(() => App.Get<RadioButton>("RdRelease").Checked = true);
			// The Release list of a key with no release bytes is empty.
			Assert.Equal("", Codes());
			AtNewRow();
			App.Ui(() => App.Get<TextBox>("TxtRaw3").Text = "42");
			App.Call("BtnManual_Click");
			// Release bytes follow the press bytes as their own FF 01 run, and the fourth byte
			// counts them: 03.
			Assert.Equal("08 00 03 03 FF 01 41 FF 01 42", Record(5));
			App.Ui(() => App.Get<RadioButton>("RdPress").Checked = true);
			Assert.Equal("41", Codes());
		}

		[Fact]
		public void SelectingAKeyAfterARepeatKeyKeepsItsFunction()
		{
			Fresh(7);
			SetRecord(7, 0, "00 00 03 00 FF 01 41");
			Select(7);
			App.Ui(() => App.Get<CheckBox>("ChkRepeat").Checked = true);
			// Key 14 gets the Set Layer to Red record; passing through repeat key 7 and back must
			// keep that record and its ticked box.
			Select(14);
			App.Ui(() => App.Get<CheckBox>("ChkRed").Checked = true);
			Select(7);
			Select(14);
			Assert.Equal("00 00 04 00 FC 02 D5 01", Record(14));
			Assert.True(App.Ui(() => App.Get<CheckBox>("ChkRed").Checked));
		}

		[Fact]
		public void FunctionBoxesAssignTheirRecordsAndUntickingClearsTheKey()
		{
			Fresh(6);
			App.Ui(() => App.Get<CheckBox>("ChkLayerToggle").Checked = true);
			// Layer Toggle stores the one-byte record 04 on both layers of the key.
			Assert.Equal("04", Record(6, 0));
			Assert.Equal("04", Record(6, 1));
			Assert.Equal("Description: Layer Toggle", App.Ui(() => App.Get<Label>("LblDescription").Text));
			App.Ui(() => App.Get<CheckBox>("ChkRed").Checked = true);
			Assert.Equal("00 00 04 00 FC 02 D5 01", Record(6, 0));
			// The function boxes exclude one another: ticking ChkRed replaces the toggle record
			// and unticks ChkLayerToggle.
			Assert.False(App.Ui(() => App.Get<CheckBox>("ChkLayerToggle").Checked));
			App.Ui(() => App.Get<CheckBox>("ChkRed").Checked = false);
			Assert.Equal("00 00 00 00", Record(6, 0));

			App.Ui(() => App.Get<CheckBox>("ChkLayerMom").Checked = true);
			App.Ui(() => App.Get<CheckBox>("ChkLayerMom").Checked = false);
			// Ticking and unticking ChkLayerMom leaves the red layer empty as well, and these
			// edits mark the layout changed.
			Assert.Equal("00 00 00 00", Record(6, 1));
			Assert.True(App.Get<bool>("changes"));
		}

		[Fact]
		public void TheCustomDialogStoresTheRecordItIsGiven()
		{
			Fresh(7);
			App.Modal("BtnCustom_Click", new Answer("Custom", "OK", f => App.Program.form6.textBox1.Text = "00 00 03 00 FF 01 45"));
			Assert.Equal("00 00 03 00 FF 01 45", Record(7));
			Assert.Equal("45", Codes());
			Assert.True(App.Ui(() => App.Get<ToolStripButton>("toolStripButton3").Enabled));

			// Cancel leaves customchange false, so the typed 04 is dropped and the record stays.
			App.Modal("BtnCustom_Click", new Answer("Custom", "Cancel", f => App.Program.form6.textBox1.Text = "04"));
			Assert.Equal("00 00 03 00 FF 01 45", Record(7));
		}

		[Fact]
		public void ClearKeyAndTheContextMenusClearKeyEmptyTheKey()
		{
			Fresh();
			SetRecord(8, 0, "00 00 03 00 FF 01 41");
			Select(8);
			// BtnClear_Click empties the record, the grid and the key's shading.
			App.Call("BtnClear_Click");
			Assert.Equal("00 00 00 00", Record(8));
			Assert.Equal("", Codes());
			Assert.Equal(SystemColors.Control, App.Ui(() => App.Get<RadioButton[]>("radioarray")[8].BackColor));

			SetRecord(8, 0, "00 00 03 00 FF 01 41");
			// The context menu's entry does the same and blanks the description, whose label keeps
			// its prefix.
			App.Call("clearKeyToolStripMenuItem_Click");
			Assert.Equal("00 00 00 00", Record(8));
			Assert.Equal("Description:  ", App.Ui(() => App.Get<Label>("LblDescription").Text));
		}
	}
}
