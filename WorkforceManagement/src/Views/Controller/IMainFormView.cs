/*
 * Declares a main-form view whose DateChanged method receives the current date.
 */
using System;

using MonthCalendar;

namespace WorkforceManagement.Views.Controller {
    public interface IMainFormView {
        void DateChanged(DateTime current);
    }
}
