namespace MelbeNo
{
	partial class Form3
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
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.CboBaudRate = new System.Windows.Forms.ComboBox();
			this.CboParity = new System.Windows.Forms.ComboBox();
			this.TxtPace = new System.Windows.Forms.TextBox();
			this.ChkEcho = new System.Windows.Forms.CheckBox();
			this.ChkFlow = new System.Windows.Forms.CheckBox();
			this.TxtXon = new System.Windows.Forms.TextBox();
			this.TxtXoff = new System.Windows.Forms.TextBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.CboBaudRate);
			this.groupBox2.Controls.Add(this.CboParity);
			this.groupBox2.Controls.Add(this.TxtPace);
			this.groupBox2.Controls.Add(this.ChkEcho);
			this.groupBox2.Controls.Add(this.ChkFlow);
			this.groupBox2.Controls.Add(this.TxtXon);
			this.groupBox2.Controls.Add(this.TxtXoff);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(220, 190);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Stored settings";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 23);
			this.label1.Name = "label1";
			this.label1.Text = "Baud rate:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 50);
			this.label2.Name = "label2";
			this.label2.Text = "Parity:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 77);
			this.label3.Name = "label3";
			this.label3.Text = "Pace (0-255):";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 153);
			this.label4.Name = "label4";
			this.label4.Text = "Xon (hex):";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(110, 153);
			this.label5.Name = "label5";
			this.label5.Text = "Xoff (hex):";
			// 
			// CboBaudRate
			// 
			this.CboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboBaudRate.Items.AddRange(new object[] {
			"1200",
			"2400",
			"4800",
			"9600",
			"19200",
			"38400",
			"57600",
			"115200"});
			this.CboBaudRate.Location = new System.Drawing.Point(100, 20);
			this.CboBaudRate.Name = "CboBaudRate";
			this.CboBaudRate.Size = new System.Drawing.Size(110, 21);
			this.CboBaudRate.TabIndex = 0;
			this.CboBaudRate.SelectedIndex = 3;
			this.CboBaudRate.SelectionChangeCommitted += new System.EventHandler(this.CboBaudRate_SelectionChangeCommitted);
			// 
			// CboParity
			// 
			this.CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboParity.Items.AddRange(new object[] {
			"None",
			"Even",
			"Odd"});
			this.CboParity.Location = new System.Drawing.Point(100, 47);
			this.CboParity.Name = "CboParity";
			this.CboParity.Size = new System.Drawing.Size(110, 21);
			this.CboParity.TabIndex = 1;
			this.CboParity.SelectedIndex = 0;
			this.CboParity.SelectionChangeCommitted += new System.EventHandler(this.CboParity_SelectionChangeCommitted);
			// 
			// TxtPace
			// 
			this.TxtPace.Location = new System.Drawing.Point(100, 74);
			this.TxtPace.Name = "TxtPace";
			this.TxtPace.Size = new System.Drawing.Size(50, 20);
			this.TxtPace.TabIndex = 2;
			this.TxtPace.Text = "0";
			this.TxtPace.TextChanged += new System.EventHandler(this.Setting_Changed);
			// 
			// ChkEcho
			// 
			this.ChkEcho.AutoSize = true;
			this.ChkEcho.Checked = true;
			this.ChkEcho.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkEcho.Location = new System.Drawing.Point(11, 102);
			this.ChkEcho.Name = "ChkEcho";
			this.ChkEcho.TabIndex = 3;
			this.ChkEcho.Text = "Echo";
			this.ChkEcho.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// 
			// ChkFlow
			// 
			this.ChkFlow.AutoSize = true;
			this.ChkFlow.Location = new System.Drawing.Point(11, 126);
			this.ChkFlow.Name = "ChkFlow";
			this.ChkFlow.TabIndex = 4;
			this.ChkFlow.Text = "Flow control (Xon/Xoff)";
			this.ChkFlow.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// 
			// TxtXon
			// 
			this.TxtXon.Location = new System.Drawing.Point(70, 150);
			this.TxtXon.Name = "TxtXon";
			this.TxtXon.Size = new System.Drawing.Size(30, 20);
			this.TxtXon.TabIndex = 5;
			this.TxtXon.Text = "11";
			this.TxtXon.TextChanged += new System.EventHandler(this.Setting_Changed);
			// 
			// TxtXoff
			// 
			this.TxtXoff.Location = new System.Drawing.Point(175, 150);
			this.TxtXoff.Name = "TxtXoff";
			this.TxtXoff.Size = new System.Drawing.Size(30, 20);
			this.TxtXoff.TabIndex = 6;
			this.TxtXoff.Text = "13";
			this.TxtXoff.TextChanged += new System.EventHandler(this.Setting_Changed);
			// 
			// BtnOK
			// 
			this.BtnOK.Enabled = false;
			this.BtnOK.Location = new System.Drawing.Point(76, 212);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(157, 212);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			// 
			// Form3
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(244, 247);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Properties";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		public System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox CboBaudRate;
		public System.Windows.Forms.ComboBox CboParity;
		public System.Windows.Forms.TextBox TxtPace;
		public System.Windows.Forms.CheckBox ChkEcho;
		public System.Windows.Forms.CheckBox ChkFlow;
		public System.Windows.Forms.TextBox TxtXon;
		public System.Windows.Forms.TextBox TxtXoff;
		public System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Button BtnCancel;
	}
}
