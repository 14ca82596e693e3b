using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace Marry.Tests
{
    // The site helpers: the login cookie and the two master pages, the message pages, the pager,
    // the page header's almanac, and the Utils members called outside a page (ads, data files, images).
    public class HelpersTests
    {
        [Fact]
        public void TestLoginWritesTheCookieThatTheNextRequestReads()
        {
            var b = new Browser();
            b.Get("/lovecenter/SysMessage.aspx?msg=hello");
            Assert.Equal(200, b.Status);
            Assert.Contains("<span id=\"uname\">testuser</span>", b.Html);
            Cookie cookie = b.Cookies.GetCookies(new Uri(Site.Url))["islogined"];
            Assert.NotNull(cookie);

            // the next request takes the user from the cookie (the test login only runs without one)
            string name = Site.Unique("u");
            cookie.Value = Regex.Replace(Regex.Replace(cookie.Value, "uname=[^&]*", "uname=" + name), "utype=0", "utype=1");
            b.Get("/lovecenter/SysMessage.aspx?msg=hello");
            Assert.Contains("<span id=\"uname\">" + name + "</span>（商家）", b.Html);
        }

        [Fact]
        public void PagesAskingIsLoginedSeeTheCookie()
        {
            var anonymous = new Browser();
            anonymous.Get("/ask/PostQuestion.aspx");
            Assert.EndsWith("/msg.aspx", new Uri(anonymous.Location).AbsolutePath);
            Assert.Contains("抱歉，您必须登录后再继续", anonymous.Html);

            var user = new Browser();
            user.Get("/lovecenter/SysMessage.aspx?msg=hello");
            user.Get("/ask/PostQuestion.aspx");
            Assert.EndsWith("/ask/PostQuestion.aspx", new Uri(user.Location).AbsolutePath);
        }

        [Fact]
        public void AdminMasterLetsTheCookieInWithItsMenu()
        {
            var b = new Browser().AsAdmin();
            b.Get("/admini/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("<a href=\"Mry_friendlinkslist.aspx\">友情链接</a>", b.Html);
            Assert.Contains("<a href=\"mry_newslist.aspx\">新闻列表</a>", b.Html);

            b.DoPostBack("ctl00$btnQuit", "");
            Assert.Equal("/Default.aspx", new Uri(b.Location).AbsolutePath);
        }

        [Fact]
        public void AdminMasterEndsTheResponseWithoutTheCookie()
        {
            var b = new Browser();
            b.Get("/admini/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Equal("", b.Html);
        }

        [Fact]
        public void AdminShowMessageShowsTheMessageAndTheReturnLink()
        {
            var b = new Browser();
            b.Get("/admini/ShowMessage.aspx?msg=" + HttpUtility.UrlEncode("添加友情链接成功") + "&returnurl=" + HttpUtility.UrlEncode("Mry_friendlinkslist.aspx"));
            Assert.Equal(200, b.Status);
            Assert.Contains("<div id=\"message\">添加友情链接成功</div>", b.Html);
            Assert.Contains("<a id=\"returnurl\" href=\"Mry_friendlinkslist.aspx\">", b.Html);
        }

        [Fact]
        public void UtilsShowMessageLandsOnMsgPage()
        {
            var b = new Browser();
            b.Get("/News/NewsDetail.aspx");
            Assert.Equal("/msg.aspx", new Uri(b.Location).AbsolutePath);
            Assert.Contains("<div id=\"message\">抱歉，无法找到您要的资讯内容。</div>", b.Html);
            Assert.Contains("<a id=\"returnurl\" href=\"/NewsHome.aspx\">", b.Html);
        }

        [Fact]
        public void UtilsShowUCenterMessageLandsOnSysMessageInTheUserCentre()
        {
            var b = new Browser();
            b.Get("/lovecenter/BusinessInfo.aspx");   // the test user is a person
            Assert.Equal("/lovecenter/SysMessage.aspx", new Uri(b.Location).AbsolutePath);
            Assert.Contains("<div id=\"message\">非法操作，您是个人用户</div>", b.Html);
            Assert.Contains("<ul id=\"menu\">", b.Html);
            Assert.DoesNotContain("id=\"returnurl\"", b.Html);   // no return url given
        }

        [Fact]
        public void PagerLinksToPage2KeepingTheQuery()
        {
            string kw = Site.Unique("pg");
            for (int i = 0; i < 31; i++)
                Site.Execute("INSERT INTO mry_friendlinks (sitename, url) VALUES ('" + kw + i + "', 'http://example.com/')");
            var b = new Browser().AsAdmin();
            b.Get("/admini/Mry_friendlinkslist.aspx?keywords=" + kw);
            Assert.Contains("href=\"/admini/Mry_friendlinkslist.aspx?keywords=" + kw + "&amp;page=2\"", b.Html);
            Assert.DoesNotContain("page=3", b.Html);

            b.Get("/admini/Mry_friendlinkslist.aspx?keywords=" + kw + "&page=2");
            Assert.Contains("<b>2</b>", b.Html);
            Assert.Contains("href=\"/admini/Mry_friendlinkslist.aspx?keywords=" + kw + "\">1</a>", b.Html);
        }

        [Fact]
        public void PagerWithRewriteExpressionGivesTheAskFolderLinks()
        {
            // 婚宴酒店 (subcateid 102 under 1, slug "jiudian"): 40 questions a page
            for (int i = 0; i < 41; i++)
                Site.Execute("INSERT INTO mry_asktopics (cateid, subcateid, subject, isdone) VALUES (1, 102, '" + Site.Unique("q") + "', 1)");
            var b = new Browser();
            b.Get("/ask/List.aspx?p=jiudian");
            Assert.Contains("href=\"/ask/jiudian/2/\"", b.Html);
            b.Get("/ask/List.aspx?p=jiudian&status=done");
            Assert.Contains("href=\"/ask/t/jiudian/done/2/\"", b.Html);

            b.Get("/ask/jiudian/2/");
            Assert.Equal(200, b.Status);
            Assert.Contains("<b>2</b>", b.Html);
        }

        [Fact]
        public void PageHeadShowsTodaysAlmanacWithMarriageFirst()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            if (Convert.ToInt32(Site.Scalar("SELECT COUNT(*) FROM mry_chineselunisolar WHERE cldate = '" + today + "'")) == 0)
                Site.Execute("INSERT INTO mry_chineselunisolar (cldate, payable, taboo, conflict) VALUES ('" + today + "', '祭祀 出行 嫁娶 纳采 开市 动土', '安葬 破土', '冲猴(壬申)煞北')");
            var b = new Browser();
            b.Get("/msg.aspx?msg=x");
            Assert.Contains("<span id=\"payable\">嫁娶 祭祀 出行 纳采</span>", b.Html);
            Assert.Contains("<span id=\"taboo\">安葬 破土</span>", b.Html);
        }

        [Fact]
        public void GetADMatchesTheKeywordPattern()
        {
            string slot = Site.Unique("AD").ToUpper();
            foreach (string k in new[] { "-A-1", "-A-2", "-B-1" })
                Site.Execute("INSERT INTO mry_ads (keywords, chsname) VALUES ('" + slot + k + "', '" + k + "')");
            string found = UtilsHost.Get().Run(h => string.Join(",", Utils.GetAD(h.Slot + "-A-%").Select(a => a.keywords).OrderBy(k => k)), slot);
            Assert.Equal(slot + "-A-1," + slot + "-A-2", found);
        }

        [Fact]
        public void ZoomImageKeepsTheAspectWithinTheBox()
        {
            string dir = Path.Combine(Path.GetTempPath(), Site.Unique("zoom"));
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "src.png"), dst = Path.Combine(dir, "sub", "dst.jpg");
            using (var bmp = new Bitmap(200, 100))
                bmp.Save(src, ImageFormat.Png);

            Utils.ZoomImage(src, dst, 50, 50);
            using (var img = Image.FromFile(dst))
                Assert.Equal(new Size(50, 25), img.Size);

            Utils.ZoomImage(src, dst, 400, 400, true);   // only zoom out: a small image keeps its size
            using (var img = Image.FromFile(dst))
                Assert.Equal(new Size(200, 100), img.Size);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DataFileRoundTrip()
        {
            var host = UtilsHost.Get();
            string name = host.Run(h => Utils.WriteDataFile(h.Slot + ".txt", "news", "婚礼第一页", true), Site.Unique("f"));
            Assert.Matches("^news/f[0-9a-f]{8}\\.txt$", name);
            Assert.Equal("婚礼第一页", File.ReadAllText(Path.Combine(UtilsHost.Dir, "App_Data/DataFiles", name)));
            Assert.Equal("婚礼第一页", host.Run(h => Utils.GetFileData(h.Slot), name));
            host.Run(h => Utils.WriteDataFile(h.Slot.Substring(5), "news", "not kept", false), name);
            host.Run(h => { Utils.WriteDataFile(h.Slot, "第二版"); return ""; }, name);
            Assert.Equal("第二版", host.Run(h => Utils.GetFileData(h.Slot), name));
            host.Run(h => { Utils.DeleteDataFile(h.Slot); return ""; }, name);
            Assert.Equal("", host.Run(h => Utils.GetFileData(h.Slot), name));
        }
    }

    /// <summary>
    /// An ASP.NET application domain on a folder of its own (the test's assemblies in bin/, a web.config with
    /// the site's connection string), for calling Utils members that need a request or the site's configuration.
    /// </summary>
    public class UtilsHost : MarshalByRefObject
    {
        static UtilsHost host;
        public static string Dir;
        public string Slot;   // the argument of the code being run

        public static UtilsHost Get()
        {
            if (host != null) return host;
            string dir = Path.Combine(Path.GetTempPath(), Site.Unique("marryweb"));
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(f, Path.Combine(dir, "bin", Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(dir, "web.config"), "<configuration><connectionStrings><add name=\"marry\" connectionString=\"" + Site.ConnectionString + "\" /></connectionStrings></configuration>");
            host = (UtilsHost)ApplicationHost.CreateApplicationHost(typeof(UtilsHost), "/", dir);
            Dir = dir;
            return host;
        }

        public string Run(Func<UtilsHost, string> code, string arg)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("x.aspx", "", new StringWriter()));
            Slot = arg;
            return code(this);
        }
    }
}
