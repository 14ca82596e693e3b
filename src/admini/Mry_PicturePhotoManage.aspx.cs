/*
 * Lets an administrator add a photo to a picture album or rename an existing one, storing each
 * upload as several resized image files under ~/uploadfiles/ and keeping the album row in step.
 * Page_Load sets the title from whether an id is in the query string and, on first load, reads the
 * album (albumid defaults to 1) and, when editing, the photo's name. btnOK_Click re-reads or
 * builds the photo record, saves and resizes any upload, sets the album cover if the album has
 * none, then calls Update or Add. After an Add it also recounts the album's photos.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Marry.DAL;
using Marry.DAL.Details;

public partial class Mry_PicturePhotoManage : System.Web.UI.Page
{
	protected const string PageTitle = "图库照片";
	/// <summary>
	/// Photo being edited. The page object is new on every request, so on postback this is an empty
	/// object until btnOK_Click loads it again with GetDetails.
	/// </summary>
	protected Marry.DAL.Details.Mry_picturephotoDetails _Mry_PicturePhotoDetails = new Marry.DAL.Details.Mry_picturephotoDetails();
	/// <summary>
	/// Filled only on first load; btnOK_Click never reads it.
	/// </summary>
	protected Marry.DAL.Details.Mry_picturealbumDetails _Mry_picturealbumDetails = new Marry.DAL.Details.Mry_picturealbumDetails();
	
    protected void Page_Load(object sender, EventArgs e)
	{
        if (Request.QueryString["id"] == null)
        {
            Title = "新增图库照片 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改图库照片 | " + ConfigurationManager.AppSettings["app_name"];
        }

        if (!IsPostBack)
        {
            int albumid = 1;
            if (Request.QueryString["albumid"] != null)
            {
                albumid = Convert.ToInt32(Request.QueryString["albumid"]);
            }
            using (Mry_picturealbum dal = new Mry_picturealbum())
            {
                _Mry_picturealbumDetails = dal.GetDetails(albumid);
                if (Request.QueryString["id"] != null)
                {
                    // The photo DAL is built on the album DAL's Conn, so both reads use the one
                    // connection opened inside this using block.
                    Mry_picturephoto photo = new Mry_picturephoto(dal.Conn);
                    _Mry_PicturePhotoDetails = photo.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    txtpicname.Text = Convert.ToString(_Mry_PicturePhotoDetails.picname);
                }
            }
        }
	}

	protected void btnOK_Click(object sender, EventArgs e)
	{
		using (Marry.DAL.Mry_picturephoto dal = new Marry.DAL.Mry_picturephoto())
		{
			if (Request.QueryString["id"] != null)
			{
				_Mry_PicturePhotoDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
			}
            else
            {
                // A new photo is only accepted with an uploaded file; returning here skips every
                // save below.
                if (FileUpload1.PostedFile.ContentLength == 0)   //新增照片必须上传图片
                {
                    AdminUtils.ShowMessage("请选择要上传的图片");
                    return;
                }
                // A new details object has no picurl, so a temp name plus ".jpg" becomes the base
                // for every derived file. If GetTempFilename gave "p1", the files would be p1.jpg,
                // p1.jpg_100x100.jpg and p1.jpg_200x200.jpg.
                if (_Mry_PicturePhotoDetails.picurl == "" || _Mry_PicturePhotoDetails.picurl == null)
                {
                    _Mry_PicturePhotoDetails.picurl = Utils.GetTempFilename() + ".jpg";
                }
                _Mry_PicturePhotoDetails.albumid = Request.QueryString["albumid"] == null ? 1 : Convert.ToInt32(Request.QueryString["albumid"]);
            }
            // Fill is given back the current albumid, clicks and picurl, so the name from
            // txtpicname is the only value the form changes.
            _Mry_PicturePhotoDetails.Fill(_Mry_PicturePhotoDetails.albumid, txtpicname.Text, _Mry_PicturePhotoDetails.clicks, _Mry_PicturePhotoDetails.picurl);
            string filepath = Server.MapPath("~/uploadfiles/") + _Mry_PicturePhotoDetails.picurl;
            // The raw upload keeps its own extension beside the target, e.g. p1.jpg_src.png for a
            // .png upload, and is removed once the resized copies exist.
            string sourcefile = filepath + "_src" + Path.GetExtension(FileUpload1.PostedFile.FileName);
            // When editing without a new file, the image files are left as they are and only the
            // record is updated.
            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                // A file name that fails IsImageUrl ends the response with nothing saved and no
                // record change.
                if (!Utils.IsImageUrl(FileUpload1.PostedFile.FileName))
                {
                    Response.End();
                    return;
                }
                if (File.Exists(sourcefile))
                {
                    File.Delete(sourcefile);
                }
                if (!Directory.Exists(Path.GetDirectoryName(sourcefile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sourcefile));
                }
                FileUpload1.SaveAs(sourcefile);

                // The main image is written over filepath itself within 640x640, then 100x100 and
                // 200x200 copies are written with suffixed names.
                Utils.ZoomImage(sourcefile, filepath, 640, 640);
                Utils.ZoomImage(sourcefile, filepath + "_100x100.jpg", 100, 100);
                Utils.ZoomImage(sourcefile, filepath + "_200x200.jpg", 200, 200);
                
                if (File.Exists(sourcefile))
                {
                    File.Delete(sourcefile);
                }

            }
            // COUNT gives the number of album rows with an empty-string picurl, and
            // Convert.ToBoolean turns any non-zero count into true. The cover is therefore set
            // only while the album's picurl is '' (a NULL picurl does not match). This check runs
            // on edits as well as on adds.
            if (Convert.ToBoolean(dal.BuildCommand("SELECT COUNT(picurl) FROM mry_picturealbum WHERE albumid = @albumid and picurl = ''",
                new System.Data.SqlClient.SqlParameter("albumid", _Mry_PicturePhotoDetails.albumid)).ExecuteScalar()))
            {
                // The cover image is resized from the main image at filepath, not from the deleted
                // source file.
                Utils.ZoomImage(filepath, filepath + "_surface.jpg", 145, 170);
                dal.BuildCommand("UPDATE mry_picturealbum set picurl = @picurl WHERE albumid = @albumid",
                            new System.Data.SqlClient.SqlParameter("picurl", _Mry_PicturePhotoDetails.picurl),
                            new System.Data.SqlClient.SqlParameter("albumid", _Mry_PicturePhotoDetails.albumid)
                            ).ExecuteNonQuery();
            }
            if (Request.QueryString["id"] != null)
			{
				dal.Update(_Mry_PicturePhotoDetails);
                AdminUtils.ShowMessage("修改图库照片成功", "Mry_PicturePhotolist.aspx?albumid=" + _Mry_PicturePhotoDetails.albumid);
			}
            else
            {
                dal.Add(_Mry_PicturePhotoDetails);
                // piccount is recomputed from the real row count rather than incremented, so it
                // matches the table after this Add.
                dal.BuildCommand("UPDATE mry_picturealbum set piccount = (select count(albumid) from mry_picturephoto where albumid= @albumid) WHERE albumid = @albumid",
                    new System.Data.SqlClient.SqlParameter("albumid", _Mry_PicturePhotoDetails.albumid)).ExecuteNonQuery();
                AdminUtils.ShowMessage("添加图库照片成功", "Mry_PicturePhotolist.aspx?albumid=" + _Mry_PicturePhotoDetails.albumid);
            }
		}
        
	}
}
