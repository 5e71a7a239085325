/*
 * Lists the kinds of date period a report can offer, with extra names mapped onto the same
 * underlying values.
 */
using System;

namespace ReportModel {
    public enum DatePeriodType {
        None = 0,
        Day = 1,
        Weekending = 2,
        Range = 3,
        Template = 4,
        // Names the reports (WorkforceReports) give the same periods.
        Date = Day,
        SingleDate = Day,
        Week = Weekending,
        WeekEnding = Weekending,
        Weekly = Weekending,
        DateRange = Range,
        Custom = Range,
        CustomRange = Range,
        // Periods the reports offer besides.
        Today,
        Tomorrow,
        ThisWeek,
        WeekToDate,
        Period,
        Periods,
        RosterCycle,
        SINGLE_DAY = Day,
        CurrentWeek = ThisWeek,
        /// <summary>
        /// SINGLE_DAY and CurrentWeek restart the count at 1 and 6, so Yesterday is pinned to 11
        /// and Fortnight then follows as 12.
        /// </summary>
        Yesterday = RosterCycle + 1,
        Fortnight,
        Fortnightly = Fortnight,
        Month,
        Monthly = Month,
        Financial,
        Calendar,
        StaffPeriod,
        Days,
        Weeks,
        Months
    }
}
