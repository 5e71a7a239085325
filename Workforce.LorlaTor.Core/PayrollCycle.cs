namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How often an employee is paid (Employee.PayrollCycleId, stored as its number; WorkforceReports's payroll
    /// cycle option: 0 weekly, 1 fortnightly, 2 monthly).
    /// </summary>
    public enum PayrollCycle
    {
        Weekly = 0,
        Fortnightly = 1,
        Monthly = 2
    }
}
