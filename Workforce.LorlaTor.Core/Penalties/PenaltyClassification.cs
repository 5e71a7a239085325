namespace Workforce.LorlaTor.Core.Penalties
{
    /// <summary>
    /// The classification of a penalty type (PenaltyType.Classification, stored as its number):
    /// which of the nine penalty editors sets its rule, and so which rule the payroll engine
    /// applies (ShiftPayrollEngine lists the Penalty columns each rule reads). The code tests the numbers 3 and 9 (the wage adjustments the roster editor offers),
    /// 4 (WorkforceUpgradeDLL's weekly overtime loading plug-in) and 8 (WorkforceUpgradeDLL's day-of-week plug-in) in SQL.
    /// </summary>
    public enum PenaltyClassification
    {
        None = 0,
        Overtime = 1,
        MinimumHoursPerShift = 2,
        GeneralAllowance = 3,
        HoursPerWeek = 4,
        BreakTime = 5,
        SpecialTime = 6,
        HigherDuties = 7,
        AppliedShiftLoading = 8,
        MixedFunction = 9
    }
}
