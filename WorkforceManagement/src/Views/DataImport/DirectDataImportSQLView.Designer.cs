namespace WorkforceManagement.Views.DataImport
{
    partial class DirectDataImportSQLView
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

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbColumnAliases = new System.Windows.Forms.ListBox();
            this.rtbSQL = new System.Windows.Forms.RichTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolHighlight = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolClose,
            this.toolStripSeparator,
            this.toolSave,
            this.toolStripSeparator2,
            this.toolHighlight});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(792, 39);
            this.toolStrip.TabIndex = 0;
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
            this.pnlCommands.TabIndex = 3;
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
            // lbColumnAliases
            // 
            this.lbColumnAliases.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbColumnAliases.FormattingEnabled = true;
            this.lbColumnAliases.Location = new System.Drawing.Point(636, 39);
            this.lbColumnAliases.Name = "lbColumnAliases";
            this.lbColumnAliases.Size = new System.Drawing.Size(156, 490);
            this.lbColumnAliases.Sorted = true;
            this.lbColumnAliases.TabIndex = 2;
            this.lbColumnAliases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbColumnAliases_MouseDoubleClick);
            // 
            // rtbSQL
            // 
            this.rtbSQL.AcceptsTab = true;
            this.rtbSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSQL.Location = new System.Drawing.Point(0, 39);
            this.rtbSQL.Name = "rtbSQL";
            this.rtbSQL.Size = new System.Drawing.Size(636, 490);
            this.rtbSQL.TabIndex = 1;
            this.rtbSQL.Text = "";
            this.rtbSQL.TextChanged += new System.EventHandler(this.rtbSQL_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolHighlight
            // 
            this.toolHighlight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolHighlight.Image = global::WorkforceManagement.Properties.Resources.Doc;
            this.toolHighlight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHighlight.Name = "toolHighlight";
            this.toolHighlight.Size = new System.Drawing.Size(36, 36);
            this.toolHighlight.Text = "Highlight SQL";
            this.toolHighlight.Visible = false;
            this.toolHighlight.Click += new System.EventHandler(this.toolHighlight_Click);
            // 
            // DirectDataImportSQLView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.rtbSQL);
            this.Controls.Add(this.lbColumnAliases);
            this.Controls.Add(this.pnlCommands);
            this.Controls.Add(this.toolStrip);
            this.Name = "DirectDataImportSQLView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter SQL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DirectDataImportSQLView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DirectDataImportSQLView_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlCommands.ResumeLayout(false);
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
        private System.Windows.Forms.ListBox lbColumnAliases;
        private System.Windows.Forms.RichTextBox rtbSQL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolHighlight;
    }
}
