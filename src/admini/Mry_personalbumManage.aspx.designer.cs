public partial class Mry_personalbumManage
{
    protected global::System.Web.UI.WebControls.TextBox txtpuid;
    protected global::System.Web.UI.WebControls.TextBox txtcid;
    protected global::System.Web.UI.WebControls.TextBox txtalbumname;
    protected global::System.Web.UI.WebControls.TextBox txtbride;
    protected global::System.Web.UI.WebControls.TextBox txtbridegroom;
    protected global::System.Web.UI.WebControls.TextBox txtengagementdate;
    protected global::System.Web.UI.WebControls.TextBox txtmarrydate;
    protected global::System.Web.UI.WebControls.TextBox txtphotographcom;
    protected global::System.Web.UI.WebControls.TextBox txtcameraman;
    protected global::System.Web.UI.WebControls.TextBox txtpicurl;
    protected global::System.Web.UI.WebControls.TextBox txtdescr;
    protected global::System.Web.UI.WebControls.TextBox txtcreatedate;
    protected global::System.Web.UI.WebControls.TextBox txtphotocount;
}
