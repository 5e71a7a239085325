namespace WorkforceManagement.Views.LeavePlanner {
    partial class LeavePlannerApproval {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDenyAll = new System.Windows.Forms.Button();
            this.btnApproveAll = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rtbComment = new System.Windows.Forms.RichTextBox();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlLeaveBalanceGrid = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(667, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::WorkforceManagement.Properties.Resources.exit;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.Text = "Exit";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 39);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(667, 171);
            this.pnlGrid.TabIndex = 1;
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnCancel);
            this.pnlToolbar.Controls.Add(this.btnDenyAll);
            this.pnlToolbar.Controls.Add(this.btnApproveAll);
            this.pnlToolbar.Controls.Add(this.btnOK);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 435);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(667, 39);
            this.pnlToolbar.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(580, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDenyAll
            // 
            this.btnDenyAll.Location = new System.Drawing.Point(94, 6);
            this.btnDenyAll.Name = "btnDenyAll";
            this.btnDenyAll.Size = new System.Drawing.Size(75, 23);
            this.btnDenyAll.TabIndex = 2;
            this.btnDenyAll.Text = "Deny All";
            this.btnDenyAll.UseVisualStyleBackColor = true;
            this.btnDenyAll.Click += new System.EventHandler(this.btnDenyAll_Click);
            // 
            // btnApproveAll
            // 
            this.btnApproveAll.Location = new System.Drawing.Point(13, 6);
            this.btnApproveAll.Name = "btnApproveAll";
            this.btnApproveAll.Size = new System.Drawing.Size(75, 23);
            this.btnApproveAll.TabIndex = 1;
            this.btnApproveAll.Text = "Approve All";
            this.btnApproveAll.UseVisualStyleBackColor = true;
            this.btnApproveAll.Click += new System.EventHandler(this.btnApproveAll_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(499, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rtbComment
            // 
            this.rtbComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbComment.Location = new System.Drawing.Point(0, 37);
            this.rtbComment.MaxLength = 100;
            this.rtbComment.Name = "rtbComment";
            this.rtbComment.Size = new System.Drawing.Size(667, 81);
            this.rtbComment.TabIndex = 3;
            this.rtbComment.Text = "";
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.lblComment);
            this.pnlComment.Controls.Add(this.rtbComment);
            this.pnlComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlComment.Location = new System.Drawing.Point(0, 317);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(667, 118);
            this.pnlComment.TabIndex = 0;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 12);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(51, 13);
            this.lblComment.TabIndex = 4;
            this.lblComment.Text = "Comment";
            // 
            // pnlLeaveBalanceGrid
            // 
            this.pnlLeaveBalanceGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeaveBalanceGrid.Location = new System.Drawing.Point(0, 210);
            this.pnlLeaveBalanceGrid.Name = "pnlLeaveBalanceGrid";
            this.pnlLeaveBalanceGrid.Size = new System.Drawing.Size(667, 107);
            this.pnlLeaveBalanceGrid.TabIndex = 0;
            // 
            // LeavePlannerApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(667, 474);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlLeaveBalanceGrid);
            this.Controls.Add(this.pnlComment);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "LeavePlannerApproval";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leave Approval";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LeavePlannerApproval_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeavePlannerApproval_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlComment.ResumeLayout(false);
            this.pnlComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDenyAll;
        private System.Windows.Forms.Button btnApproveAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RichTextBox rtbComment;
        private System.Windows.Forms.Panel pnlComment;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Panel pnlLeaveBalanceGrid;
    }
}
