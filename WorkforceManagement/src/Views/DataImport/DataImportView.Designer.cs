namespace WorkforceManagement.Views.DataImport
{
    partial class DataImportView
    {
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private System.Windows.Forms.ToolTip errorTip;
        private System.Windows.Forms.ToolTip browseButtonTip;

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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxControls = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.edtFilename = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.cbxImportType = new System.Windows.Forms.ComboBox();
            this.lblImportType = new System.Windows.Forms.Label();
            this.cbxRecordType = new System.Windows.Forms.ComboBox();
            this.lblRecordType = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.pnlCommands.SuspendLayout();
            this.gbxControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolClose,
            this.toolStripSeparator,
            this.toolLoad,
            this.toolStripSeparator1,
            this.toolSave});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(792, 39);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolClose
            // 
            this.toolClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolClose.Image = global::WorkforceManagement.Properties.Resources.exit;
            this.toolClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClose.Name = "toolClose";
            this.toolClose.Size = new System.Drawing.Size(36, 36);
            this.toolClose.Text = "Close";
            this.toolClose.Click += new System.EventHandler(this.toolClose_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // toolLoad
            // 
            this.toolLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLoad.Image = global::WorkforceManagement.Properties.Resources.new_record;
            this.toolLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLoad.Name = "toolLoad";
            this.toolLoad.Size = new System.Drawing.Size(36, 36);
            this.toolLoad.Text = "Load";
            this.toolLoad.Click += new System.EventHandler(this.toolLoad_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = global::WorkforceManagement.Properties.Resources.save;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Save";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // pnlCommands
            // 
            this.pnlCommands.Controls.Add(this.btnClose);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommands.Location = new System.Drawing.Point(0, 529);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(792, 37);
            this.pnlCommands.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(705, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // gbxControls
            // 
            this.gbxControls.Controls.Add(this.btnBrowse);
            this.gbxControls.Controls.Add(this.edtFilename);
            this.gbxControls.Controls.Add(this.lblFilename);
            this.gbxControls.Controls.Add(this.cbxImportType);
            this.gbxControls.Controls.Add(this.lblImportType);
            this.gbxControls.Controls.Add(this.cbxRecordType);
            this.gbxControls.Controls.Add(this.lblRecordType);
            this.gbxControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxControls.Location = new System.Drawing.Point(0, 39);
            this.gbxControls.Name = "gbxControls";
            this.gbxControls.Size = new System.Drawing.Size(792, 56);
            this.gbxControls.TabIndex = 0;
            this.gbxControls.TabStop = false;
            this.gbxControls.Text = "Import Configuration";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(753, 27);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(27, 20);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // edtFilename
            // 
            this.edtFilename.Location = new System.Drawing.Point(552, 27);
            this.edtFilename.Name = "edtFilename";
            this.edtFilename.Size = new System.Drawing.Size(195, 20);
            this.edtFilename.TabIndex = 5;
            this.edtFilename.TextChanged += new System.EventHandler(this.edtFilename_TextChanged);
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(452, 29);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(94, 13);
            this.lblFilename.TabIndex = 4;
            this.lblFilename.Text = "Connection String:";
            // 
            // cbxImportType
            // 
            this.cbxImportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxImportType.FormattingEnabled = true;
            this.cbxImportType.Location = new System.Drawing.Point(301, 26);
            this.cbxImportType.Name = "cbxImportType";
            this.cbxImportType.Size = new System.Drawing.Size(145, 21);
            this.cbxImportType.TabIndex = 3;
            this.cbxImportType.SelectedIndexChanged += new System.EventHandler(this.cbxImportType_SelectedIndexChanged);
            // 
            // lblImportType
            // 
            this.lblImportType.AutoSize = true;
            this.lblImportType.Location = new System.Drawing.Point(229, 29);
            this.lblImportType.Name = "lblImportType";
            this.lblImportType.Size = new System.Drawing.Size(66, 13);
            this.lblImportType.TabIndex = 2;
            this.lblImportType.Text = "Import Type:";
            // 
            // cbxRecordType
            // 
            this.cbxRecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecordType.FormattingEnabled = true;
            this.cbxRecordType.Location = new System.Drawing.Point(84, 26);
            this.cbxRecordType.Name = "cbxRecordType";
            this.cbxRecordType.Size = new System.Drawing.Size(139, 21);
            this.cbxRecordType.TabIndex = 1;
            this.cbxRecordType.SelectedIndexChanged += new System.EventHandler(this.cbxRecordType_SelectedIndexChanged);
            // 
            // lblRecordType
            // 
            this.lblRecordType.AutoSize = true;
            this.lblRecordType.Location = new System.Drawing.Point(6, 29);
            this.lblRecordType.Name = "lblRecordType";
            this.lblRecordType.Size = new System.Drawing.Size(72, 13);
            this.lblRecordType.TabIndex = 0;
            this.lblRecordType.Text = "Record Type:";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 95);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(792, 434);
            this.pnlGrid.TabIndex = 1;
            // 
            // DataImportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.gbxControls);
            this.Controls.Add(this.pnlCommands);
            this.Controls.Add(this.toolStrip);
            this.Name = "DataImportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generic Data Importer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataImportView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataImportView_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlCommands.ResumeLayout(false);
            this.gbxControls.ResumeLayout(false);
            this.gbxControls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.Panel pnlCommands;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbxControls;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox edtFilename;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.ComboBox cbxImportType;
        private System.Windows.Forms.Label lblImportType;
        private System.Windows.Forms.ComboBox cbxRecordType;
        private System.Windows.Forms.Label lblRecordType;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.ToolStripButton toolLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
