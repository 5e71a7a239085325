/*
 * A single selectable choice within a CustomReportOption. It holds a caption, a value string, a
 * selection flag and a hint. It can also carry a replacement report type for choices that change
 * the report. Equality is by reference, because Equals is not overridden, and that is what
 * CustomReportOption relies on to skip duplicates.
 */
using System;

namespace ReportModel {
    public class ReportParameter {
        /// <summary>
        /// None of the constructors set this, so it stays 0 until assigned.
        /// </summary>
        private int itemIndex;
        private string caption = string.Empty;
        private bool isSelected;
        private string onValue = string.Empty;
        private string hint = string.Empty;
        private bool isReportModifier;
        private Type newReport;

        public ReportParameter() { }
        public ReportParameter(string caption, string onValue)
            : this() {
            this.caption = caption;
            this.onValue = onValue;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so caption and value are set before the
        /// selection flag.
        /// </summary>
        public ReportParameter(string caption, string onValue, bool isSelected)
            : this(caption, onValue) {
            this.isSelected = isSelected;
        }

        public int ItemIndex {
            get { return itemIndex; }
            set { itemIndex = value; }
        }

        public string Caption {
            get { return caption; }
            set { caption = value; }
        }

        public bool IsSelected {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public string OnValue {
            get { return onValue; }
            set { onValue = value; }
        }

        public string Hint {
            get { return hint; }
            set { hint = value; }
        }

        public bool IsReportModifier {
            get { return isReportModifier; }
            set { isReportModifier = value; }
        }

        /// <summary>
        /// The report type tied to this choice. It is null unless assigned.
        /// </summary>
        public Type NewReport {
            get { return newReport; }
            set { newReport = value; }
        }

        /// <summary>
        /// Returns Caption, so list controls show the caption.
        /// </summary>
        public override string ToString() {
            return Caption;
        }
    }
}
