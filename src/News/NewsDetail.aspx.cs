/*
 * Shows one news article chosen by the "id" query value, one content page at a time. It also shows
 * the article's category names, ten items from the same category and its neighbours by newsid.
 * After GetDetails loads the article, the category table fills cate and pcate, and the content
 * file is split into pages. The "page" query value picks the page. Two further queries fill
 * PrevNews and NextNews, and the markup reads all these fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using Marry.DAL.Details;
using Marry.DAL;

public partial class NewsDetail : System.Web.UI.Page
{
    /// <summary>
    /// Defaults kept when no category row matches; index 2 holds the displayed name.
    /// </summary>
    protected string[] pcate = new string[] { "1", "1", "所有", "", "" };
    protected string[] cate = new string[] { "0", "0", "所有新闻", "", "" };
    /// <summary>
    /// 新闻内容
    /// </summary>
    protected string Content = "";
    protected Marry.DAL.Details.Mry_newsDetails newsDetails;
    protected int page = 1;
    /// <summary>
    /// Both are created up front so the markup can read them even when no neighbour is found.
    /// </summary>
    protected Marry.DAL.Details.Mry_newsDetails PrevNews = new Marry.DAL.Details.Mry_newsDetails();
    protected Marry.DAL.Details.Mry_newsDetails NextNews = new Marry.DAL.Details.Mry_newsDetails();

    /// <summary>
    /// Either marker splits the content file into pages; SPLITER2 is an editor page-break block.
    /// </summary>
    protected const string SPLITER = "{SPLIT}";
    protected const string SPLITER2 = "<div style=\"page-break-after: always\"><span style=\"display: none\">&nbsp;</span></div>";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["id"] == null)
            {
                Utils.ShowMessage("抱歉，无法找到您要的资讯内容。", "/NewsHome.aspx");
            }
            using (Marry.DAL.Mry_news bll = new Marry.DAL.Mry_news())
            {
                // A non-numeric id makes Convert.ToInt32 throw a FormatException.
                newsDetails = bll.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (newsDetails == null)
                {
                    Utils.ShowMessage("抱歉，无法找到您要的资讯内容。", "/NewsHome.aspx");
                    // Ends the response after the message so the missing article is not rendered.
                    Response.End();
                    return;
                }
                // 资讯分类名
                foreach (string[] cateArray in Utils.arrNewsCategorys.Where(n => n[0] == newsDetails.cid.ToString()))
                {
                    // Every matching row is visited, so the last match wins.
                    cate = cateArray;
                }

                foreach (string[] cateArray in Utils.arrNewsCategorys.Where(n => n[0] == newsDetails.parentcid.ToString()))
                {
                    pcate = cateArray;
                }

                //相关阅读
                Marry.DAL.QueryParamsCollection queryParams = new Marry.DAL.QueryParamsCollection();
                queryParams.Add("cid", newsDetails.cid, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.Number);
                int RecordCount = 0;
                // Takes the 10 newest items with the same cid, the current one included;
                // RecordCount is passed for both counts, which are then discarded.
                this.rptAboutNews.DataSource = bll.Page("Mry_news", "newsid", "newsid,title", "newsid desc", queryParams.ToString(), 1, 10, ref RecordCount, ref RecordCount);
                this.rptAboutNews.DataBind();

                if (Request.QueryString["page"] != null)
                {
                    page = Convert.ToInt32(Request.QueryString["page"]);
                }

                // RemoveEmptyEntries drops blank pages from leading, trailing or adjacent markers,
                // e.g. "A{SPLIT}{SPLIT}B" gives two pages.
                string[] pages = Utils.GetFileData(newsDetails.contentfile).Split(new string[] { SPLITER, SPLITER2 }, StringSplitOptions.RemoveEmptyEntries);
                // An out-of-range page leaves Content empty while the navigator still shows every
                // page.
                if (page <= pages.Length && page > 0)
                {
                    Content = pages[page - 1];
                }
                ParamPageNavigator1.Bind(pages.Length);

                // 取出上一条新闻信息
                DataTable dt = null;

                // "Previous" is the smallest newsid above the current one in the same category;
                // "next" below is the largest newsid under it.
                dt = bll.SelectTable(string.Format("select top 1 title,newsid from Mry_news where cid={0} and newsid>{1} order by newsid", newsDetails.cid, newsDetails.newsid));
                if (dt.Rows.Count > 0)
                {
                    PrevNews.title = dt.Rows[0]["title"].ToString();
                    PrevNews.newsid = Convert.ToInt32(dt.Rows[0]["newsid"]);
                }
                else
                {
                    // With no neighbour only the title is set, so newsid keeps its default.
                    PrevNews.title = "无";

                }

                dt = bll.SelectTable(string.Format("select top 1 title,newsid from Mry_news where cid={0} and newsid<{1} order by newsid desc", newsDetails.cid, newsDetails.newsid));
                if (dt.Rows.Count > 0)
                {
                    NextNews.title = dt.Rows[0]["title"].ToString();
                    NextNews.newsid = Convert.ToInt32(dt.Rows[0]["newsid"]);
                }
                else
                {
                    NextNews.title = "无";
                }
                PrevNews.cid = 1;//避免变色
            }
        }
    }

    /// <summary>
    /// Strips quoted attribute values, angle brackets, quotes, the words "alt" and "src" and both
    /// ASCII and full-width spaces, then shortens to 100. For example, "&lt;img src="a.jpg"
    /// alt="x"&gt;Hi" becomes "img==Hi". "alt" and "src" are removed inside ordinary words too, so
    /// "salt" becomes "s".
    /// </summary>
    protected string GetDescr(string Src)
    {
        Src = System.Text.RegularExpressions.Regex.Replace(Src, "\".+?\"", "");
        Src = Src.Replace("<", "");
        Src = Src.Replace(">", "");
        Src = Src.Replace("\"", "");
        Src = Src.Replace("alt", "");
        Src = Src.Replace("src", "");
        Src = Src.Replace(" ", "");
        Src = Src.Replace("　", "");
        Src = Utils.GetShortTextNotEx(Src, 100);
        return Src;
    }
}
