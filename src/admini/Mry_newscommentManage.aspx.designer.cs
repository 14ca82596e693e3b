// The controls of Mry_newscommentManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_newscommentManage
{
    protected global::System.Web.UI.WebControls.TextBox txtnewsid;
    protected global::System.Web.UI.WebControls.TextBox txtbbsuid;
    protected global::System.Web.UI.WebControls.TextBox txtpostname;
    protected global::System.Web.UI.WebControls.TextBox txtcontent;
    protected global::System.Web.UI.WebControls.TextBox txtpostdate;
    protected global::System.Web.UI.WebControls.TextBox txtip;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
