/*
 * Custom .NET number formats with a positive;negative pair that show negatives in parentheses, so
 * -1234.5 in Fixed becomes (1,234.50).
 */
namespace Workforce.Reports.Core
{
    public static class DefaultFormatting
    {
        public static readonly string Percentage = "0.000%;(0.000%)";

        public static readonly string Fixed = "#,##0.00;(#,##0.00)";

        public static readonly string Currency = "$#,##0.00;($#,##0.00)";
    }
}
