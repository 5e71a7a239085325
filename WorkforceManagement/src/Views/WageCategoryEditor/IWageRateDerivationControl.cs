/*
 * Declares change handlers for a wage rate, a derivation method and a wage classification. It also
 * declares a control interface that fills wage categories and classifications through Add and
 * Clear methods and can enable or disable each of them. The interface exposes a junior
 * classification, a base wage rate and the derivation method.
 */
using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Views.WageCategoryEditor {
    public delegate void WageRateChange(object sender, WageRate newWageRate);
    public delegate void DerviationChange(object sender, WageRateDerivationMethod newMethod);
    public delegate void WageClassificationChange(object sender, WageClassification newClassification);

    public interface IWageRateDerivationControl {
        bool EnableWageCategory { get; set; }
        bool EnableWageClassification { get; set; }

        void AddWageClassification(WageClassification wageClassification);
        void AddWageCategory(WageRate wageRate);

        void ClearWageCategory();
        void ClearClassifications();

        WageClassification JuniorWageClassification { get; }
        WageRate BaseWageRate { get; }
        WageRateDerivationMethod DerivationMethod { get; }
    }
}
