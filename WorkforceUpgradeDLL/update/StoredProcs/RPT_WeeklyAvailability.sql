CREATE PROCEDURE dbo.RPT_WeeklyAvailability
	@EmployeeFilter varchar(max),
	@DepartmentFilter varchar(max),
	@AreaFilter varchar(max),
	@EmployeeTypeFilter varchar(max),
	@GroupId uniqueidentifier
AS
-- The times the employees of the group are not available, from their availability grid: employee, day
-- of the week (0 Sunday to 6 Saturday), start and end as HHmm and the text of the grid. A filter is a
-- comma separated list of ids or NULL for all; area and department are those of the default
-- area of the employee.
SELECT e.FirstName + ' ' + e.LastName AS Fullname, v.EmployeeId, v.DayOfWeekCodeID, v.StartTime, v.EndTime, v.AvailString
FROM EmployeeAvailability v
JOIN Employee e ON e.ID = v.EmployeeId
LEFT JOIN Area a ON a.ID = e.DefaultAreaId
WHERE e.GroupId = @GroupId
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), v.EmployeeId) + ',%')
AND (@DepartmentFilter IS NULL OR ',' + REPLACE(@DepartmentFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), a.SuperAreaId) + ',%')
AND (@AreaFilter IS NULL OR ',' + REPLACE(@AreaFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.DefaultAreaId) + ',%')
AND (@EmployeeTypeFilter IS NULL OR EXISTS (SELECT * FROM EmployeeEmployeeType et WHERE et.EmployeeId = v.EmployeeId
	AND ',' + REPLACE(@EmployeeTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), et.EmployeeTypeID) + ',%'))
ORDER BY e.LastName, e.FirstName, v.DayOfWeekCodeID, v.StartTime
