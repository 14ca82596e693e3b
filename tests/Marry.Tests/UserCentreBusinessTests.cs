using System;
using System.IO;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    /// <summary>The user centre's profiles, wedding planner and the merchant's tools (/lovecenter/, issue 15).</summary>
    public class UserCentreBusinessTests
    {
        /// <summary>Browser.Get, with the page shown before (the Referer) in its escaped form: a message page's address holds Chinese text.</summary>
        static string Open(Browser b, string path)
        {
            if (b.Location != "") b.Location = new Uri(b.Location).AbsoluteUri;
            return b.Get(path);
        }

        /// <summary>A new person (no dates yet, as the forum sign-up leaves them) with a bbsuid of its own.</summary>
        static Browser Person(out int puid, out int bbsuid)
        {
            bbsuid = 100000 + new Random().Next(800000000);
            Site.Execute("insert into mry_personuser (bbsuid, face, engagementdate, marrydate) values (" + bbsuid + ", '', '1900-01-01', '1900-01-01')");
            puid = Id("select max(puid) from mry_personuser where bbsuid = " + bbsuid);
            return new Browser().AsUser(bbsuid, 0, puid, "tester");
        }

        /// <summary>A new merchant (mry_businessuser row, found by buid = the cookie's uid) of the seeded forum user 1.</summary>
        static Browser Business(string company, out int buid)
        {
            Site.Execute("insert into mry_businessuser (bbsuid, companyname, email, logo, descrfile, pricesfile, solutionsfile) values (1, '" + company + "', '', '', '', '', '')");
            buid = Id("select max(buid) from mry_businessuser where companyname = '" + company + "'");
            return new Browser().AsUser(1, 1, buid, "tester");
        }

        static string DataFile(string path) { return File.ReadAllText(Path.Combine(Site.WebDir, "App_Data", "DataFiles", path)); }

        static string PlanFile(int puid, int type) { return Path.Combine(Site.WebDir, "UploadFiles", "personplans", puid + "_" + type + ".xml"); }

        // ---- person profile ----

        [Fact]
        public void PersonInfo_SetsDatesAndAvatar()
        {
            int puid, bbsuid;
            var b = Person(out puid, out bbsuid);
            Open(b, "/lovecenter/PersonInfo.aspx");
            b.PostBackFiles("btnOK", Upload("me.png", Png(300, 200)), "txtengagementdate", "2027-03-01", "txtmarrydate", "2027-10-01");
            Assert.Contains("修改个人用户成功", b.Html);
            Assert.Equal(new DateTime(2027, 3, 1), Convert.ToDateTime(Site.Scalar("select engagementdate from mry_personuser where puid = " + puid)));
            Assert.Equal(new DateTime(2027, 10, 1), Convert.ToDateTime(Site.Scalar("select marrydate from mry_personuser where puid = " + puid)));
            string face = (string)Site.Scalar("select face from mry_personuser where puid = " + puid);
            using (var img = System.Drawing.Image.FromFile(Upfile(face)))
                Assert.True(img.Width <= 150 && img.Height <= 150);

            Open(b, "/lovecenter/PersonInfo.aspx");
            Assert.Contains("value=\"2027-03-01\"", b.Html);
            Assert.Contains("value=\"2027-10-01\"", b.Html);
            Assert.Contains("/uploadfiles/" + face, b.Html);
        }

        [Fact]
        public void PersonInfo_RefusesNonImageAndBusiness()
        {
            int puid, bbsuid;
            var b = Person(out puid, out bbsuid);
            Open(b, "/lovecenter/PersonInfo.aspx");
            b.PostBackFiles("btnOK", Upload("me.txt", new byte[] { 1, 2, 3 }), "txtengagementdate", "2027-03-01");
            Assert.Contains("错误的文件类型", b.Html);
            Assert.Equal(1900, Convert.ToDateTime(Site.Scalar("select engagementdate from mry_personuser where puid = " + puid)).Year);

            int buid;
            var biz = Business(Site.Unique("pi"), out buid);
            Open(biz, "/lovecenter/PersonInfo.aspx");
            Assert.Contains("您不是个人用户", biz.Html);
        }

        // ---- wedding planner ----

        [Fact]
        public void PersonPlans_AsksForDatesThenWritesAndClearsTasks()
        {
            int puid, bbsuid;
            var b = Person(out puid, out bbsuid);
            Open(b, "/lovecenter/PersonPlans.aspx?type=1");
            Assert.Contains("您必须先设置订婚日期", b.Html);
            Assert.Contains("href=\"/lovecenter/PersonInfo.aspx\"", b.Html);
            Assert.False(File.Exists(PlanFile(puid, 1)));

            Open(b, "/lovecenter/PersonInfo.aspx");
            b.PostBackFiles("btnOK", NoUpload(), "txtengagementdate", "2027-03-01");
            Open(b, "/lovecenter/PersonPlans.aspx?type=1");
            Assert.Contains("2027-03-01", b.Html);
            Assert.Contains("2027-02-28 提领明天要用的红包和压桌钱", b.Html);
            Assert.Contains("购买订婚所需六大礼", b.Html);
            string xml = File.ReadAllText(PlanFile(puid, 1));
            Assert.Contains("购买订婚所需六大礼", xml);
            Assert.Equal(16, Count(xml, "<Key>descr</Key>"));

            File.WriteAllText(PlanFile(puid, 1), xml.Replace("购买订婚所需六大礼", "订喜饼"));   // a later visit lists the saved plan
            Open(b, "/lovecenter/PersonPlans.aspx?type=1");
            Assert.Contains("2026-12-31 订喜饼", b.Html);
            Assert.DoesNotContain("购买订婚所需六大礼", b.Html);
            Assert.Contains("订喜饼", File.ReadAllText(PlanFile(puid, 1)));
            Open(b, "/lovecenter/PersonPlans.aspx?type=1&act=clear");   // ?act=clear writes the default tasks again
            Assert.Contains("购买订婚所需六大礼", File.ReadAllText(PlanFile(puid, 1)));
        }

        [Fact]
        public void PersonPlans_WeddingDateFromQueryIsSaved()
        {
            int puid, bbsuid;
            var b = Person(out puid, out bbsuid);
            Open(b, "/lovecenter/PersonPlans.aspx?type=2");
            Assert.Contains("您必须先设置结婚日期", b.Html);
            Open(b, "/lovecenter/PersonPlans.aspx?type=2&date=2027-10-01");
            Assert.Equal(new DateTime(2027, 10, 1), Convert.ToDateTime(Site.Scalar("select marrydate from mry_personuser where puid = " + puid)));
            Assert.Contains("2027-09-30 提早睡觉，养足精神", b.Html);
            Assert.Contains("双方家长见面以商量有关细节", File.ReadAllText(PlanFile(puid, 2)));
        }

        [Fact]
        public void PersonPlans_RefusesBusiness()
        {
            int buid;
            var b = Business(Site.Unique("pp"), out buid);
            Open(b, "/lovecenter/PersonPlans.aspx?type=1");
            Assert.Contains("本功能仅限个人用户使用", b.Html);
        }

        // ---- merchant profile ----

        [Fact]
        public void BusinessInfo_SavesTextsLogoAndBanner()
        {
            string tag = Site.Unique("bi");
            int buid;
            var b = Business(tag, out buid);
            Open(b, "/lovecenter/BusinessInfo.aspx");
            Assert.Contains("value=\"" + tag + "\"", b.Html);
            Assert.Contains("value=\"tester@example.com\"", b.Html);      // the forum account's e-mail until one is saved
            b.PostBackFiles("btnOK", Files(Tuple.Create("logo.png", Png(400, 300)), Tuple.Create("banner.png", Png(1000, 200)), Tuple.Create("", new byte[0])),
                "hidCid", "3,301", "hidArea", "广东,深圳", "txtcompanyname", tag + "-co", "txttel", "0755-1234", "txtEmail", "shop@example.com",
                "txtdescrfile", "介绍" + tag, "txtpricesfile", "价格" + tag, "txtsolutionsfile", "方案" + tag);
            Assert.Contains("修改我的资料成功", b.Html);

            Assert.Equal(tag + "-co", Site.Scalar("select companyname from mry_businessuser where buid = " + buid));
            Assert.Equal("深圳", Site.Scalar("select city from mry_businessuser where buid = " + buid));
            Assert.Equal(301, Id("select cid from mry_businessuser where buid = " + buid));
            string descr = (string)Site.Scalar("select descrfile from mry_businessuser where buid = " + buid);
            string prices = (string)Site.Scalar("select pricesfile from mry_businessuser where buid = " + buid);
            Assert.StartsWith("info/", descr);
            Assert.Equal("介绍" + tag, DataFile(descr));
            Assert.Equal("价格" + tag, DataFile(prices));
            string logo = (string)Site.Scalar("select logo from mry_businessuser where buid = " + buid);
            Assert.True(File.Exists(Upfile(logo)));
            using (var img = System.Drawing.Image.FromFile(Upfile(logo + "_small.jpg")))
                Assert.Equal(120, img.Width);
            using (var img = System.Drawing.Image.FromFile(Upfile("sign/" + buid + ".jpg")))
                Assert.Equal(950, img.Width);

            Open(b, "/lovecenter/BusinessInfo.aspx");                    // edit: the texts come back and are rewritten in place
            Assert.Contains("价格" + tag, b.Html);
            Assert.Contains("<option value=\"3,301\" selected=\"selected\">酒店</option>", b.Html);   // the pickers show the saved category and city
            Assert.Contains("id=\"txtCity\" value=\"深圳\"", b.Html);
            Assert.Contains("value=\"shop@example.com\"", b.Html);
            b.PostBackFiles("btnOK", Files(Tuple.Create("", new byte[0]), Tuple.Create("", new byte[0]), Tuple.Create("", new byte[0])), "txtdescrfile", "新介绍");
            Assert.Contains("修改我的资料成功", b.Html);
            Assert.Equal(descr, Site.Scalar("select descrfile from mry_businessuser where buid = " + buid));
            Assert.Equal("新介绍", DataFile(descr));
            Assert.Equal("价格" + tag, DataFile(prices));
        }

        [Fact]
        public void BusinessInfo_RefusesNonImageLogoAndPerson()
        {
            string tag = Site.Unique("bn");
            int buid;
            var b = Business(tag, out buid);
            Open(b, "/lovecenter/BusinessInfo.aspx");
            b.PostBackFiles("btnOK", Files(Tuple.Create("logo.txt", new byte[] { 1, 2 }), Tuple.Create("", new byte[0]), Tuple.Create("", new byte[0])), "txtcompanyname", tag + "-x");
            Assert.Contains("错误的文件类型", b.Html);
            Assert.Equal(tag, Site.Scalar("select companyname from mry_businessuser where buid = " + buid));

            int puid, bbsuid;
            var p = Person(out puid, out bbsuid);
            Open(p, "/lovecenter/BusinessInfo.aspx");
            Assert.Contains("/lovecenter/SysMessage.aspx", p.Location);
            Assert.Contains("您是个人用户", p.Html);
        }

        // ---- activities ----

        [Fact]
        public void Activities_AddListSearchEditDelete()
        {
            string tag = Site.Unique("ac");
            int buid;
            var b = Business(tag, out buid);
            Open(b, "/lovecenter/BusinessActivityList.aspx");
            Assert.Contains("href=\"BusinessActivityManage.aspx\"", b.Html);
            Open(b, "/lovecenter/BusinessActivityManage.aspx");
            b.PostBackFiles("btnOK", Upload("act.png", Png(600, 300)), "txtactivityname", tag + "-one", "txtstartdate", "2027-01-01", "txtenddate", "2027-01-20", "txtdescrfile", "<p>活动一</p>");
            Assert.Contains("添加商家活动成功", b.Html);
            Assert.Contains("BusinessActivityList.aspx", b.Html);
            Open(b, "/lovecenter/BusinessActivityManage.aspx");
            b.PostBackFiles("btnOK", NoUpload(), "txtactivityname", tag + "-two", "txtdescrfile", "活动二");
            Assert.Contains("添加商家活动成功", b.Html);

            string pic = (string)Site.Scalar("select picurl from mry_businessactivity where activityname = '" + tag + "-one'");
            Assert.True(File.Exists(Upfile(pic)));
            Assert.True(File.Exists(Upfile(pic + "_small.jpg")));
            string descr = (string)Site.Scalar("select descrfile from mry_businessactivity where activityname = '" + tag + "-one'");
            Assert.Equal("<p>活动一</p>", DataFile(descr));

            Open(b, "/lovecenter/BusinessActivityList.aspx");
            b.PostBack("btnSearch", "txtKeywords", tag + "-t");
            Assert.Contains(tag + "-two", b.Html);
            Assert.DoesNotContain(tag + "-one", b.Html);

            int one = Id("select activityid from mry_businessactivity where activityname = '" + tag + "-one'");
            Open(b, "/lovecenter/BusinessActivityList.aspx");
            Assert.Contains("BusinessActivityManage.aspx?id=" + one, b.Html);
            Open(b, "/lovecenter/BusinessActivityManage.aspx?id=" + one);
            Assert.Contains("value=\"2027-01-20\"", b.Html);
            Assert.Contains("&lt;p>活动一&lt;/p>", b.Html.Replace("&gt;", ">"));
            b.PostBackFiles("btnOK", NoUpload(), "txtactivityname", tag + "-first", "txtdescrfile", "改过");
            Assert.Contains("修改商家活动成功", b.Html);
            Assert.Equal(tag + "-first", Site.Scalar("select activityname from mry_businessactivity where activityid = " + one));
            Assert.Equal("改过", DataFile(descr));

            Open(b, "/lovecenter/BusinessActivityList.aspx");
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "btnDelete"), "");
            Assert.Contains("删除活动成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessactivity where activityname = '" + tag + "-two'"));
            Open(b, "/lovecenter/BusinessActivityList.aspx");
            Assert.Contains(tag + "-first", b.Html);
        }

        [Fact]
        public void Activities_Rules()
        {
            string tag = Site.Unique("ar");
            int buid, other;
            var b = Business(tag, out buid);
            Open(b, "/lovecenter/BusinessActivityManage.aspx");
            b.PostBackFiles("btnOK", NoUpload(), "txtactivityname", tag + "-long", "txtstartdate", "2027-01-01", "txtenddate", "2027-03-01");
            Assert.Contains("活动前后间隔时间不得超过1个月", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessactivity where activityname = '" + tag + "-long'"));

            Business(tag + "o", out other);
            Site.Execute("insert into mry_businessactivity (buid, activityname, descrfile, picurl) values (" + other + ", '" + tag + "-theirs', '', '')");
            int theirs = Id("select activityid from mry_businessactivity where activityname = '" + tag + "-theirs'");
            Open(b, "/lovecenter/BusinessActivityManage.aspx?id=" + theirs);
            Assert.Contains("非法操作", b.Html);

            Site.Execute("insert into mry_businessactivity (buid, activityname, descrfile, picurl) values (" + buid + ", '" + tag + "-mine', '', '')");
            Open(b, "/lovecenter/BusinessActivityList.aspx");
            Assert.Contains(tag + "-mine", b.Html);
            Assert.DoesNotContain(tag + "-theirs", b.Html);
        }

        // ---- coupons ----

        [Fact]
        public void Coupons_AddListSearchEditDelete()
        {
            string tag = Site.Unique("cp");
            int buid;
            var b = Business(tag, out buid);
            Open(b, "/lovecenter/BusinessCouponList.aspx");
            Assert.Contains("href=\"BusinessCouponManage.aspx\"", b.Html);
            Open(b, "/lovecenter/BusinessCouponManage.aspx");
            b.PostBackFiles("btnOK", Upload("c.png", Png(700, 300)), "txttitle", tag + "-one", "txtstartdate", "2027-01-01", "txtenddate", "2027-02-01", "chkenabled", "on");
            Assert.Contains("添加商家电子优惠券成功", b.Html);
            Open(b, "/lovecenter/BusinessCouponManage.aspx");
            b.PostBackFiles("btnOK", NoUpload(), "txttitle", tag + "-two");
            Assert.Contains("添加商家电子优惠券成功", b.Html);
            Assert.Equal(2, Id("select couponcount from mry_businessuser where buid = " + buid));
            string pic = (string)Site.Scalar("select picurl from mry_businesscoupon where title = '" + tag + "-one'");
            Assert.True(File.Exists(Upfile(pic)));
            Assert.True(File.Exists(Upfile(pic + "_small.jpg")));

            Open(b, "/lovecenter/BusinessCouponList.aspx");
            b.PostBack("btnSearch", "txtKeywords", tag + "-o");
            Assert.Contains(tag + "-one", b.Html);
            Assert.DoesNotContain(tag + "-two", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "btnUpdate"), "");          // the list's edit link goes to BusinessCouponManage.aspx
            Assert.Contains("/lovecenter/BusinessCouponManage.aspx?id=", b.Location);
            Assert.Contains("value=\"2027-02-01\"", b.Html);
            Assert.Contains("checked", b.Html);
            b.PostBackFiles("btnOK", NoUpload(), "txttitle", tag + "-first");
            Assert.Contains("修改商家电子优惠券成功", b.Html);
            Assert.Equal(tag + "-first", Site.Scalar("select title from mry_businesscoupon where picurl = '" + pic + "'"));

            Open(b, "/lovecenter/BusinessCouponList.aspx");
            b.DoPostBack(Admin.RowCommand(b, tag + "-first", "btnDelete"), "");
            Assert.Contains("删除电子优惠券成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businesscoupon where picurl = '" + pic + "'"));
            Assert.False(File.Exists(Upfile(pic)));
            Assert.Equal(1, Id("select couponcount from mry_businessuser where buid = " + buid));
        }

        [Fact]
        public void Coupons_RefuseNonImageAndOthersCoupon()
        {
            string tag = Site.Unique("cr");
            int buid, other;
            var b = Business(tag, out buid);
            Business(tag + "o", out other);
            Site.Execute("insert into mry_businesscoupon (buid, title, picurl) values (" + other + ", '" + tag + "-theirs', '')");
            int theirs = Id("select couponid from mry_businesscoupon where title = '" + tag + "-theirs'");
            Open(b, "/lovecenter/BusinessCouponManage.aspx?id=" + theirs);
            Assert.Contains("非法操作", b.Html);

            Open(b, "/lovecenter/BusinessCouponManage.aspx");
            b.PostBackFiles("btnOK", Upload("c.txt", new byte[] { 1 }), "txttitle", tag + "-txt");
            Assert.Contains("错误的文件类型", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businesscoupon where title = '" + tag + "-txt'"));   // nothing stored
        }

        // ---- reservations received ----

        static void Reserve(int buid, string name, string tel)
        {
            Site.Execute("insert into mry_businessreserve (buid, bbsuid, postname, reservedate, tel, memo, ip, readed) values (" + buid + ", 0, '" + name + "', '2027-05-01', '" + tel + "', '留言" + name + "', '127.0.0.1', 0)");
        }

        [Fact]
        public void Reservations_ListSearchReadDelete()
        {
            string tag = Site.Unique("rs");
            int buid, other;
            var b = Business(tag, out buid);
            Business(tag + "o", out other);
            Reserve(buid, tag + "-one", "13800000001");
            Reserve(buid, tag + "-two", "13900000002");
            Reserve(other, tag + "-theirs", "13700000003");

            Open(b, "/lovecenter/BusinessReserveList.aspx");
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.DoesNotContain(tag + "-theirs", b.Html);
            Assert.Equal(2, Count(b.Html, "未读"));

            b.PostBack("btnSearch", "txtKeywords", "13900000002");          // by name or by phone
            Assert.Contains(tag + "-two", b.Html);
            Assert.DoesNotContain(tag + "-one", b.Html);
            Open(b, "/lovecenter/BusinessReserveList.aspx?keywords=" + tag + "-one");
            Assert.Contains(tag + "-one", b.Html);
            Assert.DoesNotContain(tag + "-two", b.Html);

            int one = Id("select reserveid from mry_businessreserve where postname = '" + tag + "-one'");
            Open(b, "/lovecenter/BusinessReserveList.aspx");
            Assert.Contains("BusinessReserveManage.aspx?id=" + one, b.Html);
            Open(b, "/lovecenter/BusinessReserveManage.aspx?id=" + one);
            Assert.Contains("留言" + tag + "-one", b.Html);
            Assert.Contains("2027-05-01", b.Html);
            Assert.Equal(1, Id("select readed from mry_businessreserve where reserveid = " + one));
            Open(b, "/lovecenter/BusinessReserveList.aspx");
            Assert.Equal(1, Count(b.Html, "未读"));

            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "btnDelete"), "");
            Assert.Contains("删除预约信息成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessreserve where postname = '" + tag + "-two'"));
        }

        [Fact]
        public void Reservations_OthersStayUnread()
        {
            string tag = Site.Unique("rr");
            int buid, other;
            var b = Business(tag, out buid);
            Business(tag + "o", out other);
            Reserve(other, tag + "-theirs", "1");
            int theirs = Id("select reserveid from mry_businessreserve where postname = '" + tag + "-theirs'");
            Open(b, "/lovecenter/BusinessReserveManage.aspx?id=" + theirs);
            Assert.Contains("非法操作", b.Html);
            Assert.Equal(0, Id("select readed from mry_businessreserve where reserveid = " + theirs));
            Open(b, "/lovecenter/BusinessReserveManage.aspx");
            Assert.Contains("/lovecenter/BusinessReserveList.aspx", b.Location);

        }

        // ---- enquiries ----

        static int Question(int buid, int bbsuid, string name)
        {
            Site.Execute("insert into mry_businessquestions (buid, bbsuid, postuname, tel, qq, msn, email, content, ip, ask, readed) values (" + buid + ", " + bbsuid + ", '" + name + "', '123', '', '', 'q@example.com', '请问" + name + "', '127.0.0.1', '', 0)");
            return Id("select max(questionid) from mry_businessquestions where postuname = '" + name + "'");
        }

        [Fact]
        public void Questions_MerchantAnswersAndPersonSeesAnswer()
        {
            string tag = Site.Unique("qa");
            int buid, puid, bbsuid;
            var b = Business(tag, out buid);
            var p = Person(out puid, out bbsuid);
            int one = Question(buid, bbsuid, tag + "-one");
            Question(buid, bbsuid, tag + "-two");
            Question(buid, 0, tag + "-visitor");

            Open(b, "/lovecenter/BusinessQuestionsList.aspx");
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-visitor", b.Html);
            b.PostBack("btnSearch", "txtKeywords", tag + "-vis");
            Assert.Contains(tag + "-visitor", b.Html);
            Assert.DoesNotContain(tag + "-one", b.Html);

            Open(b, "/lovecenter/BusinessQuestionsList.aspx");
            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "btnUpdate"), "");
            Assert.Contains("/lovecenter/BusinessQuestionsManage.aspx?id=" + one, b.Location);
            Assert.Contains("请问" + tag + "-one", b.Html);
            Assert.Contains(tag, b.Html);                                   // the company name
            Assert.Equal(1, Id("select readed from mry_businessquestions where questionid = " + one));
            b.PostBack("btnOK", "txtask", "欢迎来店" + tag);
            Assert.Contains("咨询信息答复成功", b.Html);
            Assert.Equal("欢迎来店" + tag, Site.Scalar("select ask from mry_businessquestions where questionid = " + one));

            Open(p, "/lovecenter/BusinessQuestionsList.aspx?act=mypost");        // the person sees the ones sent, with the answer
            Assert.Contains(tag + "-one", p.Html);
            Assert.Contains(tag + "-two", p.Html);
            Assert.DoesNotContain(tag + "-visitor", p.Html);
            Open(p, "/lovecenter/BusinessQuestionsManage.aspx?id=" + one + "&act=mypost");
            Assert.Contains("欢迎来店" + tag, p.Html);
            Assert.DoesNotContain("txtask", p.Html);

            Open(b, "/lovecenter/BusinessQuestionsList.aspx");
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "btnDelete"), "");
            Assert.Contains("删除咨询信息成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_businessquestions where postuname = '" + tag + "-two'"));
        }

        [Fact]
        public void Questions_OnlyTheMerchantAnswers()
        {
            string tag = Site.Unique("qr");
            int buid, other, puid, bbsuid;
            var b = Business(tag, out buid);
            Business(tag + "o", out other);
            var p = Person(out puid, out bbsuid);
            int mine = Question(buid, bbsuid, tag + "-mine");
            Question(other, bbsuid, tag + "-theirs");
            Open(b, "/lovecenter/BusinessQuestionsList.aspx");
            Assert.Contains(tag + "-mine", b.Html);
            Assert.DoesNotContain(tag + "-theirs", b.Html);

            Open(b, "/lovecenter/BusinessQuestionsManage.aspx?id=" + mine);
            Assert.Contains("txtask", b.Html);
            Open(p, "/lovecenter/BusinessQuestionsManage.aspx?id=" + mine);      // the person who asked, without ?act=mypost: no answer box
            Assert.Contains("请问" + tag + "-mine", p.Html);
            Assert.DoesNotContain("txtask", p.Html);
        }
    }
}
