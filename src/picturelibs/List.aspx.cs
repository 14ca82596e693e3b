#pragma warning disable 1591

/// <summary>
///List 的包装器类
///</summary>
public class picturelibs_List : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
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
    ///ParamPageNavigator1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::ParamPageNavigator ParamPageNavigator1;
    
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
    ///PageIndex 字段。
    ///</summary>
    protected int PageIndex;

    protected string cid = "0";

    protected void Page_Load(object sender, System.EventArgs e) {
        if (!IsPostBack) {
            using (Marry.DAL.Mry_picturealbum album = new Marry.DAL.Mry_picturealbum()) {
                Marry.DAL.QueryParamsCollection queryParams = new Marry.DAL.QueryParamsCollection();
                cid = Request.QueryString["cid"];
                if (Request.QueryString["cid"] == null) {
                    cid = "0";
                }
                string category = Request.QueryString["p"];
                if (category != null) {
                    cid = Utils.GetArrText(Utils.arrAlbumCategorys, category, 3, 0);
                }

                if (Request.QueryString["keywords"] != null) {
                    queryParams.Add("albumname", "%" + Request.QueryString["keywords"] + "%", Marry.DAL.QueryMethodOperator.Like, Marry.DAL.QueryDataType.String);
                } else if (cid != null) {
                    queryParams.Add("cid", cid, Marry.DAL.QueryMethodOperator.Equation, Marry.DAL.QueryDataType.Number);
                }
                queryParams.Add("photocount", 0, Marry.DAL.QueryMethodOperator.BigTo, Marry.DAL.QueryDataType.Number);

                rptMain.DataSource = album.Page("v_BusinessAlbumUname", "albumid", "buid,companyname,albumid,albumname,photocount,picurl", "albumid desc", queryParams.ToString(), ParamPageNavigator1.CurrentPageIndex, 15, ref RecordCount, ref PageCount);
                rptMain.DataBind();
                ParamPageNavigator1.Bind(PageCount);
            }
        }
    }
}

#pragma warning restore 1591
