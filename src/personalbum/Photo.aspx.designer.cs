public partial class personalbum_Photo
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
