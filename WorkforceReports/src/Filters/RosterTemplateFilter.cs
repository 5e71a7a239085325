/*
 * Lists roster templates for the chosen site and template week. Both constructors run AddListener,
 * so the filter registers the same four period types whatever its selection mode. Retrieve reads
 * the group, site and week from the report parameters. It loads the group's rosters with Template
 * status and keeps those whose area lies on the site and whose standard working week equals the
 * requested number.
 */
using System;
using System.Collections.Generic;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using System.Linq;

namespace Workforce.Reports.Filters
{
    public class RosterTemplateFilter : AbstractFilter
    {
        public RosterTemplateFilter() : base("Roster Template", DefaultParameters.RosterTemplateFilter, true)
        {
            AddListener();
        }

        public RosterTemplateFilter(bool isMultiSelect)
            : base("Roster Template", DefaultParameters.RosterTemplateFilter, isMultiSelect)
        {
            AddListener(); 
        }

        private void AddListener()
        {
            this.IsAllSelectionRequireValues = true;
            this.AddPeriodTypeListener(DatePeriodType.ThisWeek);
            this.AddPeriodTypeListener(DatePeriodType.SingleDate);
            this.AddPeriodTypeListener(DatePeriodType.DateRange);
            this.AddPeriodTypeListener(DatePeriodType.WeekEnding);
        }
        
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var filterResult = new List<FilterResult>();

            var groupId = parameters.GetValue<Guid>(DefaultParameters.GroupId);
            var siteId = parameters.GetValue<Guid>(DefaultParameters.SiteId);
            var templateWeekNumber = parameters.GetValue<int>(DefaultParameters.TemplateWeekNumber, 0);

            // A missing week number defaults to 0. In that case no rosters are loaded and an empty
            // list is returned.
            if (templateWeekNumber != 0)
            {
                IRosterManager rosterManager = IoC.Resolve<IRosterManager>();

                var templates = rosterManager.RetrieveList(groupId, RosterStatus.Template);
                
                // For example, with week 2 requested, a template on the right site whose
                // StandardWorkingWeek is 1 is dropped.
                var filteredTemplate = templates
                    .Where(o => (o.Area.SiteId == siteId &&
                              o.StandardWorkingWeek == templateWeekNumber))
                    .ToList();


                foreach(Roster template in filteredTemplate)
                {
                    filterResult.Add(new FilterResult(template.Id, template.Description));
                }
            }

            return filterResult;
        }
    }
}
