namespace WorkforceManagement.Views.RosterCreateWizard
{
    partial class RosterPageTypeChoice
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
            this.rdbRoster = new System.Windows.Forms.RadioButton();
            this.rdbShift = new System.Windows.Forms.RadioButton();
            this.rdbRosterTemplate = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.btnChooseLocation = new System.Windows.Forms.Button();
            this.cmbSite = new System.Windows.Forms.ComboBox();
            this.lblStandardWorkWeek = new System.Windows.Forms.Label();
            this.cmbStandardWorkWeek = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type of roster to create";
            // 
            // rdbRoster
            // 
            this.rdbRoster.AutoSize = true;
            this.rdbRoster.Checked = true;
            this.rdbRoster.Location = new System.Drawing.Point(35, 41);
            this.rdbRoster.Name = "rdbRoster";
            this.rdbRoster.Size = new System.Drawing.Size(56, 17);
            this.rdbRoster.TabIndex = 1;
            this.rdbRoster.TabStop = true;
            this.rdbRoster.Text = "Roster";
            this.rdbRoster.UseVisualStyleBackColor = true;
            this.rdbRoster.CheckedChanged += new System.EventHandler(this.rdbRoster_CheckedChanged);
            // 
            // rdbShift
            // 
            this.rdbShift.AutoSize = true;
            this.rdbShift.Location = new System.Drawing.Point(35, 64);
            this.rdbShift.Name = "rdbShift";
            this.rdbShift.Size = new System.Drawing.Size(46, 17);
            this.rdbShift.TabIndex = 2;
            this.rdbShift.Text = "Shift";
            this.rdbShift.UseVisualStyleBackColor = true;
            this.rdbShift.CheckedChanged += new System.EventHandler(this.rdbRoster_CheckedChanged);
            // 
            // rdbRosterTemplate
            // 
            this.rdbRosterTemplate.AutoSize = true;
            this.rdbRosterTemplate.Location = new System.Drawing.Point(35, 87);
            this.rdbRosterTemplate.Name = "rdbRosterTemplate";
            this.rdbRosterTemplate.Size = new System.Drawing.Size(103, 17);
            this.rdbRosterTemplate.TabIndex = 3;
            this.rdbRosterTemplate.Text = "Roster Template";
            this.rdbRosterTemplate.UseVisualStyleBackColor = true;
            this.rdbRosterTemplate.CheckedChanged += new System.EventHandler(this.rdbRoster_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Area";
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(35, 167);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(192, 21);
            this.cmbArea.TabIndex = 5;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // btnChooseLocation
            // 
            this.btnChooseLocation.Location = new System.Drawing.Point(233, 166);
            this.btnChooseLocation.Name = "btnChooseLocation";
            this.btnChooseLocation.Size = new System.Drawing.Size(29, 21);
            this.btnChooseLocation.TabIndex = 6;
            this.btnChooseLocation.Text = "...";
            this.btnChooseLocation.UseVisualStyleBackColor = true;
            this.btnChooseLocation.Visible = false;
            // 
            // cmbSite
            // 
            this.cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSite.FormattingEnabled = true;
            this.cmbSite.Location = new System.Drawing.Point(35, 140);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.Size = new System.Drawing.Size(192, 21);
            this.cmbSite.TabIndex = 7;
            this.cmbSite.SelectedIndexChanged += new System.EventHandler(this.cmbSite_SelectedIndexChanged);
            // 
            // lblStandardWorkWeek
            // 
            this.lblStandardWorkWeek.AutoSize = true;
            this.lblStandardWorkWeek.Location = new System.Drawing.Point(3, 191);
            this.lblStandardWorkWeek.Name = "lblStandardWorkWeek";
            this.lblStandardWorkWeek.Size = new System.Drawing.Size(125, 13);
            this.lblStandardWorkWeek.TabIndex = 9;
            this.lblStandardWorkWeek.Text = "Standard Working Week";
            // 
            // cmbStandardWorkWeek
            // 
            this.cmbStandardWorkWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandardWorkWeek.FormattingEnabled = true;
            this.cmbStandardWorkWeek.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbStandardWorkWeek.Location = new System.Drawing.Point(35, 213);
            this.cmbStandardWorkWeek.Name = "cmbStandardWorkWeek";
            this.cmbStandardWorkWeek.Size = new System.Drawing.Size(121, 21);
            this.cmbStandardWorkWeek.TabIndex = 10;
            this.cmbStandardWorkWeek.SelectedIndexChanged += new System.EventHandler(this.cmbStandardWorkWeek_SelectedIndexChanged);
            // 
            // RosterPageTypeChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbStandardWorkWeek);
            this.Controls.Add(this.lblStandardWorkWeek);
            this.Controls.Add(this.cmbSite);
            this.Controls.Add(this.btnChooseLocation);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdbRosterTemplate);
            this.Controls.Add(this.rdbShift);
            this.Controls.Add(this.rdbRoster);
            this.Controls.Add(this.label1);
            this.Name = "RosterPageTypeChoice";
            this.Size = new System.Drawing.Size(277, 265);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdbRoster;
        private System.Windows.Forms.RadioButton rdbShift;
        private System.Windows.Forms.RadioButton rdbRosterTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Button btnChooseLocation;
        private System.Windows.Forms.ComboBox cmbSite;
        private System.Windows.Forms.Label lblStandardWorkWeek;
        private System.Windows.Forms.ComboBox cmbStandardWorkWeek;
    }
}
