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
}
