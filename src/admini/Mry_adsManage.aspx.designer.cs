// The controls of Mry_adsManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_adsManage
{
    protected global::System.Web.UI.WebControls.TextBox txtkeywords;
    protected global::System.Web.UI.WebControls.TextBox txtchsname;
    protected global::System.Web.UI.WebControls.TextBox txturl;
    protected global::System.Web.UI.WebControls.TextBox txtnewsid;
    protected global::System.Web.UI.WebControls.TextBox txtDispText;
    protected global::System.Web.UI.WebControls.TextBox txtNewsName;
    protected global::System.Web.UI.WebControls.TextBox txtFindKeywords;
    protected global::System.Web.UI.WebControls.RadioButton rbl0;
    protected global::System.Web.UI.WebControls.RadioButton rbl1;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Repeater rptFound;
    protected global::System.Web.UI.WebControls.Button btnFindNews;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
