/*
 * Runs a modal wizard whose pages are created by AttachPresenter, so AttachPresenter must run
 * before Display or any Set, Load or Show method. Next picks the following page from the current
 * page and the chosen roster source, and asks the presenter to load that page's data first. The
 * presenter pushes the data back through LoadBaseRosters, LoadExistingRosters and ShowSummary.
 * m_shown records the pages visited so Back can retrace them, and Finish returns true from
 * Display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Views.RosterCreateWizard;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    /// <summary>
    /// The Create Roster wizard: hosts the pages type, source, base (shift or template) or existing
    /// roster, and summary, with Back, Next, Finish and Cancel.
    /// </summary>
    public class RosterCreateView : Form, IRosterCreateView
    {
        private RosterCreatePresenter m_presenter;
        private RosterPageTypeChoice m_typePage;
        private RosterPageSourceChoice m_sourcePage;
        private RosterPageBaseChoice m_basePage;
        private RosterPageExistingRosterChoice m_existingPage;
        private RosterPageSummary m_summaryPage;
        /// <summary>
        /// Stack of pages in the order they were visited; the last entry is the page on screen.
        /// Display resets it to just the type page.
        /// </summary>
        private readonly List<Control> m_shown = new List<Control>();
        private readonly Panel pnlPage = new Panel { Dock = DockStyle.Fill };
        private readonly Button btnBack = new Button { Text = "< &Back" };
        private readonly Button btnNext = new Button { Text = "&Next >" };
        private readonly Button btnFinish = new Button { Text = "&Finish" };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public RosterCreateView()
        {
            Text = "Create Roster";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(500, 490);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack });
            Controls.Add(pnlPage);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            // Back is enabled only when more than one page is on the stack, so removing the top
            // always leaves a page to show. Going back does not call the presenter, and each page
            // keeps what the user entered.
            btnBack.Click += delegate { m_shown.RemoveAt(m_shown.Count - 1); ShowPage(m_shown[m_shown.Count - 1]); };
            btnNext.Click += delegate { Next(); };
            // Setting DialogResult closes the modal dialog, so Display returns true.
            btnFinish.Click += delegate { DialogResult = DialogResult.OK; };
        }

        public void AttachPresenter(RosterCreatePresenter presenter)
        {
            m_presenter = presenter;
            // All pages share the one presenter and are reused for every Display, so their
            // selections persist between visits.
            m_typePage = new RosterPageTypeChoice(presenter);
            m_sourcePage = new RosterPageSourceChoice(presenter);
            m_basePage = new RosterPageBaseChoice(presenter);
            m_existingPage = new RosterPageExistingRosterChoice(presenter);
            m_summaryPage = new RosterPageSummary(presenter);
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public bool Display()
        {
            m_shown.Clear();
            m_shown.Add(m_typePage);
            ShowPage(m_typePage);
            return ShowDialog() == DialogResult.OK;
        }

        private void Next()
        {
            Control current = m_shown[m_shown.Count - 1];
            // Any case not matched below goes to the summary: a New source, or leaving the base or
            // existing-roster page. For example, Existing gives type, source, existing, then
            // summary, for a stack of four.
            Control next = m_summaryPage;
            if (current == m_typePage)
                next = m_sourcePage;
            else if (current == m_sourcePage && (m_sourcePage.RosterSource == RosterSource.Shift || m_sourcePage.RosterSource == RosterSource.Template))
                next = m_basePage;
            else if (current == m_sourcePage && m_sourcePage.RosterSource == RosterSource.Existing)
                next = m_existingPage;
            // Data is loaded each time a page is entered, so changing the source and coming back
            // reloads the list.
            if (next == m_basePage) m_presenter.LoadBaseRosters();
            if (next == m_existingPage) m_presenter.LoadExistingRosters();
            if (next == m_summaryPage) m_presenter.LoadSummary();
            m_shown.Add(next);
            ShowPage(next);
        }

        private void ShowPage(Control page)
        {
            pnlPage.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page);
            btnBack.Enabled = m_shown.Count > 1;
            btnNext.Enabled = page != m_summaryPage;
            btnFinish.Enabled = page == m_summaryPage;
            // Enter triggers Finish on the summary page and Next everywhere else.
            AcceptButton = page == m_summaryPage ? btnFinish : btnNext;
        }

        public void SetRosterTypes(bool roster, bool shift, bool template)
        {
            m_typePage.IsRosterRadioButtonEnabled = roster;
            m_typePage.IsShiftRadioButtonEnabled = shift;
            m_typePage.IsRosterTemplateRadioButtonEnabled = template;
            // The presenter is told the default choice so its roster type matches the page before
            // the user changes anything.
            m_typePage.SelectDefaultChoice();
            m_presenter.ChangeRosterType(m_typePage.RosterType);
        }

        public void ClearSites()
        {
            m_typePage.Clear();
        }

        public void AddSite(Area site, bool isSelected)
        {
            m_typePage.AddSite(site, isSelected);
        }

        public void ClearAreas()
        {
            m_typePage.ClearAreas();
        }

        public void AddArea(Area area, bool isSelected)
        {
            m_typePage.AddArea(area, isSelected);
        }

        public void SetSources(bool isNew, bool shift, bool template, bool existing, bool weekendingVisible)
        {
            m_sourcePage.IsNewEnabled = isNew;
            m_sourcePage.IsShiftEnabled = shift;
            m_sourcePage.IsTemplateEnabled = template;
            m_sourcePage.IsExistingEnabled = existing;
            m_sourcePage.IsWeekendingVisible = weekendingVisible;
            // The source is reset to New on every call, and the presenter is told so it stays in
            // step with the page.
            m_sourcePage.RosterSource = RosterSource.New;
            m_presenter.ChangeRosterSource(RosterSource.New);
        }

        public DateTime Weekending
        {
            get { return m_sourcePage.Weekending; }
            set { m_sourcePage.Weekending = value; }
        }

        public void LoadBaseRosters(string areaDescription, bool isShifts, IEnumerable<Roster> rosters)
        {
            m_basePage.AreaDescription = areaDescription;
            m_basePage.IsShiftRosters = isShifts;
            // The two flags are always opposites, so the page shows either shift rosters or
            // template rosters.
            m_basePage.IsTemplateRosters = !isShifts;
            m_basePage.Clear();
            foreach (Roster roster in rosters) m_basePage.AddRoster(roster);
            // Filter runs after all rosters are added, so it sees the full list.
            m_basePage.Filter();
        }

        public void LoadExistingRosters(IEnumerable<Roster> rosters)
        {
            m_existingPage.Clear();
            // BeginUpdate and EndUpdate bracket the additions so the list redraws once rather than
            // once per roster.
            m_existingPage.BeginUpdate();
            foreach (Roster roster in rosters) m_existingPage.AddRoster(roster);
            m_existingPage.EndUpdate();
            // The presenter gets the page's base cost type right after loading, so it has a value
            // even before the user picks one.
            m_presenter.ChangeBasedOnCostType(m_existingPage.BaseCostType);
        }

        public void FilterExistingRosters()
        {
            // The null check lets the presenter call this before AttachPresenter has created the
            // pages.
            if (m_existingPage != null) m_existingPage.Filter();
        }

        public void ShowSummary(string itemType, string area, string createFrom, DateTime weekending, bool isWeekendingVisible)
        {
            m_summaryPage.ItemType = itemType;
            m_summaryPage.Area = area;
            m_summaryPage.CreateFrom = createFrom;
            m_summaryPage.Weekending = weekending;
            m_summaryPage.IsWeekendingVisible = isWeekendingVisible;
        }

        public void DisplayWarning(string message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
