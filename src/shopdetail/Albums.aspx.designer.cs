public partial class shopdetail_Albums
{
    protected global::System.Web.UI.WebControls.Repeater rptAlbums;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
