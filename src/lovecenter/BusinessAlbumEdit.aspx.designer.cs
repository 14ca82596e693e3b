public partial class lovecenter_BusinessAlbumEdit
{
    protected global::System.Web.UI.WebControls.TextBox txtalbumname;
    protected global::System.Web.UI.WebControls.HiddenField hidCid;
}
