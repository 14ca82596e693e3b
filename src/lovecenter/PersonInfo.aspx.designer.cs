public partial class lovecenter_PersonInfo
{
    protected global::System.Web.UI.WebControls.TextBox txtengagementdate;
    protected global::System.Web.UI.WebControls.TextBox txtmarrydate;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
}
