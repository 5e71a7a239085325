CREATE PROCEDURE dbo.RPT_RosterVarianceSummary
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@SiteId uniqueidentifier,
	@Begin datetime,
	@End datetime
AS
-- For each area and day from @Begin to @End, the shifts and scheduled hours of the roster against
-- those of the template it was created from (Roster.BasedUponRosterId) on the same day of the week.
-- A filter is a comma separated list of ids or NULL for all; a department takes in its areas.
SELECT a.Description AS Area, d.RosterDetailDate AS [Date], COUNT(*) AS Shifts,
	SUM(ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0)) / 60.0 AS Hours,
	(SELECT COUNT(*) FROM RosterDetail t WHERE t.RosterId = r.BasedUponRosterId
		AND DATENAME(weekday, t.RosterDetailDate) = DATENAME(weekday, d.RosterDetailDate)) AS TemplateShifts,
	ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, t.SchedStartTime, t.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, t.SchedBreakStart1, t.SchedBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, t.SchedBreakStart2, t.SchedBreakEnd2), 0)) FROM RosterDetail t WHERE t.RosterId = r.BasedUponRosterId
		AND DATENAME(weekday, t.RosterDetailDate) = DATENAME(weekday, d.RosterDetailDate)), 0) / 60.0 AS TemplateHours
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
WHERE a.SiteId = @SiteId AND d.RosterDetailDate BETWEEN @Begin AND @End
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), r.AreaId) + ',%')
GROUP BY a.Description, d.RosterDetailDate, r.BasedUponRosterId
ORDER BY a.Description, d.RosterDetailDate
