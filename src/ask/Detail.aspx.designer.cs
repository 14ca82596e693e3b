public partial class ask_Detail
{
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource8;
    protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
}
