/*
 * Describes a report's date period: a type, plus separate fields for a range, a week-ending date
 * and a single day. The constructors set the type that matches the dates they take. Changing the
 * type later does not clear or check the other dates, so unused fields keep their values.
 */
using System;

namespace ReportModel {
    public class ReportPeriod {
        private DateTime rangeStartDate;
        private DateTime rangeEndDate;
        private DateTime weekEndDate;
        private DateTime dayDate;
        private DatePeriodType periods = DatePeriodType.None;

        /// <summary>
        /// Type None, with every date at default(DateTime).
        /// </summary>
        public ReportPeriod() { }

        /// <summary>
        /// Sets only the week-ending date and the Weekending type, so the range fields and OnDate
        /// stay default.
        /// </summary>
        public ReportPeriod(DateTime weekending) {
            weekEndDate = weekending;
            DatePeriodType = DatePeriodType.Weekending;
        }

        /// <summary>
        /// Sets only the range dates and the Range type. Start is not checked against end.
        /// </summary>
        public ReportPeriod(DateTime rangeStart, DateTime rangeEnd) {
            rangeStartDate = rangeStart;
            rangeEndDate = rangeEnd;
            DatePeriodType = DatePeriodType.Range;
        }

        public DateTime RangeStart {
            get { return rangeStartDate; }
            set { rangeStartDate = value; }
        }
        public DateTime RangeEnd {
            get { return rangeEndDate; }
            set { rangeEndDate = value; }
        }
        public DateTime Weekending {
            get { return weekEndDate; }
            set { weekEndDate = value; }
        }
        /// <summary>
        /// No constructor sets this, so a Day period needs OnDate and the type assigned through
        /// properties.
        /// </summary>
        public DateTime OnDate {
            get { return dayDate; }
            set { dayDate = value; }
        }

        public DatePeriodType DatePeriodType {
            get { return periods; }
            set { periods = value; }
        }
    }
}
