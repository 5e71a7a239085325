using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Views
{
    /// <summary>
    /// The week-ending date that the main form and the views work on: back a week, a date picker, on a week.
    /// Current always holds a week ending for StartDayOfWeek; the roster cycle is kept for the views that read it.
    /// </summary>
    public class DateController : UserControl
    {
        private readonly Button btnPrevious = new Button();
        private readonly DateTimePicker picker = new DateTimePicker();
        private readonly Button btnNext = new Button();
        private DateTime m_current = DateTime.MinValue;

        /// <summary>Raised before Current changes; setting Cancel keeps the old date.</summary>
        public event BeforeDateChangeEventHandler OnBeforeDateChange;
        /// <summary>Raised after Current has changed.</summary>
        public event DateChangeEventHandler OnDateChanged;

        public DateController()
        {
            btnPrevious.Text = "<";
            btnPrevious.Dock = DockStyle.Left;
            btnPrevious.Width = 30;
            btnPrevious.Click += delegate { Current = Current.AddDays(-7); };
            btnNext.Text = ">";
            btnNext.Dock = DockStyle.Right;
            btnNext.Width = 30;
            btnNext.Click += delegate { Current = Current.AddDays(7); };
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "'Week ending' ddd dd/MM/yyyy";
            picker.Dock = DockStyle.Fill;
            picker.ValueChanged += delegate { Current = picker.Value; };
            Controls.Add(picker);
            Controls.Add(btnPrevious);
            Controls.Add(btnNext);
            Size = new Size(254, 33);
            StartDayOfWeek = DayOfWeek.Monday;
        }

        public DayOfWeek StartDayOfWeek { get; set; }

        public RosterCycle RosterCycle { get; set; }

        public DateTime RosterCycleStartDate { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Current
        {
            get { return m_current; }
            set
            {
                DateTime weekending = DateUtilities.Weekending(value.Date, StartDayOfWeek);
                if (weekending == m_current)
                {
                    picker.Value = weekending;
                    return;
                }
                CancelEventArgs args = new CancelEventArgs();
                if (OnBeforeDateChange != null) OnBeforeDateChange(this, weekending, args);
                if (args.Cancel)
                {
                    picker.Value = m_current == DateTime.MinValue ? picker.Value : m_current;
                    return;
                }
                m_current = weekending;
                picker.Value = weekending;
                if (OnDateChanged != null) OnDateChanged(this, weekending);
            }
        }
    }
}
