public partial class Mry_personuserManage
{
    protected global::System.Web.UI.WebControls.TextBox txtbbsuid;
    protected global::System.Web.UI.WebControls.TextBox txtengagementdate;
    protected global::System.Web.UI.WebControls.TextBox txtmarrydate;
}
