using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Issue 9: the home page /Default.aspx, the password reminder /RemPassword.aspx and the thumbnail page /CssTest.aspx.
    public class PublicHomeTests
    {
        static int News(string title, string postdate = null)
        {
            return postdate == null
                ? Insert("insert into mry_news (parentcid, cid, title, descr) values (1, 101, '" + title + "', 'd')")
                : Insert("insert into mry_news (parentcid, cid, title, descr, postdate) values (1, 101, '" + title + "', 'd', '" + postdate + "')");
        }

        /// <summary>The home page's slots HOME-B-1..6 name these articles (the code reads the first ad of each slot).</summary>
        static void Slots(params int[] newsids)
        {
            Site.Execute("delete from mry_ads where keywords like 'HOME-B-%'");
            for (int i = 0; i < newsids.Length; i++)
                Site.Execute("insert into mry_ads (keywords, newsid, isnews) values ('HOME-B-" + (i + 1) + "', " + newsids[i] + ", 1)");
        }

        /// <summary>A VIP level above every earlier run's, so the shops made here are the first of their category and of the scrolling strip.</summary>
        static int TopVip() { return 1000000 + (int)(DateTime.UtcNow - new DateTime(2026, 1, 1)).TotalSeconds; }

        static string Block(string html, string id)
        {
            return Regex.Match(html, "<div class=\"topic\" id=\"" + id + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
        }

        static int Count(string html, string span)
        {
            return Convert.ToInt32(Regex.Match(html, "<span id=\"" + span + "\">(\\d+)</span>").Groups[1].Value);
        }

        /// <summary>The shop links ("buid name") of the page's part with that id or class, in their order.</summary>
        static List<string> Shops(string html, string part)
        {
            part = Regex.Match(html, "(?:id|class)=\"" + part + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(part, "<a href=\"/vip/(\\d+)/\">([^<]*)</a>").Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToList();
        }

        [Fact]
        public void Home_ShowsBannerSlotsAskCountsAndTopShops()
        {
            string tag = Site.Unique("home");
            var ids = new int[6];
            for (int i = 0; i < 6; i++) ids[i] = News(tag + "-n" + i);
            Slots(ids);
            Site.Execute("insert into mry_ads (keywords, picurl, url) values ('HOME-A-" + tag + "', '/upload/" + tag + ".jpg', 'http://" + tag + "/')");
            var b = new Browser();
            b.Get("/Default.aspx");
            int asks = Count(b.Html, "askcount"), resolved = Count(b.Html, "resolvecount");

            // one open question, one solved, one solved but hidden
            Site.Execute("insert into mry_asktopics (subject) values ('" + tag + "')");
            Site.Execute("insert into mry_asktopics (subject, isdone) values ('" + tag + "', 1)");
            Site.Execute("insert into mry_asktopics (subject, isdone, ishide) values ('" + tag + "', 1, 1)");
            // seven shops of one category, each a level above the one before, and a higher one without a name
            int vip = TopVip();
            var shops = new List<string>();   // highest first
            for (int i = 1; i <= 7; i++)
                shops.Insert(0, Insert("insert into mry_businessuser (parentcid, cid, companyname, viplevel) values (2, 203, '" + tag + "-s" + i + "', " + (vip + i) + ")") + " " + tag + "-s" + i);
            int unnamed = Insert("insert into mry_businessuser (parentcid, cid, companyname, viplevel) values (2, 203, '', " + (vip + 8) + ")");

            b.Get("/Default.aspx");

            Assert.Equal(200, b.Status);
            Assert.Contains("/upload/" + tag + ".jpg", b.Html);
            Assert.Contains("http://" + tag + "/", b.Html);
            for (int i = 0; i < 5; i++)
                Assert.Contains("NewsDetail.aspx?id=" + ids[i] + "\">" + tag + "-n" + i + "<", Block(b.Html, "topic" + (i + 1)));
            Assert.Contains(tag + "-n5", Block(b.Html, "topic6"));
            Assert.Equal(asks + 2, Count(b.Html, "askcount"));
            Assert.Equal(resolved + 1, Count(b.Html, "resolvecount"));
            var top = Shops(b.Html, "extinfoshops");   // the six top shops of each category, highest first
            Assert.Equal(shops.Take(6), top.Take(6));
            Assert.DoesNotContain(shops[6], top);
            Assert.Equal(shops, Shops(b.Html, "shopscrolling").Take(7));   // the top eight of all
            Assert.DoesNotContain("/vip/" + unnamed + "/", b.Html);
        }

        [Fact]
        public void Home_ASlotNamingAnArticleOlderThanADayShowsARecentOneInstead()
        {
            string tag = Site.Unique("stale");
            int old = News(tag + "-old", "2020-01-01 10:00:00");
            var ids = new int[] { old, News(tag + "-b"), News(tag + "-c"), News(tag + "-d"), News(tag + "-e"), News(tag + "-f") };
            Slots(ids);

            var b = new Browser();
            b.Get("/Default.aspx");

            string block = Block(b.Html, "topic1");
            Assert.DoesNotContain(tag + "-old", b.Html);
            int shown = Convert.ToInt32(Regex.Match(block, "NewsDetail\\.aspx\\?id=(\\d+)").Groups[1].Value);
            Assert.True(Id("select datediff(d, postdate, getdate()) from mry_news where newsid = " + shown) <= 1);
            Assert.Contains(tag + "-b", Block(b.Html, "topic2"));
        }

        [Fact]
        public void Home_SearchBoxSendsTheVisitorToTheShopList()
        {
            Slots(News(Site.Unique("s")), News(Site.Unique("s")), News(Site.Unique("s")), News(Site.Unique("s")), News(Site.Unique("s")), News(Site.Unique("s")));
            var b = new Browser();
            b.Get("/Default.aspx");
            b.PostBack("btnSearch", "txtKeywords", "婚庆");
            Assert.Contains("/Company/ShopList.aspx?keywords=", b.Location);
            Assert.Equal(200, b.Status);
        }

        [Fact]
        public void RemPassword_KnownForumUserGoesOnToTheSecondStep()
        {
            string name = Site.Unique("u");
            Site.Execute("insert into dnt_users (username, nickname, password, email) values ('" + name + "', '" + name + "', 'x', '" + name + "@example.com')");
            var b = new Browser();
            b.Get("/RemPassword.aspx");
            b.PostBack("btnOK", "txtUname", name);
            Assert.EndsWith("/RemPassword.aspx?act=" + name, b.Location);
            Assert.Contains("value=\"完成\"", b.Html);
            Assert.Contains(name, b.Html);
            b.PostBack("btnOK");
            Assert.EndsWith("/Login.aspx", b.Location);
        }

        [Fact]
        public void RemPassword_UnknownNameIsToldSo()
        {
            var b = new Browser();
            b.Get("/RemPassword.aspx");
            b.PostBack("btnOK", "txtUname", Site.Unique("nosuch"));
            Assert.Equal(200, b.Status);
            Assert.EndsWith("/RemPassword.aspx", b.Location);
            Assert.Contains("您输入的用户名不存在", b.Html);
        }

        [Fact]
        public void CssTest_WritesA100x150ThumbnailUnderTheSite()
        {
            string thumb = Path.Combine(Site.WebDir, "upload", "test.jpg");
            if (File.Exists(thumb)) File.Delete(thumb);
            var b = new Browser();
            b.Get("/CssTest.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("/upload/test.jpg", b.Html);
            using (var img = new Bitmap(new MemoryStream(File.ReadAllBytes(thumb))))
            {
                Assert.Equal(100, img.Width);
                Assert.Equal(150, img.Height);
            }
        }
    }
}
