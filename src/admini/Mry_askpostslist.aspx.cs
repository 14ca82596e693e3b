/*
 * Lists question-answer reply records for the admin area, thirty at a time, with an optional
 * keyword filter on the asker column. On a first GET, Page_Load reads the keywords and page values
 * from the query string and builds a query-parameter collection. It then asks the Mry_askposts
 * data object for one page of rows, together with the total and page count, and binds them to the
 * repeater and the pager. A search redirects back to this page with the keyword in the query
 * string, so the GET path does the filtering. Repeater commands either open the edit page for a
 * row or delete it by id.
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
using Marry.DAL.EntityBase;
using Marry.DAL.Entity;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public class Mry_askpostsList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string PageTitle = "问答回复";
    /// <summary>
    /// Number of rows requested from GetDataSource for each page.
    /// </summary>
    protected const int PAGESIZE = 30;

    #region 页面控件

    protected Label lblTitle;
    protected Label lblJobType;
    protected LinkButton btnNew;
    protected TextBox txtKeywords;
    protected LinkButton btnSearch;
    protected Panel Panel1;
    protected Repeater rptMain;
    protected ParamPageNavigator ParamPageNavigator1;
    
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        //添加页面TITLE
        this.Title = "问答回复列表 | " + ConfigurationManager.AppSettings["app_name"];

        //绑定数据
        if (!IsPostBack)
        {
            // GetDataSource fills these counters through its ref arguments; the page index stays 0
            // when the query string has no page value.
            int intTotal = 0;
            int intPageCount = 0;
            int intPageIndex = 0;
            using (Marry.DAL.Mry_askposts _Mry_askposts = new Marry.DAL.Mry_askposts())
            {
                QueryParamsCollection queryParams = new QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    queryParams.BeginBracket();
                    // The keyword is wrapped in % wildcards so the LIKE match can find it anywhere
                    // in the asker value; for example, keywords=li becomes %li%.
                    queryParams.Add("asker", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.EndBracket();

                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["page"] != null)
                {
                    // A non-numeric page value makes Convert.ToInt32 throw FormatException before
                    // any data is read.
                    intPageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }

                // The third argument lists the columns requested for each row.
                rptMain.DataSource = _Mry_askposts.GetDataSource(intPageIndex, PAGESIZE
                    , "postid,topcid,uid,asker,askdate,isaccept,isanonymity,issysget,recommands"
                    , ref intTotal, ref intPageCount, queryParams);

                rptMain.DataBind();

                // Set after GetDataSource has filled intPageCount and before Bind, so the pager is
                // built from this query's count.
                ParamPageNavigator1.PageCount = intPageCount;
                ParamPageNavigator1.Bind();
            }
        }    
    }

    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "update":
                // The command argument carries the row id, which is passed on to the edit page.
                Response.Redirect("Mry_askpostsManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Marry.DAL.Mry_askposts _Mry_askposts = new Marry.DAL.Mry_askposts())
                {
                    _Mry_askposts.Delete(Convert.ToInt32(e.CommandArgument));
                }
         
                AdminUtils.ShowMessage("删除问答回复成功");
                break;
            default:
                break;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // The filter lives in the query string, and Page_Load does the search on the following
        // GET. UrlEncode stops characters such as & or spaces from breaking the parameter, and no
        // page value is sent.
        Response.Redirect("Mry_askpostslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
    
   
}
