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
	///	Mry_PictureAlbumManage 的摘要说明。
	/// </summary>
	public partial class Mry_PictureAlbumManage : System.Web.UI.Page
	{
        protected const string PageTitle = "图库相册";

        protected Mry_picturealbumDetails _Mry_PictureAlbumDetails = new Mry_picturealbumDetails();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.QueryString["id"] == null)
				Title = "新增图库相册 | " + ConfigurationManager.AppSettings["app_name"];
			else
				Title = "修改图库相册 | " + ConfigurationManager.AppSettings["app_name"];
			if(!IsPostBack)
			{
				if(Request.QueryString["id"] != null)
				{
					 using (Mry_picturealbum _Mry_PictureAlbum = new Mry_picturealbum())
					 {
                         _Mry_PictureAlbumDetails = _Mry_PictureAlbum.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));

                         txtalbumname.Text = Convert.ToString(_Mry_PictureAlbumDetails.albumname);
                         txtcid.Value = _Mry_PictureAlbumDetails.pcid + "," + _Mry_PictureAlbumDetails.cid;
					 }
				}
			}			

		}

		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			using (Mry_picturealbum _Mry_PictureAlbum = new Mry_picturealbum())
		    {
				if(Request.QueryString["id"] != null)
				{
					_Mry_PictureAlbumDetails = _Mry_PictureAlbum.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));
                   
				}
                else
                {
                    _Mry_PictureAlbumDetails.picurl = "";
                }
                string[] cidstr = txtcid.Value.Split(',');
                _Mry_PictureAlbumDetails.Fill(Convert.ToInt32(cidstr[0]), Convert.ToInt32(cidstr[1]), txtalbumname.Text,
                    _Mry_PictureAlbumDetails.piccount, _Mry_PictureAlbumDetails.clicks, _Mry_PictureAlbumDetails.picurl);				
			    if(Request.QueryString["id"] != null)
				{
					_Mry_PictureAlbum.Update(_Mry_PictureAlbumDetails);
                    AdminUtils.ShowMessage("修改图库相册成功", "Mry_PictureAlbumlist.aspx");
				}
				else
				{
					_Mry_PictureAlbum.Add(_Mry_PictureAlbumDetails);
                    AdminUtils.ShowMessage("添加图库相册成功", "Mry_PictureAlbumlist.aspx");
				}
			}
 

		}

	}
