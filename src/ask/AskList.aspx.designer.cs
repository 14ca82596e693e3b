public partial class ask_AskList
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
