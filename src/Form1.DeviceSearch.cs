/*
 * Finds the COM port of an attached keypad and builds the main window's controls around the
 * matched model. Each port from COM1 to COM119 is opened in turn, and the names that open fill
 * both port lists. The port named by the USB serial driver in the registry is then compared with
 * the port in the friendly name of the model's USB enumeration key. On a match both lists select
 * that port. Either way the 8-row switch grid for the model is laid out. The rest of the code
 * handles menus, manual code entry, close prompts and keypad clearing, all through shared form
 * fields such as changes, ichecked, pid and MyMacroTable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Media;
using System.Threading;

namespace MelbeNo
{
  public partial class Form1 : Form
  {

     delegate void SetTextCallback(string text);

    /// <summary>
    /// Holds one key's macro text, written here in the form "00 00 00 00", and its description
    /// strings; clearing writes the first two description entries, so each entry needs at least
    /// two.
    /// </summary>
    public struct MACRO_TABLE
    {
      public string macro;
      public string[] description;
    }


    //Function for enabling an XK128 device
    private void DisplayXK128()
    {
        //Check the visibility of the tablature radio buttons
        dataGridView1.Columns[1].Width = 82;
        // Index 0 is hidden with the rest, but only indices 1 to 128 are placed and shown again
        // below; null slots are skipped.
        for (int i = 0; i < 129; i++)
        {
            if (radioarray[i] != null)
            {
                radioarray[i].Visible = false;
            }
        }
       
        // Wide enough for 16 switch columns plus the group boxes that are moved to the right of
        // them below.
        this.Width = 950;

        //Make the switches visible
        int left = 14;
        int top = 92;

        for (int j = 0; j < 16; j++)//column
        {
            for (int k = 0; k < 8; k++)//row
            {
                // Switch numbers run down each column: column j and row k give index 1+k+8j. For
                // example j=2 and k=3 gives switch 20 at left 14+2*32=78 and top 92+3*31=185.
                radioarray[1 + k + 8 * j].Left = left;
                radioarray[1 + k + 8 * j].Top = top;
                top = top + 31;
                radioarray[1 + k + 8 * j].Visible = true;
            }
            left = left + 32;
            top = 92;
        }
        // The last column sits at left 14+15*32=494, so the first group box starts one 32-pixel
        // step further, at 526.
        groupBox5.Left = 526;
        groupBox5.Top = 86;
        groupBox4.Left = 801;
        groupBox4.Top = 86;
        groupBox3.Left = 801;
        groupBox3.Top = 187;
        groupBox6.Left = 801;
        groupBox6.Top = 279;
        BtnClear.Left = 801;
        BtnClear.Top = 250;

        // The menu check marks record which layout is showing; timer1_Tick_1 reads the XK-24 mark
        // to decide whether to switch layouts.
        vCOMToolStripMenuItem.Checked = true;
        xK24VCOMToolStripMenuItem.Checked = false;

    }


    //Function to find the port of a given device
    private void FindDevice(string pidwanted, string friendlyname)
    {
      CboPort.Items.Clear();
      program.form2.CboPortsFound.Items.Clear();
      //Clear all combo boxes
      int coma;      
      //Go through registry COM entries by 'trying' each one
      for (coma = 1; coma < 120; coma++)
      {
        // SerialPort will not take a new PortName while open, so the previous attempt's port is
        // closed first. The next iteration closes whatever this one opened, so after the loop the
        // port stays open only if COM119 opened.
        if (serialPort1.IsOpen)
        {
          serialPort1.Close();
        }
        serialPort1.PortName = "COM" + coma.ToString();
        // A port that fails to open throws, the empty catch skips it, and only names that opened
        // are listed.
        try
        {
          serialPort1.Open();
          CboPort.Items.Add(serialPort1.PortName);
          program.form2.CboPortsFound.Items.Add(serialPort1.PortName);
        }
        catch { }
      }            
      string rtnStr = "";
      RegistryKey localMachineKey = Registry.LocalMachine;
      //Are there USB devices using our USB driver?
      RegistryKey masterKey = localMachineKey.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            
      if (masterKey != null)
      {
        // The value under the USB serial driver's device name is a port name such as "COM5";
        // rtnStr stays empty when the key or the value is missing.
        string keyValue = (string)masterKey.GetValue(@"\Device\USBSER000");
        if (keyValue != null)
        {
          rtnStr = keyValue;
        }        
      }      
      string rtnFriendlyNameStr = "";
      // Each subkey under the vendor 05f3 and requested product id is one enumerated instance of
      // the device; its FriendlyName carries the port in parentheses.
      masterKey = localMachineKey.OpenSubKey(@"SYSTEM\ControlSet001\Enum\USB\Vid_05f3&Pid_" + pidwanted);

      if (masterKey != null)
      {
        string[] Devices = masterKey.GetSubKeyNames();
        foreach (string hw in Devices)
        {
          RegistryKey dev = masterKey.OpenSubKey(hw);
          string keyValue = (string)dev.GetValue("FriendlyName");
          {
            if (keyValue != null && keyValue.IndexOf(friendlyname) != -1)
            {
              // Keeps the text between the first "(" and the next ")". For "XK-24 V-COM (COM5)"
              // the first Remove gives "COM5)" and the second gives "COM5".
              rtnFriendlyNameStr = keyValue.Remove(0, keyValue.IndexOf("(") + 1);
              rtnFriendlyNameStr = rtnFriendlyNameStr.Remove(rtnFriendlyNameStr.IndexOf(")", 1));
              break;
            }
          }
        }                    
      }      
      {
        int comMatch = -1;
        // A port counts as found only when both registry sources name the same non-empty port and
        // that port also opened in the scan; comMatch is then its index in CboPort.
        if (rtnStr == rtnFriendlyNameStr)
        {
          if (rtnStr != "")
          {
            for (int k = 0; k < CboPort.Items.Count; k++)
            {
              if (rtnFriendlyNameStr == (string)CboPort.Items[k])
              {
                comMatch = k;
                break;
              }
            }
          }
        }

        // With no match, the port lists are cleared, both setting lists go back to their first
        // entry, and the requested model's layout is still drawn so keys can be edited offline.
        if (comMatch == -1)
        {
          CboPort.SelectedIndex = -1;
          CboPort.Text = "";
          program.form2.CboPortsFound.SelectedIndex = -1;
          program.form2.CboBaudRate.SelectedIndex = 0;
          program.form2.CboParity.SelectedIndex = 0;
          toolStripStatusLabel1.Text = "No valid device found, make sure it is plugged in and powered up then select Set Port for more options.";
          // Only the exact name "XK-128 V-COM" chooses the 128-switch layout; any other name gets
          // the XK-24 layout.
          if (friendlyname == "XK-128 V-COM")
          {
              DisplayXK128();
              piddisplay = pidwanted;
              AssignscanCode();
              return;
          }
          else
          {
              DisplayXK24();
              piddisplay = pidwanted;
              AssignscanCode();
              return;
          }
        }
        if (CboPort.Items.Count == 0)
        {
          toolStripStatusLabel1.Text = "No available COM Ports";
          return;
        }        
        // Both port lists were filled in the same order, so the same index selects the same port
        // in each.
        CboPort.SelectedIndex = comMatch;
        program.form2.CboPortsFound.SelectedIndex = comMatch;
        program.form2.BtnOK.Enabled = false;
        RbMacros.Checked = true;
        piddisplay = pidwanted;
      }
      
      {
        // This block checks pid, not piddisplay; it reports the port in the status bar only when
        // serialPort1 is still open after the scan.
        if (pid != null)
        {
          AssignscanCode();
          if (serialPort1.IsOpen)
          {
            toolStripStatusLabel1.Text = devicedes + " on " + CboPort.Text;
          }
          else
          {
            toolStripStatusLabel1.Text = "Problem opening port";
            CboPort.SelectedIndex = -1;
          }
          if (friendlyname == "XK-128 V-COM")
          {
              DisplayXK128();
              return;
          }
          else
          {
              DisplayXK24();
              return;
          }
        }
      }
    }

    //Function to find a port, by first verifying a device's presence
    private void AutoFindDevice()
    {      
      CboPort.Items.Clear();
      program.form2.CboPortsFound.Items.Clear();
      //Clear all combo boxes
      int coma;
      //Go through registry COM entries by 'trying' each one
      for (coma = 1; coma < 120; coma++)
      {
        if (serialPort1.IsOpen)
        {
          serialPort1.Close();
        }
        serialPort1.PortName = "COM" + coma.ToString();
        try
        {
          serialPort1.Open();
          // Set as soon as any port opens, even if no device is matched later.
          autofind = true;
          CboPort.Items.Add(serialPort1.PortName);
          program.form2.CboPortsFound.Items.Add(serialPort1.PortName);
        }
        catch { }
      }
      string rtnStr = "";
      RegistryKey localMachineKey = Registry.LocalMachine;
      //Are there USB devices using our USB driver?
      RegistryKey masterKey = localMachineKey.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");

      if (masterKey != null)
      {
        string keyValue = (string)masterKey.GetValue(@"\Device\USBSER000");
        if (keyValue != null)
        {
          rtnStr = keyValue;
        }
        else
        {
          // Without a USB serial entry the XK-24 layout with product id 042F is used, and the port
          // name is set to "-1" so no real port stays selected.
          CboPort.SelectedIndex = -1;
          program.form2.CboPortsFound.SelectedIndex = -1;
          program.form2.CboBaudRate.SelectedIndex = 0;
          program.form2.CboParity.SelectedIndex = 0;
          toolStripStatusLabel1.Text = "No valid device found, make sure it is plugged in and powered up then select Set Port for more options.";
          DisplayXK24();
          piddisplay = "042F";
          AssignscanCode();
          serialPort1.PortName = "-1";
          return;
        }
      }
      else
      {
        toolStripStatusLabel1.Text = "No serial port";
        return;
      }
            

      string rtnFriendlyNameStr = "";
      int j = 0;
      masterKey = null;
      // Tries devicelist[0] and then devicelist[1]. If the first key opens, j ends as 1 and the
      // decrement gives 0. If only the second opens, or neither does, j ends as 2 and the
      // decrement gives 1. After this, j indexes devicelist and devicename for the same model.
      while (masterKey == null)
      {
        if (j > 1) break;
        masterKey = localMachineKey.OpenSubKey(@"SYSTEM\ControlSet001\Enum\USB\Vid_05f3&Pid_" + devicelist[j]);
        j++;
      }
      j--;
      int comMatch = -1;
      // Passes when a model's key was found.
      if (masterKey != null)
      {
        string[] Devices = masterKey.GetSubKeyNames();
        // Unlike FindDevice, this loop does not stop at the first matching friendly name, so a
        // later matching instance overwrites comMatch.
        foreach (string hw in Devices)
        {
          RegistryKey dev = masterKey.OpenSubKey(hw);
          string keyValue = (string)dev.GetValue("FriendlyName");
          {
            if (keyValue != null && keyValue.IndexOf(devicename[j]) != -1)
            {
              rtnFriendlyNameStr = keyValue.Remove(0, keyValue.IndexOf("(") + 1);
              rtnFriendlyNameStr = rtnFriendlyNameStr.Remove(rtnFriendlyNameStr.IndexOf(")", 1));
              if (rtnStr == rtnFriendlyNameStr)
              {
                if (rtnStr != "")
                {
                  for (int k = 0; k < CboPort.Items.Count; k++)
                  {
                    if (rtnFriendlyNameStr == (string)CboPort.Items[k])
                    {
                      comMatch = k;
                      break;
                    }
                  }
                }
              }

            }
          }
        }              
      }

      // The fallback product id follows the model chosen above: 0431 for the XK-128 and 042F
      // otherwise.
      if (comMatch == -1)
      {
        CboPort.SelectedIndex = -1;
        program.form2.CboPortsFound.SelectedIndex = -1;
        program.form2.CboBaudRate.SelectedIndex = 0;
        program.form2.CboParity.SelectedIndex = 0;
        toolStripStatusLabel1.Text = "No valid device found, make sure it is plugged in and powered up then select Set Port for more options.";
        if (devicename[j] == "XK-128 V-COM")
        {
          DisplayXK128();
          piddisplay = "0431";
          AssignscanCode();
        }
        else
        {
          DisplayXK24();
          piddisplay = "042F";
          AssignscanCode(); 
        }
        serialPort1.PortName = "-1";
        return;
      }
      if (CboPort.Items.Count == 0)
      {
        toolStripStatusLabel1.Text = "No available COM Ports";
        return;
      }
      CboPort.SelectedIndex = comMatch;
      program.form2.CboPortsFound.SelectedIndex = comMatch;
      program.form2.BtnOK.Enabled = false;
      RbMacros.Checked = true;
      // piddisplay takes the product id of the model whose registry key was found.
      piddisplay = devicelist[j];

      if (piddisplay != null)
      {
        AssignscanCode();
        if (serialPort1.IsOpen)
        {
          toolStripStatusLabel1.Text = devicedes + " on " + CboPort.Text;
        }
        else
        {
          toolStripStatusLabel1.Text = "Problem opening port";
          CboPort.SelectedIndex = -1;
          program.form2.CboPortsFound.SelectedIndex = -1;
        }
        if (devicename[j] == "XK-128 V-COM")
        {
          DisplayXK128();
        }
        else
        {
          DisplayXK24();
        }

      }
      else
      {
        toolStripStatusLabel1.Text = "No PI Device";
      }        
    }

    

    /// <summary>
    /// Clears the port selection and shows the group box holding the extra controls.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      CboPort.SelectedIndex = -1;
      groupBox6.Visible = true;
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AboutBox2 k = new AboutBox2();
      k.Show();
    }

    private void testKeypadToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

  


    private void CboAscii2_Validated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Reuses the pause menu handler, so the button and the menu add a time delay the same way.
    /// </summary>
    private void BtnTimeDelay_Click(object sender, EventArgs e)
    {
      addPauseToolStripMenuItem_Click(sender, null);
    }

    private void BtnDelete_Click_1(object sender, EventArgs e)
    {
      toolStripMenuItem4_Click(sender,null);
    }

    /// <summary>
    /// The entry must be one or two hex digits. A single digit is padded, so "A" becomes "0A"
    /// before the checks below.
    /// </summary>
    private void BtnManual_Click(object sender, EventArgs e)
    {
      //Check for valid data entry
      if (TxtRaw3.Text.Length > 2)
      {
        TxtRaw3.Text = "";
        toolStripStatusLabel1.Text = "Invalid entry.";
        System.Media.SystemSounds.Beep.Play();
        return;
      }
      if (TxtRaw3.Text.Length == 1)
      {
        TxtRaw3.Text = "0" + TxtRaw3.Text;
      }
      // FD is refused because the grid uses that code to mark a time delay.
      if (TxtRaw3.Text == "FD")
      {
        TxtRaw3.Text = "";
        toolStripStatusLabel1.Text = "Invalid entry-reserved code for time delay.";
        System.Media.SystemSounds.Beep.Play();
        return;
      }
      string code = TxtRaw3.Text;
      string desc = "";
      try
      {        
        // Convert.ToByte with base 16 throws on non-hex text, and the catch below treats that, or
        // any failed table lookup, as an invalid entry.
        desc = asciitochar[Convert.ToByte(code, 16)];
      }
      catch
      {
        TxtRaw3.Text = "";       
        System.Media.SystemSounds.Beep.Play();
        toolStripStatusLabel1.Text = "Invalid entry.";
        return;
      }

      //Add entry to datagrid
      if (dataGridView1.CurrentCell == null && dataGridView1.Rows.Count == 1)
      {
        dataGridView1.CurrentCell = dataGridView1[0, 0];
      }
      int row = dataGridView1.CurrentCell.RowIndex;
      // Three cases: on the last row a row is added and the focus moves below the entry; an empty
      // code cell is filled in place; otherwise a new row is inserted above the current one.
      if (row == dataGridView1.Rows.Count - 1)//At bottom row
      {        
        dataGridView1.Rows.Add();
        dataGridView1[1, row].Value = code;
        // Column 0 gets the character only when the table gives exactly one character; longer
        // descriptions leave it empty and only the hex code is stored.
        if (desc.Length == 1)
        {
          dataGridView1[0, row].Value = desc;
        }
        dataGridView1.CurrentCell = dataGridView1[0, row + 1];
        dataGridView1.BeginEdit(true);
      }
      else if (dataGridView1[1, row].Value == null)
      {
        dataGridView1[1, row].Value = code;
        if (desc.Length == 1)
        {
          dataGridView1[0, row].Value = desc;
        }
        
      }
      else
      {
        string character = "";
        if (desc.Length == 1)
        {
          character = desc;
        }        
        dataGridView1.Rows.Insert(row, character, code);
        dataGridView1.BeginEdit(true);
      }      
      contextMenuStrip1.Close();
      // The macro record is rebuilt from the edited grid before the view scrolls back to the row
      // used.
      UpdateMacros();
      dataGridView1.FirstDisplayedScrollingRowIndex = row;
    }
    
    private void toolStripButton4_Click_1(object sender, EventArgs e)
    {
      toolStripMenuItem3_Click(this, null);
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Yes saves through TsSave_Click and still closes unless that save sets cancelsave. No
      // closes without saving. Cancel keeps the form open.
      if (changes)//The data has been changed but not saved to device
      {
        DialogResult rslt = MessageBox.Show("Do you want to save the changes?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        if (rslt == DialogResult.Cancel)
        {
          e.Cancel = true;//Exit Cancelled
          return;
        }
        if (rslt == DialogResult.Yes)
        {
          TsSave_Click(sender, null);
          if (cancelsave)//The save was cancelled
          {
            e.Cancel = true;//Exit Cancelled
          }
        }
      }
    }

    private void label1_Click(object sender, EventArgs e)
    {

    }

    private void label1_DoubleClick(object sender, EventArgs e)
    {      
      // The four controls are shown or hidden together, keyed on groupBox6's current state.
      if (!groupBox6.Visible)
      {
        groupBox6.Visible = true;
        button2.Visible = true;
        textBox2.Visible = true;        
        groupBox1.Visible = true;
      }
      else
      {
        groupBox6.Visible = false;
        button2.Visible = false;
        textBox2.Visible = false;        
        groupBox1.Visible = false;
      }
    }

    private void ChkRepeat_CheckedChanged(object sender, EventArgs e)
    {
      // A change made by code (ichecked set) leaves the key's record as it is.
      if (!ichecked)
        UpdateMacros();
      // The flag is cleared on every call, so only the one event that follows a code change is
      // skipped.
      ichecked = false;
    }

    private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

    }

    /// <summary>
    /// Clears the automatic search flag before opening the port settings dialog as a modal window.
    /// </summary>
    private void toolStripAutoSearch_Click(object sender, EventArgs e)
    {
      autosearch = false;
      program.form2.ShowDialog();
    }

    private void toolStripButton8_Click_1(object sender, EventArgs e)
    {
      toolStripAutoSearch_Click(this, null);
    }

    private void timer1_Tick_1(object sender, EventArgs e)
    {
      // Once cnt passes 3 the automatic search is treated as finished even if nothing cleared the
      // flag.
      if (cnt > 3)
      {
        autosearch = false;
      }
      // When searching ends, the timer stops and the layout is switched only if the detected pid
      // disagrees with the checked menu item: 0431 gets the XK-128 grid, and 042F or 0430 get the
      // XK-24 grid.
      if (!autosearch)
      {
        timer1.Enabled = false;
        if ((pid == "0431") && xK24VCOMToolStripMenuItem.Checked)
        {
            DisplayXK128();
        }
        else if ((pid.ToUpper() == "042F") && (!xK24VCOMToolStripMenuItem.Checked))
        {
          DisplayXK24();
        }
        else if ((pid.ToUpper() == "0430") && (!xK24VCOMToolStripMenuItem.Checked))
        {
            DisplayXK24();
        }
      }
      cnt++;
    }
    private void disableforwritingtoolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    private void changeunitidtoolStripMenuItem6_Click(object sender, EventArgs e)
    {      
      // The dialog needs an open port, so a closed port only beeps.
      if (!serialPort1.IsOpen)//Com port not open
      {
        SystemSounds.Beep.Play();
        return;
      }
      program.form4.ShowDialog();
    }

    public bool enableforwriting()
    {
      // OK is sent only while the user holds the device's programming switch. Cancel returns false
      // and leaves enabled as it was.
      DialogResult dr = MessageBox.Show("Hold down programming switch on top of device while clicking the OK button to enable the device for writing.", "Enable Device for Writing", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
      if (dr == DialogResult.OK)
      {
        serialPort1.WriteLine("\ne0;");
        // Waits half a second after sending the command before the caller goes on writing.
        System.Threading.Thread.Sleep(500);
        enabled = true;
      }
      else
      {
        return false;
      }
      return true;
    }

    private void temporaryToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string reset = "To temporarily reset the device to the COM settings of 9600, 8, N, 1 with no handshaking, disconnect the device's power and hold programming switch on top of unit down while reconnecting the power.  Communication is now possible using 9600, 8, N, 1 but device will revert to the stored settings on the next repower.  This feature is useful if the settings of the device are unknown.  The stored settings can be permanently changed in Device Properties or Reset to Factory Settings.  The device will require a repower after changing.";
      string reset2 = "";
      // Wraps the message into lines of about 100 characters, breaking at the space nearest the
      // 100-character mark.
      int max = 100;
      while (reset.Length > 0)
      {
        // A break taken before a space leaves that space at the front of the rest, and it is
        // trimmed here.
        if (reset.Substring(0, 1) == " ")
        {
          reset = reset.TrimStart();
        }
        if (reset.Length > max)
        {
          // Positions 99 and 100 both being letters means a cut at 100 would split a word, so the
          // nearest space on either side is searched for.
          if (reset.Substring(max - 1, 1) != " " && reset.Substring(max, 1) != " ")
          {
            int rd = 1;
            string character = "";
            while (character != " ")
            {
              // Each loop ends with its counter one past the distance moved. A space at index 95
              // gives rd=5, so max-rd=95, and a space at index 102 gives rd2=4, so max+rd2-2=102.
              // In this example rd is greater than rd2, so the later space is used and the line
              // takes 102 characters.
              character = reset.Substring(max - 1 - rd, 1);
              rd++;
            }
            int rd2 = 1;
            character = "";
            while (character != " ")
            {
              character = reset.Substring(max - 1 + rd2, 1);
              rd2++;
            }
            if (rd <= rd2)
            {
              reset2 = reset2 + reset.Substring(0, max - rd) + "\n";
              reset = reset.Remove(0, max - rd);
            }
            else
            {
              reset2 = reset2 + reset.Substring(0, max + rd2 - 2) + "\n";
              reset = reset.Remove(0, max + rd2 - 2);
            }
          }
          else
          {
            // A space already sits at index 99 or 100, so an exact 100-character cut is clean, and
            // Trim removes the edge space.
            reset2 = reset2 + reset.Substring(0, max) + "\n";
            reset = reset.Remove(0, max);
            reset = reset.Trim();
          }          
        }
        else
        {
          reset2 = reset2 + reset + "\n";
          reset = "";
        }
      }

      MessageBox.Show(reset2, "Temporary Reset", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
    }

    private void clearKepadToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      // Stops at one row, so the grid keeps its final new-entry row.
      while (dataGridView1.Rows.Count > 1)
      {
        dataGridView1.Rows.RemoveAt(0);
      }
      if (dataGridView1.CurrentCell != null)
      {
        dataGridView1.BeginEdit(true);
      }
      for (int j = 0; j < 6; j++)//Clear the modifiers
      {
        if (checkboxarray[j] != null)
        {
          checkboxarray[j].Checked = false;
        }
      }
      // Wipes all 300 table entries first. The loop below then writes the all-zero macro back for
      // every mapped key on both layers, at keynumtoscan[j] and at keynumtoscan[j] plus
      // Layer2Offset.
      for (int j = 0; j < 300; j++)//Clear the description
      {
        MyMacroTable[j].macro = "";
        MyMacroTable[j].description[0] = "";
        MyMacroTable[j].description[1] = "";
      }
      for (int j = 0; j < MacroTableLen; j++)//Clear the tablature buttons
      {
        pressmacros[0][j] = "";
        pressmacros[1][j] = "";
        releasemacros[0][j] = "";
        releasemacros[1][j] = "";
        MyMacroTable[keynumtoscan[j]].macro = "00 00 00 00";
         MyMacroTable[keynumtoscan[j] + Layer2Offset].macro = "00 00 00 00";
      }
      toolStripMenuItem3_Click(this, null);
    }

    private void BtnCustom_Click(object sender, EventArgs e)
    {
      program.form6.label1.Text = LblMacro.Text;
      program.form6.textBox1.Text = TxtCustom.Text;
      program.form6.ShowDialog();
      if (program.form6.customchange)//change has been made
      {
        //Update the main variables, not the datagrid view
        TxtCustom.Text = program.form6.textBox1.Text;
        // layernum selects the table block: 0 gives keynumtoscan[keynum], and 1 adds Layer2Offset.
        // Switch buttons are numbered from 1, so key keynum is radioarray[keynum + 1].
        MyMacroTable[keynumtoscan[keynum] + layernum * Layer2Offset].macro = TxtCustom.Text;
        changes = true;
        TsSave.Enabled = true;
        toolStripButton3.Enabled = true;
        // The press and release lists are rebuilt from the new text, then the switch's handler
        // refreshes the view for this key.
        MacroToPressRelease(keynum, layernum);        
        radioButton1_CheckedChanged(radioarray[keynum + 1], null);
        // A key whose macro is all zeros goes back to the default color; any other macro marks the
        // switch dark as programmed.
        if (program.form6.textBox1.Text.Trim() == "00 00 00 00")
        {
          radioarray[keynum + 1].BackColor = SystemColors.Control;
        }
        else
        {          
          radioarray[keynum + 1].BackColor = SystemColors.ControlDark;         
        }
      }
    }

    private void ChkCustom_CheckedChanged(object sender, EventArgs e)
    {
      // Undoes any user click. Setting ichecked and flipping Checked back raises this event again;
      // that second call skips the block and clears the flag. So the box only holds a state that
      // code sets with ichecked already true.
      if (!ichecked)
      {
        if (ChkCustom.Checked)
        {
          ichecked = true;
          ChkCustom.Checked = false;
        }
        else
        {
          ichecked = true;
          ChkCustom.Checked = true;
        }
        
      }
      ichecked = false;
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void changeunitidtoolStripMenuItem6_Click_1(object sender, EventArgs e)
    {

    }

    private void Form1_Resize(object sender, EventArgs e)
    {
      int listtop = listBox2.Top;
      int statustop = statusStrip1.Top;
      // Fills the space down to the status bar with a 5-pixel gap. For example, list top 300 and
      // status top 600 give a height of 295.
      listBox2.Height = statustop -listtop - 5;

    }

  }    

}
