CREATE PROCEDURE dbo.RPT_EmployeeGrossToNet
	@Type int,
	@Weekending datetime,
	@EmployeeFilter varchar(max),
	@GroupId uniqueidentifier,
	@UserId uniqueidentifier
AS
-- The Employee Gross to Net report (WorkforceReports): the worked shifts of the group's employees as payroll
-- category 1 (normal hours, at the shift's applied wage rate), a row per shift, in the week ending
-- (@Type 0), the month to date (1) or the year to date (2). Hours are the actual times less the
-- breaks, or the scheduled ones where the shift has no actuals. The employee filter is a comma
-- separated list of ids or NULL for all; a user with area security sees only the shifts of the
-- areas under the departments of the user.
SELECT EmpId, EmployeeCode, firstname, lastname, rddate, 1 AS categoryid, hours, hours * Rate AS amount,
	CAST(0 AS bit) AS isaftertax, CAST(0 AS bit) AS isdeduction
FROM (SELECT e.ID AS EmpId, e.PayrollReportingId AS EmployeeCode, e.FirstName AS firstname, e.LastName AS lastname,
		d.RosterDetailDate AS rddate, d.AppliedWageRate AS Rate,
		CASE WHEN d.ActualStartTime IS NULL
			THEN ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
				- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0)
			ELSE ISNULL(DATEDIFF(minute, d.ActualStartTime, d.ActualEndTime), 0) - ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0)
				- ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0) END / 60.0 AS hours
	FROM RosterDetail d
	JOIN Roster r ON r.Id = d.RosterId
	JOIN Area a ON a.ID = r.AreaId
	JOIN Employee e ON e.ID = d.EmployeeId
	WHERE e.GroupId = @GroupId AND DATEDIFF(day, d.RosterDetailDate, @Weekending) >= 0
	AND (@Type = 0 AND DATEDIFF(day, d.RosterDetailDate, @Weekending) < 7
		OR @Type = 1 AND DATEDIFF(month, d.RosterDetailDate, @Weekending) = 0
		OR @Type = 2 AND DATEDIFF(year, d.RosterDetailDate, @Weekending) = 0)
	AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
	AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
		OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))) v
ORDER BY lastname, firstname, EmpId, rddate
