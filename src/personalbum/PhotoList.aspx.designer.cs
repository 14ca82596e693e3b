public partial class personalbum_PhotoList
{
    protected global::personalbum_LeftInfos LeftInfos1;
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
