/*
 * Holds the definition and current choices of one report. These are its parameter values, allowed
 * period types, sort and top-N settings, options, toolbar buttons, filters and the selected
 * period. Filters may carry a custom type. That type goes into the same name-keyed type dictionary
 * as the default report type, which is stored under the key "Default". The adders skip duplicates
 * by reference or value, except AddButton.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace ReportModel {
    public class Report {
        private Guid id;
        private string reportName = String.Empty;
        private string reportComments = String.Empty;
        private string reportTitle = String.Empty;
        private ReportParameters m_parameters = new ReportParameters();
        // availalble periods
        private List<DatePeriodType> periodTypes = new List<DatePeriodType>();
        // sorting options
        private SortBy sortFields = new SortBy();
        // Top N options
        private TopN topN = new TopN();
        private Collection<CustomReportOption> options = new Collection<CustomReportOption>();
        private Collection<ToolbarButton> buttons = new Collection<ToolbarButton>();
        // report object
        private Dictionary<string, Type> m_reportTypes = new Dictionary<string, Type>();
        /// <summary>
        /// The dictionary key under which ReportObject keeps the default report type. A filter
        /// named "Default" would share this slot.
        /// </summary>
        private static string DefaultType = "Default";

        private ReportPeriod m_selectedPeriod = new ReportPeriod();

        private Dictionary<string, string> m_field = new Dictionary<string, string>();
        /// <summary>
        /// Top-level filters and sub-filters are kept in separate lists and are exposed read-only
        /// through Filters and SubFilters.
        /// </summary>
        private List<IReportFilter> m_filters = new List<IReportFilter>();
        private List<IReportFilter> m_subFilters = new List<IReportFilter>();

        private bool parameterSelectionRequired;

        #region constructor
        public Report() {
            // Reports require a parameter selection unless a caller turns this off.
            IsParameterSelectionRequired = true;
        }
        #endregion

        public Guid Id {
            get { return id; }
            set { id = value; }
        }

        public bool IsParameterSelectionRequired {
            get { return parameterSelectionRequired; }
            set { parameterSelectionRequired = value; }
        }

        public ReportParameters ReportParameters {
            get { return m_parameters; }
        }

        /// <summary>
        /// True for a report over the sites of the whole group rather than the current site.
        /// </summary>
        public bool IsGroupReport { get; set; }
        public IEnumerable<IReportFilter> Filters {
            get { return m_filters; }
        }

        public IEnumerable<IReportFilter> SubFilters {
            get { return m_subFilters; }
        }

        /// <summary>
        /// A repeated filter is not added to the list again. The type registration, however, uses
        /// Dictionary.Add, so a second non-null type for the same filter name throws
        /// ArgumentException.
        /// </summary>
        public void AddFilter(IReportFilter filter, Type customType) {
            if (!m_filters.Contains(filter)) m_filters.Add(filter);
            if (customType != null) {
                m_reportTypes.Add(filter.Name, customType);
            }
        }

        public void AddSubFilter(IReportFilter subFilter) {
            if (!m_subFilters.Contains(subFilter)) m_subFilters.Add(subFilter);
        }

        /// <summary>
        /// Returns null when no custom type was registered under the filter name.
        /// </summary>
        public Type CustomReportObject(string name) {
            if (m_reportTypes.ContainsKey(name)) return m_reportTypes[name];
            return null;
        }

        public void AddFilter(IReportFilter filter) {
            AddFilter(filter, null);
        }
        public Type ReportObject {
            get {
                if (!m_reportTypes.ContainsKey(DefaultType)) return null;
                return m_reportTypes[DefaultType];
            }
            // Removing the key before adding it lets a repeated set replace the earlier type
            // instead of throwing.
            set {
                if (m_reportTypes.ContainsKey(DefaultType)) m_reportTypes.Remove(DefaultType);
                m_reportTypes.Add(DefaultType, value);
            }
        }

        public string ReportName {
            get { return reportName; }
            set { reportName = value; }
        }

        /// <summary>
        /// The check compares enum values, so aliases count as duplicates. Adding Week after
        /// Weekending is a no-op, because both are 2.
        /// </summary>
        public void AddPeriodType(DatePeriodType type) {
            if (!periodTypes.Contains(type)) {
                periodTypes.Add(type);
            }
        }
        /// <summary>
        /// Removes only the first match, and does nothing if the type is absent.
        /// </summary>
        public void RemovePeriodType(DatePeriodType type) {
            periodTypes.Remove(type);
        }

        public void ClearPeriodTypes() {
            periodTypes.Clear();
        }
        public IEnumerable<DatePeriodType> PeriodTypes {
            get { return periodTypes; }
        }

        public string ReportComments {
            get { return reportComments; }
            set { reportComments = value; }
        }

        public string ReportTitle {
            get { return reportTitle; }
            set { reportTitle = value; }
        }

        public SortBy SortBy {
            get {
                return sortFields;
            }
            set {
                sortFields = value;
            }
        }

        public TopN TopN {
            get { return topN; }
            set {
                topN = value;
            }
        }

        public IEnumerable<CustomReportOption> Options {
            get {
                return options;
            }
        }

        /// <summary>
        /// Duplicates are checked by reference, because CustomReportOption does not override
        /// Equals.
        /// </summary>
        public CustomReportOption AddOption(CustomReportOption option) {
            if (!options.Contains(option)) {
                options.Add(option);
            }
            return option;
        }

        public IEnumerable<ToolbarButton> ToolbarButtons {
            get {
                return buttons;
            }
        }

        /// <summary>
        /// No duplicate check is made, so two buttons may share an Id.
        /// </summary>
        public void AddButton(ToolbarButton button) {
            buttons.Add(button);
        }

        /// <summary>
        /// Removes only the first button with that Id, and unknown Ids are ignored.
        /// </summary>
        public void RemoveButton(int id) {
            ToolbarButton b = buttons.FirstOrDefault(o => o.Id == id);
            if (b != null)
                buttons.Remove(b);
        }

        /// <summary>
        /// There is no setter, so callers change the period in place through the returned instance.
        /// </summary>
        public ReportPeriod SelectedReportPeriod {
            get { return m_selectedPeriod; }
        }
    }
}
