CREATE PROCEDURE dbo.RPT_RosterCostSummary
	@GroupId uniqueidentifier,
	@UserId uniqueidentifier,
	@Weekending datetime,
	@AreaFilter varchar(max),
	@DepartmentFilter varchar(max)
AS
-- The Roster Cost Summary report (WorkforceReports): each area of the group with wages in the week ending
-- (AreaHourlyWages: actual and forecast), by site and department, with the revenue of the week
-- (Revenue: actual and forecast) of the site's streams, and of the area's and the department's
-- areas' streams at their share (AreaRevenueStreams), and the target wage cost % (SiteTarget) of
-- site, department and area. Filters are comma separated lists of ids or NULL for all. A user with
-- area security sees only the areas under the departments of the user.
SELECT s.ID AS siteId, s.Description AS siteDesc,
	ISNULL((SELECT SUM(v.Amount) FROM Revenue v JOIN RevenueStream rs ON rs.Id = v.RevStreamID
		WHERE rs.SiteId = s.ID AND v.ActualsInd = 0 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS SiteRevFCast,
	ISNULL((SELECT SUM(v.Amount) FROM Revenue v JOIN RevenueStream rs ON rs.Id = v.RevStreamID
		WHERE rs.SiteId = s.ID AND v.ActualsInd = 1 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS SiteRevActual,
	ISNULL((SELECT MAX(t.TargetWageCostPercentage) FROM SiteTarget t WHERE t.AreaId = s.ID), 0) AS targetSiteWageCostPct,
	d.ID AS deptId, d.Description AS DeptDesc,
	ISNULL((SELECT SUM(v.Amount * ar.RevenuePercent) FROM Revenue v JOIN AreaRevenueStreams ar ON ar.RevenueStreamId = v.RevStreamID JOIN Area x ON x.ID = ar.AreaId
		WHERE x.SuperAreaId = d.ID AND v.ActualsInd = 0 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS DeptRevFCast,
	ISNULL((SELECT SUM(v.Amount * ar.RevenuePercent) FROM Revenue v JOIN AreaRevenueStreams ar ON ar.RevenueStreamId = v.RevStreamID JOIN Area x ON x.ID = ar.AreaId
		WHERE x.SuperAreaId = d.ID AND v.ActualsInd = 1 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS deptRevActual,
	ISNULL((SELECT MAX(t.TargetWageCostPercentage) FROM SiteTarget t WHERE t.AreaId = d.ID), 0) AS targetDeptWageCostPct,
	a.ID AS areaId, a.Description AS areaDesc,
	ISNULL((SELECT SUM(v.Amount * ar.RevenuePercent) FROM Revenue v JOIN AreaRevenueStreams ar ON ar.RevenueStreamId = v.RevStreamID
		WHERE ar.AreaId = a.ID AND v.ActualsInd = 1 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS RevActual,
	ISNULL((SELECT SUM(v.Amount * ar.RevenuePercent) FROM Revenue v JOIN AreaRevenueStreams ar ON ar.RevenueStreamId = v.RevStreamID
		WHERE ar.AreaId = a.ID AND v.ActualsInd = 0 AND DATEDIFF(day, v.DateTime, @Weekending) BETWEEN 0 AND 6), 0) AS RevFCast,
	ISNULL((SELECT SUM(w.TotalWages) FROM AreaHourlyWages w WHERE w.AreaId = a.ID AND w.ActualsIndicator = 1 AND DATEDIFF(day, w.WeekendingDate, @Weekending) = 0), 0) AS wageActual,
	ISNULL((SELECT SUM(w.TotalWages) FROM AreaHourlyWages w WHERE w.AreaId = a.ID AND w.ActualsIndicator = 0 AND DATEDIFF(day, w.WeekendingDate, @Weekending) = 0), 0) AS wageFCast,
	ISNULL((SELECT MAX(t.TargetWageCostPercentage) FROM SiteTarget t WHERE t.AreaId = a.ID), 0) AS targetAreaWageCostPct
FROM Area a
JOIN Area d ON d.ID = a.SuperAreaId
JOIN Area s ON s.ID = a.SiteId
WHERE a.GroupId = @GroupId
AND EXISTS (SELECT * FROM AreaHourlyWages w WHERE w.AreaId = a.ID AND DATEDIFF(day, w.WeekendingDate, @Weekending) = 0)
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.ID) + ',%')
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), d.ID) + ',%')
AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
ORDER BY s.Description, s.ID, d.Description, d.ID, a.Description, a.ID
