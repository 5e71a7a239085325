/*
 * Builds the Roster Cost Status dialog. Execute loads the site hierarchy and report parameters,
 * then DisplayForArea fills the view with a week of revenue, wages, wages with on-costs, the wage
 * cost percentage and the site target for either the chosen area or the whole site. Each Load
 * method fills a seven-day RosterCostStatusRevenueContainer and hands it to the view at once, so
 * rows appear in the order of the AddGroup and Load calls. ChangeArea redraws for another area
 * using the week ending and site hierarchy kept from Execute, so it relies on Execute having run
 * first.
 */
using System;
using ReportModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.Reports.RosterCostStatus
{
    public class RosterCostStatusPresenter : IDisposable
    {
        /// <summary>
        /// Set by DisplayForArea and reused later by ChangeArea and GenerateExplanation.
        /// </summary>
        private DateTime m_weekending;
        private IConfiguration m_configuration;
        private IAreaManager m_areaManager;
        private IAreaHourlyWagesManager m_wagesManager;
        private ISiteTargetReader m_siteTargetReader;

        private RosterCostStatusView m_view;

        /// <summary>
        /// Cached multiplier; it stays null until the OnCostPercentage property is first read.
        /// </summary>
        private decimal? m_OnCostPercentage;

        /// <summary>
        /// Turns the configured percentage into a multiplier, e.g. a setting of 15 gives 15 / 100 +
        /// 1 = 1.15. It is read through an IConfiguration resolved from IoC rather than
        /// m_configuration, and is computed once per presenter.
        /// </summary>
        private decimal? OnCostPercentage
        {
            get
            {
                if (m_OnCostPercentage == null)
                {
                    IConfiguration config = IoC.Resolve<IConfiguration>();
                    m_OnCostPercentage = (config.GetDecimal(SiteSettingConfigSwitches.OnCostPercentage) / 100) + 1;
                }
                return m_OnCostPercentage;
            }
        }

        /// <summary>
        /// Empty until Execute replaces it with the retrieved site; LoadWages reads its Id and
        /// SiteId.
        /// </summary>
        private Area m_siteHierachy = new Area();

        public RosterCostStatusPresenter(RosterCostStatusView view, IConfiguration configuration, IAreaManager areaManager, IAreaHourlyWagesManager wagesManager, ISiteTargetReader siteTargetReader)
        {
            if (view == null) throw new ArgumentNullException("view");
            m_view = view;
            if (configuration == null) throw new ArgumentNullException("configuration");
            m_configuration = configuration; 
            if (areaManager == null) throw new ArgumentNullException("areaManager");
            m_areaManager = areaManager;
            if (wagesManager == null) throw new ArgumentNullException("wagesManager");
            m_wagesManager = wagesManager;
            if (siteTargetReader == null) throw new ArgumentNullException("siteTargetReader");
            m_siteTargetReader = siteTargetReader;
        }

        /// <summary>
        /// A multiplier of 1 leaves the wage sums unchanged.
        /// </summary>
        private RosterCostStatusRevenueContainer LoadWages(Area area, DateTime weekending)
        {
            return LoadWages(area, weekending, 1);
        }

        private RosterCostStatusRevenueContainer LoadOnCosts(Area area, DateTime weekending)
        {
            return LoadWages(area, weekending, OnCostPercentage.Value); 
        }

        /// <summary>
        /// The parameter shadows the OnCostPercentage property, so the sums below are scaled by the
        /// value passed in, not by the cached setting.
        /// </summary>
        private RosterCostStatusRevenueContainer LoadWages(Area area, DateTime weekending, decimal OnCostPercentage)
        {
            //Get all costs for site, department or area.
            SiteTarget siteTarget = m_siteTargetReader.RetrieveBestSiteTarget(area);

            var listOfAreaIds = new System.Collections.Generic.List<Guid>();
            listOfAreaIds.Add(area.Id);
            
        	// The roster cycle end given to the wage queries comes from the configured cycle type
        	// and start date relative to this week ending; a missing cycle id defaults to 0.
        	var rosterCycle = (RosterCycle)m_configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
        	var rosterCycleStart = m_configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate);
        	DateTime rosterCycleEnd = DateUtilities.RosterCycleEndDate(weekending, rosterCycleStart, rosterCycle);

            var revenue = new RosterCostStatusRevenueContainer();
            // The area list comes from the loaded site hierarchy's Id plus the selected area's Id,
            // so m_siteHierachy must already be set by Execute.
            System.Collections.Generic.IEnumerable<Guid> areaList = m_areaManager.PopulateChildren(m_siteHierachy.Id, listOfAreaIds);
            // Integers 0 to 6 are cast to DayOfWeek (Sunday to Saturday), and DateInWeekending
            // gives each one's date within the week.
            for (int dayOfWeek = 0; dayOfWeek < 7; ++dayOfWeek)
            {
            	DateTime date = DateUtilities.DateInWeekending(weekending, (DayOfWeek) dayOfWeek);
            	var operationalStart = DateUtilities.EncodeTime(date, DateUtilities.DecodeTime(siteTarget.AreaStartOfDay));
            	DateTime operationalEnd = operationalStart.AddMinutes(siteTarget.OperationalMinutes);
            	// A window of a full day or more is capped at 23 hours, e.g. 1500 minutes gives
            	// start + 23h instead of start + 25h.
            	if (siteTarget.OperationalMinutes >= 24*60) 	operationalEnd = operationalStart.AddHours(23d);
            	// The two queries differ only in the boolean flag; the first (false) becomes the
            	// day's Estimate and the second (true) its Actual, following AddRevenue's
            	// estimated, actual order.
            	System.Collections.Generic.IEnumerable<AreaHourlyWages> wages = m_wagesManager.RetrieveAreaListForRange(m_siteHierachy.SiteId, areaList, operationalStart, operationalEnd, false, area.GroupId, rosterCycleEnd);
            	System.Collections.Generic.IEnumerable<AreaHourlyWages> fixedWages = m_wagesManager.RetrieveAreaListForRange(m_siteHierachy.SiteId, areaList, operationalStart, operationalEnd, true, area.GroupId, rosterCycleEnd);

				//Normal Shifts
	            revenue.AddRevenue(
		            wages.Sum(o => o.TotalWages)*OnCostPercentage,
		            fixedWages.Sum(o => o.TotalWages)*OnCostPercentage,
		            (DayOfWeek) dayOfWeek);
            }
            m_view.AddContainer(revenue);
            return revenue;
        }

        private RosterCostStatusRevenueContainer LoadRevenue(Area area, DateTime weekending)
        {
            var revenue = new RosterCostStatusRevenueContainer();
            for (int dayOfWeek = 0; dayOfWeek < 7; ++dayOfWeek)
            {
                DateTime date = DateUtilities.DateInWeekending(weekending, (DayOfWeek)dayOfWeek);
                // true gives the actual figure and false the estimate; they are passed to
                // AddRevenue in estimated, actual order.
                decimal actual = m_areaManager.RevenueForDay(area.SiteId, area.Id, date, true);
                decimal estimate = m_areaManager.RevenueForDay(area.SiteId, area.Id, date, false);
                revenue.AddRevenue(estimate, actual, (DayOfWeek)dayOfWeek);
            }
            m_view.AddContainer(revenue);
            return revenue;
        }

        private void DisplayHierachy(Guid selectedAreaId)
        {
            m_view.AddSite(m_siteHierachy, selectedAreaId);
        }

        /// <summary>
        /// Only Site, Area and Department get a heading line; the As at line uses today's date, not
        /// the report week.
        /// </summary>
        private string GenerateExplanation(Area area)
        {
            var builder = new StringBuilder();
            
            if (area.AreaType == AreaType.Site) builder.AppendFormat("For the Site: {0}", area.Description).AppendLine();
            else if (area.AreaType == AreaType.Area) builder.AppendFormat("For Area: {0}", area.Description).AppendLine();
            else if (area.AreaType == AreaType.Department) builder.AppendFormat("For Department: {0}", area.Description).AppendLine();
            builder.AppendFormat("As at: {0}", DateTime.Now.ToShortDateString()).AppendLine();
            builder.AppendFormat("For week ending: {0}", m_weekending.Date.ToShortDateString()).AppendLine();
            return builder.ToString();
        }

        /// <summary>
        /// Uses the week ending stored by the last DisplayForArea call and replaces the explanation
        /// Execute took from the report parameters.
        /// </summary>
        public void ChangeArea(Area area)
        {
            DisplayForArea(area, m_weekending);
            m_view.Explanation = GenerateExplanation(area);
        }

        private void DisplayForArea(Area area, DateTime weekending)
        {
            //Data needs to be for a whole week (starting from StartDayOfWeek)
            m_view.StartDayOfWeek = m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            m_weekending = weekending;
            // Each heading is added before its Load call because each Load adds its own container
            // to the view.
            m_view.AddGroup(area.Description + " for Week Ending: " + weekending.ToShortDateString());

            //Fill Revenue Information
            m_view.AddGroup("Revenue");
            RosterCostStatusRevenueContainer revenue = LoadRevenue(area, weekending);

            //Fill Estimated Wages & Wages Inc On Costs
            m_view.AddGroup("Wages");
            RosterCostStatusRevenueContainer wages = LoadWages(area, weekending);
            m_view.AddGroup("Wages Inc. On Costs");
            RosterCostStatusRevenueContainer onCosts = LoadOnCosts(area, weekending);

            // Uses the plain wages times the multiplier over revenue, e.g. estimated wages 1000,
            // multiplier 1.15 and revenue 5000 give 0.23, shown as 23.00%.
            m_view.AddGroup("Wage Cost %");
            var percentage = new RosterCostStatusRevenueContainer();
            for (int dayOfWeek = 0; dayOfWeek < 7; ++dayOfWeek)
            {
                DayOfWeek day = (DayOfWeek)dayOfWeek;
                decimal actualRevenue = 0;
                decimal estimatedRevenue = 0;
                decimal actualWages = 0;
                decimal estimatedWages = 0;
                // A day with no entry keeps its figures at 0.
                RosterCostStatusRevenueTotal revenueTotal = revenue.Total(day);
                if (revenueTotal != null)
                {
                    estimatedRevenue = revenueTotal.Estimate;
                    actualRevenue = revenueTotal.Actual;
                }
                RosterCostStatusRevenueTotal wagesTotal = wages.Total(day);
                if (wagesTotal != null)
                {
                    estimatedWages = wagesTotal.Estimate;
                    actualWages = wagesTotal.Actual;
                }

                decimal perestimated = 0;
                decimal peractual = 0;
                // Zero revenue leaves that day's percentage at 0 instead of dividing by zero.
                if (estimatedRevenue != 0) 
                {
                    perestimated = ((estimatedWages * OnCostPercentage.Value) / estimatedRevenue);
                }
                if (actualRevenue != 0)
                {
                    peractual = ((actualWages * OnCostPercentage.Value) / actualRevenue);
                }
                percentage.AddRevenue(
                    perestimated,
                    peractual,
                    day);
            }
            // In both totals the Actual sum falls back to a day's estimate where its actual is 0,
            // so the weekly actual percentage compares these blended figures.
            RosterCostStatusRevenueTotal totalRevenue = revenue.Total();
            RosterCostStatusRevenueTotal totalWages = wages.Total();

            //Last column of percent.
            RosterCostStatusRevenueTotal totalPercentage = new RosterCostStatusRevenueTotal();
            if (totalRevenue.Actual != 0) totalPercentage.Actual = (totalWages.Actual * OnCostPercentage.Value) / totalRevenue.Actual;
            if (totalRevenue.Estimate != 0) totalPercentage.Estimate = (totalWages.Estimate * OnCostPercentage.Value) / totalRevenue.Estimate;

            m_view.AddContainer(percentage, totalPercentage, "0.00%");

            m_view.AddSiteTarget(m_siteTargetReader.RetrieveSiteTargetForArea(area.Id));
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the finally block detaches the
        /// presenter even if loading throws.
        /// </summary>
        public bool Execute(Report report)
        {
            m_view.AttachPresenter(this);
            try
            {
                Guid siteId = report.ReportParameters.GetValue<Guid>(Workforce.Reports.Core.DefaultParameters.SiteId);
                m_siteHierachy = m_areaManager.RetrieveSite(siteId);
                Guid areaId = Guid.Empty;
                if (report.ReportParameters.IsDefined(Workforce.Reports.Core.DefaultParameters.AreaFilter))
                {
                    object areaObject = report.ReportParameters.GetObject(Workforce.Reports.Core.DefaultParameters.AreaFilter, null);
                    // The filter may hold a Guid or its string form; with no filter areaId stays
                    // Guid.Empty and the whole site is shown.
                    if (areaObject is string) areaId = new Guid(areaObject.ToString());
                    else areaId = (Guid)areaObject;
                }
                m_view.AddSite(m_siteHierachy, areaId);
                m_view.Explanation = report.ReportParameters.GetObject(Workforce.Reports.Core.DefaultParameters.Explanation).ToString();
                DisplayForArea(areaId == Guid.Empty ? m_siteHierachy : m_areaManager.Retrieve(areaId), report.ReportParameters.GetValue<DateTime>(Workforce.Reports.Core.DefaultParameters.Weekending));
                return m_view.ShowDialog() == DialogResult.OK;
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        public void Dispose()
        {
            // Disposing the presenter also disposes the view it was given.
            m_view.Dispose();
        }
    }
}
