public partial class personalbum_LeftInfos
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
}
