/*
 * Shows the photos of one album, named by the albumid query value, and deletes photos from the
 * repeater. The list is filtered by both the logged-in user's id and the album id, and the album's
 * own details are loaded into AlbumDetails. Person accounts use the person photo and album
 * classes, and any other type uses the business ones. Deleting a photo recounts that album's photo
 * total and then the user's overall total from the photo table.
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
using System.Data.SqlClient;

public partial class lovecenter_Photos : System.Web.UI.Page
{
    /// <summary>
    /// Typed as the interface so it can hold a person or a business album. It is set only on the
    /// first load and is null on postbacks.
    /// </summary>
    protected IAlbumDetails AlbumDetails;

    protected string photourl = "";
    protected string albumid = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request lets the repeater rebuild from view state, so
        // rptMain_ItemCommand can fire.
        if (!IsPostBack)
        {
            if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
            {
                using (Mry_personphoto action = new Mry_personphoto())
                {
                    QueryParamsCollection q = new QueryParamsCollection();
                    q.Add("puid", Utils.GetLoginedUserDescr().uid);
                    // A missing albumid is a null string, which Convert.ToInt32 turns into 0, so
                    // the filter then asks for album 0.
                    q.Add("albumid", Convert.ToInt32(Request.QueryString["albumid"]));

                    // Both filters apply together, so only this user's photos in that album are
                    // listed.
                    this.rptMain.DataSource = action.GetDataSource(q);
                    this.rptMain.DataBind();

                    Mry_personalbum Action_Mry_personalbum = new Mry_personalbum(action.Conn);
                    // The album is read on the photo object's connection, by the same parsed id.
                    AlbumDetails = Action_Mry_personalbum.GetDetails(Convert.ToInt32(Request.QueryString["albumid"]));
                }
            }
            else
            {
                using (Mry_businessphoto action = new Mry_businessphoto())
                {
                    QueryParamsCollection q = new QueryParamsCollection();
                    q.Add("buid", Utils.GetLoginedUserDescr().uid);
                    // The business path filters on buid together with the same album id.
                    q.Add("albumid", Convert.ToInt32(Request.QueryString["albumid"]));
                    
                    this.rptMain.DataSource = action.GetDataSource(q);
                    this.rptMain.DataBind();

                    Mry_businessalbum Action_Mry_businessalbum = new Mry_businessalbum(action.Conn);
                    // The business album is loaded the same way, on the shared connection.
                    AlbumDetails = Action_Mry_businessalbum.GetDetails(Convert.ToInt32(Request.QueryString["albumid"]));
                }
            }
        }
    }



    /// <summary>
    /// Only the "delete" command is handled, and CommandArgument holds the photo id.
    /// </summary>
    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "delete")
        {
            if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
            {
                using (Mry_personphoto _Mry_personphoto = new Mry_personphoto())
                {
                    // The value returned by Delete serves as the album id for the album recount
                    // that follows.
                    string albumid = _Mry_personphoto.Delete(Convert.ToInt32(e.CommandArgument)).ToString();

                    //顺便更新照片数
                    _Mry_personphoto.BuildCommand("UPDATE mry_personalbum SET photocount = (select count(albumid) from Mry_personphoto where albumid = @albumid) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                    // The user's overall total is recounted after the album total, both from the
                    // remaining photo rows.
                    _Mry_personphoto.BuildCommand("UPDATE Mry_personuser SET picount = (select count(puid) from Mry_personphoto WHERE puid = @puid) WHERE puid = @puid", new SqlParameter("puid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                    Utils.ShowUCenterMessage("已成功删除改照片");
                }
            }
            else
            {
                using (Mry_businessphoto _Mry_businessphoto = new Mry_businessphoto())
                {
                    // The business path deletes from Mry_businessphoto and uses the returned value
                    // as the album id in the same way.
                    string albumid = _Mry_businessphoto.Delete(Convert.ToInt32(e.CommandArgument)).ToString();

                    //顺便更新照片数
                    _Mry_businessphoto.BuildCommand("UPDATE mry_businessalbum SET photocount = (select count(albumid) from Mry_businessphoto WHERE albumid = @albumid) WHERE albumid = @albumid", new SqlParameter("albumid", albumid)).ExecuteNonQuery();
                    // The business user's photocount is recomputed on buid.
                    _Mry_businessphoto.BuildCommand("UPDATE mry_businessuser SET photocount = (select count(buid) from Mry_businessphoto WHERE buid = @buid ) WHERE buid = @buid", new SqlParameter("buid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                    Utils.ShowUCenterMessage("已成功删除改照片");
                }
            }
        }
    }

}
