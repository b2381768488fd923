namespace MelbeNo
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CboAscii2 = new System.Windows.Forms.ToolStripComboBox();
			this.TxtRaw2 = new System.Windows.Forms.ToolStripTextBox();
			this.addPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.clearKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TsNew = new System.Windows.Forms.ToolStripMenuItem();
			this.TSOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.TsSave = new System.Windows.Forms.ToolStripMenuItem();
			this.TsSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.xK24VCOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vCOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripAutoSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.enableForWritingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearKepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.changeunitidtoolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.resetToFactoryDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.temporaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.LblMacro = new System.Windows.Forms.Label();
			this.LblDescription = new System.Windows.Forms.Label();
			this.CboKey = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.BtnMacro = new System.Windows.Forms.Button();
			this.BtnClear = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RdPress = new System.Windows.Forms.RadioButton();
			this.RdRelease = new System.Windows.Forms.RadioButton();
			this.ChkRepeat = new System.Windows.Forms.CheckBox();
			this.numUpDn = new System.Windows.Forms.NumericUpDown();
			this.BtnTimeDelay = new System.Windows.Forms.Button();
			this.TxtRaw3 = new System.Windows.Forms.TextBox();
			this.BtnManual = new System.Windows.Forms.Button();
			this.BtnDelete = new System.Windows.Forms.Button();
			this.LblADesc = new System.Windows.Forms.Label();
			this.TxtCustom = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ChkLayerToggle = new System.Windows.Forms.CheckBox();
			this.ChkLayerMom = new System.Windows.Forms.CheckBox();
			this.ChkGreen = new System.Windows.Forms.CheckBox();
			this.ChkRed = new System.Windows.Forms.CheckBox();
			this.ChkBLToggle = new System.Windows.Forms.CheckBox();
			this.ChkBLMomentary = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ChkCustom = new System.Windows.Forms.CheckBox();
			this.BtnCustom = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.CboPort = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RbMacros = new System.Windows.Forms.RadioButton();
			this.RBGeneral = new System.Windows.Forms.RadioButton();
			this.button3 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.BtnFillAll = new System.Windows.Forms.Button();
			this.contextMenuStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDn)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// serialPort1
			// 
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CboAscii2,
			this.TxtRaw2,
			this.addPauseToolStripMenuItem,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.clearKeyToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(250, 140);
			// 
			// CboAscii2
			// 
			this.CboAscii2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboAscii2.Name = "CboAscii2";
			this.CboAscii2.Size = new System.Drawing.Size(180, 23);
			this.CboAscii2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboAscii2_KeyDown);
			// 
			// TxtRaw2
			// 
			this.TxtRaw2.Name = "TxtRaw2";
			this.TxtRaw2.Size = new System.Drawing.Size(100, 23);
			this.TxtRaw2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtRaw2_KeyDown);
			// 
			// addPauseToolStripMenuItem
			// 
			this.addPauseToolStripMenuItem.Name = "addPauseToolStripMenuItem";
			this.addPauseToolStripMenuItem.Text = "Insert time delay";
			this.addPauseToolStripMenuItem.Click += new System.EventHandler(this.addPauseToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Text = "Delete line";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Text = "Clear lines";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// clearKeyToolStripMenuItem
			// 
			this.clearKeyToolStripMenuItem.Name = "clearKeyToolStripMenuItem";
			this.clearKeyToolStripMenuItem.Text = "Clear key";
			this.clearKeyToolStripMenuItem.Click += new System.EventHandler(this.clearKeyToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.deviceToolStripMenuItem,
			this.layerToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(551, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TsNew,
			this.TSOpen,
			this.TsSave,
			this.TsSaveAs,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// TsNew
			// 
			this.TsNew.Name = "TsNew";
			this.TsNew.Text = "&New";
			this.TsNew.Click += new System.EventHandler(this.TsNew_Click);
			// 
			// TSOpen
			// 
			this.TSOpen.Name = "TSOpen";
			this.TSOpen.Text = "&Open...";
			this.TSOpen.Click += new System.EventHandler(this.TSOpen_Click);
			// 
			// TsSave
			// 
			this.TsSave.Enabled = false;
			this.TsSave.Name = "TsSave";
			this.TsSave.Text = "&Save";
			this.TsSave.Click += new System.EventHandler(this.TsSave_Click);
			// 
			// TsSaveAs
			// 
			this.TsSaveAs.Name = "TsSaveAs";
			this.TsSaveAs.Text = "Save &As...";
			this.TsSaveAs.Click += new System.EventHandler(this.TsSaveAs_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// deviceToolStripMenuItem
			// 
			this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.xK24VCOMToolStripMenuItem,
			this.vCOMToolStripMenuItem,
			this.toolStripAutoSearch,
			this.toolStripMenuItem1,
			this.toolStripMenuItem3,
			this.enableForWritingToolStripMenuItem,
			this.clearKepadToolStripMenuItem,
			this.toolStripMenuItem2,
			this.changeunitidtoolStripMenuItem6,
			this.resetToFactoryDefaultsToolStripMenuItem,
			this.temporaryToolStripMenuItem});
			this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
			this.deviceToolStripMenuItem.Text = "&Device";
			// 
			// xK24VCOMToolStripMenuItem
			// 
			this.xK24VCOMToolStripMenuItem.Name = "xK24VCOMToolStripMenuItem";
			this.xK24VCOMToolStripMenuItem.Text = "XK-24 VCOM";
			this.xK24VCOMToolStripMenuItem.Click += new System.EventHandler(this.xK24VCOMToolStripMenuItem_Click);
			// 
			// vCOMToolStripMenuItem
			// 
			this.vCOMToolStripMenuItem.Name = "vCOMToolStripMenuItem";
			this.vCOMToolStripMenuItem.Text = "XK-128 VCOM";
			this.vCOMToolStripMenuItem.Click += new System.EventHandler(this.vCOMToolStripMenuItem_Click);
			// 
			// toolStripAutoSearch
			// 
			this.toolStripAutoSearch.Name = "toolStripAutoSearch";
			this.toolStripAutoSearch.Text = "Set Port...";
			this.toolStripAutoSearch.Click += new System.EventHandler(this.toolStripAutoSearch_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Text = "Read from Device";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Text = "Write to Device";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			// 
			// enableForWritingToolStripMenuItem
			// 
			this.enableForWritingToolStripMenuItem.Name = "enableForWritingToolStripMenuItem";
			this.enableForWritingToolStripMenuItem.Text = "Enable for Writing";
			this.enableForWritingToolStripMenuItem.Click += new System.EventHandler(this.enableForWritingToolStripMenuItem_Click);
			// 
			// clearKepadToolStripMenuItem
			// 
			this.clearKepadToolStripMenuItem.Name = "clearKepadToolStripMenuItem";
			this.clearKepadToolStripMenuItem.Text = "Clear Keypad";
			this.clearKepadToolStripMenuItem.Click += new System.EventHandler(this.clearKepadToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Text = "Device Properties...";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// changeunitidtoolStripMenuItem6
			// 
			this.changeunitidtoolStripMenuItem6.Name = "changeunitidtoolStripMenuItem6";
			this.changeunitidtoolStripMenuItem6.Text = "Change Unit ID...";
			this.changeunitidtoolStripMenuItem6.Click += new System.EventHandler(this.changeunitidtoolStripMenuItem6_Click);
			// 
			// resetToFactoryDefaultsToolStripMenuItem
			// 
			this.resetToFactoryDefaultsToolStripMenuItem.Name = "resetToFactoryDefaultsToolStripMenuItem";
			this.resetToFactoryDefaultsToolStripMenuItem.Text = "Reset to Factory Defaults...";
			this.resetToFactoryDefaultsToolStripMenuItem.Click += new System.EventHandler(this.resetToFactoryDefaultsToolStripMenuItem_Click);
			// 
			// temporaryToolStripMenuItem
			// 
			this.temporaryToolStripMenuItem.Name = "temporaryToolStripMenuItem";
			this.temporaryToolStripMenuItem.Text = "Temporary Reset...";
			this.temporaryToolStripMenuItem.Click += new System.EventHandler(this.temporaryToolStripMenuItem_Click);
			// 
			// layerToolStripMenuItem
			// 
			this.layerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.greenToolStripMenuItem,
			this.redToolStripMenuItem});
			this.layerToolStripMenuItem.Name = "layerToolStripMenuItem";
			this.layerToolStripMenuItem.Text = "&Layer";
			// 
			// greenToolStripMenuItem
			// 
			this.greenToolStripMenuItem.Checked = true;
			this.greenToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Text = "Green";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
			// 
			// redToolStripMenuItem
			// 
			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Text = "Red";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripButton3,
			this.toolStripButton5,
			this.toolStripButton4,
			this.toolStripButton6,
			this.toolStripButton7,
			this.toolStripButton8});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(551, 25);
			this.toolStrip1.TabIndex = 1;
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "New";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Open";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.Enabled = false;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Save";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Text = "Read";
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Text = "Write";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Text = "Green";
			this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Text = "Red";
			this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Text = "Set Port";
			this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click_1);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 498);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(551, 22);
			this.statusStrip1.TabIndex = 2;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 60);
			this.label1.Name = "label1";
			this.label1.TabIndex = 3;
			this.label1.Text = "Key:";
			this.label1.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
			// 
			// LblMacro
			// 
			this.LblMacro.AutoSize = true;
			this.LblMacro.Location = new System.Drawing.Point(50, 60);
			this.LblMacro.Name = "LblMacro";
			this.LblMacro.TabIndex = 4;
			this.LblMacro.Text = "1 Green";
			// 
			// LblDescription
			// 
			this.LblDescription.AutoSize = true;
			this.LblDescription.Location = new System.Drawing.Point(142, 60);
			this.LblDescription.Name = "LblDescription";
			this.LblDescription.TabIndex = 5;
			this.LblDescription.Text = "Description:";
			// 
			// CboKey
			// 
			this.CboKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboKey.Items.AddRange(new object[] {
			"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
			"13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24"});
			this.CboKey.Location = new System.Drawing.Point(14, 460);
			this.CboKey.Name = "CboKey";
			this.CboKey.Size = new System.Drawing.Size(50, 21);
			this.CboKey.TabIndex = 6;
			this.CboKey.Visible = false;
			// 
			// BtnMacro
			// 
			this.BtnMacro.Location = new System.Drawing.Point(417, 55);
			this.BtnMacro.Name = "BtnMacro";
			this.BtnMacro.Size = new System.Drawing.Size(75, 23);
			this.BtnMacro.TabIndex = 7;
			this.BtnMacro.Text = "Set Port...";
			this.BtnMacro.Click += new System.EventHandler(this.BtnMacro_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(497, 55);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(45, 23);
			this.button1.TabIndex = 8;
			this.button1.Text = "Port";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// BtnClear
			// 
			this.BtnClear.Location = new System.Drawing.Point(417, 310);
			this.BtnClear.Name = "BtnClear";
			this.BtnClear.Size = new System.Drawing.Size(140, 23);
			this.BtnClear.TabIndex = 9;
			this.BtnClear.Text = "Clear Key";
			this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(14, 352);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(120, 20);
			this.textBox2.TabIndex = 10;
			this.textBox2.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(14, 378);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(60, 23);
			this.button2.TabIndex = 11;
			this.button2.Text = "Send";
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// listBox2
			// 
			this.listBox2.Location = new System.Drawing.Point(142, 352);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(270, 140);
			this.listBox2.TabIndex = 12;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.dataGridView1);
			this.groupBox5.Controls.Add(this.RdPress);
			this.groupBox5.Controls.Add(this.RdRelease);
			this.groupBox5.Controls.Add(this.ChkRepeat);
			this.groupBox5.Controls.Add(this.numUpDn);
			this.groupBox5.Controls.Add(this.BtnTimeDelay);
			this.groupBox5.Controls.Add(this.TxtRaw3);
			this.groupBox5.Controls.Add(this.BtnManual);
			this.groupBox5.Controls.Add(this.BtnDelete);
			this.groupBox5.Controls.Add(this.LblADesc);
			this.groupBox5.Controls.Add(this.TxtCustom);
			this.groupBox5.Location = new System.Drawing.Point(142, 86);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(270, 260);
			this.groupBox5.TabIndex = 13;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Macro";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = true;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView1.Location = new System.Drawing.Point(6, 19);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Size = new System.Drawing.Size(150, 190);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Key";
			this.Column1.Name = "Column1";
			this.Column1.Width = 45;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Code";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Width = 82;
			// 
			// RdPress
			// 
			this.RdPress.AutoSize = true;
			this.RdPress.Checked = true;
			this.RdPress.Location = new System.Drawing.Point(165, 19);
			this.RdPress.Name = "RdPress";
			this.RdPress.TabIndex = 1;
			this.RdPress.TabStop = true;
			this.RdPress.Text = "Press";
			this.RdPress.CheckedChanged += new System.EventHandler(this.RdPress_CheckedChanged);
			// 
			// RdRelease
			// 
			this.RdRelease.AutoSize = true;
			this.RdRelease.Location = new System.Drawing.Point(165, 42);
			this.RdRelease.Name = "RdRelease";
			this.RdRelease.TabIndex = 2;
			this.RdRelease.Text = "Release";
			this.RdRelease.CheckedChanged += new System.EventHandler(this.RdRelease_CheckedChanged);
			// 
			// ChkRepeat
			// 
			this.ChkRepeat.AutoSize = true;
			this.ChkRepeat.Location = new System.Drawing.Point(165, 65);
			this.ChkRepeat.Name = "ChkRepeat";
			this.ChkRepeat.TabIndex = 3;
			this.ChkRepeat.Tag = "7";
			this.ChkRepeat.Text = "Repeat";
			this.ChkRepeat.CheckedChanged += new System.EventHandler(this.ChkRepeat_CheckedChanged);
			// 
			// numUpDn
			// 
			this.numUpDn.Enabled = false;
			this.numUpDn.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numUpDn.Location = new System.Drawing.Point(165, 92);
			this.numUpDn.Maximum = new decimal(new int[] {
			2550,
			0,
			0,
			0});
			this.numUpDn.Name = "numUpDn";
			this.numUpDn.Size = new System.Drawing.Size(95, 20);
			this.numUpDn.TabIndex = 4;
			this.numUpDn.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numUpDn.ValueChanged += new System.EventHandler(this.numUpDn_ValueChanged);
			// 
			// BtnTimeDelay
			// 
			this.BtnTimeDelay.Location = new System.Drawing.Point(165, 118);
			this.BtnTimeDelay.Name = "BtnTimeDelay";
			this.BtnTimeDelay.Size = new System.Drawing.Size(95, 23);
			this.BtnTimeDelay.TabIndex = 5;
			this.BtnTimeDelay.Text = "Time Delay";
			this.BtnTimeDelay.Click += new System.EventHandler(this.BtnTimeDelay_Click);
			// 
			// TxtRaw3
			// 
			this.TxtRaw3.Location = new System.Drawing.Point(165, 150);
			this.TxtRaw3.Name = "TxtRaw3";
			this.TxtRaw3.Size = new System.Drawing.Size(30, 20);
			this.TxtRaw3.TabIndex = 6;
			// 
			// BtnManual
			// 
			this.BtnManual.Location = new System.Drawing.Point(199, 148);
			this.BtnManual.Name = "BtnManual";
			this.BtnManual.Size = new System.Drawing.Size(61, 23);
			this.BtnManual.TabIndex = 7;
			this.BtnManual.Text = "Insert";
			this.BtnManual.Click += new System.EventHandler(this.BtnManual_Click);
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(165, 180);
			this.BtnDelete.Name = "BtnDelete";
			this.BtnDelete.Size = new System.Drawing.Size(95, 23);
			this.BtnDelete.TabIndex = 8;
			this.BtnDelete.Text = "Delete";
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click_1);
			// 
			// LblADesc
			// 
			this.LblADesc.AutoSize = true;
			this.LblADesc.Location = new System.Drawing.Point(6, 214);
			this.LblADesc.Name = "LblADesc";
			this.LblADesc.TabIndex = 9;
			this.LblADesc.Text = "Selected:";
			// 
			// TxtCustom
			// 
			this.TxtCustom.Location = new System.Drawing.Point(6, 232);
			this.TxtCustom.Name = "TxtCustom";
			this.TxtCustom.ReadOnly = true;
			this.TxtCustom.Size = new System.Drawing.Size(254, 20);
			this.TxtCustom.TabIndex = 10;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ChkLayerToggle);
			this.groupBox4.Controls.Add(this.ChkLayerMom);
			this.groupBox4.Controls.Add(this.ChkGreen);
			this.groupBox4.Controls.Add(this.ChkRed);
			this.groupBox4.Controls.Add(this.ChkBLToggle);
			this.groupBox4.Controls.Add(this.ChkBLMomentary);
			this.groupBox4.Location = new System.Drawing.Point(417, 86);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(140, 100);
			this.groupBox4.TabIndex = 14;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Functions";
			// 
			// ChkLayerToggle
			// 
			this.ChkLayerToggle.Location = new System.Drawing.Point(6, 14);
			this.ChkLayerToggle.Name = "ChkLayerToggle";
			this.ChkLayerToggle.Size = new System.Drawing.Size(130, 14);
			this.ChkLayerToggle.TabIndex = 0;
			this.ChkLayerToggle.Tag = "0";
			this.ChkLayerToggle.Text = "Layer Toggle";
			this.ChkLayerToggle.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// ChkLayerMom
			// 
			this.ChkLayerMom.Location = new System.Drawing.Point(6, 28);
			this.ChkLayerMom.Name = "ChkLayerMom";
			this.ChkLayerMom.Size = new System.Drawing.Size(130, 14);
			this.ChkLayerMom.TabIndex = 1;
			this.ChkLayerMom.Tag = "1";
			this.ChkLayerMom.Text = "Layer Momentary";
			this.ChkLayerMom.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// ChkGreen
			// 
			this.ChkGreen.Location = new System.Drawing.Point(6, 42);
			this.ChkGreen.Name = "ChkGreen";
			this.ChkGreen.Size = new System.Drawing.Size(130, 14);
			this.ChkGreen.TabIndex = 2;
			this.ChkGreen.Tag = "2";
			this.ChkGreen.Text = "Set Layer to Green";
			this.ChkGreen.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// ChkRed
			// 
			this.ChkRed.Location = new System.Drawing.Point(6, 56);
			this.ChkRed.Name = "ChkRed";
			this.ChkRed.Size = new System.Drawing.Size(130, 14);
			this.ChkRed.TabIndex = 3;
			this.ChkRed.Tag = "3";
			this.ChkRed.Text = "Set Layer to Red";
			this.ChkRed.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// ChkBLToggle
			// 
			this.ChkBLToggle.Location = new System.Drawing.Point(6, 70);
			this.ChkBLToggle.Name = "ChkBLToggle";
			this.ChkBLToggle.Size = new System.Drawing.Size(130, 14);
			this.ChkBLToggle.TabIndex = 4;
			this.ChkBLToggle.Tag = "4";
			this.ChkBLToggle.Text = "Backlight Toggle";
			this.ChkBLToggle.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// ChkBLMomentary
			// 
			this.ChkBLMomentary.Location = new System.Drawing.Point(6, 84);
			this.ChkBLMomentary.Name = "ChkBLMomentary";
			this.ChkBLMomentary.Size = new System.Drawing.Size(130, 14);
			this.ChkBLMomentary.TabIndex = 5;
			this.ChkBLMomentary.Tag = "5";
			this.ChkBLMomentary.Text = "Backlight Mom.";
			this.ChkBLMomentary.CheckedChanged += new System.EventHandler(this.ChkLayerToggle_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ChkCustom);
			this.groupBox3.Controls.Add(this.BtnCustom);
			this.groupBox3.Location = new System.Drawing.Point(417, 187);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(140, 55);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Custom";
			// 
			// ChkCustom
			// 
			this.ChkCustom.AutoSize = true;
			this.ChkCustom.Location = new System.Drawing.Point(6, 24);
			this.ChkCustom.Name = "ChkCustom";
			this.ChkCustom.TabIndex = 0;
			this.ChkCustom.Tag = "6";
			this.ChkCustom.Text = "Custom";
			this.ChkCustom.CheckedChanged += new System.EventHandler(this.ChkCustom_CheckedChanged);
			// 
			// BtnCustom
			// 
			this.BtnCustom.Location = new System.Drawing.Point(70, 20);
			this.BtnCustom.Name = "BtnCustom";
			this.BtnCustom.Size = new System.Drawing.Size(64, 23);
			this.BtnCustom.TabIndex = 1;
			this.BtnCustom.Text = "Custom...";
			this.BtnCustom.Click += new System.EventHandler(this.BtnCustom_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.CboPort);
			this.groupBox6.Location = new System.Drawing.Point(417, 247);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(140, 55);
			this.groupBox6.TabIndex = 16;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Port";
			this.groupBox6.Visible = false;
			// 
			// CboPort
			// 
			this.CboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboPort.Location = new System.Drawing.Point(6, 20);
			this.CboPort.Name = "CboPort";
			this.CboPort.Size = new System.Drawing.Size(128, 21);
			this.CboPort.TabIndex = 0;
			this.CboPort.SelectedIndexChanged += new System.EventHandler(this.CboPort_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RbMacros);
			this.groupBox1.Controls.Add(this.RBGeneral);
			this.groupBox1.Controls.Add(this.button3);
			this.groupBox1.Controls.Add(this.button6);
			this.groupBox1.Controls.Add(this.BtnFillAll);
			this.groupBox1.Location = new System.Drawing.Point(417, 352);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(140, 95);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Visible = false;
			// 
			// RbMacros
			// 
			this.RbMacros.AutoSize = true;
			this.RbMacros.Location = new System.Drawing.Point(6, 14);
			this.RbMacros.Name = "RbMacros";
			this.RbMacros.TabIndex = 0;
			this.RbMacros.Text = "Macros";
			this.RbMacros.CheckedChanged += new System.EventHandler(this.RbMacros_CheckedChanged);
			// 
			// RBGeneral
			// 
			this.RBGeneral.AutoSize = true;
			this.RBGeneral.Location = new System.Drawing.Point(70, 14);
			this.RBGeneral.Name = "RBGeneral";
			this.RBGeneral.TabIndex = 1;
			this.RBGeneral.Text = "General";
			this.RBGeneral.CheckedChanged += new System.EventHandler(this.RBGeneral_CheckedChanged);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(6, 38);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(60, 23);
			this.button3.TabIndex = 2;
			this.button3.Text = "Clear";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(72, 38);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(60, 23);
			this.button6.TabIndex = 3;
			this.button6.Text = "Enable";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// BtnFillAll
			// 
			this.BtnFillAll.Location = new System.Drawing.Point(6, 66);
			this.BtnFillAll.Name = "BtnFillAll";
			this.BtnFillAll.Size = new System.Drawing.Size(60, 23);
			this.BtnFillAll.TabIndex = 4;
			this.BtnFillAll.Text = "Fill All";
			this.BtnFillAll.Click += new System.EventHandler(this.BtnFillAll_Click);
			// 
			// the 128 key buttons, numbered by Text and Tag; DisplayXK24 and DisplayXK128 place them
			// 
			for (int i = 1; i <= 128; i++)
			{
				System.Windows.Forms.RadioButton key = new System.Windows.Forms.RadioButton();
				key.Appearance = System.Windows.Forms.Appearance.Button;
				key.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
				key.Name = "radioButton" + i;
				key.Size = new System.Drawing.Size(28, 28);
				key.Tag = i;
				key.Text = i.ToString();
				key.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				key.Visible = false;
				key.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
				this.Controls.Add(key);
			}
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(551, 520);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.listBox2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.BtnClear);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.BtnMacro);
			this.Controls.Add(this.CboKey);
			this.Controls.Add(this.LblDescription);
			this.Controls.Add(this.LblMacro);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "MelbeNo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.contextMenuStrip1.ResumeLayout(false);
			this.contextMenuStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDn)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripComboBox CboAscii2;
		private System.Windows.Forms.ToolStripTextBox TxtRaw2;
		private System.Windows.Forms.ToolStripMenuItem addPauseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem clearKeyToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TsNew;
		private System.Windows.Forms.ToolStripMenuItem TSOpen;
		private System.Windows.Forms.ToolStripMenuItem TsSave;
		private System.Windows.Forms.ToolStripMenuItem TsSaveAs;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem xK24VCOMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vCOMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripAutoSearch;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem enableForWritingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearKepadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem changeunitidtoolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem resetToFactoryDefaultsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem temporaryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Label LblMacro;
		private System.Windows.Forms.Label LblDescription;
		private System.Windows.Forms.ComboBox CboKey;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button BtnMacro;
		private System.Windows.Forms.Button BtnClear;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.RadioButton RdPress;
		private System.Windows.Forms.RadioButton RdRelease;
		private System.Windows.Forms.CheckBox ChkRepeat;
		private System.Windows.Forms.NumericUpDown numUpDn;
		private System.Windows.Forms.Button BtnTimeDelay;
		private System.Windows.Forms.TextBox TxtRaw3;
		private System.Windows.Forms.Button BtnManual;
		private System.Windows.Forms.Button BtnDelete;
		private System.Windows.Forms.Label LblADesc;
		private System.Windows.Forms.TextBox TxtCustom;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox ChkLayerToggle;
		private System.Windows.Forms.CheckBox ChkLayerMom;
		private System.Windows.Forms.CheckBox ChkGreen;
		private System.Windows.Forms.CheckBox ChkRed;
		private System.Windows.Forms.CheckBox ChkBLToggle;
		private System.Windows.Forms.CheckBox ChkBLMomentary;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox ChkCustom;
		private System.Windows.Forms.Button BtnCustom;
		private System.Windows.Forms.GroupBox groupBox6;
		public System.Windows.Forms.ComboBox CboPort;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RbMacros;
		private System.Windows.Forms.RadioButton RBGeneral;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button BtnFillAll;
	}
}
