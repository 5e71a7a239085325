using DataDynamics.ActiveReports;

namespace Workforce.Reports.Core
{
    /// <summary>
    /// The labels and bound text boxes of the report classes whose layout is written in plain code
    /// rather than by the designer: Tahoma 9pt, 0.2in high.
    /// </summary>
    public static class ReportControls
    {
        public static Label Label(string text, float left, float top, float width, bool bold = false)
        {
            return new Label { Name = "lbl" + text, Text = text, Left = left, Top = top, Width = width, Height = 0.2F,
                Style = "font-family: Tahoma; font-size: 9pt" + (bold ? "; font-weight: bold" : string.Empty) };
        }

        /// <summary>A text box showing the field's value in the format (a .NET format string) or as it is.</summary>
        public static TextBox Field(string dataField, float left, float top, float width, string outputFormat = null)
        {
            return new TextBox { Name = "txt" + dataField, DataField = dataField, OutputFormat = outputFormat, Left = left, Top = top, Width = width,
                Height = 0.2F, Style = "font-family: Tahoma; font-size: 9pt" };
        }

        /// <summary>A text box adding up the field over the group named (a sub total) or the whole report.</summary>
        public static TextBox Total(string dataField, string group, float left, float top, float width, string outputFormat)
        {
            TextBox total = Field(dataField, left, top, width, outputFormat);
            total.Name = "txtTotal" + dataField;
            total.SummaryType = group == null ? SummaryType.GrandTotal : SummaryType.SubTotal;
            total.SummaryGroup = group;
            total.SummaryRunning = SummaryRunning.Group;
            return total;
        }
    }
}
