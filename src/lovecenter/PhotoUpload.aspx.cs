/*
 * Uploads photos into one of the logged-in user's albums. Page_Load fills the album list with the
 * person's or business's own albums, selected by puid or buid. It preselects the query-string
 * albumid when that id is in the list. btnUpload_Click collects the non-empty image files and
 * saves each under a temporary name. It writes three resized JPEG copies, deletes the source and
 * stores a person or business photo row. It then recounts the album's photos, fills an empty album
 * cover, recounts the owner's photos and redirects with the comma-separated new photo ids.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.EntityBase;
using System.IO;
using System.Data.SqlClient;

public partial class lovecenter_PhotoUpload : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
            {

                using (Mry_personalbum bll = new Mry_personalbum())
                {
                    QueryParamsCollection queryParams = new QueryParamsCollection();
                    queryParams.Add("puid", Utils.GetLoginedUserDescr().uid, QueryMethodOperator.Equation, QueryDataType.Number);

                    ddlPhotoAlbums.DataSource = bll.GetDataSource(queryParams);
                    ddlPhotoAlbums.DataBind();
                    // Setting SelectedValue to a value that is not in the list throws, so an
                    // unknown or missing albumid leaves the default selection in place.
                    if (ddlPhotoAlbums.Items.FindByValue(Request.QueryString["albumid"] ?? "") != null)
                        ddlPhotoAlbums.SelectedValue = Request.QueryString["albumid"];
                }
            }
            else
            {
                using (Mry_businessalbum bll = new Mry_businessalbum())
                {
                    QueryParamsCollection queryParams = new QueryParamsCollection();
                    queryParams.Add("buid", Utils.GetLoginedUserDescr().uid, QueryMethodOperator.Equation, QueryDataType.Number);

                    ddlPhotoAlbums.DataSource = bll.GetDataSource(queryParams);
                    ddlPhotoAlbums.DataBind();
                    if (ddlPhotoAlbums.Items.FindByValue(Request.QueryString["albumid"] ?? "") != null)
                        ddlPhotoAlbums.SelectedValue = Request.QueryString["albumid"];
                }
            }
        }
    }
    //接收上传的照片：每个文件存为 ~/uploadfiles/{photourl}(及 _640x480.jpg、_200x200.jpg)，记入所选相册，再去填写照片说明
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        LoginedUserDescription user = Utils.GetLoginedUserDescr();
        // An empty selection occurs when the bound list has no albums to choose from.
        if (ddlPhotoAlbums.SelectedValue == "")
            Utils.ShowUCenterMessage("请先新建相册", "Album.aspx");
        int albumid = Convert.ToInt32(ddlPhotoAlbums.SelectedValue);

        System.Collections.Generic.List<HttpPostedFile> files = new System.Collections.Generic.List<HttpPostedFile>();
        for (int i = 0; i < Request.Files.Count; i++)
        {
            // File inputs that were left empty have ContentLength 0 and are skipped.
            if (Request.Files[i].ContentLength == 0) continue;
            if (!Utils.IsImageUrl(Request.Files[i].FileName))
                Utils.ShowUCenterMessage("只能上传图片文件(jpg、gif、png、bmp)：" + Path.GetFileName(Request.Files[i].FileName));
            files.Add(Request.Files[i]);
        }
        if (files.Count == 0)
            Utils.ShowUCenterMessage("请选择要上传的照片");

        string ids = "";
        string dir = Server.MapPath("~/uploadfiles/");
        Directory.CreateDirectory(dir);
        using (Mry_personphoto personphoto = new Mry_personphoto())
        {
            foreach (HttpPostedFile file in files)
            {
                // Each stored photo name is a temporary file name plus .jpg. The source is saved
                // beside it with _src and its own extension, e.g. name.jpg_src.png, so the resized
                // copies can be written from it.
                string photourl = Utils.GetTempFilename() + ".jpg";
                string filepath = dir + photourl;
                string sourcefile = filepath + "_src" + Path.GetExtension(file.FileName);
                file.SaveAs(sourcefile);
                bool ok = true;
                try
                {
                    // The main copy is limited to 1024x1024 and the second to 640x480, and the
                    // 200x200 thumbnail is cut to size. Any exception from these steps marks the
                    // file as failed.
                    Utils.ZoomImage(sourcefile, filepath, 1024, 1024, true);
                    Utils.ZoomImage(sourcefile, filepath + "_640x480.jpg", 640, 480, true);
                    Utils.ZoomImageCut(sourcefile, filepath + "_200x200.jpg", 200, 200);
                }
                catch (Exception)
                {
                    ok = false;
                }
                // The source is deleted whether resizing worked or not. A failed file gets no
                // database row and no id.
                File.Delete(sourcefile);
                if (!ok)
                    continue;

                long photoid;
                if (user.UserType == LoginedUserDescription.EnumUserType.Person)
                {
                    Mry_personphotoDetails photo = new Mry_personphotoDetails();
                    photo.Fill(albumid, user.uid, photourl, 0, "", 0, 0);
                    photoid = personphoto.Add(photo);
                }
                else
                {
                    Mry_businessphotoDetails photo = new Mry_businessphotoDetails();
                    photo.Fill(albumid, user.uid, 0, photourl, "");
                    // The business photo accessor shares personphoto's connection.
                    photoid = new Mry_businessphoto(personphoto.Conn).Add(photo);
                }
                // ids grows as, for example, 12,13,14 and is passed in the redirect.
                ids += (ids == "" ? "" : ",") + photoid;
            }
            if (ids == "")
                Utils.ShowUCenterMessage("上传的文件不是有效的图片");

            //照片数与相册封面
            if (user.UserType == LoginedUserDescription.EnumUserType.Person)
            {
                // photocount is recounted from the photo table rather than incremented. The cover
                // picurl is set to the smallest photourl only while it is still empty, so an
                // existing cover is kept.
                personphoto.BuildCommand("UPDATE mry_personalbum SET photocount = (select count(albumid) from Mry_personphoto WHERE albumid = @albumid), picurl = (CASE WHEN picurl = '' THEN (select min(photourl) from Mry_personphoto WHERE albumid = @albumid) ELSE picurl END) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                // The owner's total counts their photos across all albums by puid.
                personphoto.BuildCommand("UPDATE Mry_personuser SET picount = (select count(puid) from Mry_personphoto WHERE puid = @puid) WHERE puid = @puid", new SqlParameter("puid", user.uid)).ExecuteNonQuery();
            }
            else
            {
                personphoto.BuildCommand("UPDATE mry_businessalbum SET photocount = (select count(albumid) from Mry_businessphoto WHERE albumid = @albumid), picurl = (CASE WHEN picurl = '' THEN (select min(photourl) from Mry_businessphoto WHERE albumid = @albumid) ELSE picurl END) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                // The business owner's photocount is likewise recounted across all of their albums
                // by buid.
                personphoto.BuildCommand("UPDATE mry_businessuser SET photocount = (select count(buid) from Mry_businessphoto WHERE buid = @buid) WHERE buid = @buid", new SqlParameter("buid", user.uid)).ExecuteNonQuery();
            }
        }
        Response.Redirect("PhotoUploaded.aspx?ids=" + ids + "&albumid=" + albumid);
    }
}
