public partial class lovecenter_PersonAlbumEdit
{
    protected global::System.Web.UI.WebControls.HiddenField hidCid;
    protected global::System.Web.UI.WebControls.TextBox txtalbumname;
    protected global::System.Web.UI.WebControls.TextBox txtbride;
    protected global::System.Web.UI.WebControls.TextBox txtbridegroom;
    protected global::System.Web.UI.WebControls.TextBox txtengagementdate;
    protected global::System.Web.UI.WebControls.TextBox txtmarrydate;
    protected global::System.Web.UI.WebControls.TextBox txtphotographcom;
    protected global::System.Web.UI.WebControls.TextBox txtcameraman;
    protected global::System.Web.UI.WebControls.TextBox txtdescr;
    protected global::System.Web.UI.WebControls.DropDownList ddlDisp;
}
