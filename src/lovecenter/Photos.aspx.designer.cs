public partial class lovecenter_Photos
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
