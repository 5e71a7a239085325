/*
 * Pivots the site's daily revenue for one week into a table with a row per area and a column per
 * day, plus a weekly total. RPT_WeeklyRevenue returns one row per area, date and amount for the
 * seven days ending on the week ending. ReportStart builds the pivot table in memory and becomes
 * the data source. It also writes the day names into the header labels that InitializeComponent
 * created. The footer sums each day column and the total to give the site's figures.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.WeeklyRevenue
{
    /// <summary>
    /// The site's actual revenue of the week ending chosen for each area (revenue group) and day, with
    /// the area's weekly total and the site's daily and weekly totals (RPT_WeeklyRevenue).
    /// </summary>
    public class WeeklyRevenueReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WeeklyRevenueReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        /// <summary>
        /// InitializeComponent creates these seven labels, and ReportStart sets their text to the
        /// week's actual dates, so the creation must come first.
        /// </summary>
        private Label[] lblDays = new Label[7];
        private ReportFooter reportFooter;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public WeeklyRevenueReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void WeeklyRevenueReport_ReportStart(object sender, EventArgs e)
        {
            DateTime weekending = mReport.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending).Date;
            DateTime begin = weekending.AddDays(-6);
            DataTable revenue = ReportFunctions.Fill("exec RPT_WeeklyRevenue @SiteId,@Begin,@Until",
                "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@Until", weekending.AddDays(1));

            // The columns Area, Day0 to Day6 and Total must match the field names bound in
            // InitializeComponent.
            DataTable table = new DataTable();
            table.Columns.Add("Area", typeof(string));
            for (int i = 0; i < 7; i++)
            {
                table.Columns.Add("Day" + i, typeof(decimal));
                lblDays[i].Text = begin.AddDays(i).ToString("ddd dd");
            }
            table.Columns.Add("Total", typeof(decimal));
            // Keying on Area lets Rows.Find return an area's existing row, so several amounts for
            // one area land in one row.
            table.PrimaryKey = new[] { table.Columns["Area"] };
            foreach (DataRow day in revenue.Rows)
            {
                DataRow row = table.Rows.Find(day["Area"]);
                if (row == null)
                {
                    row = table.NewRow();
                    row["Area"] = day["Area"];
                    // Total starts at zero so it can be added to directly. Day cells start as
                    // DBNull, so days without revenue print blank.
                    row["Total"] = 0m;
                    table.Rows.Add(row);
                }
                // The column is named by the day's offset from the first day of the week. With the
                // first day on the 8th, a row dated the 10th goes to Day2.
                string column = "Day" + (Convert.ToDateTime(day["Date"]).Date - begin).Days;
                decimal amount = Convert.ToDecimal(day["Amount"]);
                // Several amounts for the same area and day are summed into one cell.
                row[column] = (row[column] == DBNull.Value ? 0m : (decimal)row[column]) + amount;
                row["Total"] = (decimal)row["Total"] + amount;
            }
            log.DebugFormat("RPT_WeeklyRevenue: {0} areas", table.Rows.Count);
            DataSource = table;
        }

        private void WeeklyRevenueReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void WeeklyRevenueReport_NoData(object sender, EventArgs e)
        {
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// Day columns sit at 1.6 + i × 0.75 inches, so Day6 spans 6.1 to 6.85. The week total
        /// starts at 6.9.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Weekly Revenue Report", 0.1F, 0.05F, 5F, true), lblExplanation, C.Label("Area", 0.1F, 1F, 1.5F, true),
                C.Label("Week", 6.9F, 1F, 0.8F, true) });
            Sections.Add(pageHeader);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.Add(C.Field("Area", 0.1F, 0F, 1.5F));
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.3F };
            reportFooter.Controls.Add(C.Label("Site", 0.1F, 0.05F, 1.5F, true));
            for (int i = 0; i < 7; i++)
            {
                lblDays[i] = C.Label("Day" + i, 1.6F + i * 0.75F, 1F, 0.75F, true);
                pageHeader.Controls.Add(lblDays[i]);
                detail.Controls.Add(C.Field("Day" + i, 1.6F + i * 0.75F, 0F, 0.75F, "#,##0.00"));
                reportFooter.Controls.Add(C.Total("Day" + i, null, 1.6F + i * 0.75F, 0.05F, 0.75F, "#,##0.00"));
            }
            detail.Controls.Add(C.Field("Total", 6.9F, 0F, 0.8F, "#,##0.00"));
            reportFooter.Controls.Add(C.Total("Total", null, 6.9F, 0.05F, 0.8F, "#,##0.00"));
            Sections.Add(detail);
            Sections.Add(reportFooter);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(WeeklyRevenueReport_ReportStart);
            PageStart += new EventHandler(WeeklyRevenueReport_PageStart);
            NoData += new EventHandler(WeeklyRevenueReport_NoData);
        }
    }
}
