/*
 * Shows a week's roster cost lines in a grid beneath an area picker. A presenter, attached through
 * AttachPresenter, sets StartDayOfWeek to lay out the columns, and AddSite fills the picker. The
 * presenter then calls AddGroup before each AddContainer, so the estimate and actual rows carry
 * that group's name. When the user commits another area the view calls the presenter's ChangeArea,
 * and nothing is called once RemovePresenter has cleared it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.Reports.RosterCostStatus
{
    /// <summary>
    /// The roster cost status dialog: for each group the presenter adds (revenue, wages, ...) an
    /// estimate and an actual row over the days of the week and the week's total. Picking another
    /// area of the site hands it to the presenter, which fills the dialog again.
    /// </summary>
    public class RosterCostStatusView : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly ComboBox areas = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
        private readonly Label explanation = new Label { Dock = DockStyle.Top, AutoSize = true };
        private RosterCostStatusPresenter presenter;
        private DayOfWeek startDayOfWeek;
        private string group = string.Empty;

        public RosterCostStatusView()
        {
            Text = "Roster Cost Status";
            Width = 900;
            Height = 600;
            // WinForms docks later-added controls first, so explanation and areas take strips at
            // the top and the grid, added first, fills the rest.
            Controls.Add(grid);
            Controls.Add(areas);
            Controls.Add(explanation);
            // SelectionChangeCommitted fires only on a user's choice, so AddSite setting
            // SelectedItem does not call back into the presenter.
            areas.SelectionChangeCommitted += (sender, e) => presenter?.ChangeArea((Area)areas.SelectedItem);
            areas.Format += (sender, e) => e.Value = ((Area)e.ListItem).Description;
        }

        public DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// The week's first day; setting it starts the grid again, with the days in that order.
        /// </summary>
        public DayOfWeek StartDayOfWeek
        {
            get { return startDayOfWeek; }
            set
            {
                startDayOfWeek = value;
                // Rows are cleared along with the columns, so this must be set before any rows are
                // added, and setting it again empties the grid.
                grid.Rows.Clear();
                grid.Columns.Clear();
                grid.Columns.Add("Line", string.Empty);
                for (int i = 0; i < 7; i++)
                    grid.Columns.Add("Day" + i, ((DayOfWeek)(((int)value + i) % 7)).ToString());
                grid.Columns.Add("Week", "Week");
            }
        }

        public string Explanation
        {
            set { explanation.Text = value; }
        }

        public void AttachPresenter(RosterCostStatusPresenter presenter)
        {
            this.presenter = presenter;
        }

        public void RemovePresenter()
        {
            presenter = null;
        }

        /// <summary>
        /// Lists the site with its departments and areas to pick from.
        /// </summary>
        public void AddSite(Area site, Guid selectedAreaId)
        {
            IAreaManager manager = IoC.Resolve<IAreaManager>();
            areas.Items.Clear();
            areas.Items.Add(site);
            foreach (Area area in manager.RetrieveDepartments(site.Id).Concat(manager.RetrieveActiveAreaList(site.Id)))
                areas.Items.Add(area);
            // The site comes first, then its departments and active areas; when no item has
            // selectedAreaId, the site is selected.
            areas.SelectedItem = areas.Items.Cast<Area>().FirstOrDefault(o => o.Id == selectedAreaId) ?? site;
        }

        public void AddGroup(string name)
        {
            group = name;
            grid.Rows.Add(name);
        }

        public void AddContainer(RosterCostStatusRevenueContainer container)
        {
            // Uses the container's own total and N2, which is two decimal places with group
            // separators.
            AddContainer(container, container.Total(), "N2");
        }

        public void AddContainer(RosterCostStatusRevenueContainer container, RosterCostStatusRevenueTotal total, string format)
        {
            AddRow(group + " (estimate)", container, o => o.Estimate, total.Estimate, format);
            AddRow(group + " (actual)", container, o => o.Actual, total.Actual, format);
        }

        public void AddSiteTarget(SiteTarget target)
        {
            grid.Rows.Add("Target wage cost %: " + (target == null ? "none" : target.TargetWageCostPercentage.ToString("N2")));
        }

        private void AddRow(string name, RosterCostStatusRevenueContainer container, Func<RosterCostStatusRevenueTotal, decimal> value, decimal total, string format)
        {
            // Nine cells match the nine columns StartDayOfWeek made. Each day is looked up in the
            // same rotated order as the headers, and a day for which the container has no total
            // stays blank.
            object[] cells = new object[9];
            cells[0] = name;
            for (int i = 0; i < 7; i++)
            {
                RosterCostStatusRevenueTotal day = container.Total((DayOfWeek)(((int)startDayOfWeek + i) % 7));
                cells[i + 1] = day == null ? string.Empty : value(day).ToString(format);
            }
            cells[8] = total.ToString(format);
            grid.Rows.Add(cells);
        }
    }
}
