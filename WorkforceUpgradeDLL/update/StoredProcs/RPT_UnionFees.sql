CREATE PROCEDURE dbo.RPT_UnionFees
	@EmployeeFilter varchar(max),
	@GroupId uniqueidentifier,
	@Weeks int
AS
-- The union fees of the employees of the group: their deductions (EmployeePenalty) of a penalty that is
-- a deduction named as a union fee, the weekly amount and that amount over @Weeks weeks. The filter
-- is a comma separated list of ids or NULL for all.
SELECT e.LastName + ', ' + e.FirstName AS Employee, p.Description AS Fee, ep.Amount AS WeeklyAmount, ep.Amount * @Weeks AS Amount
FROM EmployeePenalty ep
JOIN Penalty p ON p.Id = ep.PenaltyID
JOIN Employee e ON e.ID = ep.EmployeeId
WHERE e.GroupId = @GroupId AND p.IsDeduction = 1 AND p.Description LIKE '%union%'
AND (@EmployeeFilter IS NULL OR ',' + REPLACE(@EmployeeFilter, ' ', '') + ',' LIKE '%,' + CONVERT(varchar(36), e.ID) + ',%')
ORDER BY e.LastName, e.FirstName, p.Description
