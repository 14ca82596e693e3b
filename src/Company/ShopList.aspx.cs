/*
 * Lists businesses nine per page, filtered by the optional "keywords", "p" (category path) and
 * "city" query values, together with a per-city count of the same matches. On first load the
 * category path is resolved to an ID. That ID's row in Utils.arrBusinessCategorys supplies the
 * heading, the top-level flag and the SEO keywords and description. One QueryParamsCollection is
 * built once and its string feeds both the paged query and the city grouping, so the two always
 * use the same filter. ParamPageNavigator1 supplies the page index before the query and gets the
 * page count after it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class ShopList : System.Web.UI.Page
{
    /// <summary>
    /// Stays as the heading when no category row matches CategoryId.
    /// </summary>
    protected string CategoryName = "所有商家";
    protected string Keywords = "";
    protected string Description = "";  //用于meta的descritpion功能

    /// <summary>
    /// Empty means no category filter is added to the query.
    /// </summary>
    protected string CategoryId = "";
    /// <summary>
    /// RecordCount and PageCount are filled by reference from bll.Page and PageCount then sizes the
    /// navigator.
    /// </summary>
    protected int RecordCount = 0;
    protected int PageCount = 0;
    protected int PageIndex = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bool isTopLevel = false; //分类级别
            string CityId = Request.QueryString["city"]; //城市ID
            string categoryPath = Request.QueryString["p"];
            if (categoryPath != null && categoryPath != "")
            {
                // An empty result from the lookup leaves CategoryId empty, so neither cid nor
                // parentcid is filtered below.
                CategoryId = Utils.GetArrText(Utils.arrBusinessCategorys, categoryPath, 4, 0);
                if (CategoryId == "")
                {
                    CategoryId = Utils.GetArrText(Utils.arrBusinessCategorys, categoryPath, 4, 0);
                }
            }
            // Rows are used here as [0] ID, [1] parent ID ("0" for top level), [2] name, and [5]
            // and [6] SEO templates; the first matching row wins.
            foreach (string[] checkCate in Utils.arrBusinessCategorys)
            {
                if (checkCate[0] == CategoryId)
                {
                    CategoryName = checkCate[2];
                    // A top-level category has no cid of its own on businesses, so it is matched
                    // through parentcid below.
                    isTopLevel = checkCate[1] == "0";

                    //SEO
                    Keywords = Utils.FormatKeywords(checkCate[5], CityId != null ? CityId : "福州");
                    Description = Utils.FormatKeywords(checkCate[6], CityId != null ? CityId : "福州");
                    break;
                }
            }
            //执行查询
            using (Marry.DAL.Mry_businessuser bll = new Marry.DAL.Mry_businessuser())
            {
                Marry.DAL.QueryParamsCollection queryParams = new Marry.DAL.QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    // The keyword is wrapped in % for a substring LIKE match and bracketed to keep
                    // it a group of its own.
                    queryParams.BeginBracket();
                    queryParams.Add("companyname", string.Concat("%", Request.QueryString["keywords"], "%"), Marry.DAL.QueryMethodOperator.Like, Marry.DAL.QueryDataType.String);
                    queryParams.EndBracket();
                }

                if (CategoryId != null && CategoryId != "")
                {
                    // Child categories match cid exactly; top-level ones match every business
                    // whose parentcid is that ID.
                    if (!isTopLevel)
                    {
                        queryParams.Add("cid", CategoryId, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.Number);
                    }
                    else
                    {
                        queryParams.Add("parentcid", CategoryId, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.Number);
                    }
                }
                if (CityId != null)
                {
                    queryParams.Add("city", CityId, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.String);
                }
                // Always excludes businesses with an empty company name, so the filter is never
                // empty.
                queryParams.Add("companyname", "", Marry.DAL.QueryMethodOperator.NotEquation, Marry.DAL.QueryDataType.String);//不为空

                // Orders by VIP level, then grade, then newest buid, with 9 rows per page.
                this.rptMain.DataSource = bll.Page("Mry_businessuser", "buid", "buid,city,companyname,logo,viplevel,couponcount,address,totalgrade,visits,photocount", "viplevel desc,totalgrade desc,buid desc"
                    , queryParams.ToString(), ParamPageNavigator1.CurrentPageIndex, 9, ref RecordCount, ref PageCount);
                this.rptMain.DataBind();

                //按地区统计
                DataTable dt = bll.SelectTable("select city,count(city) as citycount from mry_businessuser " + queryParams.ToString() + " group by city");

                // The totals use the whole filter, not the current page, so they count all
                // matching businesses per city.
                rptTotalCitys.DataSource = dt;
                rptTotalCitys.DataBind();

                // Bound last because PageCount is only known once bll.Page has run.
                ParamPageNavigator1.Bind(PageCount);
            }
        }
    }
}
