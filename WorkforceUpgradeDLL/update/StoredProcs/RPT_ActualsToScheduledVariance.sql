CREATE PROCEDURE dbo.RPT_ActualsToScheduledVariance
	@EmployeeFilter varchar(max),
	@AreaFilter varchar(max),
	@DepartmentFilter varchar(max),
	@SecurityUserFilter varchar(max),
	@Weekending datetime,
	@OnDate datetime,
	@RangeBegin datetime,
	@RangeEnd datetime,
	@UserId uniqueidentifier,
	@GroupByField int
AS
-- The Actuals to Scheduled Variance report (WorkforceReports): each shift in the week ending, on the date or in
-- the range given, with its scheduled and actual times and breaks, the approving user, and in
-- minutes its scheduled and actual length (less the breaks) and the variances (actual less
-- scheduled) of start, end and length; by area (@GroupByField 1), employee and date. No break is
-- marked paid: the shifts keep no such flag. Filters are comma separated lists of ids or NULL for
-- all (security users: the approving user). A user with area security sees only the areas under
-- the departments of the user.
SELECT Area, FullName, UserName, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1,
	SchedBreakStart2, SchedBreakEnd2, NULL AS SchedBreakStart3, NULL AS SchedBreakEnd3,
	ActualStartTime, ActualEndTime, ActualBreakStart1, ActualBreakEnd1, ActualBreakStart2, ActualBreakEnd2,
	NULL AS ActualBreakStart3, NULL AS ActualBreakEnd3,
	CAST(0 AS bit) AS SchedBreakIsPaid1, CAST(0 AS bit) AS SchedBreakIsPaid2, CAST(0 AS bit) AS SchedBreakIsPaid3,
	CAST(0 AS bit) AS ActualBreakIsPaid1, CAST(0 AS bit) AS ActualBreakIsPaid2, CAST(0 AS bit) AS ActualBreakIsPaid3,
	SchedShiftDuration, ActualShiftDuration, ActualShiftDuration - SchedShiftDuration AS ShiftDurationVariance,
	ISNULL(DATEDIFF(minute, SchedStartTime, ActualStartTime), 0) AS StartTimeVariance,
	ISNULL(DATEDIFF(minute, SchedEndTime, ActualEndTime), 0) AS EndTimeVariance
FROM (SELECT a.Description AS Area, e.LastName + ', ' + e.FirstName AS FullName, u.UserName, d.RosterDetailDate,
		d.SchedStartTime, d.SchedEndTime, d.SchedBreakStart1, d.SchedBreakEnd1, d.SchedBreakStart2, d.SchedBreakEnd2,
		d.ActualStartTime, d.ActualEndTime, d.ActualBreakStart1, d.ActualBreakEnd1, d.ActualBreakStart2, d.ActualBreakEnd2,
		ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
			- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0) AS SchedShiftDuration,
		ISNULL(DATEDIFF(minute, d.ActualStartTime, d.ActualEndTime), 0) - ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0)
			- ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0) AS ActualShiftDuration
	FROM RosterDetail d
	JOIN Roster r ON r.Id = d.RosterId
	JOIN Area a ON a.ID = r.AreaId
	JOIN Employee e ON e.ID = d.EmployeeId
	LEFT JOIN SecUser u ON u.Id = d.ApprovingUserId
	WHERE (@Weekending IS NOT NULL AND DATEDIFF(day, d.RosterDetailDate, @Weekending) BETWEEN 0 AND 6
		OR @OnDate IS NOT NULL AND DATEDIFF(day, d.RosterDetailDate, @OnDate) = 0
		OR @RangeBegin IS NOT NULL AND DATEDIFF(day, @RangeBegin, d.RosterDetailDate) >= 0 AND DATEDIFF(day, d.RosterDetailDate, @RangeEnd) >= 0)
	AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
	AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.AreaId) + ',%')
	AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
	AND (@SecurityUserFilter IS NULL OR ',' + REPLACE(@SecurityUserFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.ApprovingUserId) + ',%')
	AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
		OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))) v
ORDER BY CASE WHEN @GroupByField = 1 THEN Area END, FullName, RosterDetailDate, SchedStartTime
