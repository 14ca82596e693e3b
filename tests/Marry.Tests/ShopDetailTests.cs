using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // A merchant's public mini-site (/shopdetail/, /vip/{buid}/): frame, home and enquiry, activities,
    // albums and photos, coupons and printing, reservation; then the rules those rest on.
    public class ShopDetailTests
    {
        // ---- helpers ----

        /// <summary>A merchant (category 101: grade items photo/makeup/service/price) with its own e-mail; returns its buid.</summary>
        static int Shop(string name)
        {
            Site.Execute("INSERT INTO mry_businessuser (cid, companyname, email, grade) VALUES (101, '" + name + "', '" + name + "@example.com', '')");
            return Id("SELECT MAX(buid) FROM mry_businessuser WHERE companyname = '" + name + "'");
        }

        static int Activity(int buid, string name, string descrfile = "")
        {
            Site.Execute("INSERT INTO mry_businessactivity (buid, activityname, startdate, enddate, descrfile, picurl) VALUES (" + buid + ", '" + name + "', '2027-03-01', '2027-04-01', '" + descrfile + "', '')");
            return Id("SELECT MAX(activityid) FROM mry_businessactivity WHERE activityname = '" + name + "'");
        }

        static int Album(int buid, string name)
        {
            Site.Execute("INSERT INTO mry_businessalbum (buid, albumname, picurl, photocount) VALUES (" + buid + ", '" + name + "', '', 2)");
            return Id("SELECT MAX(albumid) FROM mry_businessalbum WHERE albumname = '" + name + "'");
        }

        /// <summary>Leaves an enquiry on the merchant's home page, reached as /vip/{buid}/.</summary>
        static Browser Enquire(Browser b, int buid, string name, string tel, string content, string code = null)
        {
            b.Get("/vip/" + buid + "/");
            b.PostBack("btnSubmit", "txtpostuname", name, "txttel", tel, "txtqq", "12345", "txtEmail", "v@example.com", "txtcontent", content, "txtCheckcode", code ?? Captcha(b));
            return b;
        }

        static Browser Reserve(Browser b, int buid, string name, string date, string code = null)
        {
            b.Get("/shopdetail/Reserve.aspx?buid=" + buid);
            b.PostBack("btnSubmit", "txtpostuname", name, "txtreservedate", date, "txttel", "13800000000", "txtmemo", "看场地", "txtCheckcode", code ?? Captcha(b));
            return b;
        }

        // ---- one test a job ----

        [Fact]
        public void Frame_ShowsNameVisitCounterAndDefaultGradeJson()
        {
            string name = Site.Unique("frame");
            int buid = Shop(name);
            var b = new Browser();
            b.Get("/shopdetail/default.aspx?buid=" + buid);
            b.Get("/shopdetail/default.aspx?buid=" + buid);
            Assert.Contains("<h1 id=\"companyname\"><a href=\"/vip/" + buid + "/\">" + name + "</a></h1>", b.Html);
            Assert.Contains("<span id=\"visits\">2</span>", b.Html);
            Assert.Contains(name + "_Marry", b.Html);
            Assert.Contains("id=\"grade_photo\">摄影</span>", b.Html);
            Assert.Contains("[{&quot;Name&quot;:&quot;photo&quot;,&quot;Value&quot;:4.0,&quot;Count&quot;:1},{&quot;Name&quot;:&quot;makeup&quot;", b.Html);
            Assert.Equal("127.0.0.1", Site.Scalar("SELECT lastvisitIP FROM mry_businessuser WHERE buid = " + buid));
            Assert.Contains("/shopdetail/Reserve.aspx?buid=" + buid, b.Html);
        }

        [Fact]
        public void Home_ShowsActivitiesAndAlbums_AndStoresAndMailsAnEnquiry()
        {
            string name = Site.Unique("home");
            int buid = Shop(name);
            int a1 = Activity(buid, name + "春"), a2 = Activity(buid, name + "夏");
            int album = Album(buid, name + "册");
            var b = new Browser();
            b.Get("/vip/" + buid + "/");
            Assert.Contains("<a href=\"/vip/" + buid + "/act_" + a1 + ".html\">" + name + "春</a>", b.Html);
            Assert.Contains("<a href=\"/vip/" + buid + "/act_" + a2 + ".html\">" + name + "夏</a>", b.Html);
            Assert.Contains("/shopdetail/Photos.aspx?buid=" + buid + "&amp;albumid=" + album + "\">" + name + "册</a>", b.Html);

            Enquire(b, buid, "访客甲", "021-1234", "请问档期");   // MSN left empty
            Assert.Contains("/shopdetail/default.aspx?buid=" + buid + "&msg=", b.Location);
            Assert.Contains("<p id=\"msg\">发表成功</p>", b.Html);
            Assert.Contains("<b>访客甲</b>", b.Html);
            Assert.Contains("请问档期", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE buid = " + buid + " AND postuname = '访客甲' AND tel = '021-1234' AND qq = '12345' AND msn = '' AND content = '请问档期' AND bbsuid = 0"));
            var mail = new DirectoryInfo(Path.Combine(Site.WebDir, "mail")).GetFiles("*.eml").OrderByDescending(f => f.LastWriteTimeUtc)
                .Select(f => File.ReadAllText(f.FullName)).FirstOrDefault(t => t.Contains(name + "@example.com"));
            Assert.NotNull(mail);
            Assert.Contains("From: service@marry.example.com", mail);
            string body = mail.Split(new[] { "\r\n\r\n", "\n\n" }, 2, StringSplitOptions.None)[1];
            Assert.Contains("请问档期", Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r", "").Replace("\n", ""))));
        }

        [Fact]
        public void Activities_ListSearchPageAndDetail()
        {
            string name = Site.Unique("act");
            int buid = Shop(name);
            string file = "activity/" + name + ".txt";
            Directory.CreateDirectory(Path.Combine(Site.WebDir, "App_Data", "DataFiles", "activity"));
            File.WriteAllText(Path.Combine(Site.WebDir, "App_Data", "DataFiles", file), "<p>全场八折</p>");
            int first = Activity(buid, name + "春季特惠", file);
            for (int i = 0; i < 10; i++) Activity(buid, name + "活动" + i);
            var b = new Browser();
            b.Get("/shopdetail/Activitys.aspx?buid=" + buid);
            Assert.Contains("共 11 个活动", b.Html);
            Assert.Contains(name + "活动9</a>", b.Html);
            Assert.DoesNotContain("<td><a href=\"/vip/" + buid + "/act_" + first + ".html\">", b.Html);   // oldest is on page 2
            Assert.Contains("下一页", b.Html);

            b.Get("/shopdetail/Activitys.aspx?buid=" + buid + "&page=2");
            Assert.Contains("<td><a href=\"/vip/" + buid + "/act_" + first + ".html\">" + name + "春季特惠</a>", b.Html);

            b.PostBack("btnSearch", "txtKeywords", "春季");
            Assert.Contains("keywords=", b.Location);
            Assert.Contains("共 1 个活动", b.Html);
            Assert.Contains(name + "春季特惠</a>", b.Html);

            b.Get("/vip/" + buid + "/act_" + first + ".html");
            Assert.Contains("<h2 id=\"activityname\">" + name + "春季特惠</h2>", b.Html);
            Assert.Contains("<p>全场八折</p>", b.Html);
            Assert.Contains("<span id=\"visits\">", b.Html);
            Assert.Contains(name + "春季特惠_" + name + "_Marry", b.Html);
        }

        [Fact]
        public void AlbumsAndPhotos_ListTheMerchantsAlbumsAndAnAlbumsPhotos()
        {
            string name = Site.Unique("alb");
            int buid = Shop(name), other = Shop(name + "x");
            int album = Album(buid, name + "外景"), album2 = Album(buid, name + "内景");
            Album(other, name + "别家");
            Site.Execute("INSERT INTO mry_businessphoto (albumid, buid, photourl, descr) VALUES (" + album + ", " + buid + ", 'b/1.jpg', '" + name + "一'), (" + album + ", " + buid + ", 'b/2.jpg', '" + name + "二'), (" + album2 + ", " + buid + ", 'b/3.jpg', '" + name + "三')");
            var b = new Browser();
            b.Get("/shopdetail/Albums.aspx?buid=" + buid);
            Assert.Contains("albumid=" + album + "\">" + name + "外景</a>", b.Html);
            Assert.Contains("albumid=" + album2 + "\">" + name + "内景</a>", b.Html);
            Assert.DoesNotContain(name + "别家", b.Html);

            b.Get("/shopdetail/Photos.aspx?buid=" + buid + "&albumid=" + album);
            Assert.Contains("<h2 id=\"albumname\">" + name + "外景</h2>", b.Html);
            Assert.Contains("<img src=\"/uploadfiles/b/1.jpg\" alt=\"" + name + "一\" />", b.Html);
            Assert.Contains("/uploadfiles/b/2.jpg", b.Html);
            Assert.DoesNotContain("/uploadfiles/b/3.jpg", b.Html);
            Assert.Contains(name + "外景 " + name + " 商家相册", b.Html);
        }

        [Fact]
        public void Coupons_ListTheEnabledOnes_AndPrintOne()
        {
            string name = Site.Unique("cpn");
            int buid = Shop(name);
            Site.Execute("INSERT INTO mry_businesscoupon (buid, startdate, enddate, title, picurl, enabled) VALUES (" + buid + ", '2027-01-01', '2027-12-31', '" + name + "满千减百', '', 1), (" + buid + ", '2027-02-01', '2027-06-30', '" + name + "送婚车', '', 1), (" + buid + ", '2027-01-01', '2027-12-31', '" + name + "停用', '', 0)");
            int coupon = Id("SELECT couponid FROM mry_businesscoupon WHERE title = '" + name + "满千减百'");
            var b = new Browser();
            b.Get("/shopdetail/Coupons.aspx?buid=" + buid);
            Assert.Contains(name + "满千减百 2027-01-01 ~ 2027-12-31 <a href=\"/shopdetail/CouponsPrinting.aspx?couponid=" + coupon + "\"", b.Html);
            Assert.Contains(name + "送婚车", b.Html);
            Assert.DoesNotContain(name + "停用", b.Html);

            b.Get("/shopdetail/CouponsPrinting.aspx?couponid=" + coupon);
            Assert.Contains("<h2 id=\"title\">" + name + "满千减百</h2>", b.Html);
            Assert.Contains("有效期：2027-01-01 ~ 2027-12-31", b.Html);
            Assert.Contains("<a href=\"/vip/" + buid + "/\">", b.Html);
        }

        [Fact]
        public void Reserve_StoresTheReservationAndShowsItsMessage()
        {
            int buid = Shop(Site.Unique("rsv"));
            var b = Reserve(new Browser(), buid, "预约人", "2027-05-01");
            Assert.Contains("Reserve.aspx?buid=" + buid + "&message=", b.Location);
            Assert.Contains("alert('预约成功\\r\\n感谢您的使用，我们会尽快与您取得联系。');", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessreserve WHERE buid = " + buid + " AND postname = '预约人' AND tel = '13800000000' AND memo = '看场地' AND bbsuid = 0 AND readed = 0"));
            Assert.Equal(new DateTime(2027, 5, 1), Site.Scalar("SELECT reservedate FROM mry_businessreserve WHERE buid = " + buid));
        }

        // ---- rules and error paths ----

        [Fact]
        public void Enquiry_WrongOrEmptyCaptcha_IsRefusedAndKeepsWhatWasTyped()
        {
            int buid = Shop(Site.Unique("cap"));
            var b = Enquire(new Browser(), buid, "错码", "1", "内容", "");
            Assert.Contains("<p id=\"message\">验证码错误</p>", b.Html);
            Assert.Contains("value=\"错码\"", b.Html);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE buid = " + buid));
        }

        [Fact]
        public void Enquiry_SignedInUser_IsStoredUnderTheLoginAndKeepsTheTypedTel()
        {
            int buid = Shop(Site.Unique("sgn"));
            var b = new Browser();
            b.Get("/lovecenter/SysMessage.aspx");   // the user centre's master signs the test user in
            Enquire(b, buid, "", "139-0000", "登录后咨询");
            Assert.Contains("发表成功", b.Html);
            Assert.Equal(1, Id("SELECT COUNT(*) FROM mry_businessquestions WHERE buid = " + buid + " AND bbsuid = 1 AND postuname <> '' AND tel = '139-0000'"));
        }

        [Fact]
        public void Reserve_EmptyDateIsStoredAsMinDate_WrongCaptchaIsRefused()
        {
            int buid = Shop(Site.Unique("rsd"));
            Reserve(new Browser(), buid, "无日期", "");
            Assert.Equal(new DateTime(1900, 1, 1), Site.Scalar("SELECT reservedate FROM mry_businessreserve WHERE buid = " + buid + " AND postname = '无日期'"));
            var b = Reserve(new Browser(), buid, "错码", "2027-05-01", "abc");
            Assert.Contains("<p id=\"message\">验证码错误</p>", b.Html);
            Assert.Equal(0, Id("SELECT COUNT(*) FROM mry_businessreserve WHERE buid = " + buid + " AND postname = '错码'"));
        }
    }
}
