namespace WorkforceManagement.Controls
{
    partial class SalaryEmployeeDetails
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
            this.components = new System.ComponentModel.Container();
            this.txtWeeklySalary = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPreferredHours = new System.Windows.Forms.TextBox();
            this.lblPreferredHours = new System.Windows.Forms.Label();
            this.errorProviderSal = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmbWorkingHours = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSal)).BeginInit();
            this.SuspendLayout();
            // 
            // txtWeeklySalary
            // 
            this.txtWeeklySalary.AcceptsReturn = true;
            this.txtWeeklySalary.Location = new System.Drawing.Point(153, 29);
            this.txtWeeklySalary.MaxLength = 7;
            this.txtWeeklySalary.Name = "txtWeeklySalary";
            this.txtWeeklySalary.Size = new System.Drawing.Size(74, 21);
            this.txtWeeklySalary.TabIndex = 59;
            this.txtWeeklySalary.Tag = "Weekly Salary";
            this.txtWeeklySalary.TextChanged += new System.EventHandler(this.txtWeeklySalary_Validating);
            this.txtWeeklySalary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeeklySalary_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Weekly Salary:";
            // 
            // txtPreferredHours
            // 
            this.txtPreferredHours.AcceptsReturn = true;
            this.txtPreferredHours.Location = new System.Drawing.Point(153, 55);
            this.txtPreferredHours.MaxLength = 5;
            this.txtPreferredHours.Name = "txtPreferredHours";
            this.txtPreferredHours.Size = new System.Drawing.Size(74, 21);
            this.txtPreferredHours.TabIndex = 55;
            this.txtPreferredHours.Tag = "Preferred Hours";
            this.txtPreferredHours.TextChanged += new System.EventHandler(this.txtPreferredHours_Validating);
            this.txtPreferredHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreferredHours_KeyPress);
            // 
            // lblPreferredHours
            // 
            this.lblPreferredHours.AutoSize = true;
            this.lblPreferredHours.Location = new System.Drawing.Point(7, 58);
            this.lblPreferredHours.Name = "lblPreferredHours";
            this.lblPreferredHours.Size = new System.Drawing.Size(88, 13);
            this.lblPreferredHours.TabIndex = 54;
            this.lblPreferredHours.Text = "Preferred Hours:";
            // 
            // errorProviderSal
            // 
            this.errorProviderSal.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderSal.ContainerControl = this;
            // 
            // cmbWorkingHours
            // 
            this.cmbWorkingHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkingHours.FormattingEnabled = true;
            this.cmbWorkingHours.Location = new System.Drawing.Point(153, 3);
            this.cmbWorkingHours.Name = "cmbWorkingHours";
            this.cmbWorkingHours.Size = new System.Drawing.Size(163, 21);
            this.cmbWorkingHours.TabIndex = 60;
            this.cmbWorkingHours.Tag = "Working Hours";
            this.cmbWorkingHours.SelectionChangeCommitted += new System.EventHandler(this.cmbWorkingHours_SelectionChangeCommitted);
            this.cmbWorkingHours.SelectedIndexChanged += new System.EventHandler(this.cmbWorkingHours_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Working Hours:";
            // 
            // SalaryEmployeeDetails
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbWorkingHours);
            this.Controls.Add(this.txtWeeklySalary);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPreferredHours);
            this.Controls.Add(this.lblPreferredHours);
            this.Name = "SalaryEmployeeDetails";
            this.Size = new System.Drawing.Size(377, 127);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtWeeklySalary;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPreferredHours;
        private System.Windows.Forms.Label lblPreferredHours;
        private System.Windows.Forms.ErrorProvider errorProviderSal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWorkingHours;
    }
}
