public partial class CouponHome
{
    protected global::System.Web.UI.WebControls.Repeater rptItems;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
