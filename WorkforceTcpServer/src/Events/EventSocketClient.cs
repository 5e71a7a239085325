/*
 * Listens on a RENDALOR web socket for subscribed event messages and writes what they carry into
 * the workforce data behind the injected managers. The constructor reads the connection settings
 * from configuration, builds the socket client and attaches its handlers. StartSocketListener
 * connects the client and StopSocketListener disconnects it. Each message reaches
 * SocketMessageReceived, which logs it and routes it by topic to the auction, employee
 * availability, leave request or roster detail processor. Each processor parses the JSON payload,
 * looks up the records it needs and saves the result. Leave processing shares two date-keyed
 * dictionaries held as fields; they are cleared at the start of each call, filled while rows are
 * converted, and then read to pick the audit type of every written row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Text;
using RENDALOR.Configuration;
using RENDALOR.WebSocket;
using RENDALOR.WebSocket.Models.ClientMessages;
using RENDALOR.WebSocket.Models;
using RENDALOR.WebSocket.Models.Errors;
using RENDALOR.WebSocket.Models.EventArgs;
using Newtonsoft.Json.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Extensions;
using Workforce.LorlaTor.Services.Interfaces;
using WorkforceTcpServer.Events.Extensions;

namespace WorkforceTcpServer.Events
{
    /// <summary>
    /// One instance owns one socket client. Every manager it needs comes in through the
    /// constructor, so the processors below share no state other than these fields and the two
    /// leave dictionaries.
    /// </summary>
    public class EventSocketClient
    {
        #region Fields
        /// <summary>
        /// Created once in the constructor and never replaced. Start, stop, seek and offset-range
        /// calls all go through this same client.
        /// </summary>
        private RENDALORWebSocketClient _webSocket;
        private IAreaManager _areaManager;
        private IEmployeeAvailabilityManager _employeeAvailabilityManager;
        private IEmployeeTypeManager _employeeTypeManager;
        private IRosterDetailManager _rosterDetailManager;
        private ICalendarManager _calendarManager;
        private IEmployeeManager _employeeManager;
        private IDayTypeManager _dayTypeManager;
        private ISecurityUserManager _secUserManager;
        private IWeeklyStatusManager _statusManager;
        private IConfiguration _config;
        /// <summary>
        /// Maps a calendar date to the leave row created for that date during the current
        /// ProcessLeaveRequest call. Dictionary.Add throws on a second row for the same date. The
        /// audit loop reads this map to tag rows as added or unapproved.
        /// </summary>
        private Dictionary<DateTime, CalendarEmployee> _newCalendarEmployees;
        /// <summary>
        /// Maps a calendar date to the existing row that UpdateLeave changed during the current
        /// call. The audit loop reads it to tag rows as approved, unapproved or changed. It is
        /// cleared together with the map above at the start of each leave event.
        /// </summary>
        private Dictionary<DateTime, CalendarEmployee> _updateCalendarEmployees;
        #endregion

        #region Constructors
        /// <summary>
        /// Every dependency is checked for null before any field is set, so a partly built instance
        /// never exists. After the checks, configuration is read and the socket client is created
        /// and wired. No connection is opened here; StartSocketListener must be called before any
        /// message can arrive.
        /// </summary>
        public EventSocketClient(
            IConfiguration config,
            IAreaManager areaManager,
            IEmployeeAvailabilityManager employeeAvailabilityManager,
            IEmployeeTypeManager employeeTypeManager,
            IRosterDetailManager rosterDetailManager,
            ICalendarManager calendarManager,
            IEmployeeManager employeeManager,
            IDayTypeManager dayTypeManager,
            ISecurityUserManager secUserManager,
            IWeeklyStatusManager statusManager)
        {
            // Validate params.
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            if (areaManager == null)
            {
                throw new ArgumentNullException("areaManager");
            }

            if (employeeAvailabilityManager == null)
            {
                throw new ArgumentNullException("employeeAvailabilityManager");
            }
            if (employeeTypeManager == null)
            {
                throw new ArgumentNullException("employeeTypeManager");
            }
            if (rosterDetailManager == null)
            {
                throw new ArgumentNullException("rosterDetailManager");
            }
            if (calendarManager == null)
            {
                throw new ArgumentNullException("calendarManager");
            }
            if (employeeManager == null)
            {
                throw new ArgumentNullException("employeeManager");
            }
            if (dayTypeManager == null)
            {
                throw new ArgumentNullException("dayTypeManager");
            }
            if (secUserManager == null)
            {
                throw new ArgumentNullException("secUserManager");
            }
            if (statusManager == null)
            {
                throw new ArgumentNullException("statusManager");
            }
            _config = config;
            this._areaManager = areaManager;
            this._employeeAvailabilityManager = employeeAvailabilityManager;
            this._rosterDetailManager = rosterDetailManager;
            this._employeeTypeManager = employeeTypeManager;
            this._calendarManager = calendarManager;
            this._employeeManager = employeeManager;
            this._dayTypeManager = dayTypeManager;
            this._secUserManager = secUserManager;
            this._statusManager = statusManager;

            // The environment is stored as an integer setting and cast straight to the socket
            // library's enum, with 0 used when the setting is absent.
            var environment = (RENDALOR.WebSocket.Environment)_config.GetInt(WFMCConfigSwitches.WFMCEventsEnvironment, 0);
            var clientId = _config.GetString(WFMCConfigSwitches.WFMCEventsAuth0ClientId);
            var clientSecret = _config.GetStringSecure(WFMCConfigSwitches.WFMCEventsAuth0ClientSecret);
            var subscriptionId = _config.GetString(WFMCConfigSwitches.WFMCEventsSubsriptionId);
            // The timeout defaults to 120000 milliseconds and the retry count defaults to 5 when
            // either setting is missing.
            var socketTimeout = _config.GetInt(WFMCConfigSwitches.WFMCEventsSocketTimeout, 120000);
            var socketRetries = _config.GetInt(WFMCConfigSwitches.WFMCEventsSocketRetries, 5);
            // An empty list, so the client starts with no explicit topic seeks; together with
            // initialSeekToLast set to false, the client makes no seek at connection time.
            var initialSeeks = new List<TopicSeekRequest>();

            _webSocket = new RENDALORWebSocketClient(
                clientId,
                clientSecret,
                subscriptionId,
                environment,
                initialSeekToLast: false, // In the future this might be a setting configurable by Service Bus command.
                initialSeeks: initialSeeks,
                socketTimeout: socketTimeout,
                socketRetries: socketRetries); // 2 minutes, 2 min is optimal interval to prevent loadbalancer and everthing in between severing the connection

            // Handlers are attached once, before any connection, so no log line or message is
            // missed after ConnectClient. None of them is detached in this class.
            _webSocket.WebSocketLog += SocketLog;
            _webSocket.WebSocketOnMessage += SocketMessageReceived;
            _webSocket.TopicOffsetRangeReceived += SocketTopicOffsetRangeReceived;
            _webSocket.TopicOffsetRangeErrorReceived += SocketTopicOffsetRangeErrorReceived;
            _webSocket.TopicSeekErrorReceived += SocketTopicSeekErrorReceived;
            // Both leave dictionaries exist from construction on, so ProcessLeaveRequest can call
            // Clear on them without a null check.
            _newCalendarEmployees = new Dictionary<DateTime, CalendarEmployee>();
            _updateCalendarEmployees = new Dictionary<DateTime, CalendarEmployee>();
        }
        #endregion

        #region Start/Stop Listener
        /// <summary>
        /// Opens the connection built in the constructor. From then on, incoming events are
        /// delivered to SocketMessageReceived.
        /// </summary>
        public void StartSocketListener()
        {
            log.Info("Starting web socket.");
            _webSocket.ConnectClient();
        }

        /// <summary>
        /// Closes the socket connection. The handlers stay attached, so a later StartSocketListener
        /// call reuses the same client and wiring.
        /// </summary>
        public void StopSocketListener()
        {
            log.Info("Stopping web socket.");
            _webSocket.Disconnect();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for Socket Logging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SocketLog(object sender, WebSocketLogEventArgs e)
        {
            // Forwards the socket library's own log messages to this class's logger at Info level,
            // prefixed with the log type text from the LogTypeString extension.
            log.Info(string.Format("{0} - {1}", e.LogTypeString(), e.Message));
        }

        /// <summary>
        /// We have received an event that we have subscribed to in the socket stream
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SocketMessageReceived(object sender, WebSocketEventMessageEventArgs e)
        {
            // The whole handler is wrapped in try/catch so that any failure, in logging or in a
            // processor, becomes a warning instead of propagating back into the socket client that
            // raised the event.
            try
            {
                log.Debug("Event message received");
                log.Debug("Message data -");
                log.Debug(string.Format("App: {0}", e.EventMessage.App));
                log.Debug(string.Format("Topic: {0}", e.EventMessage.Topic));
                log.Debug(string.Format("TenantType: {0}", e.EventMessage.TenantType));
                log.Debug(string.Format("TenantId: {0}", e.EventMessage.TenantId));
                log.Debug(string.Format("ObjectType: {0}", e.EventMessage.ObjectType));
                log.Debug(string.Format("Operation: {0}", e.EventMessage.Operation));
                log.Debug(string.Format("ApiEndpoint: {0}", e.EventMessage.ApiEndpoint));
                log.Debug(string.Format("EventOffset: {0}", e.EventMessage.EventOffset));
                log.Debug(string.Format("PublisherId: {0}", e.EventMessage.PublisherId));
                // EpochTimeStamp holds milliseconds since the Unix epoch. It is converted to a UTC
                // DateTime only for this debug line; leave processing converts the same value to
                // local time instead.
                log.Debug(string.Format("EventTime: {0}", DateTimeOffset.FromUnixTimeMilliseconds(e.EventMessage.EpochTimeStamp).UtcDateTime.ToString()));
                log.Debug(string.Format("ObjectData: {0}", e.EventMessage.ObjectData.ToString()));

                // The topic string is mapped to a TopicType by the GetTopicType extension. There
                // is no default branch, so a message on any other topic is logged above and then
                // ignored.
                switch (e.EventMessage.Topic.GetTopicType())
                {
                    case TopicType.Auction: ProcessAuction(e); break;
                    case TopicType.EmployeeAvailability: ProcessEmployeeAvailability(e); break;
                    case TopicType.LeaveRequest: ProcessLeaveRequest(e); break;
                    case TopicType.RosterDetails: ProcessRosterDetails(e); break;
                }
            }
            catch (Exception err)
            {
                // Only the message text and exception are logged; the event itself is not retried
                // or re-queued.
                log.Warn(err.Message, err);
            }
        }

        /// <summary>
        /// Just logging if this happens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SocketTopicOffsetRangeReceived(object sender, TopicOffsetRangeReceivedEventArgs e)
        {
            // The reported Min and Max offsets are only logged. Nothing in this class stores them
            // or seeks with them.
            log.InfoFormat("TopicOffsetRange Name:{0} Min:{1} Max:{2}", e.TopicOffsetRange.Topic, e.TopicOffsetRange.Min, e.TopicOffsetRange.Max);
        }

        /// <summary>
        /// Just logging if this happens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SocketTopicOffsetRangeErrorReceived(object sender, TopicOffsetRangeErrorReceivedEventArgs e)
        {
            // Only logged; no retry of the offset range request is made here.
            log.WarnFormat("Error received requesting offset range - Name:{0} Reason:{1}", e.TopicOffsetRangeError.Topic, e.TopicOffsetRangeError.Reason);
        }

        /// <summary>
        /// Just logging if this happens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SocketTopicSeekErrorReceived(object sender, TopicSeekErrorReceivedEventArgs e)
        {
            // Only logged; the seek is not retried.
            log.WarnFormat("Error received requesting topic seek - Name:{0} Reason{1}", e.TopicSeekError.Topic, e.TopicSeekError.Message);
        }
        #endregion

        #region Event Receievers
        /// <summary>
        /// Process an auction
        /// </summary>
        /// <param name="eventArgs"></param>
        private void ProcessAuction(WebSocketEventMessageEventArgs eventArgs)
        {
            // get details from the message
            try
            {
                // The payload is read as a single JSON object holding the auction id, its closed
                // flag and the roster detail it belongs to.
                var jsonData = eventArgs.GetJsonData();
                var id = jsonData.Result.JsonObject["id"].ToObject<int>();
                var isClosed = jsonData.Result.JsonObject["isClosed"].ToObject<bool>();
                var detailsId = jsonData.Result.JsonObject["rosterDetailId"].ToObject<Guid>();

                // An open auction stamps its id on the roster detail. A closed auction sets the id
                // to 0, which detaches it. For example, an open auction 17 for detail D calls
                // SetAuctionId(D, 17), and once closed it calls SetAuctionId(D, 0).
                if (!isClosed)
                {
                    _rosterDetailManager.SetAuctionId(detailsId, id);
                }
                else
                {
                    _rosterDetailManager.SetAuctionId(detailsId, 0);
                }
            }
            catch (Exception err)
            {
                log.Warn(err.Message, err);
            }

            // Runs after the try/catch, so this line is logged even when parsing or the update
            // failed.
            log.Info("Process auction called.");
        }

        /// <summary>
        /// Process employee availability
        /// </summary>
        /// <param name="eventArgs"></param>
        private void ProcessEmployeeAvailability(WebSocketEventMessageEventArgs eventArgs)
        {
            // Example Payload
            //[
            //  {
            //    "id": "1d9b28f4-0fcc-44eb-8604-7946738ce8f6",
            //    "employeeId": "098ea396-d26b-4452-9b65-ab5a1be71c2e",
            //    "dayOfWeekCode": {
            //      "id": 46,
            //      "sequence": 3
            //    },
            //    "startTime": "2017-10-04T09:20:00",
            //    "endTime": "2017-10-04T09:20:00"
            //  },
            //  {
            //    "id": "f9a00313-74e9-460b-b634-02082d5419eb",
            //    "employeeId": "098ea396-d26b-4452-9b65-ab5a1be71c2e",
            //    "dayOfWeekCode": {
            //      "id": 47,
            //      "sequence": 4
            //    },
            //    "startTime": "0001-01-01T08:30:00",
            //    "endTime": "0001-01-01T08:30:00"
            //  }
            //]

            try
            {
                // The payload is a JSON array with one entry per day, shaped like the example
                // above. The employee id is taken from the first entry only and applies to the
                // whole array. An empty array throws here and is caught by the outer handler.
                var jsonData = eventArgs.GetJsonData();
                var employeeId = jsonData.Result.JsonArray[0]["employeeId"].ToObject<Guid>();
                var employee = _employeeManager.Retrieve(employeeId);
                if (employee == null)
                {
                    log.Warn(string.Format("Employee {0} not found", employeeId));
                    return;
                }

                var uiDow = jsonData.Result.JsonArray[0]["dayOfWeekCode"]["sequence"].ToObject<int>();
                // Sunday's site hours are used to seed the starting availability for all seven
                // days in InitialiseAvailability. Later steps recompute the site hours for each
                // day they touch.
                RosterTimeSpan siteHours = SiteHours(employee, System.DayOfWeek.Sunday);

                // The starting state marks the employee as unavailable across the site hours on
                // every day of the week. Payload entries then carve available time out of this
                // state.
                EmployeeAvailability employeeAvailability = InitialiseAvailability(siteHours, System.DayOfWeek.Sunday);

                // Starts as all seven days. Each day present in the payload is removed, and
                // whatever remains is treated as fully unavailable further down.
                List<DayOfWeek> unavailableDays = new List<DayOfWeek>();
                for (int i = 0; i < 7; i++)
                {
                    DayOfWeek availDow = GetDay(i);
                    unavailableDays.Add(availDow);
                }

                if (jsonData != null)
                {                    
                    // Each entry is handled in its own try/catch, so one malformed day is logged
                    // and skipped without losing the others.
                    foreach (JObject item in jsonData.Result.JsonArray)
                    {
                        try
                        {
                            // Sequence is one-based with Sunday as 1, so subtracting one gives the
                            // DayOfWeek value. For example, sequence 4 gives 3, which is
                            // Wednesday.
                            DayOfWeek dow = (DayOfWeek)Convert.ToInt32(item["dayOfWeekCode"]["sequence"]) - 1;
                            siteHours = SiteHours(employee, dow);
                            // Only the time part of these values matters here, since the payload
                            // can carry placeholder dates such as year 0001. Each value is turned
                            // into a number by the ToInteger extension before a RosterTimeSpan is
                            // built for that day in the current week.
                            var startTime = item.GetValue("startTime").ToObject<DateTime>().ToInteger();
                            var endTime = item.GetValue("endTime").ToObject<DateTime>().ToInteger();
                            RosterTimeSpan availTimes = new RosterTimeSpan(startTime, endTime, DateUtilities.DateInWeekending(System.DateTime.Now, dow));

                            // An entry whose start and end both convert to 0 changes nothing.
                            // Because it is still removed from unavailableDays below, that day
                            // keeps the unavailable state set by InitialiseAvailability.
                            if (startTime != 0 || endTime != 0)
                            {
                                employeeAvailability = ConvertAvailTimes(siteHours, availTimes, dow, employeeAvailability);
                            }

                            // This runs only if every step above succeeded. If an entry throws
                            // earlier, its day stays in the list and is later treated like a day
                            // missing from the payload.
                            unavailableDays.Remove(dow);

                            log.InfoFormat("EmployeeAvailabilityRecord: {0}", item.ToString());
                        }
                        catch (Exception err)
                        {
                            log.Warn("Error in process availability", err);
                        }
                    }
                }

                // Days absent from the payload get a zero-length span passed through
                // ConvertAvailTimes. This is the same call that receives real times in the loop
                // above.
                foreach (var item in unavailableDays)
                {
                    siteHours = SiteHours(employee, item);
                    RosterTimeSpan availTimes = new RosterTimeSpan(0, 0, DateUtilities.DateInWeekending(System.DateTime.Now, item));
                    employeeAvailability = ConvertAvailTimes(siteHours, availTimes, item, employeeAvailability);
                }

                // The whole seven-day availability is written in one call. It happens only after
                // every payload entry has been handled and no step threw outside the per-entry
                // catch.
                _employeeAvailabilityManager.Create(employeeId, employeeAvailability);
            }
            catch (Exception err)
            {
                log.Warn(err.Message, err);
            }
        }

        /// <summary>
        /// returns a new Day Of Week from given offset
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private DayOfWeek GetDay(int i)
        {
            // Maps 0 through 6 to Sunday through Saturday, matching the numeric values of
            // DayOfWeek. Any other value falls through to the Sunday default, so GetDay(7) returns
            // Sunday.
            var dow = DayOfWeek.Sunday;
            switch (i)
            {                
                case 0: dow = DayOfWeek.Sunday; break;
                case 1: dow = DayOfWeek.Monday; break;
                case 2: dow = DayOfWeek.Tuesday; break;
                case 3: dow = DayOfWeek.Wednesday; break;
                case 4: dow = DayOfWeek.Thursday; break;
                case 5: dow = DayOfWeek.Friday; break;
                case 6: dow = DayOfWeek.Saturday; break;
            }
            return dow;
        }

        /// <summary>
        /// Sets the default hour ranges for a day, 7 times
        /// </summary>
        /// <param name="siteHours"></param>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        private EmployeeAvailability InitialiseAvailability(RosterTimeSpan siteHours, DayOfWeek dayOfWeek)
        {
            // Builds a fresh availability object that none of the callers share. The seven spans
            // all use the same start and end numbers, taken from the single siteHours argument.
            EmployeeAvailability employeeAvailability = new EmployeeAvailability();
            DayOfWeek dow = dayOfWeek;
            // The start and end are converted once, outside the loop, so each day gets identical
            // times and differs only in the date from DateInWeekending.
            var start = siteHours.Start.ToInteger();
            var end = siteHours.End.ToInteger();
            for (int i = 0; i < 7; i++)
            {
                var rosterTimeSpan = new RosterTimeSpan(start, end, DateUtilities.DateInWeekending(System.DateTime.Now, dow));
                employeeAvailability.SetIsUnavailableForTime(dow, rosterTimeSpan);

                // Advances through the week and wraps from Saturday (6) back to Sunday (0).
                // Starting from Wednesday, for example, the loop visits Wednesday through Saturday
                // and then Sunday through Tuesday, so each day is set exactly once.
                if ((int)dow < 6)
                {
                    dow = GetDay((int)dow + 1);
                }
                else
                {
                    dow = GetDay(0);
                }
            }

            return employeeAvailability;
        }

        /// <summary>
        /// Retrieves the Site Hours of an employee for a given day of the week
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="dow"></param>
        /// <returns></returns>
        private RosterTimeSpan SiteHours(Employee employee, System.DayOfWeek dow)
        {
            // Site hours come from the site area, reached through the employee's default area and
            // its SiteId. This takes two area lookups, and a missing area causes an exception that
            // the caller catches.
            var empArea = _areaManager.Retrieve(employee.DefaultArea.Id);
            var siteArea = _areaManager.Retrieve(empArea.SiteId);
            var start = siteArea.AreaStartOfDay.ToInteger();
            var end = siteArea.AreaEndOfDay.ToInteger();
            RosterTimeSpan area = new RosterTimeSpan(start, end, DateUtilities.DateInWeekending(System.DateTime.Now, dow));
            // Caps the span at one day. If the area's end lies 24 or more hours after its start,
            // End is reset to exactly Start plus 24 hours; a 26-hour span, for example, becomes
            // 24.
            if ((area.End - area.Start).TotalHours >= 24)
            {
                area.End = area.Start.AddHours(24);
            }

            return area;
        }

        /// <summary>
        /// Interates the available times determining what can and can not be converted
        /// </summary>
        /// <param name="siteHours"></param>
        /// <param name="availTime"></param>
        /// <param name="dayOfWeek"></param>
        /// <param name="employeeAvailability"></param>
        /// <returns></returns>
        private EmployeeAvailability ConvertAvailTimes(RosterTimeSpan siteHours, RosterTimeSpan availTime, DayOfWeek dayOfWeek, EmployeeAvailability employeeAvailability)
        {
            // Changes the passed availability object in place and also returns it, so callers that
            // reassign the result keep working with the same instance.
            EmployeeAvailability ea = employeeAvailability;
            // A copy is taken so it can be trimmed to the site hours while the checks below still
            // compare against the untrimmed availTime.
            RosterTimeSpan availTimeCopy = new RosterTimeSpan(availTime.Start, availTime.End);
            DayOfWeek pDay = DayOfWeek.Sunday;
            DayOfWeek nDay = DayOfWeek.Sunday;
            // The previous day wraps from Sunday (0) back to Saturday (6).
            if ((int)dayOfWeek > 0)
            {
                pDay = GetDay((int)dayOfWeek - 1);
            }
            else
            {
                pDay = GetDay(6);
            }

            // The next day wraps from Saturday (6) forward to Sunday (0).
            if ((int)dayOfWeek < 6)
            {
                nDay = GetDay((int)dayOfWeek + 1);
            }
            else
            {
                nDay = GetDay(0);
            }

            // When the available time fits within the site hours, both branches are skipped and
            // the whole span is recorded on dayOfWeek unchanged.
            if (!availTime.Between(siteHours))
            {
                // Time before the site opens is recorded on the previous day. For example, with
                // site hours of 06:00 to 22:00 and availability of 04:00 to 12:00, the span 04:00
                // to 06:00 goes to pDay and the copy is trimmed to start at 06:00.
                if (availTime.Start < siteHours.Start)
                {
                    var start = availTime.Start.ToInteger();
                    var end = siteHours.Start.ToInteger();
                    // The date for this span is the previous day's date in the current week moved
                    // forward by one day.
                    RosterTimeSpan prevConverted = new RosterTimeSpan(start, end, DateUtilities.DateInWeekending(System.DateTime.Now, pDay).AddDays(1));
                    availTimeCopy.Start = siteHours.Start;
                    ea.SetIsAvailableForTime(pDay, prevConverted);
                }

                // Time after the site closes is recorded on the next day. For example, with site
                // hours ending at 22:00 and availability ending at 23:30, the span 22:00 to 23:30
                // goes to nDay and the copy is trimmed to end at 22:00.
                if (availTime.End > siteHours.End)
                {
                    var start = siteHours.End.ToInteger();
                    var end = availTime.End.ToInteger();
                    // The date for this span is the next day's date in the current week moved back
                    // by one day.
                    RosterTimeSpan nextConverted = new RosterTimeSpan(start, end, DateUtilities.DateInWeekending(System.DateTime.Now, nDay).AddDays(-1));
                    availTimeCopy.End = siteHours.End;
                    ea.SetIsAvailableForTime(nDay, nextConverted);
                }
            }
            // Whatever is left after trimming to the site hours is recorded as available on
            // dayOfWeek itself.
            ea.SetIsAvailableForTime(dayOfWeek, availTimeCopy);
            return ea;
        }
 
        /// <summary>
        /// Process a leave request
        /// </summary>
        /// <param name="eventArgs"></param>
        void ProcessLeaveRequest(WebSocketEventMessageEventArgs eventArgs)
        {
            try
            {
                // The shared dictionaries are emptied first so that audit types never depend on
                // rows from an earlier event. Everything below must run in a single call, since
                // the audit loop reads what the conversion steps filled in.
                _newCalendarEmployees.Clear();
                _updateCalendarEmployees.Clear();
                var jsonData = eventArgs.GetJsonData();
                //Load data
                var employeeId = jsonData.Result.JsonObject["employeeId"].ToObject<Guid>();
                // A missing employee ends processing with a warning, and nothing is written.
                var employee = _employeeManager.Retrieve(employeeId);
                if (employee == null)
                {
                    log.Warn(string.Format("Employee {0} not found", employeeId));
                    return;
                }

                // newList collects the rows to insert or update and deleteList collects the rows
                // to remove. Both are written together inside the transaction below.
                var newList = new List<CalendarEmployee>();
                var deleteList = new List<CalendarEmployee>();
                var requestId = jsonData.Result.JsonObject["id"].ToObject<Guid>();
                var startDate = jsonData.Result.JsonObject["startDate"].ToObject<DateTime>();
                var endDate = jsonData.Result.JsonObject["endDate"].ToObject<DateTime>();
                var eventMessageObjectData = (JObject)eventArgs.EventMessage.ObjectData;

                // Site settings are loaded from the database for the employee's group on every
                // leave event. They supply the first day of the week, which sets how dates are
                // grouped into payroll weeks.
                var prefs = new WorkforceDatabaseConfiguration(RENDALOR.Database.Core.BaseDBManager.GlobalConnectionString, employee.GroupId, "SITEPARAM");
                prefs.Load();
                var startDayOfWeek = prefs.GetValue<System.DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
                // The event time is taken as local time here, and it becomes the approval date on
                // approved rows.
                var eventTime = DateTimeOffset.FromUnixTimeMilliseconds(eventArgs.EventMessage.EpochTimeStamp).LocalDateTime;

                log.DebugFormat("RequestId={0} StartDate={1} EndDate{2} WeekStartDay={3} RequestedEvent={4}",
                    requestId, startDate.ToShortDateString(), endDate.ToShortDateString(), startDayOfWeek.ToString(),
                    eventTime.ToShortTimeString());

                //Load current calendar
                var currentCalendar = _calendarManager.RetrieveEmployeeCalendarRange(employeeId, requestId, startDate, endDate);

                // Guid.Empty serves as the marker for "no actioning employee found". A missing or
                // malformed actionedByEmployee node throws, is logged at Info level, and leaves
                // the marker in place.
                var actionedById = Guid.Empty;
                //Process event
                try
                {
                    actionedById = eventMessageObjectData["actionedByEmployee"]["id"].ToObject<Guid>();
                }
                catch (Exception e)
                {
                    log.InfoFormat("No valid actionedByEmployee, using HLSupport: {0}", e.Message);
                }
                // When no actioning employee was found, the support user's id is recorded as the
                // approver instead.
                if (actionedById.Equals(Guid.Empty))
                {
                    actionedById = SecurityUser.SupportUser.Id;
                }
                // A DELETE operation never reads the payload's details. Every existing row for
                // this request in the date range is removed unless its week is locked for payroll,
                // and rows in locked weeks stay untouched.
                if (eventArgs.EventMessage.Operation == RENDALOR.WebSocket.Models.ServerMessages.OperationType.DELETE)
                {
                    // Soft Delete - Delete only if the employee has not rostered on.
                    foreach (var calendarEmployee in currentCalendar)
                    {
                        if (IsWeekLockedOut(employee.GroupId, calendarEmployee.CalendarDate, startDayOfWeek))
                        {
                            log.WarnFormat("Calendar cannot be modified because Payroll is in progress or has been completed for this week. Employee:{0} CalendarDate:{1}", employee.Id, calendarEmployee.CalendarDate.ToString());
                        }
                        else
                        {
                            deleteList.Add(calendarEmployee);
                        }
                    }
                }
                else if (currentCalendar.Count() == 0)
                {
                    // With no existing rows, every detail becomes a new row. Details that fall in
                    // a payroll-locked week, based on their start time, are skipped with a
                    // warning.
                    foreach (var leaveRequestDetail in jsonData.Result.JsonObject["leaveRequestDetails"])
                    {
                        if (IsWeekLockedOut(employee.GroupId, (DateTime)leaveRequestDetail["startTime"], startDayOfWeek))
                        {
                            log.WarnFormat("Calendar cannot be modified because Payroll is in progress or has been completed for this week. Employee:{0} CalendarDate:{1}", employee.Id, ((DateTime)leaveRequestDetail["startTime"]).ToString());
                        }
                        else
                        {
                            // ConvertLeaveRequestDetail returns null only when the employee is
                            // null, which the check above already rules out. The null check below
                            // therefore guards only against that case.
                            var calendarEmployee = ConvertLeaveRequestDetail(
                            requestId, employee, leaveRequestDetail, actionedById,
                            jsonData.Result.JsonObject["reason"].ToString(), eventTime, startDayOfWeek, prefs);
                            if (calendarEmployee != null)
                            {
                                newList.Add(calendarEmployee);
                                // Keyed by calendar date, so two details starting on the same day
                                // make Add throw. The outer catch then logs the error, and nothing
                                // from this event is written.
                                _newCalendarEmployees.Add(calendarEmployee.CalendarDate, calendarEmployee);
                            }
                        }
                    }
                }
                else
                {
                    // When rows already exist, UpdateLeave changes matching rows in place,
                    // converts details that have no row yet, adds both to newList through the ref
                    // parameter, and returns the existing rows that are no longer wanted.
                    deleteList = UpdateLeave(requestId, employee, jsonData.Result.JsonObject["leaveRequestDetails"],
                        currentCalendar, actionedById, jsonData.Result.JsonObject["reason"].ToString(), eventTime, startDayOfWeek, prefs, ref newList);
                }

                // Audit entries are built before the transaction opens. The loops below then set
                // the type, time and user on each entry.
                var newAuditLogs = CalendarEmployee.ToAuditLog(newList);
                var deleteAuditLogs = CalendarEmployee.ToAuditLog(deleteList);

                // All audits, upserts and deletes for this event run inside one transaction scope,
                // and Complete is reached only if every write succeeded.
                using (var txScope = RENDALOR.Database.Core.TransactionScopeBuilder.CreateDefault())
                {
                    foreach (var auditLog in newAuditLogs)
                    {
                        // Audit entries are matched back to their rows by the date part of
                        // FromDateTime. An entry found in neither dictionary keeps whatever type
                        // ToAuditLog assigned.
                        if (_newCalendarEmployees.ContainsKey(auditLog.FromDateTime.Date))
                        {
                            if (_newCalendarEmployees[auditLog.FromDateTime.Date].IsApproved)
                            {
                                auditLog.AuditRequestType = LeaveRequestAuditType.LeaveAdded;
                            }
                            else
                            {
                                auditLog.AuditRequestType = LeaveRequestAuditType.LeaveUnapproved;
                            }
                        }
                        else if (_updateCalendarEmployees.ContainsKey(auditLog.FromDateTime.Date))
                        {
                            // For an updated row, approved maps to LeaveApproved, pending to
                            // LeaveUnapproved and rejected to LeaveChanged. Any other status
                            // leaves the type as it was.
                            if (_updateCalendarEmployees[auditLog.FromDateTime.Date].IsApproved)
                            {
                                auditLog.AuditRequestType = LeaveRequestAuditType.LeaveApproved;
                            }
                            else if (_updateCalendarEmployees[auditLog.FromDateTime.Date].Status == EmployeeLeaveRequestApprovalStatus.Pending)
                            {
                                auditLog.AuditRequestType = LeaveRequestAuditType.LeaveUnapproved;
                            }
                            else if (_updateCalendarEmployees[auditLog.FromDateTime.Date].Status == EmployeeLeaveRequestApprovalStatus.Rejected)
                            {
                                auditLog.AuditRequestType = LeaveRequestAuditType.LeaveChanged;
                            }
                        }
                        // The audit time is the moment of writing, not the event time carried in
                        // the message.
                        auditLog.RequestedDateTime = DateTime.Now;
                        // The audit user is the employee's own security user, or the support user
                        // when that id is empty. Audits therefore credit the employee rather than
                        // actionedById.
                        var testGuid = employee.SecurityUser.Id;
                        if (testGuid.Equals(Guid.Empty))
                        {
                            auditLog.User.Id = SecurityUser.SupportUser.Id;
                        }
                        else
                        {
                            auditLog.User.Id = employee.SecurityUser.Id;
                        }
                        auditLog.Employee.Id = employee.Id;
                        _calendarManager.CreateLeaveAudit(employee.GroupId, auditLog);
                    }

                    // Every removed row is audited as LeaveDeleted, with the same user rule as for
                    // added rows.
                    foreach (var auditLog in deleteAuditLogs)
                    {
                        auditLog.AuditRequestType = LeaveRequestAuditType.LeaveDeleted;
                        auditLog.RequestedDateTime = DateTime.Now;
                        var testGuid = employee.SecurityUser.Id;
                        if (testGuid.Equals(Guid.Empty))
                        {
                            auditLog.User.Id = SecurityUser.SupportUser.Id;
                        }
                        else
                        {
                            auditLog.User.Id = employee.SecurityUser.Id;
                        }
                        auditLog.Employee.Id = employee.Id;
                        _calendarManager.CreateLeaveAudit(employee.GroupId, auditLog);
                    }

                    // Audits are written before the calendar rows themselves. Since both happen
                    // inside the same scope, a failure at any point skips Complete for all of
                    // them.
                    foreach (var newCE in newList)
                    {
                        // Any row that is not approved has its approver cleared before saving, so
                        // a pending or rejected row never keeps an approver from an earlier state.
                        if (!newCE.IsApproved)
                        {
                            newCE.ApprovedBy.Id = Guid.Empty;
                        }
                        _calendarManager.UpdateInsertEmployeeCalendar(newCE);
                    }

                    // Rows are deleted by calendar date and employee id, not by row identity.
                    foreach (var deleteCE in deleteList)
                    {
                        _calendarManager.DeleteEmployeeCalendar(deleteCE.CalendarDate, employee.Id);
                    }
                    // Skipped whenever any write above throws. The exception then reaches the
                    // outer catch, which only logs it.
                    txScope.Complete();
                }
            }
            catch (Exception err)
            {
                // The event is not retried; it is logged and dropped.
                log.Warn(err.Message, err);
            }
        }

        /// <summary>
        /// Plot requested leave across current calendar
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="employee"></param>
        /// <param name="cloudData"></param>
        /// <param name="currentCalendar"></param>
        /// <param name="actionedById"></param>
        /// <param name="comments"></param>
        /// <param name="eventTime"></param>
        /// <param name="startDayOfWeek"></param>
        /// <param name="prefs"></param>
        /// <param name="updateList"></param>
        /// <returns></returns>
        private List<CalendarEmployee> UpdateLeave(Guid requestId, Employee employee, JToken cloudData, IEnumerable<CalendarEmployee> currentCalendar, 
            Guid actionedById, string comments, DateTime eventTime, DayOfWeek startDayOfWeek, IConfiguration prefs, ref List<CalendarEmployee> updateList)
        {
            // Every existing row outside a locked payroll week starts out marked for deletion. Rows
            // still wanted are taken out as each detail is matched.
            List<CalendarEmployee> deleteList = currentCalendar.Where(o => !IsWeekLockedOut(employee.GroupId, o.CalendarDate, startDayOfWeek)).ToList();
 
            // Any exception is logged here and rethrown, so ProcessLeaveRequest abandons the event
            // before opening its transaction.
            try
            {
                // Each detail describes one day of the request, and the day's date comes from the
                // date part of its startTime.
                foreach (var detail in cloudData)
                {
                    // Find the CalendarEmployee record associated to the date and update on the idea its a leave request, if for whatever reason one cannot be found, then create a new 1
                    CalendarEmployee calendarEmployee = currentCalendar.FirstOrDefault(o => o.CalendarDate == detail["startTime"].ToObject<DateTime>().Date);
                    // An existing row is matched by calendar date only. If no row matches, a new
                    // one is built from the detail in the else branch.
                    if (calendarEmployee != null)
                    {
                        // The cloud status integer is cast to CloudLeaveRequestStatus and mapped
                        // to the local approval status by the LeaveRequestStatusFromCloudStatus
                        // extension.
                        calendarEmployee.Status = LeaveRequestExtensions.LeaveRequestStatusFromCloudStatus((CloudLeaveRequestStatus)(int)detail["leaveRequestStatus"]["status"]);
                        // Only approved and pending rows are rewritten and kept. Deleted and
                        // rejected rows are set to null below and stay in deleteList. A row with
                        // any other status keeps only its new Status; it stays in deleteList and
                        // is also added to the update list.
                        if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Approved || calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Pending)
                        {
                            // Update the NotAvailable leave part of the calendar employee
                            var dayType = _dayTypeManager.Retrieve((int)detail["leaveRequestTypeId"]);
                            // An unknown leave type id leaves the row's existing day type and paid
                            // flag unchanged.
                            if (dayType != null)
                            {
                                calendarEmployee.NotAvailable.DayType = dayType;
                                calendarEmployee.NotAvailable.IsPaid = dayType.IsLeavePaid;
                            }
                            // Approval records actionedById and the event time. Moving back to
                            // pending clears both, using Guid.Empty and DateTime.MinValue.
                            if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Approved)
                            {
                                calendarEmployee.ApprovedBy.Id = actionedById;
                                calendarEmployee.ApprovedDate = eventTime;
                            }
                            else if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Pending)
                            {
                                calendarEmployee.ApprovedBy.Id = Guid.Empty;
                                calendarEmployee.ApprovedDate = DateTime.MinValue;
                            }
                            calendarEmployee.NotAvailable.CloudLeaveRequestId = requestId;
                            // The detail replaces the full-day flag, times, leave hours, area and
                            // comments, so the row ends up matching the latest version of the
                            // request.
                            calendarEmployee.NotAvailable.IsFullDay = (bool)detail["isFullDay"];
                            DateTime startTime = (DateTime)detail["startTime"];
                            calendarEmployee.NotAvailable.StartTime = DateUtilities.DecodeTime(startTime);
                            DateTime endTime = (DateTime)detail["endTime"];
                            calendarEmployee.NotAvailable.EndTime = DateUtilities.DecodeTime(endTime); ;
                            // Leave hours are recalculated from the employee's standard hours for
                            // that date and the site settings, after the new times have been set.
                            calendarEmployee.CalculateLeaveHours(_calendarManager.RetrieveStandardHours(employee.Id, calendarEmployee.CalendarDate, prefs));
                            calendarEmployee.NotAvailable.Area = employee.DefaultArea;
                            calendarEmployee.UserComments = comments;
                            //Remove this record from the delete list
                            CalendarEmployee existingCalendarEmployee = deleteList.SingleOrDefault(o => (object)o == (object)calendarEmployee);
                            // deleteList was built from currentCalendar, so the same instance is
                            // found by the reference comparison above and kept out of deletion.
                            if (existingCalendarEmployee != null)
                            {
                                deleteList.Remove(existingCalendarEmployee);
                            }
                        }
                        else if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Deleted || calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Rejected)
                        {
                            // Request has been rejected or deleted
                            calendarEmployee = null;
                        }
                    }
                    else
                    {
                        // A detail with no existing row is built the same way as in the
                        // no-calendar branch of ProcessLeaveRequest.
                        calendarEmployee = ConvertLeaveRequestDetail(
                            requestId, employee, detail, actionedById,
                            comments, eventTime, startDayOfWeek, prefs);
                    }
                    //Add this record to the update list
                    if (calendarEmployee != null)
                    {
                        // The lock check here uses the group of the employee's default area. The
                        // other lock checks in this class use the employee's own group.
                        if (IsWeekLockedOut(employee.DefaultArea.GroupId, calendarEmployee.CalendarDate, startDayOfWeek))
                        {
                            log.WarnFormat("Calendar cannot be modified because Payroll is in progress or has been completed for this week. Employee:{0} CalendarDate:{1}", employee.Id, calendarEmployee.CalendarDate.ToString());
                        }
                        else
                        {
                            // The ref list belongs to the caller, so rows added here become the
                            // caller's newList and are upserted inside its transaction.
                            updateList.Add(calendarEmployee);
                            // A second detail on an existing date throws here. The catch below
                            // passes it on, and the event is dropped before anything is written.
                            _updateCalendarEmployees.Add(calendarEmployee.CalendarDate, calendarEmployee);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                log.Warn(err.Message, err);
                throw;
            }
            // What remains are the unmatched rows, plus rows whose detail was deleted, rejected or
            // carried some other status, as long as they are outside locked weeks.
            return deleteList;
        }

        /// <summary>
        /// Convert leave request to CalendarEmploye
        /// </summary>
        /// <param name="requestId"></param>
        /// <param name="employee"></param>
        /// <param name="leaveRequestDetail"></param>
        /// <param name="actionedById"></param>
        /// <param name="comments"></param>
        /// <param name="eventTime"></param>
        /// <param name="startDayOfWeek"></param>
        /// <param name="prefs"></param>
        /// <returns></returns>
        private CalendarEmployee ConvertLeaveRequestDetail(Guid requestId, Employee employee, JToken leaveRequestDetail, 
            Guid actionedById, string comments, DateTime eventTime, DayOfWeek startDayOfWeek, IConfiguration prefs)
        {
            // Stays null only when employee is null. Once the object is created, an exception
            // later in the method is logged and the partly filled object is still returned.
            CalendarEmployee calendarEmployee = null;
            try
            {
                if (employee != null)
                {
                    calendarEmployee = new CalendarEmployee();
                    calendarEmployee.Employee = new SimpleEmployee(employee);
                }
                else
                {
                    return null;
                }
                // The calendar row is dated by the day of the detail's start time, the date that the
                // lookup in UpdateLeave and the audit types match on.
                calendarEmployee.CalendarDate = ((DateTime)leaveRequestDetail["startTime"]).Date;
                // ProcessedInWeekending is the week-ending date of the calendar date, counted from
                // the site's configured first day of the week.
                calendarEmployee.ProcessedInWeekending = calendarEmployee.CalendarDate.Weekending(startDayOfWeek);
                //500.CF.6 - Always populate a leave record, but only make it NA if approved
                Leave leave = new Leave();
                // An unknown leave type id leaves the leave without a day type and with IsPaid at
                // its default.
                var dayType = _dayTypeManager.Retrieve((int)leaveRequestDetail["leaveRequestTypeId"]);
                if (dayType != null)
                {
                    leave.DayType = dayType;
                    leave.IsPaid = dayType.IsLeavePaid;
                }
                // These casts throw when the detail lacks a field; the catch below then returns
                // the object filled only up to that point.
                leave.IsFullDay = (bool)leaveRequestDetail["isFullDay"];
                DateTime startTime = (DateTime)leaveRequestDetail["startTime"];
                leave.StartTime = DateUtilities.DecodeTime(startTime);
                DateTime endTime = (DateTime)leaveRequestDetail["endTime"];
                leave.EndTime = DateUtilities.DecodeTime(endTime);
                leave.IsCertificateRequired = false; //Not required
                leave.CloudLeaveRequestId = requestId;
                leave.Area = employee.DefaultArea;
                calendarEmployee.NotAvailable = leave;
                calendarEmployee.IsRequested = true;
                // Hours are calculated after the leave times are set, since the calculation
                // depends on them as well as on the standard hours for the date.
                calendarEmployee.CalculateLeaveHours(_calendarManager.RetrieveStandardHours(employee.Id, calendarEmployee.CalendarDate, prefs));
                calendarEmployee.UserComments = comments;
                // Status is set after the leave data is filled in, so a rejected detail first
                // builds the leave and then clears it with ClearLeave. Pending rows are returned
                // without an approver.
                calendarEmployee.Status = LeaveRequestExtensions.LeaveRequestStatusFromCloudStatus((CloudLeaveRequestStatus)(int)leaveRequestDetail["leaveRequestStatus"]["status"]);
                if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Approved)
                {
                    calendarEmployee.ApprovedBy.Id = actionedById;
                    calendarEmployee.ApprovedDate = eventTime;
                }
                else if (calendarEmployee.Status == EmployeeLeaveRequestApprovalStatus.Rejected)
                {
                    // A rejected detail still yields a row, which the caller saves, but with its
                    // leave cleared.
                    calendarEmployee.ClearLeave();
                }
            }
            catch (Exception err)
            {
                // Only the message is logged, not the exception, and the caller is not told that
                // the object is incomplete.
                log.WarnFormat("Error in ConvertLeaveRequestDetail: {0}", err.Message);
            }
            return calendarEmployee;
        }

        /// <summary>
        /// Process a roster detail
        /// </summary>
        /// <param name="eventArgs"></param>
        private void ProcessRosterDetails(WebSocketEventMessageEventArgs eventArgs)
        {
            try
            {
                //Because the classifications are dependant on the scheduled duty code we need to always query the db and update with latest code.
                var jsonData = eventArgs.GetJsonData();
                // The payload supplies only the roster detail id and employee id. The full detail
                // is read from the database so the latest scheduled duty code is used.
                var id = jsonData.Result.JsonObject["id"].ToObject<Guid>();
                log.DebugFormat("Retrieving rosterdetail with Id:{0} ", id);
                // A detail that no longer exists is skipped at Debug level, while a missing
                // employee is logged as a warning.
                RosterDetail rd = _rosterDetailManager.RetrieveRosterDetail(id);
                if (rd == null)
                {
                    log.DebugFormat("Rosterdetail with Id:{0} does not exist ", id);
                    return;
                }
                var employeeId = jsonData.Result.JsonObject["employeeId"].ToObject<Guid>();
                // The employee id comes from the event payload, and the employee record is later
                // assigned to the detail before saving.
                var employee = _employeeManager.Retrieve(employeeId);
                if (employee == null)
                {
                    log.Warn(string.Format("Employee {0} not found", employeeId));
                    return;
                }
                //Default to employee default classification
                EmployeeTypeClassification typeClassification = _employeeManager.RetrieveDefaultClassification(employeeId);
                //Overwrite classification as required
                bool hasClassification = false;
                // Classification is chosen in order: first a default tied to the detail's
                // scheduled duty code, then a default tied to its area, then the employee's
                // default. An empty duty code id skips the first step.
                if (rd.ScheduledDutyCode.Id != Guid.Empty)
                {
                    //First try and find a scheduled duty code classification then type/class
                    var defaultWageCode = _employeeTypeManager.RetrieveClassificationDefaults(employeeId,
                        Workforce.LorlaTor.Core.EmployeeClassificationDefaultReferenceType.ScheduledDutyCode)
                        .FirstOrDefault(o => o.Reference.Id == rd.ScheduledDutyCode.Id);

                    // The first matching default wins; the order of the list returned by the
                    // manager decides which one.
                    if (defaultWageCode != null)
                    {
                        typeClassification = defaultWageCode.Classification;
                        hasClassification = true;
                    }
                }
                // The area step runs only when no duty code default was found. When both lookups
                // fail, the employee's default classification stays in place.
                if (!hasClassification)
                {
                    //Then try and find an area specific type/class
                    var defaultArea = _employeeTypeManager.RetrieveClassificationDefaults(employeeId,
                        Workforce.LorlaTor.Core.EmployeeClassificationDefaultReferenceType.Area)
                        .FirstOrDefault(o => o.Reference.Id == rd.Area.Id);

                    if (defaultArea != null)
                    {
                        typeClassification = defaultArea.Classification;
                    }
                }

                // The scheduled and actual employee type and classification ids are set to the
                // same values, replacing any earlier differences between them.
                rd.Employee = employee;
                rd.ScheduledEmployeeTypeId = typeClassification.EmployeeType.Id;
                rd.ScheduledClassificationCodeId = typeClassification.WageClassification.Id;
                rd.ActualEmployeeTypeId = typeClassification.EmployeeType.Id;
                rd.ActualClassificationCodeId = typeClassification.WageClassification.Id;

                // A null classification, such as when the employee has no default and neither
                // lookup matched, makes the assignments above throw. The catch then logs it, and
                // no update is made.
                _rosterDetailManager.Update(id, rd);
            }
            catch (Exception err)
            {
                log.Warn(err.Message, err);
            }
        }
        #endregion

        /// <summary>
        /// Requests the seek for a given topic with an offset
        /// </summary>
        /// <param name="topicName"></param>
        /// <param name="topicOffset"></param>
        internal void TopicSeek(string topicName, int topicOffset)
        {
            // Asks the socket client to move the named topic to the given offset. Errors come back
            // only through SocketTopicSeekErrorReceived, which logs them.
            log.DebugFormat("TopiceSeek Name:{0} Offset{1}", topicName, topicOffset);
            _webSocket.TopicSeek(topicName, topicOffset);
        }

        /// <summary>
        /// Gets min/max for the topic offset
        /// </summary>
        /// <param name="topicName"></param>
        internal void TopicOffsetRange(string topicName)
        {
            // Asks the socket client for the topic's offset range. Replies raised through
            // TopicOffsetRangeReceived or TopicOffsetRangeErrorReceived are only logged by this
            // class.
            log.DebugFormat("TopicOffsetRange Name:{0}", topicName);
            _webSocket.TopicOffsetRange(topicName);
        }

        /// <summary>
        /// A date is locked when its payroll week is in processing, is ready to be payrolled, or is
        /// complete. The week is found from the date's week-ending, counted from startDayOfWeek.
        /// </summary>
        private bool IsWeekLockedOut(Guid groupId, DateTime selectedDate, DayOfWeek startDayOfWeek)
        {
            // One status lookup runs for every call, so the leave code makes one lookup per row or
            // detail it checks.
            var weeklyStatus = _statusManager.Retrieve(selectedDate.Weekending(startDayOfWeek), groupId);
            if (weeklyStatus == null)
            {
                return false;
            }
            else
            {
                // With no weekly status record the week counts as open. Any status other than
                // these three also counts as open.
                return (weeklyStatus.WeeklyStatusCode == WeeklyStatusCode.PayrollProcessing ||
                    weeklyStatus.WeeklyStatusCode == WeeklyStatusCode.WeekReadyToBePayrolled ||
                    weeklyStatus.WeeklyStatusCode == WeeklyStatusCode.PayrollComplete);
            }
        }

        /// <summary>
        /// A single static logger, named after this class, serves every method in it.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
