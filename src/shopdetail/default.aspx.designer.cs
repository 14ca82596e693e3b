public partial class ShopDetail
{
    protected global::System.Web.UI.WebControls.Repeater rptActivitys;
    protected global::System.Web.UI.WebControls.Repeater rptAlbums;
    protected global::System.Web.UI.WebControls.Repeater rptLevewords;
    protected global::ParamPageNavigator ParamPageNavigator1;
    protected global::System.Web.UI.WebControls.TextBox txtpostuname;
    protected global::System.Web.UI.WebControls.TextBox txtmsn;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtqq;
    protected global::System.Web.UI.WebControls.TextBox txttel;
    protected global::System.Web.UI.WebControls.TextBox txtCheckcode;
    protected global::System.Web.UI.WebControls.TextBox txtcontent;
}
