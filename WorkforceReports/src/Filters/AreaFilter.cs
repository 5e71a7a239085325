/*
 * Offers the active areas of the report's site as filter choices under the AreaFilter parameter.
 * Choices are multi-select unless the filter is constructed with false.
 */
using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using ReportModel;

namespace Workforce.Reports.Filters
{
    public class AreaFilter : AbstractFilter
    {
        #region Constructors

        public AreaFilter()
            : base("Area", DefaultParameters.AreaFilter, true)
        { }

        public AreaFilter(bool isMultiSelect)
            : base("Area", DefaultParameters.AreaFilter, isMultiSelect)
        { }
        #endregion
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            List<FilterResult> list = new List<FilterResult>();

            // SiteId is read from the parameters, so the site must be chosen before this filter is
            // filled, and changing the site changes the choices offered.
            Guid siteId = parameters.GetValue<Guid>(DefaultParameters.SiteId);

            var manager = IoC.Resolve<IAreaManager>();
            var areas = manager.RetrieveActiveAreaList(siteId);

            foreach (var area in areas)
            {
                // Each area's Id is what gets stored as the selection, while its Description is
                // what the user sees.
                list.Add(new FilterResult(area.Id, area.Description));
            }

            return list;
        }
    }
}
