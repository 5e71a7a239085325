namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How a group takes part in sync (Area.ProvisionType: 0=None, 1=Server, 2=Group). A group
    /// that a sync server provisions for a site is stored as Client.
    /// </summary>
    public enum ProvisionType
    {
        None = 0,
        Server = 1,
        Client = 2
    }

    /// <summary>
    /// Whether this installation synchronises with a sync server (setting SyncMode).
    /// </summary>
    public enum SyncMode
    {
        NoSync = 0,
        Client = 1
    }

    /// <summary>
    /// The length of a roster cycle (setting RosterCycleId).
    /// </summary>
    public enum RosterCycle
    {
        Weekly = 0,
        Fortnightly = 1,
        Monthly = 2
    }

    /// <summary>
    /// The kind of figure a cost or revenue row holds.
    /// </summary>
    public enum CostType
    {
        Schedule,
        Scheduled = Schedule,
        Actual,
        Actuals = Actual,
        ActualRevenue = Actual,
        Default = Schedule,
        Projected = Schedule,
        Roster = Schedule
    }

    /// <summary>
    /// Where an area stands in a group's tree: a site (its own SiteId), a department (under the
    /// site) or an area (under a department). Groups are the areas that are their own GroupId.
    /// </summary>
    public enum AreaType
    {
        Area,
        Department,
        Site
    }

    /// <summary>
    /// The user-kept code lists of table Code: a list's codes name its master row (a Code row
    /// without a master, whose Description is the member's name) through CodesMasterID.
    /// </summary>
    public enum NonStaticCode
    {
        AdjustmentReasons
    }

    /// <summary>
    /// Which day types a list holds, by DayType.TypeIndicator: 0 attendance, 1 absence, 2 day in
    /// lieu, 3 neither attendance nor absence.
    /// </summary>
    public enum DayTypeListType
    {
        ExcludingAttendanceAndNeitherAttendanceNorAbsence,
        AbsenceOrDayInLieu,
        LeaveSetting
    }

    /// <summary>
    /// Where a group's pay week stands (WeeklyStatus.WeeklyStatusCode, stored as its number; 0,
    /// the column's default, is a week not yet finalised). The TCP server keeps leave out of a week
    /// whose payroll is processing, ready or complete.
    /// </summary>
    public enum WeeklyStatusCode
    {
        Finalised = 1,
        FinalisedAndProcessed = 2,
        PayrollProcessing = 3,
        WeekReadyToBePayrolled = 4,
        PayrollComplete = 5,
        // The names WorkforceReports's EmployeePayEmpReport gives the two finalised states.
        STAT_WEEK_DATEENDING_WARNINGS_FINALISED = Finalised,
        STAT_WEEK_DATEENDING_NOWARNINGS_FINALISED = FinalisedAndProcessed,
        /// <summary>The leave planner's name for a week that payroll has processed.</summary>
        SentToPayroll = FinalisedAndProcessed
    }

    /// <summary>
    /// How an employee's pay is processed (WorkforceReports's employee pay report: its sort column and the
    /// payroll type of each group, 0 to 2).
    /// </summary>
    public enum EmployeePayrollType
    {
        NORMAL = 0,
        CONTRACTOR = 1,
        SWC = 2
    }

    /// <summary>
    /// The kind of a pay line in the employee pay report; SHIFT is the line of a worked shift.
    /// </summary>
    public enum WorkTypeCode
    {
        SHIFT = 1,
        // The kind of an employee's work (Employee.WorkTypeId); the availability list colours its rows by it.
        Casual = 1,
        PartTime = 2,
        FullTime = 3,
        Salaried = 4
    }

    /// <summary>
    /// Application-wide choices stored in the settings.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// The SMS gateways (setting SmsProvider, stored as its number).
        /// </summary>
        public enum SmsProviders
        {
            HttpSms = 1
        }
    }

    /// <summary>
    /// Where a roster stands (Roster.RosterStatusCodeId, stored as its number; 0 is the column's
    /// default).
    /// </summary>
    public enum RosterStatus
    {
        None = 0,
        Created,
        Ready,
        Scheduled,
        Locked,
        Completed,
        Deactivated,
        Template,
        PlaceHolder,
        TenderRoster,
        Demand,
        Requestable,
        TimeAndAttendance
    }

    /// <summary>
    /// Which target of a roster or site target applies (TargetApplyTypeId, stored as its number).
    /// The code names no member.
    /// </summary>
    public enum TargetType
    {
    }

    /// <summary>
    /// The kind of a public calendar day (CalendarPublic.DayTypeCodeID).
    /// </summary>
    public enum PublicDayType
    {
        Holiday,
        BlockedHoliday
    }

    /// <summary>
    /// How an employee's payroll is reported (Employee.PayrollReportingId). The code names no
    /// member.
    /// </summary>
    public enum PayrollReporting
    {
    }

    /// <summary>
    /// An employee's employment status (Employee.EmployStatusCodeID); the employee pickers list
    /// the employees whose status is 2.
    /// </summary>
    public enum EmploymentStatus
    {
        Active = 2
    }

    /// <summary>
    /// What a grace period belongs to (GracePeriod.RefCode, with RefID). The code names no member.
    /// </summary>
    public enum GracePeriodReferenceCode
    {
    }

    /// <summary>
    /// The type of an employee message (EmployeeMessages.MessageType). The code names no member.
    /// </summary>
    public enum EmployeeMessageType
    {
    }

    /// <summary>
    /// The importance of an employee message (EmployeeMessages.Importance). The code names no
    /// member.
    /// </summary>
    public enum EmployeeMessageImportance
    {
    }

    /// <summary>
    /// Whether an employee message is still a draft, sent or retracted (EmployeeMessages.SentStatus).
    /// </summary>
    public enum EmployeeMessageSentStatus
    {
        Draft,
        Sent,
        Retracted
    }

    /// <summary>
    /// How far a recipient has read an employee message (EmployeeMessageRecipients). The code
    /// names no member.
    /// </summary>
    public enum EmployeeMessageReadStatus
    {
    }

    /// <summary>
    /// Where a leave request or a day of leave stands. The management program and the TCP server
    /// name two of the states differently: Unapproved is Pending (waiting for approval), and
    /// Rejected and NotApproved are Denied.
    /// </summary>
    public enum EmployeeLeaveRequestApprovalStatus
    {
        None = 0,
        Pending,
        Unapproved = Pending,
        Approved,
        Denied,
        Rejected = Denied,
        NotApproved = Denied,
        Cancelled,
        Deleted
    }

    /// <summary>
    /// What a leave audit log entry records (EmployeeLeaveAuditLog.RequestType).
    /// </summary>
    public enum LeaveRequestAuditType
    {
        Added,
        Accepted,
        Rejected,
        Removed,
        LeaveAdded,
        LeaveApproved,
        LeaveUnapproved,
        LeaveChanged,
        LeaveDeleted
    }

    /// <summary>
    /// How well an employee suits a shift in the availability list.
    /// </summary>
    public enum EmployeeSuitability
    {
        Valid,
        PartiallyAvailable,
        AlreadyScheduled,
        OnRDO,
        ConflictsWithCalendar,
        UnavailableInArea,
        EmployeeTypeInvalidInArea,
        EmployeeTypeIsDifferent,
        EmployeeTypeIsDifferentWageMatches
    }

    /// <summary>
    /// What an employee classification default applies to (EmployeeClassificationDefault.ReferenceTypeId).
    /// </summary>
    public enum EmployeeClassificationDefaultReferenceType
    {
        ScheduledDutyCode = 0,
        Area = 1,
        EmployeeArea = Area
    }

    /// <summary>
    /// The SMS gateway of a site (setting SmsProvider, stored as its number; App.SmsProviders.HttpSms
    /// is the Zen global HTTP gateway).
    /// </summary>
    public enum SmsProvider
    {
        Unknown = 0,
        HttpSms = App.SmsProviders.HttpSms,
        Sms_Email_Gateway = 2
    }

    /// <summary>
    /// How a roster export was sent (RosterExport.ExportType, stored as its number).
    /// </summary>
    public enum RosterExportType
    {
        Auto = 0,
        SmsAuto = 1
    }

    /// <summary>
    /// Why a roster was sent (RosterExport.ExportMode, stored as its number).
    /// </summary>
    public enum RosterExportMode
    {
        UpdateAfterApproval = 0
    }

    /// <summary>
    /// How an hourly revenue forecast is derived from earlier weeks (RevenueForecastHourlyConfig.BasedOnMethod).
    /// </summary>
    public enum RevenueForecastMethodType
    {
        LastWeek = 0,
        LastMonthSameWeek = 1,
        LastYearSameWeek = 2,
        ChosenWeek = 3,
        LastMonthAverage = 4,
        LastYearAverage = 5,
        YearToDateAverage = 6
    }
}
