// The controls of Mry_PicturePhotoManage's markup (web/admini/) that its code-behind uses.

public partial class Mry_PicturePhotoManage
{
    protected global::System.Web.UI.WebControls.TextBox txtpicname;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.LinkButton btnOK;
}
