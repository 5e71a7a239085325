CREATE PROCEDURE dbo.RPT_ActualsTimeSheet
	@Staff varchar(max),
	@Departments varchar(max),
	@Areas varchar(max),
	@Weekending datetime,
	@OnDate datetime,
	@RangeBegin datetime,
	@RangeEnd datetime,
	@SortBy varchar(20),
	@UserId uniqueidentifier,
	@GroupId uniqueidentifier
AS
-- The Roster Timesheet by employee report (WorkforceReports): each shift of the group's employees in the week
-- ending, on the date or in the range given, with its area, duty, scheduled times and break
-- minutes (the sheet has blank columns for the actual ones), the week ending of its roster and
-- whether it ends "till required"; by employee, then date and start (@SortBy Duty: date and duty). Filters are
-- comma separated lists of ids or NULL for all (staff also '0' for all). A user with area security
-- sees only the areas under the departments of the user.
SELECT a.Description AS AreaName, d.RosterDetailDate, c.Description AS Duty,
	d.SchedStartTime AS StartTime, d.SchedEndTime AS EndTime,
	ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0) + ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0) AS SchedBreakMinutes,
	e.LastName + ', ' + e.FirstName AS FullName, r.WeekendingDate AS weekendingDate, ISNULL(d.UntilRequired, 0) AS TillRequired
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
JOIN Employee e ON e.ID = d.EmployeeId
LEFT JOIN Code c ON c.ID = d.SchedDutyCodeId
WHERE e.GroupId = @GroupId
AND (@Weekending IS NOT NULL AND DATEDIFF(day, d.RosterDetailDate, @Weekending) BETWEEN 0 AND 6
	OR @OnDate IS NOT NULL AND DATEDIFF(day, d.RosterDetailDate, @OnDate) = 0
	OR @RangeBegin IS NOT NULL AND DATEDIFF(day, @RangeBegin, d.RosterDetailDate) >= 0 AND DATEDIFF(day, d.RosterDetailDate, @RangeEnd) >= 0)
AND (@Staff IS NULL OR @Staff = '0' OR ',' + REPLACE(@Staff, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
AND (@Departments IS NULL OR ',' + REPLACE(@Departments, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@Areas IS NULL OR ',' + REPLACE(@Areas, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.AreaId) + ',%')
AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
ORDER BY e.LastName, e.FirstName, d.RosterDetailDate, CASE WHEN @SortBy = 'Duty' THEN c.Description END, StartTime
