using System;
using System.ComponentModel;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Controls
{
    /// <summary>
    /// A date picker that, with EnforceWeekending, moves any date chosen onto the last day of its
    /// week (weeks start on StartDayOfWeek).
    /// </summary>
    public class WeekendingDateTimePicker : DateTimePicker
    {
        public WeekendingDateTimePicker(IContainer container)
        {
            container.Add(this);
        }

        public bool EnforceWeekending { get; set; }

        public DayOfWeek StartDayOfWeek { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            DateTime weekending = DateUtilities.Weekending(Value.Date, StartDayOfWeek);
            if (EnforceWeekending && Value != weekending)
                Value = weekending;
            else
                base.OnValueChanged(eventargs);
        }
    }
}
