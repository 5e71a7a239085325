/*
 * Manages a group's payroll item codes and the reference ids each code is linked to. RetrieveList
 * loads the codes and attaches their links, and RetrieveLinkedCodes turns that into a map from
 * reference id to code. Save replaces a group's whole set of codes and links in one transaction.
 * RetrievePayItems lists active penalties followed by wage rates as codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The group's payroll item codes (ItemCode) and their links (ItemCodeLink).
    /// </summary>
    public class ItemCodeDbManager : BaseDBManager, IItemCodeManager
    {
        public ItemCodeDbManager()
        {
        }

        public ItemCodeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IList<ItemCode> RetrieveList(Guid groupId)
        {
            List<ItemCode> codes = DbQuery.Read(this, "SELECT Id, Code, Description FROM ItemCode WHERE GroupId=@GroupId ORDER BY Code",
                r => new ItemCode { Id = r.Get<Guid>("Id"), Code = r.Get<string>("Code"), Description = r.Get<string>("Description") }, "@GroupId", groupId);
            // All of the group's links are read in one query and attached to their codes. The join
            // to ItemCode limits the links to this group, so each link finds its code in the list
            // read above.
            foreach (var link in DbQuery.Read(this, "SELECT l.ItemCodeId, l.ReferenceId FROM ItemCodeLink l INNER JOIN ItemCode c ON c.Id=l.ItemCodeId WHERE c.GroupId=@GroupId",
                r => Tuple.Create(r.Get<Guid>("ItemCodeId"), r.Get<Guid>("ReferenceId")), "@GroupId", groupId))
                codes.Single(o => o.Id == link.Item1).Links.Add(link.Item2);
            return codes;
        }

        public Dictionary<Guid, string> RetrieveLinkedCodes(Guid groupId)
        {
            Dictionary<Guid, string> codes = new Dictionary<Guid, string>();
            // If a reference is linked to several codes, the code that comes last in Code order
            // wins, because later assignments overwrite earlier ones. A code with no links adds
            // nothing.
            foreach (ItemCode code in RetrieveList(groupId))
                foreach (Guid reference in code.Links)
                    codes[reference] = code.Code;
            return codes;
        }

        public IList<ICode> RetrievePayItems()
        {
            // Penalties come first, then wage rates labelled "Ordinary hours: " followed by their
            // description; each part is sorted on its own.
            return DbQuery.Read(this, "SELECT Id, Description FROM Penalty WHERE IsActive=1 ORDER BY Description", r => (ICode)new BaseCode(r.Get<Guid>("Id"), r.Get<string>("Description"), false))
                .Concat(DbQuery.Read(this, "SELECT ID, Description FROM WageRate ORDER BY Description", r => (ICode)new BaseCode(r.Get<Guid>("ID"), "Ordinary hours: " + r.Get<string>("Description"), false)))
                .ToList();
        }

        public void Save(Guid groupId, IEnumerable<ItemCode> codes)
        {
            // Replace-all: links are deleted before codes so that no link is left on a removed
            // code, then the given codes are inserted fresh. An empty list clears the group.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                DbQuery.Execute(this, "DELETE FROM ItemCodeLink WHERE ItemCodeId IN (SELECT Id FROM ItemCode WHERE GroupId=@GroupId)", "@GroupId", groupId);
                DbQuery.Execute(this, "DELETE FROM ItemCode WHERE GroupId=@GroupId", "@GroupId", groupId);
                foreach (ItemCode code in codes)
                {
                    // A code without an id gets a new one, written back to the caller's object so
                    // the caller sees the id that was stored.
                    if (code.Id == Guid.Empty) code.Id = Guid.NewGuid();
                    DbQuery.Execute(this, "INSERT INTO ItemCode (Id, GroupId, Code, Description) VALUES (@Id, @GroupId, @Code, @Description)",
                        "@Id", code.Id, "@GroupId", groupId, "@Code", code.Code, "@Description", code.Description);
                    // Distinct stops a repeated reference from creating duplicate link rows; each
                    // link row gets its own new id.
                    foreach (Guid reference in code.Links.Distinct())
                        DbQuery.Execute(this, "INSERT INTO ItemCodeLink (Id, ItemCodeId, ReferenceId) VALUES (@Id, @ItemCodeId, @ReferenceId)",
                            "@Id", Guid.NewGuid(), "@ItemCodeId", code.Id, "@ReferenceId", reference);
                }
                scope.Complete();
            }
        }
    }
}
