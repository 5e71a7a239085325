using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees' days (table CalendarEmployee, a row per employee and date; the NA columns
    /// hold the day's leave) and the leave audit log (table EmployeeLeaveAuditLog).
    /// </summary>
    public class CalendarDbManager : BaseDBManager, ICalendarManager
    {
        private const string Columns = "Id, CalendarDate, EmployeeId, DayTypeID, UserComments, NAFullDay, NAStartTime, NAEndTime, NAPaid, NAPaidAreaId, ProcessedInWeekending, Status, IsRequested, IsCancelled, ApprovedBy, ApprovedDate, LeaveHours, IsCertificateRequired, CloudLeaveRequestId";

        public CalendarDbManager()
        {
        }

        public CalendarDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<CalendarEmployee> RetrieveEmployeeCalendarRange(Guid employeeId, Guid cloudLeaveRequestId, DateTime from, DateTime to)
        {
            return DbQuery.Read(this, "SELECT " + Columns + " FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND CloudLeaveRequestId=@CloudLeaveRequestId AND CalendarDate>=@From AND CalendarDate<=@To ORDER BY CalendarDate",
                Read, "@EmployeeId", employeeId, "@CloudLeaveRequestId", cloudLeaveRequestId, "@From", from.Date, "@To", to.Date);
        }

        public void CreateLeaveAudit(Guid groupId, EmployeeLeaveAuditLog auditLog)
        {
            DbQuery.Execute(this, "INSERT INTO EmployeeLeaveAuditLog (ID, GroupId, EmployeeId, DayTypeId, RequestType, FromDateTime, ToDateTime, RequestedDateTime, Comment, UserId) VALUES (@Id, @GroupId, @EmployeeId, @DayTypeId, @RequestType, @FromDateTime, @ToDateTime, @RequestedDateTime, @Comment, @UserId)",
                "@Id", auditLog.Id == Guid.Empty ? Guid.NewGuid() : auditLog.Id, "@GroupId", groupId, "@EmployeeId", auditLog.Employee.Id,
                "@DayTypeId", auditLog.DayType == null ? null : (object)auditLog.DayType.Id, "@RequestType", (byte)auditLog.AuditRequestType,
                "@FromDateTime", auditLog.FromDateTime, "@ToDateTime", auditLog.ToDateTime, "@RequestedDateTime", auditLog.RequestedDateTime,
                "@Comment", auditLog.Comment, "@UserId", auditLog.User == null ? null : DBUtilities.NullIfDefault(auditLog.User.Id));
        }

        public void UpdateInsertEmployeeCalendar(CalendarEmployee calendarEmployee)
        {
            Leave leave = calendarEmployee.NotAvailable;
            object[] parameters =
            {
                "@Id", calendarEmployee.Id == Guid.Empty ? Guid.NewGuid() : calendarEmployee.Id,
                "@CalendarDate", calendarEmployee.CalendarDate.Date, "@EmployeeId", calendarEmployee.Employee.Id,
                "@DayTypeID", leave == null || leave.DayType == null ? null : (object)leave.DayType.Id,
                "@UserComments", calendarEmployee.UserComments,
                "@NAFullDay", leave == null ? null : (object)leave.IsFullDay, "@NAStartTime", leave == null ? null : (object)leave.StartTime,
                "@NAEndTime", leave == null ? null : (object)leave.EndTime, "@NAPaid", leave == null ? null : (object)leave.IsPaid,
                "@NAPaidAreaId", leave == null || leave.Area == null ? null : DBUtilities.NullIfDefault(leave.Area.Id),
                "@ProcessedInWeekending", calendarEmployee.ProcessedInWeekending.Date, "@Status", (byte)calendarEmployee.Status,
                "@IsRequested", calendarEmployee.IsRequested, "@IsCancelled", calendarEmployee.IsCancelled,
                "@ApprovedBy", calendarEmployee.ApprovedBy == null ? null : DBUtilities.NullIfDefault(calendarEmployee.ApprovedBy.Id),
                "@ApprovedDate", DBUtilities.NullIfDefault(calendarEmployee.ApprovedDate), "@LeaveHours", calendarEmployee.LeaveHours,
                "@IsCertificateRequired", leave != null && leave.IsCertificateRequired,
                "@CloudLeaveRequestId", leave == null ? null : DBUtilities.NullIfDefault(leave.CloudLeaveRequestId)
            };
            if (DbQuery.Execute(this, "UPDATE CalendarEmployee SET DayTypeID=@DayTypeID, UserComments=@UserComments, NAFullDay=@NAFullDay, NAStartTime=@NAStartTime, NAEndTime=@NAEndTime, NAPaid=@NAPaid, NAPaidAreaId=@NAPaidAreaId, ProcessedInWeekending=@ProcessedInWeekending, Status=@Status, IsRequested=@IsRequested, IsCancelled=@IsCancelled, ApprovedBy=@ApprovedBy, ApprovedDate=@ApprovedDate, LeaveHours=@LeaveHours, IsCertificateRequired=@IsCertificateRequired, CloudLeaveRequestId=@CloudLeaveRequestId WHERE EmployeeId=@EmployeeId AND CalendarDate=@CalendarDate", parameters) == 0)
            {
                DbQuery.Execute(this, "INSERT INTO CalendarEmployee (" + Columns + ") VALUES (@Id, @CalendarDate, @EmployeeId, @DayTypeID, @UserComments, @NAFullDay, @NAStartTime, @NAEndTime, @NAPaid, @NAPaidAreaId, @ProcessedInWeekending, @Status, @IsRequested, @IsCancelled, @ApprovedBy, @ApprovedDate, @LeaveHours, @IsCertificateRequired, @CloudLeaveRequestId)", parameters);
            }
        }

        /// <summary>
        /// The public holidays (not blocked) of the employee's calendar, or of the group's calendar
        /// when employeeId is Guid.Empty, from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        public IEnumerable<CalendarPublic> RetrievePublicHolidayList(Guid employeeId, DateTime from, DateTime to)
        {
            Guid calendarId = employeeId == Guid.Empty ? GroupCalendarId()
                : DbQuery.Read(this, "SELECT CalendarId FROM Employee WHERE ID=@EmployeeId", r => r.Get<Guid>("CalendarId"), "@EmployeeId", employeeId).FirstOrDefault();
            return DbQuery.Read(this, "SELECT Id, CalendarDate, DayTypeCodeID, Description, StartTime FROM CalendarPublic WHERE CalendarId=@CalendarId AND DayTypeCodeID=@Holiday AND CalendarDate>=@From AND CalendarDate<=@To ORDER BY CalendarDate",
                ReadPublic, "@CalendarId", calendarId, "@Holiday", (int)PublicDayType.Holiday, "@From", from.Date, "@To", to.Date);
        }

        public void DeleteEmployeeCalendar(DateTime calendarDate, Guid employeeId)
        {
            DbQuery.Execute(this, "DELETE FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND CalendarDate=@CalendarDate", "@EmployeeId", employeeId, "@CalendarDate", calendarDate.Date);
        }

        public IEnumerable<EmployeeLeaveRequest> RetrieveLeaveRequests(Guid groupId)
        {
            return DbQuery.Read(this, "SELECT r.ID, r.GroupId, r.EmployeeId, r.DayTypeId, r.ApprovalStatus, r.FromDateTime, r.ToDateTime, r.StartTime, r.EndTime, r.RequestedDateTime, r.ApprovalDateTime, r.RequestReason, r.DenialReason, r.ApproverId, e.FirstName, e.LastName, e.GroupId AS EmployeeGroupId, e.WorkTypeId, e.DefaultAreaId, d.Description, d.IsLeave, d.IsLeavePaid, u.UserName FROM EmployeeLeaveRequest r INNER JOIN Employee e ON e.ID=r.EmployeeId LEFT JOIN DayType d ON d.ID=r.DayTypeId LEFT JOIN SecUser u ON u.ID=r.ApproverId WHERE r.GroupId=@GroupId ORDER BY r.RequestedDateTime",
                r => new EmployeeLeaveRequest
                {
                    Id = r.Get<Guid>("ID"),
                    GroupId = r.Get<Guid>("GroupId"),
                    Employee = new Employee
                    {
                        Id = r.Get<Guid>("EmployeeId"), FirstName = r.Get<string>("FirstName"), LastName = r.Get<string>("LastName"), GroupId = r.Get<Guid>("EmployeeGroupId"),
                        WorkType = new WorkType { Id = r.Get<int>("WorkTypeId") }, DefaultArea = new Area { Id = r.Get<Guid>("DefaultAreaId") }
                    },
                    DayType = new DayType { Id = r.Get<int>("DayTypeId"), Description = r.Get<string>("Description"), IsLeave = r.Get<bool>("IsLeave"), IsLeavePaid = r.Get<bool>("IsLeavePaid") },
                    ApprovalStatus = r.Get<EmployeeLeaveRequestApprovalStatus>("ApprovalStatus"),
                    FromDateTime = r.Get<DateTime>("FromDateTime"),
                    ToDateTime = r.Get<DateTime>("ToDateTime"),
                    StartTime = r.Get<int>("StartTime"),
                    EndTime = r.Get<int>("EndTime"),
                    RequestedDateTime = r.Get<DateTime>("RequestedDateTime"),
                    ApprovalDateTime = r.Get<DateTime>("ApprovalDateTime"),
                    RequestReason = r.Get<string>("RequestReason"),
                    DenialReason = r.Get<string>("DenialReason"),
                    Approver = new SecurityUser { Id = r.Get<Guid>("ApproverId"), UserName = r.Get<string>("UserName") }
                }, "@GroupId", groupId);
        }

        public void UpdateLeaveRequest(EmployeeLeaveRequest request)
        {
            DbQuery.Execute(this, "UPDATE EmployeeLeaveRequest SET DayTypeId=@DayTypeId, ApprovalStatus=@ApprovalStatus, ApprovalDateTime=@ApprovalDateTime, DenialReason=@DenialReason, ApproverId=@ApproverId WHERE ID=@Id",
                "@Id", request.Id, "@DayTypeId", request.DayType == null ? null : (object)request.DayType.Id, "@ApprovalStatus", (byte)request.ApprovalStatus,
                "@ApprovalDateTime", DBUtilities.NullIfDefault(request.ApprovalDateTime), "@DenialReason", request.DenialReason,
                "@ApproverId", request.Approver == null ? null : DBUtilities.NullIfDefault(request.Approver.Id));
        }

        public IEnumerable<CalendarEmployee> RetrieveEmployeeCalendar(Guid employeeId, DateTime from, DateTime to)
        {
            return DbQuery.Read(this, "SELECT c." + Columns.Replace(", ", ", c.") + ", d.Description AS DayTypeDescription FROM CalendarEmployee c LEFT JOIN DayType d ON d.ID=c.DayTypeID WHERE c.EmployeeId=@EmployeeId AND c.CalendarDate>=@From AND c.CalendarDate<=@To ORDER BY c.CalendarDate",
                r =>
                {
                    CalendarEmployee day = Read(r);
                    if (day.NotAvailable != null) day.NotAvailable.DayType.Description = r.Get<string>("DayTypeDescription");
                    return day;
                }, "@EmployeeId", employeeId, "@From", from.Date, "@To", to.Date);
        }

        public IEnumerable<CalendarPublic> RetrievePublicCalendar(DateTime from, DateTime to)
        {
            return DbQuery.Read(this, "SELECT Id, CalendarDate, DayTypeCodeID, Description, StartTime FROM CalendarPublic WHERE CalendarId=@CalendarId AND CalendarDate>=@From AND CalendarDate<=@To ORDER BY CalendarDate",
                ReadPublic, "@CalendarId", GroupCalendarId(), "@From", from.Date, "@To", to.Date);
        }

        public void CreatePublicCalendar(CalendarPublic day)
        {
            if (day.Id == Guid.Empty) day.Id = Guid.NewGuid();
            DbQuery.Execute(this, "INSERT INTO CalendarPublic (Id, CalendarDate, CalendarId, DayTypeCodeID, Description, StartTime) VALUES (@Id, @CalendarDate, @CalendarId, @DayTypeCodeID, @Description, @StartTime)",
                "@Id", day.Id, "@CalendarId", GroupCalendarId(), "@CalendarDate", day.CalendarDate.Date, "@DayTypeCodeID", (int)day.DayTypeCode, "@Description", day.Description ?? string.Empty, "@StartTime", day.StartTime);
        }

        public void DeletePublicCalendar(Guid id)
        {
            DbQuery.Execute(this, "DELETE FROM CalendarPublic WHERE Id=@Id", "@Id", id);
        }

        public IEnumerable<CalendarEmployee> RetrieveEmployeeCalendars(Guid groupId, DateTime from, DateTime to)
        {
            return ReadWithLeave("c.EmployeeId IN (SELECT ID FROM Employee WHERE GroupId=@GroupId) AND c.CalendarDate>=@From AND c.CalendarDate<=@To", "@GroupId", groupId, "@From", from.Date, "@To", to.Date);
        }

        public CalendarEmployee RetrieveEmployeeCalendar(Guid employeeId, DateTime date)
        {
            return ReadWithLeave("c.EmployeeId=@EmployeeId AND c.CalendarDate=@Date", "@EmployeeId", employeeId, "@Date", date.Date).FirstOrDefault();
        }

        private List<CalendarEmployee> ReadWithLeave(string where, params object[] parameters)
        {
            return DbQuery.Read(this, "SELECT c." + Columns.Replace(", ", ", c.") + ", d.Description AS DayTypeDescription, d.IsLeave, d.IsLeavePaid FROM CalendarEmployee c LEFT JOIN DayType d ON d.ID=c.DayTypeID WHERE " + where + " ORDER BY c.CalendarDate",
                r =>
                {
                    CalendarEmployee day = Read(r);
                    if (day.NotAvailable == null)
                        day.NotAvailable = new Leave { DayType = new DayType() };
                    day.NotAvailable.DayType.Description = r.Get<string>("DayTypeDescription");
                    day.NotAvailable.DayType.IsLeave = r.Get<bool>("IsLeave");
                    day.NotAvailable.DayType.IsLeavePaid = r.Get<bool>("IsLeavePaid");
                    return day;
                }, parameters);
        }

        public IEnumerable<CalendarBlockedRange> RetrieveBlockedDates(Guid groupId, DateTime from, DateTime to)
        {
            return ReadBlocked("SiteId IN (SELECT ID FROM Area WHERE GroupId=@GroupId) AND StartDate<=@To AND EndDate>=@From", "@GroupId", groupId, "@From", from.Date, "@To", to.Date);
        }

        public CalendarBlockedRange RetrieveBlockedRange(Guid siteId, DateTime date)
        {
            return ReadBlocked("SiteId=@SiteId AND StartDate<=@Date AND EndDate>=@Date", "@SiteId", siteId, "@Date", date.Date).FirstOrDefault();
        }

        private List<CalendarBlockedRange> ReadBlocked(string where, params object[] parameters)
        {
            return DbQuery.Read(this, "SELECT Id, StartDate, EndDate, SiteId FROM CalendarBlockedRequestRange WHERE " + where + " ORDER BY StartDate",
                r => new CalendarBlockedRange { Id = r.Get<Guid>("Id"), StartDate = r.Get<DateTime>("StartDate"), EndDate = r.Get<DateTime>("EndDate"), Site = new Area { Id = r.Get<Guid>("SiteId") } }, parameters);
        }

        public void CreateBlockedDateRange(CalendarBlockedRange range)
        {
            if (range.Id == Guid.Empty) range.Id = Guid.NewGuid();
            DbQuery.Execute(this, "INSERT INTO CalendarBlockedRequestRange (Id, StartDate, EndDate, SiteId) VALUES (@Id, @StartDate, @EndDate, @SiteId)",
                "@Id", range.Id, "@StartDate", range.StartDate.Date, "@EndDate", range.EndDate.Date, "@SiteId", range.Site.Id);
        }

        public void DeleteBlockedDateRange(Guid id)
        {
            DbQuery.Execute(this, "DELETE FROM CalendarBlockedRequestRange WHERE Id=@Id", "@Id", id);
        }

        public IEnumerable<Calendar> RetrieveCalendarList()
        {
            return DbQuery.Read(this, "SELECT Id, Description, SuperCalendarId FROM Calendar ORDER BY Description",
                r => new Calendar { Id = r.Get<Guid>("Id"), Description = r.Get<string>("Description"), SuperCalendarId = r.Get<Guid>("SuperCalendarId") });
        }

        public IEnumerable<CalendarPublic> RetrievePublicCalendar(Calendar calendar, DateTime from, DateTime to)
        {
            return DbQuery.Read(this, "SELECT Id, CalendarDate, DayTypeCodeID, Description, StartTime FROM CalendarPublic WHERE CalendarId=@CalendarId AND CalendarDate>=@From AND CalendarDate<=@To ORDER BY CalendarDate",
                ReadPublic, "@CalendarId", calendar.Id, "@From", from.Date, "@To", to.Date);
        }

        public IEnumerable<EmployeeLeaveAuditLog> RetrievePendingLeave(Guid userId, Guid siteId)
        {
            return DbQuery.Read(this, "SELECT c.EmployeeId, c.CalendarDate, c.NAFullDay, c.NAStartTime, c.NAEndTime, c.UserComments, c.DayTypeID, d.Description, e.FirstName, e.LastName " +
                "FROM CalendarEmployee c JOIN Employee e ON e.ID=c.EmployeeId JOIN Area a ON a.ID=e.DefaultAreaId LEFT JOIN DayType d ON d.ID=c.DayTypeID " +
                "WHERE c.IsRequested=1 AND c.Status IN (@None, @Pending) AND c.CalendarDate>=@Today AND (a.ID=@SiteId OR a.SiteId=@SiteId) " +
                "AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id=@UserId AND AreaSecurity=1) " +
                "OR e.DefaultAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId) " +
                "OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId)) ORDER BY c.CalendarDate, e.LastName, e.FirstName",
                r =>
                {
                    DateTime date = r.Get<DateTime>("CalendarDate");
                    bool fullDay = r.Get<bool>("NAFullDay");
                    return new EmployeeLeaveAuditLog
                    {
                        Employee = new SimpleEmployee(new Employee { Id = r.Get<Guid>("EmployeeId"), FirstName = r.Get<string>("FirstName"), LastName = r.Get<string>("LastName") }),
                        DayType = new DayType { Id = r.Get<int>("DayTypeID"), Description = r.Get<string>("Description") },
                        FromDateTime = fullDay ? date.Date : DateUtilities.EncodeTime(date, r.Get<int>("NAStartTime")),
                        ToDateTime = fullDay ? date.Date : DateUtilities.EncodeTime(date, r.Get<int>("NAEndTime")),
                        Comment = r.Get<string>("UserComments")
                    };
                }, "@Today", DateTime.Today, "@SiteId", siteId, "@UserId", userId, "@None", (byte)EmployeeLeaveRequestApprovalStatus.None, "@Pending", (byte)EmployeeLeaveRequestApprovalStatus.Pending);
        }

        public EmployeeStandardWeek RetrieveEmployeeStandardWeek(Guid employeeId, DateTime date, int weekNumber)
        {
            EmployeeStandardWeek day = DbQuery.Read(this, "SELECT WorkingHoursCategoryId FROM EmployeeStandardWeek WHERE EmployeeId=@EmployeeId AND DayOfWeekId=@DayOfWeek AND WeekNumber=@WeekNumber",
                r => new EmployeeStandardWeek { Category = new WorkingHoursCategory { Id = r.Get<Guid>("WorkingHoursCategoryId") } },
                "@EmployeeId", employeeId, "@DayOfWeek", (int)date.DayOfWeek, "@WeekNumber", weekNumber).FirstOrDefault() ?? new EmployeeStandardWeek();
            day.EmployeeId = employeeId;
            day.DayOfWeek = date.DayOfWeek;
            day.WeekNumber = weekNumber;
            return day;
        }

        public decimal RetrieveStandardHours(Guid employeeId, DateTime date, IConfiguration configuration)
        {
            int weekNumber = DateUtilities.StandardWeekNumber(date, configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(1950, 1, 1)),
                configuration.GetValue<int>(SiteSettingConfigSwitches.StandardWorkingWeekCount, 1), configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek));
            List<KeyValuePair<DayOfWeek, decimal>> days = DbQuery.Read(this, "SELECT s.DayOfWeekId, e.FullTimeHoursPerWeek FROM EmployeeStandardWeek s JOIN Employee e ON e.ID=s.EmployeeId WHERE s.EmployeeId=@EmployeeId AND s.WeekNumber=@WeekNumber",
                r => new KeyValuePair<DayOfWeek, decimal>(r.Get<DayOfWeek>("DayOfWeekId"), r.Get<decimal>("FullTimeHoursPerWeek")), "@EmployeeId", employeeId, "@WeekNumber", weekNumber);
            return days.Any(o => o.Key == date.DayOfWeek) ? days[0].Value / days.Count : 0m;
        }

        public IEnumerable<EmployeeLeaveAuditLog> RetrieveLeaveAudit(Guid employeeId)
        {
            return DbQuery.Read(this, "SELECT l.ID, l.GroupId, l.DayTypeId, l.RequestType, l.FromDateTime, l.ToDateTime, l.RequestedDateTime, l.Comment, l.UserId, d.Description, u.UserName " +
                "FROM EmployeeLeaveAuditLog l LEFT JOIN DayType d ON d.ID=l.DayTypeId LEFT JOIN SecUser u ON u.Id=l.UserId WHERE l.EmployeeId=@EmployeeId ORDER BY l.RequestedDateTime DESC",
                r => new EmployeeLeaveAuditLog
                {
                    Id = r.Get<Guid>("ID"),
                    GroupId = r.Get<Guid>("GroupId"),
                    Employee = new SimpleEmployee(new Employee { Id = employeeId }),
                    DayType = new DayType { Id = r.Get<int>("DayTypeId"), Description = r.Get<string>("Description") },
                    AuditRequestType = r.Get<LeaveRequestAuditType>("RequestType"),
                    FromDateTime = r.Get<DateTime>("FromDateTime"),
                    ToDateTime = r.Get<DateTime>("ToDateTime"),
                    RequestedDateTime = r.Get<DateTime>("RequestedDateTime"),
                    Comment = r.Get<string>("Comment"),
                    User = new SecurityUser { Id = r.Get<Guid>("UserId"), UserName = r.Get<string>("UserName") }
                }, "@EmployeeId", employeeId);
        }

        private static CalendarPublic ReadPublic(SqlDataReader r)
        {
            return new CalendarPublic
            {
                Id = r.Get<Guid>("Id"),
                CalendarDate = r.Get<DateTime>("CalendarDate"),
                DayTypeCode = r.Get<PublicDayType>("DayTypeCodeID"),
                Description = r.Get<string>("Description"),
                StartTime = r.Get<int>("StartTime")
            };
        }

        /// <summary>
        /// The group's calendar: the one with no super calendar (WorkforceUpgradeDLL's default calendar).
        /// </summary>
        private Guid GroupCalendarId()
        {
            return DbQuery.Read(this, "SELECT Id FROM Calendar WHERE SuperCalendarId IS NULL", r => r.Get<Guid>("Id")).FirstOrDefault();
        }

        private static CalendarEmployee Read(SqlDataReader r)
        {
            CalendarEmployee calendarEmployee = new CalendarEmployee
            {
                Id = r.Get<Guid>("Id"),
                CalendarDate = r.Get<DateTime>("CalendarDate"),
                Employee = new SimpleEmployee(new Employee { Id = r.Get<Guid>("EmployeeId") }),
                UserComments = r.Get<string>("UserComments"),
                ProcessedInWeekending = r.Get<DateTime>("ProcessedInWeekending"),
                Status = r.Get<EmployeeLeaveRequestApprovalStatus>("Status"),
                IsRequested = r.Get<bool>("IsRequested"),
                IsCancelled = r.Get<bool>("IsCancelled"),
                ApprovedBy = new SecurityUser { Id = r.Get<Guid>("ApprovedBy") },
                ApprovedDate = r.Get<DateTime>("ApprovedDate"),
                LeaveHours = r.Get<decimal>("LeaveHours")
            };
            if (r["DayTypeID"] != DBNull.Value)
            {
                calendarEmployee.NotAvailable = new Leave
                {
                    DayType = new DayType { Id = r.Get<int>("DayTypeID") },
                    IsFullDay = r.Get<bool>("NAFullDay"),
                    StartTime = r.Get<int>("NAStartTime"),
                    EndTime = r.Get<int>("NAEndTime"),
                    IsPaid = r.Get<bool>("NAPaid"),
                    Area = new Area { Id = r.Get<Guid>("NAPaidAreaId") },
                    IsCertificateRequired = r.Get<bool>("IsCertificateRequired"),
                    CloudLeaveRequestId = r.Get<Guid>("CloudLeaveRequestId")
                };
            }
            return calendarEmployee;
        }
    }
}
