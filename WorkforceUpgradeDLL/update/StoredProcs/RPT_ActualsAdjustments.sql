CREATE PROCEDURE dbo.RPT_ActualsAdjustments
	@EmployeeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@AdjustmentReasonFilter varchar(max),
	@SiteId uniqueidentifier,
	@Begin datetime,
	@Until datetime
AS
-- The adjustments made to actual times in the areas of the site from @Begin up to (not including)
-- @Until: employee, area, when, the times before and after, the reason and the user. A filter is a
-- comma separated list of ids or NULL for all; a department takes in the areas under it.
SELECT e.FirstName + ' ' + e.LastName AS Employee, a.Description AS Area, t.AuditDateTime, t.InitialStartTime, t.InitialEndTime,
	t.AdjStartTime, t.AdjEndTime, c.Description AS Reason, u.UserName AS AdjustedBy
FROM AuditTAAdjustments t
JOIN Employee e ON e.ID = t.EmployeeId
JOIN Area a ON a.ID = t.AreaId
LEFT JOIN Code c ON c.ID = t.AdjustReasonId
LEFT JOIN SecUser u ON u.Id = t.UserId
WHERE a.SiteId = @SiteId AND t.AuditDateTime >= @Begin AND t.AuditDateTime < @Until
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), t.EmployeeId) + ',%')
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), t.AreaId) + ',%')
AND (@AdjustmentReasonFilter IS NULL OR ',' + REPLACE(@AdjustmentReasonFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), t.AdjustReasonId) + ',%')
ORDER BY t.AuditDateTime
