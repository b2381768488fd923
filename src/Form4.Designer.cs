namespace MelbeNo
{
	partial class Form4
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
			this.LblCurrent = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.TxtUnitId = new System.Windows.Forms.TextBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LblCurrent
			// 
			this.LblCurrent.AutoSize = true;
			this.LblCurrent.Location = new System.Drawing.Point(12, 12);
			this.LblCurrent.Name = "LblCurrent";
			this.LblCurrent.Text = "Current unit ID:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 40);
			this.label1.Name = "label1";
			this.label1.Text = "New unit ID (0-255):";
			// 
			// TxtUnitId
			// 
			this.TxtUnitId.Location = new System.Drawing.Point(130, 37);
			this.TxtUnitId.Name = "TxtUnitId";
			this.TxtUnitId.Size = new System.Drawing.Size(50, 20);
			this.TxtUnitId.TabIndex = 0;
			// 
			// BtnOK
			// 
			this.BtnOK.Location = new System.Drawing.Point(24, 72);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(105, 72);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			// 
			// Form4
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(200, 108);
			this.Controls.Add(this.LblCurrent);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TxtUnitId);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form4";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Unit ID";
			this.VisibleChanged += new System.EventHandler(this.Form4_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label LblCurrent;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TxtUnitId;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Button BtnCancel;
	}
}
