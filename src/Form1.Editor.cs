/*
 * Edits the macro for one key on one layer of a keypad using a grid. Column 0 shows a typed
 * character, and column 1 holds either hex byte text or a delay written as "N [msec]". Choosing a
 * key radio button loads that key's press or release list into the grid, and the grid handlers
 * then call UpdateMacros, which saves the grid back through SaveMacroToArrays and rebuilds the
 * key's encoded string in MyMacroTable. A set of preset checkboxes replaces the whole key with a
 * fixed byte string and keeps only one box checked at a time. The shared fields keynum, layernum
 * and keypress choose which table entry and list each method reads or writes; ichecked and
 * tdselected let code change controls without their change handlers acting on it. Menu handlers
 * also start a new file for either device entry, open a dialog while the serial port is open, and
 * lay out a 24-key view.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Drawing.Printing;

namespace MelbeNo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the key from the sender's Tag, a 1-based key number as text, so one handler can
        /// serve every key button; the table entry used throughout is keynumtoscan[keynum] +
        /// layernum * Layer2Offset, which puts the second layer Layer2Offset entries after the
        /// first.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;

            if(r == null) return;

            string tk = r.Tag.ToString();

            // CheckedChanged also fires for the button that loses its check, so only the newly
            // checked button loads anything.
            if (r.Checked == true) //just got checked
            {
                // keynum is 0-based, so Tag "1" gives keynum 0 and Tag "24" gives 23; radioarray
                // is indexed by keynum + 1 elsewhere for the same key.
                keynum = System.Convert.ToInt32(tk) - 1;

                LblDescription.Text = "Description:  " + MyMacroTable[keynumtoscan[keynum] + layernum*Layer2Offset].description[layernum];
                // Layer 1 is labelled Red and any other layer number Green.
                string desc = " Green";
                if (layernum == 1)
                    desc = " Red";

                LblMacro.Text = tk + desc;

                // Keeps the key's press and release strings as they were on selection, before any
                // edit in the grid changes the lists.
                savepress = (string)program.form1.pressmacros[program.form1.layernum][program.form1.keynum];
                saverelease = (string)program.form1.releasemacros[program.form1.layernum][program.form1.keynum];

                // Must come after keynum is set, because LoadMacroToListBox reads the list for the
                // current keynum, layernum and keypress.
                LoadMacroToListBox();
                
                // Clears every preset box before the stored string is matched. ichecked is raised
                // before each uncheck so the unchecked branch of ChkLayerToggle_CheckedChanged
                // does not wipe the newly selected key; that handler resets ichecked to false at
                // its end, so the flag has to be raised again for each box.
                for (int i = 0; i < 7; i++)
                {
                    if (checkboxarray[i] != null && checkboxarray[i].Checked == true)
                    {
                        ichecked = true;
                        checkboxarray[i].Checked = false;
                    }
                }

                // The comparisons below match the stored string against the exact preset strings
                // ChkLayerToggle_CheckedChanged writes, so a key holding a preset shows its box
                // checked again; ichecked is set before each programmatic check in the same way.
                TxtCustom.Text = program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].macro;

                if ((TxtCustom.Text == "04") && (ChkLayerToggle.Checked == false))
                {
                    ichecked = true;
                    ChkLayerToggle.Checked = true;
                }

                if ((TxtCustom.Text == "02") && (ChkLayerMom.Checked == false))
                {
                    ichecked = true;
                    ChkLayerMom.Checked = true;
                }

                if ((TxtCustom.Text == "00 00 04 00 FC 02 D5 00") && (ChkGreen.Checked == false))
                {
                    ichecked = true;
                    ChkGreen.Checked = true;
                }

                if ((TxtCustom.Text == "00 00 04 00 FC 02 D5 01") && (ChkRed.Checked == false))
                {
                    ichecked = true;
                    ChkRed.Checked = true;
                }

                if ((TxtCustom.Text == "00 00 03 00 FC 01 B8") && (ChkBLToggle.Checked == false))
                {
                    ichecked = true;
                    ChkBLToggle.Checked = true;
                }

                if ((TxtCustom.Text == "00 00 03 03 FC 01 B8 FC 01 B8") && (ChkBLMomentary.Checked == false))
                {
                    ichecked = true;
                    ChkBLMomentary.Checked = true;
                }

                // Custom keys are recognised by their description text rather than by their bytes.
                if ((MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum]  == "Custom") && (ChkCustom.Checked == false))
                {
                    ichecked = true;
                    ChkCustom.Checked = true;
                }

            }
        }

        /// <summary>
        /// Rewrites the selected grid row as a delay of the spinner's value, so 250 becomes "250
        /// [msec]", then re-encodes the key.
        /// </summary>
        private void numUpDn_ValueChanged(object sender, EventArgs e)
        {
            // tdselected is true only while dataGridView1_SelectionChanged sets the spinner from a
            // row, so showing a row's delay does not write it back.
            if (!tdselected)
            {
                int j = dataGridView1.CurrentCell.RowIndex;

                dataGridView1[1, j].Value = numUpDn.Value.ToString() + " [msec]";
                UpdateMacros();
            }
            // Cleared here as well, because setting the spinner to the value it already holds
            // raises no ValueChanged and would leave the flag set.
            tdselected = false;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }

        private void BtnPause_Click(object sender, EventArgs e)
        {
        }

        private void BtnAddRaw_Click(object sender, EventArgs e)
        {
        }

        private void BtnAddfromList_Click(object sender, EventArgs e)
        {
        }

        private void BtnClearMacro_Click(object sender, EventArgs e)
        {
        }
        
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the selected key on the current layer only, writing "00 00 00 00", the same
        /// string UpdateMacros and ChkLayerToggle_CheckedChanged treat as an empty key; the grid
        /// and the key button's colour are not touched here.
        /// </summary>
        private void clearKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro = "00 00 00 00";
            pressmacros[layernum][keynum] = "";
            releasemacros[layernum][keynum] = "";
            MyMacroTable[keynumtoscan[keynum] + layernum*Layer2Offset].description[layernum] = "";
            LblDescription.Text = "Description:  " + MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[layernum];
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
        }
        
        private void BtnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SaveMacroToArrays runs before keypress changes so the grid is stored into the list it
        /// was loaded from; switching the order would write the press steps into the release list
        /// or the reverse.
        /// </summary>
        private void RdPress_CheckedChanged(object sender, EventArgs e)
        {
            SaveMacroToArrays();
            keypress = 0;
            LoadMacroToListBox();
        }

        private void RdRelease_CheckedChanged(object sender, EventArgs e)
        {
            SaveMacroToArrays();
            keypress = 1;
            LoadMacroToListBox();
        }
        /// <summary>
        /// Serialises the grid into one string of comma-separated tokens, each followed by ", ". A
        /// delay row becomes "FD, " plus the hex of its milliseconds divided by ten, and any other
        /// row's column 1 text is copied as typed. Rows "41" and "250 [msec]" give "41, FD, " +
        /// BinToHex(25) + ", ".
        /// </summary>
        private void SaveMacroToArrays()
        {
            int n;
            int j;
            int time;
            
            string value;
            string d="";  //for the macrobody
                
            // While keypress is -1 the grid belongs to neither list, so nothing is stored.
            if (keypress == -1) return;

            // The loop includes the grid's new row, whose column 1 is null and so adds nothing.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                value = (string)dataGridView1[1, i].Value;

                if (value != null)
                {
                    n = value.IndexOf("[msec]");

                    if (n != -1) //it's a time value
                    {
                        // Keeps only the number before the bracket, so "250 [msec]" parses as 250.
                        j = value.IndexOf("[");
                        value = value.Substring(0, j).Trim();

                        time = System.Convert.ToInt32(value);
                        // Integer division drops the last digit: 255 ms is stored as 25 and
                        // reloads as 250 ms.
                        time = time / 10;

                        d = d + "FD, " + BinToHex((byte)time) + ", ";
                    }
                    else //regular number
                    {
                        d = d + value + ", ";
                    }
                }
            }

            if (keypress == 0)
            {
                program.form1.pressmacros[program.form1.layernum][program.form1.keynum] = d;
            }
            else if (keypress == 1)
            {
                program.form1.releasemacros[program.form1.layernum][program.form1.keynum] = d;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the selected key's press list, or its release list when keypress
        /// is 1, by reading two-character tokens from the string SaveMacroToArrays wrote. An "FD"
        /// token and the token after it become one delay row; each other token becomes a hex row
        /// with its character beside it when one is known.
        /// </summary>
        private void LoadMacroToListBox()
        {
            int i;

            // Rows.Count > 1 leaves the grid's new row in place, since that uncommitted row cannot
            // be removed.
            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }

            string s = "";
            // keypress 0 and the unset value -1 both load the press list.
            if (keypress == 1)
                s = (string)program.form1.releasemacros[program.form1.layernum][program.form1.keynum];
            else
                s = (string)program.form1.pressmacros[program.form1.layernum][program.form1.keynum];
            
            int n = s.Length;

            int q = 0;
            while (n != 0)
            {
                // i is the position of the comma after the current token, and o is that token's
                // two characters.
                i = s.IndexOf(",");
                string o = s.Substring(0, 2);
                if (i != 0) //to ignore trailing 00 00 00 00
                {
                    // Drops the token and its comma and trims the following space, so "41, FD, 19,
                    // " becomes "FD, 19, ".
                    s = s.Remove(0, i + 1).Trim();

                    if (o.ToUpper() == "FD")
                    {
                        i = s.IndexOf(",");
                        // The token after FD is a count of ten-millisecond steps, so "19" hex, 25,
                        // shows as "250 [msec]".
                        UInt16 tim = HexToBin(s.Substring(0, 2));
                        s = s.Remove(0, i + 1).Trim();
                        // Rows.Add places the row above the new row, so q, counting rows added
                        // since the grid was cleared, is the index of the row just added.
                        dataGridView1.Rows.Add();
                        dataGridView1[1, q].Value = tim * 10 + " [msec]";
                       
                        q++;
                    }
                    else
                    {
                        dataGridView1.Rows.Add();
                        dataGridView1[1, q].Value = o;

                        // asciitochar maps a byte value to a name; only single-character names
                        // fill column 0, so longer key names leave it blank.
                        string d2 = asciitochar[HexToBin(o)];

                        if (d2.Length == 1)
                        {
                            dataGridView1[0, q].Value = d2;
                        }

                        q++;
                    }
                }

                n = s.Length;
            }

            // Entries of two characters or fewer leave ChkRepeat as it is; longer ones check it
            // only when the first byte is "08", the lead byte UpdateMacros writes when ChkRepeat
            // is checked.
            if ((program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro).Length > 2)
            {
                // ichecked marks the restore as no edit by the user, so ChkRepeat_CheckedChanged
                // does not re-encode this key; it is set only when Checked changes.
                if (program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro.Substring(0, 2) == "08")
                {
                    ichecked = !ChkRepeat.Checked;
                    ChkRepeat.Checked = true;
                }
                else
                {
                    ichecked = ChkRepeat.Checked;
                    ChkRepeat.Checked = false;
                }
            }
          // Scrolls to the bottom and, when the grid has a current cell, moves it to column 0 of
          // the new row and starts editing, so typing appends a step.
          dataGridView1.FirstDisplayedScrollingRowIndex = (dataGridView1.Rows.Count -1);


            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.Rows.Count - 1];
                dataGridView1.BeginEdit(true);
            }
        }

        private void CboKey_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles a preset checkbox whose Tag holds a command number. Checking a box unchecks the
        /// others, writes that preset's string and description to the key, and empties its press
        /// and release lists and the grid. Unchecking a box by hand, with ichecked false, resets
        /// the key to "00 00 00 00" instead.
        /// </summary>
        private void ChkLayerToggle_CheckedChanged(object sender, EventArgs e)
        {
           
            CheckBox cb = (CheckBox)sender;

            bool si = cb.Checked;

            string t = cb.Tag.ToString();

            // Unchecking another box raises its CheckedChanged; if that is this handler, it ends
            // by setting ichecked to false, so the flag is raised again before each uncheck to
            // stop the nested call from clearing the key.
            for (int i = 0; i < 7; i++)
            {
                if (checkboxarray[i] != null && (cb != checkboxarray[i]))
                {
                    if (checkboxarray[i].Checked == true)
                    {
                        ichecked = true;
                        checkboxarray[i].Checked = false;
                    }
                }
            }
            
            cb.Checked = si;

            if (si == true)
            {
                // command is a field, so the unchecked branch below later reads the value saved
                // from the last checked box, not the Tag of the box being unchecked.
                command = System.Convert.ToInt32(t);

                // Tags outside 0 to 5 match no case and leave TxtCustom and des as they were.
                switch (command)
                {
                    case 0: TxtCustom.Text = "04"; des = "Layer Toggle"; break;//Layer Toggle
                    case 1: TxtCustom.Text = "02"; des = "Layer Momentary"; break;//Layer Momentary
                    case 2: TxtCustom.Text = "00 00 04 00 FC 02 D5 00"; des = "Set Layer to Green"; break;//Green
                    case 3: TxtCustom.Text = "00 00 04 00 FC 02 D5 01"; des = "Set Layer to Red"; break;//Red
                    case 4: TxtCustom.Text = "00 00 03 00 FC 01 B8"; des = "Backlight Toggle"; break;//Backlight Toggle
                    case 5: TxtCustom.Text = "00 00 03 03 FC 01 B8 FC 01 B8"; des = "Backlight Momentary"; break;//Backlight Momentary
                }
                
                // A preset replaces any typed steps, so the grid is emptied down to its new row.
                while (dataGridView1.Rows.Count > 1)
                        {
                            dataGridView1.Rows.RemoveAt(0);
                        }
                        if (dataGridView1.CurrentCell != null)
                        {
                            dataGridView1.BeginEdit(true);
                        }

                        LblADesc.Text = "Selected:";

                // Compared before the new string is stored, so re-checking a box that already
                // matches the key, as radioButton1_CheckedChanged does, does not mark the file
                // changed.
                if (program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].macro != TxtCustom.Text)
                {
                    changes = true;
                    TsSave.Enabled = true;
                    toolStripButton3.Enabled = true;
                }

                program.form1.pressmacros[program.form1.layernum][program.form1.keynum] = "";
                program.form1.releasemacros[program.form1.layernum][program.form1.keynum] = "";

                program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].macro
                    = TxtCustom.Text;
                program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].description[program.form1.layernum]
                    = des;
                program.form1.LblDescription.Text = "Description: " + des;

                // Picks the other layer: layernum 0 gives (~0) & 1 = 1, and layernum 1 gives (~1)
                // & 1 = 0.
                byte l2 = (byte)((~program.form1.layernum) & 1);
                            
                if ((command == 0) || (command == 1)) //assume layer toggle or momentary, so set both layers
                {
                    program.form1.pressmacros[l2][program.form1.keynum] = "";
                    program.form1.releasemacros[l2][program.form1.keynum] = "";

                    program.form1.MyMacroTable[keynumtoscan[keynum] + l2 * program.form1.Layer2Offset].macro
                        = TxtCustom.Text;
                    program.form1.MyMacroTable[keynumtoscan[keynum] + l2 * program.form1.Layer2Offset].description[l2]
                        = des;
                            
                }

                // A darker key button marks a key with a macro; "00 00 00 00" marks an empty one
                // and clears the text box.
                if (program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].macro == "00 00 00 00") 
                {
                    radioarray[keynum + 1].BackColor = SystemColors.Control;
                    TxtCustom.Text = "";
                }
                else
                {
                    radioarray[keynum + 1].BackColor = SystemColors.ControlDark;
                }
            
            }
            else // layer == false
            {
                // Runs only when the user unchecks the box; programmatic unchecks raise ichecked
                // first and skip the reset.
                if (ichecked == false)
                {
                    des = "";
                    program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].macro
                        = "00 00 00 00";
                    program.form1.MyMacroTable[keynumtoscan[keynum] + program.form1.layernum * program.form1.Layer2Offset].description[layernum]
                        = "";
                    TxtCustom.Text = "00 00 00 00";

                    program.form1.pressmacros[program.form1.layernum][program.form1.keynum] = "";
                    program.form1.releasemacros[program.form1.layernum][program.form1.keynum] = "";
              
                    byte l2 = (byte)((~program.form1.layernum) & 1);
                    
                    // Tested against the command saved when a box was last checked, so clearing a
                    // layer preset clears it on both layers.
                    if ((command == 0) || (command == 1)) //assume layer toggle or momentary
                    {
                        program.form1.MyMacroTable[keynumtoscan[keynum] + l2 * program.form1.Layer2Offset].macro
                          = "00 00 00 00";
                        program.form1.MyMacroTable[keynumtoscan[keynum] + l2 * program.form1.Layer2Offset].description[l2]
                            = des;
                        program.form1.pressmacros[l2][program.form1.keynum] = "";
                        program.form1.releasemacros[l2][program.form1.keynum] = "";
                    }
                    radioarray[keynum + 1].BackColor = SystemColors.Control;
                }
            }

            // Reset at the end of every call so each raised ichecked covers exactly one change.
            ichecked = false;
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected step unless it is the grid's new row, which cannot be removed, then
        /// re-encodes the key.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (!(dataGridView1.CurrentRow.IsNewRow))
            {
                dataGridView1.Rows.RemoveAt(dataGridView1.CurrentCell.RowIndex);
                UpdateMacros();
            }
        }

        private void BtnClearMacro2_Click(object sender, EventArgs e)
        {
        }
        private void BtnAPause_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts a delay of the spinner's value at the selected row. On the new row it adds a
        /// row, fills it and moves editing to the new row below. An empty row is filled in place,
        /// and an occupied row gets the delay inserted above it.
        /// </summary>
        private void addPauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int j = dataGridView1.CurrentCell.RowIndex;

            string td = numUpDn.Value.ToString();

            if (j == dataGridView1.Rows.Count - 1)
            {
                dataGridView1.Rows.Add();
                dataGridView1[1, j].Value = td + " [msec]";
                dataGridView1.CurrentCell = dataGridView1[0, j+1];
                dataGridView1.BeginEdit(true);
            }
            else
            {
                if (dataGridView1[1, j].Value == null)
                {
                    dataGridView1[1, j].Value = td + " [msec]";
                }
                else
                {
                    dataGridView1.Rows.Insert(j, new object[] { "", td + " [msec]" });
                }
            }

            UpdateMacros();
            dataGridView1.FirstDisplayedScrollingRowIndex = j;
        }

        /// <summary>
        /// Gives the cell's editing text box the grid's context menu, so right-clicking while
        /// typing shows the macro commands instead of the text box's own menu.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.ContextMenuStrip = contextMenuStrip1;
        }

        /// <summary>
        /// Commits each edit at once, so typing one character in column 0 turns it into its byte
        /// straight away and moves the cursor down.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int n = dataGridView1.CurrentRow.Index;

            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (dataGridView1.Rows[n].Cells[0].Value != null && dataGridView1.Rows[n].Cells[0].Value.ToString() != "")
            {
                string ascstr = dataGridView1.Rows[n].Cells[0].Value.ToString();
                // Uses the first character only, cast to a byte, so "A" gives 65, whose hex goes
                // into column 1.
                byte val = (byte)ascstr[0];

                string hexstr = BinToHex(val);

                dataGridView1.Rows[n].Cells[1].Value = hexstr;

                string desc;

                // The description goes through the hex text and back so it uses the same lookup as
                // hex rows; an empty name shows as "unknown". Clearing the character also clears
                // column 1.
                desc = asciitochar[HexToBin(hexstr)];

                if (desc == "")
                    desc = "unknown";

                LblADesc.Text = "Selected: " + desc;
            }
            else dataGridView1.Rows[n].Cells[1].Value = null;

            // Typed steps replace any preset. These unchecks do not raise ichecked, so a preset
            // handler may reset the key, but UpdateMacros runs afterwards and rebuilds it from the
            // grid.
            for (int i = 0; i < 6; i++)
            {
                if (checkboxarray[i] != null )
                    checkboxarray[i].Checked = false;
            }


            UpdateMacros();

            dataGridView1.FirstDisplayedScrollingRowIndex = n;
            // Moves to column 0 of the next row and keeps editing, so each typed character becomes
            // its own step.
            dataGridView1.CurrentCell = dataGridView1[0, n + 1];
            dataGridView1.BeginEdit(true);
        }

        /// <summary>
        /// Shows what the selected row holds. A delay row puts its milliseconds into the spinner
        /// and enables it; other rows show their key name, and an empty row disables the spinner
        /// and resets it to 100.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null)
                return;

            int i = dataGridView1.CurrentCell.RowIndex;

            string s=(string)dataGridView1[1, i].Value;

            if (s != null)
            {
                if (s.IndexOf("[msec]") != -1)
                {
                    tdselected = true;
                    // IndexOf minus one also drops the space before the bracket, so "250 [msec]"
                    // parses "250"; tdselected keeps numUpDn_ValueChanged from rewriting the row.
                    numUpDn.Value = System.Convert.ToInt32(s.Substring(0, (s.IndexOf("[msec]") - 1)));
                    tdselected = false;
                    numUpDn.Enabled = true;
                    LblADesc.Text = "Selected: Time Delay";
                }
                else
                {
                    numUpDn.Enabled = false;

                    string desc;

                    desc = asciitochar[HexToBin(s)];

                    if (desc == "")
                        desc = "unknown";

                    LblADesc.Text = "Selected: " + desc;
               }
            }
            else
            {
                numUpDn.Enabled = false;
                tdselected = true;
                numUpDn.Value = 100;
                tdselected = false;
            }
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            LblADesc.Text = "Selected:";
        }
             

        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// On Enter, adds the byte chosen in CboAscii2 as a step, using the same placement as
        /// addPauseToolStripMenuItem_Click. The item's index is taken as the byte value, so the
        /// combo's items must follow the asciitochar order.
        /// </summary>
        private void CboAscii2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int index = CboAscii2.SelectedIndex;

                if (index < 0)
                    return;

                string binstr = BinToHex((byte)index);
                string desc;

                desc = asciitochar[index];

                if (dataGridView1.CurrentCell == null)
                    return;
                
                int n = dataGridView1.CurrentCell.RowIndex;

                // On the new row, Rows.Add pushes the new row down and row n becomes a real row
                // that takes the byte.
                if (n == dataGridView1.Rows.Count - 1) //last row
                {
                    dataGridView1.Rows.Add();
                    dataGridView1[1, n].Value = binstr;

                    if (desc.Length == 1)
                    {
                        dataGridView1[0, n].Value = desc;
                    }
                    dataGridView1.BeginEdit(true);
                }
                else
                {
                    if (dataGridView1[1, n].Value == null)
                    {
                        dataGridView1[1, n].Value = binstr;

                        if (desc.Length == 1)
                        {
                            dataGridView1[0, n].Value = desc;
                        }
                    }
                    else
                    {
                        string d = "";
                        if (desc.Length == 1)
                        {
                            d = desc;
                        }

                        // Inserting at n pushes the previously selected step to n + 1; the label
                        // then describes that pushed-down row, which holds a value in this branch.
                        dataGridView1.Rows.Insert(n, new object[] {d, binstr });
                        dataGridView1.BeginEdit(true);

                        string m = (string)dataGridView1[1, n+1].Value;
                        if (m.IndexOf("[msec]") == -1)
                        {
                            int j = HexToBin(m);

                            desc = asciitochar[j];

                            if (desc == "")
                                desc = "unknown";

                            LblADesc.Text = "Selected: " + desc;
                        }
                        else
                        {
                            LblADesc.Text = "Selected: Time Delay";
                        }
                    }
                }
                // Closes the context menu that holds this combo and TxtRaw2.
                contextMenuStrip1.Close();
            
                UpdateMacros();

                dataGridView1.FirstDisplayedScrollingRowIndex = n;

            }
        }

        /// <summary>
        /// On Enter, adds the one or two hex digits typed in TxtRaw2 as a step, placed like the
        /// combo's byte. The text goes into the grid as typed, so "0a" stays lower case.
        /// </summary>
        private void TxtRaw2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // One or two hex digits are accepted. A single digit is padded, so "4" becomes
                // "04". Text that is not hex throws in Convert.ToByte and is rejected by the catch
                // below.
                if (TxtRaw2.Text.Length > 2)
                {
                    TxtRaw2.Text = "";
                    toolStripStatusLabel1.Text = "Invalid entry.";
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                if (TxtRaw2.Text.Length == 1)
                    TxtRaw2.Text = "0" + TxtRaw2.Text;

                string s = TxtRaw2.Text;
                string desc="";

                try
                {
                    desc = asciitochar[Convert.ToByte(s, 16)];
                }
                catch
                {
                    TxtRaw2.Text = "";
                    System.Media.SystemSounds.Beep.Play();
                    toolStripStatusLabel1.Text = "Invalid entry.";
                    return;
                }
                
                if (dataGridView1.CurrentCell == null)
                    return;
                
                int n = dataGridView1.CurrentCell.RowIndex;

                if (n == dataGridView1.Rows.Count - 1) //last row
                {
                    dataGridView1.Rows.Add();
                    dataGridView1[1, n].Value = s;

                    if (desc.Length == 1)
                    {
                        dataGridView1[0, n].Value = desc;
                    }
                    // Unlike the combo handler, the cursor stays on the row just filled instead of
                    // the new row.
                    dataGridView1.CurrentCell = dataGridView1[0, n];
                    dataGridView1.BeginEdit(true);
                }
                else
                {
                    if (dataGridView1[1, n].Value == null)
                    {
                        dataGridView1[1, n].Value = s;

                        if (desc.Length == 1)
                        {
                            dataGridView1[0, n].Value = desc;
                        }
                    }
                    else
                    {
                        string d = "";
                        if (desc.Length == 1)
                        {
                            d = desc;
                        }

                        dataGridView1.Rows.Insert(n, new object[] { d, s });
                        dataGridView1.BeginEdit(true);
                    }
                }
                contextMenuStrip1.Close();

                UpdateMacros();

                dataGridView1.FirstDisplayedScrollingRowIndex = n;
                // Stops the Enter keystroke from being passed on to the text box once it has been
                // handled.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Empties the grid down to its new row and re-encodes the key, which leaves it with no
        /// steps.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }

            UpdateMacros();
            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.BeginEdit(true);
            }
        }

        /// <summary>
        /// Re-encodes the selected key from its press and release lists into MyMacroTable. The
        /// string is a lead byte, a two-byte press length (high then low), a one-byte release
        /// length, then the press and release data. Each run of plain bytes is prefixed by FF and
        /// its byte count, and each delay stays as its FD pair. The lengths count every byte after
        /// the header, including the FF and count bytes.
        /// </summary>
        private void UpdateMacros()
        {
            int index;

            // Stores the grid first, so the lists reflect the latest edit before they are read.
            SaveMacroToArrays();

            
            // Lead byte "00", or "08" when ChkRepeat is checked; LoadMacroToListBox reads "08"
            // back as repeat.
            string s = "00 ";

            int mdata = 0; //# of macro bytes (as opposed to FF prepends)
            int mdata2 = 0;//# of macro bytes for keyup
            

            string s4 = (string)(program.form1.pressmacros[program.form1.layernum][program.form1.keynum]);

            //remove all "," KEY DOWN
            index = s4.IndexOf(",");
            // Removing the commas leaves space-separated tokens, so "41, FD, 19, " becomes "41 FD
            // 19".
            while (index != -1)
            {
                s4 = s4.Remove(index, 1);
                index = s4.IndexOf(",");
            }
            s4 = s4.Trim();

            string s5 = (string)(program.form1.releasemacros[program.form1.layernum][program.form1.keynum]);

            //KEY UP
            index = s5.IndexOf(",");
            while (index != -1)
            {
                s5 = s5.Remove(index, 1);
                index = s5.IndexOf(",");
            }

            s5 = s5.Trim();

            if (ChkRepeat.Checked == true)
            {
                s = "08 ";
            }

            string d = "";

            // Groups the press tokens: each "FD xx" pair becomes one entry and each run of other
            // tokens between delays becomes one entry. "04 05 FD 19 06" gives "04 05", "FD 19" and
            // "06".
            ArrayList a = new ArrayList();

            //subprogram to consolidate data bytes, and add in FF lead in bytes, and calc the add lengths

            if (s4.Length > 0)
            {
                int j;

                string inp = s4;

                int n = inp.Length;

                int k = 0;

                bool last = true;

                while (n > 0)
                {
                    j = inp.ToUpper().IndexOf("FD");

                    // A leading FD makes j 0, so Substring(0, 5) takes the FD token and its count
                    // token.
                    if (inp.Substring(0, 2).ToUpper() == "FD") //first entry is FD, create a new arraylist entry
                    {
                        a.Add(inp.Substring(0, j + 5));
                        inp = inp.Remove(0, j + 5);
                        inp = inp.Trim();
                        last = true; //a new entry added
                    }
                    else if (last == true) //begin a new entry as it's the first non-FD encountered after an FD type
                    {
                        // Everything before the next FD is one run; j - 1 leaves out the space
                        // before FD.
                        j = inp.ToUpper().IndexOf("FD");
                        if (j != -1) //if there is more than a single byte entry, pick the first entry and add it.
                        {
                            a.Add(inp.Substring(0, j - 1).Trim());
                            inp = inp.Remove(0, j);
                        }
                        else
                        {
                            // With no FD left, the first token starts a run and k marks it, so the
                            // branch below appends each later token to that entry.
                            a.Add(inp.Substring(0, 2));
                            inp = inp.Remove(0, 2).Trim();
                            k = a.Count - 1;
                            last = false;
                        }
                    }
                    else //append new entries to the last byte array created after a non-FD type
                    {
                        a[k] = a[k] + " " + inp.Substring(0, 2);
                        inp = inp.Remove(0, 2).Trim();
                    }
                    n = inp.Length;
                }
//now append bytes to FF entries


                for (int i = 0; i < a.Count; i++)
                {
                    // Delay entries are copied as they are and count two bytes.
                    string t = (string)a[i];

                    if (t.Substring(0, 2).ToUpper() == "FD")
                    {
                        d = d + " " + t;
                        mdata += 2;
                    }
                    else
                    {
                        // Each token takes three characters with its space, so a run of length L
                        // holds (L + 1) / 3 bytes: "04 05" has 5 characters and 2 bytes and is
                        // emitted as "FF", the count 2, then "04 05", adding 4 to mdata.
                        int v = (1 + t.Length) / 3;
                        d = d + " " + "FF" + " " + BinToHex((byte)v) + " " + t;
                        mdata = mdata + v + 2;
                    }
                } 
                d = d.Trim();

                
            }

            
           
//now to the KEY UP entries
            string d2 = "";

            ArrayList a2 = new ArrayList();

            // The release tokens go through the same grouping and counting, into d2 and mdata2.
            if (s5.Length > 0)
            {
                int j;

                string inp = s5;

                int n = inp.Length;

                int k = 0;

                bool last = true;

                while (n > 0)
                {
                    j = inp.ToUpper().IndexOf("FD");

                    if (inp.Substring(0, 2).ToUpper() == "FD") //first entry is FD, create a new arraylist entry
                    {
                        a2.Add(inp.Substring(0, j + 5));
                        inp = inp.Remove(0, j + 5);
                        inp = inp.Trim();
                        last = true; //a new entry added
                    }
                    else if (last == true) //begin a new entry as it's the first non-FD encountered after an FD type
                    {
                        j = inp.ToUpper().IndexOf("FD");
                        if (j != -1) //if there is more than a single byte entry, pick the first entry and add it.
                        {
                            a2.Add(inp.Substring(0, j - 1).Trim());
                            inp = inp.Remove(0, j);
                        }
                        else
                        {
                            a2.Add(inp.Substring(0, 2));
                            inp = inp.Remove(0, 2).Trim();
                            k = a2.Count - 1;
                            last = false;
                        }
                    }
                    else //append new entries to the last byte array created after a non-FD type
                    {
                        a2[k] = a2[k] + " " + inp.Substring(0, 2);
                        inp = inp.Remove(0, 2).Trim();
                    }
                    n = inp.Length;
                }
                //now append bytes to FF entries


                for (int i = 0; i < a2.Count; i++)
                {
                    string t = (string)a2[i];

                    if (t.Substring(0, 2).ToUpper() == "FD")
                    {
                        d2 = d2 + " " + t;
                        mdata2 += 2;
                    }
                    else
                    {
                        int v = (1 + t.Length) / 3;
                        d2 = d2 + " " + "FF" + " " + BinToHex((byte)v) + " " + t;
                        mdata2 = mdata2 + v + 2;
                    }
                }
                d2 = d2.Trim();

            }

            

            // For the press run "41" alone this gives "00", 0, 3, 0 and "FF 01 41" once BinToHex
            // turns each count into hex; the (byte) casts keep only the low eight bits of each
            // count.
            s = s + BinToHex((byte)(mdata >> 8)) + " " + BinToHex((byte)mdata) + " " + BinToHex((byte)mdata2) + " " + d + " " + d2;

            s = s.Trim();

            // Marks the file changed only when the rebuilt string differs from the stored one.
            if (program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro != s)
            {
                changes = true;
                TsSave.Enabled = true;
                toolStripButton3.Enabled = true;
            }

            program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro = s;
            // Any key rebuilt from the grid is described as "Ascii".
            program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].description[program.form1.layernum] = "Ascii";
            program.form1.LblDescription.Text = "Description:  " + "Ascii";

            TxtCustom.Text = program.form1.MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro;

            // A key whose string is "00 00 00 00" or empty keeps the default button colour; any
            // other gets the darker colour.
            if ((s == "00 00 00 00") || (s == ""))
            {
                radioarray[keynum + 1].BackColor = SystemColors.Control;
            }
            else
            {
                radioarray[keynum + 1].BackColor = SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// Opens program.form3 as a modal dialog with its groupBox2 enabled, but only while the
        /// serial port is open; otherwise it beeps and reports the closed port.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                program.form3.groupBox2.Enabled = true;
                program.form3.ShowDialog();
                
            }
            else
            {
                System.Media.SystemSounds.Beep.Play();
                toolStripStatusLabel1.Text = "Port not opened.";
                return; 
            }
            
        }

        /// <summary>
        /// Runs enableforwriting only while the serial port is open, and otherwise just beeps.
        /// </summary>
        private void enableForWritingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }
            else
            {
                enableforwriting();
            }
        }

        /// <summary>
        /// Starts a new untitled file for the first device entry. Cancel keeps the current state,
        /// and Yes saves first and stops if cancelsave comes back true. It then clears the first
        /// 300 table entries and both their descriptions, empties the grid, unchecks the preset
        /// boxes and resets the change flags before FindDevice.
        /// </summary>
        private void xK24VCOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changes)
            {
                DialogResult result1 = MessageBox.Show("Do you want to save the changes?",
                    "Save Changes",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
                else if (result1 == DialogResult.Yes)
                {
                    TsSave_Click(sender, null);
                    if (cancelsave == true) return;
                }
                
            }

            selectedfile = "Untitled";
            this.Text = appname + " - " + System.IO.Path.GetFileName(selectedfile);


            for (int i = 0; i < 300; i++) //clear the macro tables
            {
                MyMacroTable[i].macro = "";
                MyMacroTable[i].description[0] = "";
                MyMacroTable[i].description[1] = "";
            }

            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }
            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.BeginEdit(true);
            }
            for (int i = 0; i < 6; i++)
            {
                if (checkboxarray[i] != null)
                    checkboxarray[i].Checked = false;
            }

            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;

            // Called last, after the tables and flags are reset, with the first device list and
            // name entries.
            FindDevice(devicelist[0],devicename[0]);
        }

        /// <summary>
        /// Does the same as xK24VCOMToolStripMenuItem_Click but ends with FindDevice on the second
        /// device list and name entries.
        /// </summary>
        private void vCOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changes)
            {
                DialogResult result1 = MessageBox.Show("Do you want to save the changes?",
                    "Save Changes",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);

                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
                else if (result1 == DialogResult.Yes)
                {
                    TsSave_Click(sender, null);
                    if (cancelsave == true) return;
                }
               
            }
            selectedfile = "Untitled";
            this.Text = appname + " - " + System.IO.Path.GetFileName(selectedfile);

            for (int i = 0; i < 300; i++) //clear the macro tables
            {
                MyMacroTable[i].macro = "";
                MyMacroTable[i].description[0] = "";
                MyMacroTable[i].description[1] = "";
            }

            while (dataGridView1.Rows.Count > 1)
            {
                dataGridView1.Rows.RemoveAt(0);
            }
            if (dataGridView1.CurrentCell != null)
            {
                dataGridView1.BeginEdit(true);
            }
            for (int i = 0; i < 6; i++)
            {
                if (checkboxarray[i] != null)
                    checkboxarray[i].Checked = false;
            }

            changes = false;
            TsSave.Enabled = false;
            toolStripButton3.Enabled = false;

            FindDevice(devicelist[1], devicename[1]);
        }
               
        /// <summary>
        /// Hides all 129 radioarray slots, then shows key buttons 1 to 24 in a grid of four columns
        /// by six rows, moves the group boxes and the clear button beside them, narrows the form
        /// and ticks the XK24 menu item.
        /// </summary>
        private void DisplayXK24()
        {
            dataGridView1.Columns[1].Width = 82;
            
            int i;
            for (i = 0; i < 129; i++)  
            {
                if (radioarray[i] != null)
                    radioarray[i].Visible = false;
            }

            int j = 14; //left coordinate for radio buttons
            int k = 92;

            for (int m = 0; m < 4; m++) //columns
            {
                for (int n = 0; n < 6; n++) //rows
                {
                    // Button n + 1 + m * 6 sits 31 pixels below the previous one and 32 pixels per
                    // column right of the first column; m = 1, n = 1 puts button 8 at top 123,
                    // left 46.
                    radioarray[n + 1 +(m*6)].Top = k;
                    radioarray[n + 1 + (m * 6)].Left = j;
                    k = k + 31;
                    radioarray[n + 1 + (m * 6)].Visible = true;
                }
                j = j + 32;
                k = 92;
            }

            groupBox5.Top = 86;
            groupBox5.Left = 142;
            groupBox4.Top = 86;
            groupBox4.Left = 417;

            groupBox3.Top = 187;
            groupBox3.Left = 417;
            groupBox6.Left = 417;
            groupBox6.Top = 247;
            this.Width = 567;
            BtnClear.Top = 310;
            BtnClear.Left = 417;

            this.vCOMToolStripMenuItem.Checked = false;
            this.xK24VCOMToolStripMenuItem.Checked = true;

        }
    }

}//end of namespace
