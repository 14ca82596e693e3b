-- Stand-in for the Discuz!NT forum's tables, for running the Marry site here (not the forum).
-- Only the tables and columns the site reads: dnt_users, dnt_userfields, dnt_pms, dnt_topics
-- and dnt_posts1 (through the view v_MyPosts).
-- It runs after db/Marry.sql in the same database and seeds the one forum user that web.config's
-- tst_* settings name: uid 1 'tester', password 123456 (tst_password), with the site-side rows
-- the member centre reads for it and never creates (mry_personuser puid 1 for tst_utype 0,
-- mry_businessuser buid 1 for tst_utype 1; tst_uid = 1).
-- Rows are inserted without their identity values: on a new database they get id 1.

CREATE TABLE [dbo].[dnt_users] (
    [uid] int IDENTITY(1,1) PRIMARY KEY,
    [username] nvarchar(20) NOT NULL DEFAULT (''),
    [nickname] nvarchar(20) NULL DEFAULT (''),
    [password] nvarchar(32) NOT NULL DEFAULT (''),
    [email] nvarchar(50) NULL DEFAULT (''),
    [joindate] datetime NOT NULL DEFAULT (getdate()),
    [posts] int NOT NULL DEFAULT (0),
    [credits] int NOT NULL DEFAULT (0),
    [review] int NOT NULL DEFAULT (0),
    [adminid] smallint NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[dnt_userfields] (
    [uid] int NOT NULL PRIMARY KEY,
    [location] nvarchar(50) NULL DEFAULT (''),
    [qq] nvarchar(12) NULL DEFAULT (''),
    [msn] nvarchar(50) NULL DEFAULT (''),
    [phone] nvarchar(30) NULL DEFAULT (''),
    [mobile] nvarchar(30) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[dnt_pms] (
    [pmid] int IDENTITY(1,1) PRIMARY KEY,
    [msgfrom] nvarchar(20) NULL DEFAULT (''),
    [msgfromid] int NOT NULL DEFAULT (0),
    [msgto] nvarchar(20) NULL DEFAULT (''),
    [msgtoid] int NOT NULL DEFAULT (0),
    [subject] nvarchar(80) NULL DEFAULT (''),
    [postdatetime] datetime NOT NULL DEFAULT (getdate()),
    [new] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[dnt_topics] (
    [tid] int IDENTITY(1,1) PRIMARY KEY,
    [posterid] int NOT NULL DEFAULT (0),
    [title] nvarchar(80) NULL DEFAULT (''),
    [postdatetime] datetime NOT NULL DEFAULT (getdate()),
    [lastposter] nvarchar(20) NULL DEFAULT (''),
    [digest] tinyint NOT NULL DEFAULT (0)
)
GO

-- layer 0 is a thread's opening post, 1 and up are replies.
CREATE TABLE [dbo].[dnt_posts1] (
    [tid] int NOT NULL DEFAULT (0),
    [layer] int NOT NULL DEFAULT (0),
    [posterid] int NOT NULL DEFAULT (0),
    [postdatetime] datetime NOT NULL DEFAULT (getdate())
)
GO

-- The forum user (uid 1). password is the MD5 of '123456' as Discuz!NT keeps it (lower-case hex);
-- review 4 lists the user in the admin's person-user list (`review & 4 > 0`);
-- adminid 1 makes the user the forum's administrator, whom /admini/ lets in.
INSERT INTO [dbo].[dnt_users] ([username], [nickname], [password], [email], [review], [adminid])
VALUES ('tester', 'tester', 'e10adc3949ba59abbe56e057f20f883e', 'tester@example.com', 4, 1)
GO

INSERT INTO [dbo].[dnt_userfields] ([uid], [location]) VALUES (1, '')
GO

-- The site-side accounts of that user (puid 1 / buid 1); dates not yet set are 1900-01-01.
INSERT INTO [dbo].[mry_personuser] ([bbsuid], [engagementdate], [marrydate]) VALUES (1, '1900-01-01', '1900-01-01')
GO

INSERT INTO [dbo].[mry_businessuser] ([bbsuid]) VALUES (1)
GO
