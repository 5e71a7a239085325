CREATE PROCEDURE dbo.rpt_EmployeeMasterList
	@EmployeeFilter varchar(max),
	@EmployeeTypeFilter varchar(max),
	@GroupId uniqueidentifier,
	@UserId uniqueidentifier
AS
-- The Employee Details report (WorkforceReports): each employee of the group with contact, employment and pay
-- details. A filter is a comma separated list of ids or NULL for all (employee types: the employee
-- holds one of them). A user with area security sees only the employees whose default area lies
-- under the departments of the user.
SELECT e.ID AS EmployeeId, e.LastName + ', ' + e.FirstName AS FullName, e.Address1, e.Address2, e.Suburb AS suburb,
	e.PhoneHome AS phonehome, e.PhoneMobile AS phoneMobile, e.Email AS email, e.DOB AS dob, e.StartDate, e.TerminationDate,
	e.ContactName AS contactName, e.ContactPhone AS contactPhone, a.Description AS defaultArea, s.Description AS site,
	e.EmployStatusCodeID AS employStatus, w.Description AS worktype, e.FullTimeHoursPerWeek AS FTStdWeek,
	e.PayrollReportingId AS payrollcode, e.PayMethod AS payrollOption, e.PayrollCycleId AS frequency, wa.Description AS wageaward,
	(SELECT MAX(t.Description) FROM EmployeeEmployeeType x JOIN EmployeeType t ON t.ID = x.EmployeeTypeID WHERE x.EmployeeId = e.ID AND x.IsFirst = 1) AS qualified,
	(SELECT MAX(c.Rate) FROM EmployeeEmployeeType x JOIN WageRateDetail c ON c.ID = x.WageRateDetailID WHERE x.EmployeeId = e.ID AND x.IsFirst = 1) AS wageRate,
	e.SalaryWeeklyAmount AS basewagerate, '' AS firstMarker
FROM Employee e
LEFT JOIN Area a ON a.ID = e.DefaultAreaId
LEFT JOIN Area s ON s.ID = a.SiteId
LEFT JOIN WorkType w ON w.Id = e.WorkTypeId
LEFT JOIN WageAward wa ON wa.Id = e.WageAwardId
WHERE e.GroupId = @GroupId
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
AND (@EmployeeTypeFilter IS NULL OR EXISTS (SELECT * FROM EmployeeEmployeeType x WHERE x.EmployeeId = e.ID
	AND ',' + REPLACE(@EmployeeTypeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), x.EmployeeTypeID) + ',%'))
AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
ORDER BY e.LastName, e.FirstName, e.ID
