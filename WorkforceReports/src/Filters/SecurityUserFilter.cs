/*
 * Lists security users from the security user manager as filter choices under the
 * SecurityUserFilter parameter. Each user is keyed by its Id and shown by its UserName, and the
 * filter is multi-select unless built with false.
 */
using System.Collections.Generic;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;

namespace Workforce.Reports.Filters
{
    public class SecurityUserFilter : AbstractFilter
    {
        #region constructors
        public SecurityUserFilter() : this(true) { }

        public SecurityUserFilter(bool isMultiSelect)
            : base("Users", DefaultParameters.SecurityUserFilter, isMultiSelect)
        { } 
        #endregion
        #region Methods
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var groupId = parameters.GetValue<System.Guid>(DefaultParameters.GroupId);
            var list = new List<FilterResult>();

            var manager = IoC.Resolve<ISecurityUserManager>();
            // The list is fetched without any site or group argument, so it does not narrow with
            // the report's GroupId.
            var securityUsers = manager.RetrieveList();

            foreach (var securityUser in securityUsers)
            {
                list.Add(new FilterResult(securityUser.Id, securityUser.UserName));
            }

            return list;
        } 
        #endregion
    }
}
