/*
 * Lists consultation questions one page at a time from the v_Questions view, with an optional
 * keyword match on the poster's name, and handles edit and delete commands. Person users see the
 * questions they posted, matched by their forum uid. Business users see the questions addressed to
 * them, matched by buid. The search button redirects back with the keyword, so filtering always
 * runs through the non-postback branch of Page_Load.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using System.Web.Profile;
using Marry.DAL.Details;
using Marry.DAL.Collection;
using Marry.DAL.Base;

public partial class lovecenter_BusinessQuestionsList : System.Web.UI.Page
{
    protected const string PageTitle = "咨询";
    protected const int PAGESIZE = 10;
    protected int RecordCount, PageCount, PageIndex;
    /// <summary>
    /// True for person users and for the act=mypost request; it is set on every request, postbacks
    /// included.
    /// </summary>
    protected bool IsMyPost;
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "咨询列表 | " + ConfigurationManager.AppSettings["app_name"];
        
        if (Request.QueryString["act"] == "mypost" || Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
            IsMyPost = true;

        if (!IsPostBack)
        {
            using (Marry.DAL.Mry_businessquestions DAL = new Marry.DAL.Mry_businessquestions())
            {
                Marry.DAL.QueryParamsCollection Qparams = new Marry.DAL.QueryParamsCollection();
                //判断keywords
                if (Request.QueryString["keywords"] != null)
                {
                    Qparams.BeginBracket();
                    // This searches the poster's name, not the content; the keyword is wrapped in
                    // percent signs to match anywhere in it.
                    Qparams.Add("postuname", "%" + Request.QueryString["keywords"] + "%", Marry.DAL.QueryMethodOperator.Like, Marry.DAL.QueryDataType.String);
                    Qparams.EndBracket();

                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                // Person users are filtered by bbsUid and business users by uid, so each sees only
                // their own side of the questions.
                if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
                    Qparams.Add("bbsuid", Utils.GetLoginedUserDescr().bbsUid);
                else
                    Qparams.Add("buid", Utils.GetLoginedUserDescr().uid);
                
                //判断page                
                if (Request.QueryString["page"] != null)
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);

                // Page takes the view, the key column, the selected columns, the sort order and
                // the filter as a where string from Qparams.ToString(). The newest question comes
                // first, and the two counts come back by reference.
                rptMain.DataSource = DAL.Page("v_Questions", "questionid", "questionid,postuname,buid,content,tel,postdate,readed,companyname", "questionid desc", Qparams.ToString(), PageIndex, PAGESIZE, ref RecordCount, ref PageCount);
                rptMain.DataBind();

                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
            }
        }
    }

    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "update":
                // The edit page gets the question id from CommandArgument in the query string.
                Response.Redirect("BusinessQuestionsManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Marry.DAL.Mry_businessquestions DAL = new Marry.DAL.Mry_businessquestions())
                {
                    // Convert.ToInt32 needs CommandArgument to be a numeric id.
                    DAL.Delete(Convert.ToInt32(e.CommandArgument));
                }
                Utils.ShowUCenterMessage("删除咨询信息成功");
                break;

            default:
                break;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // The page value is not carried over, so a new search opens on the default page.
        Response.Redirect("BusinessQuestionsList.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
