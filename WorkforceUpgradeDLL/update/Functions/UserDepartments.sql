CREATE FUNCTION dbo.UserDepartments(@UserId uniqueidentifier)
RETURNS TABLE
AS
-- The areas a user may see: every area, or for a user with area security the user's departments
-- (SecUserDepartment) and the areas under them.
RETURN (SELECT a.ID AS AreaId FROM Area a
	WHERE NOT EXISTS (SELECT * FROM SecUser WHERE Id = @UserId AND AreaSecurity = 1)
	OR a.ID IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId)
	OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId = @UserId))
