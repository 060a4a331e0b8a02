IF DB_ID('#DataBaseName') IS NULL
	CREATE DATABASE [#DataBaseName]
GO
USE [#DataBaseName]
GO
IF SCHEMA_ID('Membership') IS NULL
	EXEC('CREATE SCHEMA [Membership]')
GO
IF OBJECT_ID('[Membership].[UserInfo]') IS NULL
CREATE TABLE [Membership].[UserInfo](
	[UserId] [uniqueidentifier] NOT NULL PRIMARY KEY,
	[Username] [nvarchar](256) NOT NULL,
	[Password] [nvarchar](256) NULL,
	[IsActive] [bit] NOT NULL,
	[LastLoginDate] [datetime] NULL,
	[LastPasswordChangeDate] [datetime] NULL,
	[FirstName] [nvarchar](256) NULL,
	[LastName] [nvarchar](256) NULL,
	[CreateDateTime] [datetime] NOT NULL,
	[UpdateDateTime] [datetime] NULL
)
GO
IF OBJECT_ID('[Membership].[UserSystemBranch]') IS NULL
CREATE TABLE [Membership].[UserSystemBranch](
	[UserId] [uniqueidentifier] NOT NULL,
	[BranchId] [int] NOT NULL,
	[SystemTypeId] [int] NOT NULL
)
GO
