namespace MelbeNo
{
	partial class Form2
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.CboPortsFound = new System.Windows.Forms.ComboBox();
			this.CboBaudRate = new System.Windows.Forms.ComboBox();
			this.CboParity = new System.Windows.Forms.ComboBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Port:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Text = "Baud rate:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Name = "label3";
			this.label3.Text = "Parity:";
			// 
			// CboPortsFound
			// 
			this.CboPortsFound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboPortsFound.Location = new System.Drawing.Point(90, 12);
			this.CboPortsFound.Name = "CboPortsFound";
			this.CboPortsFound.Size = new System.Drawing.Size(110, 21);
			this.CboPortsFound.TabIndex = 0;
			this.CboPortsFound.SelectionChangeCommitted += new System.EventHandler(this.Setting_SelectionChangeCommitted);
			// 
			// CboBaudRate
			// 
			this.CboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboBaudRate.Items.AddRange(new object[] {
			"9600",
			"1200",
			"2400",
			"4800",
			"19200",
			"38400",
			"57600",
			"115200"});
			this.CboBaudRate.Location = new System.Drawing.Point(90, 39);
			this.CboBaudRate.Name = "CboBaudRate";
			this.CboBaudRate.Size = new System.Drawing.Size(110, 21);
			this.CboBaudRate.TabIndex = 1;
			this.CboBaudRate.SelectedIndex = 0;
			this.CboBaudRate.SelectionChangeCommitted += new System.EventHandler(this.Setting_SelectionChangeCommitted);
			// 
			// CboParity
			// 
			this.CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboParity.Items.AddRange(new object[] {
			"None",
			"Even",
			"Odd"});
			this.CboParity.Location = new System.Drawing.Point(90, 66);
			this.CboParity.Name = "CboParity";
			this.CboParity.Size = new System.Drawing.Size(110, 21);
			this.CboParity.TabIndex = 2;
			this.CboParity.SelectedIndex = 0;
			this.CboParity.SelectionChangeCommitted += new System.EventHandler(this.Setting_SelectionChangeCommitted);
			// 
			// BtnOK
			// 
			this.BtnOK.Enabled = false;
			this.BtnOK.Location = new System.Drawing.Point(44, 100);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 3;
			this.BtnOK.Text = "OK";
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(125, 100);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 4;
			this.BtnCancel.Text = "Cancel";
			// 
			// Form2
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(214, 136);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.CboPortsFound);
			this.Controls.Add(this.CboBaudRate);
			this.Controls.Add(this.CboParity);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Port";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.ComboBox CboPortsFound;
		public System.Windows.Forms.ComboBox CboBaudRate;
		public System.Windows.Forms.ComboBox CboParity;
		public System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Button BtnCancel;
	}
}
