/*
 * Declares date-change handlers; the Before variant also receives CancelEventArgs for the pending
 * new date.
 */
using System;

using MonthCalendar;

namespace WorkforceManagement.Views {

    public delegate void DateChangeEventHandler(object source, DateTime newDate);
    public delegate void BeforeDateChangeEventHandler(object source, DateTime newDate, System.ComponentModel.CancelEventArgs args);

}
