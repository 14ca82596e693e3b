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

public partial class Mry_businesscouponManage : Page
{
	#region 网页标题

	protected const string PageTitle = "商家电子优惠券";

	#endregion	
	
	#region 页面初始化控件声明
		protected Label lblTitle;

		protected TextBox txtbuid;

		protected TextBox txtstartdate;

		protected TextBox txtenddate;

		protected TextBox txttitle;

		protected TextBox txtpicurl;

		protected LinkButton btnOK;


	#endregion

	#region 页面初始化

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Request.QueryString["id"] == null)
            {
                Title = "新增商家电子优惠券 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            else
            {
                Title = "修改商家电子优惠券 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
            }
            
            if (!IsPostBack && Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_businesscoupon odata = new Marry.DAL.Mry_businesscoupon())
                {
				    _Mry_businesscouponDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
				    txtbuid.Text = Convert.ToString(_Mry_businesscouponDetails.buid);
				    txtstartdate.Text = Convert.ToString(_Mry_businesscouponDetails.startdate);
				    txtenddate.Text = Convert.ToString(_Mry_businesscouponDetails.enddate);
				    txttitle.Text = Convert.ToString(_Mry_businesscouponDetails.title);
				    txtpicurl.Text = Convert.ToString(_Mry_businesscouponDetails.picurl);
                }
            }
		
	}

	#endregion


	#region protectedメソッド

	protected void btnOK_Click(object sender, EventArgs e) 
	{
	    using (Marry.DAL.Mry_businesscoupon odata = new Marry.DAL.Mry_businesscoupon())
	    {
		if (Request.QueryString["id"] != null) 
		              {
			_Mry_businesscouponDetails = odata.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
		}

		_Mry_businesscouponDetails.Fill(
		
			Convert.ToInt32(txtbuid.Text),
		
			Convert.ToDateTime(txtstartdate.Text),
		
			Convert.ToDateTime(txtenddate.Text),
		
			txttitle.Text,
		
			txtpicurl.Text,
		
			_Mry_businesscouponDetails.enabled
	
		);
		
		if (Request.QueryString["id"] != null) 
		              {
			odata.Update(_Mry_businesscouponDetails);
		}
		else 
		              {
			odata.Add(_Mry_businesscouponDetails);
		}
        }
	}

	#endregion
	
     #region 属性

    protected Marry.DAL.Details.Mry_businesscouponDetails _Mry_businesscouponDetails = new Marry.DAL.Details.Mry_businesscouponDetails();

    #endregion

}
