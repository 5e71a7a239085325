/*
 * Builds and shows a roster planner dialog for one week of a site. Execute reads the report
 * parameters and site settings, has a RosterPlannerContainerGenerator build a container of roster
 * details grouped by weekending, area and day of week, then DisplayContainer walks that container
 * and feeds each day's details, wages and revenue to the view. The running totals m_wages and
 * m_revenue are shared by AddHourlyWages, AddHourlyRevenue and DisplayContainer, which resets them
 * first. Cost figures are fetched and shown only when HasAccessTo(4) passes. Execute returns
 * whether the dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Security;
using log4net;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerPresenter : IDisposable
    {
        #region Properties

        private RosterPlannerView m_view;
        private IConfiguration m_configuration;
        private ISiteTargetReader m_reader;
        private IRosterDetailManager m_rosterDetailManager;
        private IAreaHourlyWagesManager m_hourlyWages;
        private IAreaManager m_areaManager;
        private IHourlyRevenueManager m_hourlyRevenueManager;

        private IEmployeeTypeManager m_employeeTypemanager;
        private IRosterManager m_rosterManager;

        private Guid siteId;
        private SecurityUser m_user;

        /// <summary>
        /// Stays null until OnCostPercentage is first read, then holds the cached multiplier.
        /// </summary>
        private decimal? m_OnCostPercentage = null;
        
        /// <summary>
        /// Turns the configured on-cost percent into a multiplier on first read and caches it, for
        /// example a setting of 12.5 gives 12.5 / 100 + 1 = 1.125; it resolves IConfiguration
        /// through IoC instead of using m_configuration.
        /// </summary>
        private decimal? OnCostPercentage
        {
            get
            {
                if ( m_OnCostPercentage == null )
                {
                    IConfiguration config = IoC.Resolve<IConfiguration>();
                    m_OnCostPercentage = config.GetDecimal( SiteSettingConfigSwitches.OnCostPercentage ) / 100 + 1;
                }

                return m_OnCostPercentage;
            }
        }

        /// <summary>
        /// Schedule unless Execute finds UseActuals set to true.
        /// </summary>
        private CostType costType = CostType.Schedule;
        #endregion

        #region Constructor

        public RosterPlannerPresenter(RosterPlannerView view, IConfiguration configuration, ISiteTargetReader siteTargetReader, IRosterDetailManager rosterDetailManager, IAreaHourlyWagesManager hourlyWages, IAreaManager areaManager, IRosterManager rosterManager, IHourlyRevenueManager hourlyRevenueManager, IEmployeeTypeManager employeeTypeManager, SecurityUser currentUser)
        {
            m_view = view;
            m_reader = siteTargetReader;
            m_rosterDetailManager = rosterDetailManager;
            m_hourlyWages = hourlyWages;
            m_areaManager = areaManager;
            m_configuration = configuration;
            m_rosterManager = rosterManager;
            m_hourlyRevenueManager = hourlyRevenueManager;
            m_employeeTypemanager = employeeTypeManager;
            m_user = currentUser;
        }

        #endregion

        /// <summary>
        /// Filled by Execute with the single area filter, if one is given; a non-empty list forces
        /// GroupByArea on.
        /// </summary>
        private List<Guid> m_reportAreas = new List<Guid>();
        private bool m_groupByArea;
        private bool m_showEmployeeType;

        public bool GroupByArea
        {
            get { return m_groupByArea; }
            set { m_groupByArea = value; }
        }

        public bool ShowEmployeeType
        {
            get { return m_showEmployeeType; }
            set { m_showEmployeeType = value; }
        }

        /// <summary>
        /// Week totals reset at the start of DisplayContainer; m_revenue becomes the divisor of the
        /// estimated wage cost percent.
        /// </summary>
        private decimal m_wages = 0;
        private decimal m_revenue = 0;
        /// <summary>
        /// Guid.Empty as areaId means site-wide, so wages come for siteId across m_reportAreas;
        /// otherwise only for that area. The cost type reaches the manager as a flag that is true
        /// only for Actuals, and the same wages go to the view both plain and multiplied by the
        /// on-cost, then on to revenue for the same range.
        /// </summary>
        private void AddHourlyWages( DateTime startDate, DateTime endDate, Guid areaId, CostType costType, Guid groupId, DateTime weekending )
        {
            IEnumerable<AreaHourlyWages> wages = null;
            if ( areaId == Guid.Empty )
            {
                wages = m_hourlyWages.RetrieveAreaListForRange( siteId, m_reportAreas, startDate, endDate, costType == CostType.Actuals, groupId, weekending );
            }
            else
            {
                wages = m_hourlyWages.RetrieveAreaListForRange( areaId, startDate, endDate, costType == CostType.Actuals, groupId, weekending );   
            }

            m_view.AddWages( startDate.Date, wages );
            m_view.AddWagesIncCosts( startDate.Date, wages, OnCostPercentage.Value );

            AddHourlyRevenue( wages, costType, startDate, endDate, areaId );
        }

        /// <summary>
        /// Fetches revenue for the same site, area and range, passes it to the view with the wages,
        /// and adds its sum to m_revenue.
        /// </summary>
        private void AddHourlyRevenue( IEnumerable<AreaHourlyWages> wages, CostType costType, DateTime startDate, DateTime endDate, Guid areaId )
        {
            IEnumerable<HourlyRevenue> revenue = m_hourlyRevenueManager.RetrieveRevenueForRange( siteId, areaId, startDate, endDate, costType);
            m_view.AddHourlyRevenue( startDate.Date, wages, revenue, OnCostPercentage.Value );
            m_revenue += revenue.Sum( p => p.Amount );
        }

        private void DisplayContainer( RosterPlannerContainer container )
        {
            m_wages = 0;
            m_revenue = 0;

            // Orders the seven days from the configured first day, wrapping Saturday (6) to Sunday
            // (0); a Wednesday start gives Wednesday through Tuesday.
            DayOfWeek startOfWeek = m_configuration.GetValue( SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday );
            List<DayOfWeek> orderedDows = new List<DayOfWeek>();
            DayOfWeek startDay = startOfWeek;
            for ( int i = 0; i < 7; i++ )
            {
                orderedDows.Add( startDay );
                var newDate = ((int) startDay) + 1;
                if ( newDate > 6 )
                {
                    newDate = 0;
                }
                startDay = (DayOfWeek) ( newDate );
            }

            // Checked once, before the loops, and reused for the week totals below.
            bool HasAnyLabourCostsPermission = IoC.Resolve<SecurityManager>().HasAccessTo( 4 );
            
            foreach ( RosterPlannerWeekendingGroup weekendingGroup in container.WeekendingList )
            {
                // In template mode the heading is the template week number instead of the
                // weekending.
                if ( container.TemplateWeekNumber != 0 )
                {
                    m_view.AddTemplateWeekNumber( container.TemplateWeekNumber );
                }
                else
                {
                    m_view.AddWeekending( weekendingGroup.Weekending );
                }

                foreach ( RosterPlannerAreaGroup currentAreaGroup in weekendingGroup.Areas )
                {
                    // A Guid.Empty group is the site-wide group and gets no area heading.
                    if ( currentAreaGroup.AreaId != Guid.Empty )
                    {
                        m_view.AddArea( m_areaManager.Retrieve( currentAreaGroup.AreaId ) );
                    }

                    // Reset for each area and overwritten on each day rather than summed, so only
                    // the last figure is added once.
                    decimal areaWages = 0;
                    foreach ( DayOfWeek orderedDow in orderedDows )
                    {
                        m_view.AddDayofWeek( orderedDow );
                        // A day with no group in the container still gets its heading, but no
                        // details or costs.
                        RosterPlannerDayofWeekGroup dowGroup = currentAreaGroup.DaysOfWeek.FirstOrDefault( o => o.DayOfWeek == orderedDow );
                        if ( dowGroup != null )
                        {
                            foreach ( RosterPlannerDetail detail in dowGroup.Details )
                            {
                                m_view.AddRosterDetail( detail, dowGroup.IsConflictingDetail( detail ) );
                            }

                            if ( HasAnyLabourCostsPermission )
                            {
                            
                                DateTime dateInWeekending = DateUtilities.DateInWeekending( container.Weekending, orderedDow );

                                // The operating window runs from AreaStartOfDay for
                                // OperationalMinutes.
                                var from = DateUtilities.DecodeTime( container.SiteTarget.AreaStartOfDay );
                                var to = DateUtilities.DecodeTime( container.SiteTarget.AreaStartOfDay.AddMinutes( container.SiteTarget.OperationalMinutes ) );

                                RosterTimeSpan range = new RosterTimeSpan( from, to, dateInWeekending );

                                // A window longer than 1440 minutes, one day, has its end pushed a
                                // day later, so 1500 minutes moves End by one day.
                                if ( container.SiteTarget.OperationalMinutes > 1440 ) range.End = range.End.AddDays( 1 );

                                AddHourlyWages( range.Start, range.End, currentAreaGroup.AreaId, m_view.RosterCostType, container.Groupid, weekendingGroup.Weekending );
                                
                                if ( currentAreaGroup.AreaId == Guid.Empty )
                                {
                                    // The site's figure for the week; an area's is added once, after its days.
                                    m_wages = m_hourlyWages.WeeklyWageAmount( m_view.RosterCostType, container.Groupid, weekendingGroup.Weekending );
                                }
                                else
                                {
                                    areaWages = m_hourlyWages.WeeklyWageAmount( m_view.RosterCostType, container.Groupid, weekendingGroup.Weekending, currentAreaGroup.AreaId );
                                }
                            }
                        }
                    }
                    // Adds the area's weekly figure once; it stays 0 for the site-wide group and
                    // for days without cost access.
                    m_wages += areaWages;
                }
            }

            if ( HasAnyLabourCostsPermission )
            {
                m_view.AddWageCostForWeek( m_wages );
                m_view.AddWageIncCostForWeek( m_wages * OnCostPercentage.Value );

                // Estimated percent is wages with on-cost over revenue: wages 1000, multiplier
                // 1.125 and revenue 5000 give 0.225; zero revenue shows 0 instead of dividing.
                if ( m_revenue != 0 )
                    m_view.AddEstimatedWageCostPercent( m_wages * OnCostPercentage.Value / m_revenue );
                else
                    m_view.AddEstimatedWageCostPercent( 0 );

                m_view.AddTargetWageCostPercent( container.SiteTarget.TargetWageCostPercentage );
            }
        }

        public void DisplayProperties()
        { }

        /// <summary>
        /// Reads the parameters, builds the container, sets up the view, fills it and shows it as a
        /// modal dialog.
        /// </summary>
        public bool Execute( Report report )
        {
            Guid areaId = Guid.Empty;

            if ( report.ReportParameters.IsDefined( DefaultParameters.AreaFilter ) )
            {
                // The filter's string form is parsed as a Guid, and new Guid throws
                // FormatException if it is not one.
                areaId = new Guid( report.ReportParameters.GetObject( DefaultParameters.AreaFilter ).ToString() );
            }

            if ( areaId != Guid.Empty )
            {
                m_reportAreas.Add( areaId );
            }

            siteId = report.ReportParameters.GetValue<Guid>( DefaultParameters.SiteId );
            DateTime weekending = report.ReportParameters.GetValue<DateTime>( DefaultParameters.Weekending );

            DateTime rosterCycleStartDate = m_configuration.GetValue<DateTime>( SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(1950,1,1));
            DayOfWeek startDayOfWeek = m_configuration.GetValue<DayOfWeek>( SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday );
            RosterCycle roster = (RosterCycle)m_configuration.GetInt( SiteSettingConfigSwitches.RosterCycleId, (int)(RosterCycle.Weekly) );
            
            // The report covers the seven days ending on weekending, while the generator also
            // receives the roster cycle's end date.
            DateTime rosterCycleEndDate = DateUtilities.RosterCycleEndDate( weekending, rosterCycleStartDate, roster );
            DateTime reportStartDate = weekending.AddDays( -6 );
            DateTime reportEndDate = weekending;
            DateTime rosterEndDate = rosterCycleEndDate;

            if ( report.ReportParameters.IsDefined( DefaultParameters.ReportType ) )
            {
                // Only the value "EmployeeType", in any case, turns the employee type view on.
                ShowEmployeeType = report.ReportParameters.GetObject( DefaultParameters.ReportType, string.Empty ).ToString().Equals( "EmployeeType", StringComparison.InvariantCultureIgnoreCase );
            }

            int templateWeekNumber = 0;
            List<Guid> templateIds = new List<Guid>();
            // Template mode needs both parameters and a non-empty comma-separated list of Guids;
            // otherwise templateWeekNumber stays 0 and weekending headings are used.
            if ( report.ReportParameters.IsDefined( DefaultParameters.RosterTemplateFilter ) && report.ReportParameters.IsDefined( DefaultParameters.TemplateWeekNumber ) )
            {
                string templateFilter = report.ReportParameters.GetObject( DefaultParameters.RosterTemplateFilter ).ToString();
                if ( !string.IsNullOrEmpty( templateFilter ) )
                {
                    string[] templateStrings = templateFilter.Split( ',' );
                    foreach ( string templateString in templateStrings )
                    {
                        templateIds.Add( new Guid( templateString ) );
                    }

                    // Falls back to week 1 when the parameter gives no value.
                    templateWeekNumber = report.ReportParameters.GetValue<int>( DefaultParameters.TemplateWeekNumber, 1 );
                }
            }
            

            if ( report.ReportParameters.IsDefined( DefaultParameters.GroupByArea ) )
            {
                GroupByArea = report.ReportParameters.GetValue<bool>( DefaultParameters.GroupByArea );
            }

            // An area filter forces grouping, overriding the GroupByArea parameter.
            if ( m_reportAreas.Any() )
            {
                GroupByArea = true;
            }

            var useActuals = report.ReportParameters.GetValue<bool>( DefaultParameters.UseActuals, false );
            if ( useActuals ) costType = CostType.Actuals;

            // Must be set before DisplayContainer, which passes m_view.RosterCostType to the wage
            // calls.
            m_view.RosterCostType = costType;

            RosterPlannerContainerGenerator generator = new RosterPlannerContainerGenerator( m_reader, m_rosterDetailManager, m_rosterManager, m_employeeTypemanager, m_configuration );
            RosterPlannerContainer container = generator.Generate( siteId, m_reportAreas, reportStartDate, reportEndDate, rosterEndDate, templateIds.ToArray(), GroupByArea, ShowEmployeeType, costType, templateWeekNumber );
            // DisplayContainer dates each day from container.Weekending, so it is set before the
            // walk.
            container.Weekending = weekending;
            m_view.CostType = container.CostType;

            // Each colour setting is read as a packed ARGB integer.
            m_view.Worked = Color.FromArgb( m_configuration.GetInt( SiteSettingConfigSwitches.WorkingColour ) );
            m_view.Break = Color.FromArgb( m_configuration.GetInt( SiteSettingConfigSwitches.BreakColour ) );
            m_view.PaidBreak = Color.FromArgb( m_configuration.GetInt( SiteSettingConfigSwitches.PaidBreakColour ) );

            m_view.SetSiteTarget( container.SiteTarget.AreaStartOfDay, container.SiteTarget.OperationalMinutes );
            m_view.SetExplanation( report.ReportParameters.GetObject( DefaultParameters.Explanation, string.Empty ).ToString() );
            DisplayContainer( container );

            return ( m_view.ShowDialog() == System.Windows.Forms.DialogResult.OK );
        }

        /// <summary>
        /// Disposes the view only; the managers passed in are left alone.
        /// </summary>
        public void Dispose()
        {
            m_view.Dispose();
        }
    }
}
