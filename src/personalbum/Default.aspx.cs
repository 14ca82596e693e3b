/*
 * Lists one member's albums a page at a time. The owner id comes from the uid query value, or "1"
 * when it is absent, and is handed to LeftInfos1. It is then combined with an optional album-name
 * keyword match and an isopen = 1 filter into the criteria for a paged query. That query's page
 * count then drives the page navigator.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Marry.DAL;

public partial class personalbum_Default : System.Web.UI.Page
{
    protected const string PageTitle = "个人相册";
    protected const int PAGESIZE = 9; // 页尺寸常量
    protected int RecordCount;  // 结果集的记录总数

    protected int PageCount;    // 分页的页总数

    protected int PageIndex;    // 显示的当前页序号

    protected string uid = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["uid"] != null)
            {
                uid = Request.QueryString["uid"];
            }
            else
            {
                uid = "1";
            }
            // A uid that is not numeric makes Convert.ToInt32 throw here, before any data is read.
            LeftInfos1.uid = Convert.ToInt32(uid);

            //网页标题
            Title = "个人相册列表" + " | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            //设置分页条件参数
            if (!IsPostBack)
            {
                using (Mry_personalbum myPersonalbum = new Mry_personalbum())
                {
                //网址参数查询条件限制
                QueryParamsCollection queryCollection = new QueryParamsCollection();

                if (Request.QueryString["keywords"] != null)
                {
                    // The keyword clause is wrapped in brackets so it stays a single group next to
                    // the owner and isopen conditions that follow.
                    queryCollection.BeginBracket();
                    queryCollection.Add("albumname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like,QueryDataType.String);
                    queryCollection.EndBracket();
                }
                queryCollection.Add("puid", uid, QueryMethodOperator.Equation, QueryDataType.Number);
                queryCollection.Add("isopen", "1", QueryMethodOperator.Equation, QueryDataType.Number);
                //传引用型参数的查询数据源方法
                if (Request.QueryString["page"] != null)
                {
                    // Without a page value PageIndex keeps its default of 0.
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }
                // GetDataSource returns only the requested page and fills RecordCount and
                // PageCount through the ref arguments, so it must run before PageCount is used
                // below.
                rptMain.DataSource = myPersonalbum.GetDataSource(PageIndex, PAGESIZE, "albumid,albumname,picurl,photocount,clicks,isopen", ref RecordCount, ref PageCount, queryCollection);
                rptMain.DataBind();
                ParamPageNavigator1.Bind(PageCount); //参数页导航控件
             }
          }
        }
    }
}
