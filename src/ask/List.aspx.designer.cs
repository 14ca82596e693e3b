public partial class ask_List
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
