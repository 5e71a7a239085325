/*
 * Shows and edits the public calendar days through ICalendarManager for a window of three calendar
 * years around today, and enables create and delete by the user's rights. Display attaches the
 * presenter to the view while the view runs and always detaches it afterwards. Meanwhile the view
 * reads Days and calls AddDay and RemoveDay.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The group's public calendar (CalendarPublic): its days of last, this and next year shown,
    /// days added and removed.
    /// </summary>
    public class PublicCalendarPresenter : IDisposable
    {
        /// <summary>
        /// Rights of "Public Calendar": Delete, Create.
        /// </summary>
        private const int PublicCalendarDelete = 149, PublicCalendarCreate = 150;

        private readonly IPublicCalendarView m_view;
        private readonly ICalendarManager m_calendarManager;
        private readonly SecurityManager m_security;

        public PublicCalendarPresenter(IPublicCalendarView view, ICalendarManager calendarManager, SecurityManager security)
        {
            m_view = view;
            m_calendarManager = calendarManager;
            m_security = security;
        }

        public void Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                m_view.IsCreateEnabled = m_security.HasAccessTo(PublicCalendarCreate);
                m_view.IsDeleteEnabled = m_security.HasAccessTo(PublicCalendarDelete);
                m_view.Display();
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        public IEnumerable<CalendarPublic> Days
        {
            // Recomputed from today on every get, so the window moves when the year changes.
            // Example: a current year Y gives 1 January of Y-1 to 31 December of Y+1, both days
            // included.
            get { return m_calendarManager.RetrievePublicCalendar(new DateTime(DateTime.Today.Year - 1, 1, 1), new DateTime(DateTime.Today.Year + 1, 12, 31)); }
        }

        public void AddDay(DateTime date, string description, PublicDayType type)
        {
            // Only the date part is kept, so any time of day is dropped; nothing here checks
            // whether the day is already on the calendar.
            m_calendarManager.CreatePublicCalendar(new CalendarPublic { CalendarDate = date.Date, Description = description, DayTypeCode = type });
        }

        public void RemoveDay(CalendarPublic day)
        {
            // Deletes by Id alone.
            m_calendarManager.DeletePublicCalendar(day.Id);
        }

        public void Dispose()
        {
        }
    }
}
