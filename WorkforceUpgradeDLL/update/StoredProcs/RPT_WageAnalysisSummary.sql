CREATE PROCEDURE dbo.RPT_WageAnalysisSummary
	@SiteId uniqueidentifier,
	@Weekending datetime,
	@Begin datetime,
	@Until datetime,
	@ProductiveHoursOnly bit
AS
-- For each active area of the site with no areas under it, the scheduled and actual wages
-- (AreaHourlyWages), scheduled and actual hours of its rosters, the paid leave hours of the
-- employees whose default area it is (none when @ProductiveHoursOnly is 1) and its actual revenue
-- (its share of the revenue streams from @Begin up to @Until).
SELECT a.Description AS Area,
	ISNULL((SELECT SUM(w.TotalWages) FROM AreaHourlyWages w WHERE w.AreaId = a.ID AND w.WeekendingDate = @Weekending AND w.ActualsIndicator = 0), 0) AS ScheduledWages,
	ISNULL((SELECT SUM(w.TotalWages) FROM AreaHourlyWages w WHERE w.AreaId = a.ID AND w.WeekendingDate = @Weekending AND w.ActualsIndicator = 1), 0) AS ActualWages,
	ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, d.SchedStartTime, d.SchedEndTime), 0) - ISNULL(DATEDIFF(minute, d.SchedBreakStart1, d.SchedBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, d.SchedBreakStart2, d.SchedBreakEnd2), 0)) FROM RosterDetail d JOIN Roster r ON r.Id = d.RosterId
		WHERE r.AreaId = a.ID AND r.WeekendingDate = @Weekending), 0) / 60.0 AS ScheduledHours,
	ISNULL((SELECT SUM(ISNULL(DATEDIFF(minute, d.ActualStartTime, d.ActualEndTime), 0) - ISNULL(DATEDIFF(minute, d.ActualBreakStart1, d.ActualBreakEnd1), 0)
		- ISNULL(DATEDIFF(minute, d.ActualBreakStart2, d.ActualBreakEnd2), 0)) FROM RosterDetail d JOIN Roster r ON r.Id = d.RosterId
		WHERE r.AreaId = a.ID AND r.WeekendingDate = @Weekending), 0) / 60.0 AS ActualHours,
	ISNULL((SELECT SUM(ce.LeaveHours) FROM CalendarEmployee ce JOIN Employee e ON e.ID = ce.EmployeeId JOIN DayType t ON t.ID = ce.DayTypeID
		WHERE @ProductiveHoursOnly = 0 AND e.DefaultAreaId = a.ID AND t.IsLeavePaid = 1 AND ISNULL(ce.IsCancelled, 0) = 0 AND ce.CalendarDate >= @Begin AND ce.CalendarDate < @Until), 0) AS LeaveHours,
	ISNULL((SELECT SUM(v.Amount * s.RevenuePercent) FROM AreaRevenueStreams s JOIN Revenue v ON v.RevStreamID = s.RevenueStreamId
		WHERE s.AreaId = a.ID AND v.ActualsInd = 1 AND v.DateTime >= @Begin AND v.DateTime < @Until), 0) AS Revenue
FROM Area a
WHERE a.SiteId = @SiteId AND a.ID <> @SiteId AND a.IsActive = 1 AND NOT EXISTS (SELECT * FROM Area c WHERE c.SuperAreaId = a.ID)
ORDER BY a.Description
