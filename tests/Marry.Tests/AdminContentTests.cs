using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Admin: friend links, ads, news and their categories, news comments (/admini/).
    public class AdminContentTests
    {
        // ---- friend links ----

        [Fact]
        public void FriendLinks_AddListSearchEditDelete()
        {
            string tag = Site.Unique("fl");
            var b = Admin.Sign();
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", Upload("logo.png", Png()), "txtsitename", tag + "-one", "txtkeywords", "婚庆", "txturl", "http://one.example.com");
            Assert.Contains("添加友情链接成功", b.Html);
            string picurl = (string)Site.Scalar("select picurl from mry_friendlinks where sitename = '" + tag + "-one'");
            Assert.EndsWith(".jpg", picurl);
            Assert.True(File.Exists(Upfile(picurl)));   // the logo, saved under uploadfiles
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtsitename", tag + "-two", "txturl", "https://two.example.com");
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtsitename", "O'Brien " + tag, "txturl", "https://obrien.example.com");

            b.Get("/admini/Mry_friendlinkslist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.Contains("https://two.example.com", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("修改友情链接", b.Html);
            Assert.Contains("http://one.example.com", b.Html);
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtsitename", tag + "-first");
            Assert.Contains("修改友情链接成功", b.Html);

            b.Get("/admini/Mry_friendlinkslist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-first", b.Html);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.Contains("删除友情链接成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_friendlinks where sitename = '" + tag + "-two'"));
            Assert.Equal(1, Id("select count(*) from mry_friendlinks where sitename = '" + tag + "-first'"));

            b.Get("/admini/Mry_friendlinkslist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", "O'Brien " + tag);   // a quote in the search text
            Assert.Equal(200, b.Status);
            Assert.Contains("https://obrien.example.com", b.Html);
            Assert.DoesNotContain(tag + "-first", b.Html);
        }

        [Fact]
        public void FriendLinks_AddressWithoutHttpAndEmptyKeywordsAreFilledIn()
        {
            string tag = Site.Unique("flh");
            var b = Admin.Sign();
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtsitename", tag, "txtkeywords", "", "txturl", "www.example.com");
            Assert.Equal("http://www.example.com", Site.Scalar("select url from mry_friendlinks where sitename = '" + tag + "'"));
            Assert.Equal(tag, Site.Scalar("select keywords from mry_friendlinks where sitename = '" + tag + "'"));
        }

        // ---- ads ----

        [Fact]
        public void Ads_AddListSearchEditDelete()
        {
            string tag = Site.Unique("ad");
            string newsTitle = Site.Unique("adnews");
            Site.Execute("insert into mry_news (title) values ('" + newsTitle + "')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_adsManage.aspx");
            Admin.ClickFiles(b, "btnOK", Upload("ad.png", Png()), "txtkeywords", tag + "-one", "txtchsname", "首页广告", "txturl", "https://ad.example.com");
            Assert.Contains("添加广告信息成功", b.Html);
            Assert.Equal("https://ad.example.com", Site.Scalar("select url from mry_ads where keywords = '" + tag + "-one'"));

            // the second links a news item, picked by keyword
            b.Get("/admini/Mry_adsManage.aspx");
            b.PostBack("btnFindNews", "txtFindKeywords", newsTitle);
            Assert.Contains(newsTitle, b.Html);
            b.DoPostBack("lnkPick", "");
            Assert.Contains("value=\"" + newsTitle + "\"", b.Html);
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtkeywords", tag + "-two", "txtchsname", "新闻广告", "linktype", "rbl0");

            b.Get("/admini/Mry_adslist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.Contains(newsTitle, b.Html);   // the view v_AdsNewsName gives the news title

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("修改广告信息", b.Html);
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtchsname", "改过的广告");
            Assert.Contains("修改广告信息成功", b.Html);
            Assert.Equal("改过的广告", Site.Scalar("select chsname from mry_ads where keywords = '" + tag + "-one'"));

            b.Get("/admini/Mry_adslist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.Contains("删除广告信息成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_ads where keywords = '" + tag + "-two'"));
        }

        [Fact]
        public void Ads_SlotIsEditedByKeyword_AndAnUnknownSlotSaysSo()
        {
            string tag = Site.Unique("ADK");
            Site.Execute("insert into mry_ads (keywords, chsname, url) values ('" + tag + "-1', 'slot', 'http://s')");
            var b = Admin.Sign();
            b.Get("/admini/ADManage.aspx");
            Assert.Contains("Mry_adsManage.aspx?keyword=HOME-A-", b.Html);
            b.Get("/admini/Mry_adsManage.aspx?keyword=" + tag);
            Assert.Contains("value=\"" + tag + "-1\"", b.Html);
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtDispText", "by slot", "txturl", "slot.example.com");
            Assert.Equal("http://slot.example.com", Site.Scalar("select url from mry_ads where keywords = '" + tag + "-1'"));
            b.Get("/admini/Mry_adsManage.aspx?keyword=" + Site.Unique("nosuch"));
            Assert.Contains("没有找到相应信息", b.Html);
        }

        [Fact]
        public void Ads_AFileThatIsNotAnImageIsRefused()
        {
            string tag = Site.Unique("adx");
            var b = Admin.Sign();
            b.Get("/admini/Mry_adsManage.aspx");
            Admin.ClickFiles(b, "btnOK", Upload("notes.txt", new byte[] { 65, 66, 67 }), "txtkeywords", tag, "txturl", "http://x");
            Assert.DoesNotContain("成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_ads where keywords = '" + tag + "'"));
        }

        // ---- news ----

        [Fact]
        public void News_AddListFilterMoveEditDelete()
        {
            string tag = Site.Unique("news");
            var b = Admin.Sign();
            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Upload("thumb.png", Png(300, 200)), "cIds", "1,101", "txtTitle", tag + "-one", "txtdescr", "摘要", "editContent", "<p>正文一</p>", "chkrecommand", "on");
            Assert.Contains("添加新闻资料成功", b.Html);
            b.Get("/admini/mry_newsmanage.aspx");
            File.WriteAllBytes(Upfile(tag + "-remote.png"), Png(800, 600));   // 复制远程图片: the text's picture is fetched and kept under /uploadfiles/
            Admin.ClickFiles(b, "btnOK", NoUpload(), "cIds", "1,104", "txtTitle", tag + "-two", "editContent", "<p>正文二<img src=\"" + Site.Url + "/uploadfiles/" + tag + "-remote.png\"></p>", "chkAutoCopy", "on");
            string copied = Regex.Match(File.ReadAllText(Path.Combine(Site.WebDir, DataDir(), (string)Site.Scalar("select contentfile from mry_news where title = '" + tag + "-two'"))), "<img src=\"/uploadfiles/([^\"]+)\"").Groups[1].Value;
            using (var img = System.Drawing.Image.FromFile(Upfile(copied)))
                Assert.Equal(560, img.Width);

            string file = (string)Site.Scalar("select contentfile from mry_news where title = '" + tag + "-one'");
            string picurl = (string)Site.Scalar("select picurl from mry_news where title = '" + tag + "-one'");
            Assert.True(File.Exists(Upfile(picurl)));
            Assert.True(File.Exists(Upfile(picurl + "_265x160.jpg")));

            b.Get("/admini/mry_newslist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            b.Get("/admini/mry_newslist.aspx?cid=104");
            Assert.Contains(tag + "-two", b.Html);
            Assert.DoesNotContain(tag + "-one", b.Html);

            // batch move: the checked row goes to 2,201
            b.Get("/admini/mry_newslist.aspx?keywords=" + tag);
            string chk = Regex.Match(b.Html, "name=\"([^\"]*chk)\"[^>]*/>\\s*<label[^>]*>" + Site.Scalar("select newsid from mry_news where title = '" + tag + "-two'") + "<").Groups[1].Value;
            b.PostBack("btnMove", chk, "on", "cIds", "2,201");
            Assert.Equal(201, Id("select cid from mry_news where title = '" + tag + "-two'"));
            Assert.Equal(101, Id("select cid from mry_news where title = '" + tag + "-one'"));

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("正文一", b.Html);
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtTitle", tag + "-first", "editContent", "<p>改过的正文</p>");
            Assert.Contains("修改新闻资料成功", b.Html);
            Assert.Equal(file, Site.Scalar("select contentfile from mry_news where title = '" + tag + "-first'"));
            Assert.Contains("改过的正文", File.ReadAllText(Path.Combine(Site.WebDir, DataDir(), file)));

            b.Get("/admini/mry_newslist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-first", "lnkDelete"), "");
            Assert.Contains("删除新闻资料成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_news where title = '" + tag + "-first'"));
            Assert.False(File.Exists(Path.Combine(Site.WebDir, DataDir(), file)));
        }

        /// <summary>Where Utils keeps the data files.</summary>
        static string DataDir() { return Path.Combine("App_Data", "DataFiles"); }

        [Fact]
        public void News_EmptySummaryIsTakenFromTheText_AndANonImageThumbnailIsRefused()
        {
            string tag = Site.Unique("newsd");
            var b = Admin.Sign();
            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", NoUpload(), "cIds", "1,101", "txtTitle", tag, "txtdescr", "", "editContent", "<p>婚礼当天的安排</p>");
            Assert.Contains("婚礼当天的安排", (string)Site.Scalar("select descr from mry_news where title = '" + tag + "'"));

            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Upload("thumb.exe", new byte[] { 1, 2, 3 }), "cIds", "1,101", "txtTitle", tag + "-x", "editContent", "x");
            Assert.Equal(0, Id("select count(*) from mry_news where title = '" + tag + "-x'"));
        }

        [Fact]
        public void NewsCategories_CountTheNewsOfEachCategory()
        {
            var b = Admin.Sign();
            Site.Execute("insert into mry_news (parentcid, cid, title) values (5, 503, 'cat')");
            int n = Id("select count(*) from mry_news where cid = 503");
            b.Get("/admini/NewsCategoryManage.aspx");
            Assert.Matches("mry_newslist.aspx\\?cid=503\">503 海外蜜月</a></td><td>" + n + "<", b.Html);
        }

        // ---- news comments ----

        [Fact]
        public void NewsComments_AddListSearchEditDelete()
        {
            string tag = Site.Unique("cm");
            int newsid = 900000 + new Random().Next(99999);
            var b = Admin.Sign();
            b.Get("/admini/Mry_newscommentManage.aspx");
            Admin.Click(b, "btnOK", "txtnewsid", newsid.ToString(), "txtbbsuid", "1", "txtpostname", tag + "-one", "txtcontent", "好文章", "txtpostdate", "2026-01-02 10:00", "txtip", "127.0.0.1");
            Assert.Contains("已保存", b.Html);
            b.Get("/admini/Mry_newscommentManage.aspx");
            Admin.Click(b, "btnOK", "txtnewsid", newsid.ToString(), "txtbbsuid", "1", "txtpostname", tag + "-two", "txtcontent", "不错", "txtpostdate", "2026-01-03", "txtip", "127.0.0.2");

            b.Get("/admini/Mry_newscommentlist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", newsid.ToString());
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("好文章", b.Html);
            Admin.Click(b, "btnOK", "txtcontent", "改过的留言");
            Assert.Equal("改过的留言", Site.Scalar("select content from mry_newscomment where postname = '" + tag + "-one'"));

            b.Get("/admini/Mry_newscommentlist.aspx?keywords=" + newsid);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.DoesNotContain(tag + "-two", b.Html);
            Assert.Contains(tag + "-one", b.Html);
        }
    }
}
