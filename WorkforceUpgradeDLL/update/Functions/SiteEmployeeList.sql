CREATE FUNCTION dbo.SiteEmployeeList(@SiteId uniqueidentifier)
RETURNS TABLE
AS
-- The employees of a site: those whose default area is at the site.
RETURN (SELECT e.ID AS EmployeeId FROM Employee e JOIN Area a ON a.ID = e.DefaultAreaId WHERE a.SiteId = @SiteId)
