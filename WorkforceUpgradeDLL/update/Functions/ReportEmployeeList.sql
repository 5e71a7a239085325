CREATE FUNCTION dbo.ReportEmployeeList(@UserId uniqueidentifier)
RETURNS TABLE
AS
-- The employees a user may report on: every employee, or for a user with area security those whose
-- default area is one of the user's departments or lies under one.
RETURN (SELECT e.ID AS EmployeeId FROM Employee e LEFT JOIN Area a ON a.ID = e.DefaultAreaId
	WHERE NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR e.DefaultAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
