using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Marry.Tests
{
    /// <summary>What the admin pages of both areas share: a signed-in admin, an image to upload, the row links of a list.</summary>
    public static class Admin
    {
        public static Browser Sign() { return new Browser().AsAdmin(); }

        /// <summary>A small PNG, made here.</summary>
        public static byte[] Png(int w = 40, int h = 30)
        {
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.CornflowerBlue);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>The FileUpload field: a file, or (name "") none chosen, as a browser sends it.</summary>
        public static Dictionary<string, Tuple<string, byte[]>> Upload(string name, byte[] bytes)
        {
            return new Dictionary<string, Tuple<string, byte[]>> { { "FileUpload1", Tuple.Create(name, bytes) } };
        }

        public static Dictionary<string, Tuple<string, byte[]>> NoUpload() { return Upload("", new byte[0]); }

        /// <summary>The __doPostBack target of a LinkButton of the page (its full name).</summary>
        public static string Target(Browser b, string id)
        {
            var m = Regex.Match(b.Html, "__doPostBack\\((?:'|&#39;)([^'&]*\\$" + id + ")(?:'|&#39;)");
            return m.Success ? m.Groups[1].Value : id;
        }

        /// <summary>Clicks a LinkButton (btnOK, btnSearch) with the form's fields changed as given.</summary>
        public static string Click(Browser b, string linkId, params string[] nameValues)
        {
            var all = new List<string> { "__EVENTTARGET", Target(b, linkId), "__EVENTARGUMENT", "" };
            all.AddRange(nameValues);
            return b.PostBack(null, all.ToArray());
        }

        public static string ClickFiles(Browser b, string linkId, Dictionary<string, Tuple<string, byte[]>> files, params string[] nameValues)
        {
            var all = new List<string> { "__EVENTTARGET", Target(b, linkId), "__EVENTARGUMENT", "" };
            all.AddRange(nameValues);
            return b.PostBackFiles(null, files, all.ToArray());
        }

        /// <summary>The __doPostBack target of the row command (e.g. "lnkDelete") in the table row that shows text.</summary>
        public static string RowCommand(Browser b, string text, string command)
        {
            foreach (Match row in Regex.Matches(b.Html, "<tr>.*?</tr>", RegexOptions.Singleline))
                if (row.Value.Contains(text))
                {
                    var m = Regex.Match(row.Value, "__doPostBack\\((?:'|&#39;)([^'&]*\\$" + command + ")");
                    if (m.Success) return m.Groups[1].Value;
                }
            throw new Exception("no " + command + " in a row with " + text + ":\n" + b.Html);
        }

        public static int Count(string html, string text) { return Regex.Matches(html, Regex.Escape(text)).Count; }

        public static string Upfile(string name) { return Path.Combine(Site.WebDir, "uploadfiles", name); }

        /// <summary>A list of 31 tagged rows: page 1 shows 30 and links page 2, which shows the last one.</summary>
        public static void AssertPaging(string listUrl, string tag)
        {
            var b = Sign();
            b.Get(listUrl + (listUrl.Contains("?") ? "&" : "?") + "keywords=" + Uri.EscapeDataString(tag));
            Assert.Equal(30, Count(b.Html, tag + "-"));
            Assert.Contains("page=2", b.Html);
            b.Get(listUrl + (listUrl.Contains("?") ? "&" : "?") + "keywords=" + Uri.EscapeDataString(tag) + "&page=2");
            Assert.Equal(1, Count(b.Html, tag + "-"));
        }
    }

    public class AdminContentTests
    {
        // ---- friend links ----

        [Fact]
        public void FriendLinks_AddListSearchEditDelete()
        {
            string tag = Site.Unique("fl");
            var b = Admin.Sign();
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.Upload("logo.png", Admin.Png()), "txtsitename", tag + "-one", "txtkeywords", "婚庆", "txturl", "http://one.example.com");
            Assert.Contains("添加友情链接成功", b.Html);
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtsitename", tag + "-two", "txturl", "https://two.example.com");

            b.Get("/admini/Mry_friendlinkslist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.Contains("https://two.example.com", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("修改友情链接", b.Html);
            Assert.Contains("http://one.example.com", b.Html);
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtsitename", tag + "-first");
            Assert.Contains("修改友情链接成功", b.Html);

            b.Get("/admini/Mry_friendlinkslist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-first", b.Html);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.Contains("删除友情链接成功", b.Html);
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select count(*) from mry_friendlinks where sitename = '" + tag + "-two'")));
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("select count(*) from mry_friendlinks where sitename = '" + tag + "-first'")));
        }

        [Fact]
        public void FriendLinks_PageThrough()
        {
            string tag = Site.Unique("flp");
            for (int i = 0; i < 31; i++)
                Site.Execute("insert into mry_friendlinks (sitename, keywords, url) values ('" + tag + "-" + i + "', 'k', 'http://x')");
            Admin.AssertPaging("/admini/Mry_friendlinkslist.aspx", tag);
        }

        [Fact]
        public void FriendLinks_AddressWithoutHttpAndEmptyKeywordsAreFilledIn()
        {
            string tag = Site.Unique("flh");
            var b = Admin.Sign();
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtsitename", tag, "txtkeywords", "", "txturl", "www.example.com");
            Assert.Equal("http://www.example.com", Site.Scalar("select url from mry_friendlinks where sitename = '" + tag + "'"));
            Assert.Equal(tag, Site.Scalar("select keywords from mry_friendlinks where sitename = '" + tag + "'"));
        }

        [Fact]
        public void FriendLinks_LogoIsSavedUnderUploadfiles()
        {
            string tag = Site.Unique("fll");
            var b = Admin.Sign();
            b.Get("/admini/Mry_friendlinksManage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.Upload("logo.png", Admin.Png()), "txtsitename", tag, "txturl", "http://l.example.com");
            string picurl = (string)Site.Scalar("select picurl from mry_friendlinks where sitename = '" + tag + "'");
            Assert.EndsWith(".jpg", picurl);
            Assert.True(File.Exists(Admin.Upfile(picurl)));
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
            Admin.ClickFiles(b, "btnOK", Admin.Upload("ad.png", Admin.Png()), "txtkeywords", tag + "-one", "txtchsname", "首页广告", "txturl", "http://ad.example.com");
            Assert.Contains("添加广告信息成功", b.Html);

            // the second links a news item, picked by keyword
            b.Get("/admini/Mry_adsManage.aspx");
            b.PostBack("btnFindNews", "txtFindKeywords", newsTitle);
            Assert.Contains(newsTitle, b.Html);
            b.DoPostBack(Regex.Match(b.Html, "__doPostBack\\((?:'|&#39;)([^'&]*\\$lnkPick)").Groups[1].Value, "");
            Assert.Contains("value=\"" + newsTitle + "\"", b.Html);
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtkeywords", tag + "-two", "txtchsname", "新闻广告", "linktype", "rbl0");

            b.Get("/admini/Mry_adslist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.Contains(newsTitle, b.Html);   // the view v_AdsNewsName gives the news title

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("修改广告信息", b.Html);
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtchsname", "改过的广告");
            Assert.Contains("修改广告信息成功", b.Html);
            Assert.Equal("改过的广告", Site.Scalar("select chsname from mry_ads where keywords = '" + tag + "-one'"));

            b.Get("/admini/Mry_adslist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.Contains("删除广告信息成功", b.Html);
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select count(*) from mry_ads where keywords = '" + tag + "-two'")));
        }

        [Fact]
        public void Ads_PageThrough()
        {
            string tag = Site.Unique("adp");
            for (int i = 0; i < 31; i++)
                Site.Execute("insert into mry_ads (keywords, chsname) values ('" + tag + "-" + i + "', 'c')");
            Admin.AssertPaging("/admini/Mry_adslist.aspx", tag);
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
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtDispText", "by slot", "txturl", "slot.example.com");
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
            Admin.ClickFiles(b, "btnOK", Admin.Upload("notes.txt", new byte[] { 65, 66, 67 }), "txtkeywords", tag, "txturl", "http://x");
            Assert.DoesNotContain("成功", b.Html);
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select count(*) from mry_ads where keywords = '" + tag + "'")));
        }

        // ---- news ----

        [Fact]
        public void News_AddListFilterMoveEditDelete()
        {
            string tag = Site.Unique("news");
            var b = Admin.Sign();
            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.Upload("thumb.png", Admin.Png(300, 200)), "cIds", "1,101", "txtTitle", tag + "-one", "txtdescr", "摘要", "editContent", "<p>正文一</p>", "chkrecommand", "on");
            Assert.Contains("添加新闻资料成功", b.Html);
            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "cIds", "1,104", "txtTitle", tag + "-two", "editContent", "<p>正文二</p>");

            string file = (string)Site.Scalar("select contentfile from mry_news where title = '" + tag + "-one'");
            string picurl = (string)Site.Scalar("select picurl from mry_news where title = '" + tag + "-one'");
            Assert.True(File.Exists(Admin.Upfile(picurl)));
            Assert.True(File.Exists(Admin.Upfile(picurl + "_265x160.jpg")));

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
            Assert.Equal(201, Convert.ToInt32(Site.Scalar("select cid from mry_news where title = '" + tag + "-two'")));
            Assert.Equal(101, Convert.ToInt32(Site.Scalar("select cid from mry_news where title = '" + tag + "-one'")));

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("正文一", b.Html);
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "txtTitle", tag + "-first", "editContent", "<p>改过的正文</p>");
            Assert.Contains("修改新闻资料成功", b.Html);
            Assert.Equal(file, Site.Scalar("select contentfile from mry_news where title = '" + tag + "-first'"));
            Assert.Contains("改过的正文", File.ReadAllText(Path.Combine(Site.WebDir, DataDir(), file)));

            b.Get("/admini/mry_newslist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-first", "lnkDelete"), "");
            Assert.Contains("删除新闻资料成功", b.Html);
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select count(*) from mry_news where title = '" + tag + "-first'")));
            Assert.False(File.Exists(Path.Combine(Site.WebDir, DataDir(), file)));
        }

        /// <summary>Where Utils keeps the data files.</summary>
        static string DataDir() { return Path.Combine("App_Data", "DataFiles"); }

        [Fact]
        public void News_PageThrough()
        {
            string tag = Site.Unique("newsp");
            for (int i = 0; i < 31; i++)
                Site.Execute("insert into mry_news (title) values ('" + tag + "-" + i + "')");
            Admin.AssertPaging("/admini/mry_newslist.aspx", tag);
        }

        [Fact]
        public void News_EmptySummaryIsTakenFromTheText_AndANonImageThumbnailIsRefused()
        {
            string tag = Site.Unique("newsd");
            var b = Admin.Sign();
            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.NoUpload(), "cIds", "1,101", "txtTitle", tag, "txtdescr", "", "editContent", "<p>婚礼当天的安排</p>");
            Assert.Contains("婚礼当天的安排", (string)Site.Scalar("select descr from mry_news where title = '" + tag + "'"));

            b.Get("/admini/mry_newsmanage.aspx");
            Admin.ClickFiles(b, "btnOK", Admin.Upload("thumb.exe", new byte[] { 1, 2, 3 }), "cIds", "1,101", "txtTitle", tag + "-x", "editContent", "x");
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select count(*) from mry_news where title = '" + tag + "-x'")));
        }

        [Fact]
        public void NewsCategories_CountTheNewsOfEachCategory()
        {
            var b = Admin.Sign();
            Site.Execute("insert into mry_news (parentcid, cid, title) values (5, 503, 'cat')");
            int n = Convert.ToInt32(Site.Scalar("select count(*) from mry_news where cid = 503"));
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

        [Fact]
        public void NewsComments_PageThrough()
        {
            int newsid = 800000 + new Random().Next(99999);
            string tag = Site.Unique("cmp");
            for (int i = 0; i < 31; i++)
                Site.Execute("insert into mry_newscomment (newsid, postname, content) values (" + newsid + ", '" + tag + "-" + i + "', 'c')");
            var b = Admin.Sign();
            b.Get("/admini/Mry_newscommentlist.aspx?keywords=" + newsid);
            Assert.Equal(30, Admin.Count(b.Html, tag + "-"));
            b.Get("/admini/Mry_newscommentlist.aspx?keywords=" + newsid + "&page=2");
            Assert.Equal(1, Admin.Count(b.Html, tag + "-"));
        }
    }
}
