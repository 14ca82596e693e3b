using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    /// <summary>The user centre /lovecenter/ (issue 14): dashboard, forum messages and threads, my Q&amp;A, albums and photos.
    /// Each test signs in its own new forum user, as a person or a business, with the login cookie Utils.Login writes.</summary>
    public class UserCentreTests
    {
        /// <summary>A signed-in user of its own: forum user (bbsuid) and person (puid) or business (buid) account (uid).</summary>
        class User
        {
            public Browser B = new Browser();
            public int BbsUid, Uid;
            public string Name;
        }

        static User SignIn(bool business)
        {
            var u = new User { Name = Site.Unique("lc") };
            Site.Execute("insert into dnt_users (username, nickname, password, email) values ('" + u.Name + "', '" + u.Name + "', '', '" + u.Name + "@example.com')");
            u.BbsUid = Id("select uid from dnt_users where username = '" + u.Name + "'");
            Site.Execute("insert into dnt_userfields (uid, location) values (" + u.BbsUid + ", 'Hangzhou')");
            if (business)
            {
                Site.Execute("insert into mry_businessuser (bbsuid, companyname) values (" + u.BbsUid + ", '" + u.Name + "-shop')");
                u.Uid = Id("select buid from mry_businessuser where bbsuid = " + u.BbsUid);
            }
            else
            {
                Site.Execute("insert into mry_personuser (bbsuid, engagementdate, marrydate) values (" + u.BbsUid + ", '1900-01-01', '1900-01-01')");
                u.Uid = Id("select puid from mry_personuser where bbsuid = " + u.BbsUid);
            }
            u.B.AsUser(u.BbsUid, business ? 1 : 0, u.Uid, u.Name);
            return u;
        }

        // ---- dashboard ----

        [Fact]
        public void Dashboard_ShowsProfileMessagesThreadsAndCounts()
        {
            var u = SignIn(false);
            Site.Execute("insert into dnt_pms (msgfrom, msgfromid, msgto, msgtoid, subject, new) values ('friend', 99999, '" + u.Name + "', " + u.BbsUid + ", '" + u.Name + "-pm', 1)");
            Site.Execute("insert into dnt_topics (posterid, title, lastposter) values (" + u.BbsUid + ", '" + u.Name + "-thread', 'friend')");
            Site.Execute("insert into mry_newscomment (bbsuid) values (" + u.BbsUid + ")");

            string html = u.B.Get("/lovecenter/Default.aspx");
            Assert.Equal(200, u.B.Status);
            Assert.Contains("<span id=\"username\">" + u.Name + "</span>", html);
            Assert.Contains("Hangzhou", html);
            Assert.Contains("<p id=\"person\">", html);
            Assert.Contains("[新]" + u.Name + "-pm", html);
            Assert.Contains(u.Name + "-thread", html);
            Assert.Contains("<span id=\"total_newslw\">1</span>", html);
            Assert.Contains("<span id=\"total_leavewords\">0</span>", html);
            Assert.Contains("个人资料", html); // the person's menu

            var s = SignIn(true);
            Site.Execute("insert into mry_businessquestions (buid, bbsuid, content, ask) values (" + s.Uid + ", 99999, 'q', '')");
            html = s.B.Get("/lovecenter/Default.aspx");
            Assert.Contains("<p id=\"business\">商家：" + s.Name + "-shop", html);
            Assert.Contains("<span id=\"total_freebacks\">1</span>", html);
            Assert.Contains("商家资料", html); // the business menu
        }

        // ---- forum messages and threads ----

        [Fact]
        public void Messages_InboxPagesAndOutbox()
        {
            var u = SignIn(false);
            for (int i = 0; i < 11; i++)
                Site.Execute("insert into dnt_pms (msgfrom, msgfromid, msgto, msgtoid, subject) values ('friend', 99999, '" + u.Name + "', " + u.BbsUid + ", '" + u.Name + "-in" + i.ToString("00") + "')");
            Site.Execute("insert into dnt_pms (msgfrom, msgfromid, msgto, msgtoid, subject) values ('" + u.Name + "', " + u.BbsUid + ", 'friend', 99999, '" + u.Name + "-out')");

            string html = u.B.Get("/lovecenter/Message.aspx");
            Assert.Contains("<span id=\"recordcount\">11</span>", html);
            Assert.Equal(10, Count(html, u.Name + "-in"));
            Assert.Contains(u.Name + "-in10", html); // newest first
            Assert.Contains("page=2", html);
            html = u.B.Get("/lovecenter/Message.aspx?act=0&page=2");
            Assert.Equal(1, Count(html, u.Name + "-in"));
            Assert.Contains(u.Name + "-in00", html);

            html = u.B.Get("/lovecenter/Message.aspx?act=1");
            Assert.Contains("发件箱", html);
            Assert.Contains(u.Name + "-out", html);
            Assert.DoesNotContain(u.Name + "-in", html);
        }

        [Fact]
        public void Threads_MineRepliesAndDigest()
        {
            var u = SignIn(true);
            Site.Execute("insert into dnt_topics (posterid, title, digest) values (" + u.BbsUid + ", '" + u.Name + "-plain', 0)");
            Site.Execute("insert into dnt_topics (posterid, title, digest) values (" + u.BbsUid + ", '" + u.Name + "-digest', 1)");
            Site.Execute("insert into dnt_topics (posterid, title) values (99999, '" + u.Name + "-other')");
            int other = Id("select tid from dnt_topics where title = '" + u.Name + "-other'");
            Site.Execute("insert into dnt_posts1 (tid, layer, posterid) values (" + other + ", 1, " + u.BbsUid + ")");

            string html = u.B.Get("/lovecenter/Thread.aspx");
            Assert.Contains(u.Name + "-plain", html);
            Assert.Contains(u.Name + "-digest", html);
            Assert.DoesNotContain(u.Name + "-other", html);

            html = u.B.Get("/lovecenter/Thread.aspx?act=2");
            Assert.Contains(u.Name + "-digest", html);
            Assert.DoesNotContain(u.Name + "-plain", html);

            html = u.B.Get("/lovecenter/Thread.aspx?act=1");
            Assert.Contains(u.Name + "-other", html);
            Assert.DoesNotContain(u.Name + "-plain", html);
        }

        // ---- my Q&A ----

        [Fact]
        public void Asks_MyQuestionsSearchAndMyAnswers()
        {
            var u = SignIn(false);
            foreach (var s in new[] { "-rings", "-cake" })
                Site.Execute("insert into mry_asktopics (uid, poster, subcateid, subject) values (" + u.BbsUid + ", '" + u.Name + "', 101, '" + u.Name + s + "')");
            Site.Execute("insert into mry_asktopics (uid, poster, subject, ishide) values (" + u.BbsUid + ", '" + u.Name + "', '" + u.Name + "-hidden', 1)");
            Site.Execute("insert into mry_asktopics (uid, poster, subject) values (99999, 'other', '" + u.Name + "-answered')");
            int answered = Id("select topcid from mry_asktopics where subject = '" + u.Name + "-answered'");
            Site.Execute("insert into mry_askposts (topcid, uid, asker, content) values (" + answered + ", " + u.BbsUid + ", '" + u.Name + "', 'my answer')");

            string html = u.B.Get("/lovecenter/asks.aspx");
            Assert.Contains("<span id=\"recordcount\">2</span>", html);
            Assert.Contains(u.Name + "-rings", html);
            Assert.Contains(u.Name + "-cake", html);
            Assert.DoesNotContain(u.Name + "-hidden", html);
            Assert.Contains("/ask/Detail.aspx?id=", html);

            html = u.B.PostBack("btnSearch", "txtKeywords", u.Name + "-cake");
            Assert.Contains("asks.aspx?keywords=", u.B.Location);
            Assert.Contains(u.Name + "-cake", html);
            Assert.DoesNotContain(u.Name + "-rings", html);

            html = u.B.Get("/lovecenter/asks.aspx?act=mypost");
            Assert.Contains(u.Name + "-answered", html);
            Assert.DoesNotContain(u.Name + "-rings", html);
        }

        // ---- albums ----

        [Fact]
        public void PersonAlbums_AddEditListDelete()
        {
            var u = SignIn(false);
            u.B.Get("/lovecenter/PersonAlbumEdit.aspx");
            u.B.PostBack("btnOK", "txtalbumname", u.Name + "-wedding", "hidCid", "2", "txtbride", "Mei", "txtbridegroom", "Lei",
                "txtengagementdate", "2026-05-01", "txtmarrydate", "2026-10-01", "txtcameraman", "Zhou", "txtdescr", "our day", "ddlDisp", "False");
            Assert.Contains("添加个人相册成功", u.B.Html);
            int first = Id("select albumid from mry_personalbum where albumname = '" + u.Name + "-wedding'");
            Assert.Contains("Photos.aspx?albumid=" + first, u.B.Html);
            u.B.Get("/lovecenter/PersonAlbumEdit.aspx");
            u.B.PostBack("btnOK", "txtalbumname", u.Name + "-honeymoon", "hidCid", "5", "ddlDisp", "True");
            int second = Id("select albumid from mry_personalbum where albumname = '" + u.Name + "-honeymoon'");

            // edit: the form shows the album; dates and visibility survive a save of the name alone
            string html = u.B.Get("/lovecenter/PersonAlbumEdit.aspx?id=" + first);
            Assert.Contains("value=\"Mei\"", html);
            Assert.Contains("<option value=\"2\" selected=\"selected\">", html);
            u.B.PostBack("btnOK", "txtalbumname", u.Name + "-ceremony");
            Assert.Contains("修改个人相册成功", u.B.Html);
            Assert.Equal(u.Name + "-ceremony", Site.Scalar("select albumname from mry_personalbum where albumid = " + first));
            Assert.Equal(new DateTime(2026, 10, 1), Convert.ToDateTime(Site.Scalar("select marrydate from mry_personalbum where albumid = " + first)).Date);
            Assert.Equal(2, Id("select cid from mry_personalbum where albumid = " + first));
            Assert.False(Convert.ToBoolean(Site.Scalar("select isopen from mry_personalbum where albumid = " + first)));
            Assert.Equal(u.BbsUid, Id("select bbsuid from mry_personalbum where albumid = " + first));

            html = u.B.Get("/lovecenter/Album.aspx");
            Assert.Contains(u.Name + "-ceremony", html);
            Assert.Contains(u.Name + "-honeymoon", html);

            u.B.DoPostBack(Admin.RowCommand(u.B, u.Name + "-honeymoon", "lnkDelete"), "");
            Assert.Contains("删除相册成功", u.B.Html);
            Assert.Equal(0, Id("select count(*) from mry_personalbum where albumid = " + second));

            // the first album is the default one: it stays
            u.B.Get("/lovecenter/Album.aspx");
            u.B.DoPostBack(Admin.RowCommand(u.B, u.Name + "-ceremony", "lnkDelete"), "");
            Assert.Contains("默认相册不允许删除", u.B.Html);
            Assert.Equal(1, Id("select count(*) from mry_personalbum where albumid = " + first));
        }

        [Fact]
        public void BusinessAlbums_AddEditListDelete()
        {
            var s = SignIn(true);
            s.B.Get("/lovecenter/PersonAlbumEdit.aspx"); // a business is sent to its own form
            Assert.Contains("/lovecenter/BusinessAlbumEdit.aspx", s.B.Location);
            s.B.PostBack("btnOK", "txtalbumname", s.Name + "-gowns", "hidCid", "1");
            Assert.Contains("添加商家相册成功", s.B.Html);
            s.B.Get("/lovecenter/BusinessAlbumEdit.aspx");
            s.B.PostBack("btnOK", "txtalbumname", s.Name + "-suits", "hidCid", "4");
            int first = Id("select albumid from mry_businessalbum where albumname = '" + s.Name + "-gowns'");
            Assert.Equal(s.Uid, Id("select buid from mry_businessalbum where albumid = " + first));

            s.B.Get("/lovecenter/BusinessAlbumEdit.aspx?id=" + first);
            Assert.Contains("value=\"" + s.Name + "-gowns\"", s.B.Html);
            s.B.PostBack("btnOK", "txtalbumname", s.Name + "-dresses", "hidCid", "3");
            Assert.Contains("修改商家相册成功", s.B.Html);
            Assert.Equal(3, Id("select cid from mry_businessalbum where albumid = " + first));

            string html = s.B.Get("/lovecenter/Album.aspx");
            Assert.Contains(s.Name + "-dresses", html);
            Assert.Contains(s.Name + "-suits", html);
            s.B.DoPostBack(Admin.RowCommand(s.B, s.Name + "-suits", "lnkDelete"), "");
            Assert.Contains("删除相册成功", s.B.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessalbum where albumname = '" + s.Name + "-suits'"));
            s.B.Get("/lovecenter/Album.aspx");
            s.B.DoPostBack(Admin.RowCommand(s.B, s.Name + "-dresses", "lnkDelete"), "");
            Assert.Contains("默认相册不允许删除", s.B.Html);
        }

        // ---- photos ----

        /// <summary>Uploads two photos into a new album of the user's and describes them; returns the album id.</summary>
        static int UploadTwo(User u, bool business, out int one, out int two)
        {
            string table = business ? "mry_businessalbum" : "mry_personalbum", owner = business ? "buid" : "puid";
            Site.Execute("insert into " + table + " (" + owner + ", albumname) values (" + u.Uid + ", '" + u.Name + "-first')");
            Site.Execute("insert into " + table + " (" + owner + ", albumname) values (" + u.Uid + ", '" + u.Name + "-album')");
            int album = Id("select albumid from " + table + " where albumname = '" + u.Name + "-album'");

            string html = u.B.Get("/lovecenter/PhotoUpload.aspx?albumid=" + album);
            Assert.Contains("<option selected=\"selected\" value=\"" + album + "\">" + u.Name + "-album</option>", html);
            Assert.Contains("multipart/form-data", html);
            u.B.PostBackFiles("btnUpload", Files(Tuple.Create("one.png", Png(300, 200)), Tuple.Create("two.jpg", Png(300, 200))));
            Assert.Contains("/lovecenter/PhotoUploaded.aspx?ids=", u.B.Location);
            Assert.Contains("albumid=" + album, u.B.Location);
            string photo = business ? "mry_businessphoto" : "mry_personphoto";
            one = Id("select min(photoid) from " + photo + " where albumid = " + album);
            two = Id("select max(photoid) from " + photo + " where albumid = " + album);
            Assert.NotEqual(one, two);
            Assert.Equal(u.Uid, Id("select " + owner + " from " + photo + " where photoid = " + one));

            // the describe form lists both new photos
            Assert.Equal(2, Count(u.B.Html, "$hidID\""));
            var names = Regex.Matches(u.B.Html, "name=\"([^\"]*\\$txtDescr)\"");
            u.B.PostBack("btnOK", names[0].Groups[1].Value, u.Name + "-d1's", names[1].Groups[1].Value, u.Name + "-d2");
            Assert.Contains("成功上传照片", u.B.Html);
            Assert.Contains("Photos.aspx?albumid=" + album, u.B.Html);
            one = Id("select photoid from " + photo + " where descr = '" + u.Name + "-d1''s'");   // a quote in the text is kept
            two = Id("select photoid from " + photo + " where descr = '" + u.Name + "-d2'");
            return album;
        }

        [Fact]
        public void PersonPhotos_UploadDescribeEditCoverDelete()
        {
            var u = SignIn(false);
            int one, two;
            int album = UploadTwo(u, false, out one, out two);
            string url = Convert.ToString(Site.Scalar("select photourl from mry_personphoto where photoid = " + one));
            foreach (var f in new[] { "", "_200x200.jpg", "_640x480.jpg" })
                Assert.True(File.Exists(Upfile(url + f)), url + f);
            Assert.Equal(2, Id("select photocount from mry_personalbum where albumid = " + album));
            Assert.Equal(2, Id("select picount from mry_personuser where puid = " + u.Uid));
            Assert.NotEqual("", Convert.ToString(Site.Scalar("select picurl from mry_personalbum where albumid = " + album)));

            string html = u.B.Get("/lovecenter/Photos.aspx?albumid=" + album);
            Assert.Contains("<span id=\"albumname\">" + u.Name + "-album</span>", html);
            Assert.Contains(u.Name + "-d1", html);
            Assert.Contains(u.Name + "-d2", html);
            Assert.Contains("PhotoEdit.aspx?id=" + one, html);

            // edit the description, make it the cover
            html = u.B.Get("/lovecenter/PhotoEdit.aspx?id=" + two);
            Assert.Contains("value=\"" + u.Name + "-d2\"", html);
            u.B.PostBack("btnOK", "txtdescr", u.Name + "-changed");
            Assert.Contains("修改个人相片成功", u.B.Html);
            Assert.Equal(u.Name + "-changed", Site.Scalar("select descr from mry_personphoto where photoid = " + two));
            u.B.Get("/lovecenter/PhotoEdit.aspx");   // the form without a photo saves nothing and stays up
            u.B.PostBack("btnOK");
            Assert.Equal(200, u.B.Status);
            u.B.Get("/lovecenter/PhotoEdit.aspx?id=" + two);
            u.B.PostBack("btnSetSurface");
            Assert.Contains("已成功设置为封面", u.B.Html);
            string twoUrl = Convert.ToString(Site.Scalar("select photourl from mry_personphoto where photoid = " + two));
            Assert.Equal(twoUrl, Site.Scalar("select picurl from mry_personalbum where albumid = " + album));

            // delete one from the edit form, the other from the list
            u.B.Get("/lovecenter/PhotoEdit.aspx?id=" + one);
            u.B.PostBack("btnDelete");
            Assert.Contains("已成功删除照片", u.B.Html);
            Assert.False(File.Exists(Upfile(url)));
            Assert.Equal(1, Id("select photocount from mry_personalbum where albumid = " + album));
            Assert.Equal(1, Id("select picount from mry_personuser where puid = " + u.Uid));
            u.B.Get("/lovecenter/Photos.aspx?albumid=" + album);
            u.B.DoPostBack(Admin.RowCommand(u.B, u.Name + "-changed", "lnkDelete"), "");
            Assert.Contains("已成功删除改照片", u.B.Html);
            Assert.Equal(0, Id("select count(*) from mry_personphoto where albumid = " + album));
        }

        [Fact]
        public void BusinessPhotos_UploadDescribeEditDelete()
        {
            var s = SignIn(true);
            int one, two;
            int album = UploadTwo(s, true, out one, out two);
            Assert.Equal(2, Id("select photocount from mry_businessalbum where albumid = " + album));
            Assert.Equal(2, Id("select photocount from mry_businessuser where buid = " + s.Uid));

            string html = s.B.Get("/lovecenter/Photos.aspx?albumid=" + album);
            Assert.Contains(s.Name + "-d1", html);
            s.B.Get("/lovecenter/PhotoEdit.aspx?id=" + one);
            s.B.PostBack("btnOK", "txtdescr", s.Name + "-changed");
            Assert.Contains("修改相片成功", s.B.Html);
            Assert.Equal(s.Name + "-changed", Site.Scalar("select descr from mry_businessphoto where photoid = " + one));

            s.B.Get("/lovecenter/PhotoEdit.aspx?id=" + two);
            s.B.PostBack("btnDelete");
            Assert.Contains("已成功删除照片", s.B.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessphoto where photoid = " + two));
            Assert.Equal(1, Id("select photocount from mry_businessuser where buid = " + s.Uid));
        }

        [Fact]
        public void PhotoUpload_RefusesNonImagesAndNoFile()
        {
            var u = SignIn(false);
            u.B.Get("/lovecenter/PhotoUpload.aspx"); // no album yet
            u.B.PostBackFiles("btnUpload", Files(Tuple.Create("one.png", Png(300, 200))));
            Assert.Contains("请先新建相册", u.B.Html);

            Site.Execute("insert into mry_personalbum (puid, albumname) values (" + u.Uid + ", '" + u.Name + "-album')");
            int album = Id("select albumid from mry_personalbum where puid = " + u.Uid);

            u.B.Get("/lovecenter/PhotoUpload.aspx");
            u.B.PostBackFiles("btnUpload", Files(Tuple.Create("one.png", Png(300, 200)), Tuple.Create("notes.doc", new byte[] { 1, 2, 3 })));
            Assert.Contains("只能上传图片文件", u.B.Html);
            Assert.Contains("notes.doc", u.B.Html);

            u.B.Get("/lovecenter/PhotoUpload.aspx");
            u.B.PostBackFiles("btnUpload", Files(Tuple.Create("", new byte[0])));
            Assert.Contains("请选择要上传的照片", u.B.Html);

            u.B.Get("/lovecenter/PhotoUpload.aspx");
            u.B.PostBackFiles("btnUpload", Files(Tuple.Create("fake.jpg", new byte[] { 1, 2, 3 })));
            Assert.Contains("上传的文件不是有效的图片", u.B.Html);
            Assert.Equal(0, Id("select count(*) from mry_personphoto where albumid = " + album));
        }

        // ---- forum session ----

        [Fact]
        public void SessionPage_WithoutForumSessionGoesToForumCallback()
        {
            var b = new Browser();
            b.Get("/lovecenter/SessionPage.aspx");
            Assert.Contains("/DiscuzCallback.aspx?next=tmp", b.Location);
        }
    }
}
