/*
 * Lists the photos of one album page by page. The album id query value loads the album's details,
 * whose owner id is handed to LeftInfos1. The same id, plus an optional keyword match on photo
 * descriptions, forms the where text for the paged query. The page count that query returns is
 * then given to the navigator before it builds the pager.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Marry.DAL;
using Marry.DAL.Details;
public partial class personalbum_PhotoList : System.Web.UI.Page
{
    protected const string PageTitle = "个人相片";
    protected const int PAGESIZE = 9; // 页尺寸常量
    protected int RecordCount;  // 结果集的记录总数

    protected int PageCount;    // 分页的页总数

    protected int PageIndex;    // 显示的当前页序号

    protected Mry_personalbumDetails albumdetail;
    protected void Page_Load(object sender, EventArgs e)
    {
        //网页标题
        Title = "个人相片列表" + " | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
        //设置分页条件参数
        if (!IsPostBack)
        {
            using (Mry_personphoto myMry_personphoto = new Mry_personphoto())
            {

                //获得该相册的详细信息， //LeftInfos1.uid需要赋值
                Mry_personalbum albummanage = new Mry_personalbum(myMry_personphoto.Conn);
                // The album must be read first because its puid feeds LeftInfos1.
                albumdetail = albummanage.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                LeftInfos1.uid = albumdetail.puid;

                //网址参数查询条件限制
                QueryParamsCollection queryCollection = new QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    queryCollection.BeginBracket();
                    queryCollection.Add("descr", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    queryCollection.EndBracket();
                }
                // The raw id query value is passed with QueryDataType.Number, the same id used to
                // load the album above.
                queryCollection.Add("albumid", Request.QueryString["id"], QueryMethodOperator.Equation, QueryDataType.Number);

                //分页对象的参数赋值，按当前索引号查询数据（一般只查询当前显示的一页）
                if (Request.QueryString["page"] != null)
                {
                    PageIndex = Convert.ToInt32(Request.QueryString["page"]);
                }
                // The criteria are passed as the text from queryCollection.ToString(). RecordCount
                // and PageCount come back through ref for the navigator below.
                rptMain.DataSource = myMry_personphoto.Page("Mry_personphoto", "photoid", "clicks,photoid,photourl,browsecount,descr,grade", "", queryCollection.ToString(), PageIndex, PAGESIZE, ref RecordCount, ref PageCount);
                rptMain.DataBind();

                // PageCount has to be set before Bind, which builds the pager from it.
                ParamPageNavigator1.PageCount = PageCount; //总页数与参数页导航控件关联
                ParamPageNavigator1.Bind();    //生成翻页条
            }
        }
    }
}
