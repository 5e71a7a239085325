// Stand-in for the project's Google Calendar link (namespace Workforce.Google, not in the
// repository): the leave planner hands it each leave day to put on, or take off, the employee's
// Google calendar. Google's calendar service cannot be had here, so nothing is sent; WorkforceManagement compiles
// this file itself.
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;

namespace Workforce.Google
{
    public static class CalendarHelper
    {
        /// <summary>
        /// Would put the day's leave on the employee's Google calendar (reminder: minutes before).
        /// </summary>
        public static void SendCalendar(IConfiguration configuration, SecurityUser user, CalendarEmployee day, int reminder)
        {
        }

        /// <summary>
        /// Would take the day's leave off the employee's Google calendar.
        /// </summary>
        public static void RemoveCalendar(IConfiguration configuration, SecurityUser user, CalendarEmployee day)
        {
        }
    }
}
