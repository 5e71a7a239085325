namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The kinds of work (Employee.WorkTypeId, rows of table WorkType) that the code tells apart.
    /// </summary>
    public enum EmployeeWorkType
    {
        FullTime = 1,
        PartTime = 2,
        Casual = 3,
        AlwaysOnCall = 4
    }

    /// <summary>
    /// The work type of employee types that pay absence (leave) rather than worked time; their
    /// shifts show no hourly rate in the roster editor.
    /// </summary>
    public enum WorkTypes
    {
        Absence = 5
    }
}
