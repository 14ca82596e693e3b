public partial class lovecenter_PhotoUpload
{
    protected global::System.Web.UI.WebControls.DropDownList ddlPhotoAlbums;
}
