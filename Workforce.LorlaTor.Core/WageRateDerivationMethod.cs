namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How a wage rate's pay is derived: its own classifications' rates, a loading on a base wage
    /// rate (WageRate.BaseWageRate, DerivedBaseLevelLoading), or a junior percentage of another
    /// rate's classification (WageRate.JuniorWageClassification).
    /// </summary>
    public enum WageRateDerivationMethod
    {
        None,
        BaseWageRate,
        JuniorClassification
    }
}
