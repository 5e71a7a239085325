/*
 * Base for report filters. Each subclass supplies a display name, the ReportParameters key its
 * selection is stored under, and whether several values may be chosen, and it implements Retrieve
 * to list the selectable id and description pairs. The class also keeps a list of date period
 * types the filter responds to, which callers fill with AddPeriodTypeListener and test with
 * IsListening.
 */
using System.Collections.Generic;
using System.Linq;
using ReportModel;

namespace Workforce.Reports.Filters
{
    public abstract class AbstractFilter : IReportFilter
    {
        private string name;
        private string parameterName;
        private bool isMultiSelect = false;

        List<DatePeriodType> mPeriodTypeListeners = new List<DatePeriodType>();

        public AbstractFilter(string filterName, string parameterName, bool isMultiSelect)
        {
            this.Name = filterName;
            this.ParameterName = parameterName;
            this.IsMultiSelect = isMultiSelect;
            // Both flags start false; callers opt in by setting the public properties after
            // construction.
            this.IsAllSelectionRequireValues = false;
            this.ForceSelection = false;
        }

        public abstract IEnumerable<FilterResult> Retrieve(ReportParameters parameters);

        public string Name
        {
            get { return name; }
            private set { this.name = value; }
        }

        public string ParameterName
        {
            get { return parameterName; }
            private set { this.parameterName = value; }
        }

        public bool IsMultiSelect
        {
            get { return isMultiSelect; }
            set { isMultiSelect = value; }
        }

        public void AddPeriodTypeListener(DatePeriodType periodType)
        {
            mPeriodTypeListeners.Add(periodType);
        }

        public bool IsListening(DatePeriodType periodType)
        {
            return mPeriodTypeListeners.Any(o => o == periodType);
        }

        public bool IsAllSelectionRequireValues { get; set; }

        public bool ForceSelection { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
