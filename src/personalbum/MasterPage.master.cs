/*
 * Resolves the album owner from the uid query string, defaulting to 1, and loads the linked forum
 * username into uname. When no album matches, it writes a message and ends the response.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.EntityBase;
using System.Data.SqlClient;

public partial class personalbum_MasterPage : System.Web.UI.MasterPage
{
    protected string uid = "";
    protected string uname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["uid"] != null)  //目前该页只作为个人相册的首页 所以直接赋值
            {
                uid = Request.QueryString["uid"];
            }
            else
            {
                uid = "1";
            }

            int puid;
            // A non-numeric uid falls back to 0.
            if (!int.TryParse(uid, out puid)) puid = 0;

            using (Mry_personuser per = new Mry_personuser())
            {
                DataTable dt = per.SelectTable("select t2.username from Mry_personuser as t1 left join dnt_users as t2 on t1.bbsuid = t2.uid where t1.puid = " + puid);
                // Response.End stops the request here, so the row read below only runs when at
                // least one row exists.
                if (dt.Rows.Count == 0) { Response.Write("无法找到该相册空间 请<a href='/'>返回</a>"); Response.End(); }
                uname = dt.Rows[0][0].ToString();
            }
        }
    }
}
