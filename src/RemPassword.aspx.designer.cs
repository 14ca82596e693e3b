public partial class RemPassword
{
    protected global::System.Web.UI.WebControls.TextBox txtUname;
    protected global::System.Web.UI.WebControls.Button btnOK;
}
