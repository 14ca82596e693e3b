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
	///	Mry_personuserManage 的摘要说明。
	/// </summary>
	public partial class Mry_personuserManage : System.Web.UI.Page
	{
        protected const string PageTitle = "个人用户";

        protected Mry_personuserDetails _Mry_personuserDetails = new Mry_personuserDetails();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.QueryString["id"] == null)
				Title = "新增个人用户 | " + ConfigurationManager.AppSettings["app_name"];
			else
				Title = "修改个人用户 | " + ConfigurationManager.AppSettings["app_name"];

			if(!IsPostBack)
			{
				if(Request.QueryString["id"] != null)
				{
					 using (Mry_personuser _Mry_personuser = new Mry_personuser())
					 {
						_Mry_personuserDetails = _Mry_personuser.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));

                        txtbbsuid.Text = Convert.ToString(_Mry_personuserDetails.bbsuid);
                        txtengagementdate.Text = Convert.ToString(_Mry_personuserDetails.engagementdate);
                        txtmarrydate.Text = Convert.ToString(_Mry_personuserDetails.marrydate);
					 }
				}
			}			

		}

		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			using (Mry_personuser _Mry_personuser = new Mry_personuser())
		    {
				if(Request.QueryString["id"] != null)
				{
					_Mry_personuserDetails = _Mry_personuser.GetDetails(System.Convert.ToInt32(Request.QueryString["id"]));
				}
                _Mry_personuserDetails.Fill(Convert.ToInt32(txtbbsuid.Text), "", Convert.ToDateTime(txtengagementdate.Text), Convert.ToDateTime(txtmarrydate.Text), "", 0, 1, 0, "", false);				
			    if(Request.QueryString["id"] != null)
				{
					_Mry_personuser.Update(_Mry_personuserDetails);
				}
				else
				{
					_Mry_personuser.Add(_Mry_personuserDetails);
				}
			}
 

		}

	}
