/*
 * Lists business reservation records thirty at a time, with a keyword filter on the buid, bbsuid
 * and ip columns. On a first GET, Page_Load builds the filter from the query string, fetches one
 * page of rows with the total and page count, and binds the repeater and pager. It shows the
 * noData element when the total is zero. Deleting a row reloads the same URL, and searching
 * redirects with the keyword, so all listing goes through the GET path of Page_Load.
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

public class Mry_businessreserveList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string PageTitle = "商家预约";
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
    protected HtmlGenericControl noData;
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
        this.Title = "商家预约列表 | " + ConfigurationManager.AppSettings["app_name"];

        //绑定数据
        if (!IsPostBack)
        {
            // GetDataSource fills these through its ref arguments; the page index stays 0 without
            // a page value.
            int intTotal = 0;
            int intPageCount = 0;
            int intPageIndex = 0;
            using (Marry.DAL.Mry_businessreserve _Mry_businessreserve = new Marry.DAL.Mry_businessreserve())
            {
                QueryParamsCollection queryParams = new QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    queryParams.BeginBracket();
                    // The three conditions use the same %keyword% pattern and are grouped in one
                    // bracket. How they combine is decided by QueryParamsCollection.
                    queryParams.Add("buid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.Add("bbsuid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.Add("ip", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.EndBracket();

                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["page"] != null)
                {
                    // A non-numeric page value makes Convert.ToInt32 throw FormatException before
                    // the query runs.
                    intPageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }

                // The third argument lists the columns requested for each row.
                rptMain.DataSource = _Mry_businessreserve.GetDataSource(intPageIndex, PAGESIZE
                    , "reserveid,buid,bbsuid,postname,reservedate,postdate"
                    , ref intTotal, ref intPageCount, queryParams);
                rptMain.DataBind();
                // The placeholder is shown only when the query reports no rows. For example, a
                // keyword that matches nothing gives intTotal 0, which shows noData.
                noData.Visible = intTotal == 0;
                // Set after GetDataSource has filled intPageCount and before Bind.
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
                Response.Redirect("Mry_businessreserveManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Marry.DAL.Mry_businessreserve _Mry_businessreserve = new Marry.DAL.Mry_businessreserve())
                {
                    // The command argument carries the reservation id.
                    _Mry_businessreserve.Delete(Convert.ToInt32(e.CommandArgument));
                }
                // Reloading the raw URL repeats the same keywords and page as a fresh GET, so
                // Page_Load rebinds the list without the deleted row. A postback alone would skip
                // binding because of the IsPostBack check.
                Response.Redirect(Request.RawUrl);
                break;
            default:
                break;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // UrlEncode keeps characters such as & or spaces inside the keywords parameter; no page
        // value is sent.
        Response.Redirect("Mry_businessreservelist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
    
   
}
