namespace WorkforceManagement.Views.RosterCreateWizard
{
    partial class RosterPageExistingRosterChoice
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRosterStatus = new System.Windows.Forms.ComboBox();
            this.dtpRosterStart = new System.Windows.Forms.DateTimePicker();
            this.dtpRosterEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbScheduledTimes = new System.Windows.Forms.RadioButton();
            this.rdbActualTimes = new System.Windows.Forms.RadioButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "Select from list:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 19);
            this.label1.TabIndex = 8;
            this.label1.Text = "Filter available rosters:";
            // 
            // cmbRosterStatus
            // 
            this.cmbRosterStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRosterStatus.FormattingEnabled = true;
            this.cmbRosterStatus.Location = new System.Drawing.Point(54, 43);
            this.cmbRosterStatus.Name = "cmbRosterStatus";
            this.cmbRosterStatus.Size = new System.Drawing.Size(133, 21);
            this.cmbRosterStatus.TabIndex = 9;
            // 
            // dtpRosterStart
            // 
            this.dtpRosterStart.Checked = false;
            this.dtpRosterStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRosterStart.Location = new System.Drawing.Point(230, 42);
            this.dtpRosterStart.Name = "dtpRosterStart";
            this.dtpRosterStart.ShowCheckBox = true;
            this.dtpRosterStart.Size = new System.Drawing.Size(103, 21);
            this.dtpRosterStart.TabIndex = 10;
            this.dtpRosterStart.ValueChanged += new System.EventHandler(this.dtpRosterStart_ValueChanged);
            // 
            // dtpRosterEnd
            // 
            this.dtpRosterEnd.Checked = false;
            this.dtpRosterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRosterEnd.Location = new System.Drawing.Point(364, 42);
            this.dtpRosterEnd.Name = "dtpRosterEnd";
            this.dtpRosterEnd.ShowCheckBox = true;
            this.dtpRosterEnd.Size = new System.Drawing.Size(103, 21);
            this.dtpRosterEnd.TabIndex = 11;
            this.dtpRosterEnd.ValueChanged += new System.EventHandler(this.dtpRosterEnd_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Status";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(193, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "From";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(339, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "To";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Base on:";
            // 
            // rdbScheduledTimes
            // 
            this.rdbScheduledTimes.AutoSize = true;
            this.rdbScheduledTimes.Checked = true;
            this.rdbScheduledTimes.Location = new System.Drawing.Point(125, 75);
            this.rdbScheduledTimes.Name = "rdbScheduledTimes";
            this.rdbScheduledTimes.Size = new System.Drawing.Size(104, 17);
            this.rdbScheduledTimes.TabIndex = 16;
            this.rdbScheduledTimes.TabStop = true;
            this.rdbScheduledTimes.Text = "Scheduled Times";
            this.rdbScheduledTimes.UseVisualStyleBackColor = true;
            this.rdbScheduledTimes.CheckedChanged += new System.EventHandler(this.rdbScheduledTimes_CheckedChanged);
            // 
            // rdbActualTimes
            // 
            this.rdbActualTimes.AutoSize = true;
            this.rdbActualTimes.Location = new System.Drawing.Point(230, 75);
            this.rdbActualTimes.Name = "rdbActualTimes";
            this.rdbActualTimes.Size = new System.Drawing.Size(85, 17);
            this.rdbActualTimes.TabIndex = 17;
            this.rdbActualTimes.Text = "Actual Times";
            this.rdbActualTimes.UseVisualStyleBackColor = true;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Location = new System.Drawing.Point(8, 129);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(459, 285);
            this.pnlGrid.TabIndex = 18;
            // 
            // RosterPageExistingRosterChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.rdbActualTimes);
            this.Controls.Add(this.rdbScheduledTimes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpRosterEnd);
            this.Controls.Add(this.dtpRosterStart);
            this.Controls.Add(this.cmbRosterStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "RosterPageExistingRosterChoice";
            this.Size = new System.Drawing.Size(480, 437);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRosterStatus;
        private System.Windows.Forms.DateTimePicker dtpRosterStart;
        private System.Windows.Forms.DateTimePicker dtpRosterEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbScheduledTimes;
        private System.Windows.Forms.RadioButton rdbActualTimes;
        private System.Windows.Forms.Panel pnlGrid;
    }
}
