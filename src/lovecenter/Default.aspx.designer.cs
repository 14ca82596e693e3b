public partial class lovecenter_Default
{
    protected global::System.Web.UI.WebControls.Repeater rptMessage;
    protected global::System.Web.UI.WebControls.Repeater rptPosts;
    protected global::System.Web.UI.WebControls.Repeater rptVisits;
    protected global::System.Web.UI.WebControls.Repeater rptRegs;
}
