public partial class Mry_personuserList
{
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl noData;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
