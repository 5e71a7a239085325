/*
 * Describes one named option that a report can offer. Each option carries a title, a hint and a
 * list of parameter choices. At most one choice is meant to be selected at a time, and that is
 * kept by SelectParameter. Report.AddOption collects these options, and callers read the choices
 * back through Parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ReportModel {
    public class CustomReportOption {
        private string title = String.Empty;
        private string hint = String.Empty;
        private Collection<ReportParameter> reportParameters = new Collection<ReportParameter>();
        private string name = String.Empty;
        public CustomReportOption() {
        }

        public CustomReportOption(string title, string name)
            : this() {
            this.title = title;
            this.name = name;
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string Title {
            get { return title; }
            set { title = value; }
        }

        public string Hint {
            get { return hint; }
            set { hint = value; }
        }

        public IEnumerable<ReportParameter> Parameters {
            get { return reportParameters; }
        }

        /// <summary>
        /// Duplicates are checked by reference, because ReportParameter does not override Equals.
        /// Either way the same instance is returned, so calls can be chained.
        /// </summary>
        public ReportParameter AddParameter(ReportParameter parameter) {
            if (!reportParameters.Contains(parameter)) {
                reportParameters.Add(parameter);
            }
            return parameter;
        }

        /// <summary>
        /// Clears every flag in the list first and then sets the given one, so exactly one choice
        /// ends up selected. The parameter does not have to be in the list, and a null argument
        /// throws only after the flags are already cleared.
        /// </summary>
        public void SelectParameter(ReportParameter parameter) {
            foreach (ReportParameter p in reportParameters) {
                p.IsSelected = false;
            }
            parameter.IsSelected = true;
        }
    }
}
