/*
 * Supplies the standard report toolbar toggles. Each getter builds a fresh ToolbarButton with a
 * fixed Id, the report parameter it drives and two labelled states. Because each access creates a
 * new object, a report can change its copy without affecting other reports that read the same
 * property. The four buttons use Ids 1001 to 1004.
 */
using ReportModel;

namespace Workforce.Reports.Core
{
    public static class DefaultToolbarButtons
    {
        public static ToolbarButton SummaryOnly
        {
            get
            {
                var button = new ToolbarButton();
                button.Id = 1003;
                button.ParameterName = DefaultParameters.SummaryOnly;

                button.AddState(new ToolbarButtonState("Full Details", true));
                button.AddState(new ToolbarButtonState("Summary", false));

                return button;
            }
        }
        
        public static ToolbarButton ProductiveHours
        {
            get
            {
                var button = new ToolbarButton();
                button.Id = 1004;
                button.ParameterName = DefaultParameters.ProductiveHoursOnly;

                button.AddState(new ToolbarButtonState("All Hours", true));
                button.AddState(new ToolbarButtonState("Productive Hours", false));

                return button;
            }
        }
        public static ToolbarButton GroupByArea
        {
            get
            {
                ToolbarButton button = new ToolbarButton();
                button.Id = 1002;
                button.ParameterName = DefaultParameters.GroupByArea;

                // Unlike SummaryOnly and ProductiveHours, the grouping buttons list their
                // false-valued state first, so here the first label pairs with false.
                button.AddState(new ToolbarButtonState("Group By Area", false));
                button.AddState(new ToolbarButtonState("UnGroup By Area", true));

                return button;
            }
        }

        public static ToolbarButton GroupByDay
        {
            get
            {
                ToolbarButton button = new ToolbarButton();
                button.Id = 1001;
                button.ParameterName = DefaultParameters.GroupByDay;

                button.AddState(new ToolbarButtonState("Group By Day", false));
                button.AddState(new ToolbarButtonState("UnGroup By Day", true));

                return button;
            }
        }
    }
}
