/*
 * Builds the user center home page for the logged-in user from two connections. The forum
 * connection supplies the user's forum row, the eight newest private messages sent to them and
 * their eight newest topics. The default connection supplies counts of their questions and news
 * comments, and for business users the count of unanswered questions. It also loads the person or
 * business profile, whose last-visits list feeds the visits repeater. A final forum query lists
 * the eight newest registered forum users. All of this runs only on the first request.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;

public partial class lovecenter_Default : System.Web.UI.Page
{
    protected Mry_personuserDetails personDetail;
    protected Mry_businessuserDetails businessDetail;
    protected LoginedUserDescription LoginedUserDescr;

    /// <summary>
    /// These counts stay 0 when they are not computed; total_freebacks is set only for business
    /// accounts.
    /// </summary>
    protected int total_leavewords = 0;

    protected int total_freebacks = 0;

    protected int total_newslw = 0;

    protected DataRow userDr;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoginedUserDescr = Utils.GetLoginedUserDescr();
            // rowcount and pagecount exist only as ref arguments to Page. Both calls reuse them,
            // and their values are not read afterwards.
            int rowcount = 0;
            int pagecount = 0;
            using (Dnt_topics topics = new Dnt_topics(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
            {
                // Rows[0] expects the forum to hold a row for bbsUid. The left join keeps the user
                // row even without a userfields entry, in which case location is null.
                userDr = topics.SelectTable("SELECT t1.*,t2.location FROM dnt_users as t1 left join dnt_userfields as t2 on t1.uid = t2.uid where t1.uid = " + LoginedUserDescr.bbsUid).Rows[0];

                // Page is asked for page 1 with 8 rows ordered by pmid descending, which gives the
                // eight newest messages addressed to userid.
                rptMessage.DataSource = topics.Page("dnt_pms", "pmid", "pmid,msgfrom,msgfromid,msgto,msgtoid,subject,postdatetime,new", "pmid desc"
                    , string.Format("msgtoid = {0}", LoginedUserDescr.userid), 1, 8, ref rowcount, ref pagecount);
                rptMessage.DataBind();

                rptPosts.DataSource = topics.Page("Dnt_topics", "tid", "tid,postdatetime,lastposter,title", "tid desc", string.Format("posterid = {0}", LoginedUserDescr.userid), 1, 8, ref rowcount, ref pagecount);//取8个主题
                rptPosts.DataBind();
            }

            using (DbObject pubdb = new DbObject())
            {
                total_leavewords = Convert.ToInt32(pubdb.BuildCommand(string.Format("SELECT count(bbsuid) FROM mry_businessquestions WHERE bbsuid = {0}", LoginedUserDescr.userid)).ExecuteScalar());

                if (LoginedUserDescr.UserType == LoginedUserDescription.EnumUserType.Business)
                {
                    // This counts questions for this business whose ask column is an empty string.
                    total_freebacks = Convert.ToInt32(pubdb.BuildCommand(string.Format("SELECT count(bbsuid) FROM mry_businessquestions WHERE buid = {0} and ask =''", LoginedUserDescr.uid)).ExecuteScalar());
                }

                total_newslw = Convert.ToInt32(pubdb.BuildCommand(string.Format("SELECT count(bbsuid) FROM mry_newscomment WHERE bbsuid = {0} ", LoginedUserDescr.userid)).ExecuteScalar());

                if (LoginedUserDescr.UserType == LoginedUserDescription.EnumUserType.Person)
                {
                    // The profile accessor reuses pubdb's connection instead of being given a
                    // connection string.
                    Mry_personuser pbll = new Mry_personuser(pubdb.Conn);
                    personDetail = pbll.GetDetails(LoginedUserDescr.uid);
                    rptVisits.DataSource = Utils.GetLastVisitsDataSource(personDetail.lastvisits);
                    rptVisits.DataBind();
                }
                else
                {
                    Mry_businessuser bbll = new Mry_businessuser(pubdb.Conn);
                    businessDetail = bbll.GetDetails(LoginedUserDescr.uid);
                    rptVisits.DataSource = Utils.GetLastVisitsDataSource(businessDetail.lastvisits);
                    rptVisits.DataBind();
                }
            }


            using (DbObject db = new DbObject(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
            {
                // Ordering by uid descending puts the highest uids, and so the latest rows, first.
                rptRegs.DataSource = db.SelectTable("SELECT TOP 8 USERNAME,uid,joindate FROM dnt_users ORDER BY uid desc");
                rptRegs.DataBind();
            }
        }
    }
}
