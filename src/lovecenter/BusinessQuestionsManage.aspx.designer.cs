public partial class lovecenter_BusinessQuestionsManage
{
    protected global::System.Web.UI.WebControls.TextBox txtask;
}
