public partial class Mry_askpostsManage
{
    protected global::System.Web.UI.WebControls.TextBox txttopcid;
    protected global::System.Web.UI.WebControls.TextBox txtuid;
    protected global::System.Web.UI.WebControls.TextBox txtasker;
    protected global::System.Web.UI.WebControls.TextBox txtcontent;
    protected global::System.Web.UI.WebControls.TextBox txtappendcontent;
    protected global::System.Web.UI.WebControls.TextBox txtaskdate;
    protected global::System.Web.UI.WebControls.TextBox txtrecommands;
    protected global::System.Web.UI.WebControls.CheckBox chkisaccept;
    protected global::System.Web.UI.WebControls.CheckBox chkisanonymity;
    protected global::System.Web.UI.WebControls.CheckBox chkissysget;
}
