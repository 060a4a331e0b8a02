-- Vita (log database): the Log tables the 003_Data Log repositories read and the Notification tables
-- 008's NotificationManager reads through its LogDbContext connection. Run while connected to the database.
CREATE SCHEMA [Log];
GO
CREATE SCHEMA [Notification];
GO
CREATE TABLE [Log].[ActivityLog] ([ActivityLogId] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NULL,
    [BranchId] int NULL, [UserIpAddress] nvarchar(max) NULL, [ServerIpAddress] nvarchar(max) NULL, [EntityType] int NULL,
    [EntityId] int NULL, [CreateDateTime] datetime NOT NULL, [ActivityLogType] int NOT NULL, [GotoUrl] nvarchar(max) NULL,
    [ComputerName] nvarchar(max) NULL, [WindowsUserName] nvarchar(max) NULL, [CurrentUrl] nvarchar(max) NULL,
    [TemplateId] int NOT NULL, [JsonValues] nvarchar(max) NULL, [DeleteReport] nvarchar(max) NULL,
    [RequestUserAgent] nvarchar(max) NULL, [XForwardedFor] nvarchar(max) NULL, [XProxyUserIp] nvarchar(max) NULL,
    [SystemVersion] nvarchar(max) NULL, [SystemTypeId] int NULL);
CREATE TABLE [Log].[EntityType] ([EntityTypeId] int NOT NULL PRIMARY KEY, [Title] nvarchar(1000) NULL,
    [Description] nvarchar(max) NULL, [Parent] int NULL, [TableName] nvarchar(100) NULL, [SystemTypeId] int NULL);
CREATE TABLE [Log].[OrderTemplate] ([OrderTemplateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TemplateId] int NOT NULL,
    [OrderNumber] int NOT NULL, [EntityTypeId] int NOT NULL, [EntityTypeColumnNameValue] nvarchar(200) NOT NULL,
    [EntityTypeFilterByColumnName] nvarchar(200) NOT NULL);
CREATE TABLE [Log].[Template] ([TemplateId] int NOT NULL PRIMARY KEY, [Title] nvarchar(1000) NOT NULL,
    [TemplateFormat] nvarchar(1000) NULL);
GO
CREATE TABLE [Notification].[Link] ([LinkId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [LinkTemplate] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL);
CREATE TABLE [Notification].[Notification] ([NotificationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [BranchId] int NOT NULL,
    [UserId] int NOT NULL, [NotificationTypeId] int NOT NULL, [OperationId] int NOT NULL, [JsonParams] nvarchar(max) NULL,
    [SystemTypeId] int NOT NULL, [IsRead] bit NOT NULL, [CreateDateTime] datetime NOT NULL);
CREATE TABLE [Notification].[Operation] ([OperationId] int NOT NULL PRIMARY KEY, [Template] nvarchar(max) NULL,
    [OperationTypeId] int NOT NULL, [LanguageId] int NOT NULL, [SystemTypeId] int NOT NULL);
CREATE TABLE [Notification].[OperationTemplateOrder] ([OperationTemplateOrderId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OperationId] int NOT NULL, [OrderNumber] int NOT NULL, [EntityTypeId] int NOT NULL, [FilterByColumnName] nvarchar(max) NULL,
    [ShowByColumnName] nvarchar(max) NULL, [DefaultValue] nvarchar(max) NULL);
GO
