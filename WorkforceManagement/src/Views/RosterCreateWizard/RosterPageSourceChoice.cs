/*
 * Wizard page where the user picks what a new roster is built from (new, shift, template or
 * existing) and its week-ending date. Each radio button's CheckedChanged and the picker's
 * ValueChanged are forwarded to the attached RosterCreatePresenter. The presenter drives the page
 * back through the enable, visibility, selection and date properties. A presenter must be attached
 * whenever those events can fire, because the handlers use m_presenter without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Workforce.Views;
using Workforce.Views.Presenters;
using Workforce.Views.RosterCreateWizard;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    public partial class RosterPageSourceChoice : UserControl
    {
        private RosterCreatePresenter m_presenter;

        public RosterPageSourceChoice(RosterCreatePresenter presenter)
        {
            // Set the font at this location
            this.Font = FontHelper.Default;

            // InitializeComponent checks rdbNew and sets the picker's date before wiring their
            // events, so no handler reaches m_presenter before AttachPresenter below assigns it.
            InitializeComponent();

            // Header fonts are applied after InitializeComponent so that these two labels differ
            // from the default font the other child controls take from this control.
            label1.Font = FontHelper.Header;
            lblWeekending.Font = FontHelper.Header;


            AttachPresenter(presenter);
        }

        public void AttachPresenter(RosterCreatePresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;
            // The picker's start day is set only here, so it follows whichever presenter was
            // attached last.
            weekendingDateTimePicker1.StartDayOfWeek = m_presenter.StartDayOfWeek;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public DateTime Weekending
        {
            get
            {
                return weekendingDateTimePicker1.Value;
            }
            set
            {
                weekendingDateTimePicker1.Value = value;
            }
        }


        public bool IsWeekendingVisible
        {
            get
            {
                return weekendingDateTimePicker1.Visible;
            }
            set
            {
                // Label and picker are shown or hidden together, but the getter reads only the
                // picker.
                weekendingDateTimePicker1.Visible = value;
                lblWeekending.Visible = value;
            }
        }

        public bool IsNewEnabled
        {
            get
            {
                return rdbNew.Enabled;
            }
            set
            {
                rdbNew.Enabled = value;
            }
        }

        public bool IsShiftEnabled
        {
            get
            {
                return rdpShift.Enabled;
            }
            set
            {
                rdpShift.Enabled = value;
            }
        }

        public bool IsTemplateEnabled
        {
            get
            {
                return rdpTemplate.Enabled;
            }
            set
            {
                rdpTemplate.Enabled = value;
            }
        }

        public bool IsExistingEnabled
        {
            get
            {
                return rdpExisting.Enabled;
            }
            set
            {
                rdpExisting.Enabled = value;
            }
        }


        public void SelectDefaultChoice()
        {
            // The first enabled source wins, in the order Existing, Template, Shift, New. If none
            // is enabled, the selection stays as it is. When the checked button actually changes,
            // SourceChanged runs and the presenter learns the new source.
            if (this.IsExistingEnabled)
                this.RosterSource = RosterSource.Existing;
            else if (this.IsTemplateEnabled)
                this.RosterSource = RosterSource.Template;
            else if (this.IsShiftEnabled)
                this.RosterSource = RosterSource.Shift;
            else if (this.IsNewEnabled)
                this.RosterSource = RosterSource.New;
        }

        public RosterSource RosterSource
        {
            get
            {
                // When no button is checked, New is returned as the fallback.
                if (rdbNew.Checked)
                    return RosterSource.New;
                else if (rdpExisting.Checked)
                    return RosterSource.Existing;
                else if (rdpShift.Checked)
                    return RosterSource.Shift;
                else if (rdpTemplate.Checked)
                    return RosterSource.Template;
                else
                    return RosterSource.New;
            }
            set
            {
                // Checking one button unchecks the others in the same container. A value outside
                // the four cases leaves the selection unchanged.
                switch (value)
                {
                    case RosterSource.Existing:
                        rdpExisting.Checked = true;
                        break;
                    case RosterSource.New:
                        rdbNew.Checked = true;
                        break;
                    case RosterSource.Shift:
                        rdpShift.Checked = true;
                        break;
                    case RosterSource.Template:
                        rdpTemplate.Checked = true;
                        break;
                }
            }
        }

        private void SourceChanged(object sender, EventArgs e)
        {
            // This handler is wired to all four buttons, so one switch raises it for the button
            // being cleared and again for the one being set. As a result, the presenter may
            // receive the same source twice. When nothing is checked, no call is made.
            if (rdbNew.Checked)
                m_presenter.ChangeRosterSource(RosterSource.New);
            else if (rdpExisting.Checked)
                m_presenter.ChangeRosterSource(RosterSource.Existing);
            else if (rdpShift.Checked)
                m_presenter.ChangeRosterSource(RosterSource.Shift);
            else if (rdpTemplate.Checked)
                m_presenter.ChangeRosterSource(RosterSource.Template);
        }


        private void weekendingDateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            m_presenter.ChangeWeekending(weekendingDateTimePicker1.Value);
        }


    }
}
