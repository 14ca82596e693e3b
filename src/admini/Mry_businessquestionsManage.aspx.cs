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

public partial class Mry_businessquestionsManage : Page
{
	#region 网页标题

	protected const string PageTitle = "商家咨询板";

	#endregion	
	
	#region 页面初始化控件声明
		protected Label lblTitle;

		protected TextBox txtbuid;

		protected TextBox txtbbsuid;

		protected TextBox txtpostuname;

		protected TextBox txttel;

		protected TextBox txtqq;

		protected TextBox txtEmail; 

		protected TextBox txtmsn;

		protected TextBox txtcontent;

		protected TextBox txtip;

		protected TextBox txtpostdate;

		protected TextBox txtask;

		protected LinkButton btnOK;


	#endregion

	#region 页面初始化

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Request.QueryString["id"] == null)
            {
                Title = "新增商家咨询板 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            else
            {
                Title = "修改商家咨询板 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            
            if (!IsPostBack && Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_businessquestions odata = new Marry.DAL.Mry_businessquestions())
                {
				    _Mry_businessquestionsDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
				    txtbuid.Text = Convert.ToString(_Mry_businessquestionsDetails.buid);
				    txtbbsuid.Text = Convert.ToString(_Mry_businessquestionsDetails.bbsuid);
				    txtpostuname.Text = Convert.ToString(_Mry_businessquestionsDetails.postuname);
				    txttel.Text = Convert.ToString(_Mry_businessquestionsDetails.tel);
				    txtqq.Text = Convert.ToString(_Mry_businessquestionsDetails.qq);
				    txtmsn.Text = Convert.ToString(_Mry_businessquestionsDetails.msn);
				    txtcontent.Text = Convert.ToString(_Mry_businessquestionsDetails.content);
				    txtip.Text = Convert.ToString(_Mry_businessquestionsDetails.ip);
				    txtpostdate.Text = Convert.ToString(_Mry_businessquestionsDetails.postdate);
				    txtask.Text = Convert.ToString(_Mry_businessquestionsDetails.ask);
                    txtEmail.Text =   _Mry_businessquestionsDetails.email;
                }
            }
		
	}

	#endregion


	#region protectedメソッド

	protected void btnOK_Click(object sender, EventArgs e) 
	{
	    using (Marry.DAL.Mry_businessquestions odata = new Marry.DAL.Mry_businessquestions())
	    {
		if (Request.QueryString["id"] != null) 
		              {
			_Mry_businessquestionsDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
		}

		_Mry_businessquestionsDetails.Fill(
		
			Convert.ToInt32(txtbuid.Text),
		
			Convert.ToInt32(txtbbsuid.Text),
		
			txtpostuname.Text,
		
			txttel.Text,
		
			txtqq.Text,
		
			txtmsn.Text,

            txtEmail.Text,
		
			txtcontent.Text,
		
			txtip.Text,
		
			Convert.ToDateTime(txtpostdate.Text),
		
			txtask.Text,
            System.DateTime.Now,		
			_Mry_businessquestionsDetails.readed
	
		);
		
		if (Request.QueryString["id"] != null) 
		              {
			odata.Update(_Mry_businessquestionsDetails);
		}
		else 
		              {
			odata.Add(_Mry_businessquestionsDetails);
		}
        }
	}

	#endregion
	
     #region 属性

    protected Marry.DAL.Details.Mry_businessquestionsDetails _Mry_businessquestionsDetails = new Marry.DAL.Details.Mry_businessquestionsDetails();

    #endregion

}
