using System;

namespace ReportModel {
    /// <summary>
    /// None is zero, so an unset period type reads as None.
    /// </summary>
    public enum DatePeriodType {
        None = 0,
        Day = 1,
        Weekending = 2,
        Range = 3,
        Template = 4
    }
}
