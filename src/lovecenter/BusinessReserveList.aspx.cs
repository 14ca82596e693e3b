/*
 * Lists the logged-in business user's reservations ten per page. On first load it builds a filter
 * from an optional keyword match on postname and tel plus an equality on buid. It then reads the
 * page number from the query string and binds the repeater and the pager. Searching redirects back
 * with the keywords in the URL, so the listing is always rebuilt from the query string. The
 * repeater's delete command removes one reservation by its id.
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
public partial class lovecenter_BusinessReserveList : System.Web.UI.Page
{
    protected const string PageTitle = "商家预约";
    protected const int PAGESIZE = 10;
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Title = "商家预约列表 | " + ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack)
        {
            using (Mry_businessreserve bll = new Mry_businessreserve())
            {
                QueryParamsCollection queryParams = new QueryParamsCollection();


                if (Request.QueryString["keywords"] != null)
                {
                    // The two LIKE conditions are grouped in brackets, apart from the buid
                    // condition added after them. The keyword is wrapped in % so it can match
                    // anywhere in the text.
                    queryParams.BeginBracket();

                    queryParams.Add("postname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.Add("tel", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryParams.EndBracket();

                    txtKeywords.Text = Request.QueryString["keywords"];

                }
                queryParams.Add("buid", Utils.GetLoginedUserDescr().uid, QueryMethodOperator.Equation, QueryDataType.Number);

                // 判断是否是翻页跳转
                if (Request.QueryString["page"] != null)
                {
                    // Without a page parameter, PageIndex keeps its default of 0.
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);

                }
                // GetDataSource fills RecordCount and PageCount through ref, and PageCount then
                // sizes the pager.
                rptMain.DataSource = bll.GetDataSource(PageIndex, PAGESIZE, "reserveid,bbsuid,postname,reservedate,tel,postdate,readed", ref RecordCount, ref PageCount, queryParams);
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
                using (Mry_businessreserve bll = new Mry_businessreserve())
                {
                    bll.Delete(Convert.ToInt32(e.CommandArgument));
                }
                Utils.ShowUCenterMessage("删除预约信息成功");
                break;
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // UrlEncode keeps spaces and symbols intact in the query string; for example, "a b"
        // becomes "a+b".
        Response.Redirect("BusinessReserveList.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
