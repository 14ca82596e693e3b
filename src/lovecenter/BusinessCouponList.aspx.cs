/*
 * Lists the logged-in business user's coupons one page at a time, with an optional title keyword
 * filter read from the query string, and handles edit and delete commands from the repeater rows.
 * A search redirects back with the keyword in the URL, so Page_Load builds the filter on a fresh
 * request. A delete first confirms the coupon belongs to the current user, then removes its image
 * file and its row, then recomputes the user's stored coupon count.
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
using Marry.DAL.Details;
using System.IO;


public partial class lovecenter_BusinessCouponList : System.Web.UI.Page
{
    protected const string PageTitle = "优惠券";
    protected const int PAGESIZE = 10;

    protected int RecordCount;
    protected int PageCount;
    /// <summary>
    /// Stays 0 when no page parameter is given, and is passed as-is to GetDataSource.
    /// </summary>
    protected int PageIndex;

    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "优惠券列表 | " + ConfigurationManager.AppSettings["app_name"];

        // Postbacks from row commands or the search button skip the query and binding.
        if (!IsPostBack)
        {
            using (Mry_businesscoupon mry_businesscoupon = new Mry_businesscoupon())
            {
                QueryParamsCollection pColl = new QueryParamsCollection();

                if (Request.QueryString["keywords"] != null)
                {
                    pColl.BeginBracket();
                    // The keyword is wrapped in percent signs for a substring match, so "ring"
                    // becomes "%ring%".
                    pColl.Add("title", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like);
                    pColl.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }
                // The owner filter is always added, so only the current user's coupons are listed.
                pColl.Add("buid", Utils.GetLoginedUserDescr().uid);

                if (Request.QueryString["page"] != null)
                {
                    // A non-numeric page value makes Convert.ToInt32 throw.
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }
                rptMain.DataSource = mry_businesscoupon.GetDataSource(PageIndex, PAGESIZE, "couponid,startdate,enddate,title,enabled", ref RecordCount, ref PageCount, pColl);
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
            case "update":
                Response.Redirect("BusinessCouponManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Mry_businesscoupon mry_businesscoupon = new Mry_businesscoupon())
                {
                    int couponid = Convert.ToInt32(e.CommandArgument);
                    QueryParamsCollection ownerColl = new QueryParamsCollection();
                    ownerColl.Add("couponid", couponid);
                    ownerColl.Add("buid", Utils.GetLoginedUserDescr().uid);
                    int ownedCount = 0;
                    int ownedPages = 0;
                    // Fetches at most one row matching both the id and the owner. A count of zero
                    // ends the delete with no message.
                    mry_businesscoupon.GetDataSource(0, 1, "couponid", ref ownedCount, ref ownedPages, ownerColl);
                    if (ownedCount <= 0)
                    {
                        return;
                    }

                    Mry_businesscouponDetails mry_businesscouponDetails = mry_businesscoupon.GetDetails(couponid);
                    // The image path is built from the upload folder plus picurl, and the file is
                    // removed only if it exists.
                    if (System.IO.File.Exists(Server.MapPath("~/uploadfiles/") + mry_businesscouponDetails.picurl))
                    {
                        System.IO.File.Delete(Server.MapPath("~/uploadfiles/") + mry_businesscouponDetails.picurl);
                    }
                    // The row goes before the recount, so couponcount is set from a COUNT of the
                    // rows that remain.
                    mry_businesscoupon.Delete(couponid);

                    //更新优惠券数量
                    mry_businesscoupon.BuildCommand(string.Format("UPDATE mry_businessuser SET couponcount = (SELECT COUNT(BUID) FROM mry_businesscoupon WHERE BUID = {0}) WHERE buid = {0}", Utils.GetLoginedUserDescr().uid)).ExecuteNonQuery();
                }
                Utils.ShowUCenterMessage("删除电子优惠券成功");
                break;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // The page parameter is not carried over, so results restart at the default index.
        Response.Redirect("BusinessCouponList.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
