/*
 * Keeps a group's map from employee ids to XeroEmployeeId strings. Reading joins through Employee
 * to limit the rows to the group. Saving replaces the group's whole set inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The links of the group's employees to Xero's (XeroEmployee: EmployeeId, XeroEmployeeId).
    /// </summary>
    public class XeroEmployeeDbManager : BaseDBManager, IXeroEmployeeManager
    {
        public XeroEmployeeDbManager()
        {
        }

        public XeroEmployeeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public Dictionary<Guid, string> RetrieveLinks(Guid groupId)
        {
            // ToDictionary throws if one employee has more than one link row.
            return DbQuery.Read(this, "SELECT x.EmployeeId, x.XeroEmployeeId FROM XeroEmployee x INNER JOIN Employee e ON e.ID=x.EmployeeId WHERE e.GroupId=@GroupId",
                r => Tuple.Create(r.Get<Guid>("EmployeeId"), r.Get<string>("XeroEmployeeId")), "@GroupId", groupId).ToDictionary(o => o.Item1, o => o.Item2);
        }

        public void SaveLinks(Guid groupId, Dictionary<Guid, string> links)
        {
            // The delete and the inserts commit together. If any insert throws, Complete is never
            // called and the delete is rolled back as well.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                // Every link of the group's employees is removed first, so an employee missing
                // from links loses its link, and an empty dictionary clears the whole group.
                DbQuery.Execute(this, "DELETE FROM XeroEmployee WHERE EmployeeId IN (SELECT ID FROM Employee WHERE GroupId=@GroupId)", "@GroupId", groupId);
                foreach (var link in links)
                    DbQuery.Execute(this, "INSERT INTO XeroEmployee (EmployeeId, XeroEmployeeId) VALUES (@EmployeeId, @XeroEmployeeId)", "@EmployeeId", link.Key, "@XeroEmployeeId", link.Value);
                scope.Complete();
            }
        }
    }
}
