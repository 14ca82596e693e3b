/*
 * Lists the logged-in business user's activities one page at a time, with an optional keyword
 * match on the activity name, and lets a row be deleted. Page_Load reads the keywords and page
 * values from the query string, adds the user's uid as a filter, asks the data layer for one page
 * and binds the repeater and the page navigator. The search button does not query; it redirects
 * back with the keyword, so every listing is built by the non-postback branch of Page_Load.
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
using System.Web.Profile;
using Marry.DAL.Details;
using Marry.DAL.Collection;
using Marry.DAL.Base;

public partial class lovecenter_BusinessActivityList : System.Web.UI.Page
{
    protected const string PageTitle = "活动";
    protected const int PAGESIZE = 10;
    /// <summary>
    /// RecordCount and PageCount are filled by reference from GetDataSource; PageIndex stays 0
    /// unless a page value is passed.
    /// </summary>
    protected int RecordCount, PageCount, PageIndex;

    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "活动列表 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            using (Marry.DAL.Mry_businessactivity DAL = new Marry.DAL.Mry_businessactivity())
            {
                Marry.DAL.QueryParamsCollection Qparams = new Marry.DAL.QueryParamsCollection();
                //判断keywords
                if (Request.QueryString["keywords"] != null)
                {
                    Qparams.BeginBracket();
                    // The keyword is wrapped in percent signs so Like matches it anywhere in the
                    // name: "spring" becomes "%spring%".
                    Qparams.Add("activityname", "%" + Request.QueryString["keywords"] + "%", Marry.DAL.QueryMethodOperator.Like, Marry.DAL.QueryDataType.String);
                    Qparams.EndBracket();

                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                // This filter sits outside the bracket, so the uid restriction applies whether or
                // not a keyword is given.
                Qparams.Add("buid", Utils.GetLoginedUserDescr().uid);
                //判断page                
                if (Request.QueryString["page"] != null)
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);

                rptMain.DataSource = DAL.GetDataSource(PageIndex, PAGESIZE, "activityid,activityname,startdate,enddate", ref RecordCount, ref PageCount, Qparams);
                rptMain.DataBind();

                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
            }
        }
    }

    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {

            case "delete":
                using (Marry.DAL.Mry_businessactivity DAL = new Marry.DAL.Mry_businessactivity())
                {
                    // The description file goes first because its name is read from the row, which
                    // no longer exists after Delete.
                    Utils.DeleteDataFile(DAL.GetDetails(Convert.ToInt32(e.CommandArgument)).descrfile);
                    DAL.Delete(Convert.ToInt32(e.CommandArgument));
                }
                Utils.ShowUCenterMessage("删除活动成功");
                break;

            default:
                break;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Only the keyword is carried over, so a new search starts at the default page.
        Response.Redirect("BusinessActivityList.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
