/*
 * Moves keypad macro tables between the editor, text files and a serial-connected device. Open and
 * save use a line format: a D line with the device description, a G line with serial and pacing
 * settings, then L1 and L2 blocks of "NN {XX YY ...}" key lines. Reading from the device starts in
 * toolStripMenuItem1_Click, which sends a read request and a closing marker. ParseData then splits
 * the received RxString into hex lines in readmacros, and FillMacros turns those lines into
 * macros. Writing goes the other way in toolStripMenuItem3_Click, which lays out a key map and the
 * macro bytes and sends them in 32-byte commands. MyMacroTable, the press/release lists,
 * selectedfile, and the changes and cancelsave flags are shared by all these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Threading;


namespace MelbeNo
{
    public partial class Form1 : Form
    {   

        /// <summary>
        /// Rebuilds a device memory image from the hex lines collected in readmacros, then walks
        /// the key map in that image to fill the macro of every programmed key. Each key-map entry is
        /// a two-byte little-endian address of that key's macro in the same image.
        /// </summary>
        private void FillMacros()
        {
            int i = 0;
            int N = 0;
            int j, k;

            // blk is the rebuilt image; each received line's data bytes are copied to the address
            // that line carries, so lines can arrive in any order.
            byte[] blk = new byte[16000];
            byte[] buf = new byte[80];
           
            for (int r1 = 0; r1 < readmacros.Count; r1++)
            {

                // buf[0] stays zero and decoding starts at buf[1], so buf[n] is the n-th byte of
                // the line. Byte 3 is the data count, bytes 4 and 5 the address (low first), and
                // data starts at buf[6]. For hex "xxyy102000..." that gives 16 bytes copied to
                // blk[32..47].
                int m = 0;
                buf[0] = 0;
                m++;
                string s = (string)readmacros[r1];
                int c = s.Length;
                while (c > 0)
                {
                    buf[m] = HexToBin(s.Substring(0, 2));
                    m++;
                    s = s.Remove(0, 2);
                    c = s.Length;
                }

                // Address is little-endian: buf[4]=0x20 and buf[5]=0x00 give 0x0020 = 32.
                i = buf[5];
                i = (i << 8) & 0xFF00;
                i += buf[4];               

                N = buf[3];
                for (int j1 = 0; j1 < N; j1++)
                {
                    blk[i + j1] = buf[6 + j1];
                }
                i += N;
            }

            // The map covers 512 bytes from KeyMapStart at two bytes per entry, so there are 256
            // entries and k runs from 0 to 255.
            j = 512 + KeyMapStart;
            for (i = KeyMapStart; i < j; i = i + 2)
            {
                // An entry whose two bytes are both zero marks an unprogrammed key and is skipped,
                // so that key's macro keeps whatever the caller set beforehand.
                byte t = (byte)(blk[i] | blk[i + 1]);
                if (t != 0)
                {
                    // Entry bytes 0x20, 0x02 give 0x0220 = 544, the offset in blk where that key's
                    // macro starts.
                    int adr = blk[i + 1];
                    adr = (adr << 8) & 0xFF00;
                    adr += blk[i]; 
                    // A macro starting with 0x04 or 0x02 is read as a fixed two-byte record. Any
                    // other macro has a four-byte header: bytes 1 and 2 are the key-down count,
                    // high byte first, and byte 3 the key-up count. The record is both counts plus
                    // the four header bytes, so 00 00 05 02 gives 5 + 2 + 4 = 11 bytes in all.
                    if (blk[adr] != 0x04 && blk[adr] != 0x02)
                    {
                        N = blk[adr + 1];
                        N = (N << 8) & 0xFF00;
                        N += blk[adr + 2] + blk[adr + 3] + 4;
                    }

                    else 
                    {
                        N = 2;
                    }
                    
                    // The entry's position in the map picks the table slot: the entry at
                    // KeyMapStart + 6 fills MyMacroTable[3].
                    k = (i - KeyMapStart) / 2;

                    // The slot is reset before the bytes are appended, so nothing set earlier is
                    // mixed into it.
                    MyMacroTable[k].macro = "";

                    for (int q = 0; q < N; q++)
                    {
                        string r = BinToHex(blk[adr + q]);
                        MyMacroTable[k].macro += r;
                        MyMacroTable[k].macro += " ";
                    }

                    // Trim drops the space left after the last byte, so macro reads as "XX YY
                    // ZZ".
                    MyMacroTable[k].macro = MyMacroTable[k].macro.Trim();

                }
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
            
        /// <summary>
        /// Cuts RxString down to the device's reply and splits it into lines for FillMacros.
        /// Everything up to and including the echoed read request is dropped, and everything from
        /// "B8;B8;" on is dropped. Each remaining "\n\r"-separated line is appended to readmacros.
        /// If the request is not found, RxString is left untouched. If only the end marker is
        /// missing, the leading part has already been removed when the method returns.
        /// </summary>
        private void ParseData()
        {
            string x;

            // Built the same way as the request sent in toolStripMenuItem1_Click, so the echo of
            // that request can be matched here.
            x = "\n" + "BF" + BinToHex((byte)KeyMapStart) + "00000E" + ";";
            // The search runs on an uppercased copy so lowercase hex in the reply still matches.
            // The index is valid on the original because ToUpper keeps the length here.
            int j1 = RxString.ToUpper().IndexOf(x);
            if (j1 != -1) RxString = RxString.Remove(0, x.Length + j1);
            else return;
            j1 = RxString.ToUpper().IndexOf("B8;B8;");
            if (j1 == -1) return;
            RxString = RxString.Substring(0, j1);
            RxString = RxString.Trim();
            // Appending the separator gives the last line a terminator too, so the loop below also
            // takes it off.
            RxString += "\n\r";
            
            while (RxString.Length > 0)
            {
                j1 = RxString.IndexOf("\n\r");
                if (j1 != -1)
                {
                    readmacros.Add(RxString.Substring(0, j1));
                    RxString = RxString.Remove(0, j1 + 2);
                }
            }

            RxString = "";
        }
        
        /// <summary>
        /// Starts a process for Help.txt, a path relative to the current directory, when that file
        /// exists; otherwise a message names the missing file.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "Help.txt";
            {
                if (File.Exists(p.StartInfo.FileName)) 
                { 
                    p.Start(); 
                }
                else 
                { 
                    MessageBox.Show("File: Help.txt missing", "Missing File"); 
                }
            }
        }

        private void TSOpen_Click(object sender, EventArgs e)
        {
            int i = 0;

            // Unsaved edits are offered for saving first. Yes runs TsSave_Click, and a cancelled
            // save dialog there sets cancelsave, so the open is abandoned.
            if (changes)
            {
                DialogResult rv = MessageBox.Show("Do you want to save the changes?", "Save Changes",
                   MessageBoxButtons.YesNoCancel,
                   MessageBoxIcon.None,
                   MessageBoxDefaultButton.Button1);

                if (rv == DialogResult.Cancel)
                    return;

                if (rv == DialogResult.Yes)
                {
                    TsSave_Click(sender, null);

                    if (cancelsave)
                        return;
                }
            }

            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.Cancel)
                return;

            selectedfile = openFileDialog1.FileName;

            // Lines are read in order, and the meaning of a key line depends on the most recent
            // L1/L2 header. TsSave_Click writes the D line first, so the reset it causes happens
            // before any key lines.
            StreamReader objReader = File.OpenText(selectedfile);

            string sLine;
            
            while ((sLine = objReader.ReadLine()) != null)
            {
                // An empty line ends reading; any lines after it are ignored.
                if (sLine.Length < 1) break;

                // i is the table offset added to each key number: 0 under L1, Layer2Offset under
                // L2.
                if ((sLine == "L1 {"))
                    i = 0;
                else if ((sLine == "L2 {"))
                {
                    // Layer 2 entries are placed at kk + Layer2Offset, where the layer-2 key
                    // display reads them.
                    i = Layer2Offset;
                }
                else if (sLine.Substring(0, 1) == "D")
                {
                    string s = sLine.Substring(2);
                    s = s.Remove(s.Length -1);
                    
                    // The D line wipes all 300 entries and marks every scanned key in both layers
                    // as "00 00 00 00" (unprogrammed), so keys not listed in the file read as
                    // unprogrammed.
                    for (int n = 0; n < 300; n++)
                    {
                        MyMacroTable[n].macro = "";
                        MyMacroTable[n].description[0] = "";
                        MyMacroTable[n].description[1] = "";
                    }

                    for (int n = 0; n < MacroTableLen; n++)
                    {
                       pressmacros[0][n] = "";
                       pressmacros[1][n] = "";
                       releasemacros[0][n] = "";
                       releasemacros[1][n] = "";
                       MyMacroTable[keynumtoscan[n]].macro = "00 00 00 00";
                       MyMacroTable[keynumtoscan[n] + Layer2Offset].macro = "00 00 00 00";
                    }

                }

                else if (sLine.Substring(0, 1) == "G")
                {

                    int j1;
                    string s2;
                    
                    j1 = sLine.IndexOf("Pace=");
                    s2 = "";
                    // Pace is two hex digits shown as decimal text, so "Pace=0A" puts "10" in
                    // TxtPace.
                    if (j1 != -1) s2 = sLine.Substring(j1 + 5, 2);

                    program.form3.TxtPace.Text = HexToBin(s2).ToString();

                    // When a key is absent, s2 still holds the previous field's two characters,
                    // and the checks below use that value.
                    j1 = sLine.IndexOf("Echo=");
                    if (j1 != -1) s2 = sLine.Substring(j1 + 5, 2);

                    // Echo stays on unless the code is exactly "00"; Flow below stays off unless
                    // it is exactly "01".
                    program.form3.ChkEcho.Checked = true;
                    if (s2 == "00") program.form3.ChkEcho.Checked = false;

                    j1 = sLine.IndexOf("Flow=");
                    if (j1 != -1) s2 = sLine.Substring(j1 + 5, 2);

                    program.form3.ChkFlow.Checked = false;
                    if (s2 == "01") program.form3.ChkFlow.Checked = true;

                    j1 = sLine.IndexOf("Xon=");
                    if (j1 != -1) s2 = sLine.Substring(j1 + 4, 2);

                    program.form3.TxtXon.Text = s2;

                    j1 = sLine.IndexOf("Xoff=");
                    if (j1 != -1) s2 = sLine.Substring(j1 + 5, 2);

                    program.form3.TxtXoff.Text = s2;

                    j1 = sLine.IndexOf("Baud=");
                    string s3 = "03";
                    if (j1 != -1) s3 = sLine.Substring(j1 + 5, 2);
                    // Baud and Parity default to "03" and "00" when absent. The codes are parsed
                    // as decimal here and as hex in the lines below; for codes 00-07 both give the
                    // same number.
                    program.form3.CboBaudRate.SelectedIndex = Convert.ToInt16(s3);
                    program.form3.baudchanged = false;

                    j1 = sLine.IndexOf("Parity=");
                    string s4 = "00";
                    if (j1 != -1) s4 = sLine.Substring(j1 + 7, 2);
                    program.form3.CboParity.SelectedIndex = Convert.ToInt16(s4);
                    program.form3.paritychanged = false;

                    j1 = sLine.IndexOf("Port=");
                    if (j1 != -1) s2 = sLine.Substring(j1 + 5, 2);

                    // Maps the file's baud code to form2's combo index: code 3 goes to index 0,
                    // codes 0-2 to indices 1-3, and codes 4-7 keep their value. The port's
                    // BaudRate is then taken from that combo item's text.
                    int[] myArray = new int[8];
                    myArray[0] = 1;
                    myArray[1] = 2;
                    myArray[2] = 3;
                    myArray[3] = 0;
                    myArray[4] = 4;
                    myArray[5] = 5;
                    myArray[6] = 6;
                    myArray[7] = 7;

                    program.form2.CboBaudRate.SelectedIndex = myArray[HexToBin(s3)];

                    program.form1.serialPort1.BaudRate = Convert.ToInt32(program.form2.CboBaudRate.Items[program.form2.CboBaudRate.SelectedIndex]);
 
                    program.form2.CboParity.SelectedIndex = Convert.ToInt32(s4);

                    // Parity codes 0, 1 and 2 map to None, Even and Odd; any other code leaves the
                    // port's parity as it was.
                    switch (Convert.ToInt32(s4))
                    {
                        case 0:
                            program.form1.serialPort1.Parity = System.IO.Ports.Parity.None;
                            break;
                        case 1:
                            program.form1.serialPort1.Parity = System.IO.Ports.Parity.Even;
                            break;
                        case 2:
                            program.form1.serialPort1.Parity = System.IO.Ports.Parity.Odd;
                            break;
                    }

                    program.form2.BtnOK.Enabled = false;

                    // The port number is hex, so "Port=0A" selects the "COM10" entry. If several
                    // entries match, the last one wins.
                    if ((s2.Trim() != "") && CboPort.Items.Count > 0)
                    {
                        for (int j = 0; j < CboPort.Items.Count; j++)
                        {
                            if (CboPort.Items[j].ToString() == "COM" + HexToBin(s2))
                            {
                                CboPort.SelectedIndex = j;
                            }
                        }
                    }

                    program.form3.BtnOK.Enabled = true;

                }

                else
                 {
                    // A key line looks like "1A {01 02}": the first two hex digits give key 26,
                    // the text from index 4 up to "}" is the macro, and it is stored uppercased at
                    // 26 + i.
                    int j1, j;

                    if (sLine != "}")
                    {
                        if (sLine.Substring(0, 1) != "G")
                        {
                            if (sLine.Substring(0, 1) != "D")
                            {
                                j = HexToBin(sLine.Substring(0, 2));

                                MyMacroTable[j + i].macro = sLine.Substring(4);

                                j1 = MyMacroTable[j + i].macro.IndexOf("}");
                                MyMacroTable[j + i].macro = MyMacroTable[j + i].macro.Remove(j1);
                                MyMacroTable[j + i].macro = MyMacroTable[j + i].macro.ToUpper();
                            }
                        }
                    }
                    

                }
                
            }

            objReader.Close();

            // Once the file is read, the press/release views are rebuilt, keys are recoloured and
            // the current key is redisplayed. changes is cleared last, so loading does not count
            // as an edit.
            MacrosToPressRelease();

            Text = appname + " - " + Path.GetFileName(selectedfile);

            ColorKeys();

            radioButton1_CheckedChanged(radioarray[keynum + 1], null);

            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;

        }

        /// <summary>
        /// Colours each key button for the active layer: an empty or "00 00 00 00" macro gets the
        /// normal control colour, any other macro the dark one. The key and colour are passed
        /// through the thiskeynum and thiscolor fields. Invoke waits for ChangeRadioButtonColor to
        /// finish, so it reads them before the next iteration overwrites them.
        /// </summary>
        private void ColorKeys()
        {
            for (int j1 = 0; j1 < MacroTableLen; j1++)
            {
                thiskeynum = j1;

                if (MyMacroTable[keynumtoscan[j1] + layernum * Layer2Offset].macro == "00 00 00 00" || MyMacroTable[keynumtoscan[j1] + layernum * Layer2Offset].macro == "")
                {
                    thiscolor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    thiscolor = System.Drawing.SystemColors.ControlDark;
                }

                this.Invoke(new EventHandler(ChangeRadioButtonColor));
            }
        }

        private void TsSave_Click(object sender, EventArgs e)
        {
            // For "Untitled" the user picks a file. cancelsave lets callers that ask "save
            // changes?" stop when the dialog is cancelled; any save that goes ahead clears it.
            if (selectedfile == "Untitled")
            {
                cancelsave = false;
                DialogResult result = saveFileDialog1.ShowDialog();

                if (result == DialogResult.Cancel) { cancelsave = true; return; }

                selectedfile = saveFileDialog1.FileName;
            }

            cancelsave = false;

            program.form1.Cursor = Cursors.WaitCursor;

            // File.CreateText replaces any existing file with the same name.
            StreamWriter objWriter = File.CreateText(selectedfile);
            
            string quote = "\"";
            // The description is written in quotes; TSOpen_Click treats this line as a reset
            // marker.
            string s = "D" + quote + devicedes + quote;

            objWriter.WriteLine(s);

            string port = "  ";
            // The port number after "COM" is written as hex, so COM10 becomes "0A". A port name of
            // three characters or fewer leaves two spaces.
            if (serialPort1.PortName.Length > 3) port = BinToHex(Convert.ToByte(serialPort1.PortName.Substring(3, serialPort1.PortName.Length - 3)));
            string baud = "03";

            // Rates 1200 to 115200 map to codes 00-07; any unlisted rate is saved as "03".
            switch (serialPort1.BaudRate)
            {
                case 1200:
                    baud = "00";
                    break;
                case 2400:
                    baud = "01";
                    break;
                case 4800:
                    baud = "02";
                    break;
                case 9600:
                    baud = "03";
                    break;
                case 19200:
                    baud = "04";
                    break;
                case 38400:
                    baud = "05";
                    break;
                case 57600:
                    baud = "06";
                    break;
                case 115200:
                    baud = "07";
                    break;

            }

            string parity = "00";

            if (serialPort1.Parity == System.IO.Ports.Parity.Even) parity = "01";
            else if (serialPort1.Parity == System.IO.Ports.Parity.Odd) parity = "02";

            // Pace text is parsed as decimal and written as hex ("10" becomes "0A"), which
            // TSOpen_Click reverses.
            string pace = BinToHex(Convert.ToByte(program.form3.TxtPace.Text));

            string echo = "01";

            if (!program.form3.ChkEcho.Checked) echo = "00";

            string flow = "00";

            if (program.form3.ChkFlow.Checked) flow = "01";

            string xon = program.form3.TxtXon.Text;

            string xoff = program.form3.TxtXoff.Text;

            // Produces a line such as "G {Port=03 Baud=03 Parity=00 Pace=00 Echo=01 Flow=00 Xon=11
            // Xoff=13}". The loader finds each field by its name.
            string s2 = "G {Port=" + port + " Baud=" + baud + " Parity=" + parity + " Pace=" + pace + " Echo=" + echo + " Flow=" + flow + " Xon=" + xon + " Xoff=" + xoff + "}";

            objWriter.WriteLine(s2);

            objWriter.WriteLine("L1 {");

            int layer2 = Layer2Offset;

            // With a non-zero Layer2Offset, entries below it go under L1 and the rest under L2
            // with the offset taken off. If it is 128, entry 130 is written as key "02" under L2
            // and reloads at 2 + 128.
            if (Layer2Offset != 0)
            {
                for (int j1 = 0; j1 < layer2; j1++)
                {
                    // Only empty entries are left out; "00 00 00 00" entries are written, so the
                    // file lists every scanned key.
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)j1) + " {" +
                            MyMacroTable[j1].macro.Trim() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");

                objWriter.WriteLine("L2 {");

                for (int j1 = layer2; j1 < 300; j1++)
                {
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)(j1 - layer2)) + " {" +
                            MyMacroTable[j1].macro.Trim() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");

            }
            else
            {
                // With no second layer, all entries go in a single L1 block and no L2 block is
                // written.
                for (int j1 = 0; j1 < 300; j1++)
                {
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)j1) + " {" +
                            MyMacroTable[j1].macro.Trim() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");
            }

            objWriter.Close();

            Text = appname + " - " + Path.GetFileName(selectedfile);

            program.form1.Cursor = Cursors.Default;

            // The title now shows the file name, and the save buttons are disabled until the next
            // edit sets changes again.
            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;

        }

        /// <summary>
        /// Writes the same format as TsSave_Click, but always asks for a file name and uppercases
        /// each macro. It leaves cancelsave untouched, so the save-prompt callers do not see its
        /// outcome.
        /// </summary>
        private void TsSaveAs_Click(object sender, EventArgs e)
        {

            DialogResult result = saveFileDialog1.ShowDialog();

            if (result == DialogResult.Cancel)
                return;

            program.form1.Cursor = Cursors.WaitCursor;

            selectedfile = saveFileDialog1.FileName;

            StreamWriter objWriter = File.CreateText(selectedfile);

            string quote = "\"";
            string s = "D" + quote + devicedes + quote;

            objWriter.WriteLine(s);

            string port = "  ";
            if (serialPort1.PortName.Length > 3) port = BinToHex(Convert.ToByte(serialPort1.PortName.Substring(3, serialPort1.PortName.Length - 3)));
            string baud = "03";

            switch (serialPort1.BaudRate)
            {
                case 1200:
                    baud = "00";
                    break;
                case 2400:
                    baud = "01";
                    break;
                case 4800:
                    baud = "02";
                    break;
                case 9600:
                    baud = "03";
                    break;
                case 19200:
                    baud = "04";
                    break;
                case 38400:
                    baud = "05";
                    break;
                case 57600:
                    baud = "06";
                    break;
                case 115200:
                    baud = "07";
                    break;

            }

            string parity = "00";

            if (serialPort1.Parity == System.IO.Ports.Parity.Even) parity = "01";
            else if (serialPort1.Parity == System.IO.Ports.Parity.Odd) parity = "02";

            string pace = BinToHex(Convert.ToByte(program.form3.TxtPace.Text));

            string echo = "01";

            if (!program.form3.ChkEcho.Checked) echo = "00";

            string flow = "00";

            if (program.form3.ChkFlow.Checked) flow = "01";

            string xon = program.form3.TxtXon.Text;

            string xoff = program.form3.TxtXoff.Text;

            string s2 = "G {Port=" + port + " Baud=" + baud + " Parity=" + parity + " Pace=" + pace + " Echo=" + echo + " Flow=" + flow + " Xon=" + xon + " Xoff=" + xoff + "}";

            objWriter.WriteLine(s2);

            objWriter.WriteLine("L1 {");

            int layer2 = Layer2Offset;

            if (Layer2Offset != 0)
            {
                for (int j1 = 0; j1 < layer2; j1++)
                {
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)j1) + " {" +
                            MyMacroTable[j1].macro.Trim().ToUpper() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");

                objWriter.WriteLine("L2 {");

                for (int j1 = layer2; j1 < 300; j1++)
                {
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)(j1 - layer2)) + " {" +
                            MyMacroTable[j1].macro.Trim().ToUpper() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");

            }
            else
            {
                for (int j1 = 0; j1 < 300; j1++)
                {
                    if (MyMacroTable[j1].macro != "")
                    {
                        s = BinToHex((byte)j1) + " {" +
                            MyMacroTable[j1].macro.Trim().ToUpper() + "}";
                        objWriter.WriteLine(s);
                    }
                }

                objWriter.WriteLine("}");
            }
            

            objWriter.Close();

            Text = appname + " - " + Path.GetFileName(selectedfile);

            program.form1.Cursor = Cursors.Default;

            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;
        }

        /// <summary>
        /// Empties the editing grid down to one row, unchecks the checkboxes and resets every table
        /// the same way TsNew_Click does. It then calls toolStripMenuItem3_Click, so the blank
        /// layout is written to the device too.
        /// </summary>
        private void clearKepadToolStripMenuItem_Click(object sender, EventArgs e)
        {

            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }

            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.BeginEdit(true);
            }

            // ichecked is set just before each checkbox is unchecked that was checked.
            for (int j1 = 0; j1 < 7; j1++)
            {
                if (checkboxarray[j1] != null)
                {
                    if (checkboxarray[j1].Checked)
                    {
                        ichecked = true;
                        checkboxarray[j1].Checked = false;
                    }
                }
            }

            for (int j1 = 0; j1 < 300; j1++)
            {
                MyMacroTable[j1].macro = "";
                MyMacroTable[j1].description[0] = "";
                MyMacroTable[j1].description[1] = "";
            }

            for (int j1 = 0; j1 < MacroTableLen; j1++)
            {
                pressmacros[0][j1] = "";
                pressmacros[1][j1] = "";
                releasemacros[0][j1] = "";
                releasemacros[1][j1] = "";
                MyMacroTable[keynumtoscan[j1]].macro = "00 00 00 00";
                MyMacroTable[keynumtoscan[j1] + Layer2Offset].macro = "00 00 00 00";
            }

            toolStripMenuItem3_Click(this, null);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reading needs an open port; otherwise a beep and a status message are the only
            // effect.
            if (!serialPort1.IsOpen)
            {
                SystemSounds.Beep.Play();
                toolStripStatusLabel1.Text = "Port not opened.";

                return;
            }

            if (changes)
            {
                DialogResult rv = MessageBox.Show("Do you want to save the changes?", "Save Changes",
                   MessageBoxButtons.YesNoCancel,
                   MessageBoxIcon.None,
                   MessageBoxDefaultButton.Button1);

                if (rv == DialogResult.Cancel)
                    return;

                if (rv == DialogResult.Yes)
                {
                    TsSave_Click(sender, null);

                    if (cancelsave)
                        return;
                }
            }

            selectedfile = "Untitled";
            program.form1.Text = appname + " - " + selectedfile;

            Cursor = Cursors.WaitCursor;

            for (int j1 = 0; j1 < 300; j1++)
            {
                MyMacroTable[j1].description[0] = "";
                MyMacroTable[j1].description[1] = "";
                MyMacroTable[j1].macro = "";
            }

            // The press/release lists are cleared only when they already hold at least 24 entries;
            // the key slots are marked unprogrammed either way.
            for (int j1 = 0; j1 < MacroTableLen; j1++)
            {
                if (pressmacros[0].Count >= 24)
                {
                    pressmacros[0][j1] = "";
                    pressmacros[1][j1] = "";
                }
                if (releasemacros[0].Count >= 24)
                {
                    releasemacros[0][j1] = "";
                    releasemacros[1][j1] = "";
                }
                MyMacroTable[keynumtoscan[j1]].macro = "00 00 00 00";
                MyMacroTable[keynumtoscan[j1] + Layer2Offset].macro = "00 00 00 00";
            }

            // readmacros and RxString are emptied so ParseData and FillMacros see only this read's
            // reply.
            readmacros.Clear();

            RxString = "";
            toolStripStatusLabel1.Text = "Reading";
            readingmacros = true;

            string s = "\n" + "BF" + BinToHex((byte)KeyMapStart) + "00000E" + ";";

            // The read request goes out first, then after 500 ms the "B8;B8;" marker. ParseData
            // keeps the text between the echo of the first and the second.
            serialPort1.WriteLine(s);

            System.Threading.Thread.Sleep(500);

            s = "B8;B8;";
            serialPort1.WriteLine(s);

            // The tables now differ from any saved file, so they are marked as unsaved.
            changes = true;
            TsSave.Enabled = true;
            toolStripButton3.Enabled = true;

        }

        private void resetToFactoryDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!serialPort1.IsOpen)
            {
                SystemSounds.Beep.Play();
                toolStripStatusLabel1.Text = "Port not opened.";

                return;
            }

            // An empty pid stops the reset with a status message; the port being open is checked
            // first.
            if (pid == "")
            {
                toolStripStatusLabel1.Text = "Unknown device, COMM port settings mismatched, Xoff enabled.";
                SystemSounds.Beep.Play();
                return;
            }
    
            // form5 is shown modally; only its clear-macros option is acted on here, through
            // clearKepadToolStripMenuItem_Click.
            program.form5.ShowDialog();

            if (program.form5.ChkClearMacros.Checked)
            {
                clearKepadToolStripMenuItem_Click(this, null);
            }
            
        }

        private void CboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The port is closed before its name changes. Nothing reopens it when the selection is
            // cleared (index -1).
            if (serialPort1.IsOpen)
                serialPort1.Close();

            if (CboPort.SelectedIndex == -1) return;

            // Choosing a different port counts as an edit unless autofind is set. autofind covers
            // only one change and is cleared as soon as it suppresses the flag.
            if (serialPort1.PortName != (string)CboPort.Items[CboPort.SelectedIndex])
            {
                if (!autofind)
                {
                    changes = true;
                    TsSave.Enabled = true;
                    toolStripButton3.Enabled = true;
                }
                else autofind = false;       
            }
                

            serialPort1.PortName = (string)CboPort.Items[CboPort.SelectedIndex];

            
            try
            {
                // After a successful open, three commands are sent 500 ms apart. RxString2 is
                // emptied before the last one, and timer1 is started with cnt reset to 0. An open
                // failure only shows the exception's message in the status bar.
                serialPort1.Open();
                program.form2.CboPortsFound.SelectedIndex = CboPort.SelectedIndex;
                toolStripStatusLabel1.Text = "Opened COM port successful";
                serialPort1.WriteLine("\n" + "D311" + ";");
                System.Threading.Thread.Sleep(500);
                serialPort1.WriteLine("\n" + "B201" + ";");
                readechoon = true;
                System.Threading.Thread.Sleep(500);
                autosearch = true;
                cnt = 0;
                timer1.Enabled = true;
                program.form1.RxString2 = "";
                serialPort1.WriteLine("\n" + "D6" + ";");
               
            }
            catch (Exception e1)
            {
                toolStripStatusLabel1.Text = e1.Message;
            }

          
        }

        /// <summary>
        /// These toolbar handlers only forward to the matching menu handlers, so both routes behave
        /// the same.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            greenToolStripMenuItem_Click(this, null);
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            redToolStripMenuItem_Click(this, null);
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            toolStripMenuItem1_Click(this, null);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            TSOpen_Click(this, null);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            TsNew_Click(this, null);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            TsSave_Click(this, null);
        }

        private void TsNew_Click(object sender, EventArgs e)
        {

            // Same save prompt as TSOpen_Click; Cancel, or a cancelled save dialog, leaves the
            // current tables untouched.
            if (changes)
            {
                DialogResult rv = MessageBox.Show("Do you want to save the changes?", "Save Changes",
                   MessageBoxButtons.YesNoCancel,
                   MessageBoxIcon.None,
                   MessageBoxDefaultButton.Button1);

                if (rv == DialogResult.Cancel)
                    return;

                if (rv == DialogResult.Yes)
                {
                    TsSave_Click(sender, null);

                    if (cancelsave)
                        return;
                }
            }

            selectedfile = "Untitled";
            Text = appname + " - " + Path.GetFileName(selectedfile);

            // All 300 entries are blanked, then every scanned key in both layers is set to "00 00
            // 00 00", the marker ColorKeys shows as unprogrammed.
            for (int j1 = 0; j1 < 300; j1++)
            {
                MyMacroTable[j1].macro = "";
                MyMacroTable[j1].description[0] = "";
                MyMacroTable[j1].description[1] = "";
            }

            for (int j1 = 0; j1 < MacroTableLen; j1++)
            {
                pressmacros[0][j1] = "";
                pressmacros[1][j1] = "";
                releasemacros[0][j1] = "";
                releasemacros[1][j1] = "";
                MyMacroTable[keynumtoscan[j1]].macro = "00 00 00 00";
                MyMacroTable[keynumtoscan[j1] + Layer2Offset].macro = "00 00 00 00";
            }

            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }

            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.BeginEdit(true);
            }

            for (int j1 = 0; j1 < 7; j1++)
            {
                if (checkboxarray[j1] != null)
                {
                    if (checkboxarray[j1].Checked)
                    {
                        ichecked = true;
                        checkboxarray[j1].Checked = false;
                    }
                }
            }

            // The serial options on form3 go back to fixed defaults. Xon and Xoff are hex text in
            // the form the G line stores them.
            program.form3.TxtPace.Text = "0";
            program.form3.ChkEcho.Checked = true;
            program.form3.ChkFlow.Checked = false;
            program.form3.TxtXon.Text = "11";
            program.form3.TxtXoff.Text = "13";
            program.form3.BtnOK.Enabled = false;

            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;

            ColorKeys();

        }

        /// <summary>
        /// Writes the tables for both layers (layer2 * 2 entries) to the device. It first sends the
        /// key map, one two-byte little-endian address per entry. It then sends all macro bytes
        /// back to back from just after the map. Each command is "bc", a two-byte address (low
        /// first) and up to 32 data bytes.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                SystemSounds.Beep.Play();
                toolStripStatusLabel1.Text = "Port not opened.";

                return;
            }

            // If the device is not yet enabled, enableforwriting is tried and a failure stops the
            // write.
            if (!enabled)
            {
                if (!enableforwriting())
                    return;
            }

            program.form1.Cursor = Cursors.WaitCursor;

            int[] keyaddress = new int[300];

            int j1;

            int k;
            int layer2 = Layer2Offset;
         
            // Macros start after the map. The map takes 128 * 4 = 512 bytes, so with KeyMapStart
            // at 32 the first macro sits at 544.
            k = layer2 * 4 + KeyMapStart;

            int l = k;

            // Addresses are given out in table order. Empty and "00 00 00 00" entries keep 0,
            // which FillMacros reads as unprogrammed. Any other entry gets the next free address,
            // which then moves on by its byte count: "01 02 03" is 8 characters, and (8 + 1) / 3 =
            // 3 bytes.
            for (j1 = 0; j1 < layer2 * 2; j1++)
            {
                if (MyMacroTable[j1].macro != "")
                {
                    if (MyMacroTable[j1].macro == "00 00 00 00")
                    {
                        keyaddress[j1] = 0;
                    }
                    else
                    {
                        keyaddress[j1] = l;
                        l += (MyMacroTable[j1].macro.Length + 1) / 3;
                    }
                }

            }

            int m = 16;

            string cmd = "";

            j1 = 0;
            while (j1 < layer2 * 2)
            {
                // Each map command starts at entry j1's map address, KeyMapStart + 2 * j1, and
                // carries 16 entries (32 bytes). With KeyMapStart 32 the second command starts at
                // 64.
                cmd = "bc" + BinToHex((byte)(2 * j1 + KeyMapStart)) + BinToHex((byte)((2 * j1 + KeyMapStart) >> 8));

                for (int uu = 0; uu < m; uu++)
                {
                    cmd = cmd + BinToHex((byte)keyaddress[j1 + uu]) + BinToHex((byte)(keyaddress[j1 + uu] >> 8));
                }
               
                serialPort1.WriteLine("\n" + cmd + ";");         

                System.Threading.Thread.Sleep(500);
 
                j1 = j1 + m;

            }

            string bytes = "";

            // Macros are joined in the same order addresses were given out, so each one lands at
            // the address its map entry holds.
            for (int j2 = 0; j2 < layer2 * 2; j2++)
            {
                if (keyaddress[j2] != 0)
                {
                    bytes = bytes + MyMacroTable[j2].macro.Trim().ToUpper() + " ";
                }
            }

            int address = k;

            bool breakout = false;

            while (!breakout)
            {
                cmd = "bc" + BinToHex((byte)address) + BinToHex((byte)(address >> 8));

                bytes = bytes.Trim();

                int c = bytes.Length;

                // More than 96 characters means at least 33 bytes remain, so exactly 32 are sent
                // and the loop continues. Otherwise the rest is sent in one final command: 95
                // characters gives (95 + 1) / 3 = 32 bytes. With no macros the final command
                // carries an address and no data.
                if (c > 6 * m)
                {
                    for (int j2 = 0; j2 < 32; j2++)
                    {
                        cmd += bytes.Substring(0, 2);
                        bytes = bytes.Remove(0, 2);
                        bytes = bytes.Trim();
                    }
                }
                else
                {
                    int x = (c + 1) / 3;

                    for (int j2 = 0; j2 < x; j2++)
                    {
                        cmd += bytes.Substring(0, 2);
                        bytes = bytes.Remove(0, 2);
                        bytes = bytes.Trim();
                    }

                    breakout = true;
                }
                
                serialPort1.WriteLine("\n" + cmd + ";");

                System.Threading.Thread.Sleep(500);

                // Each chunk holds 32 bytes, so the next one starts 2 * m = 32 addresses further
                // on.
                address = address + 2 * m;

            }

            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Selects layer 0. The menu items and toolbar buttons are kept in step, and the
        /// description, key colours and current key view are refreshed for that layer.
        /// </summary>
        private void greenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            greenToolStripMenuItem.Checked = true;
            redToolStripMenuItem.Checked = false;
            toolStripButton6.Checked = true;
            toolStripButton7.Checked = false;

            layernum = 0;
            LblDescription.Text = "Description: " + MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum];
            ColorKeys();
            radioButton1_CheckedChanged(radioarray[keynum + 1], null);

        }

        /// <summary>
        /// Selects layer 1. Entries are read at keynumtoscan[keynum] + Layer2Offset, and the
        /// description comes from index 1.
        /// </summary>
        private void redToolStripMenuItem_Click(object sender, EventArgs e)
        {
            greenToolStripMenuItem.Checked = false;
            redToolStripMenuItem.Checked = true;
            toolStripButton6.Checked = false;
            toolStripButton7.Checked = true;

            layernum = 1;
            LblDescription.Text = "Description: " + MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum];
            ColorKeys();
            radioButton1_CheckedChanged(radioarray[keynum + 1], null);
        }

    }
}
