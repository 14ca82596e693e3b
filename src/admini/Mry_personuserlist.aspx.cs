/*
 * Paged, searchable list of personal users. On first load Page_Load builds an optional keyword
 * filter on puid and bbsuid, attaches a username from dnt_users, and binds one page of PAGESIZE
 * rows to rptMain while giving the page count to the navigator. Repeater commands either open the
 * edit page or delete a row and reload the same URL. Searching redirects with the keywords in the
 * query string, so the filter and page number come only from the URL.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Marry;
using Marry.DAL;

public partial class Mry_personuserList : System.Web.UI.Page
{
	protected const string PageTitle = "个人用户";
	protected const int PAGESIZE = 30;
	
	protected void Page_Load(object sender, EventArgs e)
	{
		Title = "个人用户列表 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            int count = 0;
			int PageCount=0;
			// Page index 0 is used when there is no page parameter.
			int pageIndex = 0;
            using (Marry.DAL.Mry_personuser dal = new Mry_personuser())
            {
				QueryParamsCollection querys = new QueryParamsCollection();
				if (Request.QueryString["keywords"] != null)
				{
                    // The bracket pair makes the two LIKE conditions one grouped clause in
                    // querys.ToString().
                    querys.BeginBracket();
                    querys.Add("puid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    querys.Add("bbsuid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    querys.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }
				
                if (Request.QueryString["page"] != null)
                {
                    pageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }
                // The derived table t3 gives every personal user plus a username. The left join
                // keeps users with no matching row (username null), and only dnt_users rows with
                // bit 4 of review set are joined.
                string sql = @"(SELECT t1.*,t2.username from Mry_personuser as t1
                            left join (
                            SELECT distinct uid,username FROM dnt_users where review & 4 > 0) as t2 on t1.bbsuid=t2.uid) as t3";

                // The query uses puid as the key, the listed columns and the filter text. It
                // returns the rows for pageIndex and sets count and PageCount through ref.
                rptMain.DataSource = dal.Page(sql, "puid",
                    "puid,bbsuid,engagementdate,marrydate,username", "",
                    querys.ToString(),
                    pageIndex, PAGESIZE, ref count, ref PageCount);

                rptMain.DataBind();
                noData.Visible = count == 0;
                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
			}
        }
	}
	
    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "update":
                Response.Redirect("Mry_personuserManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                // try/finally disposes the DAL even when Delete throws.
                Mry_personuser dal = new Mry_personuser();
                try
                {
                    dal.Delete(Convert.ToInt32(e.CommandArgument));
                }
                finally
                {
                    if (dal != null) dal.Dispose();
                }

                // Redirecting to RawUrl keeps the current keywords and page, and a new GET avoids
                // repeating the delete on refresh.
                Response.Redirect(Request.RawUrl);
                break;
        }
	}
	protected void btnSearch_Click(object sender, EventArgs e)
	{
		// UrlEncode keeps spaces and symbols in the keywords intact in the query string.
		Response.Redirect("Mry_personuserlist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
	}
}
