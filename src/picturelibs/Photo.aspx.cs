/*
 * On a first request, reads an album id and a page number from the query string and loads the one
 * photo at that page, its company name and the album's details into the protected fields that the
 * markup reads. It then raises that photo's browse count and fills the repeater with up to ten
 * albums from the same category. None of this runs on postback.
 */
#pragma warning disable 1591

/// <summary>
///Photo 的包装器类
///</summary>
public class picturelibs_Photo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    ///Profile 属性。
    ///</summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    ///ApplicationInstance 属性。
    ///</summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    ///PageHead1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::inc_PageHead PageHead1;
    
    /// <summary>
    ///Top1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::picturelibs_Top Top1;
    
    /// <summary>
    ///Left1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::picturelibs_Left Left1;
    
    /// <summary>
    ///rptMain 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Repeater rptMain;
    
    /// <summary>
    ///PageFooter1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::inc_PageFooter PageFooter1;
    
    /// <summary>
    ///form2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form2;
    
    /// <summary>
    ///RecordCount 字段。
    ///</summary>
    protected int RecordCount;
    
    /// <summary>
    ///PageCount 字段。
    ///</summary>
    protected int PageCount;

    /// <summary>
    /// The photo query below asks for one row per page, so page N selects the Nth photo of the
    /// album.
    /// </summary>
    protected int PageIndex = 1;
    /// <summary>
    /// Starts as an empty instance so the markup and the browse-count update still have an object
    /// when no photo is found.
    /// </summary>
    protected Marry.DAL.Details.Mry_businessphotoDetails detail = new Marry.DAL.Details.Mry_businessphotoDetails();
    protected Marry.DAL.Details.Mry_businessalbumDetails albumDetail = new Marry.DAL.Details.Mry_businessalbumDetails();
    /// <summary>
    /// Stays empty when the requested page holds no photo.
    /// </summary>
    protected string companyName = "";

    protected void Page_Load(object sender, System.EventArgs e) {
        if (!IsPostBack) {
            using (Marry.DAL.Mry_businessalbum album = new Marry.DAL.Mry_businessalbum()) {
                // Without an albumid parameter, album 1 is shown.
                int albumId = 1;
                if (Request.QueryString["albumid"] != null) {
                    albumId = System.Convert.ToInt32(Request.QueryString["albumid"]);
                }
                if (Request.QueryString["page"] != null) {
                    PageIndex = System.Convert.ToInt32(Request.QueryString["page"]);
                }

                // Built on the album's Conn, so both objects work through one connection.
                Marry.DAL.Mry_businessphoto photo = new Marry.DAL.Mry_businessphoto(album.Conn);
                Marry.DAL.QueryParamsCollection queryParams = new Marry.DAL.QueryParamsCollection();
                queryParams.Add("albumid", albumId, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.Number);
                // The 1 after PageIndex is the page size. RecordCount and PageCount filled here
                // describe photo paging within this album.
                System.Data.DataTable table = photo.GetDataSource(PageIndex, 1, ref RecordCount, ref PageCount, queryParams);
                // With no row, detail and companyName keep their initial values.
                if (table.Rows.Count > 0) {
                    detail = new Marry.DAL.Details.Mry_businessphotoDetails(table.Rows[0]);
                    companyName = album.BuildCommand("SELECT companyName FROM mry_businessuser where buid = " + detail.buid).ExecuteScalar().ToString();
                }

                // Loaded from albumId alone, whether or not a photo was found.
                albumDetail = album.GetDetails(albumId);
                // Runs on every first-time load, so each refresh counts again. It also runs when
                // no row was found, using detail's initial photoid.
                album.BuildCommand("UPDATE Mry_businessphoto SET browsecount = browsecount +1 WHERE photoid = " + detail.photoid).ExecuteNonQuery();

                int albumPageCount = 0;
                int albumRecordCount = 0;
                // Uses local counters so the photo paging values in RecordCount and PageCount are
                // not overwritten.
                rptMain.DataSource = album.Page("mry_businessalbum", "albumid", "albumid,albumname,photocount,picurl", "photocount desc", "cid=" + albumDetail.cid, 1, 10, ref albumRecordCount, ref albumPageCount);
                rptMain.DataBind();
            }
        }
    }
}

#pragma warning restore 1591
