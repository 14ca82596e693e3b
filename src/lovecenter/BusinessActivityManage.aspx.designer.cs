public partial class lovecenter_BusinessActivityManage
{
    protected global::System.Web.UI.WebControls.TextBox txtactivityname;
    protected global::System.Web.UI.WebControls.TextBox txtstartdate;
    protected global::System.Web.UI.WebControls.TextBox txtenddate;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtdescrfile;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
}
