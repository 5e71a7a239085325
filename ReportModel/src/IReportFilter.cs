/*
 * A filter that a report offers, which fetches its selectable values using the report's current
 * parameter values and can be tied to particular period types.
 */
using System.Collections.Generic;

namespace ReportModel {
    public interface IReportFilter {
        string Name { get; }
        string ParameterName { get; }
        bool IsMultiSelect { get; set; }
        bool IsAllSelectionRequireValues { get; set; }
        void AddPeriodTypeListener(DatePeriodType periodType);
        bool IsListening(DatePeriodType periodType);
        IEnumerable<FilterResult> Retrieve(ReportParameters parameters);
    }
}
