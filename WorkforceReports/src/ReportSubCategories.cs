/*
 * Holds the variance sub-category, which is linked to its parent by the Id of
 * ReportCategories.RosterCategory.
 */
using ReportModel;

namespace Workforce.Reports
{
    public static class ReportSubCategories
    {
        public static readonly ReportSubCategory RosterVarianceSubCategory = 
            new ReportSubCategory("56591538-5836-440E-8603-775DD4790D18", "Variance Reports", ReportCategories.RosterCategory.Id);
    }
}
