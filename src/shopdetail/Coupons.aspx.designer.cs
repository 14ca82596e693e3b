public partial class shopdetail_Coupons
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
