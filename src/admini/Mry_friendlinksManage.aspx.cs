/*
 * Creates or edits one Mry_friendlinks record, choosing the mode by the id query parameter, and
 * can store an uploaded picture under ~/uploadfiles. On first load with an id, the stored record
 * fills the form. On OK, the record is fetched or started with an empty picture name, a file name
 * is assigned if needed and the upload is written to disk, and the URL and keywords are
 * normalised. The result is then saved with Update or Add, and a message page returns the user to
 * the list.
 */
using System;
using System.Configuration;
using Marry.DAL.Details;
using Marry.DAL;
using Marry.DAL.EntityBase;
using System.IO;

public partial class Mry_friendlinksManage : System.Web.UI.Page
{
    //宏定义－页面标签，在页面中引用<%=PageTitle%>
    protected const string PageTitle = "友情链接";

    #region 页面私有变量

    //页面逻辑变量
    protected Mry_friendlinksDetails _Mry_friendlinksDetails = new Mry_friendlinksDetails();

    #endregion

    #region 页面事件

    /// <summary>
    /// 页面加载
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {

        //页眉显示
        if (Request.QueryString["id"] == null)
        {
            Title = "新增友情链接 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改友情链接 | " + ConfigurationManager.AppSettings["app_name"];
        }
        if (!IsPostBack)
        {
            //页面初始化
            if (Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_friendlinks logic = new Marry.DAL.Mry_friendlinks())
                {
                    _Mry_friendlinksDetails = logic.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    this.txtsitename.Text = Convert.ToString(_Mry_friendlinksDetails.sitename);
                    this.txtkeywords.Text = Convert.ToString(_Mry_friendlinksDetails.keywords);
                    this.txturl.Text = Convert.ToString(_Mry_friendlinksDetails.url);
                    this.chkishome.Checked = Convert.ToBoolean(_Mry_friendlinksDetails.ishome);
                    this.chkisbusiness.Checked = Convert.ToBoolean(_Mry_friendlinksDetails.isbusiness);
                }
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_friendlinks LogicMry_friendlinks = new Marry.DAL.Mry_friendlinks())
        {
            if (Request.QueryString["id"] != null)
            {
                _Mry_friendlinksDetails = LogicMry_friendlinks.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            else
            {
                // A new record starts with an empty picurl, so the check below always gives it a
                // generated name when a file is posted.
                _Mry_friendlinksDetails.picurl = "";
            }
            //上传图片判断
            if (_Mry_friendlinksDetails.picurl == "" || _Mry_friendlinksDetails.picurl == null)
            {
                // A name is generated only when the record has none, so on edit a new upload
                // reuses the existing file name and replaces that file.
                if (FileUpload1.PostedFile.ContentLength > 0)
                {
                    _Mry_friendlinksDetails.picurl = Utils.GetTempFilename() + ".jpg";
                }
            }
            string picurl = Server.MapPath("~/uploadfiles/") + _Mry_friendlinksDetails.picurl;
            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                // The old file is deleted first and the folder is created if absent, so SaveAs
                // writes into an existing directory.
                if (File.Exists(picurl))
                    File.Delete(picurl);
                if (!Directory.Exists(Path.GetDirectoryName(picurl)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(picurl));
                }
                FileUpload1.SaveAs(picurl);
            }
            //补全url
            if (txturl.Text.ToLower().IndexOf("http://") == -1 && txturl.Text.ToLower().IndexOf("https://") == -1)
            {
                txturl.Text = "http://" + txturl.Text;
            }

            if (txtkeywords.Text.Trim() == "")
            {
                // Keywords that are blank or only whitespace fall back to the site name.
                txtkeywords.Text = txtsitename.Text;
            }

            // picurl is passed back from the object itself, so without a new upload it keeps its
            // stored value, or stays empty for a new link.
            _Mry_friendlinksDetails.Fill(this.txtsitename.Text, this.txtkeywords.Text, _Mry_friendlinksDetails.picurl, this.txturl.Text, this.chkishome.Checked, this.chkisbusiness.Checked);
            if (Request.QueryString["id"] != null)
            {
                LogicMry_friendlinks.Update(_Mry_friendlinksDetails);
                AdminUtils.ShowMessage("修改友情链接成功", "Mry_friendlinkslist.aspx");
            }
            else
            {
                LogicMry_friendlinks.Add(_Mry_friendlinksDetails);
                AdminUtils.ShowMessage("添加友情链接成功", "Mry_friendlinkslist.aspx");
            }
        }
    }
    #endregion
}
