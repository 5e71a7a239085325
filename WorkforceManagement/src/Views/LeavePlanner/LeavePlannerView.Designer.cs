namespace WorkforceManagement.Views.LeavePlanner
{
    partial class LeavePlannerView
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeavePlannerView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolApprove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddLeave = new System.Windows.Forms.ToolStripButton();
            this.toolRemoveLeave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddBlockRange = new System.Windows.Forms.ToolStripButton();
            this.toolUnblock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAuditLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolComboSites = new System.Windows.Forms.ToolStripComboBox();
            this.toolUnapproved = new System.Windows.Forms.ToolStripButton();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnFilterArea = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.imgGrid = new System.Windows.Forms.ImageList(this.components);
            this.dateController1 = new DateController();
            this.toolStrip1.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExit,
            this.toolStripSeparator1,
            this.toolApprove,
            this.toolStripSeparator2,
            this.toolAddLeave,
            this.toolRemoveLeave,
            this.toolStripSeparator3,
            this.toolAddBlockRange,
            this.toolUnblock,
            this.toolStripButton2,
            this.btnAuditLog,
            this.toolStripSeparator4,
            this.toolComboSites,
            this.toolUnapproved});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = global::WorkforceManagement.Properties.Resources.exit;
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(36, 36);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolApprove
            // 
            this.toolApprove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolApprove.Image = global::WorkforceManagement.Properties.Resources.change_status_being_worked;
            this.toolApprove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolApprove.Name = "toolApprove";
            this.toolApprove.Size = new System.Drawing.Size(36, 36);
            this.toolApprove.Text = "Manage Requests";
            this.toolApprove.ToolTipText = "Manage Leave Requests";
            this.toolApprove.Click += new System.EventHandler(this.toolApprove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAddLeave
            // 
            this.toolAddLeave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAddLeave.Image = global::WorkforceManagement.Properties.Resources.new_record;
            this.toolAddLeave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAddLeave.Name = "toolAddLeave";
            this.toolAddLeave.Size = new System.Drawing.Size(36, 36);
            this.toolAddLeave.Text = "Add";
            this.toolAddLeave.ToolTipText = "Add Leave";
            this.toolAddLeave.Click += new System.EventHandler(this.toolAddLeave_Click);
            // 
            // toolRemoveLeave
            // 
            this.toolRemoveLeave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRemoveLeave.Image = global::WorkforceManagement.Properties.Resources.delete;
            this.toolRemoveLeave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRemoveLeave.Name = "toolRemoveLeave";
            this.toolRemoveLeave.Size = new System.Drawing.Size(36, 36);
            this.toolRemoveLeave.Text = "Remove";
            this.toolRemoveLeave.ToolTipText = "Remove Leave";
            this.toolRemoveLeave.Click += new System.EventHandler(this.toolRemoveLeave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAddBlockRange
            // 
            this.toolAddBlockRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAddBlockRange.Image = global::WorkforceManagement.Properties.Resources.security;
            this.toolAddBlockRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAddBlockRange.Name = "toolAddBlockRange";
            this.toolAddBlockRange.Size = new System.Drawing.Size(36, 36);
            this.toolAddBlockRange.Text = "Block";
            this.toolAddBlockRange.ToolTipText = "Block Dates for Leave Requests";
            this.toolAddBlockRange.Click += new System.EventHandler(this.toolAddBlockRange_Click);
            // 
            // toolUnblock
            // 
            this.toolUnblock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolUnblock.Image = global::WorkforceManagement.Properties.Resources.security_remove;
            this.toolUnblock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUnblock.Name = "toolUnblock";
            this.toolUnblock.Size = new System.Drawing.Size(36, 36);
            this.toolUnblock.Text = "Unblock";
            this.toolUnblock.ToolTipText = "Remove Blocked Dates for Leave Requests";
            this.toolUnblock.Click += new System.EventHandler(this.toolUnblock_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnAuditLog
            // 
            this.btnAuditLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAuditLog.Image = global::WorkforceManagement.Properties.Resources.generic_report;
            this.btnAuditLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAuditLog.Name = "btnAuditLog";
            this.btnAuditLog.Size = new System.Drawing.Size(36, 36);
            this.btnAuditLog.Text = "Audit Log";
            this.btnAuditLog.ToolTipText = "Employee Leave Audit Log";
            this.btnAuditLog.Click += new System.EventHandler(this.btnAuditLog_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolComboSites
            // 
            this.toolComboSites.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolComboSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboSites.Name = "toolComboSites";
            this.toolComboSites.Size = new System.Drawing.Size(150, 39);
            // 
            // toolUnapproved
            // 
            this.toolUnapproved.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolUnapproved.Image = global::WorkforceManagement.Properties.Resources.personal_calendar;
            this.toolUnapproved.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUnapproved.Name = "toolUnapproved";
            this.toolUnapproved.Size = new System.Drawing.Size(36, 36);
            this.toolUnapproved.Text = "Unapproved Leave";
            this.toolUnapproved.Click += new System.EventHandler(this.toolUnapproved_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 39);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(784, 489);
            this.pnlGrid.TabIndex = 5;
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnFilterArea);
            this.pnlToolbar.Controls.Add(this.btnClose);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 528);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(784, 34);
            this.pnlToolbar.TabIndex = 0;
            // 
            // btnFilterArea
            // 
            this.btnFilterArea.Location = new System.Drawing.Point(12, 6);
            this.btnFilterArea.Name = "btnFilterArea";
            this.btnFilterArea.Size = new System.Drawing.Size(75, 23);
            this.btnFilterArea.TabIndex = 1;
            this.btnFilterArea.Text = "Filter Areas";
            this.btnFilterArea.UseVisualStyleBackColor = true;
            this.btnFilterArea.Click += new System.EventHandler(this.btnFilterArea_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(697, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // imgGrid
            // 
            this.imgGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgGrid.ImageStream")));
            this.imgGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imgGrid.Images.SetKeyName(0, "Tick.png");
            this.imgGrid.Images.SetKeyName(1, "Cross.png");
            this.imgGrid.Images.SetKeyName(2, "LedYellow.png");
            this.imgGrid.Images.SetKeyName(3, "Lock.png");
            this.imgGrid.Images.SetKeyName(4, "LedYellowCross.png");
            this.imgGrid.Images.SetKeyName(5, "LedRed.png");
            this.imgGrid.Images.SetKeyName(6, "roster_indicator.png");
            this.imgGrid.Images.SetKeyName(7, "LedSplit.png");
            // 
            // dateController1
            // 
            this.dateController1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateController1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateController1.Location = new System.Drawing.Point(369, 0);
            this.dateController1.Name = "dateController1";
            this.dateController1.RosterCycle = default(Workforce.LorlaTor.Core.RosterCycle);
            this.dateController1.RosterCycleStartDate = new System.DateTime(0L);
            this.dateController1.Size = new System.Drawing.Size(254, 33);
            this.dateController1.StartDayOfWeek = System.DayOfWeek.Monday;
            this.dateController1.TabIndex = 6;
            this.dateController1.OnDateChanged += new DateChangeEventHandler(this.dateController1_OnDateChanged);
            // 
            // LeavePlannerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.dateController1);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "LeavePlannerView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leave Planner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LeavePlannerView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeavePlannerView_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolApprove;
        private System.Windows.Forms.ToolStripButton toolAddLeave;
        private System.Windows.Forms.ToolStripButton toolRemoveLeave;
        private System.Windows.Forms.ToolStripButton toolAddBlockRange;
        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripButton2;
        private System.Windows.Forms.ImageList imgGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnAuditLog;
        private System.Windows.Forms.ToolStripComboBox toolComboSites;
        private System.Windows.Forms.ToolStripButton toolUnblock;
        private DateController dateController1;
        private System.Windows.Forms.ToolStripButton toolUnapproved;
        private System.Windows.Forms.Button btnFilterArea;
    }
}
