/*
 * Reads and saves wage categories together with their classifications. RetrieveList loads every
 * category in one query, then links each one's base category to the matching loaded object. Save
 * writes a category and brings its stored classifications into line with the given list inside one
 * transaction, so a failure leaves neither changed.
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
    /// The wage categories (WageRate: description, active, open age, base rate and loading, junior
    /// classification) and their classifications (WageRateDetail: description, category, rate).
    /// </summary>
    public class WageCategoryDbManager : BaseDBManager, IWageCategoryManager
    {
        public WageCategoryDbManager()
        {
        }

        public WageCategoryDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IList<WageRate> RetrieveList()
        {
            // Empty base and junior ids become null; any other id becomes a stub holding only its
            // Id.
            List<WageRate> rates = DbQuery.Read(this, "SELECT ID, Description, IsActive, OpenAge, BaseWageRateId, DerivedBaseLevelLoading, JuniorWageClassificationId FROM WageRate ORDER BY Description",
                r => new WageRate
                {
                    Id = r.Get<Guid>("ID"),
                    Description = r.Get<string>("Description"),
                    IsActive = r.Get<bool>("IsActive"),
                    OpenAge = r.Get<int>("OpenAge"),
                    BaseWageRate = r.Get<Guid>("BaseWageRateId") == Guid.Empty ? null : new WageRate { Id = r.Get<Guid>("BaseWageRateId") },
                    DerivedBaseLevelLoading = r.Get<decimal>("DerivedBaseLevelLoading"),
                    JuniorWageClassification = r.Get<Guid>("JuniorWageClassificationId") == Guid.Empty ? null : new WageClassification { Id = r.Get<Guid>("JuniorWageClassificationId") }
                });
            // Stubs are swapped for the loaded categories, so if B's base is A, B.BaseWageRate
            // becomes the same object as A in the list. A base id not found in the list keeps its
            // stub, and junior classifications always stay stubs.
            foreach (WageRate rate in rates.Where(o => o.BaseWageRate != null))
                rate.BaseWageRate = rates.FirstOrDefault(o => o.Id == rate.BaseWageRate.Id) ?? rate.BaseWageRate;
            return rates;
        }

        public IList<WageClassification> RetrieveClassifications(Guid wageRateId)
        {
            // Classifications come sorted by Category, then by Description.
            return DbQuery.Read(this, "SELECT ID, Description, Category, Rate FROM WageRateDetail WHERE WageRateID=@WageRateId ORDER BY Category, Description",
                r => new WageClassification { Id = r.Get<Guid>("ID"), Description = r.Get<string>("Description"), Category = r.Get<int>("Category"), Rate = r.Get<decimal>("Rate") },
                "@WageRateId", wageRateId);
        }

        public void Save(WageRate wageRate, IEnumerable<WageClassification> classifications)
        {
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                // An empty Id marks a new category: it gets a fresh Id, written back onto the
                // object, and an INSERT. Any other Id leads to an UPDATE.
                bool isNew = wageRate.Id == Guid.Empty;
                if (isNew) wageRate.Id = Guid.NewGuid();
                DbQuery.Execute(this, isNew
                    ? "INSERT INTO WageRate (ID, Description, IsActive, OpenAge, BaseWageRateId, DerivedBaseLevelLoading, JuniorWageClassificationId) VALUES (@Id, @Description, @IsActive, @OpenAge, @Base, @Loading, @Junior)"
                    : "UPDATE WageRate SET Description=@Description, IsActive=@IsActive, OpenAge=@OpenAge, BaseWageRateId=@Base, DerivedBaseLevelLoading=@Loading, JuniorWageClassificationId=@Junior WHERE ID=@Id",
                    "@Id", wageRate.Id, "@Description", wageRate.Description, "@IsActive", wageRate.IsActive, "@OpenAge", wageRate.OpenAge,
                    "@Base", wageRate.BaseWageRate == null ? null : (object)wageRate.BaseWageRate.Id, "@Loading", wageRate.DerivedBaseLevelLoading,
                    "@Junior", wageRate.JuniorWageClassification == null ? null : (object)wageRate.JuniorWageClassification.Id);
                // The list is copied once, so a lazy sequence is not enumerated repeatedly. A null
                // classifications argument throws here, and the category write above is rolled
                // back.
                List<WageClassification> kept = classifications.ToList();
                // Stored classifications whose Id is missing from the list are deleted. New ones
                // still have empty Ids at this point, so they match nothing stored.
                foreach (WageClassification old in RetrieveClassifications(wageRate.Id).Where(o => !kept.Any(k => k.Id == o.Id)))
                    DbQuery.Execute(this, "DELETE FROM WageRateDetail WHERE ID=@Id", "@Id", old.Id);
                foreach (WageClassification classification in kept)
                {
                    // Classifications follow the same rule as the category: an empty Id gets a new
                    // Id, written back onto the object, and an INSERT.
                    bool isNewClassification = classification.Id == Guid.Empty;
                    if (isNewClassification) classification.Id = Guid.NewGuid();
                    // The UPDATE also matches WageRateID, so a classification belonging to another
                    // category is left untouched.
                    DbQuery.Execute(this, isNewClassification
                        ? "INSERT INTO WageRateDetail (ID, WageRateID, Description, Category, Rate) VALUES (@Id, @WageRateId, @Description, @Category, @Rate)"
                        : "UPDATE WageRateDetail SET Description=@Description, Category=@Category, Rate=@Rate WHERE ID=@Id AND WageRateID=@WageRateId",
                        "@Id", classification.Id, "@WageRateId", wageRate.Id, "@Description", classification.Description, "@Category", classification.Category, "@Rate", classification.Rate);
                }
                // This is only reached when every statement succeeded; otherwise disposing the
                // scope rolls all of them back.
                scope.Complete();
            }
        }
    }
}
