// The controls of Mry_PictureAlbumManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_PictureAlbumManage
{
    protected global::System.Web.UI.WebControls.TextBox txtalbumname;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcid;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
