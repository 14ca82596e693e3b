public partial class NewsDetail
{
    protected global::System.Web.UI.WebControls.Repeater rptAboutNews;
    protected global::ParamPageNavigator ParamPageNavigator1;
}
