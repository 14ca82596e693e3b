using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // The site helpers: the login cookie and the two master pages, the message page
    // and the page header's almanac.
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
            b = new Browser().AsUser(1, 1, 1, name);
            b.Get("/lovecenter/SysMessage.aspx?msg=hello");
            Assert.Contains("<span id=\"uname\">" + name + "</span>（商家）", b.Html);

            // a cookie changed by hand fails its signature: the user is not taken from it
            cookie = b.Cookies.GetCookies(new Uri(Site.Url))["islogined"];
            cookie.Value = Regex.Replace(cookie.Value, "uname=[^&]*", "uname=x" + name);
            b.Get("/lovecenter/SysMessage.aspx?msg=hello");
            Assert.DoesNotContain("x" + name, b.Html);
            Assert.Contains("<span id=\"uname\">testuser</span>", b.Html);
        }

        [Fact]
        public void AdminMasterLetsTheCookieInWithItsMenu()
        {
            var b = new Browser().AsAdmin();
            b.Get("/admini/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("<a href=\"Mry_friendlinkslist.aspx\">友情链接</a>", b.Html);
            Assert.Contains("<a href=\"mry_newslist.aspx\">新闻列表</a>", b.Html);

            b.DoPostBack("btnQuit", "");
            Assert.Equal("/Default.aspx", new Uri(b.Location).AbsolutePath);
        }

        [Fact]
        public void AdminMasterEndsTheResponseWithoutTheCookieOrForAMember()
        {
            var b = new Browser();
            b.Get("/admini/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Equal("", b.Html);

            // a signed-in member who is not the forum's administrator
            b = new Browser().AsUser(2, 0, 1, "member");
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
        public void PageHeadShowsTodaysAlmanacWithMarriageFirst()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            if (Id("SELECT COUNT(*) FROM mry_chineselunisolar WHERE cldate = '" + today + "'") == 0)
                Site.Execute("INSERT INTO mry_chineselunisolar (cldate, payable, taboo, conflict) VALUES ('" + today + "', '祭祀 出行 嫁娶 纳采 开市 动土', '安葬 破土', '冲猴(壬申)煞北')");
            var b = new Browser();
            b.Get("/msg.aspx?msg=x");
            Assert.Contains("<span id=\"payable\">嫁娶 祭祀 出行 纳采</span>", b.Html);
            Assert.Contains("<span id=\"taboo\">安葬 破土</span>", b.Html);
        }
    }
}
