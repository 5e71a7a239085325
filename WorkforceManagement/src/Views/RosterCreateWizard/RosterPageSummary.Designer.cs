namespace WorkforceManagement.Views.RosterCreateWizard
{
    partial class RosterPageSummary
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItemType = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblCreateFrom = new System.Windows.Forms.Label();
            this.lblWeekending = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "All required information has been collected.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Item Type To Create:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Area Applied To:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Create from Base:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Week Ending Date:";
            // 
            // lblItemType
            // 
            this.lblItemType.AutoSize = true;
            this.lblItemType.ForeColor = System.Drawing.Color.Red;
            this.lblItemType.Location = new System.Drawing.Point(184, 55);
            this.lblItemType.Name = "lblItemType";
            this.lblItemType.Size = new System.Drawing.Size(45, 13);
            this.lblItemType.TabIndex = 11;
            this.lblItemType.Text = "Roster";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(184, 82);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(30, 13);
            this.lblArea.TabIndex = 12;
            this.lblArea.Text = "Area";
            this.lblArea.UseMnemonic = false;
            // 
            // lblCreateFrom
            // 
            this.lblCreateFrom.AutoSize = true;
            this.lblCreateFrom.Location = new System.Drawing.Point(184, 109);
            this.lblCreateFrom.Name = "lblCreateFrom";
            this.lblCreateFrom.Size = new System.Drawing.Size(28, 13);
            this.lblCreateFrom.TabIndex = 13;
            this.lblCreateFrom.Text = "New";
            this.lblCreateFrom.UseMnemonic = false;
            // 
            // lblWeekending
            // 
            this.lblWeekending.AutoSize = true;
            this.lblWeekending.Location = new System.Drawing.Point(184, 136);
            this.lblWeekending.Name = "lblWeekending";
            this.lblWeekending.Size = new System.Drawing.Size(109, 13);
            this.lblWeekending.TabIndex = 14;
            this.lblWeekending.Text = "Sunday, 13 Jun 2010";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 254);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 47);
            this.panel1.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label6.Location = new System.Drawing.Point(0, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(364, 19);
            this.label6.TabIndex = 16;
            this.label6.Text = "Press the Create button to proceed.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RosterPageSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblWeekending);
            this.Controls.Add(this.lblCreateFrom);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.lblItemType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "RosterPageSummary";
            this.Size = new System.Drawing.Size(364, 301);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblItemType;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblCreateFrom;
        private System.Windows.Forms.Label lblWeekending;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
    }
}
