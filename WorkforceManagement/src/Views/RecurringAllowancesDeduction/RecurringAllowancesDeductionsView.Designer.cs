namespace WorkforceManagement.Views.RecurringAllowancesDeduction {
    partial class RecurringAllowancesDeductionsView {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnCloseTop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAddTop;
        private System.Windows.Forms.ToolStripButton btnSaveTop;
        private System.Windows.Forms.ToolStripButton btnDeleteTop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cboPenalty;
        private System.Windows.Forms.ComboBox cboEmployee;
        private System.Windows.Forms.Label lblPenalty;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblPenaltyTypeTotal;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnCloseTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSaveTop = new System.Windows.Forms.ToolStripButton();
            this.btnAddTop = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPenaltyTypeTotal = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboPenalty = new System.Windows.Forms.ComboBox();
            this.cboEmployee = new System.Windows.Forms.ComboBox();
            this.lblPenalty = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCloseTop,
            this.toolStripSeparator1,
            this.btnSaveTop,
            this.btnAddTop,
            this.btnDeleteTop,
            this.toolStripSeparator2,
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 49);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnCloseTop
            // 
            this.btnCloseTop.AutoSize = false;
            this.btnCloseTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCloseTop.Image = global::WorkforceManagement.Properties.Resources.exit;
            this.btnCloseTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseTop.Name = "btnCloseTop";
            this.btnCloseTop.Size = new System.Drawing.Size(40, 36);
            this.btnCloseTop.Text = "Exit";
            this.btnCloseTop.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
            // 
            // btnSaveTop
            // 
            this.btnSaveTop.AutoSize = false;
            this.btnSaveTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveTop.Enabled = false;
            this.btnSaveTop.Image = global::WorkforceManagement.Properties.Resources.save;
            this.btnSaveTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveTop.Name = "btnSaveTop";
            this.btnSaveTop.Size = new System.Drawing.Size(45, 36);
            this.btnSaveTop.Text = "Edit";
            this.btnSaveTop.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAddTop
            // 
            this.btnAddTop.AutoSize = false;
            this.btnAddTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTop.Image = global::WorkforceManagement.Properties.Resources.new_record;
            this.btnAddTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTop.Name = "btnAddTop";
            this.btnAddTop.Size = new System.Drawing.Size(40, 40);
            this.btnAddTop.Text = "Add";
            this.btnAddTop.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDeleteTop
            // 
            this.btnDeleteTop.AutoSize = false;
            this.btnDeleteTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteTop.Image = global::WorkforceManagement.Properties.Resources.delete;
            this.btnDeleteTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteTop.Name = "btnDeleteTop";
            this.btnDeleteTop.Size = new System.Drawing.Size(40, 49);
            this.btnDeleteTop.Text = "Delete";
            this.btnDeleteTop.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 49);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = false;
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = global::WorkforceManagement.Properties.Resources.print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 49);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 515);
            this.panel1.TabIndex = 30;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(784, 472);
            this.panel4.TabIndex = 34;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(784, 432);
            this.panel5.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPenaltyTypeTotal);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 432);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 40);
            this.panel2.TabIndex = 33;
            // 
            // lblPenaltyTypeTotal
            // 
            this.lblPenaltyTypeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPenaltyTypeTotal.AutoSize = true;
            this.lblPenaltyTypeTotal.Location = new System.Drawing.Point(261, 16);
            this.lblPenaltyTypeTotal.Name = "lblPenaltyTypeTotal";
            this.lblPenaltyTypeTotal.Size = new System.Drawing.Size(210, 13);
            this.lblPenaltyTypeTotal.TabIndex = 28;
            this.lblPenaltyTypeTotal.Text = "Total for Extra Employee Tax : $0.00";
            this.lblPenaltyTypeTotal.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(701, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 25);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(624, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(89, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 25);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 25);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboPenalty);
            this.panel3.Controls.Add(this.cboEmployee);
            this.panel3.Controls.Add(this.lblPenalty);
            this.panel3.Controls.Add(this.lblEmployee);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 43);
            this.panel3.TabIndex = 33;
            // 
            // cboPenalty
            // 
            this.cboPenalty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPenalty.FormattingEnabled = true;
            this.cboPenalty.Location = new System.Drawing.Point(351, 14);
            this.cboPenalty.Name = "cboPenalty";
            this.cboPenalty.Size = new System.Drawing.Size(186, 21);
            this.cboPenalty.TabIndex = 34;
            this.cboPenalty.SelectionChangeCommitted += new System.EventHandler(this.cboPenalty_SelectionChangeCommitted);
            // 
            // cboEmployee
            // 
            this.cboEmployee.BackColor = System.Drawing.SystemColors.Window;
            this.cboEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(96, 14);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(186, 21);
            this.cboEmployee.TabIndex = 33;
            this.cboEmployee.SelectionChangeCommitted += new System.EventHandler(this.cboEmployee_SelectionChangeCommitted);
            // 
            // lblPenalty
            // 
            this.lblPenalty.AutoSize = true;
            this.lblPenalty.Location = new System.Drawing.Point(298, 17);
            this.lblPenalty.Name = "lblPenalty";
            this.lblPenalty.Size = new System.Drawing.Size(47, 13);
            this.lblPenalty.TabIndex = 32;
            this.lblPenalty.Text = "Penalty:";
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new System.Drawing.Point(26, 17);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(57, 13);
            this.lblEmployee.TabIndex = 31;
            this.lblEmployee.Text = "Employee:";
            // 
            // RecurringAllowancesDeductionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "RecurringAllowancesDeductionsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recurring Employee Allowances and Deductions";
            this.Load += new System.EventHandler(this.RecurringAllowancesDeductionsView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecurringAllowancesDeductionsView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecurringAllowancesDeductionsView_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
