CREATE FUNCTION dbo.GetConfigInt(@GroupId uniqueidentifier, @ConfigName varchar(50), @ConfigKey varchar(255), @Default int)
RETURNS int
AS
BEGIN
	-- The group's Config value under the name and key as a whole number, else the default.
	DECLARE @Value int
	SELECT TOP 1 @Value = CONVERT(int, ConfigValue) FROM Config
	WHERE GroupId = @GroupId AND ConfigName = @ConfigName AND ConfigKey = @ConfigKey
	RETURN COALESCE(@Value, @Default)
END
