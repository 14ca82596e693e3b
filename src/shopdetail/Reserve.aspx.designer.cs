public partial class shopdetail_Reserve
{
    protected global::System.Web.UI.WebControls.TextBox txtCheckcode;
    protected global::System.Web.UI.WebControls.TextBox txtpostuname;
    protected global::System.Web.UI.WebControls.TextBox txtreservedate;
    protected global::System.Web.UI.WebControls.TextBox txttel;
    protected global::System.Web.UI.WebControls.TextBox txtmemo;
}
