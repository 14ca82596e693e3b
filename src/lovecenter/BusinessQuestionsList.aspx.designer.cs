public partial class lovecenter_BusinessQuestionsList
{
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
