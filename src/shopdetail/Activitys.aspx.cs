/*
 * Renders a business's activity page from the buid query value, defaulting to 1. It first loads
 * the business user, then binds a side list and builds a slideshow parameter string from the first
 * seven activities. It then binds the main list of activities, ten per page and optionally
 * filtered by keywords. All data work runs on first load only. The search button comes back into
 * this page through a redirect that carries keywords and buid in the query string.
 */
using System;
using System.Data;

using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_Activitys : System.Web.UI.Page
{
    protected const int PAGESIZE = 10;
    protected int buid = 1;
    protected Mry_businessuserDetails details;
    /// <summary>
    /// On first load this value is replaced by the string built from activity rows; on a postback
    /// it keeps this initial value.
    /// </summary>
    protected string ImageLinks = "aaa.jpg|bbb.jpg|ccc.swf&bcastr_link=http://www.baidu.com|http://www.nba.com|http://www.brimemex.com&bcastr_title=百度|NBA|Brimemex.com";

    /// <summary>
    /// RecordCount and PageCount are filled by reference from the main query. PageIndex comes from
    /// the page query value and stays 0 when that value is absent.
    /// </summary>
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_businessuser commonDal = new Mry_businessuser())
            {
                if (Request.QueryString["buid"] != null)
                {
                    buid = Convert.ToInt32(Request.QueryString["buid"]);
                }
                details = commonDal.GetDetails(buid);

                int recordCount = 0;
                QueryParamsCollection QPC = new QueryParamsCollection();
                // Built on the user DAL's connection, so both lookups share it.
                Mry_businessactivity businessdal = new Mry_businessactivity(commonDal.Conn);
                QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);
                // The same local is passed for both ref outputs, so the counts from this seven-row
                // first page are thrown away.
                rptActivitys.DataSource = businessdal.GetDataSource(1, 7, "activityname,startdate,enddate,activityid", ref recordCount, ref recordCount, QPC);
                rptActivitys.DataBind();

                // Picture paths are joined by "|", then "&bcastr_link=" is added, then the
                // detail-page paths in the same row order. Two rows with picurl a.jpg and b.jpg,
                // activityid 5 and 6, and buid 3 give
                // "/uploadfiles/a.jpg|/uploadfiles/b.jpg&bcastr_link=/vip/3/act_5.html|/vip/3/act_6.html".
                // An empty table leaves just "&bcastr_link=".
                ImageLinks = "";
                DataTable dtActivities = businessdal.GetDataSource(1, 7, "activityname,startdate,enddate,activityid,picurl", ref recordCount, ref recordCount, QPC);
                for (int i = 0; i < dtActivities.Rows.Count; i++)
                {
                    ImageLinks += "/uploadfiles/" + dtActivities.Rows[i]["picurl"];
                    if (i < dtActivities.Rows.Count - 1)
                    {
                        ImageLinks += "|";
                    }
                }
                ImageLinks += "&bcastr_link=";
                for (int i = 0; i < dtActivities.Rows.Count; i++)
                {
                    // Placeholder {1} takes buid and {0} takes activityid, so the arguments appear
                    // in reverse order.
                    ImageLinks += string.Format("/vip/{1}/act_{0}.html", dtActivities.Rows[i]["activityid"], buid);
                    if (i < dtActivities.Rows.Count - 1)
                    {
                        ImageLinks += "|";
                    }
                }

                using (Mry_businessactivity dal = new Mry_businessactivity())
                {
                    // The collection is cleared and the buid filter is added again, so the keyword
                    // condition is appended to a fresh set of filters.
                    QPC.Clear();
                    QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);
                    if (Request.QueryString["keywords"] != null)
                    {
                        QPC.BeginBracket();
                        // The % on both sides lets the keywords match anywhere in the activity
                        // name; the text box is refilled so the search term stays visible.
                        QPC.Add("activityname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                        QPC.EndBracket();
                        txtKeywords.Text = Request.QueryString["keywords"];
                    }
                    if (Request.QueryString["page"] != null)
                    {
                        PageIndex = Convert.ToInt32(Request.QueryString["page"]);
                    }

                    // The navigator is sized by the PageCount this call fills.
                    rptMain.DataSource = dal.GetDataSource(PageIndex, PAGESIZE, "activityid,activityname,startdate,enddate,picurl", ref RecordCount, ref PageCount, QPC);
                    rptMain.DataBind();

                    ParamPageNavigator1.PageCount = PageCount;
                    ParamPageNavigator1.Bind();
                }
            }
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Only the keywords are URL-encoded; buid is copied from the current query string as it
        // is.
        Response.Redirect("Activitys.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text)+"&buid="+Request.QueryString["buid"]);
    }
}
