public partial class lovecenter_BusinessCouponManage
{
    protected global::System.Web.UI.WebControls.TextBox txtstartdate;
    protected global::System.Web.UI.WebControls.TextBox txtenddate;
    protected global::System.Web.UI.WebControls.TextBox txttitle;
    protected global::System.Web.UI.WebControls.CheckBox chkenabled;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
}
