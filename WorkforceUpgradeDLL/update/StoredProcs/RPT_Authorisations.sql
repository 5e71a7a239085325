CREATE PROCEDURE dbo.RPT_Authorisations
	@EmployeeFilter varchar(max),
	@DutyManagerFilter varchar(max),
	@SiteId uniqueidentifier,
	@Begin datetime,
	@End datetime,
	@AuthorisationType int
AS
-- The early starts (@AuthorisationType 0 or 1) and late finishes (0 or 2) that a duty manager
-- approved on the shifts of the site from @Begin to @End: manager, employee, date, the scheduled and
-- actual time and the minutes between them. A filter is a comma separated list of ids or NULL.
SELECT u.UserName AS ApprovedBy, e.FirstName + ' ' + e.LastName AS Employee, d.RosterDetailDate AS [Date], 'Early Start' AS Authorisation,
	d.SchedStartTime AS Scheduled, d.ActualStartTime AS Actual, DATEDIFF(minute, d.ActualStartTime, d.SchedStartTime) AS Minutes
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
JOIN Employee e ON e.ID = d.EmployeeId
JOIN SecUser u ON u.Id = d.EarlyStartApprovedByUserId
WHERE @AuthorisationType IN (0, 1) AND a.SiteId = @SiteId AND d.RosterDetailDate BETWEEN @Begin AND @End
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
AND (@DutyManagerFilter IS NULL OR ',' + REPLACE(@DutyManagerFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), u.Id) + ',%')
UNION ALL
SELECT u.UserName, e.FirstName + ' ' + e.LastName, d.RosterDetailDate, 'Late Finish',
	d.SchedEndTime, d.ActualEndTime, DATEDIFF(minute, d.SchedEndTime, d.ActualEndTime)
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
JOIN Employee e ON e.ID = d.EmployeeId
JOIN SecUser u ON u.Id = d.LateFinishApprovedByUserId
WHERE @AuthorisationType IN (0, 2) AND a.SiteId = @SiteId AND d.RosterDetailDate BETWEEN @Begin AND @End
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.EmployeeId) + ',%')
AND (@DutyManagerFilter IS NULL OR ',' + REPLACE(@DutyManagerFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), u.Id) + ',%')
ORDER BY ApprovedBy, [Date], Employee
