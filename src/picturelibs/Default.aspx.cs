#pragma warning disable 1591

/// <summary>
///Default 的包装器类
///</summary>
public class picturelibs_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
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
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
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

    protected string ScrollAd_Texts = "";
    protected string ScrollAd_Navs = "";
    protected string ScrollAd_Imgs = "";

    protected void Page_Load(object sender, System.EventArgs e) {
        if (!IsPostBack) {
            foreach (Marry.DAL.Details.Mry_adsDetails ad in Utils.GetAD("picturelibs-topad-%")) {
                ScrollAd_Texts = ScrollAd_Texts + ad.disptext + "|";
                ScrollAd_Navs = ScrollAd_Navs + ad.url + "|";
                ScrollAd_Imgs = ScrollAd_Imgs + ad.picurl + "|";
            }
            ScrollAd_Texts = Utils.RemoveRightChar(ScrollAd_Texts);
            ScrollAd_Navs = Utils.RemoveRightChar(ScrollAd_Navs);
            ScrollAd_Imgs = Utils.RemoveRightChar(ScrollAd_Imgs);

            using (Marry.DAL.Mry_picturealbum album = new Marry.DAL.Mry_picturealbum()) {
                rptMain.DataSource = album.Page("v_BusinessAlbumUname", "albumid", "buid,albumid,albumname,companyname,photocount,picurl", "albumid desc", "photocount > 0", 1, 15, ref RecordCount, ref PageCount);
                rptMain.DataBind();
            }
        }
    }
}

#pragma warning restore 1591
