CREATE PROCEDURE dbo.RPT_WeeklyRevenue
	@SiteId uniqueidentifier,
	@Begin datetime,
	@Until datetime
AS
-- The site's actual revenue from @Begin up to (not including) @Until for each area (revenue
-- group) and day: each revenue stream's daily amount shared among the areas by their percentage
-- (AreaRevenueStreams).
SELECT a.Description AS Area, v.DateTime AS [Date], SUM(v.Amount * s.RevenuePercent / 100) AS Amount
FROM Revenue v
JOIN RevenueStream rs ON rs.Id = v.RevStreamID
JOIN AreaRevenueStreams s ON s.RevenueStreamId = rs.Id
JOIN Area a ON a.ID = s.AreaId
WHERE rs.SiteId = @SiteId AND v.ActualsInd = 1 AND v.DateTime >= @Begin AND v.DateTime < @Until
GROUP BY a.Description, v.DateTime
ORDER BY a.Description, v.DateTime
