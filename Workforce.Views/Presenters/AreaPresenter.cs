/*
 * Moves an area's values into its screen and applies each edit directly to that same Area object;
 * it saves nothing itself. Display must run first, because it records the area the setters work
 * on. Until then every setter does nothing.
 */
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Shows an area and edits its grace period (Area.GracePeriod; none while disabled). No command
    /// in the program opens the area screen.
    /// </summary>
    public class AreaPresenter
    {
        private readonly IAreaView m_view;
        private Area m_area;

        public AreaPresenter(IAreaView view)
        {
            m_view = view;
        }

        /// <summary>Shows the area; true when the screen is closed with OK (or at once when it is not modal).</summary>
        public bool Display(Area area)
        {
            m_area = area;
            m_view.Presenter = this;
            m_view.Title = area.Description;
            m_view.AreaDescription = area.Description;
            GracePeriod grace = area.GracePeriod;
            // With no grace period the fields are not written, so they show whatever the view held
            // before.
            m_view.IsGracePeriodEnabled = grace != null;
            if (grace != null)
            {
                m_view.GracePeriodClockOnMinutes = grace.ClockOn;
                m_view.GracePeriodClockOffMinutes = grace.ClockOff;
                m_view.GracePeriodTotalBreakMinutes = grace.TotalLength;
                m_view.GracePeriodStartIncrement = grace.StartIncrement;
                m_view.GracePeriodEndIncrement = grace.EndIncrement;
                m_view.GracePeriodBreakLengthIncrement = grace.BreakLengthIncrement;
            }
            return m_view.Display();
        }

        public void SetGracePeriodEnabled(bool enabled)
        {
            // Ignored until Display has recorded an area.
            if (m_area == null) return;
            // Disabling discards the grace period and its values. Enabling again starts a new one
            // tied to the area's Id with default values, rather than restoring the old ones.
            if (!enabled)
                m_area.GracePeriod = null;
            else if (m_area.GracePeriod == null)
                m_area.GracePeriod = new GracePeriod { ReferenceId = m_area.Id };
        }

        public void SetGracePeriodClockOn(int minutes) { Edit(g => g.ClockOn = minutes); }
        public void SetGracePeriodClockOff(int minutes) { Edit(g => g.ClockOff = minutes); }
        public void SetGracePeriodTotalBreak(int minutes) { Edit(g => g.TotalLength = minutes); }
        public void SetGracePeriodStartIncrement(int minutes) { Edit(g => g.StartIncrement = minutes); }
        public void SetGracePeriodEndIncrement(int minutes) { Edit(g => g.EndIncrement = minutes); }
        public void SetGracePeriodBreakLengthIncrement(int minutes) { Edit(g => g.BreakLengthIncrement = minutes); }

        private void Edit(System.Action<GracePeriod> change)
        {
            // Edits take effect only while a grace period exists, so a value set while it is
            // disabled is dropped, not kept for later.
            if (m_area != null && m_area.GracePeriod != null) change(m_area.GracePeriod);
        }
    }
}
