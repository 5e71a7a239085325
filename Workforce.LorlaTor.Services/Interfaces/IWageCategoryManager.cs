using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The wage categories (WageRate) and their classifications (WageRateDetail).
    /// </summary>
    public interface IWageCategoryManager
    {
        IList<WageRate> RetrieveList();

        IList<WageClassification> RetrieveClassifications(Guid wageRateId);

        /// <summary>Writes the rate and replaces its classifications with the given ones.</summary>
        void Save(WageRate wageRate, IEnumerable<WageClassification> classifications);
    }
}
