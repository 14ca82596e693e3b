using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Caching;
using Marry.DAL;
using Marry.DAL.EntityBase;
using Marry.DAL.Details;

public partial class admin_NewsList : Page
{
    #region 网页标题

    protected const string PageTitle = "新闻";
    protected const int PAGESIZE = 30;

    #endregion

    #region 页面初始化控件声明

    protected Label lblTitle;

    protected Label lblJobType;
    protected LinkButton btnNew;

    protected TextBox txtKeywords;
    protected LinkButton btnSearch;
    protected Panel Panel1;
    protected Repeater rptMain;
    protected System.Web.UI.HtmlControls.HtmlGenericControl noData;
    protected System.Web.UI.WebControls.HiddenField cIds;
    protected System.Web.UI.WebControls.Button btnMove;
    protected ParamPageNavigator ParamPageNavigator1;
    #endregion

    #region 页面初始化

    protected void Page_Load(object sender, EventArgs e)
    {
        
        
        Title = "新闻列表 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack)
        {
            int RecordCount = 0;
            int PageCount = 0;
            int currentPage = 0;

            using (Marry.DAL.Mry_news odata = new Marry.DAL.Mry_news())
            {
                QueryParamsCollection myParams = new QueryParamsCollection();

                if (Request.QueryString["keywords"] != null)
                {
                    myParams.BeginBracket();

                    myParams.Add("title", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    myParams.Add("keywords", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);

                    myParams.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["cid"] != null)
                {
                    myParams.Add("cid", Request.QueryString["cid"], QueryMethodOperator.Equation, QueryDataType.Number);
                }
                if (Request.QueryString["parentcid"] != null)
                {
                    myParams.Add("parentcid", Request.QueryString["parentcid"], QueryMethodOperator.Equation, QueryDataType.Number);
                }

                if (Request.QueryString["page"] != null)
                {
                    currentPage = Convert.ToInt32(Request.QueryString["page"]);
                }

                rptMain.DataSource = odata.GetDataSource(
                    currentPage,
                    PAGESIZE,
                    "newsid,parentcid,cid,title,postdate",
                    ref RecordCount,
                    ref PageCount,
                    myParams);
                rptMain.DataBind();
                noData.Visible = (0 == RecordCount);
                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
            }
        }

    }

    #endregion

    #region protectedメソッド

    protected void rptMain_ItemCommand(
    object source,
    RepeaterCommandEventArgs e)
    {
        string pArg = e.CommandArgument.ToString();

        switch (e.CommandName)
        {

            case "update":

                // 修改
                Response.Redirect("mry_newsmanage.aspx?id=" + pArg);

                break;


            case "delete":

                Marry.DAL.Mry_news data = new Marry.DAL.Mry_news();
                try
                {
                    Utils.DeleteDataFile(data.GetDetails(Convert.ToInt32(e.CommandArgument)).contentfile);
                    data.Delete(Convert.ToInt32(e.CommandArgument));
                }
                finally
                {
                    if (data != null) data.Dispose();
                }
                AdminUtils.ShowMessage("删除新闻资料成功");
                break;
        }
    }


    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("mry_newslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
    protected void btnMove_Click(object sender, EventArgs e)
    {

        string newsIds = "";

        CheckBox chk;
        foreach (RepeaterItem ri in rptMain.Items)
        {
            chk = ri.FindControl("chk") as CheckBox;
            int newsId;
            if (chk.Checked && int.TryParse(chk.Text, out newsId))
            {
                newsIds += newsId + ",";
            }
        }
        newsIds = Utils.RemoveRightChar(newsIds);

        if (newsIds != "")
        {
           
            string[] cidParts = cIds.Value.Split(',');
            int cidValue;
            int parentCidValue;
            if (int.TryParse(cidParts[1], out cidValue) && int.TryParse(cidParts[0], out parentCidValue))
            {
                using (Marry.DAL.Mry_news data = new Marry.DAL.Mry_news())
                {
                    data.BuildCommand(string.Format("UPDATE Mry_news SET cid = {0},parentcid = {1} WHERE newsid in ({2})", cidValue, parentCidValue, newsIds)).ExecuteNonQuery();
                }
            }
            this.ParamPageNavigator1.RedirectTo(ParamPageNavigator1.CurrentPageIndex);
        }
    }
    #endregion

}
