using System;
using System.Text.RegularExpressions;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    // Issue 13: members' photo hub /PersonPhotos/, the picture library /picturelibs/ and a member's album space /personalbum/.
    public class AlbumTests
    {
        /// <summary>A member: forum user + mry_personuser, the most visited so far. Returns puid; bbsuid comes back too.</summary>
        static int Member(string name, out int bbsuid)
        {
            bbsuid = Insert("insert into dnt_users (username, nickname) values ('" + name + "', '" + name + "')");
            return Insert("insert into mry_personuser (bbsuid, albumcount, picount, visits) values (" + bbsuid + ", 2, 3, isnull((select max(visits) from mry_personuser), 0) + 1)");
        }

        /// <summary>An album, the most clicked so far unless clicks says otherwise.</summary>
        static int Album(int puid, int bbsuid, int cid, string name, int photocount = 1, int isopen = 1, string descr = "")
        {
            return Insert("insert into mry_personalbum (puid, bbsuid, cid, albumname, descr, picurl, photocount, clicks, isopen) values (" + puid + ", " + bbsuid + ", " + cid + ", '" + name + "', '" + descr + "', '" + name + ".png', " + photocount + ", isnull((select max(clicks) from mry_personalbum), 0) + 1, " + isopen + ")");
        }

        static int Photo(int albumid, int puid, string descr)
        {
            return Insert("insert into mry_personphoto (albumid, puid, photourl, descr) values (" + albumid + ", " + puid + ", '" + descr + ".png', '" + descr + "')");
        }

        /// <summary>A picture-library album: a business album with photos.</summary>
        static int LibAlbum(int buid, int cid, string name, params string[] photos)
        {
            int id = Insert("insert into mry_businessalbum (buid, albumname, picurl, photocount, cid) values (" + buid + ", '" + name + "', '" + name + ".png', " + photos.Length + ", " + cid + ")");
            foreach (string p in photos)
                Site.Execute("insert into mry_businessphoto (albumid, buid, photourl, descr) values (" + id + ", " + buid + ", '" + p + ".png', '" + p + "')");
            return id;
        }

        static string Div(string html, string id)
        {
            return Regex.Match(html, "<div (?:id|class)=\"" + id + "\">(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void PhotoHub_ShowsTopMembersAndRecommendedAlbums_AndItsSearchBoxGoesToPhotos()
        {
            string tag = Site.Unique("ph");
            int bbs, puid = Member(tag + "u", out bbs);
            int a = Album(puid, bbs, 1, tag + "-gown");
            Album(puid, bbs, 4, tag + "-art"); // category 4 is not recommended on the hub

            var b = new Browser();
            b.Get("/PersonPhotos/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("/personalbum/Default.aspx?uid=" + puid + "\">" + tag + "u</a>", Div(b.Html, "topusers"));
            Assert.Contains("PhotoList.aspx?id=" + a + "&amp;uid=" + puid, Div(b.Html, "cate1"));
            Assert.DoesNotContain(tag + "-art", b.Html);

            b.DoPostBack("btnSearch", "", "txtSearchTextbox", tag);
            Assert.EndsWith("/PersonPhotos/Photos.aspx?keywords=" + tag, b.Location);
            Assert.Contains("共 2 个相册", b.Html);
        }

        [Fact]
        public void Photos_ByCategoryAndKeywords_TwelveAPage()
        {
            string tag = Site.Unique("pp");
            int bbs, puid = Member(tag + "u", out bbs);
            int art = Album(puid, bbs, 4, tag + "-art");
            Album(puid, bbs, 5, tag + "-honeymoon", descr: tag + "-beach");
            for (int i = 0; i < 12; i++) Album(puid, bbs, 6, tag + "-life" + i);

            var b = new Browser();
            b.Get("/PersonPhotos/Photos.aspx?cid=4");
            Assert.Contains("&gt; 艺术照", b.Html);
            Assert.Contains("PhotoList.aspx?id=" + art + "&amp;uid=" + puid + "\"", Div(b.Html, "albums"));
            Assert.Contains(tag + "-art", Div(b.Html, "abouts")); // most clicked in the category

            b.Get("/PersonPhotos/Photos.aspx?p=miyue&keywords=" + tag + "-beach"); // keywords match the description too
            Assert.Contains("共 1 个相册", b.Html);
            Assert.Contains(tag + "-honeymoon", b.Html);

            b.Get("/PersonPhotos/Photos.aspx?keywords=" + tag);
            Assert.Contains("共 14 个相册", b.Html);
            Assert.Equal(12, Count(b.Html, "<li class=\"album\">"));
            Assert.Contains("keywords=" + tag + "&amp;page=2", b.Html);
            b.Get("/PersonPhotos/Photos.aspx?keywords=" + tag + "&page=2");
            Assert.Equal(2, Count(b.Html, "<li class=\"album\">"));
        }

        [Fact]
        public void Photos_ListsOnlyOpenAlbumsWithPhotos_AndSaysWhenNothingIsFound()
        {
            string tag = Site.Unique("po");
            int bbs, puid = Member(tag + "u", out bbs);
            Album(puid, bbs, 4, tag + "-open");
            Album(puid, bbs, 4, tag + "-private", isopen: 0);
            Album(puid, bbs, 4, tag + "-empty", photocount: 0);

            var b = new Browser();
            b.Get("/PersonPhotos/Photos.aspx?keywords=" + tag);
            Assert.Contains("共 1 个相册", b.Html);
            Assert.DoesNotContain(tag + "-private", b.Html);
            Assert.DoesNotContain(tag + "-empty", b.Html);

            b.Get("/PersonPhotos/Photos.aspx?keywords=" + tag + "-nothing");
            Assert.Equal(200, b.Status);
            Assert.Contains("共 0 个相册", b.Html);
            Assert.Contains("没有找到相关相册", b.Html);
        }

        [Fact]
        public void PictureLibrary_HomeListAndPhotoViewer()
        {
            string tag = Site.Unique("pl");
            int buid = Insert("insert into mry_businessuser (companyname) values ('" + tag + "-studio')");
            int a1 = LibAlbum(buid, 2, tag + "-hall", tag + "-p1", tag + "-p2");
            int a2 = LibAlbum(buid, 3, tag + "-garden", tag + "-p3");

            var b = new Browser();
            b.Get("/picturelibs/Default.aspx");
            Assert.Contains("Photo.aspx?albumid=" + a2 + "\"><img src=\"/uploadfiles/" + tag + "-garden.png_200x200.jpg\" alt=\"\" />" + tag + "-garden</a> <a href=\"/vip/" + buid + "/\">" + tag + "-studio</a>", b.Html);
            Assert.Contains("List.aspx?cid=2\">婚礼现场</a>", Div(b.Html, "picleft"));

            b.Get("/picturelibs/List.aspx?p=hunli");
            Assert.Contains("albumid=" + a1 + "\"", Div(b.Html, "albums"));
            Assert.DoesNotContain(tag + "-garden", Div(b.Html, "albums"));

            b.PostBack("btnSearch", "txtKeywords", tag); // the top bar's search
            Assert.EndsWith("/picturelibs/List.aspx?keywords=" + tag, b.Location);
            Assert.Contains("共 2 个图集", b.Html);

            b.Get("/picturelibs/Photo.aspx?albumid=" + a1); // newest photo first, one a page
            Assert.Contains(tag + "-studio", Div(b.Html, "photo"));
            Assert.Contains("/uploadfiles/" + tag + "-p2.png_640x480.jpg", b.Html);
            Assert.Contains("第 1/2 张", b.Html);
            Assert.Contains("albumid=" + a1 + "&amp;page=2\">下一张", b.Html);
            b.Get("/picturelibs/Photo.aspx?albumid=" + a1 + "&page=2");
            Assert.Contains("/uploadfiles/" + tag + "-p1.png_640x480.jpg", b.Html);
            Assert.Contains("page=1\">上一张", b.Html);
            Assert.Equal(1L, Convert.ToInt64(Site.Scalar("select browsecount from mry_businessphoto where descr = '" + tag + "-p1'")));
        }

        [Fact]
        public void PictureLibrary_SearchThatFindsNothing_AndAnAlbumWithoutPhotos()
        {
            string tag = Site.Unique("pn");
            int buid = Insert("insert into mry_businessuser (companyname) values ('" + tag + "-studio')");
            int empty = LibAlbum(buid, 2, tag + "-empty");

            var b = new Browser();
            b.Get("/picturelibs/List.aspx?keywords=" + tag);
            Assert.Contains("共 0 个图集", b.Html); // albums without photos are not listed
            Assert.Contains("没有找到相关图集", b.Html);

            b.Get("/picturelibs/Photo.aspx?albumid=" + empty);
            Assert.Equal(200, b.Status);
            Assert.Contains("该图集还没有照片", b.Html);
        }

        [Fact]
        public void AlbumSpace_AlbumsVisitorsPhotoListAndPhotoWithPreviousAndNext()
        {
            string tag = Site.Unique("as");
            int bbs, puid = Member(tag + "u", out bbs);
            int obbs, other = Member(tag + "o", out obbs);
            int wed = Album(puid, bbs, 1, tag + "-wedding");
            int trip = Album(puid, bbs, 5, tag + "-trip");
            Album(puid, bbs, 6, tag + "-secret", isopen: 0);
            int oalbum = Album(other, obbs, 1, tag + "-others");
            int p1 = Photo(wed, puid, tag + "-first");
            Photo(oalbum, other, tag + "-notmine");
            int p2 = Photo(wed, puid, tag + "-second");
            int p3 = Photo(trip, puid, tag + "-third");
            Site.Execute("update mry_personuser set visits = 0 where puid = " + puid);

            var b = new Browser();
            b.Get("/personalbum/Default.aspx?uid=" + puid);
            Assert.Contains("<h1>" + tag + "u的相册空间</h1>", b.Html);
            Assert.Contains("共 2 个相册", b.Html);
            Assert.Contains("PhotoList.aspx?id=" + wed + "&amp;uid=" + puid + "\"", b.Html);
            Assert.DoesNotContain(tag + "-secret", b.Html);
            Assert.Contains("<li>访客 ", Div(b.Html, "leftinfos"));
            Assert.Equal(1, Id("select visits from mry_personuser where puid = " + puid));

            b.Get("/personalbum/PhotoList.aspx?id=" + wed + "&uid=" + puid);
            Assert.Contains("<h1>" + tag + "u的相册空间</h1>", b.Html);
            Assert.Contains("共 2 张照片", b.Html);
            Assert.Contains("Photo.aspx?id=" + p1 + "&amp;uid=" + puid + "\"", b.Html);
            Assert.DoesNotContain(tag + "-third", b.Html);

            b.Get("/personalbum/Photo.aspx?id=" + p2 + "&uid=" + puid); // previous and next stay with the owner's photos
            Assert.Contains("/uploadfiles/" + tag + "-second.png_640x480.jpg", b.Html);
            Assert.Contains("Photo.aspx?id=" + p1 + "&amp;", Div(b.Html, "prev"));
            Assert.Contains("Photo.aspx?id=" + p3 + "&amp;", Div(b.Html, "next"));
            int clicks = Id("select clicks from mry_personphoto where photoid = " + p2);
            Assert.InRange(clicks, 1, 2);

            b.Get("/personalbum/Photo.aspx?id=" + p1 + "&uid=" + puid);
            Assert.Contains("没有了", Div(b.Html, "prev"));
        }

        [Fact]
        public void AlbumSpace_CountsAVisitOncePerAddress_AndAnUnknownMemberHasNoSpace()
        {
            string tag = Site.Unique("av");
            int bbs, puid = Member(tag + "u", out bbs);
            Site.Execute("update mry_personuser set visits = 5, lastvisitIP = '10.0.0.1' where puid = " + puid);

            var b = new Browser();
            b.Get("/personalbum/Default.aspx?uid=" + puid);
            b.Get("/personalbum/Default.aspx?uid=" + puid);
            Assert.Equal(6, Id("select visits from mry_personuser where puid = " + puid));
            Assert.Contains("<span id=\"visits\">6</span>", b.Html);

            b.Get("/personalbum/Default.aspx?uid=987654321");
            Assert.Equal(200, b.Status);
            Assert.Contains("无法找到该相册空间", b.Html);
            Assert.DoesNotContain("相册列表", b.Html);
        }
    }
}
