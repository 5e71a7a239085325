using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// A wage category's editor: description, active, open age, how its pay is derived (the
    /// wage rate derivation control: base rate with its loading, or a junior classification) and
    /// its classifications with their rates.
    /// </summary>
    public interface IWageCategoryEditorView
    {
        bool Display();

        void DisplayWarning(string text, string caption);

        string Description { get; set; }

        bool IsActive { get; set; }

        int OpenAge { get; set; }

        decimal Loading { get; set; }

        void ClearWageCategory();

        void ClearClassifications();

        /// <summary>A rate that this one may derive from.</summary>
        void AddWageCategory(WageRate wageRate);

        /// <summary>A classification of another rate that a junior rate may derive from.</summary>
        void AddWageClassification(WageClassification wageClassification);

        void SetDerivation(WageRateDerivationMethod method, WageRate baseWageRate, WageClassification juniorWageClassification);

        WageRateDerivationMethod DerivationMethod { get; }

        WageRate BaseWageRate { get; }

        WageClassification JuniorWageClassification { get; }

        /// <summary>The category's own classifications, as edited.</summary>
        IList<WageClassification> Classifications { get; set; }
    }
}
