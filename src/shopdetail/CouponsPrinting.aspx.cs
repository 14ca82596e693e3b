/*
 * Loads one business coupon on the page's first request, taking its id from the "couponid" query
 * string and keeping the result in couponDetails.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_CouponsPrinting : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Filled only when IsPostBack is false, so it stays null during postbacks.
    /// </summary>
    protected Mry_businesscouponDetails couponDetails;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_businesscoupon coupon = new Mry_businesscoupon())
            {
                // Convert.ToInt32 turns a missing couponid into 0 and throws FormatException on
                // non-numeric text.
                couponDetails = coupon.GetDetails(Convert.ToInt32( Request.QueryString["couponid"]));
            }
        }
    }
}
