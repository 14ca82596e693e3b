// The controls of Mry_businessuserManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_businessuserManage
{
    protected global::System.Web.UI.WebControls.TextBox txtparentcid;
    protected global::System.Web.UI.WebControls.TextBox txtcid;
    protected global::System.Web.UI.WebControls.TextBox txtbbsuid;
    protected global::System.Web.UI.WebControls.TextBox txtcompanyname;
    protected global::System.Web.UI.WebControls.TextBox txtlogo;
    protected global::System.Web.UI.WebControls.TextBox txtviplevel;
    protected global::System.Web.UI.WebControls.TextBox txtofficetimes;
    protected global::System.Web.UI.WebControls.TextBox txttel;
    protected global::System.Web.UI.WebControls.TextBox txtFax;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtmobile;
    protected global::System.Web.UI.WebControls.TextBox txtsiteurl;
    protected global::System.Web.UI.WebControls.TextBox txtaddress;
    protected global::System.Web.UI.WebControls.TextBox txtprivince;
    protected global::System.Web.UI.WebControls.TextBox txtcity;
    protected global::System.Web.UI.WebControls.TextBox txtqq;
    protected global::System.Web.UI.WebControls.TextBox txtmsn;
    protected global::System.Web.UI.WebControls.TextBox txtcontact;
    protected global::System.Web.UI.WebControls.TextBox txtdescrfile;
    protected global::System.Web.UI.WebControls.TextBox txtpricesfile;
    protected global::System.Web.UI.WebControls.TextBox txtsolutionsfile;
    protected global::System.Web.UI.WebControls.TextBox txtjoindate;
    protected global::System.Web.UI.WebControls.TextBox txtaccesscount;
    protected global::System.Web.UI.WebControls.TextBox txtgrade;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
