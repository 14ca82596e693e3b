public partial class ShopList
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::System.Web.UI.WebControls.Repeater rptTotalCitys;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
