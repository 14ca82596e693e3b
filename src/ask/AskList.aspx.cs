/*
 * Lists visible topics whose subject contains the keyword query value, twenty per page with the
 * most recently active first, and binds them to a repeater and page navigator. When the keyword is
 * absent or nothing matches, and isfind is not true, the visitor is redirected to the question
 * form with the keyword carried over. ReplaceKeyword wraps the keyword in a span wherever it
 * occurs in a given text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class ask_AskList : System.Web.UI.Page
{
    protected int recordCount;
    protected int pageCount;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_asktopics a = new Mry_asktopics())
            {
                QueryParamsCollection qp = new QueryParamsCollection();
                qp.Add("ishide", 0);
                // A missing keyword concatenates as an empty string, giving "%%", so every subject
                // matches.
                qp.Add("subject", "%"+Request.QueryString["keyword"]+"%", QueryMethodOperator.Like);
                rptMain.DataSource=a.Page("Mry_asktopics", "topcid", "topcid,topicdescr,askdescr,subcateid,subject", "lastaskdate desc",
                    qp.ToString(), ParamPageNavigator1.CurrentPageIndex, 20, ref recordCount, ref pageCount);
                rptMain.DataBind();
                if (Request.QueryString["keyword"] == null || recordCount == 0)
                {
                    // Convert.ToBoolean returns false for a missing isfind, so the redirect
                    // happens; text other than true or false throws.
                    if (!Convert.ToBoolean(Request.QueryString["isfind"]))
                    {
                        Response.Redirect("~/ask/PostQuestion.aspx?keyword=" + Request.QueryString["keyword"]);
                    }
                }
                ParamPageNavigator1.Bind(pageCount);
                ParamPageNavigator1.Visible = pageCount > 1;
            }
        }
    }

    protected string ReplaceKeyword(object text)
    {
        if (string.IsNullOrEmpty(Request.QueryString["keyword"])) return text.ToString();
        // Replace is exact and case-sensitive, so only literal occurrences of the keyword are
        // wrapped.
        return text.ToString().Replace(Request.QueryString["keyword"], "<span>" + Request.QueryString["keyword"] + "</span>");
    }
}
