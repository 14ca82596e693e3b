/*
 * Shows a paged list of visible topics, forty per page, for the category chosen by the p value and
 * an optional status filter. The p value is matched against column 3 of Utils.arrAskCategorys; a
 * row whose parent column is "0" is a top category, otherwise its parent is looked up so both
 * names and ids are filled. Status adds one query condition and chooses the sort, GetStatusText
 * maps it to heading text, and GetParamUrls joins the remaining query values into a path.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class ask_List : System.Web.UI.Page
{
    /// <summary>
    /// Filled from the matching category row; they stay empty or zero when p matches no row, and
    /// then no category filter is applied.
    /// </summary>
    protected string CategoryName = "",ParentCategoryName="";
    protected string Keywords = "", Description = "";
    protected int cid=0, subCid=0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ///列出分类
            string p = Request["p"] ?? "a";
            // Request["p"] searches query string, form, cookies and server variables, and "a" is
            // used when it is missing; only the first matching row cs[0] is used.
            string[][] cs = (from x in Utils.arrAskCategorys where x[3] == p select x).ToArray();
            if (cs.Length > 0)
            {
                Keywords = cs[0][4];
                Description = cs[0][5];
                // Column layout as read here: 0 id, 1 parent id, 2 name, 4 keywords, 5
                // description.
                if (cs[0][1] == "0")
                {
                    ParentCategoryName = cs[0][2];
                    cid = Convert.ToInt32(cs[0][0]);
                }
                else
                {
                    CategoryName = cs[0][2];
                    subCid = Convert.ToInt32(cs[0][0]);
                }

                // For a sub-category the parent row is found by id through GetArrText, filling
                // ParentCategoryName and cid, so the query filters on both subcateid and cateid.
                if (cs[0][1] != "0")
                {
                    ParentCategoryName=Utils.GetArrText(Utils.arrAskCategorys,cs[0][1],2);
                    cid =Convert.ToInt32(Utils.GetArrText(Utils.arrAskCategorys, cs[0][1], 0));
                }
            }

            // The navigator's URL prefix is /ask/t/ when a status is present, /ask/ otherwise.
            ParamPageNavigator1.RewriteExpression = Request["status"] != null ? "/ask/t/" : "/ask/";

            using (Mry_asktopics a = new Mry_asktopics())
            {
                QueryParamsCollection qp = new QueryParamsCollection();
                if (subCid != 0) qp.Add("subcateid", subCid);
                if(cid!=0)qp.Add("cateid", cid);
                qp.Add("ishide", 0);

                if (Request.QueryString["status"] != null)
                {
                    // Status is matched ignoring case; unknown values add no condition, and
                    // goodstore keeps open questions, ranked by store below.
                    switch (Request.QueryString["status"].ToLower())
                    {
                        case "undone":
                            qp.Add("isdone", 0);
                            break;
                        case "done":
                            qp.Add("isdone", 1);
                            break;
                        case "recomm":
                            qp.Add("issysget", 0);
                            break;
                        case "best":
                            qp.Add("isquick", 1);
                            break;
                        case "goodstore":
                            qp.Add("isdone", 0);
                            break;
                    }
                }


                // The sort test is case-sensitive, unlike the switch: status=goodstore orders by
                // store desc, while GoodStore filters open questions but still sorts by
                // lastaskdate desc.
                rptMain.DataSource = a.Page("Mry_asktopics", "topcid", "store,topcid,subcateid,subject,isbest,asks,hots,isdone,lastaskdate",
                    (Request.QueryString["status"] == "goodstore" ? "store desc" : "lastaskdate desc"),
                    qp.ToString(), ParamPageNavigator1.CurrentPageIndex, 40, ref recordCount, ref pageCount);
                rptMain.DataBind();
                ParamPageNavigator1.Bind(pageCount);
            }
        }
    }
    /// <summary>
    /// Returns the generic label when status is missing or unrecognised; matching ignores case.
    /// </summary>
    protected string GetStatusText()
    {
        string text="问题";
        if (Request.QueryString["status"]!=null)
        {
            switch (Request.QueryString["status"].ToLower())
            {
                case "undone":
                    text= "未解决";
                    break;
                case "done":
                    text = "已解决";
                    break;
                case "recomm":
                    text = "推荐问答";
                    break;
                case "best":
                    text = "一周精华";
                    break;
                case "goodstore":
                    text = "高悬赏";
                    break;
                
            }
        }
        return text;
    }
    /// <summary>
    /// Appends each query value except page and status, each followed by a slash, in query string
    /// order; for example ?p=a&amp;page=2 gives "a/". Entries without a key name are skipped.
    /// </summary>
    protected string GetParamUrls()
    {
        string urls="";
        for(int i =0;i<Request.QueryString.Count;i++)
        {
            if(
                Request.QueryString.Keys[i] != null && 
                Request.QueryString.Keys[i].ToLower() != "page" && 
                Request.QueryString.Keys[i].ToLower() != "status"
                )
            {
                urls += Request.QueryString[i] + "/";
            }
        }
        return urls;
    }
    /// <summary>
    /// Filled by a.Page through its ref arguments.
    /// </summary>
    protected int recordCount;
    protected int pageCount;
}
