/*
 * Shows a borderless, always-on-top dialog that lists adjustment codes in a one-column grid and
 * returns the chosen one. The presenter adds rows through AddAdjustmentReason and
 * AddAdjustmentCancel. Display then sizes, places and shows the form modally. A click, Enter or
 * Space clones the selected row's code into the attached presenter and closes the form with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WorkforceManagement.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Core;
using C1.Win.C1FlexGrid;

namespace WorkforceManagement.Views.AdjustmentReasonPrompt
{
    public partial class AdjustmentReasonView : Form, IAdjustmentReasonView
    {
        public AdjustmentReasonView()
        {
            this.Font = FontHelper.Default;

            InitializeComponent();

            // setup grid
            grid = new C1FlexGrid();

            grid.Parent = pnlGrid;
            grid.Dock = DockStyle.Fill;

            grid.ScrollBars = ScrollBars.None;
            grid.ScrollOptions = ScrollFlags.None;

            grid.MouseClick += new MouseEventHandler(grid_MouseClick);

            grid.AllowEditing = false;
            // Enter is turned off as a grid action so that it does not move to the next row before
            // grid_KeyDown picks the current one.
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyDown += new KeyEventHandler(grid_KeyDown);

            // add the initial columns
            SetupGrid();
        }

        void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                SelectCurrent();
            }
        }

        public bool Display(int x, int y)
        {
            // Rows.Count includes the hidden caption row, hence the minus one. With three codes,
            // the height is 25 * 3 + 5 = 80 pixels. Scroll bars are off, so every row has to fit
            // in this height.
            this.Height = (grid.Rows.DefaultSize * (grid.Rows.Count - 1)) + 5;
            
            // make sure the new location fits in the current working area
            if (x + this.Width > Screen.GetWorkingArea(this).Width) x = Screen.GetWorkingArea(this).Width - this.Width;
            // Each coordinate is pulled back by the amount the form would overrun the working
            // area's width or height.
            if (y + this.Height > Screen.GetWorkingArea(this).Height) y = Screen.GetWorkingArea(this).Height - this.Height;

            // Row 0 is the hidden caption row, so pressing Enter straight away selects nothing
            // until the user moves down or clicks.
            grid.Select(0, 0);

            SetDesktopLocation(x, y);

            // Returns true only when SelectCurrent set OK. Any other way of closing leaves the
            // presenter's Reason unchanged.
            return this.ShowDialog() == DialogResult.OK;
        }

        #region Implementation of IAdjustmentReasonView

        public void AddAdjustmentCancel(ICode reason)
        {
            Row row = grid.AddItem(reason.Description);
            row.UserData = reason;

            // Cancel entries differ from reasons only in their bold font.
            row.StyleNew.Font = new System.Drawing.Font(row.StyleNew.Font, System.Drawing.FontStyle.Bold);
        }

        public void AddAdjustmentReason(ICode reason)
        {
            Row row = grid.AddItem(reason.Description);
            row.UserData = reason;
        }

        public void AttachPresenter(AdjustmentReasonPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        #endregion

        #region Private Methods

        private BaseCode SelectedReason()
        {
            return SelectedReason(grid.RowSel);
        }

        private BaseCode SelectedReason(int row)
        {
            // Because Fixed is 0, the hidden caption row passes this range check, but its null
            // UserData yields null. Any code that is not a BaseCode also yields null.
            if (row >= grid.Rows.Fixed && row < grid.Rows.Count) return grid.Rows[row].UserData as BaseCode;
            else return null;
        }

        private void SelectCurrent()
        {
            BaseCode reason = SelectedReason();
            if (reason != null)
            {
                // Requires AttachPresenter to have been called first; if no presenter is attached,
                // this line throws a NullReferenceException.
                m_presenter.Reason = (BaseCode) reason.Clone();
                DialogResult = DialogResult.OK;
            }
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            SelectCurrent();
        }

        private void SetupGrid()
        {
            // setup the grid columns
            grid.Rows.Count = 0;
            grid.Cols.Count = 0;

            grid.Cols.Count = 1;
            Row row = grid.AddItem("Select Reason:");
            // The hidden caption row keeps index 0, so the added codes start at row 1.
            row.Visible = false;

            grid.Rows.Fixed = 0;
            grid.ExtendLastCol = true;
            grid.Rows.DefaultSize = 25;
        }

        #endregion

        #region Private Members

        private AdjustmentReasonPresenter m_presenter = null;

        #endregion


        
    }
}
