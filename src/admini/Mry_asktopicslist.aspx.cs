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

public partial class Mry_asktopicsList : Page
{
	#region 网页标题

	protected const string PageTitle = "问答主题";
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
    protected ParamPageNavigator ParamPageNavigator1;
    #endregion

	#region 页面初始化

    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "问答主题列表 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack)
        {
            int RecordCount = 0;
			int PageCount = 0;
			int currentPage = 0;
            
            using (Marry.DAL.Mry_asktopics odata = new Marry.DAL.Mry_asktopics())
            {
                QueryParamsCollection myParams = new QueryParamsCollection();
                
                if (Request.QueryString["keywords"] != null)
		              {
                    myParams.BeginBracket();
                    
                    myParams.Add("topicdescr", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    myParams.Add("askdescr", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    myParams.Add("keywords", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                    
                    myParams.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["page"] != null)
		              {
                    currentPage = Convert.ToInt32(Request.QueryString["page"]);
                }
 
                rptMain.DataSource = odata.GetDataSource(
                    currentPage, 
                    PAGESIZE,
                    "topcid,uid,poster,subject,store,asks,hots,questiondate,donedate,lastaskdate",
                    ref RecordCount,
                    ref PageCount,
                    myParams);
                rptMain.DataBind();

                ParamPageNavigator1.PageCount = PageCount;
                ParamPageNavigator1.Bind();
            }
        }
			
    }

    #endregion
	
	#region protectedメソッド
	
	    protected void rptMain_ItemCommand(
	    object source,
	    RepeaterCommandEventArgs e) {
	    string pArg = e.CommandArgument.ToString();
	    
	    switch (e.CommandName) {
	
	    case "update":
				
				// 修改
				Response.Redirect("Mry_asktopicsManage.aspx?id=" + pArg);
				
				break;

	
	    case "delete":
		 
				Marry.DAL.Mry_asktopics data = new Marry.DAL.Mry_asktopics();
				try
				{
			data.Delete(Convert.ToInt32(e.CommandArgument));
				}
				finally
				{
					if (data != null) data.Dispose();
				}
			AdminUtils.ShowMessage("删除问答主题成功");
				break;
        }
    }
    
	
	protected void btnSearch_Click(object sender, EventArgs e) {
        Response.Redirect("Mry_asktopicslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
	
	#endregion

}
