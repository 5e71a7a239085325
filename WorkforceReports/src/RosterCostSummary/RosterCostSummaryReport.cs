/*
 * Runs a roster-cost stored procedure and lays out its rows grouped by site, department and area,
 * filling the calculated columns as each section is formatted. ReportStart builds the SQL data
 * source from the report parameters. As rows are fetched, FetchData saves each site's revenue and
 * target into a dictionary; the site footer reads them back from it. The site and department
 * header handlers keep the current descriptions, which the area header and the footers use as
 * bookmark paths. The detail, department footer and site footer handlers derive under/over
 * differences and wage-cost ratios using the on-cost factor.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;
using log4net;
using ReportModel;
using RENDALOR.Database.Core;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Reports.Core;

namespace Workforce.Reports.RosterCostSummary
{
	public partial class RosterCostSummaryReport : DataDynamics.ActiveReports.ActiveReport
	{
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterCostSummaryReport));
		ReportModel.Report m_report;
		ReportModel.ReportPeriod selectedPeriod = new ReportModel.ReportPeriod();
		private string m_site = string.Empty;
		private string m_dept = string.Empty;
		/// <summary>
		/// Keyed by site id. Only the first fetched row for a site adds an entry; later rows for
		/// the same site are ignored.
		/// </summary>
		Dictionary<Guid, SiteRevenue> mSiteRevenue = new Dictionary<Guid, SiteRevenue>();
		/// <summary>
		/// Stays null until OnCostPercentage is first read.
		/// </summary>
		private decimal? m_OnCostPercentage;
		private decimal? OnCostPercentage
		{
			get
			{
				if (!m_OnCostPercentage.HasValue)
				{
					IConfiguration config = IoC.Resolve<IConfiguration>();
					// The configured percentage is added to the wages, so 12 gives the factor 1.12.
					// The result is cached for the lifetime of the report instance.
					m_OnCostPercentage = config.GetDecimal(SiteSettingConfigSwitches.OnCostPercentage) / 100 + 1;
				}
				return m_OnCostPercentage;
			}
		}
		public RosterCostSummaryReport(Report report) 
		{
			InitializeComponent();
			this.m_report = report;
		}

		private void RosterCostSummaryReport_ReportStart(object sender, EventArgs e)
		{
			BaseDBManager loDB = new BaseDBManager();
			SqlDBDataSource dataSource = new SqlDBDataSource();
			dataSource.ConnectionString = BaseDBManager.GlobalConnectionString;
			dataSource.CommandTimeout = ReportFunctions.DefaultTimeout;

			string xmlWeekending = ReportFunctions.GetSqlDate(m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending));
			Guid group = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);
			// An undefined filter stays as the SQL literal NULL. A defined one is quoted with
			// StringUtilities.Quote before it is placed in the statement text.
			string departmentFilter = "NULL";
			if (m_report.ReportParameters.IsDefined(DefaultParameters.DepartmentFilter))
				departmentFilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.DepartmentFilter).ToString());
			string areaFilter = "NULL";
			if (m_report.ReportParameters.IsDefined(DefaultParameters.AreaFilter))
				areaFilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.AreaFilter).ToString());
			Guid userId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
			
			// The procedure arguments are, in order: group, user, week ending, area filter and
			// department filter.
			dataSource.SQL = string.Format("exec RPT_RosterCostSummary {0},{1},{2},{3},{4}", 
				ReportFunctions.GetSqlGuid(group), 
				ReportFunctions.GetSqlGuid(userId),
				xmlWeekending,areaFilter,departmentFilter);

			log.DebugFormat("Executing Report: {0}", dataSource.SQL);
			this.DataSource = dataSource;
		}

		private void pageFooter_Format(object sender, EventArgs e)
		{
			lblAsAt.Text = ReportFunctions.StandardFooter();
		}

		private void RosterCostSummaryReport_PageStart(object sender, System.EventArgs e)
		{
			// Uses the Explanation parameter, or an empty string when it is absent, and sets it at
			// the start of every page.
			label1.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, string.Empty).ToString();
		}

		private void RosterCostSummaryReport_NoData(object sender, EventArgs e)
		{
			// Cancels the report when the query returns no rows.
			this.Cancel();
		}
		
		private void detail_Format(object sender, System.EventArgs e)
		{
			// Under/over is actual minus forecast. For example, revenue actual 1000 and forecast
			// 1200 gives -200.
			revUO.Value = Convert.ToDecimal(revActual.Value) - Convert.ToDecimal(revFCast.Value);
			wageUO.Value = Convert.ToDecimal(wageActual.Value) - Convert.ToDecimal(wageFCast.Value);
			// Zero wages give zero; otherwise wages are multiplied by the on-cost factor.
			wageIncCostActual.Value = Convert.ToDecimal(wageActual.Value) == 0 ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDecimal(wageActual.Value) * OnCostPercentage);
			// The wage-cost ratio is loaded wages over revenue. For example, 300 × 1.12 / 1000
			// gives 0.336. Zero revenue yields 0 instead of dividing by zero.
			if (Convert.ToDecimal(revActual.Value) == 0)
				wageCostActual.Value = 0;
			else
				wageCostActual.Value = Convert.ToDecimal(Convert.ToDecimal(wageActual.Value) * OnCostPercentage / Convert.ToDecimal(revActual.Value));
			wageIncCostFCast.Value = Convert.ToDecimal(wageFCast.Value) * OnCostPercentage.Value;
			if (Convert.ToDecimal(revFCast.Value) == 0)
				wageCostFCast.Value = 0;
			else
				wageCostFCast.Value = Convert.ToDecimal(Convert.ToDecimal(wageFCast.Value) * OnCostPercentage.Value / Convert.ToDecimal(revFCast.Value));
			// Reads the two ratio boxes set above, so it must run after them.
			wageCostUO.Value = Convert.ToDecimal(wageCostActual.Value) - Convert.ToDecimal(wageCostFCast.Value);
			wageIncCostUO.Value = Convert.ToDecimal(wageIncCostActual.Value) - Convert.ToDecimal(wageIncCostFCast.Value);
		}
		
		private void deptFooter_Format(object sender, System.EventArgs e)
		{
			// The department wage boxes hold SubTotal summaries over the deptHeader group, while
			// the revenue boxes are bound directly to data fields.
			deptRevUO.Value = Convert.ToDecimal(deptRevActual.Value) - Convert.ToDecimal(deptRevFCast.Value);
			deptWageUO.Value = Convert.ToDecimal(deptWageActual.Value) - Convert.ToDecimal(deptWageFCast.Value);
			deptWageIncCostActual.Value = Convert.ToDecimal(deptWageActual.Value) == 0 ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDecimal(deptWageActual.Value) * OnCostPercentage);
			if (Convert.ToDecimal(deptRevActual.Value) == 0)
				deptWageCostActual.Value = 0;
			else
				deptWageCostActual.Value = Convert.ToDecimal(Convert.ToDecimal(deptWageActual.Value) * OnCostPercentage / Convert.ToDecimal(deptRevActual.Value));
			deptWageIncCostFCast.Value = Convert.ToDecimal(deptWageFCast.Value) == 0 ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDecimal(deptWageFCast.Value) * OnCostPercentage);
			if (Convert.ToDecimal(deptRevFCast.Value) == 0)
				deptWageCostFCast.Value = 0;
			else
				deptWageCostFCast.Value = Convert.ToDecimal(Convert.ToDecimal(deptWageFCast.Value) * OnCostPercentage / Convert.ToDecimal(deptRevFCast.Value));
			deptWageCostUO.Value = Convert.ToDecimal(deptWageCostActual.Value) - Convert.ToDecimal(deptWageCostFCast.Value);
			deptWageIncCostUO.Value = Convert.ToDecimal(deptWageIncCostActual.Value) - Convert.ToDecimal(deptWageIncCostFCast.Value);

			// The bookmark path is built from the site and department descriptions captured by the
			// header handlers.
			deptFooter.AddBookmark(m_site + "\\" + m_dept );	
		}

		private void siteFooter_Format(object sender, EventArgs e)
		{
			// Fields holds the current row, so the site id here selects the revenue entry recorded
			// during FetchData.
			Guid siteId = Guid.Parse(Fields["siteId"].Value.ToString());
			// Without an entry, the revenue and target boxes are not assigned here, and the
			// calculations below use whatever they already hold.
			if (mSiteRevenue.ContainsKey(siteId))
			{
				siteRevActual.Value = mSiteRevenue[siteId].Actual;
				siteRevFCast.Value = mSiteRevenue[siteId].Forecast;
				siteTarget.Value = mSiteRevenue[siteId].WageCostPercentage;
			}

			siteRevUO.Value = Convert.ToDecimal(siteRevActual.Value) - Convert.ToDecimal(siteRevFCast.Value);
			// The site wage boxes are SubTotal summaries over the siteHeader group.
			siteWageUO.Value = Convert.ToDecimal(siteWageActual.Value) - Convert.ToDecimal(siteWageFCast.Value);
			siteWageIncCostActual.Value = Convert.ToDecimal(siteWageActual.Value) == 0 ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDecimal(siteWageActual.Value) * OnCostPercentage);
			if (Convert.ToDecimal(siteRevActual.Value) == 0)
				siteWageCostActual.Value = 0;
			else
				siteWageCostActual.Value = Convert.ToDecimal(Convert.ToDecimal(siteWageActual.Value) * OnCostPercentage / Convert.ToDecimal(siteRevActual.Value));
			siteWageIncCostFCast.Value = Convert.ToDecimal(siteWageFCast.Value) == 0 ? Convert.ToDecimal(0) : Convert.ToDecimal(Convert.ToDecimal(siteWageFCast.Value) * OnCostPercentage);
			if (Convert.ToDecimal(siteRevFCast.Value) == 0)
				siteWageCostFCast.Value = 0;
			else
				siteWageCostFCast.Value = Convert.ToDecimal(Convert.ToDecimal(siteWageFCast.Value) * OnCostPercentage / Convert.ToDecimal(siteRevFCast.Value));
			siteWageCostUO.Value = Convert.ToDecimal(siteWageCostActual.Value) - Convert.ToDecimal(siteWageCostFCast.Value);
			siteWageIncCostUO.Value = Convert.ToDecimal(siteWageIncCostActual.Value) - Convert.ToDecimal(siteWageIncCostFCast.Value);



			siteFooter.AddBookmark(m_site);	
		}

		private void siteHeader_Format(object sender, EventArgs e)
		{
			// Stored for the bookmark paths built in the footers and the area header.
			m_site = Fields["SiteDesc"].Value.ToString();
		}

		private void deptHeader_Format(object sender, EventArgs e)
		{
			m_dept = Fields["DeptDesc"].Value.ToString();
		}

		private void areaHeader_Format(object sender, EventArgs e)
		{
			// Nests each area under its site and department in the bookmark tree, for example
			// "SiteA\DeptB\AreaC".
			areaHeader.AddBookmark(m_site + "\\" + m_dept + "\\" + Fields["areaDesc"].Value.ToString());	
		}

		private void RosterCostSummaryReport_FetchData(object sender, FetchEventArgs eArgs)
		{
			// Fields are read only while a row is available, not at EOF.
			if (!eArgs.EOF)
			{
				Guid siteId = Guid.Parse(Fields["siteId"].Value.ToString());
				// The site-level revenue and target are taken from the first row of each site.
				// This relies on every row of a site carrying the same values.
				if (!mSiteRevenue.ContainsKey(siteId))
				{
					SiteRevenue sr = new SiteRevenue();
					sr.Forecast = Convert.ToDecimal(Fields["SiteRevFCast"].Value);
					sr.Actual = Convert.ToDecimal(Fields["SiteRevActual"].Value);
					sr.WageCostPercentage = Convert.ToDecimal(Fields["targetSiteWageCostPct"].Value);
					mSiteRevenue.Add(siteId, sr);
				}
			}
		}
		
	}
}
