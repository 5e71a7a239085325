CREATE PROCEDURE dbo.RPT_RosterShifts
	@EmployeeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@EmployeeTypeFilter varchar(max),
	@RosterTemplateFilter varchar(max),
	@ApproverFilter varchar(max),
	@SiteId uniqueidentifier,
	@Begin datetime,
	@End datetime
AS
-- The shifts of the rosters of the site from @Begin to @End, or of the template rosters that
-- @RosterTemplateFilter lists (then of any date), for the roster and schedule reports of WorkforceReports: area
-- and its department, employee, duty, scheduled and actual times, break minutes and hours, the
-- minutes the actual start and end differ from the schedule, the approver, the clock times before
-- the first adjustment and the public holiday of the day. A filter is a comma separated list of ids
-- or NULL for all; a department takes in the areas under it; the employee type is the scheduled one.
SELECT dep.Description AS Department, a.Description AS AreaName, e.FirstName + ' ' + e.LastName AS Fullname, d.EmployeeId,
	d.RosterDetailDate AS rosterdetaildate, DATENAME(weekday, d.RosterDetailDate) AS [Day], c.Description AS Duty,
	d.SchedStartTime AS StartTime, d.SchedEndTime AS EndTime, d.SchedBreakStart1 AS BreakStart1, d.SchedBreakEnd1 AS BreakEnd1,
	d.SchedBreakStart2 AS BreakStart2, d.SchedBreakEnd2 AS BreakEnd2,
	ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0) + ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0) AS SchedBreakMinutes,
	(ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0)) / 60.0 AS Hours,
	d.ActualStartTime, d.ActualEndTime,
	ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0) + ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0) AS ActualBreakMinutes,
	(ISNULL(DATEDIFF(minute, d.ActualStartTime, d.ActualEndTime), 0) - ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0)) / 60.0 AS ActualHours,
	DATEDIFF(minute, d.SchedStartTime, d.ActualStartTime) AS StartVariance, DATEDIFF(minute, d.SchedEndTime, d.ActualEndTime) AS EndVariance,
	u.UserName AS ApprovedBy,
	ISNULL((SELECT MIN(t.InitialStartTime) FROM AuditTAAdjustments t WHERE t.RosterDetailId = d.Id), d.ActualStartTime) AS ClockOn,
	ISNULL((SELECT MAX(t.InitialEndTime) FROM AuditTAAdjustments t WHERE t.RosterDetailId = d.Id), d.ActualEndTime) AS ClockOff,
	(SELECT MAX(p.Description) FROM CalendarPublic p WHERE p.CalendarDate = d.RosterDetailDate) AS PubHolDesc
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
LEFT JOIN Area dep ON dep.ID = a.SuperAreaId
LEFT JOIN Employee e ON e.ID = d.EmployeeId
LEFT JOIN Code c ON c.ID = d.SchedDutyCodeId
LEFT JOIN SecUser u ON u.Id = d.ApprovingUserId
WHERE a.SiteId = @SiteId
AND ((@RosterTemplateFilter IS NULL AND d.RosterDetailDate BETWEEN @Begin AND @End)
	OR ',' + REPLACE(@RosterTemplateFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.Id) + ',%')
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.AreaId) + ',%')
AND (@EmployeeTypeFilter IS NULL OR ',' + REPLACE(@EmployeeTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.SchedEmployeeTypeId) + ',%')
AND (@ApproverFilter IS NULL OR ',' + REPLACE(@ApproverFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.ApprovingUserId) + ',%')
ORDER BY d.RosterDetailDate, a.Description, d.SchedStartTime
