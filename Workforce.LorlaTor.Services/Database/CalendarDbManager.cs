using System;
using System.Collections.Generic;
using System.Data.SqlClient;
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

        public CalendarDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<CalendarEmployee> RetrieveEmployeeCalendarRange(Guid employeeId, Guid cloudLeaveRequestId, DateTime from, DateTime to)
        {
            return SqlRunner.Read(this, "SELECT " + Columns + " FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND CloudLeaveRequestId=@CloudLeaveRequestId AND CalendarDate>=@From AND CalendarDate<=@To ORDER BY CalendarDate",
                Read, "@EmployeeId", employeeId, "@CloudLeaveRequestId", cloudLeaveRequestId, "@From", from.Date, "@To", to.Date);
        }

        public void CreateLeaveAudit(Guid groupId, EmployeeLeaveAuditLog auditLog)
        {
            SqlRunner.Execute(this, "INSERT INTO EmployeeLeaveAuditLog (ID, GroupId, EmployeeId, DayTypeId, RequestType, FromDateTime, ToDateTime, RequestedDateTime, Comment, UserId) VALUES (@Id, @GroupId, @EmployeeId, @DayTypeId, @RequestType, @FromDateTime, @ToDateTime, @RequestedDateTime, @Comment, @UserId)",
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
            if (SqlRunner.Execute(this, "UPDATE CalendarEmployee SET DayTypeID=@DayTypeID, UserComments=@UserComments, NAFullDay=@NAFullDay, NAStartTime=@NAStartTime, NAEndTime=@NAEndTime, NAPaid=@NAPaid, NAPaidAreaId=@NAPaidAreaId, ProcessedInWeekending=@ProcessedInWeekending, Status=@Status, IsRequested=@IsRequested, IsCancelled=@IsCancelled, ApprovedBy=@ApprovedBy, ApprovedDate=@ApprovedDate, LeaveHours=@LeaveHours, IsCertificateRequired=@IsCertificateRequired, CloudLeaveRequestId=@CloudLeaveRequestId WHERE EmployeeId=@EmployeeId AND CalendarDate=@CalendarDate", parameters) == 0)
            {
                SqlRunner.Execute(this, "INSERT INTO CalendarEmployee (" + Columns + ") VALUES (@Id, @CalendarDate, @EmployeeId, @DayTypeID, @UserComments, @NAFullDay, @NAStartTime, @NAEndTime, @NAPaid, @NAPaidAreaId, @ProcessedInWeekending, @Status, @IsRequested, @IsCancelled, @ApprovedBy, @ApprovedDate, @LeaveHours, @IsCertificateRequired, @CloudLeaveRequestId)", parameters);
            }
        }

        public void DeleteEmployeeCalendar(DateTime calendarDate, Guid employeeId)
        {
            SqlRunner.Execute(this, "DELETE FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND CalendarDate=@CalendarDate", "@EmployeeId", employeeId, "@CalendarDate", calendarDate.Date);
        }

        private static CalendarEmployee Read(SqlDataReader reader)
        {
            CalendarEmployee calendarEmployee = new CalendarEmployee
            {
                Id = reader.GetGuid(0),
                CalendarDate = reader.GetDateTime(1),
                Employee = new SimpleEmployee(new Employee { Id = reader.GetGuid(2) }),
                UserComments = reader.IsDBNull(4) ? null : reader.GetString(4),
                ProcessedInWeekending = reader.GetDateTime(10),
                Status = (EmployeeLeaveRequestApprovalStatus)Convert.ToInt32(reader.GetValue(11)),
                IsRequested = reader.GetBoolean(12),
                IsCancelled = reader.GetBoolean(13),
                ApprovedBy = new SecurityUser { Id = SqlRunner.GetGuid(reader, 14) },
                ApprovedDate = reader.IsDBNull(15) ? DateTime.MinValue : reader.GetDateTime(15),
                LeaveHours = reader.GetDecimal(16)
            };
            if (!reader.IsDBNull(3))
            {
                calendarEmployee.NotAvailable = new Leave
                {
                    DayType = new DayType { Id = reader.GetInt32(3) },
                    IsFullDay = !reader.IsDBNull(5) && reader.GetBoolean(5),
                    StartTime = reader.IsDBNull(6) ? 0 : reader.GetInt32(6),
                    EndTime = reader.IsDBNull(7) ? 0 : reader.GetInt32(7),
                    IsPaid = !reader.IsDBNull(8) && reader.GetBoolean(8),
                    Area = new Area { Id = SqlRunner.GetGuid(reader, 9) },
                    IsCertificateRequired = reader.GetBoolean(17),
                    CloudLeaveRequestId = SqlRunner.GetGuid(reader, 18)
                };
            }
            return calendarEmployee;
        }
    }
}
