CREATE FUNCTION dbo.EmployeeAreaList(@EmployeeId uniqueidentifier)
RETURNS TABLE
AS
-- The areas an employee works in.
RETURN (SELECT AreaId FROM EmployeeAreas WHERE EmployeeId = @EmployeeId)
