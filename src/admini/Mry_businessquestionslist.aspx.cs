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
/// 商家咨询板列表 的摘要说明。
/// </summary>
	public partial class Mry_businessquestionsList : System.Web.UI.Page
	{
        protected const string PageTitle = "商家咨询板";

        protected const int PAGESIZE = 30;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Title = "商家咨询板列表 | " + ConfigurationManager.AppSettings["app_name"];
			if(!IsPostBack)
			{
				int recordCount = 0;
				int pageCount = 0;
                int pageIndex = 0;
               
					using (Mry_businessquestions _Mry_businessquestions = new Mry_businessquestions())
					{
                        QueryParamsCollection queryParams = new QueryParamsCollection();
                        
						if(Request.QueryString["keywords"] != null)
						{
                            queryParams.BeginBracket();
                            queryParams.Add("buid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.Add("bbsuid", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.Add("postuname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.Add("ip", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.EndBracket();
							txtKeywords.Text = Request.QueryString["keywords"];
						}
                        if (Request.QueryString["page"] != null)
                        {
                            pageIndex = Convert.ToInt32(Request.QueryString["page"]);
                        }
                        rptMain.DataSource = _Mry_businessquestions.GetDataSource(pageIndex, PAGESIZE, "questionid,buid,bbsuid,postuname,content,postdate,ask", ref recordCount, ref pageCount, queryParams);
						rptMain.DataBind();
                        noData.Visible = recordCount == 0;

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
					Response.Redirect("Mry_businessquestionsManage.aspx?id=" + e.CommandArgument.ToString());
					break;
				case "delete":					
					using (Mry_businessquestions _mry_businessquestions = new Mry_businessquestions())
					{
						_mry_businessquestions.Delete(System.Convert.ToInt32(e.CommandArgument));
						
					}
				 	Response.Redirect(Request.RawUrl);
					break;
					
			}
			 
		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Mry_businessquestionslist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
		} 

    }
