/*
 * Identifies toolbar buttons by fixed integer values numbered from 1001 through 1007.
 */
namespace Workforce.Reports.Core
{
    public enum ToolbarButtonId
    {
        GroupByDay = 1001,
        GroupByArea = 1002,
        SummaryOnly = 1003,
        ProductiveHours = 1004,
        Properties = 1005,
        SaveAs = 1006,
        Close = 1007
    }
}
