/*
 * Lists each employee type returned by the employee type manager as a filter choice under the
 * EmployeeTypeFilter parameter. The filter is multi-select by default.
 */
using System.Collections.Generic;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.Filters
{
    public class EmployeeTypeFilter : AbstractFilter
    {
        #region constructors
        public EmployeeTypeFilter()
            : base("Employee Type", Core.DefaultParameters.EmployeeTypeFilter, true)
        { }
        public EmployeeTypeFilter(bool isMultiSelect)
            : base("Employee Type", Core.DefaultParameters.EmployeeTypeFilter, isMultiSelect)
        { } 
        #endregion
        #region Methods
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var list = new List<FilterResult>();

            var manager = IoC.Resolve<IEmployeeTypeManager>();
            // No site or group is read from the parameters, so the same types are offered for
            // every report. Each type becomes a choice made of its Id and Description.
            var employeeTypes = manager.RetrieveList();

            foreach (var employeeType in employeeTypes)
            {
                list.Add(new FilterResult(employeeType.Id, employeeType.Description));
            }

            return list;
        } 
        #endregion
    }
}
