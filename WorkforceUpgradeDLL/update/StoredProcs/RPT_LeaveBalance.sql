CREATE PROCEDURE dbo.RPT_LeaveBalance
	@SiteId uniqueidentifier,
	@EmployeeFilter varchar(max),
	@DayTypeFilter varchar(max),
	@AsDays int
AS
-- The Leave Balance report (WorkforceReports): the leave accrued, taken and adjusted and the balance (accrued
-- less taken plus adjusted) of each kind of leave (EmployeeLeaveBalance) of the employees whose
-- default area is of the site, in hours, or in days (@AsDays 1) of a fifth of the employee's full
-- time hours a week (38 when none). Filters are comma separated lists of ids or NULL for all.
SELECT EmployeeName, StartDate, Entitlement, Accrued / Unit AS Accrued, Taken / Unit AS Taken, Adjusted / Unit AS Adjusted,
	(Accrued - Taken + Adjusted) / Unit AS Balance
FROM (SELECT e.LastName + ', ' + e.FirstName AS EmployeeName, e.StartDate, t.Description AS Entitlement,
		ISNULL(b.Accrued, 0) AS Accrued, ISNULL(b.Taken, 0) AS Taken, ISNULL(b.Adjusted, 0) AS Adjusted,
		CASE WHEN @AsDays = 1 THEN ISNULL(NULLIF(e.FullTimeHoursPerWeek, 0), 38) / 5.0 ELSE 1 END AS Unit
	FROM EmployeeLeaveBalance b
	JOIN Employee e ON e.ID = b.EmployeeId
	JOIN DayType t ON t.ID = b.DayTypeId
	JOIN Area a ON a.ID = e.DefaultAreaId
	WHERE a.SiteId = @SiteId
	AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
	AND (@DayTypeFilter IS NULL OR ',' + REPLACE(@DayTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(10), b.DayTypeId) + ',%')) v
ORDER BY EmployeeName, Entitlement
