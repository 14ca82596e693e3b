public partial class lovecenter_Message
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
