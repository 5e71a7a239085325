-- The outbox table of HttpMessageRepository: one row per queued HTTP message.
CREATE TABLE [dbo].[HttpXmlExportQueue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Status] tinyint NOT NULL,
    [Uri] nvarchar(2048) NOT NULL,
    [Method] tinyint NOT NULL,
    [ContentType] nvarchar(255) NOT NULL,
    [Message] nvarchar(max) NOT NULL,
    [ErrorCount] smallint NOT NULL,
    [NextSendDate] datetime NOT NULL,
    [Username] nvarchar(255) NULL,
    [Password] nvarchar(255) NULL
)
