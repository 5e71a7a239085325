namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// What a payroll export writes.
    /// </summary>
    public enum ExportType
    {
        Payroll,
        InfoTel,
        Employees,
        Departments,
        Locations,
        Timesheets
    }

    /// <summary>
    /// What a payroll import reads.
    /// </summary>
    public enum ImportType
    {
        None,
        ItemCodes,
        Payroll
    }
}
