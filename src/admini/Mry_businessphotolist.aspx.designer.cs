// The controls of Mry_businessphotoList's markup (web/admini/) that its code-behind uses.

public partial class Mry_businessphotoList
{
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.LinkButton btnSearch;
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl noData;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
