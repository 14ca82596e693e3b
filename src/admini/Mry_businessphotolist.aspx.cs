/*
 * Lists Mry_businessphoto rows a page at a time, optionally filtered by a keyword, with update and
 * delete commands on each row. State travels only in the query string: keywords and page are read
 * on each first load. Search and delete both redirect back to a GET of this list, which rebuilds
 * the query and rebinds the repeater.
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
using Marry.DAL.EntityBase;
using System.Data.SqlClient;

public partial class Mry_businessphotoList : Page
{
    //宏定义－页面标签，在页面中引用<%=PageTitle%>
    protected const string PageTitle = "商家相册图片";

    //宏定义 - 每页记录数
    protected const int PAGESIZE = 30;

    #region 页面事件

    /// <summary>
    /// 页面加载
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "商家相册图片列表 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            // pageIndex stays 0 when no page parameter is given. GetDataSource fills in
            // recordCount and pageCount through ref.
            int recordCount = 0, pageCount = 0, pageIndex = 0;
            Mry_businessphoto logic = new Marry.DAL.Mry_businessphoto();
            QueryParamsCollection paramCollection = new QueryParamsCollection();

            #region 查询参数
            if (Request.QueryString["keywords"] != null)
            {
                // The bracket groups the two LIKE conditions joined by Or, so a keyword such as
                // abc matches %abc% in buid or in descr.
                paramCollection.BeginBracket();
                paramCollection.Add("buid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                paramCollection.Condition = QueryConditionOperator.Or;
                paramCollection.Add("descr", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                paramCollection.EndBracket();
                txtKeywords.Text = Request.QueryString["keywords"];
            }
            if (Request.QueryString["page"] != null)
            {
                // A non-numeric page value makes Convert.ToInt32 throw FormatException.
                pageIndex = Convert.ToInt32(Request.QueryString["page"]);
            }
            #endregion

            //获取数据列表
            rptMain.DataSource = logic.GetDataSource(pageIndex,
                                                     PAGESIZE,
                                                      "photoid,albumid,buid,browsecount",
                                                     ref recordCount,
                                                     ref pageCount,
                                                     paramCollection);
            rptMain.DataBind();
            logic.Dispose();
            // The noData placeholder shows only when the query matched no rows.
            noData.Visible = (recordCount == 0);
            //分页控件初始化
            ParamPageNavigator1.PageCount = pageCount;
            ParamPageNavigator1.Bind();
        }
    }
    #endregion

    protected void rptMain_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "update":
                Response.Redirect("Mry_businessphotoManage.aspx?id=" + e.CommandArgument.ToString());
                break;
            case "delete":
                using (Mry_businessphoto logic = new Marry.DAL.Mry_businessphoto())
                {
                    logic.Delete(Convert.ToInt32(e.CommandArgument));
                }
                // Redirecting to the raw URL reloads the list as a GET with the same keywords and
                // page, so the deleted row drops out of the rebound list.
                Response.Redirect(Request.RawUrl);
                break;
            default:
                return;
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // The new URL carries only the encoded keywords, so a search starts again from the default
        // page index 0.
        Response.Redirect("Mry_businessphotolist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
}
