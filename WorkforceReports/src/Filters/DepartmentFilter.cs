/*
 * Offers the site's active departments as filter choices under the DepartmentFilter parameter,
 * fetched through the area manager.
 */
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using ReportModel;

namespace Workforce.Reports.Filters
{
    public class DepartmentFilter : AbstractFilter
    {
        public DepartmentFilter()
            : base("Department", DefaultParameters.DepartmentFilter, true)
        { }
        public DepartmentFilter(bool isMultiSelect)
            : base("Department", DefaultParameters.DepartmentFilter, isMultiSelect)
        { }

        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            List<FilterResult> list = new List<FilterResult>();

            var siteId = parameters.GetValue<System.Guid>(DefaultParameters.SiteId);

            var manager = IoC.Resolve<IAreaManager>();
            // Inactive departments are removed here by checking IsActive, whereas AreaFilter asks
            // the manager for active areas directly. The variable named areas holds these
            // departments.
            var areas = manager.RetrieveDepartments(siteId).Where(o => o.IsActive);

            foreach (var area in areas)
            {
                list.Add(new FilterResult(area.Id, area.Description));
            }

            return list;
        }
    }
}
