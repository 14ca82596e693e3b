/*
 * Adds or edits one business album picture: the album id, buid, browse count, picture URL and
 * description. An id in the query string selects edit mode. The first GET then loads the record
 * through Mry_businessphoto.GetDetails into the text boxes. On submit, btnOK_Click fetches the
 * stored record again for an id, or uses the page's fresh object otherwise, fills it from the
 * parsed boxes, then calls Update or Add and shows a message naming the list page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Marry.DAL;
using Marry.DAL.EntityBase;
using Marry.DAL.Entity;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public class Mry_businessphotoManage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string PageTitle = "商家相册图片";
    protected Label lblTitle;
    protected TextBox txtalbumid;
    protected TextBox txtbuid;
    protected TextBox txtbrowsecount;
    protected TextBox txtpicurl;
    protected TextBox txtdescr;
    protected LinkButton btnOK;
    /// <summary>
    /// A new details object is created with each request's page instance; edit mode replaces it
    /// with the stored record.
    /// </summary>
    protected Marry.DAL.Details.Mry_businessphotoDetails _Mry_businessphotoDetails = new Marry.DAL.Details.Mry_businessphotoDetails();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            this.Title = "新增商家相册图片 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            this.Title = "修改商家相册图片 | " + ConfigurationManager.AppSettings["app_name"];
        }
        // Boxes are filled only on the first GET, so posted edits are not overwritten before
        // btnOK_Click reads them.
        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            using (Marry.DAL.Mry_businessphoto _Mry_businessphoto = new Marry.DAL.Mry_businessphoto())
            {
                _Mry_businessphotoDetails = _Mry_businessphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                txtalbumid.Text = Convert.ToString(_Mry_businessphotoDetails.albumid);
                txtbuid.Text = Convert.ToString(_Mry_businessphotoDetails.buid);
                txtbrowsecount.Text = Convert.ToString(_Mry_businessphotoDetails.browsecount);
                // The picture URL box is backed by the photourl property, here and in the fourth
                // Fill argument.
                txtpicurl.Text = Convert.ToString(_Mry_businessphotoDetails.photourl);
                txtdescr.Text = Convert.ToString(_Mry_businessphotoDetails.descr);
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_businessphoto _Mry_businessphoto = new Marry.DAL.Mry_businessphoto())
        {
            if (Request.QueryString["id"] != null)
            {
                // The record is fetched again because the object loaded in Page_Load belonged to
                // an earlier request.
                _Mry_businessphotoDetails = _Mry_businessphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            // The first three boxes must hold integer text; empty or malformed input makes
            // Convert.ToInt32 throw FormatException, and then nothing is saved.
            _Mry_businessphotoDetails.Fill(Convert.ToInt32(txtalbumid.Text),Convert.ToInt32(txtbuid.Text),Convert.ToInt32(txtbrowsecount.Text),txtpicurl.Text,txtdescr.Text);
            if (Request.QueryString["id"] != null)
            {
                _Mry_businessphoto.Update(_Mry_businessphotoDetails);
                AdminUtils.ShowMessage("修改商家相册图片成功", "Mry_businessphotolist.aspx");
            }
            else
            {
                _Mry_businessphoto.Add(_Mry_businessphotoDetails);
                AdminUtils.ShowMessage("添加商家相册图片成功", "Mry_businessphotolist.aspx");
            }
        }
    }
    
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
