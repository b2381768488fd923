/*
 * Check device-model switching, the automatic port search, how Write lays out an empty first key,
 * and how a key run after a delay reads back. Tests that change the registry put it back, since
 * the window and its port are shared.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MelbeNo.Tests
{
	/// <summary>Faults that were fixed in the device search, the 128-key layout, Write and the
	/// record reader, so that none comes back.</summary>
	public class RegressionTests
	{
		static int VisibleKeys()
		{
			// Only visible radio buttons placed directly on Form1 are counted as keys.
			return App.Ui(() => App.Controls<RadioButton>(App.Form1).Count(r => r.Parent == App.Form1 && r.Visible));
		}

		[Fact]
		public void DeviceXk128WithNoKeypadAttachedDrawsThe128KeyLayout()
		{
			// After a port opens, timer1 puts back the layout of the keypad found there.
			App.Wait(() => !App.Get<Timer>("timer1").Enabled, "the port search to end");
			App.Set("changes", false);
			// With the search over, choosing the 128-key model shows 128 keys and the 24-key model
			// 24.
			App.Call("vCOMToolStripMenuItem_Click");
			Assert.Equal(128, VisibleKeys());
			App.Call("xK24VCOMToolStripMenuItem_Click");
			Assert.Equal(24, VisibleKeys());
		}

		[Fact]
		public void AutoFindMatchesARegistered24KeyKeypadAndSurvivesNoRegisteredModel()
		{
			App.Call("AutoFindDevice");
			Assert.Equal("COM5", App.Ui(() => App.Get<ComboBox>("CboPort").Text));
			Assert.Equal("XK-24 VCOM on COM5", App.Status);

			// Deleting the registered device key leaves AutoFindDevice no model to match.
			Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\ControlSet001\Enum\USB\Vid_05f3&Pid_042F");
			try
			{
				App.Call("AutoFindDevice");
				Assert.StartsWith("No valid device found", App.Status);
			}
			finally
			{
				// The finally block registers it again and reruns the search so later tests find
				// the keypad on COM5.
				KeypadStandIn.Driver.Register("042F", "COM5");
				App.Call("AutoFindDevice");
			}
		}

		[Fact]
		public void WriteLeavesAnEmptyKey1OutOfTheKeyMap()
		{
			DeviceTests.Open();
			App.Set("changes", false);
			App.Call("TsNew_Click");
			Form1.MACRO_TABLE[] table = App.Table;
			// Key 1 gets an empty macro string, not the empty record, and key 2 a two-code record.
			table[0].macro = "";
			table[1].macro = "00 00 04 00 FF 02 41 42";
			App.Set("enabled", false);
			// The enable prompt is answered OK so the write goes ahead.
			App.Modal("toolStripMenuItem3_Click", new Answer("Enable Device for Writing", "OK"));
			Assert.Equal("00002002", DeviceTests.Peek(0x20, 4));
		}

		[Fact]
		public void AKeyRunAfterADelayReadsBackAsKeys()
		{
			App.Table[0].macro = "00 00 08 00 FF 01 41 FD 0A FF 01 42";
			App.Call("MacroToPressRelease", 0, 0);
			// The FF 01 42 run after the delay joins the press list as the plain code 42.
			Assert.Equal("41, FD, 0A, 42, ", App.Get<System.Collections.ArrayList[]>("pressmacros")[0][0]);
		}
	}
}
