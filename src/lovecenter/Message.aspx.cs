/*
 * Shows the logged-in user's forum private messages ten per page. act 0 lists messages received by
 * msgtoid, and act 1 lists messages sent by msgfromid. Both act and tab come from the query string
 * and default to 0, and only tab 0 loads data. The page index comes from ParamPageNavigator1,
 * which is then bound with the page count that Page returned.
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

public partial class lovecenter_Message : System.Web.UI.Page
{
    protected int recordcount;
    protected int pagecount;
    protected int act;
    protected int tab;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            act = Request.QueryString["act"] == null ? 0 : Convert.ToInt32(Request.QueryString["act"]);
            tab = Request.QueryString["tab"] == null ? 0 : Convert.ToInt32(Request.QueryString["tab"]);

            using (Dnt_topics bll = new Dnt_topics(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
            {
                // For any tab other than 0, or any act other than 0 or 1, no data source is set
                // before DataBind.
                if (tab == 0)
                {
                    switch (act)
                    {
                        case 0://收件箱
                            rptMain.DataSource = bll.Page("dnt_pms", "pmid", "pmid,msgfrom,msgfromid,msgto,msgtoid,subject,postdatetime,new", "pmid desc"
                                , string.Format("msgtoid = {0}", Utils.GetLoginedUserDescr().userid), ParamPageNavigator1.CurrentPageIndex, 10, ref recordcount, ref pagecount);
                            break;
                        case 1://发件箱
                            rptMain.DataSource = bll.Page("dnt_pms", "pmid", "pmid,msgfrom,msgfromid,msgto,msgtoid,subject,postdatetime,new", "pmid desc"
                                , string.Format("msgfromid = {0}", Utils.GetLoginedUserDescr().userid), ParamPageNavigator1.CurrentPageIndex, 10, ref recordcount, ref pagecount);
                            break;
                    }
                }
                rptMain.DataBind();
            }
            // pagecount stays 0 when nothing was queried.
            ParamPageNavigator1.Bind(pagecount);
        }
    }
}
