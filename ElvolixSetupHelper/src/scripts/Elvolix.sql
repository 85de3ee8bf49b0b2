CREATE TABLE [Category] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[Path] varchar(500) NOT NULL,
	[Description] nvarchar(500) NULL,
	[TermFreqVector] image NULL,
	[Shared] bit NOT NULL
)
GO
CREATE TABLE [EventLog] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[EventTime] datetime NOT NULL,
	[EventMessage] ntext NOT NULL
)
GO
CREATE TABLE [File] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[Name] varchar(255) NOT NULL,
	[Path] varchar(500) NOT NULL UNIQUE,
	[Size] int NULL,
	[DateModified] datetime NULL,
	[Description] ntext NULL,
	[Hash] nvarchar(500) NULL,
	[SourceURL] varchar(500) NULL
)
GO
CREATE TABLE [FileHistory] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[SourceURL] varchar(500) NULL,
	[SourceLocation] varchar(500) NULL,
	[DestinationLocation] varchar(500) NOT NULL,
	[PerformedOn] datetime NOT NULL,
	[FileId] uniqueidentifier NOT NULL REFERENCES [File] ([Id]),
	[Status] nvarchar(500) NULL
)
GO
CREATE TABLE [Rule] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[Name] nvarchar(50) NOT NULL,
	[Expression] nvarchar(500) NULL,
	[SortOrder] int NOT NULL,
	[FolderPath] varchar(500) NOT NULL
)
GO
CREATE TABLE [Tag] (
	[Id] uniqueidentifier NOT NULL PRIMARY KEY,
	[Tag] nvarchar(255) NOT NULL,
	[FileId] uniqueidentifier NOT NULL REFERENCES [File] ([Id])
)
GO
