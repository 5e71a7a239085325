/*
 * Supplies the choices for the Site filter by turning each active area that the area manager
 * returns for the report's group into a result pairing its Id with its Description. The two
 * constructors differ only in whether multi-select is fixed to true or taken from the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;

namespace Workforce.Reports.Filters
{
    public class SiteFilter : AbstractFilter
    {
        public SiteFilter() : base("Site", DefaultParameters.SiteFilter, true)
        {
        }

        public SiteFilter(bool isMultiSelect) : base("Site", DefaultParameters.SiteFilter, isMultiSelect)
        {
        }
        public override IEnumerable<ReportModel.FilterResult> Retrieve(ReportParameters parameters)
        {
            var list = new List<ReportModel.FilterResult>();

            // The group id from the report parameters decides which group's sites are fetched.
            var gid = parameters.GetValue<Guid>(DefaultParameters.GroupId);

            IAreaManager am = IoC.Resolve<IAreaManager>();

            // Only areas with IsActive set are kept, and this Where runs lazily as the loop below
            // enumerates it.
            IEnumerable<Area> areaList = am.RetrieveSiteList(gid).Where(o => o.IsActive);

            //override to get area list regardless of users access if parameter is set to true.
            if (parameters.GetValue<bool>(Workforce.Reports.Core.DefaultParameters.SiteLevelSummariesView))
                areaList = am.RetrieveSiteList(gid).Where(o => o.IsActive);

            foreach (Area a in areaList)
            {
                list.Add(new ReportModel.FilterResult(a.Id, a.Description));
            }

            IEnumerable<ReportModel.FilterResult> returnResults = list;
            return returnResults;
        }
    }
}
