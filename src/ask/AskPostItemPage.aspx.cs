/*
 * Saves an answer sent through query string values and renders it, or writes "0" when the code
 * value does not match Utils.ValidateCodeValue. The answer text goes to a new data file, an
 * Mry_askposts row is added for the topic, and the AskPostItem1 control is filled from that
 * record. Logged-in answerers also get points and a post count in mry_userinfoext, and the topic's
 * answer count rises.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Reports;

public partial class ask_AskPostItemPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["code"] != Utils.ValidateCodeValue)
            {
                Response.Write("0");
                // Response.End ends the request here, so nothing is saved when the code does not
                // match.
                Response.End();
            }

            //回答者取自登录信息，未登录时为游客(uid 0)
            int uid = Utils.IsLogined ? Utils.GetLoginedUserDescr().bbsUid : 0;
            using (Mry_askposts a = new Mry_askposts())
            {
                Mry_askpostsDetails ad = new Mry_askpostsDetails();
                // Anonymous answerers keep uid 0 and take their name from the asker value; content
                // holds what WriteDataFile returns rather than the raw text.
                ad.Fill(Convert.ToInt32(Request.QueryString["topcid"]),
                        uid,
                        Utils.IsLogined ? Utils.GetLoginedUserDescr().uname : Request.QueryString["asker"],
                       Utils.WriteDataFile(Utils.GetGUID() + ".txt", "ask", Request.QueryString["content"], true),
                        "", DateTime.Now,
                        false,
                        Convert.ToBoolean(Request.QueryString["isnick"]),
                        false, 0);
                // The id returned by Add is written back so the rendered item carries the new post
                // id.
                ad.postid = (int)a.Add(ad);
                AskPostItem1.askdate = DateTime.Now;
                AskPostItem1.asker = ad.asker;
                AskPostItem1.content = ad.content;
                AskPostItem1.PostItemId = ad.postid.ToString();
                AskPostItem1.Recommands = 0;

                if (Utils.IsLogined)
                {
                    // InitUserInfoExt runs first, as in PostQuestion, so the user has an
                    // mry_userinfoext row for the update to change.
                    Utils.InitUserInfoExt(a);
                    // Each answer adds 10 to askstores and 1 to askposts; the topic's asks counter
                    // below rises only for logged-in answerers.
                    a.BuildCommand("UPDATE mry_userinfoext SET askstores = askstores + 10,askposts = askposts +1 WHERE uid = " + uid).ExecuteNonQuery();
                    a.BuildCommand("UPDATE mry_asktopics SET asks = asks + 1 WHERE topcid = " + ad.topcid).ExecuteNonQuery();
                }
            }
        }
    }
}
