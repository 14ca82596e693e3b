public partial class ask_PostQuestion
{
    protected global::System.Web.UI.WebControls.TextBox txtSubject;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea editContent;
    protected global::System.Web.UI.WebControls.TextBox txtValidateCode;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden cIds;
    protected global::System.Web.UI.WebControls.CheckBox chkNick;
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.DropDownList ddlStore;
}
