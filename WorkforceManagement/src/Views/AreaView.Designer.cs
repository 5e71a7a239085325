namespace WorkforceManagement.Views
{
    public partial class AreaView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        bool isModal = true;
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
            this.txtAreaDescription = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.spnGraceBreakLengthIncrement = new System.Windows.Forms.NumericUpDown();
            this.spnGraceEndIncrement = new System.Windows.Forms.NumericUpDown();
            this.spnGraceStartIncrement = new System.Windows.Forms.NumericUpDown();
            this.lblGraceBreakLengthIncrement = new System.Windows.Forms.Label();
            this.lblGraceEndIncrement = new System.Windows.Forms.Label();
            this.lblGraceStartIncrement = new System.Windows.Forms.Label();
            this.lblGraceTotalBreak = new System.Windows.Forms.Label();
            this.lblGraceClockOff = new System.Windows.Forms.Label();
            this.lblGraceClockOn = new System.Windows.Forms.Label();
            this.spnGraceTotalBreak = new System.Windows.Forms.NumericUpDown();
            this.spnGraceClockOff = new System.Windows.Forms.NumericUpDown();
            this.spnGraceClockOn = new System.Windows.Forms.NumericUpDown();
            this.chkSetGracePeriod = new System.Windows.Forms.CheckBox();
            this.grpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceBreakLengthIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceEndIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceStartIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceTotalBreak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceClockOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceClockOn)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAreaDescription
            // 
            this.txtAreaDescription.Location = new System.Drawing.Point(12, 25);
            this.txtAreaDescription.Name = "txtAreaDescription";
            this.txtAreaDescription.ReadOnly = true;
            this.txtAreaDescription.Size = new System.Drawing.Size(400, 20);
            this.txtAreaDescription.TabIndex = 0;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 9);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(32, 13);
            this.lblArea.TabIndex = 1;
            this.lblArea.Text = "Area:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 179);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.spnGraceBreakLengthIncrement);
            this.grpDetail.Controls.Add(this.spnGraceEndIncrement);
            this.grpDetail.Controls.Add(this.spnGraceStartIncrement);
            this.grpDetail.Controls.Add(this.lblGraceBreakLengthIncrement);
            this.grpDetail.Controls.Add(this.lblGraceEndIncrement);
            this.grpDetail.Controls.Add(this.lblGraceStartIncrement);
            this.grpDetail.Controls.Add(this.lblGraceTotalBreak);
            this.grpDetail.Controls.Add(this.lblGraceClockOff);
            this.grpDetail.Controls.Add(this.lblGraceClockOn);
            this.grpDetail.Controls.Add(this.spnGraceTotalBreak);
            this.grpDetail.Controls.Add(this.spnGraceClockOff);
            this.grpDetail.Controls.Add(this.spnGraceClockOn);
            this.grpDetail.Controls.Add(this.chkSetGracePeriod);
            this.grpDetail.Location = new System.Drawing.Point(12, 52);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(400, 121);
            this.grpDetail.TabIndex = 9;
            this.grpDetail.TabStop = false;
            this.grpDetail.Text = "Grace Period Details";
            // 
            // spnGraceBreakLengthIncrement
            // 
            this.spnGraceBreakLengthIncrement.Location = new System.Drawing.Point(332, 89);
            this.spnGraceBreakLengthIncrement.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spnGraceBreakLengthIncrement.Name = "spnGraceBreakLengthIncrement";
            this.spnGraceBreakLengthIncrement.Size = new System.Drawing.Size(51, 20);
            this.spnGraceBreakLengthIncrement.TabIndex = 12;
            this.spnGraceBreakLengthIncrement.ValueChanged += new System.EventHandler(this.spnGraceBreakLengthIncrement_ValueChanged);
            // 
            // spnGraceEndIncrement
            // 
            this.spnGraceEndIncrement.Location = new System.Drawing.Point(332, 63);
            this.spnGraceEndIncrement.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spnGraceEndIncrement.Name = "spnGraceEndIncrement";
            this.spnGraceEndIncrement.Size = new System.Drawing.Size(51, 20);
            this.spnGraceEndIncrement.TabIndex = 11;
            this.spnGraceEndIncrement.ValueChanged += new System.EventHandler(this.spnGraceEndIncrement_ValueChanged);
            // 
            // spnGraceStartIncrement
            // 
            this.spnGraceStartIncrement.Location = new System.Drawing.Point(332, 37);
            this.spnGraceStartIncrement.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spnGraceStartIncrement.Name = "spnGraceStartIncrement";
            this.spnGraceStartIncrement.Size = new System.Drawing.Size(51, 20);
            this.spnGraceStartIncrement.TabIndex = 10;
            this.spnGraceStartIncrement.ValueChanged += new System.EventHandler(this.spnGraceStartIncrement_ValueChanged);
            // 
            // lblGraceBreakLengthIncrement
            // 
            this.lblGraceBreakLengthIncrement.AutoSize = true;
            this.lblGraceBreakLengthIncrement.Location = new System.Drawing.Point(156, 93);
            this.lblGraceBreakLengthIncrement.Name = "lblGraceBreakLengthIncrement";
            this.lblGraceBreakLengthIncrement.Size = new System.Drawing.Size(155, 13);
            this.lblGraceBreakLengthIncrement.TabIndex = 9;
            this.lblGraceBreakLengthIncrement.Text = "(minutes)   Rounded to nearest:";
            // 
            // lblGraceEndIncrement
            // 
            this.lblGraceEndIncrement.AutoSize = true;
            this.lblGraceEndIncrement.Location = new System.Drawing.Point(156, 65);
            this.lblGraceEndIncrement.Name = "lblGraceEndIncrement";
            this.lblGraceEndIncrement.Size = new System.Drawing.Size(155, 13);
            this.lblGraceEndIncrement.TabIndex = 8;
            this.lblGraceEndIncrement.Text = "(minutes)   Rounded to nearest:";
            // 
            // lblGraceStartIncrement
            // 
            this.lblGraceStartIncrement.AutoSize = true;
            this.lblGraceStartIncrement.Location = new System.Drawing.Point(156, 39);
            this.lblGraceStartIncrement.Name = "lblGraceStartIncrement";
            this.lblGraceStartIncrement.Size = new System.Drawing.Size(155, 13);
            this.lblGraceStartIncrement.TabIndex = 7;
            this.lblGraceStartIncrement.Text = "(minutes)   Rounded to nearest:";
            // 
            // lblGraceTotalBreak
            // 
            this.lblGraceTotalBreak.AutoSize = true;
            this.lblGraceTotalBreak.Location = new System.Drawing.Point(21, 93);
            this.lblGraceTotalBreak.Name = "lblGraceTotalBreak";
            this.lblGraceTotalBreak.Size = new System.Drawing.Size(65, 13);
            this.lblGraceTotalBreak.TabIndex = 6;
            this.lblGraceTotalBreak.Text = "Total Break:";
            // 
            // lblGraceClockOff
            // 
            this.lblGraceClockOff.AutoSize = true;
            this.lblGraceClockOff.Location = new System.Drawing.Point(21, 65);
            this.lblGraceClockOff.Name = "lblGraceClockOff";
            this.lblGraceClockOff.Size = new System.Drawing.Size(54, 13);
            this.lblGraceClockOff.TabIndex = 5;
            this.lblGraceClockOff.Text = "Clock Off:";
            // 
            // lblGraceClockOn
            // 
            this.lblGraceClockOn.AutoSize = true;
            this.lblGraceClockOn.Location = new System.Drawing.Point(21, 39);
            this.lblGraceClockOn.Name = "lblGraceClockOn";
            this.lblGraceClockOn.Size = new System.Drawing.Size(54, 13);
            this.lblGraceClockOn.TabIndex = 4;
            this.lblGraceClockOn.Text = "Clock On:";
            // 
            // spnGraceTotalBreak
            // 
            this.spnGraceTotalBreak.Location = new System.Drawing.Point(99, 91);
            this.spnGraceTotalBreak.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spnGraceTotalBreak.Name = "spnGraceTotalBreak";
            this.spnGraceTotalBreak.Size = new System.Drawing.Size(51, 20);
            this.spnGraceTotalBreak.TabIndex = 3;
            this.spnGraceTotalBreak.ValueChanged += new System.EventHandler(this.spnGraceTotalBreak_ValueChanged);
            // 
            // spnGraceClockOff
            // 
            this.spnGraceClockOff.Location = new System.Drawing.Point(99, 65);
            this.spnGraceClockOff.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spnGraceClockOff.Name = "spnGraceClockOff";
            this.spnGraceClockOff.Size = new System.Drawing.Size(51, 20);
            this.spnGraceClockOff.TabIndex = 2;
            this.spnGraceClockOff.ValueChanged += new System.EventHandler(this.spnGraceClockOff_ValueChanged);
            // 
            // spnGraceClockOn
            // 
            this.spnGraceClockOn.Location = new System.Drawing.Point(99, 39);
            this.spnGraceClockOn.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spnGraceClockOn.Name = "spnGraceClockOn";
            this.spnGraceClockOn.Size = new System.Drawing.Size(51, 20);
            this.spnGraceClockOn.TabIndex = 1;
            this.spnGraceClockOn.ValueChanged += new System.EventHandler(this.spnGraceClockOn_ValueChanged);
            // 
            // chkSetGracePeriod
            // 
            this.chkSetGracePeriod.AutoSize = true;
            this.chkSetGracePeriod.Location = new System.Drawing.Point(6, 19);
            this.chkSetGracePeriod.Name = "chkSetGracePeriod";
            this.chkSetGracePeriod.Size = new System.Drawing.Size(162, 17);
            this.chkSetGracePeriod.TabIndex = 0;
            this.chkSetGracePeriod.Text = "Set grace period for this area";
            this.chkSetGracePeriod.UseVisualStyleBackColor = true;
            this.chkSetGracePeriod.CheckedChanged += new System.EventHandler(this.chkSetGracePeriod_CheckedChanged);
            // 
            // AreaView
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(427, 211);
            this.Controls.Add(this.grpDetail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.txtAreaDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AreaView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Area details";
            this.grpDetail.ResumeLayout(false);
            this.grpDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceBreakLengthIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceEndIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceStartIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceTotalBreak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceClockOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnGraceClockOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtAreaDescription;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpDetail;
        private System.Windows.Forms.Label lblGraceBreakLengthIncrement;
        private System.Windows.Forms.Label lblGraceEndIncrement;
        private System.Windows.Forms.Label lblGraceStartIncrement;
        private System.Windows.Forms.Label lblGraceTotalBreak;
        private System.Windows.Forms.Label lblGraceClockOff;
        private System.Windows.Forms.Label lblGraceClockOn;
        private System.Windows.Forms.NumericUpDown spnGraceTotalBreak;
        private System.Windows.Forms.NumericUpDown spnGraceClockOff;
        private System.Windows.Forms.NumericUpDown spnGraceClockOn;
        private System.Windows.Forms.CheckBox chkSetGracePeriod;
        private System.Windows.Forms.NumericUpDown spnGraceBreakLengthIncrement;
        private System.Windows.Forms.NumericUpDown spnGraceEndIncrement;
        private System.Windows.Forms.NumericUpDown spnGraceStartIncrement;
    }
}
