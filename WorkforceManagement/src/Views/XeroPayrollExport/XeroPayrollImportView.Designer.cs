namespace WorkforceManagement.Views.XeroPayrollExport
{
	partial class XeroPayrollImportView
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
			this.lbxImportType = new System.Windows.Forms.ListBox();
			this.lblImportType = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
			this.cmbPayFrequency = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbxImportType
			// 
			this.lbxImportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbxImportType.FormattingEnabled = true;
			this.lbxImportType.Items.AddRange(new object[] {
            "Item Codes",
            "Payroll"});
			this.lbxImportType.Location = new System.Drawing.Point(13, 27);
			this.lbxImportType.Name = "lbxImportType";
			this.lbxImportType.Size = new System.Drawing.Size(390, 160);
			this.lbxImportType.TabIndex = 1;
			this.lbxImportType.SelectedIndexChanged += new System.EventHandler(this.lbxImportType_SelectedIndexChanged);
			// 
			// lblImportType
			// 
			this.lblImportType.AutoSize = true;
			this.lblImportType.Location = new System.Drawing.Point(10, 11);
			this.lblImportType.Name = "lblImportType";
			this.lblImportType.Size = new System.Drawing.Size(63, 13);
			this.lblImportType.TabIndex = 0;
			this.lblImportType.Text = "Import Type";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(247, 235);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 235);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// cmbPeriodEnding
			// 
			this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriodEnding.FormattingEnabled = true;
			this.cmbPeriodEnding.Location = new System.Drawing.Point(13, 193);
			this.cmbPeriodEnding.Name = "cmbPeriodEnding";
			this.cmbPeriodEnding.Size = new System.Drawing.Size(121, 21);
			this.cmbPeriodEnding.TabIndex = 4;
			this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodEnding_SelectedIndexChanged);
			// 
			// cmbPayFrequency
			// 
			this.cmbPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayFrequency.FormattingEnabled = true;
			this.cmbPayFrequency.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "Monthly"});
			this.cmbPayFrequency.Location = new System.Drawing.Point(13, 220);
			this.cmbPayFrequency.Name = "cmbPayFrequency";
			this.cmbPayFrequency.Size = new System.Drawing.Size(121, 21);
			this.cmbPayFrequency.TabIndex = 5;
			this.cmbPayFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbPayFrequency_SelectedIndexChanged);
			// 
			// XeroPayrollImportView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(412, 268);
			this.Controls.Add(this.cmbPayFrequency);
			this.Controls.Add(this.cmbPeriodEnding);
			this.Controls.Add(this.lbxImportType);
			this.Controls.Add(this.lblImportType);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "XeroPayrollImportView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Xero Payroll Import";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XeroPayrollImportView_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListBox lbxImportType;
		private System.Windows.Forms.Label lblImportType;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbPeriodEnding;
		private System.Windows.Forms.ComboBox cmbPayFrequency;
	}
}
