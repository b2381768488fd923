// Stand-in for the keypad and the parts of its Windows driver that Mono lacks, not part of the program.
// Registers the keypad and raises DataReceived (see Driver.cs), then runs the program's own
// Main in this process.
// Usage: Launcher.exe PRODUCT_ID PORT
using System;

namespace KeypadStandIn
{
	static class Launcher
	{
		[STAThread]
		static void Main(string[] args)
		{
			Driver.Register(args[0], args[1]);
			Driver.StartDataReceived();
			MelbeNo.Program.Main();
		}
	}
}
