/*
 * Lists the users who may be picked as manager. Every security user is taken in user-name order,
 * one shared SecurityManager is pointed at that user's group access key, and the user is kept only
 * if the permission check passes. The results therefore stay alphabetical, and no users gives an
 * empty list.
 */
using ReportModel;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using RENDALOR.Security;
using WorkforceManagement.Core;

namespace Workforce.Reports.Filters
{
    public class DutyManagerFilter : AbstractFilter
    {
        public DutyManagerFilter() : this(true) { }

        public DutyManagerFilter(bool isMultiSelect)
            : base("Manager", DefaultParameters.DutyManagerFilter, isMultiSelect)
        { }
        
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var groupId = parameters.GetValue<System.Guid>(DefaultParameters.GroupId);
            
            var filterResult = new List<FilterResult>();
            ISecurityUserManager securityUserManager = IoC.Resolve<ISecurityUserManager>();
            var users = securityUserManager.RetrieveList().OrderBy(o => o.UserName);

            var securityManager = new SecurityManager(new WorkforcePermissionDictionary());

            foreach(SecurityUser user in users)
            {
                // The token must be set before HasAccessTo on each pass, because the check reads
                // whichever token was set last on the shared manager.
                securityManager.SetUserToken(new UserToken(user.Group.AccessKey));

                if (securityManager.HasAccessTo(216))
                {
                    filterResult.Add(new FilterResult(user.Id, user.UserName));
                }
            }
              
            return filterResult;
        }
    }
}
