using System;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Admin: members' accounts, albums and photos; Q&A questions and answers (/admini/, issue 8).
    public class AdminMembersTests
    {
        /// <summary>A forum user; review 4 is what the member list's join asks for.</summary>
        static int ForumUser(string name, int review = 4)
        {
            Site.Execute("INSERT INTO dnt_users (username, password, review) VALUES ('" + name + "', '', " + review + ")");
            return Id("SELECT uid FROM dnt_users WHERE username = '" + name + "'");
        }

        static int Member(int bbsuid)
        {
            Site.Execute("INSERT INTO mry_personuser (bbsuid) VALUES (" + bbsuid + ")");
            return Id("SELECT MAX(puid) FROM mry_personuser WHERE bbsuid = " + bbsuid);
        }

        static int Album(int puid, string name, string picurl = "")
        {
            Site.Execute("INSERT INTO mry_personalbum (puid, albumname, picurl) VALUES (" + puid + ", '" + name + "', '" + picurl + "')");
            return Id("SELECT albumid FROM mry_personalbum WHERE albumname = '" + name + "'");
        }

        // ---- member accounts ----

        [Fact]
        public void MembersAddedThroughTheManagePageAreListedWithTheirForumNames()
        {
            string u1 = Site.Unique("u"), u2 = Site.Unique("u");
            int b1 = ForumUser(u1), b2 = ForumUser(u2);
            foreach (var bbsuid in new[] { b1, b2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_personuserManage.aspx");
                Admin.Click(b, "btnOK", "txtbbsuid", bbsuid.ToString(), "txtengagementdate", "2026-02-14", "txtmarrydate", "2026-10-01");
            }
            Assert.Equal(2, Id("SELECT COUNT(*) FROM mry_personuser WHERE bbsuid IN (" + b1 + "," + b2 + ")"));
            var l = Admin.Sign();
            l.Get("/admini/Mry_personuserlist.aspx?keywords=" + b2);
            Assert.Contains(u2, l.Html);
            l.Get("/admini/Mry_personuserlist.aspx?keywords=" + b1);
            Assert.Contains(u1, l.Html);
        }

        [Fact]
        public void TheMemberListNamesOnlyForumUsersReviewedForIt()
        {
            string name = Site.Unique("u");
            int bbsuid = ForumUser(name, 0);
            int puid = Member(bbsuid);
            var b = Admin.Sign();
            b.Get("/admini/Mry_personuserlist.aspx?keywords=" + bbsuid);
            Assert.Contains("<td>" + puid + "</td>", b.Html);
            Assert.DoesNotContain(name, b.Html);
        }

        [Fact]
        public void MemberEditChangesTheDates()
        {
            int bbsuid = ForumUser(Site.Unique("u"));
            int puid = Member(bbsuid);
            var b = Admin.Sign();
            b.Get("/admini/Mry_personuserlist.aspx?keywords=" + bbsuid);
            b.DoPostBack(Admin.RowCommand(b, "<td>" + puid + "</td>", "btnUpdate"), "");
            Assert.Contains("Mry_personuserManage.aspx?id=" + puid, b.Location);
            Admin.Click(b, "btnOK", "txtmarrydate", "2027-05-20");
            Assert.Equal(new DateTime(2027, 5, 20), Convert.ToDateTime(Site.Scalar("SELECT marrydate FROM mry_personuser WHERE puid = " + puid)));
        }

        [Fact]
        public void MemberDeleteGoesBackToTheList()
        {
            int bbsuid = ForumUser(Site.Unique("u"));
            int puid = Member(bbsuid);
            var b = Admin.Sign();
            b.Get("/admini/Mry_personuserlist.aspx?keywords=" + bbsuid);
            b.DoPostBack(Admin.RowCommand(b, "<td>" + puid + "</td>", "btnDelete"), "");
            Assert.Contains("Mry_personuserlist.aspx", b.Location);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_personuser WHERE puid = " + puid));
        }

        // ---- member albums ----

        [Fact]
        public void AlbumsAddedThroughTheManagePageAreListedAndFound()
        {
            int puid = Member(1);
            string a1 = Site.Unique("alb"), a2 = Site.Unique("alb");
            foreach (var a in new[] { a1, a2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_personalbumManage.aspx");
                Admin.Click(b, "btnOK", "txtpuid", puid.ToString(), "txtcid", "0", "txtalbumname", a, "txtbride", "Li", "txtbridegroom", "Wang",
                    "txtengagementdate", "2026-02-14", "txtmarrydate", "2026-10-01", "txtdescr", "our day", "txtcreatedate", "2026-10-02", "txtphotocount", "0");
            }
            var l = Admin.Sign();
            l.Get("/admini/Mry_personalbumlist.aspx");
            Assert.Contains(a1, l.Html);
            Assert.Contains(a2, l.Html);
            l.Get("/admini/Mry_personalbumlist.aspx?keywords=" + a1);
            Assert.Contains(a1, l.Html);
            Assert.DoesNotContain(a2, l.Html);
        }

        [Fact]
        public void AlbumEditKeepsClicksAndOpenFlag()
        {
            string a = Site.Unique("ale");
            int id = Album(1, a);
            Site.Execute("UPDATE mry_personalbum SET clicks = 7, isopen = 1 WHERE albumid = " + id);
            var b = Admin.Sign();
            b.Get("/admini/Mry_personalbumlist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnUpdate"), "");
            Assert.Contains("value=\"" + a + "\"", b.Html);
            Admin.Click(b, "btnOK", "txtalbumname", a + "x", "txtcameraman", "Zhao");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_personalbum WHERE albumid = " + id + " AND albumname = '" + a + "x' AND cameraman = 'Zhao' AND clicks = 7 AND isopen = 1"));
        }

        [Fact]
        public void AlbumDeleteGoesBackToTheList()
        {
            string a = Site.Unique("ald");
            int id = Album(1, a);
            var b = Admin.Sign();
            b.Get("/admini/Mry_personalbumlist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnDelete"), "");
            Assert.Contains("Mry_personalbumlist.aspx", b.Location);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_personalbum WHERE albumid = " + id));
        }

        // ---- member photos ----

        [Fact]
        public void PhotosAddedThroughTheManagePageAreListedAndFoundByDescription()
        {
            int puid = Member(1);
            int album = Album(puid, Site.Unique("pha"));
            string d1 = Site.Unique("ph"), d2 = Site.Unique("ph");
            foreach (var d in new[] { d1, d2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_personphotoManage.aspx");
                Admin.Click(b, "btnOK", "txtalbumid", album.ToString(), "txtpuid", puid.ToString(), "txtphotourl", d + ".jpg", "txtbrowsecount", "0", "txtdescr", d, "txtgrade", "0");
            }
            var l = Admin.Sign();
            l.Get("/admini/Mry_personphotolist.aspx");
            Assert.Contains(d1 + ".jpg", l.Html);
            Assert.Contains(d2 + ".jpg", l.Html);
            l.Get("/admini/Mry_personphotolist.aspx?keywords=" + d2);
            Assert.Contains(d2 + ".jpg", l.Html);
            Assert.DoesNotContain(d1 + ".jpg", l.Html);
        }

        [Fact]
        public void PhotoEditKeepsItsClicks()
        {
            string d = Site.Unique("phe");
            Site.Execute("INSERT INTO mry_personphoto (albumid, puid, photourl, descr, clicks) VALUES (0, 1, '" + d + ".jpg', '" + d + "', 5)");
            var b = Admin.Sign();
            b.Get("/admini/Mry_personphotolist.aspx?keywords=" + d);
            b.DoPostBack(Admin.RowCommand(b, d + ".jpg", "btnUpdate"), "");
            Admin.Click(b, "btnOK", "txtgrade", "4", "txtbrowsecount", "12");
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_personphoto WHERE descr = '" + d + "' AND grade = 4 AND browsecount = 12 AND clicks = 5"));
        }

        [Fact]
        public void DeletingAPhotoCountsItOut_AndTheCoverGivesTheAlbumTheNextCover()
        {
            string d = Site.Unique("phd");
            int album = Album(1, d, d + "-1.jpg");
            Site.Execute("UPDATE mry_personalbum SET photocount = 3 WHERE albumid = " + album);
            foreach (var n in new[] { "-1", "-2", "-3" })
                Site.Execute("INSERT INTO mry_personphoto (albumid, puid, photourl, descr) VALUES (" + album + ", 1, '" + d + n + ".jpg', '" + d + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_personphotolist.aspx?keywords=" + d);
            b.DoPostBack(Admin.RowCommand(b, d + "-3.jpg", "btnDelete"), "");   // not the cover
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_personalbum WHERE albumid = " + album + " AND picurl = '" + d + "-1.jpg' AND photocount = 2"));
            b.DoPostBack(Admin.RowCommand(b, d + "-1.jpg", "btnDelete"), "");
            Assert.Contains("Mry_personphotolist.aspx", b.Location);
            Assert.DoesNotContain(d + "-1.jpg", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_personalbum WHERE albumid = " + album + " AND picurl = '" + d + "-2.jpg' AND photocount = 1"));
        }

        // ---- Q&A questions ----

        static int Topic(string subject)
        {
            Site.Execute("INSERT INTO mry_asktopics (uid, poster, subject, topicdescr, keywords) VALUES (1, 'tester', '" + subject + "', '" + subject + "', 'wedding')");
            return Id("SELECT topcid FROM mry_asktopics WHERE subject = '" + subject + "'");
        }

        [Fact]
        public void QuestionsAddedThroughTheManagePageAreListedAndFound()
        {
            string s1 = Site.Unique("tq"), s2 = Site.Unique("tq");
            foreach (var s in new[] { s1, s2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_asktopicsManage.aspx");
                Admin.Click(b, "btnOK", "txtuid", "1", "txtposter", "tester", "txtcateid", "1", "txtsubcateid", "0", "txtsubject", s, "txttopicdescr", s,
                    "txtaskdescr", "which hotel?", "txtkeywords", "hotel", "txtstore", "5", "txtasks", "0", "txthots", "0",
                    "txtquestiondate", "2026-04-01", "txtdonedate", "2026-04-01", "txtlastaskdate", "2026-04-01", "chkisquick", "on");
                Assert.Contains("添加问答主题成功", b.Html);
                Assert.Contains("Mry_asktopicslist.aspx", b.Html);
            }
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_asktopics WHERE subject = '" + s1 + "' AND isquick = 1 AND isbest = 0 AND store = 5"));
            var l = Admin.Sign();
            l.Get("/admini/Mry_asktopicslist.aspx");
            Assert.Contains(s1, l.Html);
            Assert.Contains(s2, l.Html);
            l.Get("/admini/Mry_asktopicslist.aspx?keywords=" + s2);
            Assert.Contains(s2, l.Html);
            Assert.DoesNotContain(s1, l.Html);
        }

        [Fact]
        public void QuestionEditSavesTheFlags()
        {
            string s = Site.Unique("te");
            int id = Topic(s);
            var b = Admin.Sign();
            b.Get("/admini/Mry_asktopicslist.aspx?keywords=" + s);
            b.DoPostBack(Admin.RowCommand(b, s, "btnUpdate"), "");
            Admin.Click(b, "btnOK", "txtsubject", s + "x", "chkisbest", "on", "chkisdone", "on");
            Assert.Contains("修改问答主题成功", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_asktopics WHERE topcid = " + id + " AND subject = '" + s + "x' AND isbest = 1 AND isdone = 1"));
        }

        [Fact]
        public void QuestionDeleteSaysSoAndLinksBackToTheList()
        {
            string s = Site.Unique("td");
            int id = Topic(s);
            var b = Admin.Sign();
            b.Get("/admini/Mry_asktopicslist.aspx?keywords=" + s);
            b.DoPostBack(Admin.RowCommand(b, s, "btnDelete"), "");
            Assert.Contains("删除问答主题成功", b.Html);
            Assert.Contains("Mry_asktopicslist.aspx?keywords=" + s, b.Html);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_asktopics WHERE topcid = " + id));
        }

        // ---- Q&A answers ----

        static int Answer(int topcid, string asker)
        {
            Site.Execute("INSERT INTO mry_askposts (topcid, uid, asker, content) VALUES (" + topcid + ", 1, '" + asker + "', 'the park')");
            return Id("SELECT postid FROM mry_askposts WHERE asker = '" + asker + "'");
        }

        [Fact]
        public void AnswersAddedThroughTheManagePageAreListedAndFoundByAsker()
        {
            int topic = Topic(Site.Unique("ta"));
            string a1 = Site.Unique("pa"), a2 = Site.Unique("pa");
            foreach (var a in new[] { a1, a2 })
            {
                var b = Admin.Sign();
                b.Get("/admini/Mry_askpostsManage.aspx");
                Admin.Click(b, "btnOK", "txttopcid", topic.ToString(), "txtuid", "1", "txtasker", a, "txtcontent", "try the lake", "txtappendcontent", "",
                    "txtaskdate", "2026-04-02", "txtrecommands", "0", "chkisaccept", "on");
                Assert.Contains("添加问答回复成功", b.Html);
            }
            Assert.Equal(2, Id("SELECT COUNT(*) FROM mry_askposts WHERE topcid = " + topic + " AND isaccept = 1"));
            var l = Admin.Sign();
            l.Get("/admini/Mry_askpostslist.aspx?keywords=" + a1);
            Assert.Contains(a1, l.Html);
            Assert.DoesNotContain(a2, l.Html);
        }

        [Fact]
        public void AnswerEditSaysSo()
        {
            string a = Site.Unique("pe");
            int id = Answer(0, a);
            var b = Admin.Sign();
            b.Get("/admini/Mry_askpostslist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnUpdate"), "");
            Assert.Contains("the park", b.Html);
            Admin.Click(b, "btnOK", "txtrecommands", "3", "txtcontent", "the old park");
            Assert.Contains("修改问答回复成功", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_askposts WHERE postid = " + id + " AND recommands = 3 AND content = 'the old park'"));
        }

        [Fact]
        public void AnswerDeleteSaysSo()
        {
            string a = Site.Unique("pd");
            int id = Answer(0, a);
            var b = Admin.Sign();
            b.Get("/admini/Mry_askpostslist.aspx?keywords=" + a);
            b.DoPostBack(Admin.RowCommand(b, a, "btnDelete"), "");
            Assert.Contains("删除问答回复成功", b.Html);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_askposts WHERE postid = " + id));
        }
    }
}
