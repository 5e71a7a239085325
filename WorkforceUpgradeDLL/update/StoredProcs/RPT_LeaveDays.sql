CREATE PROCEDURE dbo.RPT_LeaveDays
	@EmployeeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@EmployeeTypeFilter varchar(max),
	@GroupId uniqueidentifier,
	@Begin datetime,
	@End datetime
AS
-- The leave days (day types that are leave) on the calendars of the employees of the group from @Begin
-- to @End, not cancelled, for the activity, hours and schedule reports of WorkforceReports: employee, the
-- default area of the employee and its department, date, leave type, whether it is paid and its hours.
-- A filter is a comma separated list of ids or NULL for all.
SELECT e.FirstName + ' ' + e.LastName AS Fullname, ce.EmployeeId, a.Description AS AreaName, dep.Description AS Department,
	ce.CalendarDate, DATENAME(weekday, ce.CalendarDate) AS [Day], t.Description AS LeaveType, t.IsLeavePaid, ISNULL(ce.LeaveHours, 0) AS LeaveHours
FROM CalendarEmployee ce
JOIN Employee e ON e.ID = ce.EmployeeId
JOIN DayType t ON t.ID = ce.DayTypeID
LEFT JOIN Area a ON a.ID = e.DefaultAreaId
LEFT JOIN Area dep ON dep.ID = a.SuperAreaId
WHERE e.GroupId = @GroupId AND t.IsLeave = 1 AND ISNULL(ce.IsCancelled, 0) = 0 AND ce.CalendarDate BETWEEN @Begin AND @End
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), ce.EmployeeId) + ',%')
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.DefaultAreaId) + ',%')
AND (@EmployeeTypeFilter IS NULL OR EXISTS (SELECT * FROM EmployeeEmployeeType et WHERE et.EmployeeId = ce.EmployeeId
	AND ',' + REPLACE(@EmployeeTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), et.EmployeeTypeID) + ',%'))
ORDER BY ce.CalendarDate, e.LastName, e.FirstName
