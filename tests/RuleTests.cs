/*
 * Check the encoding rules under editing and reading: how a press list becomes a record, which
 * fixed records get a function name, how press and release bytes split, how a keypad reply is
 * parsed into records, and how HexToBin treats bad input.
 */
using System.Collections;
using Xunit;

namespace MelbeNo.Tests
{
	/// <summary>The rules that editing, files and the keypad rest on.</summary>
	public class RuleTests
	{
		[Fact]
		public void UpdateMacrosEncodesEachRunOfKeysAndEachDelay()
		{
			EditTests.Fresh(9);
			// Lists hold codes as a comma-and-space separated string; loading it and calling
			// UpdateMacros encodes each run and delay apart, FF 02 41 42, FD 0A, FF 01 43, nine
			// bytes in all.
			App.Get<ArrayList[]>("pressmacros")[0][8] = "41, 42, FD, 0A, 43, ";
			App.Call("LoadMacroToListBox");
			App.Call("UpdateMacros");
			Assert.Equal("00 00 09 00 FF 02 41 42 FD 0A FF 01 43", EditTests.Record(9));
		}

		[Theory]
		[InlineData("04 00", "04", "Layer Toggle")]
		[InlineData("02", "02", "Layer Momentary")]
		[InlineData("00 00 04 00 FC 02 D5 00", "00 00 04 00 FC 02 D5 00", "Set Layer to Green")]
		[InlineData("00 00 04 00 FC 02 D5 01", "00 00 04 00 FC 02 D5 01", "Set Layer to Red")]
		[InlineData("00 00 03 00 FC 01 B8", "00 00 03 00 FC 01 B8", "Backlight Toggle")]
		[InlineData("00 00 03 03 FC 01 B8 FC 01 B8", "00 00 03 03 FC 01 B8 FC 01 B8", "Backlight Momentary")]
		[InlineData("00 00 03 00 FC 01 B9", "00 00 03 00 FC 01 B9", "Custom")]
		[InlineData("00 00 01 00", "00 00 01 00", "Custom")]
		[InlineData("00 00 00 00", "00 00 00 00", "")]
		public void MacroToPressReleaseNamesTheFixedRecords(string record, string stored, string description)
		{
			// A record starting 04 is stored as 04 alone while the others are kept as given;
			// records matching no fixed function are described as Custom, and the empty record as
			// an empty string.
			EditTests.SetRecord(10, 1, record);
			Assert.Equal(stored, EditTests.Record(10, 1));
			// description is indexed by layer, so [1] is the red layer's name.
			Assert.Equal(description, App.Table[App.Get<int[]>("keynumtoscan")[9] + 128].description[1]);
		}

		[Fact]
		public void MacroToPressReleaseSplitsKeyDownAndKeyUpBytes()
		{
			EditTests.SetRecord(11, 0, "00 00 05 03 FF 01 41 FD 0A FF 01 42");
			// The fourth byte, 03, puts the last three bytes, FF 01 42, in the release list; the
			// delay stays with the press codes.
			Assert.Equal("41, FD, 0A, ", App.Get<ArrayList[]>("pressmacros")[0][10]);
			Assert.Equal("42, ", App.Get<ArrayList[]>("releasemacros")[0][10]);
		}

		static string Line(int address, string data)
		{
			// Builds one reply line: BF00, the data length in bytes, the address low byte then
			// high byte, the data and \n\r; Line(0x220, 64 hex digits) puts the byte values 0x20,
			// 0x20 and 0x02 after BF00.
			return "BF00" + Form1.BinToHex((byte)(data.Length / 2)) + Form1.BinToHex((byte)address) + Form1.BinToHex((byte)(address >> 8)) + data + "\n\r";
		}

		[Fact]
		public void ParseDataAndFillMacrosReadARecordThatSpansTwoReplyLines()
		{
			// The port is closed, so nothing the keypad sends lands in RxString.
			App.Ui(() => App.Form1.serialPort1.Close());
			App.Get<ArrayList>("readmacros").Clear();
			// The echoed read commands come first, then three reply lines and B8;B8;, and the
			// record checked below spans the lines at 0x220 and 0x240: its 0000 ends one and
			// 0400FF024142 starts the next.
			App.Set("RxString", "\nBF20;\nBF2000000E;" + Line(0x20, "3E02" + new string('0', 60))
				+ Line(0x220, new string('0', 60) + "0000") + Line(0x240, "0400FF024142" + new string('0', 52)) + "\nB8;B8;\n");
			App.Call("ParseData");
			// A complete reply is consumed entirely, leaving RxString empty.
			Assert.Equal("", App.Get<string>("RxString"));
			App.Call("FillMacros");
			Assert.Equal("00 00 04 00 FF 02 41 42", App.Table[0].macro);

			// Without the echoed read command the reply is left for a later call.
			App.Set("RxString", Line(0x20, "3E02") + "B8;B8;");
			App.Call("ParseData");
			Assert.Equal(Line(0x20, "3E02") + "B8;B8;", App.Get<string>("RxString"));
		}

		[Fact]
		public void HexToBinReadsBadInputAsZeroAndKeepsTheLowByte()
		{
			// Non-hex and empty text give 0, surrounding spaces are ignored, and 1FF keeps only
			// its low byte, FF.
			Assert.Equal(0, Form1.HexToBin("zz"));
			Assert.Equal(0, Form1.HexToBin(""));
			Assert.Equal(0x4A, Form1.HexToBin(" 4a "));
			Assert.Equal(0xFF, Form1.HexToBin("1FF"));
		}
	}
}
