/*
 * Declares the HTTP contract of a WCF service that serves workforce data as JSON. Each operation
 * pairs an HTTP verb and a URI template with a method, and WCF binds the template's path and query
 * variables to the method's parameters by variable name. Reads use WebGet, and changes use
 * WebInvoke with POST, PUT or DELETE. A parameter that no template variable names is read from the
 * request body instead. Several operations share a path and differ only in a literal query value
 * or in the verb, and the dispatcher uses those to pick the method; the interface itself holds no
 * state and needs no call order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Workforce.LorlaTor.Services.Exports;
using WorkforceServer.WCF.DataContracts;

namespace WorkforceServer.WCF
{
    /// <summary>
    /// Only members marked OperationContract become callable. Operation names must be unique within
    /// the contract, which is why the overloaded card lookup further down sets an explicit Name.
    /// </summary>
    [ServiceContract]
    public interface IWorkforceService
    {
        #region Site Reporter

        /// <summary>
        /// A bare string result is written as a JSON string literal, so clients receive it quoted
        /// rather than as raw text.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "api_version", ResponseFormat = WebMessageFormat.Json)]
        string ApiVersion();

        [OperationContract]
        [WebGet(UriTemplate = "break_time_setup", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<BreakTimeSetupDTO> RetrieveBreakTimeSetup();

        /// <summary>
        /// Path variables in a UriTemplate can only bind to string parameters, so the id arrives as
        /// text and any conversion to a numeric key happens in the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "day_types/{id}", ResponseFormat = WebMessageFormat.Json)]
        DayTypeDTO RetrieveDayType(string id);

        /// <summary>
        /// startDate and endDate are query variables. If a client leaves one out of the query
        /// string, the parameter receives null rather than the request failing to match.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "calendars/{calendarId}/dates?startDate={startDate}&endDate={endDate}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<CalendarPublicDTO> RetrievePublicCalendar(string calendarId, string startDate, string endDate);

        #endregion

        #region Kiosk

        /// <summary>
        /// Cancelling is a POST to a cancel sub-resource under the group, not a DELETE on the
        /// request URI, and the reply carries no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "groups/{groupId}/leave_requests/{requestId}/cancel",
                   ResponseFormat = WebMessageFormat.Json)]
        void CancelLeaveRequest(string groupId, string requestId);

        /// <summary>
        /// referenceType comes from the query string and is passed through as a string, with no
        /// parsing at the contract level.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/duties?referenceType={referenceType}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<CodeDTO> RetrieveEmployeeDuties(string employeeId, string referenceType);

        /// <summary>
        /// year and month are query strings. A request without them still matches this operation
        /// and passes nulls.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/calendar?year={year}&month={month}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<CalendarEmployeeDTO> RetrieveEmployeeCalendar(string employeeId, string year, string month);

        /// <summary>
        /// search=date is a literal, so the request's query must carry exactly that pair to reach
        /// this method. Only startDate and endDate are variables.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/leave_audit_log?search=date&startDate={startDate}&endDate={endDate}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeLeaveAuditLogDTO> RetrieveAuditLog(string employeeId, string startDate, string endDate);

        /// <summary>
        /// This uses the same literal search=date pattern as the audit log, but on a separate
        /// blocked_request_dates path, so the two never compete for a request.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/blocked_request_dates?search=date&startDate={startDate}&endDate={endDate}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<CalendarBlockedRangeDTO> RetrieveEmployeeBlockedLeaveRequestDates(string employeeId, string startDate, string endDate);

        /// <summary>
        /// This and the next operation share one path and differ only in the literal mode value. A
        /// request with mode=1 reaches this method and one with mode=2 reaches the date-range
        /// variant; a request with any other mode matches neither template.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/leave_requests?mode=1&groupId={groupId}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeLeaveRequestDTO> RetrieveEmployeeLeaveRequests(string employeeId, string groupId);

        /// <summary>
        /// The date-range variant adds startDate and endDate to the groupId filter.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/leave_requests?mode=2&groupId={groupId}&startDate={startDate}&endDate={endDate}",
            ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeLeaveRequestDTO> RetrieveEmployeeLeaveRequestsWithDateRange(
            string employeeId,
            string groupId,
            string startDate,
            string endDate);

        /// <summary>
        /// data is not named in the template, so it is deserialized from the POST body as a
        /// collection of leave requests. The result is a response object rather than an empty
        /// reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "employees/{employeeId}/leave_requests",
                   ResponseFormat = WebMessageFormat.Json)]
        LeaveRequestResponseDTO RequestEmployeeLeave(string employeeId, IEnumerable<EmployeeLeaveRequestDTO> data);

        /// <summary>
        /// This and the unread variant share a path and differ in the literal search value, all
        /// versus unread, which decides which method a request reaches.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/messages?search=all&groupId={groupId}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeMessageDTO> RetrieveEmployeeMessages(string employeeId, string groupId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/messages?search=unread&groupId={groupId}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeMessageDTO> RetrieveUnreadEmployeeMessages(string employeeId, string groupId);

        /// <summary>
        /// GET and the PUT below use the same recipient URI and are told apart only by the HTTP
        /// verb.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/messages/{messageId}/recipient", ResponseFormat = WebMessageFormat.Json)]
        EmployeeMessageRecipientDTO RetrieveEmployeeRecipient(string employeeId, string messageId);

        /// <summary>
        /// recipient is absent from the template, so it comes from the PUT body. The employee and
        /// message ids come from the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "employees/{employeeId}/messages/{messageId}/recipient",
                   ResponseFormat = WebMessageFormat.Json)]
        void SaveEmployeeRecipient(
            string employeeId,
            string messageId,
            EmployeeMessageRecipientDTO recipient);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}", ResponseFormat = WebMessageFormat.Json)]
        EmployeeDTO RetrieveEmployee(string employeeId);

        /// <summary>
        /// siteId is a query variable while employeeId is a path segment. A request without siteId
        /// still matches and passes null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/currentshift?siteId={siteId}", ResponseFormat = WebMessageFormat.Json)]
        RosterDetailDTO RetrieveCurrentShiftForSite(string employeeId, string siteId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/break_time_setup", ResponseFormat = WebMessageFormat.Json)]
        BreakTimeSetupDTO RetrieveBreakTimeSetupForEmployee(string employeeId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/fingerprints", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<FingerprintDTO> RetrieveEmployeeFingerprints(string employeeId);

        /// <summary>
        /// PUT here and DELETE below target the same fingerprint URI, so the verb alone decides
        /// between storing and removing. The fingerprint data itself travels in the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "employees/{employeeId}/fingerprints/{fingerId}",
                   ResponseFormat = WebMessageFormat.Json)]
        void CreateEmployeeFingerprint(string employeeId, string fingerId, FingerprintDTO fingerPrint);

        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "employees/{employeeId}/fingerprints/{fingerId}",
                   ResponseFormat = WebMessageFormat.Json)]
        void DeleteEmployeeFingerprint(string employeeId, string fingerId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/unavailable_times", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeUnavailableRecordDTO> RetrieveEmployeeUnavailableTimes(string employeeId);

        /// <summary>
        /// The day of week is a path segment and arrives as a string. The records for that day come
        /// as a list in the PUT body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "employees/{employeeId}/unavailable_times/{dayOfWeek}",
                   ResponseFormat = WebMessageFormat.Json)]
        void SetEmployeeUnavailableTimes(string employeeId, string dayOfWeek, List<EmployeeUnavailableRecordDTO> records);

        /// <summary>
        /// enrolled_fingerprints is a separate literal segment from fingerprints, so it does not
        /// collide with the fingerprint list or the per-finger URIs.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/enrolled_fingerprints", ResponseFormat = WebMessageFormat.Json)]
        FingerprintEnrollmentDTO RetrieveEnrolledFingerprints(string employeeId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/areas", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<AreaDataContract> RetrieveEmployeeAreas(string employeeId);

        [OperationContract]
        [WebGet(UriTemplate = "employees/{employeeId}/sitetarget", ResponseFormat = WebMessageFormat.Json)]
        SiteTargetDTO RetrieveEmployeeSiteTarget(string employeeId);

        /// <summary>
        /// This and the two security-user operations below cover three distinct paths: the
        /// reportable employees of one user, a single user, and the full list.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "secusers/{userId}/reportable_employees", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeDTO> RetrieveSecurityUserReportEmployees(string userId);

        [OperationContract]
        [WebGet(UriTemplate = "duty_managers/{employeeId}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<SecUserDTO> RetrieveDutyManagers(string employeeId);

        [OperationContract]
        [WebGet(UriTemplate = "secusers/{userId}", ResponseFormat = WebMessageFormat.Json)]
        SecUserDTO RetrieveSecurityUser(string userId);

        [OperationContract]
        [WebGet(UriTemplate = "secusers", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<SecUserDTO> RetrieveSecurityUsers();

        /// <summary>
        /// The path takes no variables, and the server time is returned wrapped in a response
        /// object.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "server_time_utc", ResponseFormat = WebMessageFormat.Json)]
        ServerTimeResponseDTO RetrieveServerTime();

        /// <summary>
        /// The kiosk id in the path selects which configuration keys are returned, as a collection.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/configuration", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<ConfigKeyDTO> RetrieveKioskConfiguration(string kioskId);

        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}", ResponseFormat = WebMessageFormat.Json)]
        KioskDTO RetrieveKiosk(string kioskId);

        /// <summary>
        /// This and the group search below share the kiosks path and are split by the literal
        /// search value. The query key group binds to the parameter named groupId because binding
        /// follows the name in braces, not the query key.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "kiosks?search=name&name={name}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<KioskDTO> RetrieveKioskByName(string name);

        [OperationContract]
        [WebGet(UriTemplate = "kiosks?search=group&group={groupId}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<KioskDTO> RetrieveKioskByGroup(string groupId);

        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/day_types", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<DayTypeDTO> RetrieveKioskDayTypes(string kioskId);

        /// <summary>
        /// The query key date binds to onDate, again by the braced variable name. Both ids come
        /// from path segments.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/employees/{employeeId}/available_shifts?date={onDate}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RosterDetailDTO> RetrieveKioskAvailableShifts(string kioskId, string employeeId, string onDate);

        /// <summary>
        /// The result is a collection of plain strings rather than DTOs, so clients must interpret
        /// each value themselves.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/employees/{employeeId}/roster_dates",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<string> RetrieveEmployeeRosterDates(string kioskId, string employeeId);

        /// <summary>
        /// The query keys weekending and is_scheduled bind to onDate and isScheduled by the braced
        /// names, so renaming a parameter without updating the template would break the binding.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/employees/{employeeId}/roster_summary?weekending={onDate}&is_scheduled={isScheduled}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RosterDetailSummaryDTO> RetrieveEmployeeRosterSummary(string kioskId, string employeeId, string onDate, string isScheduled);

        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/proxy", ResponseFormat = WebMessageFormat.Json)]
        ProxyDTO RetrieveKioskProxy(string kioskId);

        [OperationContract]
        [WebGet(UriTemplate = "kiosks/{kioskId}/uareu", ResponseFormat = WebMessageFormat.Json)]
        UareUDTO RetrieveUareU(string kioskId);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/kiosks", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<KioskDTO> RetrieveKiosks(string groupId);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/rosters", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RosterDTO> RetrieveRosters(string groupId);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/configuration/{name}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<ConfigKeyDTO> RetrieveGroupConfiguration(string groupId, string name);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/rosters/{id}", ResponseFormat = WebMessageFormat.Json)]
        RosterDTO RetrieveRoster(string groupId, string id);

        /// <summary>
        /// There is no ResponseFormat here, which has no effect because the method returns nothing.
        /// The card number travels in the path, so clients must escape any reserved characters in
        /// it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "groups/{groupId}/employees/{employeeId}/cards/{cardNumber}", Method = "PUT")]
        void AddEmployeeCard(string groupId, string employeeId, string cardNumber);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/employee_cards?userId={userId}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeCardDTO> RetrieveEmployeeCards(string groupId, string userId);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/employee_cards/{cardNumber}", ResponseFormat = WebMessageFormat.Json)]
        EmployeeCardDTO RetrieveEmployeeCard(string groupId, string cardNumber);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/employee_cards/available", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeAvailableCardRangeDTO> RetrieveEmployeeCardRange(string groupId);

        /// <summary>
        /// This and the summary list below share the group employees path and are split by the
        /// literal search value, card versus summary.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/employees?search=card&cardNumber={cardNumber}", ResponseFormat = WebMessageFormat.Json)]
        EmployeeDTO RetrieveEmployeeByCardNumber(string groupId, string cardNumber);

        /// <summary>
        /// This overload of the card lookup needs a distinct operation Name because WCF rejects
        /// duplicate operation names. Its own path carries no group.
        /// </summary>
        [OperationContract(Name = "RetrieveEmployeeByCardNumber_NoGroup")]
        [WebGet(UriTemplate = "employees/search?cardNumber={cardNumber}", ResponseFormat = WebMessageFormat.Json)]
        EmployeeDTO RetrieveEmployeeByCardNumber(string cardNumber);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{groupId}/employees?search=summary&siteId={siteId}&userId={userId}", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeDTO> RetrieveEmployeeSummaryList(string groupId, string siteId, string userId);

        /// <summary>
        /// daysPrior is an int bound from the query string. A value that cannot be converted to an
        /// int is rejected before the method is called.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "roster_details?search=OnDate&date={date}&employeeId={employeeId}&daysPrior={daysPrior}",
                ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RosterDetailDTO> RetrieveRosterDetailOnDate(string date, string employeeId, int daysPrior);

        /// <summary>
        /// The auction details come from the POST body, and the roster detail id comes from the
        /// path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "roster_details/{rosterDetailId}/auction",
                   ResponseFormat = WebMessageFormat.Json)]
        void AuctionShift(string rosterDetailId, AuctionDTO dto);

        /// <summary>
        /// breakNumber is a path segment, so it arrives as a string. The break request comes from
        /// the PUT body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{rosterDetailId}/breaks/{breakNumber}",
                   ResponseFormat = WebMessageFormat.Json)]
        void ManualBreak(string rosterDetailId, string breakNumber, KioskBreakRequestDTO breakRequest);

        /// <summary>
        /// Clock on, clock off, break start and break end are four PUT sub-resources of one roster
        /// detail. Each takes the same activity request type from the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{rosterDetailId}/clock_on",
                   ResponseFormat = WebMessageFormat.Json)]
        void StartShift(string rosterDetailId, KioskActivityRequestDTO breakRequest);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{rosterDetailId}/clock_off",
                   ResponseFormat = WebMessageFormat.Json)]
        void EndShift(string rosterDetailId, KioskActivityRequestDTO breakRequest);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{rosterDetailId}/break_start",
                   ResponseFormat = WebMessageFormat.Json)]
        void StartBreak(string rosterDetailId, KioskActivityRequestDTO breakRequest);

        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{rosterDetailId}/break_end",
                   ResponseFormat = WebMessageFormat.Json)]
        void EndBreak(string rosterDetailId, KioskActivityRequestDTO breakRequest);

        /// <summary>
        /// The activity record is read whole from the POST body. A literal activity segment is
        /// preferred over a variable segment when templates are matched.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "roster_details/activity",
                   ResponseFormat = WebMessageFormat.Json)]
        void WriteActivity(TimeAttendanceDTO activity);

        /// <summary>
        /// The available replacements for a roster detail come back as availability records.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "roster_details/{id}/available_replacements",ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<EmployeeAvailabilityRecordDTO> RetrieveAvailablilityForRosterDetail(string id);

        /// <summary>
        /// The swap details are read from the PUT body, and the id path segment names the shift
        /// being replaced.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "roster_details/{id}/replace",
            ResponseFormat = WebMessageFormat.Json)]
        void ReplaceShift(string id, RosterShiftSwapDTO dto);

        [OperationContract]
        [WebGet(UriTemplate = "revenuesites", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RevenueSiteDataContract> RetrieveRevenueSites();

        [OperationContract]
        [WebGet(UriTemplate = "revenuesites/{id}", ResponseFormat = WebMessageFormat.Json)]
        RevenueSiteDataContract RetrieveRevenueSite(string id);

        /// <summary>
        /// Groups, sites, areas and departments are all returned as AreaDataContract. One data type
        /// serves every level, and the path alone tells the levels apart.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "groups", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<AreaDataContract> RetrieveGroups();

        [OperationContract]
        [WebGet(UriTemplate = "groups/{id}", ResponseFormat = WebMessageFormat.Json)]
        AreaDataContract RetrieveGroup(string id);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{id}/sites", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<AreaDataContract> RetrieveSites(string id);

        [OperationContract]
        [WebGet(UriTemplate = "groups/{id}/site_targets", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<SiteTargetDTO> RetrieveSiteTargets(string id);

        /// <summary>
        /// The result is a type nested in an export class. It is serialized to JSON like every
        /// other result.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "area/{id}/exports/rostercoststatus", ResponseFormat = WebMessageFormat.Json)]
        AreaRosterStatusExport.AreaRosterStatusHeader RetrieveAreaRosterCostStatus(string id);

        [OperationContract]
        [WebGet(UriTemplate = "areas/{id}", ResponseFormat = WebMessageFormat.Json)]
        AreaDataContract RetrieveArea(string id);

        [OperationContract]
        [WebGet(UriTemplate = "areas/{id}/roster_schedule", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<RosterDetailDTO> RetrieveAreaRosterSchedule(string id);

        [OperationContract]
        [WebGet(UriTemplate = "areas/{id}/sitetarget", ResponseFormat = WebMessageFormat.Json)]
        SiteTargetDTO RetrieveAreaSiteTarget(string id);

        [OperationContract]
        [WebGet(UriTemplate = "sites/{siteId}", ResponseFormat = WebMessageFormat.Json)]
        AreaDataContract RetrieveSite(string siteId);

        [OperationContract]
        [WebGet(UriTemplate = "sites/{siteId}/areas", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<AreaDataContract> RetrieveAreas(string siteId);

        [OperationContract]
        [WebGet(UriTemplate = "sites/{siteId}/departments", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<AreaDataContract> RetrieveDepartments(string siteId);

        /// <summary>
        /// One grace period by its reference number, under the grace_periods path that lists them all
        /// in the next operation.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "grace_periods/{referenceNumber}", ResponseFormat = WebMessageFormat.Json)]
        GracePeriodDTO RetrieveGracePeriodByReference(string referenceNumber);

        /// <summary>
        /// This literal path without variables returns every grace period as a collection.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "grace_periods", ResponseFormat = WebMessageFormat.Json)]
        IEnumerable<GracePeriodDTO> RetrieveGracePeriods();
        #endregion

    }
}
