public partial class PersonPhotos_Photos
{
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    protected global::System.Web.UI.WebControls.Repeater rptAbouts;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
