/*
 * Shows the photos of one album, ten per page. The page title is built from the album name, the
 * business's company name and the app_name setting. buid and albumid come from the query string,
 * each defaulting to 1. The photo query filters only on albumid, so buid affects only the title.
 * Everything runs on first load and shares one connection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_Photos : System.Web.UI.Page
{
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;
    protected string albumname = "";
    protected int buid = 1;
    protected int albumid = 1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_businessuser commonDal = new Mry_businessuser())
            {
                if (Request.QueryString["buid"] != null)
                {
                    buid = Convert.ToInt32(Request.QueryString["buid"]);
                }

                if (Request.QueryString["albumid"] != null)
                {
                    albumid = Convert.ToInt32(Request.QueryString["albumid"]);
                }
                // Convert.ToString turns a null scalar into an empty string, so a missing album or
                // business leaves that part of the title empty instead of throwing.
                albumname = Convert.ToString(commonDal.BuildCommand("SELECT albumname FROM mry_businessalbum WHERE albumid = " + albumid).ExecuteScalar());
                string companyname = Convert.ToString(commonDal.BuildCommand("SELECT companyname FROM mry_businessuser WHERE buid = " + buid).ExecuteScalar());
                // For album "Spring" and company "Shop" this gives "Spring Shop 商家相册 | " followed
                // by the app_name value.
                this.Title = albumname + " " + companyname+" 商家相册 | " + ConfigurationManager.AppSettings["app_name"];
                QueryParamsCollection QPC = new QueryParamsCollection();
                QPC.Add("albumid", albumid, QueryMethodOperator.Equation, QueryDataType.Number);  

                Mry_businessphoto businessdal = new Mry_businessphoto(commonDal.Conn);
                // The page index comes from the pager, and the PageCount filled here is passed
                // back to the pager's Bind.
                rptMain.DataSource = businessdal.GetDataSource(ParamPageNavigator1.CurrentPageIndex, 10, ref RecordCount, ref PageCount, QPC);
                rptMain.DataBind();
                ParamPageNavigator1.Bind(PageCount);
            }
        }
    }
}
