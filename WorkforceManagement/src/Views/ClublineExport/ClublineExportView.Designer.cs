namespace WorkforceManagement.Views.ClublineExport
{
    partial class ClublineExportView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblExportToFile = new System.Windows.Forms.Label();
            this.txtExportFilename = new System.Windows.Forms.TextBox();
            this.chkIncludeSentPayroll = new System.Windows.Forms.CheckBox();
            this.cmbPayFrequency = new System.Windows.Forms.ComboBox();
            this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
            this.lblPayCycle = new System.Windows.Forms.Label();
            this.lblPeriodEnding = new System.Windows.Forms.Label();
            this.lbxExportType = new System.Windows.Forms.ListBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(388, 242);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(38, 23);
            this.btnChooseFile.TabIndex = 45;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(270, 285);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 44;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblExportToFile
            // 
            this.lblExportToFile.AutoSize = true;
            this.lblExportToFile.Location = new System.Drawing.Point(12, 228);
            this.lblExportToFile.Name = "lblExportToFile";
            this.lblExportToFile.Size = new System.Drawing.Size(71, 13);
            this.lblExportToFile.TabIndex = 42;
            this.lblExportToFile.Text = "Export to File:";
            // 
            // txtExportFilename
            // 
            this.txtExportFilename.Location = new System.Drawing.Point(15, 244);
            this.txtExportFilename.Name = "txtExportFilename";
            this.txtExportFilename.ReadOnly = true;
            this.txtExportFilename.Size = new System.Drawing.Size(367, 20);
            this.txtExportFilename.TabIndex = 41;
            // 
            // chkIncludeSentPayroll
            // 
            this.chkIncludeSentPayroll.AutoSize = true;
            this.chkIncludeSentPayroll.Location = new System.Drawing.Point(216, 143);
            this.chkIncludeSentPayroll.Name = "chkIncludeSentPayroll";
            this.chkIncludeSentPayroll.Size = new System.Drawing.Size(203, 17);
            this.chkIncludeSentPayroll.TabIndex = 40;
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
            this.cmbPayFrequency.Location = new System.Drawing.Point(12, 192);
            this.cmbPayFrequency.Name = "cmbPayFrequency";
            this.cmbPayFrequency.Size = new System.Drawing.Size(121, 21);
            this.cmbPayFrequency.TabIndex = 39;
            this.cmbPayFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbPayFrequency_SelectedIndexChanged);
            // 
            // cmbPeriodEnding
            // 
            this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodEnding.FormattingEnabled = true;
            this.cmbPeriodEnding.Location = new System.Drawing.Point(12, 143);
            this.cmbPeriodEnding.Name = "cmbPeriodEnding";
            this.cmbPeriodEnding.Size = new System.Drawing.Size(121, 21);
            this.cmbPeriodEnding.TabIndex = 38;
            this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodEnding_SelectedIndexChanged);
            // 
            // lblPayCycle
            // 
            this.lblPayCycle.AutoSize = true;
            this.lblPayCycle.Location = new System.Drawing.Point(12, 176);
            this.lblPayCycle.Name = "lblPayCycle";
            this.lblPayCycle.Size = new System.Drawing.Size(57, 13);
            this.lblPayCycle.TabIndex = 37;
            this.lblPayCycle.Text = "Pay Cycle:";
            // 
            // lblPeriodEnding
            // 
            this.lblPeriodEnding.AutoSize = true;
            this.lblPeriodEnding.Location = new System.Drawing.Point(9, 127);
            this.lblPeriodEnding.Name = "lblPeriodEnding";
            this.lblPeriodEnding.Size = new System.Drawing.Size(76, 13);
            this.lblPeriodEnding.TabIndex = 36;
            this.lblPeriodEnding.Text = "Period Ending:";
            // 
            // lbxExportType
            // 
            this.lbxExportType.FormattingEnabled = true;
            this.lbxExportType.Items.AddRange(new object[] {
            "Payroll"});
            this.lbxExportType.Location = new System.Drawing.Point(12, 12);
            this.lbxExportType.Name = "lbxExportType";
            this.lbxExportType.Size = new System.Drawing.Size(414, 95);
            this.lbxExportType.TabIndex = 35;
            this.lbxExportType.SelectedIndexChanged += new System.EventHandler(this.lbxExportType_SelectedIndexChanged);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "Comma-separated Value Files (*.csv)|*.csv";
            // 
            // ClublineExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 319);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblExportToFile);
            this.Controls.Add(this.txtExportFilename);
            this.Controls.Add(this.chkIncludeSentPayroll);
            this.Controls.Add(this.cmbPayFrequency);
            this.Controls.Add(this.cmbPeriodEnding);
            this.Controls.Add(this.lblPayCycle);
            this.Controls.Add(this.lblPeriodEnding);
            this.Controls.Add(this.lbxExportType);
            this.Name = "ClublineExportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clubline Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClublineExportView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClublineExportView_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblExportToFile;
        private System.Windows.Forms.TextBox txtExportFilename;
        private System.Windows.Forms.CheckBox chkIncludeSentPayroll;
        private System.Windows.Forms.ComboBox cmbPayFrequency;
        private System.Windows.Forms.ComboBox cmbPeriodEnding;
        private System.Windows.Forms.Label lblPayCycle;
        private System.Windows.Forms.Label lblPeriodEnding;
        private System.Windows.Forms.ListBox lbxExportType;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
