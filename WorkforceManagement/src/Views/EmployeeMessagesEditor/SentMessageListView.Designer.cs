namespace WorkforceManagement.Views.EmployeeMessagesEditor
{
  partial class SentMessageListView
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

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolClose = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolNewMessage = new System.Windows.Forms.ToolStripButton();
      this.toolEdit = new System.Windows.Forms.ToolStripButton();
      this.toolRetract = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSent = new System.Windows.Forms.ToolStripButton();
      this.toolDrafts = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.pnlUserSelect = new System.Windows.Forms.Panel();
      this.cmbSecUser = new System.Windows.Forms.ComboBox();
      this.lblSecUser = new System.Windows.Forms.Label();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.toolStrip1.SuspendLayout();
      this.pnlUserSelect.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.AutoSize = false;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolClose,
        this.toolStripSeparator1,
        this.toolNewMessage,
        this.toolEdit,
        this.toolRetract,
        this.toolStripSeparator2,
        this.toolSent,
        this.toolDrafts,
        this.toolStripSeparator3,
        this.toolPrint,
        this.toolStripSeparator4});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(784, 42);
      this.toolStrip1.TabIndex = 0;
      // 
      // toolClose
      // 
      this.toolClose.AutoSize = false;
      this.toolClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolClose.Image = global::WorkforceManagement.Properties.Resources.exit;
      this.toolClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolClose.Name = "toolClose";
      this.toolClose.Size = new System.Drawing.Size(40, 42);
      this.toolClose.Text = "Close";
      this.toolClose.Click += new System.EventHandler(this.toolClose_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
      // 
      // toolNewMessage
      // 
      this.toolNewMessage.AutoSize = false;
      this.toolNewMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolNewMessage.Image = global::WorkforceManagement.Properties.Resources.new_record;
      this.toolNewMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolNewMessage.Name = "toolNewMessage";
      this.toolNewMessage.Size = new System.Drawing.Size(40, 42);
      this.toolNewMessage.Text = "Create New Message";
      this.toolNewMessage.Click += new System.EventHandler(this.toolNewMessage_Click);
      // 
      // toolEdit
      // 
      this.toolEdit.AutoSize = false;
      this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolEdit.Image = global::WorkforceManagement.Properties.Resources.edit;
      this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolEdit.Name = "toolEdit";
      this.toolEdit.Size = new System.Drawing.Size(40, 42);
      this.toolEdit.Text = "Edit / Forward Message";
      this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolRetract
      // 
      this.toolRetract.AutoSize = false;
      this.toolRetract.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolRetract.Image = global::WorkforceManagement.Properties.Resources.delete;
      this.toolRetract.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolRetract.Name = "toolRetract";
      this.toolRetract.Size = new System.Drawing.Size(40, 42);
      this.toolRetract.Text = "Retract Message";
      this.toolRetract.Click += new System.EventHandler(this.toolRetract_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
      // 
      // toolSent
      // 
      this.toolSent.AutoSize = false;
      this.toolSent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSent.Image = global::WorkforceManagement.Properties.Resources.Email32;
      this.toolSent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolSent.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSent.Name = "toolSent";
      this.toolSent.Size = new System.Drawing.Size(40, 42);
      this.toolSent.Text = "Sent Messages";
      this.toolSent.Click += new System.EventHandler(this.toolSent_Click);
      // 
      // toolDrafts
      // 
      this.toolDrafts.AutoSize = false;
      this.toolDrafts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDrafts.Image = global::WorkforceManagement.Properties.Resources.HTML;
      this.toolDrafts.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolDrafts.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDrafts.Name = "toolDrafts";
      this.toolDrafts.Size = new System.Drawing.Size(40, 42);
      this.toolDrafts.Text = "Drafts";
      this.toolDrafts.Click += new System.EventHandler(this.toolDrafts_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
      // 
      // toolPrint
      // 
      this.toolPrint.AutoSize = false;
      this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolPrint.Image = global::WorkforceManagement.Properties.Resources.print;
      this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPrint.Name = "toolPrint";
      this.toolPrint.Size = new System.Drawing.Size(40, 42);
      this.toolPrint.Text = "Print Message";
      this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 42);
      // 
      // pnlUserSelect
      // 
      this.pnlUserSelect.Controls.Add(this.cmbSecUser);
      this.pnlUserSelect.Controls.Add(this.lblSecUser);
      this.pnlUserSelect.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlUserSelect.Location = new System.Drawing.Point(0, 42);
      this.pnlUserSelect.Name = "pnlUserSelect";
      this.pnlUserSelect.Size = new System.Drawing.Size(784, 44);
      this.pnlUserSelect.TabIndex = 1;
      // 
      // cmbSecUser
      // 
      this.cmbSecUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSecUser.FormattingEnabled = true;
      this.cmbSecUser.Location = new System.Drawing.Point(116, 12);
      this.cmbSecUser.Name = "cmbSecUser";
      this.cmbSecUser.Size = new System.Drawing.Size(195, 21);
      this.cmbSecUser.TabIndex = 1;
      this.cmbSecUser.SelectedIndexChanged += new System.EventHandler(this.cmbSecUser_SelectedIndexChanged);
      // 
      // lblSecUser
      // 
      this.lblSecUser.AutoSize = true;
      this.lblSecUser.Location = new System.Drawing.Point(12, 15);
      this.lblSecUser.Name = "lblSecUser";
      this.lblSecUser.Size = new System.Drawing.Size(98, 13);
      this.lblSecUser.TabIndex = 0;
      this.lblSecUser.Text = "Messages Sent By:";
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 86);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Size = new System.Drawing.Size(784, 478);
      this.splitContainer1.SplitterDistance = 261;
      this.splitContainer1.TabIndex = 2;
      // 
      // SentMessageListView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 564);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.pnlUserSelect);
      this.Controls.Add(this.toolStrip1);
      this.KeyPreview = true;
      this.Name = "SentMessageListView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Message List";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SentMessageListView_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SentMessageListView_KeyDown);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.pnlUserSelect.ResumeLayout(false);
      this.pnlUserSelect.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolClose;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolNewMessage;
    private System.Windows.Forms.ToolStripButton toolEdit;
    private System.Windows.Forms.ToolStripButton toolRetract;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolSent;
    private System.Windows.Forms.ToolStripButton toolDrafts;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.Panel pnlUserSelect;
    private System.Windows.Forms.ComboBox cmbSecUser;
    private System.Windows.Forms.Label lblSecUser;
    private System.Windows.Forms.SplitContainer splitContainer1;
  }
}
