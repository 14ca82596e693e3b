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

public partial class Mry_businessreserveManage : Page
{
	#region 网页标题

	protected const string PageTitle = "商家预约";

	#endregion	
	
	#region 页面初始化控件声明
		protected Label lblTitle;

		protected TextBox txtbuid;

		protected TextBox txtbbsuid;

		protected TextBox txtpostname;

		protected TextBox txtreservedate;

		protected TextBox txttel;

		protected TextBox txtmemo;

		protected TextBox txtpostdate;

		protected TextBox txtip;

		protected LinkButton btnOK;


	#endregion

	#region 页面初始化

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Request.QueryString["id"] == null)
            {
                Title = "新增商家预约 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            else
            {
                Title = "修改商家预约 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            
            if (!IsPostBack && Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_businessreserve odata = new Marry.DAL.Mry_businessreserve())
                {
				    _Mry_businessreserveDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
				    txtbuid.Text = Convert.ToString(_Mry_businessreserveDetails.buid);
				    txtbbsuid.Text = Convert.ToString(_Mry_businessreserveDetails.bbsuid);
				    txtpostname.Text = Convert.ToString(_Mry_businessreserveDetails.postname);
				    txtreservedate.Text = Convert.ToString(_Mry_businessreserveDetails.reservedate);
				    txttel.Text = Convert.ToString(_Mry_businessreserveDetails.tel);
				    txtmemo.Text = Convert.ToString(_Mry_businessreserveDetails.memo);
				    txtpostdate.Text = Convert.ToString(_Mry_businessreserveDetails.postdate);
				    txtip.Text = Convert.ToString(_Mry_businessreserveDetails.ip);
                }
            }
		
	}

	#endregion


	#region protectedメソッド

	protected void btnOK_Click(object sender, EventArgs e) 
	{
	    using (Marry.DAL.Mry_businessreserve odata = new Marry.DAL.Mry_businessreserve())
	    {
		if (Request.QueryString["id"] != null) 
		              {
			_Mry_businessreserveDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
		}

		_Mry_businessreserveDetails.Fill(
		
			Convert.ToInt32(txtbuid.Text),
		
			Convert.ToInt32(txtbbsuid.Text),
		
			txtpostname.Text,
		
			Convert.ToDateTime(txtreservedate.Text),
		
			txttel.Text,
		
			txtmemo.Text,
		
			Convert.ToDateTime(txtpostdate.Text),
		
			txtip.Text,
		
			_Mry_businessreserveDetails.readed
	
		);
		
		if (Request.QueryString["id"] != null) 
		              {
			odata.Update(_Mry_businessreserveDetails);
		}
		else 
		              {
			odata.Add(_Mry_businessreserveDetails);
		}
        }
	}

	#endregion
	
     #region 属性

    protected Marry.DAL.Details.Mry_businessreserveDetails _Mry_businessreserveDetails = new Marry.DAL.Details.Mry_businessreserveDetails();

    #endregion

}
