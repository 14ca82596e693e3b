public partial class lovecenter_Album
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
