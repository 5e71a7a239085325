namespace WorkforceManagement.Views.XeroPayrollExport
{
	partial class XeroPayrollExportView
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
			this.gbxExportType = new System.Windows.Forms.GroupBox();
			this.lbxExportType = new System.Windows.Forms.ListBox();
			this.gbxExportOptions = new System.Windows.Forms.GroupBox();
			this.chkUpdateExistingRecords = new System.Windows.Forms.CheckBox();
			this.cmbPayFrequency = new System.Windows.Forms.ComboBox();
			this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
			this.chkDisplayAll = new System.Windows.Forms.CheckBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxExportType.SuspendLayout();
			this.gbxExportOptions.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxExportType
			// 
			this.gbxExportType.Controls.Add(this.lbxExportType);
			this.gbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxExportType.Location = new System.Drawing.Point(0, 0);
			this.gbxExportType.Name = "gbxExportType";
			this.gbxExportType.Size = new System.Drawing.Size(363, 202);
			this.gbxExportType.TabIndex = 0;
			this.gbxExportType.TabStop = false;
			this.gbxExportType.Text = "ExportType";
			// 
			// lbxExportType
			// 
			this.lbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbxExportType.FormattingEnabled = true;
			this.lbxExportType.Items.AddRange(new object[] {
            "Employees",
            "Timesheets"});
			this.lbxExportType.Location = new System.Drawing.Point(3, 16);
			this.lbxExportType.Name = "lbxExportType";
			this.lbxExportType.Size = new System.Drawing.Size(357, 183);
			this.lbxExportType.TabIndex = 2;
			this.lbxExportType.SelectedIndexChanged += new System.EventHandler(this.lbxExportType_SelectedIndexChanged);
			// 
			// gbxExportOptions
			// 
			this.gbxExportOptions.Controls.Add(this.chkUpdateExistingRecords);
			this.gbxExportOptions.Controls.Add(this.cmbPayFrequency);
			this.gbxExportOptions.Controls.Add(this.cmbPeriodEnding);
			this.gbxExportOptions.Controls.Add(this.chkDisplayAll);
			this.gbxExportOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbxExportOptions.Location = new System.Drawing.Point(0, 202);
			this.gbxExportOptions.Name = "gbxExportOptions";
			this.gbxExportOptions.Size = new System.Drawing.Size(363, 82);
			this.gbxExportOptions.TabIndex = 1;
			this.gbxExportOptions.TabStop = false;
			this.gbxExportOptions.Text = "Export Options";
			// 
			// chkUpdateExistingRecords
			// 
			this.chkUpdateExistingRecords.AutoSize = true;
			this.chkUpdateExistingRecords.Location = new System.Drawing.Point(145, 54);
			this.chkUpdateExistingRecords.Name = "chkUpdateExistingRecords";
			this.chkUpdateExistingRecords.Size = new System.Drawing.Size(143, 17);
			this.chkUpdateExistingRecords.TabIndex = 9;
			this.chkUpdateExistingRecords.Text = "Update Existing Records";
			this.chkUpdateExistingRecords.UseVisualStyleBackColor = true;
			this.chkUpdateExistingRecords.Visible = false;
			this.chkUpdateExistingRecords.CheckedChanged += new System.EventHandler(this.chkUpdateExistingRecords_CheckedChanged);
			// 
			// cmbPayFrequency
			// 
			this.cmbPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayFrequency.FormattingEnabled = true;
			this.cmbPayFrequency.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "Monthly"});
			this.cmbPayFrequency.Location = new System.Drawing.Point(5, 52);
			this.cmbPayFrequency.Name = "cmbPayFrequency";
			this.cmbPayFrequency.Size = new System.Drawing.Size(121, 21);
			this.cmbPayFrequency.TabIndex = 8;
			this.cmbPayFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbPayFrequency_SelectedIndexChanged);
			// 
			// cmbPeriodEnding
			// 
			this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriodEnding.FormattingEnabled = true;
			this.cmbPeriodEnding.Location = new System.Drawing.Point(5, 22);
			this.cmbPeriodEnding.Name = "cmbPeriodEnding";
			this.cmbPeriodEnding.Size = new System.Drawing.Size(121, 21);
			this.cmbPeriodEnding.TabIndex = 6;
			this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodEnding_SelectedIndexChanged);
			// 
			// chkDisplayAll
			// 
			this.chkDisplayAll.AutoSize = true;
			this.chkDisplayAll.Location = new System.Drawing.Point(145, 24);
			this.chkDisplayAll.Name = "chkDisplayAll";
			this.chkDisplayAll.Size = new System.Drawing.Size(210, 17);
			this.chkDisplayAll.TabIndex = 7;
			this.chkDisplayAll.Text = "Include terminated Employees in export";
			this.chkDisplayAll.UseVisualStyleBackColor = true;
			this.chkDisplayAll.Visible = false;
			this.chkDisplayAll.CheckedChanged += new System.EventHandler(this.chkDisplayAll_CheckedChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 284);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(363, 47);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(195, 12);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(276, 12);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// XeroPayrollExportView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(363, 331);
			this.Controls.Add(this.gbxExportType);
			this.Controls.Add(this.gbxExportOptions);
			this.Controls.Add(this.pnlButtons);
			this.Name = "XeroPayrollExportView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Xero Payroll Export";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XeroPayrollExportView_FormClosing);
			this.Load += new System.EventHandler(this.XeroPayrollExportView_Load);
			this.gbxExportType.ResumeLayout(false);
			this.gbxExportOptions.ResumeLayout(false);
			this.gbxExportOptions.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbxExportType;
		private System.Windows.Forms.ListBox lbxExportType;
		private System.Windows.Forms.GroupBox gbxExportOptions;
		private System.Windows.Forms.CheckBox chkUpdateExistingRecords;
		private System.Windows.Forms.ComboBox cmbPayFrequency;
		private System.Windows.Forms.ComboBox cmbPeriodEnding;
		private System.Windows.Forms.CheckBox chkDisplayAll;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
