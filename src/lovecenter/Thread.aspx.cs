/*
 * Lists the logged-in user's forum threads ten per page, choosing the query by the act value in
 * the query string, which defaults to 0. act 0 reads all topics they posted, and act 1 reads the
 * v_MyPosts view filtered to their rows with PID 2. act 2 reads only their topics with digest set
 * to 1. The current page comes from ParamPageNavigator1, which is bound afterwards with the page
 * count that Page returned.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Marry.DAL;

public partial class lovecenter_Thread : System.Web.UI.Page
{
    protected int recordcount;
    protected int pagecount;
    protected int act;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            act = Request.QueryString["act"] == null ? 0 : Convert.ToInt32(Request.QueryString["act"]);

            

            using (Dnt_topics bll = new Dnt_topics(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
            {
                // An act outside 0 to 2 sets no data source and leaves pagecount at 0, so the
                // pager is bound with 0.
                switch (act)
                {
                    case 0://全部贴子
                        rptMain.DataSource = bll.Page("Dnt_topics", "tid", "tid,postdatetime,lastposter,title", "tid desc", string.Format("posterid = {0}", Utils.GetLoginedUserDescr().userid), ParamPageNavigator1.CurrentPageIndex, 10, ref recordcount, ref pagecount);
                        break;
                    case 1:
                        rptMain.DataSource = bll.Page("v_MyPosts", "tid", "tid,postdatetime,lastposter,title", "tid desc", string.Format("posterid = {0} AND PID =2", Utils.GetLoginedUserDescr().userid), ParamPageNavigator1.CurrentPageIndex, 10, ref recordcount, ref pagecount);
                        break;
                    case 2://精华帖子
                        rptMain.DataSource = bll.Page("Dnt_topics", "tid", "tid,postdatetime,lastposter,title", "tid desc", string.Format("posterid = {0} and digest = 1", Utils.GetLoginedUserDescr().userid), ParamPageNavigator1.CurrentPageIndex, 10, ref recordcount, ref pagecount);
                        break;

                }
                rptMain.DataBind();

            }
            ParamPageNavigator1.Bind(pagecount);
        }
    }
}
