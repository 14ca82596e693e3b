/*
 * Counts album rows per cid into a dictionary on the first request, and sends searches to the
 * photos page with the typed keywords in the query string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.Common;
using Marry.DAL.BLL;
using Marry.DAL.Base;

public class PersonPhotos_Top : System.Web.UI.UserControl
{
    protected TextBox txtSearchTextbox;
    protected LinkButton btnSearch;
    protected Panel pnl;

    /// <summary>
    /// Maps each cid, as text, to its row count, as text; it is filled only when the page is not a
    /// postback, so it stays empty on postbacks.
    /// </summary>
    protected Dictionary<string, string> totals = new Dictionary<string, string>();

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (DbObject dbobj = new DbObject())
            {
                // Grouping by cid gives each cid only once, so the Add below meets no duplicate
                // key.
                DataTable dt=dbobj.SelectTable("SELECT cid,count(cid) as ccount FROM mry_personalbum group by cid");
                foreach (DataRow row in dt.Rows)
                {
                    totals.Add(row["cid"].ToString(),row["ccount"].ToString());
                }
            }
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // UrlEncode keeps spaces and ampersands in the text from breaking the query string; "a b"
        // becomes "a+b".
        Response.Redirect("/PersonPhotos/Photos.aspx?keywords=" + Server.UrlEncode(txtSearchTextbox.Text));
    }
}
