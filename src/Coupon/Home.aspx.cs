/*
 * Shows every enabled coupon from v_BusinessCouponUName, latest end date first, 16 per page. The
 * full result is loaded and paged in memory by PagedDataSource. Filter turns bracket markers in a
 * value into span tags for the template.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CouponHome : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Marry.DAL.Mry_businesscoupon bll = new Marry.DAL.Mry_businesscoupon())
            {
                PagedDataSource ps = new PagedDataSource();
                

                ps.DataSource = bll.SelectTable("select buid,title,logo,companyname,picurl,outofdate from v_BusinessCouponUName where enabled = 1 order by enddate desc,couponid desc").DefaultView;
                ps.AllowPaging = true;
                // The navigator counts from 1 and PagedDataSource from 0, so navigator page 1 maps
                // to index 0.
                ps.CurrentPageIndex = ParamPageNavigator1.CurrentPageIndex - 1;
                ps.PageSize = 16;

                rptItems.DataSource = ps;
                rptItems.DataBind();
                ParamPageNavigator1.Bind(ps.PageCount);
            }
        }
    }
    protected string Filter(object Src)
    {
        // For example "[50%]off" becomes "<span>50%</span>off"; a null Src throws on ToString.
        return Src.ToString().Replace("[", "<span>").Replace("]", "</span>");
    }
}
