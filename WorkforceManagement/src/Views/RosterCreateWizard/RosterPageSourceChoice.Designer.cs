namespace WorkforceManagement.Views.RosterCreateWizard
{
    partial class RosterPageSourceChoice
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdpTemplate = new System.Windows.Forms.RadioButton();
            this.rdpShift = new System.Windows.Forms.RadioButton();
            this.rdbNew = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rdpExisting = new System.Windows.Forms.RadioButton();
            this.lblWeekending = new System.Windows.Forms.Label();
            this.weekendingDateTimePicker1 = new WorkforceManagement.Controls.WeekendingDateTimePicker(this.components);
            this.SuspendLayout();
            // 
            // rdpTemplate
            // 
            this.rdpTemplate.AutoSize = true;
            this.rdpTemplate.Location = new System.Drawing.Point(35, 88);
            this.rdpTemplate.Name = "rdpTemplate";
            this.rdpTemplate.Size = new System.Drawing.Size(103, 17);
            this.rdpTemplate.TabIndex = 7;
            this.rdpTemplate.Text = "Template Roster";
            this.rdpTemplate.UseVisualStyleBackColor = true;
            this.rdpTemplate.CheckedChanged += new System.EventHandler(this.SourceChanged);
            // 
            // rdpShift
            // 
            this.rdpShift.AutoSize = true;
            this.rdpShift.Location = new System.Drawing.Point(35, 65);
            this.rdpShift.Name = "rdpShift";
            this.rdpShift.Size = new System.Drawing.Size(46, 17);
            this.rdpShift.TabIndex = 6;
            this.rdpShift.Text = "Shift";
            this.rdpShift.UseVisualStyleBackColor = true;
            this.rdpShift.CheckedChanged += new System.EventHandler(this.SourceChanged);
            // 
            // rdbNew
            // 
            this.rdbNew.AutoSize = true;
            this.rdbNew.Checked = true;
            this.rdbNew.Location = new System.Drawing.Point(35, 42);
            this.rdbNew.Name = "rdbNew";
            this.rdbNew.Size = new System.Drawing.Size(108, 17);
            this.rdbNew.TabIndex = 5;
            this.rdbNew.TabStop = true;
            this.rdbNew.Text = "Create from NEW";
            this.rdbNew.UseVisualStyleBackColor = true;
            this.rdbNew.CheckedChanged += new System.EventHandler(this.SourceChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Source for new roster";
            // 
            // rdpExisting
            // 
            this.rdpExisting.AutoSize = true;
            this.rdpExisting.Location = new System.Drawing.Point(35, 111);
            this.rdpExisting.Name = "rdpExisting";
            this.rdpExisting.Size = new System.Drawing.Size(95, 17);
            this.rdpExisting.TabIndex = 8;
            this.rdpExisting.Text = "Existing Roster";
            this.rdpExisting.UseVisualStyleBackColor = true;
            this.rdpExisting.CheckedChanged += new System.EventHandler(this.SourceChanged);
            // 
            // lblWeekending
            // 
            this.lblWeekending.AutoSize = true;
            this.lblWeekending.Location = new System.Drawing.Point(3, 146);
            this.lblWeekending.Name = "lblWeekending";
            this.lblWeekending.Size = new System.Drawing.Size(139, 13);
            this.lblWeekending.TabIndex = 9;
            this.lblWeekending.Text = "Week Ending for new roster";
            // 
            // weekendingDateTimePicker1
            // 
            this.weekendingDateTimePicker1.EnforceWeekending = true;
            this.weekendingDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.weekendingDateTimePicker1.Location = new System.Drawing.Point(35, 168);
            this.weekendingDateTimePicker1.Name = "weekendingDateTimePicker1";
            this.weekendingDateTimePicker1.Size = new System.Drawing.Size(119, 20);
            this.weekendingDateTimePicker1.TabIndex = 10;
            this.weekendingDateTimePicker1.Value = new System.DateTime(2011, 8, 20, 16, 18, 27, 935);
            this.weekendingDateTimePicker1.ValueChanged += new System.EventHandler(this.weekendingDateTimePicker1_ValueChanged);
            // 
            // RosterPageSourceChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.weekendingDateTimePicker1);
            this.Controls.Add(this.lblWeekending);
            this.Controls.Add(this.rdpExisting);
            this.Controls.Add(this.rdpTemplate);
            this.Controls.Add(this.rdpShift);
            this.Controls.Add(this.rdbNew);
            this.Controls.Add(this.label1);
            this.Name = "RosterPageSourceChoice";
            this.Size = new System.Drawing.Size(269, 234);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdpTemplate;
        private System.Windows.Forms.RadioButton rdpShift;
        private System.Windows.Forms.RadioButton rdbNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdpExisting;
        private System.Windows.Forms.Label lblWeekending;
        private WorkforceManagement.Controls.WeekendingDateTimePicker weekendingDateTimePicker1;
    }
}
