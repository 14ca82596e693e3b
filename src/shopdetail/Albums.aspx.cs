/*
 * Lists a business's albums twelve per page, filtered by the buid query value (default 1). The
 * page index is read from the pager control, and the page count that comes back is fed to the same
 * pager. All of this runs on first load only.
 */
using System;

using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class shopdetail_Albums : System.Web.UI.Page
{
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;
    
    protected int buid = 1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_businessuser dal = new Mry_businessuser())
            {
                if (Request.QueryString["buid"] != null)
                {
                    buid = Convert.ToInt32(Request.QueryString["buid"]);
                }
                QueryParamsCollection QPC = new QueryParamsCollection();
                QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);
                Mry_businessalbum businessdal = new Mry_businessalbum(dal.Conn);
                // The album DAL reuses the user DAL's connection. RecordCount and PageCount are
                // filled by reference, and PageCount then sizes the navigator.
                rptAlbums.DataSource = businessdal.GetDataSource(ParamPageNavigator1.CurrentPageIndex, 12, ref RecordCount, ref PageCount, QPC);
                rptAlbums.DataBind();
                ParamPageNavigator1.Bind(PageCount);
            }
        }
    }
}
