// The controls of Mry_businessalbumManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_businessalbumManage
{
    protected global::System.Web.UI.WebControls.TextBox txtbuid;
    protected global::System.Web.UI.WebControls.TextBox txtalbumname;
    protected global::System.Web.UI.WebControls.TextBox txtthumbnailurl;
    protected global::System.Web.UI.WebControls.TextBox txtphotocount;
    protected global::System.Web.UI.WebControls.TextBox txtcid;
    protected global::System.Web.UI.WebControls.TextBox txtgrade;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
