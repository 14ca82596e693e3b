// The controls of admin_NewsManage's markup (web/admini/) that its code-behind uses.

public partial class admin_NewsManage
{
    protected global::System.Web.UI.HtmlControls.HtmlSelect cIds;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox txtdescr;
    protected global::System.Web.UI.WebControls.TextBox txtkeywords;
    protected global::System.Web.UI.WebControls.TextBox txtnewssource;
    protected global::System.Web.UI.WebControls.TextBox txteditorname;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea editContent;
    protected global::System.Web.UI.WebControls.CheckBox chkrecommand;
    protected global::System.Web.UI.WebControls.CheckBox chkAutoCopy;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
