/*
 * Lists the logged-in user's albums in a repeater and handles the repeater's delete command. The
 * user type from Utils.GetLoginedUserDescr picks one of two matching paths: Person accounts use
 * Mry_personalbum keyed by puid, and any other type uses Mry_businessalbum keyed by buid. A delete
 * is refused for the user's default album and for any album the user does not own. Otherwise the
 * album is removed and the user's photo total is recounted from the photo table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using System.Data.SqlClient;

public partial class lovecenter_Album : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The repeater is bound only on the first request, so on a postback its rows come back
        // from view state, which is what lets rptMain_ItemCommand fire for the clicked row.
        if (!IsPostBack)
        {
            // Any user type other than Person takes the business path, here and in the delete
            // handler.
            if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
            {
                using (Mry_personalbum action = new Mry_personalbum())
                {

                    QueryParamsCollection q = new QueryParamsCollection();
                    // The filter limits the list to albums whose puid equals the current user's
                    // id.
                    q.Add("puid", Utils.GetLoginedUserDescr().uid);

                    // The repeater is bound inside the using block, so the rows are read before
                    // the data object is disposed.
                    this.rptMain.DataSource = action.GetDataSource(q);
                    this.rptMain.DataBind();
                }
            }
            else
            {
                using (Mry_businessalbum action = new Mry_businessalbum())
                {

                    QueryParamsCollection q = new QueryParamsCollection();
                    // Same as the person path, but the business album table is filtered on buid.
                    q.Add("buid", Utils.GetLoginedUserDescr().uid);

                    this.rptMain.DataSource = action.GetDataSource(q);
                    this.rptMain.DataBind();
                }
            }
        }
    }


    /// <summary>
    /// Only the "delete" command is handled. CommandArgument holds the album id as text: it is
    /// compared as a string with the default album id and parsed with Convert.ToInt32 for the
    /// lookup and delete.
    /// </summary>
    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "delete")
        {
            if (LoginedUserDescription.EnumUserType.Person == Utils.GetLoginedUserDescr().UserType)
            {
                using (Mry_personalbum _Mry_personalbum = new Mry_personalbum())
                {
                    // The first album row returned for this user is treated as the default album.
                    // If the user has no albums, the table is empty and the default check is
                    // skipped.
                    DataTable dt = _Mry_personalbum.SelectTable("SELECT TOP 1 albumid FROM Mry_personalbum WHERE puid = " + Utils.GetLoginedUserDescr().uid);

                    //是否尝试删除默认相册
                    if (dt.Rows.Count > 0 && dt.Rows[0]["albumid"].ToString() == e.CommandArgument.ToString())
                    {
                        // Example: if the first row's albumid is 7 and the clicked row's argument
                        // is "7", the strings match and the album is kept.
                        Utils.ShowUCenterMessage("默认相册不允许删除");
                        return;
                    }

                    //只能删除自己的相册
                    Marry.DAL.Details.Mry_personalbumDetails album = _Mry_personalbum.GetDetails(Convert.ToInt32(e.CommandArgument));
                    // A null result covers an id with no row, and the puid comparison rejects
                    // another user's album.
                    if (album == null || album.puid != Utils.GetLoginedUserDescr().uid)
                    {
                        Utils.ShowUCenterMessage("抱歉，非法操作。");
                        return;
                    }

                    //删除用户相册
                    _Mry_personalbum.Delete(Convert.ToInt32(e.CommandArgument));

                    //顺便更新照片数
                    _Mry_personalbum.BuildCommand("UPDATE Mry_personuser SET picount = (select count(puid) from mry_personphoto WHERE puid = @puid) WHERE puid = @puid", new SqlParameter("puid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();

                }
            }
            else
            {
                using (Mry_businessalbum _Mry_businessalbum = new Mry_businessalbum())
                {
                    // The business path repeats the default-album and ownership checks against
                    // Mry_businessalbum, using buid.
                    DataTable dt = _Mry_businessalbum.SelectTable("SELECT TOP 1 albumid FROM Mry_businessalbum WHERE buid = " + Utils.GetLoginedUserDescr().uid);

                    //是否尝试删除默认相册
                    if (dt.Rows.Count > 0 && dt.Rows[0]["albumid"].ToString() == e.CommandArgument.ToString())
                    {
                        Utils.ShowUCenterMessage("默认相册不允许删除");
                        return;
                    }

                    //只能删除自己的相册
                    Marry.DAL.Details.Mry_businessalbumDetails album = _Mry_businessalbum.GetDetails(Convert.ToInt32(e.CommandArgument));
                    // Ownership here is tested on buid against the same logged-in user id.
                    if (album == null || album.buid != Utils.GetLoginedUserDescr().uid)
                    {
                        Utils.ShowUCenterMessage("抱歉，非法操作。");
                        return;
                    }

                    //删除商家相册
                    _Mry_businessalbum.Delete(Convert.ToInt32(e.CommandArgument));

                    //顺便更新照片数
                    _Mry_businessalbum.BuildCommand("UPDATE mry_businessuser SET photocount = (select count(buid) from mry_businessphoto WHERE buid = @buid) WHERE buid = @buid", new SqlParameter("buid", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();
                }
            }

            // Reached only when neither early return fired, after either branch has deleted the
            // album and refreshed the count.
            Utils.ShowUCenterMessage("删除相册成功");
        }//if
    }//rptMain_ItemCommand

}
