using System.ComponentModel;
using System.Windows.Forms;

namespace WorkforceManagement.Views.WageEasyExport
{
    partial class WageEasyExportView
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.cmbPeriodEnding = new System.Windows.Forms.ComboBox();
            this.cmbPayrollCycle = new System.Windows.Forms.ComboBox();
            this.chkIncludeSentToPayroll = new System.Windows.Forms.CheckBox();
            this.chkExportLeave = new System.Windows.Forms.CheckBox();
            this.chkExportPayRates = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPayrollCycle = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtExportFilename = new System.Windows.Forms.TextBox();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(214, 278);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "Payroll",
            "Employees",
            "Departments",
            "Locations"});
            this.listBox1.Location = new System.Drawing.Point(6, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(364, 82);
            this.listBox1.TabIndex = 2;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // cmbPeriodEnding
            // 
            this.cmbPeriodEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodEnding.FormattingEnabled = true;
            this.cmbPeriodEnding.Location = new System.Drawing.Point(9, 135);
            this.cmbPeriodEnding.Name = "cmbPeriodEnding";
            this.cmbPeriodEnding.Size = new System.Drawing.Size(121, 21);
            this.cmbPeriodEnding.TabIndex = 3;
            this.cmbPeriodEnding.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodEnding_SelectedIndexChanged);
            // 
            // cmbPayrollCycle
            // 
            this.cmbPayrollCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayrollCycle.FormattingEnabled = true;
            this.cmbPayrollCycle.Items.AddRange(new object[] {
            "Weekly",
            "Fortnightly",
            "Monthly"});
            this.cmbPayrollCycle.Location = new System.Drawing.Point(9, 180);
            this.cmbPayrollCycle.Name = "cmbPayrollCycle";
            this.cmbPayrollCycle.Size = new System.Drawing.Size(121, 21);
            this.cmbPayrollCycle.TabIndex = 4;
            this.cmbPayrollCycle.SelectedIndexChanged += new System.EventHandler(this.cmbPayrollCycle_SelectedIndexChanged);
            // 
            // chkIncludeSentToPayroll
            // 
            this.chkIncludeSentToPayroll.AutoSize = true;
            this.chkIncludeSentToPayroll.Location = new System.Drawing.Point(157, 135);
            this.chkIncludeSentToPayroll.Name = "chkIncludeSentToPayroll";
            this.chkIncludeSentToPayroll.Size = new System.Drawing.Size(203, 17);
            this.chkIncludeSentToPayroll.TabIndex = 5;
            this.chkIncludeSentToPayroll.Text = "Include periods already sent to payroll";
            this.chkIncludeSentToPayroll.UseVisualStyleBackColor = true;
            this.chkIncludeSentToPayroll.CheckedChanged += new System.EventHandler(this.chkIncludeSentToPayroll_CheckedChanged);
            // 
            // chkExportLeave
            // 
            this.chkExportLeave.AutoSize = true;
            this.chkExportLeave.Location = new System.Drawing.Point(157, 180);
            this.chkExportLeave.Name = "chkExportLeave";
            this.chkExportLeave.Size = new System.Drawing.Size(89, 17);
            this.chkExportLeave.TabIndex = 6;
            this.chkExportLeave.Text = "Export Leave";
            this.chkExportLeave.UseVisualStyleBackColor = true;
            this.chkExportLeave.Click += new System.EventHandler(this.chkExportLeave_Click);
            // 
            // chkExportPayRates
            // 
            this.chkExportPayRates.AutoSize = true;
            this.chkExportPayRates.Location = new System.Drawing.Point(157, 198);
            this.chkExportPayRates.Name = "chkExportPayRates";
            this.chkExportPayRates.Size = new System.Drawing.Size(108, 17);
            this.chkExportPayRates.TabIndex = 7;
            this.chkExportPayRates.Text = "Export Pay Rates";
            this.chkExportPayRates.UseVisualStyleBackColor = true;
            this.chkExportPayRates.CheckedChanged += new System.EventHandler(this.chkExportPayRates_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Export Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Period Ending:";
            // 
            // lblPayrollCycle
            // 
            this.lblPayrollCycle.AutoSize = true;
            this.lblPayrollCycle.Location = new System.Drawing.Point(9, 164);
            this.lblPayrollCycle.Name = "lblPayrollCycle";
            this.lblPayrollCycle.Size = new System.Drawing.Size(70, 13);
            this.lblPayrollCycle.TabIndex = 10;
            this.lblPayrollCycle.Text = "Payroll Cycle:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Export to File";
            // 
            // txtExportFilename
            // 
            this.txtExportFilename.Location = new System.Drawing.Point(12, 244);
            this.txtExportFilename.Name = "txtExportFilename";
            this.txtExportFilename.ReadOnly = true;
            this.txtExportFilename.Size = new System.Drawing.Size(313, 20);
            this.txtExportFilename.TabIndex = 12;
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(332, 242);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(38, 23);
            this.btnChooseFile.TabIndex = 13;
            this.btnChooseFile.Text = "...";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Text Files (*.wtc)|*.wtc";
            // 
            // WageEasyExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 312);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.txtExportFilename);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPayrollCycle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkExportPayRates);
            this.Controls.Add(this.chkExportLeave);
            this.Controls.Add(this.chkIncludeSentToPayroll);
            this.Controls.Add(this.cmbPayrollCycle);
            this.Controls.Add(this.cmbPeriodEnding);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "WageEasyExportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wage Easy Payroll Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WageEasyExportView_FormClosing);
            this.Load += new System.EventHandler(this.WageEasyExportView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ComboBox cmbPeriodEnding;
        private System.Windows.Forms.ComboBox cmbPayrollCycle;
        private System.Windows.Forms.CheckBox chkIncludeSentToPayroll;
        private System.Windows.Forms.CheckBox chkExportLeave;
        private System.Windows.Forms.CheckBox chkExportPayRates;
        private Label label1;
        private Label label2;
        private Label lblPayrollCycle;
        private Label label4;
        private TextBox txtExportFilename;
        private Button btnChooseFile;
        private SaveFileDialog saveFileDialog;
    }
}
