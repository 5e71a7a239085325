/*
 * A modal Windows Forms dialog for editing report batches. A left grid lists batches and a right
 * grid lists reports with a tick box. Grid edits, selection changes and toolbar clicks go to a
 * ReportBatchPresenter, which fills the grids back through AddReportBatch, AddReport, SelectReport
 * and ResetSelection, and turns the Save button on or off through RequiresSave. AttachPresenter
 * must run before the dialog is shown, because the handlers use m_presenter without a null check.
 * Window size and state are read from the current user's registry when the form is built and
 * written back when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Microsoft.Win32;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.ReportBatchEditor
{
    using ReportEditor = Workforce.Views.ReportEditor;

    /// <summary>
    /// A command that opens the batch editor through the presenter.
    /// </summary>
    public class ReportBatchEditorCommand : Command
    {
        private ReportBatchPresenter m_presenter = null;

        public ReportBatchEditorCommand(ReportBatchPresenter presenter)
        {
            m_presenter = presenter;
        }

        /// <summary>
        /// The result is Ok whatever happens inside Display.
        /// </summary>
        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.Display();
            return CommandResult.NewOkCommandResult();
        }
    }

    public class ReportBatchEditorView : Form, IReportBatchEditorView
    {
        /// <summary>
        /// Stays null until AttachPresenter is called, and is set back to null by RemovePresenter.
        /// </summary>
        private ReportBatchPresenter m_presenter = null;
        /// <summary>
        /// Registry-backed storage under the current user, read in the constructor and written in
        /// FormClosing.
        /// </summary>
        private IConfiguration formStorage;

        private ToolStrip toolStrip1;
        private ToolStripButton toolExit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolDelete;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Button btnOK;
        private Button btnCancel;
        private ToolStripButton toolSave;
        private ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Both grids are built here but placed on the form in the constructor, because
        /// splitContainer1 exists only after InitializeComponent.
        /// </summary>
        private C1FlexGrid m_batchGrid = new C1FlexGrid();
        private C1FlexGrid m_detailGrid = new C1FlexGrid();

        private System.ComponentModel.IContainer components = null;

        public ReportBatchEditorView()
        {
            Font = FontHelper.Default;
            InitializeComponent();
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            formStorage = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("ReportBatchEditorView"));
            // On first use the defaults give an 800 by 600 window.
            Height = formStorage.GetInt("Height", 800);
            Width = formStorage.GetInt("Width", 600);
            // The state is stored as an int, and the default 0 is FormWindowState.Normal.
            WindowState = (FormWindowState)formStorage.GetInt("WindowState", 0);

            // C1 grid
            m_batchGrid.Parent = splitContainer1.Panel1;
            m_batchGrid.Dock = DockStyle.Fill;
            SetupBatchGrid();
            m_batchGrid.SelChange += new System.EventHandler(m_batchGrid_SelChange);
            m_batchGrid.AfterEdit += new RowColEventHandler(m_batchGrid_AfterEdit);

            m_detailGrid.Parent = splitContainer1.Panel2;
            m_detailGrid.Dock = DockStyle.Fill;
            // SetupDetailGrid reads splitContainer1.Panel2.Width, so it has to run after
            // InitializeComponent.
            SetupDetailGrid();
            m_detailGrid.AfterEdit += new RowColEventHandler(m_detailGrid_AfterEdit);
            m_detailGrid.BeforeEdit += new RowColEventHandler(m_detailGrid_BeforeEdit);
        }

        /// <summary>
        /// The fixed header row has no UserData, so GetSelected returns null while it is selected
        /// and the edit is cancelled.
        /// </summary>
        private void m_detailGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            ReportBatch batch = GetSelected();
            // Do not allow selection of reports until Batch is saved.
            if (batch == null) e.Cancel = true;
        }

        /// <summary>
        /// Rebuilds both grids to their header rows alone and turns the Save button off.
        /// </summary>
        public void Clear()
        {
            SetupBatchGrid();
            SetupDetailGrid();
            // Reset Save Status
            RequiresSave = false;
        }

        private void m_batchGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            ReportBatch batch = GetSelected(e.Row);
            // The column decides the presenter call: 0 is the description text, 1 is the payroll
            // tick box, and any other column is taken as recipients.
            if (e.Col == 0)
            {
                m_presenter.SetDescription(GetSelected(e.Row), m_batchGrid[e.Row, e.Col].ToString());
            }
            else if (e.Col == 1)
            {
                m_presenter.SetIncludePayrollFiles(GetSelected(e.Row), m_batchGrid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked);
            }
            else
            {
                m_presenter.SetRecipients(GetSelected(e.Row), m_batchGrid[e.Row, e.Col].ToString());
            }
        }

        /// <summary>
        /// Returns null for an index outside the rows and for the header row, whose UserData is
        /// never set.
        /// </summary>
        private ReportBatch GetSelected(int row)
        {
            if (row >= 0 && row < m_batchGrid.Rows.Count)
            {
                return m_batchGrid.Rows[row].UserData as ReportBatch;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as above, but it uses the grid's RowSel instead of an argument.
        /// </summary>
        private ReportBatch GetSelected()
        {
            if (m_batchGrid.RowSel >= 0 && m_batchGrid.RowSel < m_batchGrid.Rows.Count)
            {
                return m_batchGrid.Rows[m_batchGrid.RowSel].UserData as ReportBatch;
            }
            return null;
        }



        /// <summary>
        /// Also fires for the programmatic Select in toolAdd_Click, and it passes null while the
        /// header row is selected.
        /// </summary>
        private void m_batchGrid_SelChange(object sender, EventArgs e)
        {
            // Select associated reports.
            m_presenter.SelectReportBatch(GetSelected());
        }

        private void m_detailGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Sends the report tied to the edited row, with its tick box state, to the presenter.
            m_presenter.SelectReport(m_detailGrid.Rows[e.Row].UserData as ReportEditor.ReportDetail, m_detailGrid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked);
        }

        public bool DisplayPrompt(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Has no backing field: the enabled state of the Save button is the flag itself.
        /// </summary>
        public bool RequiresSave
        {
            get { return toolSave.Enabled; }
            set { toolSave.Enabled = value; }
        }

        private void SetupBatchGrid()
        {
            // Setting the counts to zero first throws away the old rows and column settings before
            // the grid is rebuilt.
            m_batchGrid.Cols.Count = 0;
            m_batchGrid.Rows.Count = 0;
            m_batchGrid.Cols.Count = 3;			// initial column count
            m_batchGrid.AddItem(new object[] { "Description", "Export Financials", "Recipients" });
            // The row added just before this one becomes the fixed header.
            m_batchGrid.Rows.Fixed = 1;
            m_batchGrid.ExtendLastCol = true;
            // A bool column shows as a tick box, which GetCellCheck reads in AfterEdit.
            m_batchGrid.Cols[1].DataType = typeof(bool);
        }

        private void SetupDetailGrid()
        {
            m_detailGrid.Cols.Count = 0;
            m_detailGrid.Rows.Count = 0;
            m_detailGrid.Cols.Count = 2;			// initial column count
            m_detailGrid.AddItem(new object[] { "Report", "Selected" });
            m_detailGrid.Rows.Fixed = 1;
            m_detailGrid.ExtendLastCol = true;

            // The report column gets 70% of the panel: a 378-pixel panel gives (int)264.6 = 264.
            // Resize and Shown apply the same rule again.
            m_detailGrid.Cols[0].Width = (int)(splitContainer1.Panel2.Width * 0.7);
            m_detailGrid.Cols[1].DataType = typeof(bool);
        }

        public void AttachPresenter(ReportBatchPresenter presenter)
        {
            if (presenter == null) throw new System.ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void AddReportBatch(ReportBatch batch)
        {
            // Appends the batch at the bottom and stores it in UserData, which GetSelected and
            // RemoveReportBatch use to find it.
            Row row = m_batchGrid.AddItem(new object[] { batch.Description, batch.IncludePayroll, batch.Recipients });
            row.UserData = batch;
        }

        public void RemoveReportBatch(ReportBatch batch)
        {
            int rowIndex = -1;
            // Removes only the first row whose batch matches by ==, and does nothing when none
            // matches.
            foreach (Row row in m_batchGrid.Rows)
            {
                ReportBatch rowBatch = row.UserData as ReportBatch;
                if (rowBatch == batch)
                {
                    rowIndex = row.Index;
                    break;
                }
            }
            if (rowIndex != -1)
                m_batchGrid.RemoveItem(rowIndex);
        }

        public void SelectReport(Guid reportId)
        {
            foreach (Row row in m_detailGrid.Rows)
            {
                ReportEditor.ReportDetail rdetail = row.UserData as ReportEditor.ReportDetail;
                if (rdetail != null)
                {
                    // Id is parsed as a Guid string, and only the first matching row is ticked.
                    if (new Guid(rdetail.Id) == reportId)
                    {
                        row[1] = true;
                        break;
                    }
                }
            }
        }

        public void AddReport(ReportEditor.ReportDetail report)
        {
            // Leaves the Selected cell empty, so a new report row starts unticked.
            Row row = m_detailGrid.AddItem(new object[] { report.Name });
            row.UserData = report;
        }

        public void ResetSelection()
        {
            foreach (Row row in m_detailGrid.Rows)
            {
                // Skips the header row, which has no UserData, and unticks every report row.
                if (row.UserData != null)
                {
                    row[1] = false;
                }
            }
        }

        public bool Display()
        {
            // Blocks until the dialog closes, and returns true only for OK, which comes from both
            // btnOK and the Exit button.
            return ShowDialog() == DialogResult.OK;
        }

        private void ReportBatchEditorView_Resize(object sender, EventArgs e)
        {
            m_detailGrid.Cols[0].Width = (int)(splitContainer1.Panel2.Width * 0.7);
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, and that runs FormClosing.
            this.DialogResult = DialogResult.OK;
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            m_presenter.Save();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            m_presenter.NewBatch();
            // Selects the last row, where AddReportBatch appends, and the SelChange this raises
            // passes the new batch to the presenter.
            m_batchGrid.Select(m_batchGrid.Rows.Count - 1, 0);
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            // Passes null to the presenter when no batch row is selected.
            m_presenter.RemoveBatch(GetSelected());
        }

        private void ReportBatchEditorView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save unsaved
            if (RequiresSave)
            {
                if (DisplayPrompt("Save changes", "Save Changes?"))
                {
                    m_presenter.Save();
                }
            }
            // Saves the size even when the window state is not Normal.
            formStorage.SetProperty("Height", this.Height);
            formStorage.SetProperty("Width", this.Width);
            formStorage.SetProperty("WindowState", (int)WindowState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the split panels and the OK/Cancel bar, and wires the form's
        /// FormClosing, Resize and Shown events.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolExit = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolSave = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolAdd = new ToolStripButton();
            this.toolDelete = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolExit,
                this.toolStripSeparator1,
                this.toolSave,
                this.toolStripSeparator2,
                this.toolAdd,
                this.toolDelete});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(704, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolExit
            // 
            this.toolExit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolExit.Image = WorkforceManagement.Properties.Resources.exit;
            this.toolExit.ImageTransparentColor = Color.Magenta;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new Size(36, 36);
            this.toolExit.Text = "Exit";
            this.toolExit.Click += new System.EventHandler(this.toolExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = WorkforceManagement.Properties.Resources.save;
            this.toolSave.ImageTransparentColor = Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new Size(36, 36);
            this.toolSave.Text = "Save";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = WorkforceManagement.Properties.Resources.new_record;
            this.toolAdd.ImageTransparentColor = Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new Size(36, 36);
            this.toolAdd.Text = "New Batch";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolDelete
            // 
            this.toolDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolDelete.Image = WorkforceManagement.Properties.Resources.delete;
            this.toolDelete.ImageTransparentColor = Color.Magenta;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new Size(36, 36);
            this.toolDelete.Text = "Remove Batch";
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(704, 402);
            this.splitContainer1.SplitterDistance = 322;
            this.splitContainer1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 441);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(704, 34);
            this.panel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(536, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(617, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ReportBatchEditorView
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(704, 475);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ReportBatchEditorView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Batch Editor";
            this.FormClosing += new FormClosingEventHandler(this.ReportBatchEditorView_FormClosing);
            this.Resize += new System.EventHandler(this.ReportBatchEditorView_Resize);
            // Under Mono the split panels have no width until the form is shown: the 70% rule again then.
            this.Shown += new System.EventHandler(this.ReportBatchEditorView_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
