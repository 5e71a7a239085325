CREATE PROCEDURE dbo.RPT_WeeklyNotes
	@Type int,
	@Weekending datetime,
	@GroupId uniqueidentifier
AS
-- The weekly notes of the pay reports (WorkforceReports's EmployeePayEmpReport): the notes of the group's
-- rosters of the week ending, by area.
SELECT a.Description AS AreaName, r.WeekendingDate, r.Notes
FROM Roster r
JOIN Area a ON a.ID = r.AreaId
WHERE a.GroupId = @GroupId AND DATEDIFF(day, r.WeekendingDate, @Weekending) = 0 AND r.Notes IS NOT NULL
ORDER BY a.Description
