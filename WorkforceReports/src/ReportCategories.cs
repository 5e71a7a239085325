/*
 * Shared report category instances, each built from a fixed id string and a display title. Report
 * attributes refer to a category by the same id string, as ActualsAdjustmentReportModel does with
 * OtherCategory.
 */
using ReportModel;

namespace Workforce.Reports
{
    public static class ReportCategories
    {
        public static readonly ReportCategory RosterCategory = new ReportCategory("D22A7591-E6FE-4491-8C79-7E31B13D8C55", "Roster Reports");
        public static readonly ReportCategory EmployeeCategory = new ReportCategory("246CBE1D-6803-4e46-A6C1-0193334D3C25", "Employee Reports");
        public static readonly ReportCategory FiniancialCategory = new ReportCategory("C6881C09-E6B5-45f8-B992-81DE6A1E32E2", "Financial Reports");
        public static readonly ReportCategory OtherCategory = new ReportCategory("D6DB5B15-4248-4c5c-B391-F270D016C5F5", "Other");
    }
}
