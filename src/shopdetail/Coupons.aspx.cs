/*
 * On first load, shows the coupons of one business, chosen by the buid query value (default 1). It
 * binds them as a single page of up to 999 rows, with no pager.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_Coupons : System.Web.UI.Page
{
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int buid = 1;
            if (Request.QueryString["buid"] != null)
            {
                buid = Convert.ToInt32(Request.QueryString["buid"]);
            }
            using (Mry_businesscoupon dal = new Mry_businesscoupon())
            {
                // For a buid with no matching row, ExecuteScalar returns null and the ToString
                // call then throws.
                string adtitle = dal.BuildCommand("SELECT companyname FROM Mry_businessuser WHERE buid = " + buid).ExecuteScalar().ToString();
                QueryParamsCollection QPC = new QueryParamsCollection();
                // Both filters go into one collection: one on buid and one on enabled with the
                // value 1.
                QPC.Add("buid", buid, QueryMethodOperator.Like, QueryDataType.String);
                QPC.Add("enabled", 1, QueryMethodOperator.Equation, QueryDataType.Number);

                // A page size of 999 puts all matching coupons on page 1; the counts still land in
                // RecordCount and PageCount.
                rptMain.DataSource = dal.GetDataSource(1, 999, "couponid,startdate,enddate,title,picurl,enabled", ref RecordCount, ref PageCount, QPC);
                rptMain.DataBind();
            }
        }
    }

}
