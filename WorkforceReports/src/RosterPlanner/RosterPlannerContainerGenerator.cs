/*
 * Builds a RosterPlannerContainer for a site, or for a set of areas, over a date range. Generate
 * chooses a site target and loads roster details. It filters them by template and by scheduled or
 * actual validity, then sorts them. It adds each one under the area of its roster, which is looked
 * up once per roster. When requested, it replaces each description with the employee type's
 * description.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerContainerGenerator
    {
        private ISiteTargetReader m_reader;
        private IRosterDetailManager m_rosterDetailManager;
        private IConfiguration m_configuration;
        private IRosterManager m_rosterManager;
        private IEmployeeTypeManager m_employeeTypeManager;
   
        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter.
        /// </summary>
        public RosterPlannerContainerGenerator(ISiteTargetReader reader, IRosterDetailManager rosterDetailManager, IRosterManager rosterManager, IEmployeeTypeManager employeeTypeManager, IConfiguration configuration)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            m_reader = reader;

            if (rosterDetailManager == null) throw new ArgumentNullException("rosterDetailManager");
            m_rosterDetailManager = rosterDetailManager;

            if (configuration == null) throw new ArgumentNullException("configuration");
            m_configuration = configuration;
            
            if (rosterManager == null) throw new ArgumentNullException("rosterManager");
            m_rosterManager = rosterManager;

            if (employeeTypeManager == null) throw new ArgumentNullException("employeeTypeManager");
            m_employeeTypeManager = employeeTypeManager;
        }

        public RosterPlannerContainer Generate(Guid siteId, IEnumerable<Guid> forAreas, DateTime startDate, DateTime endDate, DateTime weekending, Guid[] templates, bool groupByArea, bool showEmployeeType, CostType costType, int templateWeekNumber)
        {
            Collection<EmployeeType> employeeTypes = new Collection<EmployeeType>();
            // Employee types are fetched only when their descriptions will be shown; otherwise the
            // list stays empty.
            if ( showEmployeeType )
            {
                employeeTypes = m_employeeTypeManager.RetrieveList();
            }

            // setup our custom data structure
            RosterPlannerContainer container = new RosterPlannerContainer();
            container.CostType = costType;
            container.GroupByArea = groupByArea;
            container.Groupid = m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
            container.TemplateWeekNumber = templateWeekNumber;
            container.Weekending = weekending;
            var startofweek = m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday); // Not yet used

            // Only the first area's target is used when several areas are passed.
            if (forAreas.Any())
            {
                container.SiteTarget = m_reader.RetrieveSiteTargetForArea(forAreas.First());
            }

            // Falls back to the site-level target when the area has none or its target has zero
            // operational minutes. The site id is passed to the same area lookup.
            if (container.SiteTarget == null || container.SiteTarget.OperationalMinutes == 0)
            {
                container.SiteTarget = m_reader.RetrieveSiteTargetForArea(siteId);
            }

            // retrieve the roster details for the period
            IEnumerable<RosterDetail> rosterDetails = null;
            // An area list takes precedence over the site id; the site's details are loaded only
            // when forAreas is empty.
            if (forAreas.Any())
            {
                rosterDetails = m_rosterDetailManager.RetrieveRosterDetail(forAreas, startDate, endDate);
            }
            else
            {
                rosterDetails = m_rosterDetailManager.RetrieveRosterDetail(siteId, startDate, endDate);
            }

            // filter out any data that's not in the templates array
            if (templates != null && templates.Length > 0)
            {
                // A null or empty templates array keeps every detail. Otherwise a detail is kept
                // only if its RosterId is in the array.
                rosterDetails = rosterDetails.Where(o => templates.Contains(o.RosterId));
            }

            // load and sort by employee or date, depending on cost type
            IEnumerable<RosterDetail> rosters = null;
            if (costType == CostType.Scheduled)
            {
                // Scheduled mode keeps details with a valid schedule, sorted by scheduled clock
                // start and then by employee last name. Actual mode also requires approval.
                // Details are added to each day group in this order.
                rosters = rosterDetails.Where(o => o.Scheduled.IsValid).OrderBy(o => o.Scheduled.Clock.Start).ThenBy(o => o.Employee.LastName);
            }
            else
            {
                rosters = rosterDetails.Where(o => o.IsApproved && o.Actual.IsValid).OrderBy(o => o.Actual.Clock.Start).ThenBy(o => o.Employee.LastName);
            }

            // Caches each roster by id, so 50 details drawn from 3 rosters cause only 3 Retrieve
            // calls.
            var areaLookup = new Dictionary<Guid, Roster>();
            // fill in our custom data structures
            foreach (RosterDetail rd in rosters)
            {
                var aid = Guid.Empty;
                if (areaLookup.ContainsKey(rd.RosterId))
                {
                    aid = areaLookup[rd.RosterId].Area.Id;
                }
                else
                {
                    var roster = m_rosterManager.Retrieve(rd.RosterId);
                    areaLookup.Add(rd.RosterId, roster);
                    aid = roster.Area.Id;
                }
                // Sets UseActual on the caller's RosterDetail object itself, to match the
                // container's cost type.
                rd.UseActual = (container.CostType == CostType.Actual) ? true : false;
                // Every detail goes under the single weekending argument, not a week derived from
                // its own date. A range covering two weeks therefore puts both Mondays' details in
                // the same Monday group.
                RosterPlannerDetail detail = container.AddRosterDetail(aid, weekending, rd);

                if ( showEmployeeType )
                {
                    // Matches on the detail's current employee type. If no type matches, the
                    // employee-name description set by AddDetail is kept.
                    var type = employeeTypes.FirstOrDefault(o => o.Id == rd.CurrentEmployeeTypeId());
                    if (type != null)
                    {
                        detail.Description = type.Description;
                    }
                }
            }

            return container;
        }
    }
}
