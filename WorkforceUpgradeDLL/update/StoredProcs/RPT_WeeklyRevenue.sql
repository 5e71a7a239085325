CREATE PROCEDURE dbo.RPT_WeeklyRevenue
	@SiteId uniqueidentifier,
	@Begin datetime,
	@Until datetime
AS
-- The actual revenue of the site from @Begin up to (not including) @Until for each area (revenue
-- group) and day: the daily amount of each revenue stream shared among the areas by their share
-- (AreaRevenueStreams).
SELECT a.Description AS Area, v.DateTime AS [Date], SUM(v.Amount * s.RevenuePercent) AS Amount
FROM Revenue v
JOIN RevenueStream rs ON rs.Id = v.RevStreamID
JOIN AreaRevenueStreams s ON s.RevenueStreamId = rs.Id
JOIN Area a ON a.ID = s.AreaId
WHERE rs.SiteId = @SiteId AND v.ActualsInd = 1 AND v.DateTime >= @Begin AND v.DateTime < @Until
GROUP BY a.Description, v.DateTime
ORDER BY a.Description, v.DateTime
