-- Marry: the site's schema in T-SQL (SQL Server), the mry_* tables and the views.
-- Columns follow the DAL (001_AppCode): types as its SqlDbType says, identity keys,
-- NOT NULL with a default wherever GetDetails converts a value without a DBNull check.
-- v_AlbumUnames and v_MyPosts read the Discuz!NT forum's tables (dnt_users, dnt_topics,
-- dnt_posts1), which live in the same database: on SQL Server the forum's tables are there
-- before this script runs; here their stand-in is stubs/Discuz.Toolkit/forum.sql.

CREATE TABLE [dbo].[mry_news] (
    [newsid] int IDENTITY(1,1) PRIMARY KEY,
    [parentcid] int NOT NULL DEFAULT (0),
    [cid] int NOT NULL DEFAULT (0),
    [title] nvarchar(200) NULL DEFAULT (''),
    [descr] nvarchar(500) NULL DEFAULT (''),
    [keywords] nvarchar(200) NULL DEFAULT (''),
    [postdate] datetime NOT NULL DEFAULT (getdate()),
    [newssource] nvarchar(100) NULL DEFAULT (''),
    [editorname] nvarchar(50) NULL DEFAULT (''),
    [contentfile] nvarchar(255) NULL DEFAULT (''),
    [browsecount] int NOT NULL DEFAULT (0),
    [discuscount] int NOT NULL DEFAULT (0),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [recommand] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_newscomment] (
    [commentid] int IDENTITY(1,1) PRIMARY KEY,
    [newsid] int NOT NULL DEFAULT (0),
    [bbsuid] int NOT NULL DEFAULT (0),
    [postname] nvarchar(20) NULL DEFAULT (''),
    [content] nvarchar(max) NULL DEFAULT (''),
    [postdate] datetime NOT NULL DEFAULT (getdate()),
    [ip] nvarchar(15) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[mry_ads] (
    [adid] int IDENTITY(1,1) PRIMARY KEY,
    [keywords] nvarchar(100) NULL DEFAULT (''),
    [chsname] nvarchar(100) NULL DEFAULT (''),
    [disptext] nvarchar(500) NULL DEFAULT (''),
    [newsid] int NOT NULL DEFAULT (0),
    [isnews] bit NOT NULL DEFAULT (0),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [url] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[mry_friendlinks] (
    [flid] int IDENTITY(1,1) PRIMARY KEY,
    [sitename] nvarchar(100) NULL DEFAULT (''),
    [keywords] nvarchar(100) NULL DEFAULT (''),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [url] nvarchar(255) NULL DEFAULT (''),
    [ishome] bit NOT NULL DEFAULT (0),
    [isbusiness] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_businessuser] (
    [buid] int IDENTITY(1,1) PRIMARY KEY,
    [parentcid] int NOT NULL DEFAULT (0),
    [cid] int NOT NULL DEFAULT (0),
    [bbsuid] int NOT NULL DEFAULT (0),
    [companyname] nvarchar(100) NULL DEFAULT (''),
    [logo] nvarchar(255) NULL DEFAULT (''),
    [viplevel] int NOT NULL DEFAULT (0),
    [officetimes] nvarchar(100) NULL DEFAULT (''),
    [tel] nvarchar(50) NULL DEFAULT (''),
    [fax] nvarchar(50) NULL DEFAULT (''),
    [email] nvarchar(100) NULL DEFAULT (''),
    [mobile] nvarchar(50) NULL DEFAULT (''),
    [siteurl] nvarchar(255) NULL DEFAULT (''),
    [address] nvarchar(255) NULL DEFAULT (''),
    [privince] nvarchar(50) NULL DEFAULT (''),
    [city] nvarchar(50) NULL DEFAULT (''),
    [qq] nvarchar(50) NULL DEFAULT (''),
    [msn] nvarchar(100) NULL DEFAULT (''),
    [contact] nvarchar(50) NULL DEFAULT (''),
    [descrfile] nvarchar(255) NULL DEFAULT (''),
    [pricesfile] nvarchar(255) NULL DEFAULT (''),
    [solutionsfile] nvarchar(255) NULL DEFAULT (''),
    [joindate] datetime NOT NULL DEFAULT (getdate()),
    [gradevotes] int NOT NULL DEFAULT (0),
    [totalgrade] float NOT NULL DEFAULT (0),
    [grade] nvarchar(2000) NULL DEFAULT (''),
    [visits] int NOT NULL DEFAULT (0),
    [lastvisitIP] nvarchar(50) NULL DEFAULT (''),
    [lastvisits] nvarchar(255) NULL DEFAULT (''),
    [albumcount] int NOT NULL DEFAULT (0),
    [photocount] int NOT NULL DEFAULT (0),
    [couponcount] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_businesscoupon] (
    [couponid] int IDENTITY(1,1) PRIMARY KEY,
    [buid] int NOT NULL DEFAULT (0),
    [startdate] datetime NOT NULL DEFAULT (getdate()),
    [enddate] datetime NOT NULL DEFAULT (getdate()),
    [title] nvarchar(200) NULL DEFAULT (''),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [enabled] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_businessalbum] (
    [albumid] int IDENTITY(1,1) PRIMARY KEY,
    [buid] int NOT NULL DEFAULT (0),
    [albumname] nvarchar(100) NULL DEFAULT (''),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [photocount] int NOT NULL DEFAULT (0),
    [cid] int NOT NULL DEFAULT (0),
    [grade] smallint NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_businessphoto] (
    [photoid] int IDENTITY(1,1) PRIMARY KEY,
    [albumid] int NOT NULL DEFAULT (0),
    [buid] int NOT NULL DEFAULT (0),
    [browsecount] int NOT NULL DEFAULT (0),
    [photourl] nvarchar(255) NULL DEFAULT (''),
    [descr] nvarchar(500) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[mry_businessactivity] (
    [activityid] int IDENTITY(1,1) PRIMARY KEY,
    [buid] int NOT NULL DEFAULT (0),
    [activityname] nvarchar(200) NULL DEFAULT (''),
    [startdate] datetime NOT NULL DEFAULT (getdate()),
    [enddate] datetime NOT NULL DEFAULT (getdate()),
    [descrfile] nvarchar(255) NULL DEFAULT (''),
    [picurl] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[mry_businessreserve] (
    [reserveid] int IDENTITY(1,1) PRIMARY KEY,
    [buid] int NOT NULL DEFAULT (0),
    [bbsuid] int NOT NULL DEFAULT (0),
    [postname] nvarchar(20) NULL DEFAULT (''),
    [reservedate] datetime NOT NULL DEFAULT (getdate()),
    [tel] nvarchar(32) NULL DEFAULT (''),
    [memo] nvarchar(2000) NULL DEFAULT (''),
    [postdate] datetime NOT NULL DEFAULT (getdate()),
    [ip] nvarchar(16) NULL DEFAULT (''),
    [readed] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_businessquestions] (
    [questionid] int IDENTITY(1,1) PRIMARY KEY,
    [buid] int NOT NULL DEFAULT (0),
    [bbsuid] int NOT NULL DEFAULT (0),
    [postuname] nvarchar(50) NULL DEFAULT (''),
    [tel] nvarchar(50) NULL DEFAULT (''),
    [qq] nvarchar(50) NULL DEFAULT (''),
    [msn] nvarchar(100) NULL DEFAULT (''),
    [email] nvarchar(100) NULL DEFAULT (''),
    [content] nvarchar(max) NULL DEFAULT (''),
    [ip] nvarchar(50) NULL DEFAULT (''),
    [postdate] datetime NOT NULL DEFAULT (getdate()),
    [ask] nvarchar(max) NULL DEFAULT (''),
    [askdate] datetime NOT NULL DEFAULT (getdate()),
    [readed] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_asktopics] (
    [topcid] int IDENTITY(1,1) PRIMARY KEY,
    [uid] int NOT NULL DEFAULT (0),
    [poster] nvarchar(50) NULL DEFAULT (''),
    [cateid] int NOT NULL DEFAULT (0),
    [subcateid] int NOT NULL DEFAULT (0),
    [subject] nvarchar(200) NULL DEFAULT (''),
    [topicdescr] nvarchar(200) NULL DEFAULT (''),
    [askdescr] nvarchar(max) NULL DEFAULT (''),
    [keywords] nvarchar(200) NULL DEFAULT (''),
    [contentfile] nvarchar(255) NULL DEFAULT (''),
    [store] int NOT NULL DEFAULT (0),
    [asks] int NOT NULL DEFAULT (0),
    [hots] int NOT NULL DEFAULT (0),
    [questiondate] datetime NOT NULL DEFAULT (getdate()),
    [appendcontentfile] nvarchar(255) NULL DEFAULT (''),
    [donedate] datetime NOT NULL DEFAULT (getdate()),
    [isbest] bit NOT NULL DEFAULT (0),
    [isquick] bit NOT NULL DEFAULT (0),
    [isanonymity] bit NOT NULL DEFAULT (0),
    [ishide] bit NOT NULL DEFAULT (0),
    [isdone] bit NOT NULL DEFAULT (0),
    [issysget] bit NOT NULL DEFAULT (0),
    [lastaskdate] datetime NOT NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[mry_askposts] (
    [postid] int IDENTITY(1,1) PRIMARY KEY,
    [topcid] int NOT NULL DEFAULT (0),
    [uid] int NOT NULL DEFAULT (0),
    [asker] nvarchar(50) NULL DEFAULT (''),
    [content] nvarchar(max) NULL DEFAULT (''),
    [appendcontent] nvarchar(max) NULL DEFAULT (''),
    [askdate] datetime NOT NULL DEFAULT (getdate()),
    [isaccept] bit NOT NULL DEFAULT (0),
    [isanonymity] bit NOT NULL DEFAULT (0),
    [issysget] bit NOT NULL DEFAULT (0),
    [recommands] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_personuser] (
    [puid] int IDENTITY(1,1) PRIMARY KEY,
    [bbsuid] int NOT NULL DEFAULT (0),
    [face] nvarchar(255) NULL DEFAULT (''),
    [engagementdate] datetime NOT NULL DEFAULT (getdate()),
    [marrydate] datetime NOT NULL DEFAULT (getdate()),
    [lastvisits] nvarchar(255) NULL DEFAULT (''),
    [picount] int NOT NULL DEFAULT (0),
    [albumcount] int NOT NULL DEFAULT (0),
    [visits] int NOT NULL DEFAULT (0),
    [lastvisitIP] nvarchar(50) NULL DEFAULT (''),
    [married] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_personalbum] (
    [albumid] int IDENTITY(1,1) PRIMARY KEY,
    [puid] int NOT NULL DEFAULT (0),
    [bbsuid] int NOT NULL DEFAULT (0),
    [cid] int NOT NULL DEFAULT (0),
    [albumname] nvarchar(100) NULL DEFAULT (''),
    [bride] nvarchar(50) NULL DEFAULT (''),
    [bridegroom] nvarchar(50) NULL DEFAULT (''),
    [engagementdate] datetime NOT NULL DEFAULT (getdate()),
    [marrydate] datetime NOT NULL DEFAULT (getdate()),
    [photographcom] nvarchar(100) NULL DEFAULT (''),
    [cameraman] nvarchar(50) NULL DEFAULT (''),
    [picurl] nvarchar(255) NULL DEFAULT (''),
    [descr] nvarchar(1000) NULL DEFAULT (''),
    [createdate] datetime NOT NULL DEFAULT (getdate()),
    [photocount] int NOT NULL DEFAULT (0),
    [clicks] int NOT NULL DEFAULT (0),
    [isopen] bit NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_personphoto] (
    [photoid] int IDENTITY(1,1) PRIMARY KEY,
    [albumid] int NOT NULL DEFAULT (0),
    [puid] int NOT NULL DEFAULT (0),
    [photourl] nvarchar(255) NULL DEFAULT (''),
    [browsecount] int NOT NULL DEFAULT (0),
    [descr] nvarchar(500) NULL DEFAULT (''),
    [grade] int NOT NULL DEFAULT (0),
    [clicks] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[mry_picturealbum] (
    [albumid] int IDENTITY(1,1) PRIMARY KEY,
    [pcid] int NOT NULL DEFAULT (0),
    [cid] int NOT NULL DEFAULT (0),
    [albumname] nvarchar(100) NULL DEFAULT (''),
    [piccount] int NOT NULL DEFAULT (0),
    [clicks] int NOT NULL DEFAULT (0),
    [picurl] nvarchar(255) NULL DEFAULT ('')
)
GO

CREATE TABLE [dbo].[mry_picturephoto] (
    [picid] int IDENTITY(1,1) PRIMARY KEY,
    [albumid] int NOT NULL DEFAULT (0),
    [picname] nvarchar(50) NULL DEFAULT (''),
    [clicks] int NOT NULL DEFAULT (0),
    [picurl] nvarchar(100) NULL DEFAULT ('')
)
GO

-- Keyed by the forum uid (pages read and update it `WHERE uid = <bbsUid>`, and
-- Utils.InitUserInfoExt creates the row), so uid is not an identity.
CREATE TABLE [dbo].[mry_userinfoext] (
    [uid] int NOT NULL PRIMARY KEY,
    [stores] int NOT NULL DEFAULT (0),
    [askstores] int NOT NULL DEFAULT (0),
    [askposts] int NOT NULL DEFAULT (0),
    [asktopics] int NOT NULL DEFAULT (0)
)
GO

-- The almanac: one row a day (inc/PageHead reads today's by cldate).
CREATE TABLE [dbo].[mry_chineselunisolar] (
    [cldate] datetime NOT NULL PRIMARY KEY,
    [payable] nvarchar(500) NULL DEFAULT (''),
    [taboo] nvarchar(500) NULL DEFAULT (''),
    [conflict] nvarchar(500) NULL DEFAULT ('')
)
GO

-- Coupons with the company's name and logo (005 Coupon/Home.aspx);
-- outofdate is 1 once the coupon's end date has passed.
CREATE VIEW [dbo].[v_BusinessCouponUName] AS
SELECT c.couponid, c.buid, c.title, c.picurl, c.startdate, c.enddate, c.enabled,
       u.companyname, u.logo,
       CASE WHEN c.enddate < getdate() THEN 1 ELSE 0 END AS outofdate
FROM mry_businesscoupon AS c
LEFT JOIN mry_businessuser AS u ON c.buid = u.buid
GO

-- Person albums with the owner's forum name (008 PersonPhotos/Photos.aspx).
CREATE VIEW [dbo].[v_AlbumUnames] AS
SELECT a.albumid, a.puid, a.bbsuid, a.cid, a.albumname, a.descr, a.picurl,
       a.photocount, a.clicks, a.isopen, a.createdate,
       u.username, u.nickname
FROM mry_personalbum AS a
LEFT JOIN dnt_users AS u ON a.bbsuid = u.uid
GO

-- Business albums with the company's name (009 picturelibs Default and List).
CREATE VIEW [dbo].[v_BusinessAlbumUname] AS
SELECT a.albumid, a.buid, a.cid, a.albumname, a.picurl, a.photocount, a.grade,
       u.companyname
FROM mry_businessalbum AS a
LEFT JOIN mry_businessuser AS u ON a.buid = u.buid
GO

-- Ad slots with the title of the news item they link (010 Mry_adsList.aspx).
CREATE VIEW [dbo].[v_AdsNewsName] AS
SELECT a.adid, a.keywords, a.chsname, a.disptext, a.newsid, a.isnews, a.picurl, a.url,
       n.title
FROM mry_ads AS a
LEFT JOIN mry_news AS n ON a.newsid = n.newsid
GO

-- A user's forum posts with their thread (013 lovecenter/Thread.aspx, act=1 "replies"):
-- posterid is the post's author; PID is 1 for a thread's opening post, 2 for a reply.
CREATE VIEW [dbo].[v_MyPosts] AS
SELECT t.tid, p.posterid, p.postdatetime, t.lastposter, t.title,
       CASE WHEN p.layer = 0 THEN 1 ELSE 2 END AS PID
FROM dnt_posts1 AS p
LEFT JOIN dnt_topics AS t ON p.tid = t.tid
GO

-- Questions left for a business, with its company name
-- (013 lovecenter/business/BusinessQuestionsList.aspx filters bbsuid or buid).
CREATE VIEW [dbo].[v_Questions] AS
SELECT q.questionid, q.buid, q.bbsuid, q.postuname, q.tel, q.qq, q.msn, q.email,
       q.content, q.ip, q.postdate, q.ask, q.askdate, q.readed,
       u.companyname
FROM mry_businessquestions AS q
LEFT JOIN mry_businessuser AS u ON q.buid = u.buid
GO
