public partial class Mry_businessactivityManage
{
    protected global::System.Web.UI.WebControls.TextBox txtbuid;
    protected global::System.Web.UI.WebControls.TextBox txtactivityname;
    protected global::System.Web.UI.WebControls.TextBox txtstartdate;
    protected global::System.Web.UI.WebControls.TextBox txtenddate;
    protected global::System.Web.UI.WebControls.TextBox txtdescr;
    protected global::System.Web.UI.WebControls.TextBox txtpicurl;
}
