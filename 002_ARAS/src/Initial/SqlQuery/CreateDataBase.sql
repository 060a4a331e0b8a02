CREATE DATABASE [#DataBaseName]
GO
USE [#DataBaseName]
GO
CREATE SCHEMA [Membership]
GO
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
CREATE TABLE [Membership].[UserSystemBranch](
	[UserId] [uniqueidentifier] NOT NULL,
	[BranchId] [int] NOT NULL,
	[SystemTypeId] [int] NOT NULL
)
GO
