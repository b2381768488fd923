/*
 * Implements the main window of a macro programming tool that talks to a keypad over a serial
 * port. Each key's macro lives in MyMacroTable as a space-separated hex string, at the key's scan
 * code plus Layer2Offset for the second layer. MacroToPressRelease splits those strings into
 * per-layer display lists in pressmacros and releasemacros. Serial input arrives on the port's own
 * thread in serialPort1_DataReceived, which either gathers a macro dump or echoes bytes while
 * looking for a device identification reply. UI changes from there go through Invoke, with their
 * data left in shared fields such as RxString and statusbartext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace MelbeNo
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Product id read from the device reply, as four hex digits; AssignscanCode picks the
        /// layout from piddisplay instead.
        /// </summary>
        public string pid = "";
		public string RxString2 = "";
		string piddisplay = "042F";
		public string devicedes = "XK-24 VCOM";
		string appname = "X-keys COM Macro Programming Utility";
		public string unitid = "";
		string selectedfile = "Untitled";
		/// <summary>
		/// Offset of a key's second-layer entry in MyMacroTable: the entry for key index k on layer
		/// L is keynumtoscan[k] + L * Layer2Offset, so key 0 on layer 1 sits at 128.
		/// </summary>
		public int Layer2Offset = 128;
		int KeyMapStart = 32;
		/// <summary>
		/// Number of keys on the device, 24 or 128; it sizes the per-layer lists and bounds the
		/// loops over keys.
		/// </summary>
		int MacroTableLen = 24;
		/// <summary>
		/// Per layer (index 0 or 1), one display string per key listing its codes, such as "31, 32,
		/// 0A, "; the lists are indexed by key index, so their length must track MacroTableLen.
		/// </summary>
		public ArrayList[] pressmacros = new ArrayList[2];
		public ArrayList[] releasemacros = new ArrayList[2];
		ArrayList readmacros = new ArrayList();

        string savepress = "";
		string saverelease = "";
		int command = -1;
		string des="";
		public bool foundit = true;
		Program program;
		string[] asciitochar;
		string[] asciitodes;
		string[] devicelist;
		string[] devicename;
		/// <summary>
		/// 300 entries cover the highest index the 128-key layout reaches, 127 + 128 = 255.
		/// </summary>
		MACRO_TABLE[] MyMacroTable;
		/// <summary>
		/// Maps key index to scan code; the 24-key layout uses groups of six codes with a gap of
		/// two (0–5, 8–13, 16–21, 24–29).
		/// </summary>
		int[] keynumtoscan;
		byte[] savekeystate;
		/// <summary>
		/// Radio buttons indexed by Tag; the button for key index k is at k + 1.
		/// </summary>
		RadioButton[] radioarray;
		CheckBox[] checkboxarray;
		/// <summary>
		/// Set on the serial thread just before an Invoke whose handler reads it; statusbartext,
		/// mycursor, thiscolor and thiskeynum are passed to their handlers the same way.
		/// </summary>
		string RxString = "";
		string statusbartext;
		int RxByte;
		int keynum;
		int layernum;
		int cnt;
		int thiskeynum;
		// Matches RdPress, which is checked at start.
		int keypress = 0;
		/// <summary>
		/// While true, incoming serial text is gathered as a macro dump instead of being echoed
		/// byte by byte.
		/// </summary>
		bool readingmacros;
		/// <summary>
		/// While true, received characters are also appended to RxString2 so the identification
		/// reply can be found.
		/// </summary>
		bool autosearch;
		bool autofind;
		bool enabled;
		bool changes;
		bool cancelsave;
		bool ichecked;
		bool tdselected;
		bool readechoon;
		Cursor mycursor;
		Color thiscolor;
		/// <summary>
		/// Target control for SetText; it must be set before SetText runs.
		/// </summary>
		Control c;
		/// <summary>
		/// Builds every lookup table with the 24-key layout as the default, so the form works
		/// before any device has answered.
		/// </summary>
		public Form1(Program p)
		{
			program = p;
			InitializeComponent();
			// Initialize openFileDialog1
			string path = Application.StartupPath;
			openFileDialog1.DefaultExt = "xkp";
			openFileDialog1.Filter = "xkp files (*.xkp)|*.xkp|All Files|*.*";
			openFileDialog1.InitialDirectory = path;
			// Initialize saveFileDialog1
			saveFileDialog1.DefaultExt = "xkp";
			saveFileDialog1.Filter = "xkp files (*.xkp)|*.xkp";
			saveFileDialog1.InitialDirectory = path;
			MyMacroTable = new MACRO_TABLE[300];
			int i;
			// Each entry gets two description slots, one per layer, and every string starts empty
			// rather than null so later comparisons and concatenations work.
			for (i = 0; i < 300; i++)
			{
				MyMacroTable[i].description = new string[2];
				MyMacroTable[i].description[0] = "";
				MyMacroTable[i].description[1] = "";
				MyMacroTable[i].macro = "";
			}
			keynumtoscan = new int[300];
			savekeystate = new byte[300];
			int j;
			for (j = 0; j < 300; j++)
			{
				savekeystate[j] = 0;
			}
			int k;
			for (k = 0; k < 2; k++)
			{
				pressmacros[k] = new ArrayList();
				releasemacros[k] = new ArrayList();
			}
			int n;
			// One empty entry per key and layer, so indexing by key index stays inside the lists.
			for (n = 0; n < MacroTableLen; n++)
			{
				pressmacros[0].Add("");
				pressmacros[1].Add("");
				releasemacros[0].Add("");
				releasemacros[1].Add("");
			}
			devicedes = "XK-24 VCOM";
			// Same 24-key map that AssignscanCode sets; the two must agree.
			keynumtoscan[0] = 0;
			keynumtoscan[1] = 1;
			keynumtoscan[2] = 2;
			keynumtoscan[3] = 3;
			keynumtoscan[4] = 4;
			keynumtoscan[5] = 5;
			keynumtoscan[6] = 8;
			keynumtoscan[7] = 9;
			keynumtoscan[8] = 10;
			keynumtoscan[9] = 11;
			keynumtoscan[10] = 12;
			keynumtoscan[11] = 13;
			keynumtoscan[12] = 16;
			keynumtoscan[13] = 17;
			keynumtoscan[14] = 18;
			keynumtoscan[15] = 19;
			keynumtoscan[16] = 20;
			keynumtoscan[17] = 21;
			keynumtoscan[18] = 24;
			keynumtoscan[19] = 25;
			keynumtoscan[20] = 26;
			keynumtoscan[21] = 27;
			keynumtoscan[22] = 28;
			keynumtoscan[23] = 29;
			Layer2Offset = 128;
			KeyMapStart = 32;
			CboKey.SelectedIndex = 0;
			toolStripButton6.Checked = true;
			keynum = 0;
			layernum = 0;
			radioarray = new RadioButton[129];
			// Only direct children of the form are scanned; each radio button's Tag must parse as
			// an integer from 0 to 128, or Convert or the array index throws.
			foreach (Control c in this.Controls)
			{
				if (c is RadioButton)
				{
					RadioButton r = (RadioButton)c;
					string strid = r.Tag.ToString();
					int id = Convert.ToInt32(strid);
					radioarray[id] = r;
				}
			}
			checkboxarray = new CheckBox[80];
			// Check boxes are found one level down, inside group boxes, and their Tags must parse
			// as integers below 80.
			foreach (Control c in this.Controls)
			{
				if (c is GroupBox)
				{
					foreach (Control c1 in c.Controls)
					{
						if (c1 is CheckBox)
						{
							CheckBox c2 = (CheckBox)c1;
							string strid = c2.Tag.ToString();
							int id = Convert.ToInt32(strid);
							checkboxarray[id] = c2;
						}
					}
				}
			}
			// Parallel arrays: devicename[n] names the product id in devicelist[n].
			devicelist = new string[2];
			devicelist[0] = "042F";
			devicelist[1] = "0431";
			devicename = new string[2];
			devicename[0] = "XK-24 V-COM";
			devicename[1] = "XK-128 V-COM";
			// Indices 128–255 stay empty; only codes 0–127 get names below, and only control codes
			// 0–31 get descriptions.
			asciitochar = new string[256];
			asciitodes = new string[256];
			int m;
			for (m = 0; m < 256; m++)
			{
				asciitochar[m] = "";
				asciitodes[m] = "";
			}
			asciitochar[0] = "NUL";
			asciitochar[1] = "SOH";
			asciitochar[2] = "STX";
			asciitochar[3] = "ETX";
			asciitochar[4] = "EOT";
			asciitochar[5] = "ENQ";
			asciitochar[6] = "ACK";
			asciitochar[7] = "BEL";
			asciitochar[8] = "BS";
			asciitochar[9] = "TAB";
			asciitochar[10] = "LF";
			asciitochar[11] = "VT";
			asciitochar[12] = "FF";
			asciitochar[13] = "CR";
			asciitochar[14] = "SO";
			asciitochar[15] = "SI";
			asciitochar[16] = "DLE";
			asciitochar[17] = "DC1";
			asciitochar[18] = "DC2";
			asciitochar[19] = "DC3";
			asciitochar[20] = "DC4";
			asciitochar[21] = "NAK";
			asciitochar[22] = "SYN";
			asciitochar[23] = "ETB";
			asciitochar[24] = "CAN";
			asciitochar[25] = "EM";
			asciitochar[26] = "SUB";
			asciitochar[27] = "ESC";
			asciitochar[28] = "FS";
			asciitochar[29] = "GS";
			asciitochar[30] = "RS";
			asciitochar[31] = "US";
			asciitochar[32] = "Space";
			asciitochar[33] = "!";
			asciitochar[34] = "\"";
			asciitochar[35] = "#";
			asciitochar[36] = "$";
			asciitochar[37] = "%";
			asciitochar[38] = "&";
			asciitochar[39] = "'";
			asciitochar[40] = "(";
			asciitochar[41] = ")";
			asciitochar[42] = "*";
			asciitochar[43] = "+";
			asciitochar[44] = ",";
			asciitochar[45] = "-";
			asciitochar[46] = ".";
			asciitochar[47] = "/";
			asciitochar[48] = "0";
			asciitochar[49] = "1";
			asciitochar[50] = "2";
			asciitochar[51] = "3";
			asciitochar[52] = "4";
			asciitochar[53] = "5";
			asciitochar[54] = "6";
			asciitochar[55] = "7";
			asciitochar[56] = "8";
			asciitochar[57] = "9";
			asciitochar[58] = ":";
			asciitochar[59] = ";";
			asciitochar[60] = "<";
			asciitochar[61] = "=";
			asciitochar[62] = ">";
			asciitochar[63] = "?";
			asciitochar[64] = "@";
			asciitochar[65] = "A";
			asciitochar[66] = "B";
			asciitochar[67] = "C";
			asciitochar[68] = "D";
			asciitochar[69] = "E";
			asciitochar[70] = "F";
			asciitochar[71] = "G";
			asciitochar[72] = "H";
			asciitochar[73] = "I";
			asciitochar[74] = "J";
			asciitochar[75] = "K";
			asciitochar[76] = "L";
			asciitochar[77] = "M";
			asciitochar[78] = "N";
			asciitochar[79] = "O";
			asciitochar[80] = "P";
			asciitochar[81] = "Q";
			asciitochar[82] = "R";
			asciitochar[83] = "S";
			asciitochar[84] = "T";
			asciitochar[85] = "U";
			asciitochar[86] = "V";
			asciitochar[87] = "W";
			asciitochar[88] = "X";
			asciitochar[89] = "Y";
			asciitochar[90] = "Z";
			asciitochar[91] = "[";
			asciitochar[92] = "\\";
			asciitochar[93] = "]";
			asciitochar[94] = "^";
			asciitochar[95] = "_";
			asciitochar[96] = "`";
			asciitochar[97] = "a";
			asciitochar[98] = "b";
			asciitochar[99] = "c";
			asciitochar[100] = "d";
			asciitochar[101] = "e";
			asciitochar[102] = "f";
			asciitochar[103] = "g";
			asciitochar[104] = "h";
			asciitochar[105] = "i";
			asciitochar[106] = "j";
			asciitochar[107] = "k";
			asciitochar[108] = "l";
			asciitochar[109] = "m";
			asciitochar[110] = "n";
			asciitochar[111] = "o";
			asciitochar[112] = "p";
			asciitochar[113] = "q";
			asciitochar[114] = "r";
			asciitochar[115] = "s";
			asciitochar[116] = "t";
			asciitochar[117] = "u";
			asciitochar[118] = "v";
			asciitochar[119] = "w";
			asciitochar[120] = "x";
			asciitochar[121] = "y";
			asciitochar[122] = "z";
			asciitochar[123] = "{";
			asciitochar[124] = "|";
			asciitochar[125] = "}";
			asciitochar[126] = "~";
			asciitochar[127] = "DEL";
			asciitodes[0] = "(null)";
			asciitodes[1] = "(start of heading)";
			asciitodes[2] = "(start of text)";
			asciitodes[3] = "(end of text)";
			asciitodes[4] = "(end of transmission)";
			asciitodes[5] = "(enquiry)";
			asciitodes[6] = "(acknowledge)";
			asciitodes[7] = "(bell)";
			asciitodes[8] = "(backspace)";
			asciitodes[9] = "(horizontal tab)";
			asciitodes[10] = "(NL line feed, new line)";
			asciitodes[11] = "(vertical tab)";
			asciitodes[12] = "(NP form feed, new page)";
			asciitodes[13] = "(carriage return)";
			asciitodes[14] = "(shift out)";
			asciitodes[15] = "(shift in)";
			asciitodes[16] = "(data link escape)";
			asciitodes[17] = "(device control 1)";
			asciitodes[18] = "(device control 2)";
			asciitodes[19] = "(device control 3)";
			asciitodes[20] = "(device control 4)";
			asciitodes[21] = "(negative acknowledge)";
			asciitodes[22] = "(synchronous idle)";
			asciitodes[23] = "(end of trans. block)";
			asciitodes[24] = "(cancel)";
			asciitodes[25] = "(end of medium)";
			asciitodes[26] = "(substitute)";
			asciitodes[27] = "(escape)";
			asciitodes[28] = "(file separator)";
			asciitodes[29] = "(group separator)";
			asciitodes[30] = "(record separator)";
			asciitodes[31] = "(unit separator)";
			// Item n of CboAscii2 stands for code n, so the selected index is the code: item 10
			// reads "LF (NL line feed, new line)" and item 65 reads "A " with an empty
			// description.
			for (n = 0; n < 128; n++)
			{
				CboAscii2.Items.Add(asciitochar[n] + " " + asciitodes[n]);
			}
			CboAscii2.SelectedIndex = 0;
			DisplayXK24();
		}

        /// <summary>
        /// SerialPort raises this on a secondary thread, not the UI thread, so every control change
        /// below goes through Invoke with its data left in a field.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (readingmacros)
            {
                // A dump can arrive across several events, so text accumulates until the "B8;B8;"
                // terminator appears, matched without regard to case.
                RxString += serialPort1.ReadExisting();
                if (RxString.ToUpper().IndexOf("B8;B8;") != -1)
                {
                    // Cleared first so later events take the echo path; the table is then parsed
                    // and split into press and release lists before the display is refreshed.
                    readingmacros = false;
                    ParseData();
                    FillMacros();
                    MacrosToPressRelease();
                    // Invoke blocks until the UI thread has run each handler, so these updates
                    // happen in this order.
                    this.Invoke(new EventHandler(ChangeCboKey));
                    this.Invoke(new EventHandler(ChangeRadioButton));
                    mycursor = Cursors.Default;
                    this.Invoke(new EventHandler(ChangeCursor));
                    statusbartext = "Done reading";
                    this.Invoke(new EventHandler(ChangeStatusStrip));
                    ColorKeys();
                }
                // Returning here keeps the bytes of a dump out of the echo window.
                return;
            }
            while (serialPort1.BytesToRead != 0)
            {
                // Each byte is shown as hex followed by its ASCII character, e.g. 0x41 becomes "41
                // (A)"; because Invoke waits for DisplayText, RxString is read before the next
                // byte overwrites it.
                RxByte = serialPort1.ReadByte();
                RxString = BinToHex((byte)RxByte) + " (" + System.Text.Encoding.ASCII.GetString(new byte[] { (byte)RxByte }) + ")";
                this.Invoke(new EventHandler(DisplayText));
                if (autosearch)
                {
                    RxString2 += System.Text.Encoding.ASCII.GetString(new byte[] { (byte)RxByte });
                }
            }
            // Detection needs both "D6" and a "\n\r" pair in the gathered text; until then
            // characters keep accumulating across events.
            if (autosearch && RxString2.IndexOf("D6") != -1)
            {
                cnt = -100;
                if (RxString2.IndexOf("\n\r") != -1)
                {
                    // The two hex pairs before "\n\r" arrive low byte first and are swapped, so a
                    // reply ending "2F04\n\r" gives pid "042F".
                    string s = RxString2.Substring(RxString2.IndexOf("\n\r") - 2, 2);
                    string t = RxString2.Substring(RxString2.IndexOf("\n\r") - 4, 2);
                    pid = s + t;
                    // Only this comparison ignores case; the other ids must arrive as upper-case
                    // hex to match.
                    if (pid.ToUpper() == "042F")
                    {
                        devicedes = "XK-24 VCOM";
                    }
                    else if (pid == "0430")
                    {
                        devicedes = "XK-24 TrueCOM";
                    }
                    else if (pid == "0431")
                    {
                        devicedes = "XK-128 VCOM";
                    }
                    else
                    {
                        devicedes = "Unknown";
                    }
                    statusbartext = program.form1.devicedes + " on " + serialPort1.PortName;
                    this.Invoke(new EventHandler(ChangeStatusStrip));
                    // Clearing autosearch stops further collection once a reply has been
                    // recognised.
                    autosearch = false;
                    foundit = true;
                    enabled = false;
                    // The unit id is the pair 26 characters before "\n\r", read only when the
                    // reply is long enough to hold it.
                    if (RxString2.IndexOf("\n\r") > 25)
                    {
                        unitid = RxString2.Substring(RxString2.IndexOf("\n\r") - 26, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; selecting the last item keeps the newest byte in
        /// view.
        /// </summary>
        private void DisplayText(object sender, EventArgs e)
        {
            listBox2.Items.Add(RxString);
            listBox2.SelectedIndex = listBox2.Items.Count - 1;
        }

        private void ChangeCursor(object sender, EventArgs e)
        {
            this.Cursor = mycursor;
        }

        private void ChangeCboKey(object sender, EventArgs e)
        {
            CboKey_TextChanged(this, null);
        }

        private void ChangeRadioButton(object sender, EventArgs e)
        {
            radioButton1_CheckedChanged(radioarray[keynum + 1], null);
        }

        private void ChangeRadioButtonColor(object sender, EventArgs e)
        {
            radioarray[thiskeynum + 1].BackColor = thiscolor;
        }

        private void ChangeStatusStrip(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = statusbartext;
        }

        /// <summary>
        /// Calls itself through Invoke when reached from another thread, so the assignment always
        /// runs on the UI thread.
        /// </summary>
        private void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.c.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.c.Text = text;
            }
        }

        /// <summary>
        /// Same self-invoking pattern as SetText, for the status label.
        /// </summary>
        private void SetToolStrip(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.statusStrip1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetToolStrip);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.toolStripStatusLabel1.Text = text;
            }
        }

        /// <summary>
        /// Same self-invoking pattern, appending a line to the receive list and scrolling to it.
        /// </summary>
        private void SetListBox(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.listBox2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetListBox);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.listBox2.Items.Add(text);
                listBox2.SelectedIndex = listBox2.Items.Count - 1;
            }
        }

		/// <summary>
		/// Errors from closing the port are ignored; Environment.Exit then ends the whole process,
		/// including any other open form.
		/// </summary>
		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				serialPort1.Close();
			}
			catch { }
			Environment.Exit(0);
		}

		/// <summary>
		/// Checks the first key's radio button, then starts the device search and titles the window
		/// with the current file name.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			toolStripStatusLabel1.Text = "";
			radioarray[1].Checked = true;
			AutoFindDevice();
			program.form1.Text = appname + " - " + selectedfile;
			ToolTip ToolTip1 = new ToolTip();
			ToolTip1.SetToolTip(BtnTimeDelay, "Insert time delay");
			ToolTip1.SetToolTip(BtnManual, "Insert code");
			ToolTip1.SetToolTip(BtnDelete, "Delete line");
		}

		/// <summary>
		/// Rebuilds the key layout from piddisplay: 042F selects the 24-key map and 0431 the
		/// 128-key identity map; any other value only sets devicedes to "Invalid Device" and leaves
		/// MacroTableLen and the map as they were. In every case the key list and the press and
		/// release lists are then rebuilt with MacroTableLen empty entries, which discards any
		/// shown macros.
		/// </summary>
		public void AssignscanCode()
		{
			int devicevalue = 0;
			if (piddisplay.ToUpper().Trim() == "042F") // 24
			{
				devicevalue = 1;
			}
			if (piddisplay.ToUpper().Trim() == "0431") // 128
			{
				devicevalue = 2;
			}
			if (devicevalue == 0)
			{
				devicedes = "Invalid Device";
			}
			switch (devicevalue)
			{
				case 1:
					MacroTableLen = 24;
					devicedes = "XK-24 VCOM";
					// Both 24-key product ids share this map; pid only changes the shown name.
					if (pid == "0430")
					{
						devicedes = "XK-24 TrueCOM";
					}
					keynumtoscan[0] = 0;
					keynumtoscan[1] = 1;
					keynumtoscan[2] = 2;
					keynumtoscan[3] = 3;
					keynumtoscan[4] = 4;
					keynumtoscan[5] = 5;
					keynumtoscan[6] = 8;
					keynumtoscan[7] = 9;
					keynumtoscan[8] = 10;
					keynumtoscan[9] = 11;
					keynumtoscan[10] = 12;
					keynumtoscan[11] = 13;
					keynumtoscan[12] = 16;
					keynumtoscan[13] = 17;
					keynumtoscan[14] = 18;
					keynumtoscan[15] = 19;
					keynumtoscan[16] = 20;
					keynumtoscan[17] = 21;
					keynumtoscan[18] = 24;
					keynumtoscan[19] = 25;
					keynumtoscan[20] = 26;
					keynumtoscan[21] = 27;
					keynumtoscan[22] = 28;
					keynumtoscan[23] = 29;
					Layer2Offset = 128;
					KeyMapStart = 32;
					break;

				case 2:
					MacroTableLen = 128;
					// On the 128-key unit, key index and scan code are the same.
					for (int i = 0; i < MacroTableLen; i++)
					{
						keynumtoscan[i] = i;
					}
					devicedes = "XK-128 VCOM";
					Layer2Offset = 128;
					KeyMapStart = 32;
					break;
			}
			CboKey.Items.Clear();
			for (int j = 0; j < MacroTableLen; j++)
			{
				CboKey.Items.Add((j + 1).ToString());
			}
			// Cleared and refilled so the list length tracks the new MacroTableLen.
			pressmacros[0].Clear();
			pressmacros[1].Clear();
			releasemacros[0].Clear();
			releasemacros[1].Clear();
			for (int i = 0; i < MacroTableLen; i++)
			{
				pressmacros[0].Add("");
				pressmacros[1].Add("");
				releasemacros[0].Add("");
				releasemacros[1].Add("");
			}
		}

		/// <summary>
		/// Two upper-case hex digits, e.g. 10 gives "0A".
		/// </summary>
		public static string BinToHex(byte value)
		{
			return value.ToString("X2");
		}

		/// <summary>
		/// Parses hex after trimming; unparsable input returns 0, and the unchecked cast keeps only
		/// the low byte, so "1FF" gives 255.
		/// </summary>
		public static byte HexToBin(string value)
		{
			byte binvalue = 0;
			try
			{
				value = value.Trim();
				binvalue = (byte)Convert.ToInt32(value, 16);
			}
			catch
			{
			}
			return binvalue;
		}

		private void CboPorts_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void button2_Click(object sender, EventArgs e)
		{
			//Send text contained in textBox2 to serial port
			if (serialPort1.IsOpen == true)
			{
				// WriteLine appends the port's NewLine after the text; the leading "\n" is sent
				// before it.
				serialPort1.WriteLine("\n" + textBox2.Text);
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Clear receive window
			listBox2.Items.Clear();
		}

		private void RbMacros_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires when the button is unchecked, so the Checked test sends
			// the command once per switch.
			if (RbMacros.Checked == true && serialPort1.IsOpen)
			{
				serialPort1.WriteLine("\nD311;");
			}
		}

		private void RBGeneral_CheckedChanged(object sender, EventArgs e)
		{
			if (RBGeneral.Checked == true && serialPort1.IsOpen)
			{
				serialPort1.WriteLine("\nD330;");
			}
		}

		/// <summary>
		/// Fills every key with a test macro that types its own number: key index 0 becomes a layer
		/// toggle on both layers, and each other key index i types the decimal digits of i + 1
		/// followed by 0A, with 72 added before 0A on layer 2.
		/// </summary>
		private void BtnFillAll_Click(object sender, EventArgs e)
		{
			//numeric testing
			MyMacroTable[0].macro = "04";
			MyMacroTable[Layer2Offset].macro = "04";
			MyMacroTable[0].description[0] = "Layer Toggle";
			MyMacroTable[Layer2Offset].description[1] = "Layer Toggle";
			string[] key = new string[14];
			key[0] = "30";
			key[1] = "31";
			key[2] = "32";
			key[3] = "33";
			key[4] = "34";
			key[5] = "35";
			key[6] = "36";
			key[7] = "37";
			key[8] = "38";
			key[9] = "39";
			key[10] = "41";
			key[11] = "42";
			key[12] = "43";
			key[13] = "44";
			string endkey = "72";
			for (int i = 1; i < MacroTableLen; i++)
			{
				int len = 0;
				int num = i + 1;
				string strnum = num.ToString();
				int lenn = strnum.Length;
				string macro = "";
				string passDescription = "";
				while (lenn != 0)
				{
					// Each decimal digit, read as hex, is 0–9 and picks its ASCII code from key,
					// e.g. "7" gives "37"; entries 10–13 are never reached here.
					int value = HexToBin(strnum.Substring(0, 1));
					macro = macro.Trim() + " " + key[value];
					passDescription = passDescription.Trim() + ", " + key[value];
					len++;
					strnum = strnum.Substring(1, lenn - 1);
					lenn = strnum.Length;
				}
				// The text starts with ", ", so one leading comma is removed: ", 31, 32" becomes
				// "31, 32" after the later Trim.
				passDescription = passDescription.Trim();
				passDescription = passDescription.Remove(0, 1);
				//press
				MyMacroTable[keynumtoscan[i]].macro = "00 00 " + BinToHex((byte)(len + 2 + 1)) + " " + BinToHex(0) + " FF " + BinToHex((byte)(len + 1)) + " " + macro.Trim() + " 0A";
				MyMacroTable[keynumtoscan[i]].description[0] = "Ascii";
				pressmacros[0][i] = passDescription.Trim() + ", 0A, ";
                //press2
				MyMacroTable[keynumtoscan[i] + Layer2Offset].macro = "00 00 " + BinToHex((byte)(len + 2 + 1 + 1)) + " " + BinToHex(0) + " FF " + BinToHex((byte)(len + 1 + 1)) + " " + macro.Trim() + " " + endkey + " 0A";
				MyMacroTable[keynumtoscan[i] + Layer2Offset].description[1] = "Ascii";
				pressmacros[1][i] = passDescription.Trim() + ", " + endkey + ", 0A, ";
			}
			// Shows the current key's description for the current layer, using the same table
			// index as the other lookups.
			LblDescription.Text = "Description:  " + MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum];
		}

		private void BtnStoreMacros_Click(object sender, EventArgs e)
		{
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
		}

		private void BtnSpecial_Click(object sender, EventArgs e)
		{
		}

		private void ChkEnable_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void button5_Click(object sender, EventArgs e)
		{
		}

		private void BtnClearAll_Click(object sender, EventArgs e)
		{
		}

		private void CboLayer1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void BtnMacro_Click(object sender, EventArgs e)
		{
			// Autosearch is turned off before the modal dialog opens, so bytes received meanwhile
			// are not collected.
			autosearch = false;
			program.form2.ShowDialog();
		}

		/// <summary>
		/// Sets the current key and layer to the empty record "00 00 00 00", and marks unsaved
		/// changes only when it held something else, so clearing an empty key leaves saving
		/// disabled.
		/// </summary>
		private void BtnClear_Click(object sender, EventArgs e)
		{
			if (MyMacroTable[keynumtoscan[keynum] + (layernum * Layer2Offset)].macro != "00 00 00 00")
			{
				changes = true;
				TsSave.Enabled = true;
				toolStripButton3.Enabled = true;
			}
			MyMacroTable[keynumtoscan[keynum] + (layernum * Layer2Offset)].macro = "00 00 00 00";
			pressmacros[layernum][keynum] = "";
			releasemacros[layernum][keynum] = "";
			MyMacroTable[keynumtoscan[keynum] + (layernum * Layer2Offset)].description[layernum] = "";
			LblDescription.Text = "Description:  " + MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum];
			// Rows are removed from the top until one remains.
			while (dataGridView1.Rows.Count > 1)
			{
				dataGridView1.Rows.RemoveAt(0);
			}
			if (dataGridView1.CurrentCell != null)
			{
				dataGridView1.BeginEdit(true);
			}
			// Unchecks any of the first seven check boxes that exist, setting ichecked when one
			// had been checked.
			for (int i = 0; i < 7; i++)
			{
				if (checkboxarray[i] != null)
				{
					if (checkboxarray[i].Checked)
					{
						ichecked = true;
						checkboxarray[i].Checked = false;
					}
				}
			}
			TxtCustom.Text = MyMacroTable[keynumtoscan[keynum] + (layernum * Layer2Offset)].macro;
			// Restores the default background of the key's radio button, which sits at keynum + 1.
			radioarray[keynum + 1].BackColor = SystemColors.Control;
		}

		private void CboKey_TextChanged(object sender, EventArgs e)
		{
		}

		private void button4_Click_1(object sender, EventArgs e)
		{
		}

		private void button6_Click(object sender, EventArgs e)
		{
			//enable scanning in iosched
			if (!serialPort1.IsOpen) return;
			// Does nothing while the port is closed; otherwise sends "e0;" and sets enabled.
			serialPort1.WriteLine("\ne0;");
			enabled = true;
		}

		private void BtnOpenFile_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds the display lists for every key on both layers from MyMacroTable, which is why
		/// it runs after a dump has been parsed.
		/// </summary>
		private void MacrosToPressRelease()
		{
			for (int i = 0; i < MacroTableLen; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					MacroToPressRelease(i, j);
				}
			}
		}

		/// <summary>
		/// Decodes one table entry (key index i, layer j) into its description and display lists.
		/// The macro is a space-separated hex string whose four-byte header b0 b1 b2 b3 gives a
		/// size 256·b1 + b2 and a count b3; the leading part of the body goes to pressmacros and
		/// its last b3 codes go to releasemacros.
		/// </summary>
		private void MacroToPressRelease(int i, int j) //V0055
		{
			// Cleared first, so every early return leaves both lists empty for this key.
			pressmacros[j][i] = "";
			releasemacros[j][i] = "";
			string strinput = MyMacroTable[keynumtoscan[i] + j * Layer2Offset].macro;
			// Layer keys written with a trailing 00 are normalised to their one-byte form.
			if (strinput == "04 00" || strinput == "04")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].macro = "04";
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Layer Toggle";
				return;
			}
			if (strinput == "02 00" || strinput == "02")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].macro = "02";
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Layer Momentary";
				return;
			}
			if (strinput.ToUpper() == "00 00 04 00 FC 02 D5 00")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Set Layer to Green";
				return;
			}
			if (strinput.ToUpper() == "00 00 04 00 FC 02 D5 01")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Set Layer to Red";
				return;
			}
			if (strinput.ToUpper() == "00 00 03 00 FC 01 B8")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Backlight Toggle";
				return;
			}
			if (strinput.ToUpper() == "00 00 03 03 FC 01 B8 FC 01 B8")
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Backlight Momentary";
				return;
			}
			// Any other record holding FC anywhere is labelled Custom and not split.
			if (strinput.ToUpper().IndexOf("FC") != -1)
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Custom";
				return;
			}

			// A record shorter than the four-byte header ("00 00 00 00", 11 characters) has no
			// key lists to split: an empty one is no record, any other is shown as Custom.
			if (strinput.Length < 11)
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = (strinput == "") ? "" : "Custom";
				return;
			}

            // Header bytes sit at character offsets 0, 3, 6 and 9, e.g. "00 00 05 00" gives ssize
            // 5 and numinputs 0.
            int ssizel = HexToBin(strinput.Substring(6, 2));
            int ssizeh = HexToBin(strinput.Substring(3, 2));
            int ssize = (256 * ssizeh) + ssizel;
			int numinputs = HexToBin(strinput.Substring(9, 2));
			string presskeys = "";
			string releasekeys = "";
			// A length of 11–14 means a header with no usable body.
			if (strinput.Length < 15 && strinput.Length > 0)
			{
				if (strinput == "00 00 00 00")
				{
					MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "";
					return;
				}
				else
				{
					MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Custom";
					return;
				}
			}
			else
			{
				MyMacroTable[keynumtoscan[i] + j * Layer2Offset].description[j] = "Ascii";
				// Drops the 11-character header, leaving only the body codes.
				strinput = strinput.Remove(0, 11);
				strinput = strinput.Trim();
				int len = strinput.Length;
				int codenum;
				// A count of 0 sends the whole body to pressmacros and a size of 0 sends it all to
				// releasemacros; otherwise the last numinputs codes (three characters each, minus
				// the final space) go to releasemacros, e.g. body "AA BB CC DD" with count 2
				// splits into "AA BB" and "CC DD".
				if (numinputs == 0)
				{
					releasekeys = strinput;
				}
				else if (ssize == 0)
				{
					presskeys = strinput;
				}
				else
				{
					codenum = (numinputs * 3) - 1;
					presskeys = strinput.Substring(len - codenum, codenum).Trim();
					releasekeys = strinput.Substring(0, len - codenum).Trim();
				}
				len = releasekeys.Length;
				bool first = true;
				// Walks the codes two hex digits at a time. The first FF of a run is a header: its
				// third token is kept and eight characters ("FF 03 31") are dropped, so "FF 03 31
				// 32 0A" yields "31, 32, 0A, "; FD keeps itself and its following byte.
				while (len > 0)
				{
					//press
					if ((releasekeys.Substring(0, 2).ToUpper() == "FF") && first != false)
					{
						pressmacros[j][i] = pressmacros[j][i] + releasekeys.Substring(6, 2) + ", ";
						releasekeys = releasekeys.Remove(0, 8).Trim();
						first = false;
					}
					else if (releasekeys.Substring(0, 2).ToUpper() == "FD")
					{
						pressmacros[j][i] = pressmacros[j][i] + releasekeys.Substring(0, 2) + ", ";
						pressmacros[j][i] = pressmacros[j][i] + releasekeys.Substring(3, 2) + ", ";
						releasekeys = releasekeys.Remove(0, 5).Trim();
						// A delay ends a run, so an FF header may follow it.
						first = true;
					}
					else
					{
						pressmacros[j][i] = pressmacros[j][i] + releasekeys.Substring(0, 2) + ", ";
						releasekeys = releasekeys.Remove(0, 2).Trim();
					}
					len = releasekeys.Length;
				}
				len = presskeys.Length;
				first = true;
				// Same walk over the tail codes, filling releasemacros.
				while (len > 0)
				{
					//release
					if ((presskeys.Substring(0, 2).ToUpper() == "FF") && first != false)
					{
						releasemacros[j][i] = releasemacros[j][i] + presskeys.Substring(6, 2) + ", ";
						presskeys = presskeys.Remove(0, 8).Trim();
						first = false;
					}
					else if (presskeys.Substring(0, 2).ToUpper() == "FD")
					{
						releasemacros[j][i] = releasemacros[j][i] + presskeys.Substring(0, 2) + ", ";
						releasemacros[j][i] = releasemacros[j][i] + presskeys.Substring(3, 2) + ", ";
						presskeys = presskeys.Remove(0, 5).Trim();
						first = true;
					}
					else
					{
						releasemacros[j][i] = releasemacros[j][i] + presskeys.Substring(0, 2) + ", ";
						presskeys = presskeys.Remove(0, 2).Trim();
					}
					len = presskeys.Length;
				}
			}
		}
	}
}
