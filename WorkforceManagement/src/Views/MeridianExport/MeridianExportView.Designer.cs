namespace WorkforceManagement.Views.MeridianExport
{
    partial class MeridianExportView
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
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxExportOptions = new System.Windows.Forms.GroupBox();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.lblExportToFile = new System.Windows.Forms.Label();
            this.txtExportFilename = new System.Windows.Forms.TextBox();
            this.chkIncludeSentPayroll = new System.Windows.Forms.CheckBox();
            this.cmbPayFrequency = new System.Windows.Forms.ComboBox();
            this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
            this.lblPayCycle = new System.Windows.Forms.Label();
            this.lblPeriodEnding = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbxExportType.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbxExportOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxExportType
            // 
            this.gbxExportType.Controls.Add(this.lbxExportType);
            this.gbxExportType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxExportType.Location = new System.Drawing.Point(0, 0);
            this.gbxExportType.Name = "gbxExportType";
            this.gbxExportType.Size = new System.Drawing.Size(345, 121);
            this.gbxExportType.TabIndex = 0;
            this.gbxExportType.TabStop = false;
            this.gbxExportType.Text = "Export Type";
            // 
            // lbxExportType
            // 
            this.lbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxExportType.FormattingEnabled = true;
            this.lbxExportType.Items.AddRange(new object[] {
            "Payroll"});
            this.lbxExportType.Location = new System.Drawing.Point(3, 16);
            this.lbxExportType.Name = "lbxExportType";
            this.lbxExportType.Size = new System.Drawing.Size(339, 102);
            this.lbxExportType.TabIndex = 0;
            this.lbxExportType.SelectedIndexChanged += new System.EventHandler(this.lbxExportType_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 284);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(345, 44);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(183, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbxExportOptions
            // 
            this.gbxExportOptions.Controls.Add(this.btnChooseFile);
            this.gbxExportOptions.Controls.Add(this.lblExportToFile);
            this.gbxExportOptions.Controls.Add(this.txtExportFilename);
            this.gbxExportOptions.Controls.Add(this.chkIncludeSentPayroll);
            this.gbxExportOptions.Controls.Add(this.cmbPayFrequency);
            this.gbxExportOptions.Controls.Add(this.cmbPeriodEnding);
            this.gbxExportOptions.Controls.Add(this.lblPayCycle);
            this.gbxExportOptions.Controls.Add(this.lblPeriodEnding);
            this.gbxExportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxExportOptions.Location = new System.Drawing.Point(0, 121);
            this.gbxExportOptions.Name = "gbxExportOptions";
            this.gbxExportOptions.Size = new System.Drawing.Size(345, 163);
            this.gbxExportOptions.TabIndex = 1;
            this.gbxExportOptions.TabStop = false;
            this.gbxExportOptions.Text = "Export Options";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseFile.Location = new System.Drawing.Point(301, 131);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(38, 23);
            this.btnChooseFile.TabIndex = 7;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // lblExportToFile
            // 
            this.lblExportToFile.AutoSize = true;
            this.lblExportToFile.Location = new System.Drawing.Point(6, 117);
            this.lblExportToFile.Name = "lblExportToFile";
            this.lblExportToFile.Size = new System.Drawing.Size(71, 13);
            this.lblExportToFile.TabIndex = 5;
            this.lblExportToFile.Text = "Export to File:";
            // 
            // txtExportFilename
            // 
            this.txtExportFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportFilename.Location = new System.Drawing.Point(9, 133);
            this.txtExportFilename.Name = "txtExportFilename";
            this.txtExportFilename.ReadOnly = true;
            this.txtExportFilename.Size = new System.Drawing.Size(286, 20);
            this.txtExportFilename.TabIndex = 6;
            // 
            // chkIncludeSentPayroll
            // 
            this.chkIncludeSentPayroll.AutoSize = true;
            this.chkIncludeSentPayroll.Location = new System.Drawing.Point(136, 34);
            this.chkIncludeSentPayroll.Name = "chkIncludeSentPayroll";
            this.chkIncludeSentPayroll.Size = new System.Drawing.Size(203, 17);
            this.chkIncludeSentPayroll.TabIndex = 2;
            this.chkIncludeSentPayroll.Text = "Include periods already sent to payroll";
            this.chkIncludeSentPayroll.UseVisualStyleBackColor = true;
            this.chkIncludeSentPayroll.CheckedChanged += new System.EventHandler(this.chkIncludeSentPayroll_CheckedChanged);
            // 
            // cmbPayFrequency
            // 
            this.cmbPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayFrequency.FormattingEnabled = true;
            this.cmbPayFrequency.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "Monthly"});
            this.cmbPayFrequency.Location = new System.Drawing.Point(9, 81);
            this.cmbPayFrequency.Name = "cmbPayFrequency";
            this.cmbPayFrequency.Size = new System.Drawing.Size(121, 21);
            this.cmbPayFrequency.TabIndex = 4;
            this.cmbPayFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbPayFrequency_SelectedIndexChanged);
            // 
            // cmbPeriodEnding
            // 
            this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodEnding.FormattingEnabled = true;
            this.cmbPeriodEnding.Location = new System.Drawing.Point(9, 32);
            this.cmbPeriodEnding.Name = "cmbPeriodEnding";
            this.cmbPeriodEnding.Size = new System.Drawing.Size(121, 21);
            this.cmbPeriodEnding.TabIndex = 1;
            this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodEnding_SelectedIndexChanged);
            // 
            // lblPayCycle
            // 
            this.lblPayCycle.AutoSize = true;
            this.lblPayCycle.Location = new System.Drawing.Point(6, 65);
            this.lblPayCycle.Name = "lblPayCycle";
            this.lblPayCycle.Size = new System.Drawing.Size(57, 13);
            this.lblPayCycle.TabIndex = 3;
            this.lblPayCycle.Text = "Pay Cycle:";
            // 
            // lblPeriodEnding
            // 
            this.lblPeriodEnding.AutoSize = true;
            this.lblPeriodEnding.Location = new System.Drawing.Point(6, 16);
            this.lblPeriodEnding.Name = "lblPeriodEnding";
            this.lblPeriodEnding.Size = new System.Drawing.Size(76, 13);
            this.lblPeriodEnding.TabIndex = 0;
            this.lblPeriodEnding.Text = "Period Ending:";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "mif";
            this.saveFileDialog.Filter = "MicrOpay Meridian Input Files (*.mif)|*.mif";
            this.saveFileDialog.Title = "Export To";
            // 
            // MeridianExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(345, 328);
            this.Controls.Add(this.gbxExportOptions);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gbxExportType);
            this.Name = "MeridianExportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MicrOpay Meridian Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeridianExportView_FormClosing);
            this.gbxExportType.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbxExportOptions.ResumeLayout(false);
            this.gbxExportOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxExportType;
        private System.Windows.Forms.ListBox lbxExportType;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbxExportOptions;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.Label lblExportToFile;
        private System.Windows.Forms.TextBox txtExportFilename;
        private System.Windows.Forms.CheckBox chkIncludeSentPayroll;
        private System.Windows.Forms.ComboBox cmbPayFrequency;
        private System.Windows.Forms.ComboBox cmbPeriodEnding;
        private System.Windows.Forms.Label lblPayCycle;
        private System.Windows.Forms.Label lblPeriodEnding;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
