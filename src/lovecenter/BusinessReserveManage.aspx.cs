using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using Marry.DAL.Details;

public partial class lovecenter_BusinessReserveManage : System.Web.UI.Page
{
    protected const string PageTitle = "预约详细信息";
    protected Mry_businessreserveDetails _Mry_businessreserveDetails = new Mry_businessreserveDetails();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            Response.Redirect("BusinessReserveList.aspx");
        }
        this.Title = "查看预约详细信息 | " + ConfigurationManager.AppSettings["app_name"];

        if (!base.IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                using (Mry_businessreserve mry_businessreserve = new Mry_businessreserve())
                {
                    _Mry_businessreserveDetails = mry_businessreserve.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    if (_Mry_businessreserveDetails == null || _Mry_businessreserveDetails.buid != Utils.GetLoginedUserDescr().uid)
                    {
                        Utils.ShowUCenterMessage("抱歉，非法操作。","");
                    }
                    SetParamsCollection uparams = new SetParamsCollection();
                    uparams.Add(new SetParameter("readed", "1", SetDataType.Number));
                    QueryParamsCollection qparams = new QueryParamsCollection();
                    qparams.Add("reserveid", Request.QueryString["id"], QueryMethodOperator.Equation, QueryDataType.Number);
                    mry_businessreserve.Update(uparams, qparams);
                }
            }
        }
    }
}
