// The controls of Mry_PicturePhotoList's markup (web/admini/) that its code-behind uses.

public partial class Mry_PicturePhotoList
{
    protected global::System.Web.UI.WebControls.TextBox txtKeywords;
    protected global::System.Web.UI.WebControls.LinkButton btnSearch;
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
