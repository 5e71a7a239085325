CREATE PROCEDURE dbo.RPT_RosterCostVariance
	@EmployeeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@Weekending datetime,
	@UserId uniqueidentifier,
	@SiteId uniqueidentifier,
	@SortBy varchar(20)
AS
-- The Roster Cost Variance report (WorkforceReports): each shift of the rosters of the site for the week
-- ending, with its scheduled and actual hours (the clock less its two breaks) and their cost at
-- the applied wage rate of the shift; by area, then by employee (@SortBy Employee) or by date. A
-- filter is a comma separated list of ids or NULL for all; a department takes in the areas under
-- it. A user with area security sees only the areas under the departments of the user.
SELECT Area, [Date], [Day], Employee, [Schedule Hours], [Actual Hours],
	[Schedule Hours] * Rate AS [Scheduled Cost], [Actual Hours] * Rate AS [Actual Cost]
FROM (SELECT a.Description AS Area, d.RosterDetailDate AS [Date], DATENAME(weekday, d.RosterDetailDate) AS [Day],
		e.FirstName + ' ' + e.LastName AS Employee, d.AppliedWageRate AS Rate,
		(ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
			- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0)) / 60.0 AS [Schedule Hours],
		(ISNULL(DATEDIFF(minute, d.ActualStartTime, d.ActualEndTime), 0) - ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0)
			- ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0)) / 60.0 AS [Actual Hours]
	FROM RosterDetail d
	JOIN Roster r ON r.Id = d.RosterId
	JOIN Area a ON a.ID = r.AreaId
	JOIN Employee e ON e.ID = d.EmployeeId
	WHERE DATEDIFF(day, r.WeekendingDate, @Weekending) = 0 AND a.SiteId = @SiteId
	AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
	AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
	AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.AreaId) + ',%')
	AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
		OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))) v
ORDER BY Area, CASE WHEN @SortBy = 'Employee' THEN Employee END, [Date], Employee
