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
using System.IO;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Entity;
using Marry.DAL.EntityBase;
using Marry.DAL.Details.Base;



    /// <summary>
	/// 图库照片列表 的摘要说明。
	/// </summary>
	public partial class Mry_PicturePhotoList : System.Web.UI.Page
	{
        protected const string PageTitle = "图库照片";

        protected const int PAGESIZE = 30;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Title = "图库照片列表 | " + ConfigurationManager.AppSettings["app_name"];
			if(!IsPostBack)
			{
				int recordCount = 0;
				int pageCount = 0;
                int pageIndex = 0;
               
					using (Mry_picturephoto _Mry_picturephoto = new Mry_picturephoto())
					{
                        QueryParamsCollection queryParams = new QueryParamsCollection();
                        
                        if (Request.QueryString["keywords"] != null)
                        {
                            queryParams.BeginBracket();
                            queryParams.Add("picname", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String); ;
                            queryParams.EndBracket();
                            txtKeywords.Text = Request.QueryString["keywords"];
                        }
                        if (Request.QueryString["page"] != null)
                        {
                            pageIndex = Convert.ToInt32(Request.QueryString["page"]);
                        }
                        if (Request.QueryString["albumid"] != null)
                        {
                            queryParams.Add("albumid", Request.QueryString["albumid"], QueryMethodOperator.Equation, QueryDataType.Number);
                        }
                        rptMain.DataSource = _Mry_picturephoto.GetDataSource(pageIndex, PAGESIZE, "picurl,picid,albumid,picname,clicks", ref recordCount, ref pageCount, queryParams);  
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
					Response.Redirect("Mry_PicturePhotoManage.aspx?id=" + e.CommandArgument.ToString());
					break;
				case "delete":					
					using (Mry_picturephoto _mry_picturephoto = new Mry_picturephoto())
					{
						_mry_picturephoto.Delete(System.Convert.ToInt32(e.CommandArgument));
						
					}
				 	AdminUtils.ShowMessage("删除图库照片成功");
					break;
                case "surface":					
					using (Mry_picturephoto _mry_picturephoto = new Mry_picturephoto())
					{
                        Mry_picturephotoDetails _Mry_picturephotoDetails = _mry_picturephoto.GetDetails(System.Convert.ToInt32(e.CommandArgument));
                        string surfaceFile = Server.MapPath("~/uploadfiles/") + _Mry_picturephotoDetails.picurl + "_surface.jpg";
                        if (!System.IO.File.Exists(surfaceFile))
                        {
                            Utils.ZoomImage(Server.MapPath("~/uploadfiles/") + _Mry_picturephotoDetails.picurl, surfaceFile, 145, 170);
                        }
                        _mry_picturephoto.BuildCommand("UPDATE mry_picturealbum set picurl = (select picurl from mry_picturephoto where picid = @picid) WHERE albumid in (select albumid from mry_picturephoto where picid = @picid)", new SqlParameter("picid", e.CommandArgument)).ExecuteNonQuery();
						
					}
				 	AdminUtils.ShowMessage("设置成功");
					break;
					
			}
			 
		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Mry_PicturePhotolist.aspx?keywords=" + Server.UrlEncode(txtKeywords.Text));
		} 

    }
