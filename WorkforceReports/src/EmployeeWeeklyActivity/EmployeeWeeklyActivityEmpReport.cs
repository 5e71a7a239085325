namespace Workforce.Reports.EmployeeWeeklyActivity
{
    /// <summary>
    /// The rostered hours of the period with the paid leave of each employee, grouped by employee,
    /// with the employee's total (the rows of EmployeeWeeklyActivityAreaReport.Activity).
    /// </summary>
    public class EmployeeWeeklyActivityEmpReport : EmployeeWeeklyActivityAreaReport
    {
        public EmployeeWeeklyActivityEmpReport(ReportModel.Report report)
            : base(report, "Employee Activity", "Employee", "Area", "Employee, Date, Area")
        {
        }
    }
}
