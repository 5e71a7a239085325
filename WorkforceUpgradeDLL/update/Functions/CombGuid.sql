CREATE FUNCTION dbo.CombGuid(@Guid uniqueidentifier)
RETURNS uniqueidentifier
AS
BEGIN
	-- The first 10 bytes of the given id followed by the current date and time, so that ids
	-- made one after another sort in the order they were made.
	RETURN CAST(CAST(@Guid AS binary(10)) + CAST(GETDATE() AS binary(6)) AS uniqueidentifier)
END
