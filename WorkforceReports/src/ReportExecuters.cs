/*
 * Names of the report executers, kept as shared string constants.
 */
namespace Workforce.Reports
{
    public static class ReportExecuters
    {
        public static readonly string Standard = "Standard";
        public static readonly string RosterPlanner = "RosterPlanner";
    }
}
