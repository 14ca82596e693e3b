/*
 * Shows one photo with its album and the owner's other albums, and links to neighbouring photos.
 * The photo and its album are loaded by the id query value, both on one connection. The album list
 * keeps only albums with at least one photo and a non-empty cover URL. Raw SQL then finds the next
 * and previous photo of the same owner by photoid, and finally adds one random increment to both
 * click counters.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Marry.DAL;
using Marry.DAL.EntityBase;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;
public partial class personalbum_Photo : System.Web.UI.Page
{
    /// <summary>
    /// These start as empty instances and are replaced in Page_Load only on a first request that
    /// carries an id.
    /// </summary>
    protected Mry_personphotoDetails _Mry_personphotoDetails=new Mry_personphotoDetails();
    protected Mry_personalbumDetails _Mry_personalbumDetails = new Mry_personalbumDetails();

    protected const int PAGESIZE = 10; // 页尺寸常量
    protected int RecordCount;  // 结果集的记录总数

    protected int PageCount;    // 分页的页总数

    protected int PageIndex;    // 显示的当前页序号
    /// <summary>
    /// Static, so one Random instance is shared by every request to this page.
    /// </summary>
    protected static Random rnd = new Random();
    protected string PrevImg;
    protected string PrevImgID;
    protected string PrevName;
    protected string nextImg;
    protected string nextImgID;
    protected string nextName;
    protected string uid = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["uid"] != null)
        {
            uid = Request.QueryString["uid"];
        }


        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            using (Mry_personphoto myMry_personphoto = new Mry_personphoto())
            {
                _Mry_personphotoDetails = myMry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                // Passing the photo manager's Conn makes the album reads share the same connection
                // instead of opening another.
                Mry_personalbum albummanage = new Mry_personalbum(myMry_personphoto.Conn);
                _Mry_personalbumDetails = albummanage.GetDetails(_Mry_personphotoDetails.albumid);
                //网页标题
                Title = _Mry_personphotoDetails.descr + " " + _Mry_personalbumDetails.albumname + " 相册 | " + System.Configuration.ConfigurationManager.AppSettings["app_name"];
                //网址参数查询条件限制
                QueryParamsCollection queryCollection = new QueryParamsCollection();
                // This filter uses the photo's owner, not the uid query value, so the listed
                // albums always belong to whoever owns the displayed photo.
                queryCollection.Add("puid", _Mry_personphotoDetails.puid, QueryMethodOperator.Equation, QueryDataType.Number);
                queryCollection.Add("photocount", 0, QueryMethodOperator.BigTo, QueryDataType.Number);
                queryCollection.Add("picurl", "", QueryMethodOperator.NotEquation, QueryDataType.String);

                //传引用型参数的查询数据源方法
                rptMain.DataSource = albummanage.GetDataSource(PageIndex, PAGESIZE, "albumid,albumname,picurl,photocount", ref RecordCount, ref PageCount, queryCollection);
                rptMain.DataBind();

                // "Next" is the first row returned with a higher photoid for the same owner. The
                // search is not limited to the current album, and the fields stay null when no row
                // exists.
                System.Data.DataTable dt = myMry_personphoto.SelectTable("select top 1 * from Mry_personphoto where photoid > " + _Mry_personphotoDetails.photoid + " and puid = " + _Mry_personphotoDetails.puid);
                if (dt.Rows.Count > 0)
                {
                    nextImg = dt.Rows[0]["photourl"].ToString();
                    nextImgID = dt.Rows[0]["photoid"].ToString();
                    nextName = dt.Rows[0]["descr"].ToString();
                }

                // Ordering by photoid descending makes "previous" the nearest lower id of the same
                // owner.
                dt = myMry_personphoto.SelectTable("select top 1 * from Mry_personphoto where photoid < " + _Mry_personphotoDetails.photoid + " and puid = " + _Mry_personphotoDetails.puid+ " order by photoid desc");
                if (dt.Rows.Count > 0)
                {
                    PrevImg = dt.Rows[0]["photourl"].ToString();
                    PrevImgID = dt.Rows[0]["photoid"].ToString();
                    PrevName = dt.Rows[0]["descr"].ToString();
                }

                // Next(1, 3) excludes the upper bound, so the increment is 1 or 2.
                int increment = rnd.Next(1, 3);

                //进行浏览量更新
                myMry_personphoto.BuildCommand(string.Format("UPDATE Mry_personphoto SET clicks = {0} WHERE photoid = {1}", _Mry_personphotoDetails.clicks + increment, _Mry_personphotoDetails.photoid)).ExecuteNonQuery();
                // The album counter gets the same increment as the photo. Both updates write the
                // previously read count plus the increment, e.g. clicks 10 with increment 2 stores
                // 12.
                myMry_personphoto.BuildCommand(string.Format("UPDATE Mry_personalbum SET clicks = {0} WHERE albumid = {1}", _Mry_personalbumDetails.clicks + increment, _Mry_personphotoDetails.albumid)).ExecuteNonQuery();
            }
        }
    }
}
