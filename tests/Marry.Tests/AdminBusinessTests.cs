using System;
using System.IO;
using Xunit;
using static Marry.Tests.Site;

namespace Marry.Tests
{
    /// <summary>The admin pages of the picture library and of the merchants' accounts, albums and photos (helpers in Site.cs).</summary>
    public class AdminBusinessTests
    {
        // ---- picture-library albums ----

        [Fact]
        public void PictureAlbums_AddListSearchEditDelete()
        {
            string tag = Site.Unique("pa");
            var b = Admin.Sign();
            b.Get("/admini/Mry_PictureAlbumManage.aspx");
            Admin.Click(b, "btnOK", "txtalbumname", tag + "-one", "txtcid", "1,2");
            Assert.Contains("添加图库相册成功", b.Html);
            b.Get("/admini/Mry_PictureAlbumManage.aspx");
            Admin.Click(b, "btnOK", "txtalbumname", tag + "-two");

            b.Get("/admini/Mry_PictureAlbumlist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("value=\"1,2\"", b.Html);
            Admin.Click(b, "btnOK", "txtalbumname", tag + "-first", "txtcid", "3,4");
            Assert.Contains("修改图库相册成功", b.Html);
            Assert.Equal(4, Id("select cid from mry_picturealbum where albumname = '" + tag + "-first'"));

            b.Get("/admini/Mry_PictureAlbumlist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.Contains("删除图库相册成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_picturealbum where albumname = '" + tag + "-two'"));
        }

        // ---- picture-library photos ----

        [Fact]
        public void PicturePhotos_UploadListCoverEditDelete()
        {
            string tag = Site.Unique("pp");
            Site.Execute("insert into mry_picturealbum (albumname, picurl) values ('" + tag + "', '')");
            int album = Id("select albumid from mry_picturealbum where albumname = '" + tag + "'");
            var b = Admin.Sign();
            b.Get("/admini/Mry_PicturePhotolist.aspx?albumid=" + album);
            Assert.Contains("Mry_PicturePhotoManage.aspx?albumid=" + album, b.Html);
            b.Get("/admini/Mry_PicturePhotoManage.aspx?albumid=" + album);
            Assert.Contains(tag, b.Html);
            Admin.ClickFiles(b, "btnOK", Upload("one.png", Png(800, 600)), "txtpicname", tag + "-one");
            Assert.Contains("添加图库照片成功", b.Html);
            b.Get("/admini/Mry_PicturePhotoManage.aspx?albumid=" + album);
            Admin.ClickFiles(b, "btnOK", Upload("two.png", Png()), "txtpicname", tag + "-two");

            string one = (string)Site.Scalar("select picurl from mry_picturephoto where picname = '" + tag + "-one'");
            string two = (string)Site.Scalar("select picurl from mry_picturephoto where picname = '" + tag + "-two'");
            foreach (var f in new[] { "", "_100x100.jpg", "_200x200.jpg", "_surface.jpg" })
                Assert.True(File.Exists(Upfile(one + f)), one + f);
            using (var img = System.Drawing.Image.FromFile(Upfile(one)))
                Assert.True(img.Width <= 640 && img.Height <= 640);
            Assert.Equal(one, Site.Scalar("select picurl from mry_picturealbum where albumid = " + album));   // the first photo is the cover
            Assert.Equal(2, Id("select piccount from mry_picturealbum where albumid = " + album));

            b.Get("/admini/Mry_PicturePhotolist.aspx?albumid=" + album);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkSurface"), "");
            Assert.Contains("设置成功", b.Html);
            Assert.Equal(two, Site.Scalar("select picurl from mry_picturealbum where albumid = " + album));
            Assert.True(File.Exists(Upfile(two + "_surface.jpg")));

            b.Get("/admini/Mry_PicturePhotolist.aspx?keywords=" + tag);
            Assert.Contains(tag + "-one", b.Html);
            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtpicname", tag + "-first");
            Assert.Contains("修改图库照片成功", b.Html);
            Assert.Contains("Mry_PicturePhotolist.aspx?albumid=" + album + "\"", b.Html);
            Assert.Equal(one, Site.Scalar("select picurl from mry_picturephoto where picname = '" + tag + "-first'"));

            b.Get("/admini/Mry_PicturePhotolist.aspx?albumid=" + album);
            b.DoPostBack(Admin.RowCommand(b, tag + "-first", "lnkDelete"), "");
            Assert.Contains("删除图库照片成功", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_picturephoto where picname = '" + tag + "-first'"));
        }

        [Fact]
        public void PicturePhotos_ANewPhotoWithoutAnImageIsRefused()
        {
            string tag = Site.Unique("ppx");
            Site.Execute("insert into mry_picturealbum (albumname, picurl) values ('" + tag + "', '')");
            int album = Id("select albumid from mry_picturealbum where albumname = '" + tag + "'");
            var b = Admin.Sign();
            b.Get("/admini/Mry_PicturePhotoManage.aspx?albumid=" + album);
            Admin.ClickFiles(b, "btnOK", Upload("photo.doc", new byte[] { 1, 2, 3 }), "txtpicname", tag);
            Assert.DoesNotContain("成功", b.Html);

            b.Get("/admini/Mry_PicturePhotoManage.aspx?albumid=" + album);   // no file chosen, in an album with no cover yet
            Admin.ClickFiles(b, "btnOK", NoUpload(), "txtpicname", tag);
            Assert.Equal(200, b.Status);
            Assert.Contains("请选择要上传的图片", b.Html);
            Assert.Equal(0, Id("select count(*) from mry_picturephoto where picname = '" + tag + "'"));
            Assert.Equal("", Site.Scalar("select picurl from mry_picturealbum where albumid = " + album));
        }

        // ---- merchant accounts ----

        [Fact]
        public void BusinessUsers_AddListSearchEditDelete()
        {
            string tag = Site.Unique("bu");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessuserManage.aspx");
            Admin.Click(b, "btnOK", "txtbbsuid", "1", "txtcompanyname", tag + "-one", "txtcity", "上海", "txtcontact", "张三", "txtjoindate", "2026-01-01");
            Assert.Contains("已保存", b.Html);
            b.Get("/admini/Mry_businessuserManage.aspx");
            Admin.Click(b, "btnOK", "txtbbsuid", "0", "txtcompanyname", tag + "-two", "txtjoindate", "2026-02-01");

            b.Get("/admini/Mry_businessuserlist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);
            Assert.Contains("tester", b.Html);   // the forum's user name, joined from dnt_users

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("张三", b.Html);
            Admin.Click(b, "btnOK", "txtcontact", "李四");
            Assert.Equal("李四", Site.Scalar("select contact from mry_businessuser where companyname = '" + tag + "-one'"));

            b.Get("/admini/Mry_businessuserlist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.DoesNotContain(tag + "-two", b.Html);
            Assert.Contains(tag + "-one", b.Html);
        }

        [Fact]
        public void BusinessUsers_PageThrough_AndNoMatchSaysSo()
        {
            string tag = Site.Unique("bup");
            for (int i = 0; i < 31; i++)
                Site.Execute("insert into mry_businessuser (companyname) values ('" + tag + "-" + i + "')");
            // every admin list pages through DbObject.Page and ParamPageNavigator and shows noData as this one does
            var b = Admin.Sign();
            string url = "/admini/Mry_businessuserlist.aspx?keywords=" + tag;
            b.Get(url);
            Assert.Equal(30, Count(b.Html, tag + "-"));
            Assert.Contains(url + "&amp;page=2", b.Html);
            Assert.DoesNotContain("没有找到记录", b.Html);
            b.Get(url + "&page=2");
            Assert.Equal(1, Count(b.Html, tag + "-"));
            b.Get("/admini/Mry_businessuserlist.aspx?keywords=" + Site.Unique("none"));
            Assert.Contains("没有找到记录", b.Html);
            Assert.DoesNotContain("lnkDelete", b.Html);
        }

        // ---- merchant albums ----

        [Fact]
        public void BusinessAlbums_AddListSearchEditDelete()
        {
            string tag = Site.Unique("ba");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessalbumManage.aspx");
            Admin.Click(b, "btnOK", "txtbuid", "1", "txtalbumname", tag + "-one", "txtthumbnailurl", "a.jpg", "txtcid", "2");
            Assert.Contains("已保存", b.Html);
            b.Get("/admini/Mry_businessalbumManage.aspx");
            Admin.Click(b, "btnOK", "txtbuid", "1", "txtalbumname", tag + "-two");

            b.Get("/admini/Mry_businessalbumlist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);
            Assert.Contains(tag + "-one", b.Html);
            Assert.Contains(tag + "-two", b.Html);

            b.DoPostBack(Admin.RowCommand(b, tag + "-one", "lnkUpdate"), "");
            Assert.Contains("a.jpg", b.Html);
            Admin.Click(b, "btnOK", "txtalbumname", tag + "-first", "txtgrade", "3");
            Assert.Equal(3, Id("select grade from mry_businessalbum where albumname = '" + tag + "-first'"));

            b.Get("/admini/Mry_businessalbumlist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, tag + "-two", "lnkDelete"), "");
            Assert.DoesNotContain(tag + "-two", b.Html);
            Assert.Contains(tag + "-first", b.Html);
        }

        // ---- merchant photos ----

        [Fact]
        public void BusinessPhotos_AddListSearchEditDelete()
        {
            string tag = Site.Unique("bp");
            Site.Execute("insert into mry_businessalbum (buid, albumname, picurl, photocount) values (1, '" + tag + "', '" + tag + "-two.jpg', 2)");
            int album = Id("select albumid from mry_businessalbum where albumname = '" + tag + "'");
            var b = Admin.Sign();
            b.Get("/admini/Mry_businessphotoManage.aspx");
            Admin.Click(b, "btnOK", "txtalbumid", album.ToString(), "txtbuid", "1", "txtpicurl", tag + "-one.jpg", "txtdescr", tag + "-one");
            Assert.Contains("添加商家相册图片成功", b.Html);   // the message page, not the form again
            Assert.DoesNotContain("txtalbumid", b.Html);
            b.Get("/admini/Mry_businessphotoManage.aspx");
            Admin.Click(b, "btnOK", "txtalbumid", album.ToString(), "txtbuid", "1", "txtpicurl", tag + "-two.jpg", "txtdescr", tag + "-two");
            int one = Id("select photoid from mry_businessphoto where descr = '" + tag + "-one'");
            int two = Id("select photoid from mry_businessphoto where descr = '" + tag + "-two'");

            b.Get("/admini/Mry_businessphotolist.aspx");
            Admin.Click(b, "btnSearch", "txtKeywords", tag);   // buid OR descr
            Assert.Contains("<tr><td>" + one + "</td>", b.Html);
            Assert.Contains("<tr><td>" + two + "</td>", b.Html);

            b.DoPostBack(Admin.RowCommand(b, "<tr><td>" + one + "</td>", "lnkUpdate"), "");
            Assert.Contains(tag + "-one.jpg", b.Html);
            Admin.Click(b, "btnOK", "txtbrowsecount", "7");
            Assert.Contains("修改商家相册图片成功", b.Html);
            Assert.Equal(7, Id("select browsecount from mry_businessphoto where photoid = " + one));

            // deleting the album's cover photo gives the album another cover and one photo less
            b.Get("/admini/Mry_businessphotolist.aspx?keywords=" + tag);
            b.DoPostBack(Admin.RowCommand(b, "<tr><td>" + two + "</td>", "lnkDelete"), "");
            Assert.DoesNotContain("<tr><td>" + two + "</td>", b.Html);
            Assert.Equal(tag + "-one.jpg", Site.Scalar("select picurl from mry_businessalbum where albumid = " + album));
            Assert.Equal(1, Id("select photocount from mry_businessalbum where albumid = " + album));
        }
    }
}
