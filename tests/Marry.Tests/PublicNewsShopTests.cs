using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Issue 10: the news portal /NewsHome.aspx, the article /News/NewsDetail.aspx, the merchant directory
    // /Company/ShopList.aspx and the coupon centre /Coupon/Home.aspx.
    public class PublicNewsShopTests
    {
        static int News(int parentcid, int cid, string title, string contentfile = "", string picurl = "")
        {
            return Insert("insert into mry_news (parentcid, cid, title, descr, contentfile, picurl) values (" + parentcid + ", " + cid + ", '" + title + "', 'd', '" + contentfile + "', '" + picurl + "')");
        }

        static int Shop(string name, int parentcid, int cid, string city)
        {
            return Insert("insert into mry_businessuser (parentcid, cid, companyname, city, address) values (" + parentcid + ", " + cid + ", '" + name + "', '" + city + "', 'addr')");
        }

        static string Div(string html, string cls)
        {
            return Regex.Match(html, "<div class=\"" + cls + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>The list itself (the search box above it names shops of two categories too).</summary>
        static string Shops(Browser b) { return Regex.Match(b.Html, "<div id=\"shoplist\">.*", RegexOptions.Singleline).Value; }

        [Fact]
        public void NewsHome_ShowsEachCategorysNewsAndTheBanner()
        {
            string tag = Site.Unique("nh");
            News(1, 112, tag + "-love");
            News(1, 109, tag + "-hotel");
            News(1, 101, tag + "-pic", "", "news/" + tag + ".jpg");
            News(1, 101, tag + "-head");                                  // the newest is the headline; the pictures list the others
            Site.Execute("insert into mry_ads (keywords, picurl, url) values ('newshome-scroll-" + tag + "', '/upload/" + tag + ".jpg', 'http://" + tag + "/')");

            var b = new Browser();
            b.Get("/NewsHome.aspx");

            Assert.Equal(200, b.Status);
            Assert.Contains("/upload/" + tag + ".jpg", b.Html);
            Assert.Contains("情感驿站", Div(b.Html, "cate112"));
            Assert.Contains(tag + "-love", Div(b.Html, "cate112"));
            Assert.Contains(tag + "-hotel", Div(b.Html, "cate109"));
            Assert.DoesNotContain(tag + "-hotel", Div(b.Html, "cate112"));
            Assert.Contains("<img src=\"/uploadfiles/news/" + tag + ".jpg\"", b.Html); // pictures load from /uploadfiles/
        }

        [Fact]
        public void NewsDetail_ShowsTheTextPageByPage_ItsCommentsAndRelatedNews()
        {
            string tag = Site.Unique("nd");
            string file = "news/" + tag + ".txt";
            string path = Path.Combine(Site.WebDir, "App_Data", "DataFiles", "news", tag + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<p>" + tag + "-page1</p>{SPLIT}<p>" + tag + "-page2</p>");
            int related = News(1, 109, tag + "-related");
            int id = News(1, 109, tag + "-title", file);
            Site.Execute("insert into mry_newscomment (newsid, postname, content) values (" + id + ", '" + tag + "-poster', '" + tag + "-comment')");

            var b = new Browser();
            b.Get("/News/NewsDetail.aspx?id=" + id);

            Assert.Equal(200, b.Status);
            Assert.Contains("<h1>" + tag + "-title</h1>", b.Html);
            Assert.Contains("婚宴酒店", b.Html);
            Assert.Contains(tag + "-page1", b.Html);
            Assert.DoesNotContain(tag + "-page2", b.Html);
            Assert.Contains(tag + "-comment", b.Html);
            Assert.Contains("NewsDetail.aspx?id=" + related + "\">" + tag + "-related<", b.Html);
            Assert.Contains("id=" + id + "&amp;page=2", b.Html);

            b.Get("/News/NewsDetail.aspx?id=" + id + "&page=2");
            Assert.Contains(tag + "-page2", b.Html);
            Assert.DoesNotContain(tag + "-page1", b.Html);
        }

        [Fact]
        public void NewsDetail_UnknownArticleGoesToTheMessagePage()
        {
            var b = new Browser();
            b.Get("/News/NewsDetail.aspx?id=987654321");
            Assert.Contains("/msg.aspx?msg=", b.Location);
            Assert.Contains("returnurl=%2fNewsHome.aspx", b.Location);
        }

        [Fact]
        public void ShopList_FiltersByKeywordsCityAndCategory_WithCityCounts()
        {
            string tag = Site.Unique("sl");
            int a = Shop(tag + "-studio1", 1, 101, "福州");
            int c = Shop(tag + "-studio2", 1, 101, "厦门");
            int w = Shop(tag + "-wedding", 2, 201, "厦门");
            Site.Execute("update mry_businessuser set logo = 'logo/" + tag + ".jpg' where buid = " + a);

            var b = new Browser();
            b.Get("/Company/ShopList.aspx?keywords=" + tag);
            Assert.Equal(200, b.Status);
            Assert.Contains("<span id=\"recordcount\">3</span>", b.Html);
            Assert.Contains("/vip/" + a + "/", Shops(b));
            Assert.Contains("<img src=\"/uploadfiles/logo/" + tag + ".jpg\"", Shops(b));
            Assert.Contains(">厦门</a>(2)", b.Html);
            Assert.Contains(">福州</a>(1)", b.Html);

            b.Get("/Company/ShopList.aspx?keywords=" + tag + "&city=" + Uri.EscapeDataString("厦门"));
            Assert.Contains("<span id=\"recordcount\">2</span>", b.Html);
            Assert.DoesNotContain(tag + "-studio1", Shops(b));

            b.Get("/Company/ShopList.aspx?p=yinglou&keywords=" + tag);
            Assert.Contains("<h2>婚纱影楼</h2>", b.Html);
            Assert.Contains(tag + "-studio2", Shops(b));
            Assert.DoesNotContain(tag + "-wedding", Shops(b));

            b.Get("/Company/ShopList.aspx?p=hunqing&keywords=" + tag); // a top-level category takes its subcategories' shops
            Assert.Contains("<span id=\"recordcount\">1</span>", b.Html);
            Assert.Contains("/vip/" + w + "/", Shops(b));
        }

        [Fact]
        public void ShopList_UnknownCategoryListsAllShops_AndAnEmptySearchFindsNone()
        {
            string tag = Site.Unique("su");
            Shop(tag + "-one", 1, 101, "福州");
            Shop(tag + "-two", 2, 201, "厦门");

            var b = new Browser();
            b.Get("/Company/ShopList.aspx?p=nosuch&keywords=" + tag);
            Assert.Contains("<h2>所有商家</h2>", b.Html);
            Assert.Contains("<span id=\"recordcount\">2</span>", b.Html);

            b.Get("/Company/ShopList.aspx?keywords=" + tag + "-none");
            Assert.Equal(200, b.Status);
            Assert.Contains("<span id=\"recordcount\">0</span>", b.Html);
            Assert.DoesNotContain(tag, Shops(b));
        }

        [Fact]
        public void ShopList_PagesByNine()
        {
            string tag = Site.Unique("sp");
            for (int i = 0; i < 10; i++) Shop(tag + "-" + i, 1, 101, "福州");

            var b = new Browser();
            b.Get("/Company/ShopList.aspx?keywords=" + tag);
            Assert.Equal(9, Count(Shops(b), "\">" + tag + "-"));
            Assert.Contains("page=2", b.Html);
            b.Get("/Company/ShopList.aspx?keywords=" + tag + "&page=2");
            Assert.Equal(1, Count(Shops(b), "\">" + tag + "-"));
        }

        [Fact]
        public void CouponHome_ListsEnabledCouponsOfTwoShops_SixteenAPage()
        {
            string tag = Site.Unique("cp");
            int s1 = Shop(tag + "-shopA", 1, 101, "福州");
            int s2 = Shop(tag + "-shopB", 2, 201, "厦门");
            Site.Execute("insert into mry_businesscoupon (buid, title, enddate, enabled) values (" + s1 + ", '" + tag + "-off', '2199-12-31', 0)");
            Site.Execute("update mry_businessuser set logo = 'logo/" + tag + ".jpg' where buid = " + s2);
            for (int i = 0; i < 17; i++)
                Site.Execute("insert into mry_businesscoupon (buid, title, picurl, enddate, enabled) values (" + (i % 2 == 0 ? s1 : s2) + ", '[" + tag + "]-" + i.ToString("00") + "', 'coupon/" + tag + i + ".jpg', '2199-12-31', 1)");

            var b = new Browser();
            b.Get("/Coupon/Home.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("<span>" + tag + "</span>-16", b.Html); // Filter turns [..] into a span
            Assert.Contains("<span>" + tag + "</span>-01", b.Html);
            Assert.DoesNotContain("<span>" + tag + "</span>-00", b.Html);
            Assert.Contains(tag + "-shopA", b.Html);
            Assert.Contains(tag + "-shopB", b.Html);
            Assert.Contains("<img src=\"/uploadfiles/coupon/" + tag + "16.jpg\"", b.Html);
            Assert.Contains("<img src=\"/uploadfiles/logo/" + tag + ".jpg\"", b.Html);
            Assert.DoesNotContain(tag + "-off", b.Html);
            Assert.Contains("page=2", b.Html);

            b.Get("/Coupon/Home.aspx?page=2");
            Assert.Contains("<span>" + tag + "</span>-00", b.Html);
            Assert.DoesNotContain(tag + "-off", b.Html);
        }
    }
}
