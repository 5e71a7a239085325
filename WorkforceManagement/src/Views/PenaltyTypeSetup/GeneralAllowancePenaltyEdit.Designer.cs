namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    partial class GeneralAllowancePenaltyEdit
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkExportUnits = new System.Windows.Forms.CheckBox();
            this.chkSuperGuarantee = new System.Windows.Forms.CheckBox();
            this.chkPaidWhenNotRostered = new System.Windows.Forms.CheckBox();
            this.chkPaidIfGrossExceeded = new System.Windows.Forms.CheckBox();
            this.chkEmployeeDeduction = new System.Windows.Forms.CheckBox();
            this.chkApplyTax = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkAutoCalculate = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAutoCalculate);
            this.panel1.Controls.Add(this.chkExportUnits);
            this.panel1.Controls.Add(this.chkSuperGuarantee);
            this.panel1.Controls.Add(this.chkPaidWhenNotRostered);
            this.panel1.Controls.Add(this.chkPaidIfGrossExceeded);
            this.panel1.Controls.Add(this.chkEmployeeDeduction);
            this.panel1.Controls.Add(this.chkApplyTax);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 372);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 48);
            this.panel1.TabIndex = 0;
            // 
            // chkExportUnits
            // 
            this.chkExportUnits.AutoSize = true;
            this.chkExportUnits.Location = new System.Drawing.Point(592, 16);
            this.chkExportUnits.Name = "chkExportUnits";
            this.chkExportUnits.Size = new System.Drawing.Size(83, 17);
            this.chkExportUnits.TabIndex = 11;
            this.chkExportUnits.Text = "Export Units";
            this.chkExportUnits.UseVisualStyleBackColor = true;
            this.chkExportUnits.CheckedChanged += new System.EventHandler(this.chkExportUnits_CheckedChanged);
            // 
            // chkSuperGuarantee
            // 
            this.chkSuperGuarantee.AutoSize = true;
            this.chkSuperGuarantee.Location = new System.Drawing.Point(485, 16);
            this.chkSuperGuarantee.Name = "chkSuperGuarantee";
            this.chkSuperGuarantee.Size = new System.Drawing.Size(107, 17);
            this.chkSuperGuarantee.TabIndex = 10;
            this.chkSuperGuarantee.Text = "Super Guarantee";
            this.chkSuperGuarantee.UseVisualStyleBackColor = true;
            this.chkSuperGuarantee.CheckedChanged += new System.EventHandler(this.chkSuperGuarentee_CheckedChanged);
            // 
            // chkPaidWhenNotRostered
            // 
            this.chkPaidWhenNotRostered.AutoSize = true;
            this.chkPaidWhenNotRostered.Location = new System.Drawing.Point(340, 16);
            this.chkPaidWhenNotRostered.Name = "chkPaidWhenNotRostered";
            this.chkPaidWhenNotRostered.Size = new System.Drawing.Size(145, 17);
            this.chkPaidWhenNotRostered.TabIndex = 9;
            this.chkPaidWhenNotRostered.Text = "Paid When Not Rostered";
            this.chkPaidWhenNotRostered.UseVisualStyleBackColor = true;
            this.chkPaidWhenNotRostered.CheckedChanged += new System.EventHandler(this.chkPaidWhenNotRostered_CheckedChanged);
            // 
            // chkPaidIfGrossExceeded
            // 
            this.chkPaidIfGrossExceeded.AutoSize = true;
            this.chkPaidIfGrossExceeded.Location = new System.Drawing.Point(204, 16);
            this.chkPaidIfGrossExceeded.Name = "chkPaidIfGrossExceeded";
            this.chkPaidIfGrossExceeded.Size = new System.Drawing.Size(136, 17);
            this.chkPaidIfGrossExceeded.TabIndex = 8;
            this.chkPaidIfGrossExceeded.Text = "Paid if Gross Exceeded";
            this.chkPaidIfGrossExceeded.UseVisualStyleBackColor = true;
            this.chkPaidIfGrossExceeded.CheckedChanged += new System.EventHandler(this.chkPaidIfGrossExceeded_CheckedChanged);
            // 
            // chkEmployeeDeduction
            // 
            this.chkEmployeeDeduction.AutoSize = true;
            this.chkEmployeeDeduction.Location = new System.Drawing.Point(80, 16);
            this.chkEmployeeDeduction.Name = "chkEmployeeDeduction";
            this.chkEmployeeDeduction.Size = new System.Drawing.Size(124, 17);
            this.chkEmployeeDeduction.TabIndex = 7;
            this.chkEmployeeDeduction.Text = "Employee Deduction";
            this.chkEmployeeDeduction.UseVisualStyleBackColor = true;
            this.chkEmployeeDeduction.CheckedChanged += new System.EventHandler(this.chkEmployeeDeduction_CheckedChanged);
            // 
            // chkApplyTax
            // 
            this.chkApplyTax.AutoSize = true;
            this.chkApplyTax.Location = new System.Drawing.Point(7, 16);
            this.chkApplyTax.Name = "chkApplyTax";
            this.chkApplyTax.Size = new System.Drawing.Size(73, 17);
            this.chkApplyTax.TabIndex = 6;
            this.chkApplyTax.Text = "Apply Tax";
            this.chkApplyTax.UseVisualStyleBackColor = true;
            this.chkApplyTax.CheckedChanged += new System.EventHandler(this.chkApplyTax_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 372);
            this.panel2.TabIndex = 1;
            // 
            // chkAutoCalculate
            // 
            this.chkAutoCalculate.AutoSize = true;
            this.chkAutoCalculate.Location = new System.Drawing.Point(675, 16);
            this.chkAutoCalculate.Name = "chkAutoCalculate";
            this.chkAutoCalculate.Size = new System.Drawing.Size(95, 17);
            this.chkAutoCalculate.TabIndex = 12;
            this.chkAutoCalculate.Text = "Auto Calculate";
            this.chkAutoCalculate.UseVisualStyleBackColor = true;
            this.chkAutoCalculate.CheckedChanged += new System.EventHandler(this.chkAutoCalculate_CheckedChanged);
            // 
            // GeneralAllowancePenaltyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "GeneralAllowancePenaltyEdit";
            this.Size = new System.Drawing.Size(800, 420);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSuperGuarantee;
        private System.Windows.Forms.CheckBox chkPaidWhenNotRostered;
        private System.Windows.Forms.CheckBox chkPaidIfGrossExceeded;
        private System.Windows.Forms.CheckBox chkEmployeeDeduction;
        private System.Windows.Forms.CheckBox chkApplyTax;
        private System.Windows.Forms.CheckBox chkExportUnits;
        private System.Windows.Forms.CheckBox chkAutoCalculate;
    }
}
