CREATE PROCEDURE dbo.RPT_TimeAttendancePinNumbers
	@EmployeeFilter varchar(max),
	@GroupId uniqueidentifier
AS
-- The employees of the group not terminated, with the number they clock on with at the time and
-- attendance devices (EmployeeCard), empty where none is assigned. The filter is a comma separated
-- list of ids or NULL for all.
SELECT e.LastName + ', ' + e.FirstName AS Employee, c.CardNumber AS PinNumber
FROM Employee e
LEFT JOIN EmployeeCard c ON c.EmployeeId = e.ID
WHERE e.GroupId = @GroupId AND e.TerminationDate IS NULL
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
ORDER BY e.LastName, e.FirstName
