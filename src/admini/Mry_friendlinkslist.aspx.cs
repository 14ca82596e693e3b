using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Entity;
using Marry.DAL.EntityBase;
using Marry.DAL.Details.Base;



/// <summary>
/// 友情链接列表 的摘要说明。
/// </summary>
	public partial class Mry_friendlinksList : System.Web.UI.Page
	{
        protected const string PageTitle = "友情链接";

        protected const int PAGESIZE = 30;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Title = "友情链接列表 | " + ConfigurationManager.AppSettings["app_name"];
			if(!IsPostBack)
			{
				int recordCount = 0;
				int pageCount = 0;
                int pageIndex = 0;
               
					using (Mry_friendlinks _Mry_friendlinks = new Mry_friendlinks())
					{
                        QueryParamsCollection queryParams = new QueryParamsCollection();
                        
						if(Request.QueryString["keywords"] != null)
						{
                            queryParams.BeginBracket();
                            queryParams.Add("sitename", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.Add("keywords", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.Add("url", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.EndBracket();
							txtKeywords.Text = Request.QueryString["keywords"];
						}
                        if (Request.QueryString["page"] != null)
                        {
                            pageIndex = Convert.ToInt32(Request.QueryString["page"]);
                        }
                        rptMain.DataSource = _Mry_friendlinks.GetDataSource(pageIndex, PAGESIZE, "flid,sitename,keywords,picurl,url,ishome,isbusiness", ref recordCount, ref pageCount, queryParams);
						rptMain.DataBind();

						ParamPageNavigator1.PageCount = pageCount;
						ParamPageNavigator1.Bind();
					}
			}
		}

		protected void rptMain_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "update":
					Response.Redirect("Mry_friendlinksManage.aspx?id=" + e.CommandArgument.ToString());
					break;
				case "delete":					
					using (Mry_friendlinks _mry_friendlinks = new Mry_friendlinks())
					{
						_mry_friendlinks.Delete(System.Convert.ToInt32(e.CommandArgument));
						
					}
				 	AdminUtils.ShowMessage("删除友情链接成功");
					break;
					
			}
			 
		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Mry_friendlinkslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
		} 

    }
