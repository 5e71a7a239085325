using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.RosterPlanner
{
    /// <summary>
    /// The roster planner dialog: one column per hour of the trading day (from the site target),
    /// and in the order the presenter adds them the week, area and day headings, a row per shift
    /// with its worked hours and breaks coloured (conflicting shifts in red text), and the day's
    /// wages, wages with on-costs, revenue and wage cost % per hour; the week's figures close it.
    /// </summary>
    public class RosterPlannerView : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly Label explanation = new Label { Dock = DockStyle.Top, AutoSize = true };
        private DateTime startOfDay;
        private int hours;

        public RosterPlannerView()
        {
            Text = "Roster Planner";
            Width = 1000;
            Height = 700;
            Controls.Add(grid);
            Controls.Add(explanation);
        }

        public DataGridView Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// The figures the wages are drawn from: scheduled or actual.
        /// </summary>
        public CostType RosterCostType { get; set; }

        /// <summary>
        /// The times the shifts are drawn from: scheduled or actual.
        /// </summary>
        public CostType CostType { get; set; }

        public Color Worked { get; set; }
        public Color Break { get; set; }
        public Color PaidBreak { get; set; }

        /// <summary>
        /// The trading day the hour columns cover: from the start of day, for the minutes given.
        /// </summary>
        public void SetSiteTarget(DateTime areaStartOfDay, int operationalMinutes)
        {
            startOfDay = areaStartOfDay;
            hours = Math.Max(1, Math.Min(24, (operationalMinutes + 59) / 60));
            grid.Columns.Clear();
            grid.Columns.Add("Line", string.Empty);
            for (int i = 0; i < hours; i++)
                grid.Columns.Add("Hour" + i, startOfDay.AddHours(i).ToString("HH:mm"));
        }

        public void SetExplanation(string text)
        {
            explanation.Text = text;
        }

        public void AddTemplateWeekNumber(int weekNumber)
        {
            grid.Rows.Add("Template week " + weekNumber);
        }

        public void AddWeekending(DateTime weekending)
        {
            grid.Rows.Add("Week ending " + weekending.ToShortDateString());
        }

        public void AddArea(Area area)
        {
            grid.Rows.Add(area.Description);
        }

        public void AddDayofWeek(DayOfWeek dayOfWeek)
        {
            grid.Rows.Add(dayOfWeek.ToString());
        }

        /// <summary>
        /// A row for the shift: each hour it is worked in takes the worked colour, or a break
        /// colour where a break starts in it.
        /// </summary>
        public void AddRosterDetail(RosterPlannerDetail detail, bool isConflicting)
        {
            DataGridViewRow row = grid.Rows[grid.Rows.Add(detail.Description)];
            if (isConflicting) row.DefaultCellStyle.ForeColor = Color.Red;
            RosterDateTime worked = detail.Worked;
            for (int i = 0; i < hours; i++)
            {
                RosterTimeSpan hour = new RosterTimeSpan(Hour(detail.RosterDetailDate, i), Hour(detail.RosterDetailDate, i + 1));
                RosterTimeSpan rest = new[] { worked.Break1, worked.Break2, worked.Break3 }.FirstOrDefault(o => o.IsValid && o.Start >= hour.Start && o.Start < hour.End);
                if (rest != null) row.Cells[i + 1].Style.BackColor = rest.IsPaid ? PaidBreak : Break;
                else if (worked.Clock.Intersects(hour)) row.Cells[i + 1].Style.BackColor = Worked;
            }
        }

        public void AddWages(DateTime date, IEnumerable<AreaHourlyWages> wages)
        {
            AddHourly("Wages", Wages(date, wages), "N2");
        }

        public void AddWagesIncCosts(DateTime date, IEnumerable<AreaHourlyWages> wages, decimal onCost)
        {
            AddHourly("Wages inc. on costs", Wages(date, wages).Select(o => o * onCost).ToArray(), "N2");
        }

        /// <summary>
        /// The hours' revenue, then their wages with on-costs as a share of it.
        /// </summary>
        public void AddHourlyRevenue(DateTime date, IEnumerable<AreaHourlyWages> wages, IEnumerable<HourlyRevenue> revenue, decimal onCost)
        {
            decimal[] amounts = new decimal[hours];
            foreach (HourlyRevenue item in revenue)
            {
                int i = (int)Math.Floor((item.RevenueDateTime - Hour(date, 0)).TotalHours);
                if (i >= 0 && i < hours) amounts[i] += item.Amount;
            }
            decimal[] costs = Wages(date, wages);
            AddHourly("Revenue", amounts, "N2");
            AddHourly("Wage cost %", amounts.Select((o, i) => o == 0 ? 0 : costs[i] * onCost / o).ToArray(), "0.00%");
        }

        public void AddWageCostForWeek(decimal wages)
        {
            grid.Rows.Add("Wages for the week: " + wages.ToString("N2"));
        }

        public void AddWageIncCostForWeek(decimal wages)
        {
            grid.Rows.Add("Wages inc. on costs for the week: " + wages.ToString("N2"));
        }

        public void AddEstimatedWageCostPercent(decimal percent)
        {
            grid.Rows.Add("Estimated wage cost: " + percent.ToString("0.00%"));
        }

        public void AddTargetWageCostPercent(decimal percent)
        {
            grid.Rows.Add("Target wage cost: " + percent.ToString("N2") + "%");
        }

        /// <summary>
        /// The start of the i-th hour column on the date.
        /// </summary>
        private DateTime Hour(DateTime date, int i)
        {
            return date.Date.Add(startOfDay.TimeOfDay).AddHours(i);
        }

        private decimal[] Wages(DateTime date, IEnumerable<AreaHourlyWages> wages)
        {
            decimal[] amounts = new decimal[hours];
            foreach (AreaHourlyWages item in wages)
            {
                int i = (int)Math.Floor((item.DateHour - Hour(date, 0)).TotalHours);
                if (i >= 0 && i < hours) amounts[i] += item.TotalWages;
            }
            return amounts;
        }

        private void AddHourly(string name, decimal[] amounts, string format)
        {
            grid.Rows.Add(new object[] { name }.Concat(amounts.Select(o => (object)o.ToString(format))).ToArray());
        }
    }
}
