/*
 * Wizard page where the user picks the kind of item to create (roster, shift or roster template),
 * its site and area, and, for templates, a standard working week count. Radio button and combo box
 * events go to the attached RosterCreatePresenter. The presenter in turn fills the site and area
 * lists through AddSite and AddArea and sets which types are enabled. The week-count box is shown
 * only for a roster template, and only when it holds more than one choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views;
using Workforce.Views.Presenters;
using Workforce.Views.RosterCreateWizard;
using WorkforceManagement.Core;


namespace WorkforceManagement.Views.RosterCreateWizard
{
	public partial class RosterPageTypeChoice : UserControl
	{
        private RosterCreatePresenter m_presenter;
        public RosterPageTypeChoice(RosterCreatePresenter presenter)
        {
            // Set the font at this location
            this.Font = FontHelper.Default;

			InitializeComponent();
            // The presenter must be attached before SetupStandardWorkWeek, which reads
            // StandardWorkingWeeks and, by selecting the first item, triggers a
            // ChangeStandardWorkWeek call.
            AttachPresenter(presenter);

            label1.Font = FontHelper.Header;
            label2.Font = FontHelper.Header;
            lblStandardWorkWeek.Font = FontHelper.Header;
            SetupStandardWorkWeek();
        }

        public bool IsRosterRadioButtonEnabled
        {
            get
            {
                return rdbRoster.Enabled;
            }
            set
            {
                rdbRoster.Enabled = value;
            }
        }

        public bool IsShiftRadioButtonEnabled
        {
            get
            {
                return rdbShift.Enabled;
            }
            set
            {
                rdbShift.Enabled = value;
            }
        }

        public bool IsRosterTemplateRadioButtonEnabled
        {
            get
            {
                return rdbRosterTemplate.Enabled;
            }
            set
            {
                rdbRosterTemplate.Enabled = value;
            }
        }

        private void SetupStandardWorkWeek()
        {
            cmbStandardWorkWeek.Items.Clear();
            // Example: a StandardWorkingWeeks of 3 gives the items "1", "2" and "3", with "1"
            // selected. A value below 1 leaves the list empty, and setting index 0 then throws
            // ArgumentOutOfRangeException.
            for (int i = 1; i <= m_presenter.StandardWorkingWeeks; i++)
            {
                cmbStandardWorkWeek.Items.Add(i.ToString());
            }

            cmbStandardWorkWeek.SelectedIndex = 0;
            ShowStandardWorkWeek(false);
        }

        public void AttachPresenter(RosterCreatePresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void Clear()
        {
            SelectDefaultChoice();
            cmbSite.Items.Clear();
            cmbArea.Items.Clear();
        }

        public void SelectDefaultChoice()
        {
            // The first enabled type wins, in the order Roster, Shift, RosterTemplate. With none
            // enabled, nothing changes. Enabling or disabling a button never unchecks it, so this
            // method is what moves the selection.
            if (this.IsRosterRadioButtonEnabled)
                this.RosterType = RosterType.Roster;
            
            else if (this.IsShiftRadioButtonEnabled)
                this.RosterType = RosterType.Shift;
           
            else if (this.IsRosterTemplateRadioButtonEnabled)
                this.RosterType = RosterType.RosterTemplate;
        }


        public void ClearAreas()
        {
            cmbArea.Items.Clear();
        }

        public void AddArea(Area area, bool isSelected)
        {
            cmbArea.Items.Add(area);
            // Selecting raises SelectedIndexChanged and so calls ChangeArea. If several areas are
            // added as selected, the last one stays selected.
            if (isSelected)
                cmbArea.SelectedItem = area;
        }

        public void AddSite(Area site, bool isSelected)
        {
            cmbSite.Items.Add(site);
            if (isSelected)
                cmbSite.SelectedItem = site;
        }

        private void cmbSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No call is made while nothing is selected. An item that is not an Area would still
            // reach ChangeSite as null through the as cast.
            if (cmbSite.SelectedItem != null)
            {
                m_presenter.ChangeSite(cmbSite.SelectedItem as Area);
            }
        }

        public RosterType RosterType
        {
            get
            {
                // Shift is the fallback, and it is also returned when no button is checked.
                if (rdbRoster.Checked)
                {
                    return RosterType.Roster;
                }
                else if (rdbRosterTemplate.Checked)
                {
                    return RosterType.RosterTemplate;
                }
                else
                {
                    return RosterType.Shift;
                }

            }
            set
            {
                // Visibility is set before the button is checked. The CheckedChanged handler then
                // sets it again and reports the type, but only if the checked button actually
                // changes.
                this.ShowStandardWorkWeek(value == RosterType.RosterTemplate);
                switch (value)
                {
                    case RosterType.Roster:
                        rdbRoster.Checked = true;
                        break;
                    case RosterType.RosterTemplate:
                        rdbRosterTemplate.Checked = true;
                        break;
                    case RosterType.Shift:
                        rdbShift.Checked = true;
                        break;
                }
            }
        }


        private void ShowStandardWorkWeek(Boolean isShown)
        {
            // A list of one or no items offers nothing to choose, so it stays hidden even for a
            // template. For example, a StandardWorkingWeeks of 1 keeps the count fixed at 1.
            if (cmbStandardWorkWeek.Items.Count <= 1)
                isShown = false;

            lblStandardWorkWeek.Visible = isShown;
            cmbStandardWorkWeek.Visible = isShown;
        }

        private void rdbRoster_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is shared by all three buttons and reads the whole group rather than
            // sender, so one switch may report the same type twice.
            m_presenter.ChangeRosterType(RosterType);
            ShowStandardWorkWeek(RosterType == RosterType.RosterTemplate);
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the site handler, this passes null to ChangeArea when no area is selected.
            m_presenter.ChangeArea(cmbArea.SelectedItem as Area);
        }

        private void cmbStandardWorkWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStandardWorkWeek.SelectedItem != null)
            {
                // Items are strings such as "2", which are converted back to the number 2.
                m_presenter.ChangeStandardWorkWeek(Convert.ToInt32(cmbStandardWorkWeek.SelectedItem));
            }
        }

    }

}
