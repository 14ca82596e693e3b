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

public partial class Mry_adsList : Page
{
	#region 网页标题

	protected const string PageTitle = "广告信息";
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
        Title = "广告信息列表 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack)
        {
            int RecordCount = 0;
			int PageCount = 0;
			int currentPage = 0;
            
            using (Marry.DAL.Mry_ads odata = new Marry.DAL.Mry_ads())
            {
                QueryParamsCollection myParams = new QueryParamsCollection();
                
                if (Request.QueryString["keywords"] != null)
		              {
                    myParams.BeginBracket();
                    foreach (string keyword in Request.QueryString["keywords"].Split(' '))
                    {
                        myParams.Add("keywords", "%" + keyword + "%", QueryMethodOperator.Like, QueryDataType.String);
                    }
                    myParams.EndBracket();
                    txtKeywords.Text = Request.QueryString["keywords"];
                }

                if (Request.QueryString["page"] != null)
		              {
                    currentPage = Convert.ToInt32(Request.QueryString["page"]);
                }
 
                rptMain.DataSource = odata.Page("v_AdsNewsName", "adid", "adid,keywords,disptext,chsname,picurl,url,title,newsid", "keywords", myParams.ToString(), currentPage, PAGESIZE, ref RecordCount, ref PageCount);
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
				Response.Redirect("Mry_adsManage.aspx?id=" + pArg);
				
				break;

	
	    case "delete":
		 
				Marry.DAL.Mry_ads data = new Marry.DAL.Mry_ads();
				try
				{
			data.Delete(Convert.ToInt32(e.CommandArgument));
				}
				finally
				{
					if (data != null) data.Dispose();
				}
			AdminUtils.ShowMessage("删除广告信息成功");
				break;
        }
    }
    
	
	protected void btnSearch_Click(object sender, EventArgs e) {
        Response.Redirect("Mry_adslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
    }
	
	#endregion
	
}
