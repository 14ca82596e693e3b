/*
 * Edits, deletes or sets as album cover one photo of the logged-in user, chosen by the id query
 * value. Person and business accounts follow the same steps against separate tables and data
 * classes. On every request that carries an id, Page_Load first counts photo rows matching both
 * the id and the user and shows an error when none match, and this happens before any button
 * handler runs. The first load fills the description and an album drop-down. The buttons then save
 * the chosen album and description, delete the photo and recount totals, or copy its url into the
 * album's picurl.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;
using System.Data.SqlClient;

public partial class lovecenter_PhotoEdit : System.Web.UI.Page
{
    /// <summary>
    /// The noun is shared by both title variants.
    /// </summary>
    protected const string PageTitle = "照片";

    /// <summary>
    /// Typed as the interface so it can hold either a person or a business photo. It is set only on
    /// the first load in edit mode and stays null on postbacks.
    /// </summary>
    protected IPhotoDetails photoDetails;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            Title = "新增" + PageTitle + " | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            // Edit mode also runs the ownership check below, on first loads and postbacks alike.
            Title = "修改" + PageTitle + " | " + ConfigurationManager.AppSettings["app_name"];

            //只能修改、删除自己的照片
            using (Marry.DAL.Base.DbObject db = new Marry.DAL.Base.DbObject())
            {
                // The table is chosen by user type, and the query counts rows that match both the
                // photo id and the owner's id. A count of 0 means the photo is missing or belongs
                // to someone else.
                string sql = LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType
                    ? "SELECT COUNT(photoid) FROM mry_personphoto WHERE photoid = @photoid AND puid = @uid"
                    : "SELECT COUNT(photoid) FROM mry_businessphoto WHERE photoid = @photoid AND buid = @uid";
                // The id is parsed with Convert.ToInt32, so a non-numeric id throws before the
                // query runs.
                if (Convert.ToInt32(db.BuildCommand(sql, new SqlParameter("photoid", Convert.ToInt32(Request.QueryString["id"])), new SqlParameter("uid", Utils.GetLoginedUserDescr().uid)).ExecuteScalar()) == 0)
                {
                    // This runs in Page_Load, so on a postback it precedes btnDelete_Click,
                    // btnOK_Click and btnSetSurface_Click within the same request.
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
            }
        }

        // The form is filled only on the first load, so values the user changed are not
        // overwritten on postback.
        if (!IsPostBack)
        {
            //编辑
            if (Request.QueryString["id"] != null)
            {
                if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
                {
                    using (Mry_personphoto _Mry_personphoto = new Mry_personphoto())
                    {
                        // The stored description and album id prefill the form.
                        photoDetails = _Mry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                        this.txtdescr.Text = photoDetails.descr;

                        //取相册
                        Mry_personalbum Action_Mry_personalbum = new Mry_personalbum(_Mry_personphoto.Conn);

                        // The drop-down lists only albums whose puid is the logged-in user's id.
                        QueryParamsCollection q = new QueryParamsCollection();
                        q.Add("puid", Utils.GetLoginedUserDescr().uid);
                        ddlPhotoAlbums.DataSource = Action_Mry_personalbum.GetDataSource(q);
                        ddlPhotoAlbums.DataBind();
                        // SelectedValue is set after DataBind so the items already exist. A value
                        // missing from the list makes ASP.NET throw ArgumentOutOfRangeException.
                        ddlPhotoAlbums.SelectedValue = photoDetails.albumid.ToString();
                    }
                }
                else
                {
                    using (Mry_businessphoto _Mry_businessphoto = new Mry_businessphoto())
                    {
                        // The business path reads the photo through Mry_businessphoto.
                        photoDetails = _Mry_businessphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                        this.txtdescr.Text = photoDetails.descr;

                        //取相册
                        Mry_businessalbum Action_Mry_businessalbum = new Mry_businessalbum(_Mry_businessphoto.Conn);

                        QueryParamsCollection q = new QueryParamsCollection();
                        q.Add("buid", Utils.GetLoginedUserDescr().uid);
                        // Albums are filtered on buid, and the album data object shares the photo
                        // object's connection.
                        ddlPhotoAlbums.DataSource = Action_Mry_businessalbum.GetDataSource(q);
                        ddlPhotoAlbums.DataBind();
                        // As on the person path, the stored album is preselected after binding.
                        ddlPhotoAlbums.SelectedValue = photoDetails.albumid.ToString();
                    }
                }

            }//if



        }//if
    }



    //删除图片
    protected void btnDelete_Click(object sender, System.EventArgs e)
    {

        // Each branch deletes from its own photo table, then refreshes the album count before the
        // user count.
        if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
        {
            using (Mry_personphoto _Mry_personphoto = new Mry_personphoto())
            {

                // The value returned by Delete is turned into a string and used as the photo's
                // album id, both for the album recount and for the return link.
                string albumid = _Mry_personphoto.Delete(Convert.ToInt32(Request.QueryString["id"])).ToString();

                //顺便更新照片数
                _Mry_personphoto.BuildCommand("UPDATE mry_personalbum SET photocount = (select count(albumid) from Mry_personphoto WHERE albumid = @albumid) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                // The user's overall total is recounted from the photo table rather than
                // decremented.
                _Mry_personphoto.BuildCommand("UPDATE Mry_personuser SET picount = (select count(puid) from Mry_personphoto WHERE puid = @puid) WHERE puid = @puid", new SqlParameter("puid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                // The album's Photos.aspx list is passed as the message's second argument.
                Utils.ShowUCenterMessage("已成功删除照片", "Photos.aspx?albumid=" + albumid);
            }
        }
        else
        {
            using (Mry_businessphoto _Mry_businessphoto = new Mry_businessphoto())
            {

                // The business path uses the Delete return value as the album id in the same way.
                string albumid = _Mry_businessphoto.Delete(Convert.ToInt32(Request.QueryString["id"])).ToString();

                //顺便更新照片数
                _Mry_businessphoto.BuildCommand("UPDATE mry_businessalbum SET photocount = (select count(albumid) from Mry_businessphoto WHERE albumid = @albumid ) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                // The business user's photocount is recomputed on buid from the business photo
                // table.
                _Mry_businessphoto.BuildCommand("UPDATE mry_businessuser SET photocount = (select count(buid) from Mry_businessphoto WHERE buid = @buid ) WHERE buid = @buid", new SqlParameter("buid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                // The message links back to the same album's photo list.
                Utils.ShowUCenterMessage("已成功删除照片", "Photos.aspx?albumid=" + albumid);
            }
        }
    }



    /// <summary>
    /// Only edit mode saves. Without an id the details stay null and neither branch does anything.
    /// </summary>
    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
        {
            using (Mry_personphoto _Mry_personphoto = new Mry_personphoto())
            {

                Mry_personphotoDetails _Mry_personphotoDetails = null;
                if (Request.QueryString["id"] != null)
                {
                    _Mry_personphotoDetails = _Mry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                }

                if (Request.QueryString["id"] != null)
                {
                    // Fill keeps the stored photourl, browsecount, grade and clicks. It takes the
                    // album from the drop-down and the description from the text box, and sets the
                    // owner to the current user.
                    _Mry_personphotoDetails.Fill(Convert.ToInt32(ddlPhotoAlbums.SelectedValue), Utils.GetLoginedUserDescr().uid, _Mry_personphotoDetails.photourl, _Mry_personphotoDetails.browsecount, this.txtdescr.Text, _Mry_personphotoDetails.grade, _Mry_personphotoDetails.clicks);
                    _Mry_personphoto.Update(_Mry_personphotoDetails);
                    // The link uses the album id after Fill, which is the newly selected album, so
                    // a moved photo opens its new album.
                    Utils.ShowUCenterMessage("修改个人相片成功", "Photos.aspx?albumid=" + _Mry_personphotoDetails.albumid.ToString());
                }

            }
        }
        else
        {
            using (Mry_businessphoto _Mry_businessphoto = new Mry_businessphoto())
            {

                Mry_businessphotoDetails _Mry_businessphotoDetails = null;
                if (Request.QueryString["id"] != null)
                {
                    _Mry_businessphotoDetails = _Mry_businessphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                }

                if (Request.QueryString["id"] != null)
                {
                    // The business Fill takes browsecount before photourl, an argument order that
                    // differs from the person Fill.
                    _Mry_businessphotoDetails.Fill(Convert.ToInt32(ddlPhotoAlbums.SelectedValue), Utils.GetLoginedUserDescr().uid, _Mry_businessphotoDetails.browsecount, _Mry_businessphotoDetails.photourl, this.txtdescr.Text);
                    _Mry_businessphoto.Update(_Mry_businessphotoDetails);
                    // As on the person path, the link points to the album the photo now belongs
                    // to.
                    Utils.ShowUCenterMessage("修改相片成功", "Photos.aspx?albumid=" + _Mry_businessphotoDetails.albumid.ToString());
                }
            }
        }
    }






    /// <summary>
    /// Copies the photo's photourl into the picurl of the album that contains it, leaving the photo
    /// itself unchanged.
    /// </summary>
    protected void btnSetSurface_Click(object sender, EventArgs e)
    {

        if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
        {
            using (Mry_personphoto _Mry_personphoto = new Mry_personphoto())
            {

                if (Request.QueryString["id"] != null)
                {
                    Mry_personphotoDetails _Mry_personphotoDetails = _Mry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));

                    Mry_personalbum _Mry_personalbum = new Mry_personalbum(_Mry_personphoto.Conn);
                    SetParamsCollection set = new SetParamsCollection();
                    // The SET list holds a single column, picurl, with the photo's stored url.
                    set.Add(new SetParameter("picurl", _Mry_personphotoDetails.photourl));

                    QueryParamsCollection q = new QueryParamsCollection();
                    // The WHERE list matches on the photo's own album id, so only that album
                    // changes.
                    q.Add("albumid", _Mry_personphotoDetails.albumid);

                    // Update applies the SET values to album rows matching the query collection,
                    // and it reuses the photo object's connection.
                    _Mry_personalbum.Update(set, q);
                }
            }
        }
        else
        {
            using (Mry_businessphoto _Mry_businessphoto = new Mry_businessphoto())
            {

                if (Request.QueryString["id"] != null)
                {
                    Mry_businessphotoDetails _Mry_businessphotoDetails = _Mry_businessphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));

                    Mry_businessalbum _Mry_businessalbum = new Mry_businessalbum(_Mry_businessphoto.Conn);
                    SetParamsCollection set = new SetParamsCollection();
                    set.Add(new SetParameter("picurl", _Mry_businessphotoDetails.photourl));

                    QueryParamsCollection q = new QueryParamsCollection();
                    q.Add("albumid", _Mry_businessphotoDetails.albumid);

                    // The business album is updated on the same connection with the same set and
                    // where pair.
                    _Mry_businessalbum.Update(set, q);
                }
            }
        }

        // The message is shown after either branch, including when no id was given and nothing was
        // updated.
        Utils.ShowUCenterMessage("已成功设置为封面");
    }
}
