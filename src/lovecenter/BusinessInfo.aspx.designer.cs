public partial class lovecenter_BusinessInfo
{
    protected global::System.Web.UI.WebControls.HiddenField hidCid;
    protected global::System.Web.UI.WebControls.HiddenField hidArea;
    protected global::System.Web.UI.WebControls.TextBox txtcompanyname;
    protected global::System.Web.UI.WebControls.TextBox txtofficetimes;
    protected global::System.Web.UI.WebControls.TextBox txttel;
    protected global::System.Web.UI.WebControls.TextBox txtmobile;
    protected global::System.Web.UI.WebControls.TextBox txtsiteurl;
    protected global::System.Web.UI.WebControls.TextBox txtaddress;
    protected global::System.Web.UI.WebControls.TextBox txtqq;
    protected global::System.Web.UI.WebControls.TextBox txtmsn;
    protected global::System.Web.UI.WebControls.TextBox txtcontact;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtFax;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtdescrfile;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtpricesfile;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtsolutionsfile;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload3;
}
