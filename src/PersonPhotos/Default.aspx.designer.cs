public partial class PhotoList
{
    protected global::System.Web.UI.WebControls.Repeater rptUsers;
}
