CREATE PROCEDURE dbo.rpt_Leave
	@EmployeeFilter varchar(max),
	@EmployeeTypeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@Weekending datetime,
	@OnDate datetime,
	@RangeBegin datetime,
	@RangeEnd datetime,
	@DayTypes varchar(max),
	@Sites varchar(max),
	@UserId uniqueidentifier,
	@GroupId uniqueidentifier,
	@PayrollCycleId int
AS
-- The Employee Leave report (WorkforceReports): each day of leave on the calendars of the group's employees (a
-- CalendarEmployee row of one of @DayTypes, not cancelled) in the week ending, on the date or in
-- the range given, by employee and date, with the employee's default area. Filters are comma
-- separated lists of ids or NULL for all (employees also '0' for all; @Sites the sites of the
-- default area); @PayrollCycleId 0 takes every payroll cycle. A user with area security sees only
-- the employees whose default area lies under the departments of the user.
SELECT e.ID AS EId, e.LastName + ', ' + e.FirstName AS FullName, c.CalendarDate AS rddate, t.Description AS leaveComments,
	a.Description AS areaName
FROM CalendarEmployee c
JOIN DayType t ON t.ID = c.DayTypeID
JOIN Employee e ON e.ID = c.EmployeeId
LEFT JOIN Area a ON a.ID = e.DefaultAreaId
WHERE e.GroupId = @GroupId AND ISNULL(c.IsCancelled, 0) = 0
AND ',' + REPLACE(@DayTypes, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(10), c.DayTypeID) + ',%'
AND (@Weekending IS NOT NULL AND DATEDIFF(day, c.CalendarDate, @Weekending) BETWEEN 0 AND 6
	OR @OnDate IS NOT NULL AND DATEDIFF(day, c.CalendarDate, @OnDate) = 0
	OR @RangeBegin IS NOT NULL AND DATEDIFF(day, @RangeBegin, c.CalendarDate) >= 0 AND DATEDIFF(day, c.CalendarDate, @RangeEnd) >= 0)
AND (@EmployeeFilter IS NULL OR @EmployeeFilter = '0' OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
AND (@EmployeeTypeFilter IS NULL OR EXISTS (SELECT * FROM EmployeeEmployeeType x WHERE x.EmployeeId = e.ID
	AND ',' + REPLACE(@EmployeeTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), x.EmployeeTypeID) + ',%'))
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.ID) + ',%')
AND (@Sites IS NULL OR ',' + REPLACE(@Sites, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SiteId) + ',%')
AND (@PayrollCycleId = 0 OR e.PayrollCycleId = @PayrollCycleId)
AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
ORDER BY e.LastName, e.FirstName, e.ID, c.CalendarDate
