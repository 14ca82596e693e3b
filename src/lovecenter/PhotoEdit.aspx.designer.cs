public partial class lovecenter_PhotoEdit
{
    protected global::System.Web.UI.WebControls.TextBox txtdescr;
    protected global::System.Web.UI.WebControls.DropDownList ddlPhotoAlbums;
}
