/*
 * Lists employees as filter choices under the EmployeeFilter parameter. They come from the
 * employee manager's summary list for the GroupId parameter and the current security user's Id,
 * and each is shown by its ToString.
 */
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using ReportModel;

namespace Workforce.Reports.Filters
{
    public class EmployeeFilter : AbstractFilter
    {
        public EmployeeFilter()
            : base("Employees", DefaultParameters.EmployeeFilter, true)
        { }
        public EmployeeFilter(bool isMultiSelect)
            : base("Employees", DefaultParameters.EmployeeFilter, isMultiSelect)
        { }

        #region Implementation of Retrieve

        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var groupId = parameters.GetValue<System.Guid>(DefaultParameters.GroupId);
            var list = new List<FilterResult>();

            var manager = IoC.Resolve<IEmployeeManager>();
            // The current SecurityUser is resolved from the IoC container rather than from the
            // parameters, so a user must be registered there before Retrieve is called.
            var user = IoC.Resolve<SecurityUser>();
            var employees = manager.RetrieveSummaryList(groupId, user.Id, true);

            foreach (var employee in employees)
            {
                list.Add(new FilterResult(employee.Id, employee.ToString()));
            }

            return list;
        } 
        #endregion
    }
}
