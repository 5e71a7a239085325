CREATE PROCEDURE dbo.RPT_TACompliance
	@SiteFilter varchar(max),
	@GroupId uniqueidentifier,
	@Begin datetime,
	@End datetime
AS
-- For each site of the group (those that @SiteFilter lists, or all when NULL), the staffed shifts
-- from @Begin to @End, those without a clock on or clock off, and those with an invalid break: a
-- break with a start and no end or an end and no start, one ending before it starts, or one outside
-- the actual times.
SELECT s.Description AS Site, COUNT(*) AS Shifts,
	SUM(CASE WHEN d.ActualStartTime IS NULL THEN 1 ELSE 0 END) AS MissingClockOn,
	SUM(CASE WHEN d.ActualEndTime IS NULL THEN 1 ELSE 0 END) AS MissingClockOff,
	SUM(CASE WHEN (d.ActualBreakStart1 IS NULL AND d.ActualBreakEnd1 IS NOT NULL) OR (d.ActualBreakStart1 IS NOT NULL AND d.ActualBreakEnd1 IS NULL)
		OR (d.ActualBreakStart2 IS NULL AND d.ActualBreakEnd2 IS NOT NULL) OR (d.ActualBreakStart2 IS NOT NULL AND d.ActualBreakEnd2 IS NULL)
		OR d.ActualBreakEnd1 < d.ActualBreakStart1 OR d.ActualBreakEnd2 < d.ActualBreakStart2
		OR d.ActualBreakStart1 < d.ActualStartTime OR d.ActualBreakEnd1 > d.ActualEndTime
		OR d.ActualBreakStart2 < d.ActualStartTime OR d.ActualBreakEnd2 > d.ActualEndTime THEN 1 ELSE 0 END) AS InvalidBreaks
FROM RosterDetail d
JOIN Roster r ON r.Id = d.RosterId
JOIN Area a ON a.ID = r.AreaId
JOIN Area s ON s.ID = a.SiteId
WHERE s.GroupId = @GroupId AND d.EmployeeId IS NOT NULL AND d.RosterDetailDate BETWEEN @Begin AND @End
AND (@SiteFilter IS NULL OR ',' + REPLACE(@SiteFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), s.ID) + ',%')
GROUP BY s.Description
ORDER BY s.Description
