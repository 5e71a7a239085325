namespace WorkforceManagement.Views.DatabaseUpgrade
{
    partial class DatabaseUpgradeView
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.rtbLogMessages = new System.Windows.Forms.RichTextBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.pbInstallProgress = new System.Windows.Forms.ProgressBar();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(462, 31);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // rtbLogMessages
            // 
            this.rtbLogMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLogMessages.Location = new System.Drawing.Point(0, 0);
            this.rtbLogMessages.Name = "rtbLogMessages";
            this.rtbLogMessages.ReadOnly = true;
            this.rtbLogMessages.Size = new System.Drawing.Size(549, 313);
            this.rtbLogMessages.TabIndex = 3;
            this.rtbLogMessages.Text = "";
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnStart);
            this.pnlControls.Controls.Add(this.pbInstallProgress);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 313);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(549, 66);
            this.pnlControls.TabIndex = 2;
            // 
            // pbInstallProgress
            // 
            this.pbInstallProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbInstallProgress.Location = new System.Drawing.Point(0, 0);
            this.pbInstallProgress.Name = "pbInstallProgress";
            this.pbInstallProgress.Size = new System.Drawing.Size(549, 23);
            this.pbInstallProgress.TabIndex = 0;
            // 
            // DatabaseUpgradeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 379);
            this.Controls.Add(this.rtbLogMessages);
            this.Controls.Add(this.pnlControls);
            this.Name = "DatabaseUpgradeView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Upgrade";
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RichTextBox rtbLogMessages;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.ProgressBar pbInstallProgress;
    }
}
