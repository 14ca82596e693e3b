// The controls of Mry_friendlinksManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_friendlinksManage
{
    protected global::System.Web.UI.WebControls.TextBox txtsitename;
    protected global::System.Web.UI.WebControls.TextBox txtkeywords;
    protected global::System.Web.UI.WebControls.TextBox txturl;
    protected global::System.Web.UI.WebControls.CheckBox chkishome;
    protected global::System.Web.UI.WebControls.CheckBox chkisbusiness;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
