namespace WorkforceManagement.Views.InfoTelPayrollExport
{
    partial class InfoTelPayrollExportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbxExportOptions = new System.Windows.Forms.GroupBox();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.lblExportToDirectory = new System.Windows.Forms.Label();
            this.txtExportFilename = new System.Windows.Forms.TextBox();
            this.cmbPayFrequency = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkDisplayAll = new System.Windows.Forms.CheckBox();
            this.gbxExportType.SuspendLayout();
            this.gbxExportOptions.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxExportType
            // 
            this.gbxExportType.Controls.Add( this.lbxExportType );
            this.gbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxExportType.Location = new System.Drawing.Point( 0, 0 );
            this.gbxExportType.Name = "gbxExportType";
            this.gbxExportType.Size = new System.Drawing.Size( 363, 186 );
            this.gbxExportType.TabIndex = 0;
            this.gbxExportType.TabStop = false;
            this.gbxExportType.Text = "ExportType";
            // 
            // lbxExportType
            // 
            this.lbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxExportType.FormattingEnabled = true;
            this.lbxExportType.Items.AddRange(new object[] {
            "Payroll"});
            this.lbxExportType.Location = new System.Drawing.Point( 3, 16 );
            this.lbxExportType.Name = "lbxExportType";
            this.lbxExportType.Size = new System.Drawing.Size( 357, 167 );
            this.lbxExportType.TabIndex = 0;
            this.lbxExportType.SelectedIndexChanged += new System.EventHandler( this.lbxExportType_SelectedIndexChanged );
            // 
            // cmbPeriodEnding
            // 
            this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodEnding.FormattingEnabled = true;
            this.cmbPeriodEnding.Location = new System.Drawing.Point( 5, 22 );
            this.cmbPeriodEnding.Name = "cmbPeriodEnding";
            this.cmbPeriodEnding.Size = new System.Drawing.Size( 121, 21 );
            this.cmbPeriodEnding.TabIndex = 0;
            this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler( this.cmbPeriodEnding_SelectedIndexChanged );
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point( 195, 12 );
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size( 75, 23 );
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
            // 
            // gbxExportOptions
            // 
            this.gbxExportOptions.Controls.Add( this.chkDisplayAll );
            this.gbxExportOptions.Controls.Add( this.btnChooseFile );
            this.gbxExportOptions.Controls.Add( this.lblExportToDirectory );
            this.gbxExportOptions.Controls.Add( this.txtExportFilename );
            this.gbxExportOptions.Controls.Add( this.cmbPayFrequency );
            this.gbxExportOptions.Controls.Add( this.cmbPeriodEnding );
            this.gbxExportOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxExportOptions.Location = new System.Drawing.Point( 0, 186 );
            this.gbxExportOptions.Name = "gbxExportOptions";
            this.gbxExportOptions.Size = new System.Drawing.Size( 363, 132 );
            this.gbxExportOptions.TabIndex = 1;
            this.gbxExportOptions.TabStop = false;
            this.gbxExportOptions.Text = "Export Options";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseFile.Location = new System.Drawing.Point( 313, 101 );
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size( 38, 23 );
            this.btnChooseFile.TabIndex = 4;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler( this.btnChooseFile_Click );
            // 
            // lblExportToDirectory
            // 
            this.lblExportToDirectory.AutoSize = true;
            this.lblExportToDirectory.Location = new System.Drawing.Point( 6, 87 );
            this.lblExportToDirectory.Name = "lblExportToDirectory";
            this.lblExportToDirectory.Size = new System.Drawing.Size( 97, 13 );
            this.lblExportToDirectory.TabIndex = 2;
            this.lblExportToDirectory.Text = "Export to Directory:";
            // 
            // txtExportFilename
            // 
            this.txtExportFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportFilename.Location = new System.Drawing.Point( 9, 103 );
            this.txtExportFilename.Name = "txtExportFilename";
            this.txtExportFilename.ReadOnly = true;
            this.txtExportFilename.Size = new System.Drawing.Size( 298, 20 );
            this.txtExportFilename.TabIndex = 3;
            // 
            // cmbPayFrequency
            // 
            this.cmbPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayFrequency.FormattingEnabled = true;
            this.cmbPayFrequency.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "Monthly"});
            this.cmbPayFrequency.Location = new System.Drawing.Point( 5, 52 );
            this.cmbPayFrequency.Name = "cmbPayFrequency";
            this.cmbPayFrequency.Size = new System.Drawing.Size( 121, 21 );
            this.cmbPayFrequency.TabIndex = 1;
            this.cmbPayFrequency.SelectedIndexChanged += new System.EventHandler( this.cmbPayFrequency_SelectedIndexChanged );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 276, 12 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add( this.btnOk );
            this.pnlButtons.Controls.Add( this.btnCancel );
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point( 0, 318 );
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size( 363, 47 );
            this.pnlButtons.TabIndex = 2;
            // 
            // chkDisplayAll
            // 
            this.chkDisplayAll.AutoSize = true;
            this.chkDisplayAll.Location = new System.Drawing.Point( 148, 24 );
            this.chkDisplayAll.Name = "chkDisplayAll";
            this.chkDisplayAll.Size = new System.Drawing.Size( 203, 17 );
            this.chkDisplayAll.TabIndex = 7;
            this.chkDisplayAll.Text = "Include periods already sent to payroll";
            this.chkDisplayAll.UseVisualStyleBackColor = true;
            this.chkDisplayAll.CheckedChanged += new System.EventHandler( this.chkDisplayAll_CheckedChanged );
            // 
            // InfoTelPayrollExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 363, 365 );
            this.Controls.Add( this.gbxExportType );
            this.Controls.Add( this.gbxExportOptions );
            this.Controls.Add( this.pnlButtons );
            this.Name = "InfoTelPayrollExportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InfoTel Payroll Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.InfoTelPayrollExportView_FormClosing );
            this.gbxExportType.ResumeLayout( false );
            this.gbxExportOptions.ResumeLayout( false );
            this.gbxExportOptions.PerformLayout();
            this.pnlButtons.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxExportType;
        private System.Windows.Forms.ListBox lbxExportType;
        private System.Windows.Forms.ComboBox cmbPeriodEnding;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox gbxExportOptions;
        private System.Windows.Forms.ComboBox cmbPayFrequency;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.Label lblExportToDirectory;
        private System.Windows.Forms.TextBox txtExportFilename;
        private System.Windows.Forms.CheckBox chkDisplayAll;
    }
}
