/*
 * Lists the adjustment reason codes from the code manager as filter choices under the
 * AdjustmentReasonFilter parameter. The parameterless constructor allows multiple selection.
 */
using System.Collections.Generic;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Filters
{
    public class AdjustmentReasonFilter : AbstractFilter
    {
        #region constructors
        public AdjustmentReasonFilter()
            : this(true)
        { }
        public AdjustmentReasonFilter(bool isMultiSelect)
            : base("AdjustmentReasons", DefaultParameters.AdjustmentReasonFilter, isMultiSelect)
        {   }
        #endregion
        #region Methods
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var list = new List<FilterResult>();

            var manager = IoC.Resolve<ICodeManager>();
            // The report parameters are not read, so the same reasons are offered whatever site is
            // chosen. Each code becomes one choice made of its Id and Description.
            var sites = manager.RetrieveList(NonStaticCode.AdjustmentReasons);

            foreach (var site in sites)
                list.Add(new FilterResult(site.Id, site.Description));

            return list;
        } 
        #endregion
    }
}
