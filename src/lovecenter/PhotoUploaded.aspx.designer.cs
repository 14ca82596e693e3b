public partial class lovecenter_PhotoUploaded
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
