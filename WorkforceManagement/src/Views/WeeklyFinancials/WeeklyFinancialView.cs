/*
 * Shows one area's figures for a run of days in a read-only grid, under a caption line. A caller
 * first calls Clear with the days, which rebuilds the columns, and then calls AddRow once per
 * figure. Calling Clear again drops both the rows and the columns, so rows must be added after it.
 */
using System;
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.WeeklyFinancials
{
    /// <summary>
    /// The weekly financials of an area (written in its plainest form: no view was in the repository):
    /// a read-only grid of the presenter's figures by day, with the week's total.
    /// </summary>
    public class WeeklyFinancialView : Form, IWeeklyFinancialView
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Label lblCaption = new Label();
        private WeeklyFinancialPresenter m_presenter;

        public WeeklyFinancialView()
        {
            Font = FontHelper.Default;
            Text = "Weekly Financials";
            ClientSize = new System.Drawing.Size(900, 260);
            StartPosition = FormStartPosition.CenterParent;
            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 24;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // A DialogResult of Cancel, together with CancelButton, lets both the button and Esc
            // close the dialog.
            Button btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            CancelButton = btnClose;
            // The grid, docked to fill, is added first, so the caption and the button are placed
            // before it and it takes the space between them.
            Controls.Add(grid);
            Controls.Add(lblCaption);
            Controls.Add(btnClose);
        }

        public void AttachPresenter(WeeklyFinancialPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void Clear(string caption, DateTime[] days)
        {
            lblCaption.Text = caption;
            grid.Rows.Clear();
            grid.Columns.Clear();
            // Clear builds days.Length + 2 columns: the figure's name, one column per day headed
            // by its short day name and day/month, and a Week column.
            grid.Columns.Add("Figure", string.Empty);
            foreach (DateTime day in days)
                grid.Columns.Add(day.DayOfWeek.ToString(), day.ToString("ddd dd/MM"));
            grid.Columns.Add("Total", "Week");
        }

        public void AddRow(string caption, decimal[] values, string format)
        {
            // The row holds the caption plus one cell per value, so values should list one entry
            // per day followed by the week's total. For seven days, eight values fill all nine
            // columns, and fewer values leave trailing cells empty.
            object[] cells = new object[values.Length + 1];
            cells[0] = caption;
            for (int i = 0; i < values.Length; i++)
                cells[i + 1] = values[i].ToString(format);
            grid.Rows.Add(cells);
        }

        public void Display()
        {
            ShowDialog();
        }
    }
}
