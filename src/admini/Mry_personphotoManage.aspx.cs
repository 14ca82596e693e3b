/*
 * Adds or edits one personal photo record: the album id, puid, photo URL, browse count,
 * description and grade. An id in the query string selects edit mode. The first GET then loads the
 * record through Mry_personphoto.GetDetails into the boxes. On submit, btnOK_Click fetches the
 * stored record again for an id, or uses the page's fresh object otherwise, fills it from the
 * parsed boxes, and calls Update or Add.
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

public class Mry_personphotoManage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string PageTitle = "个人相片";
    protected Label lblTitle;
    protected TextBox txtalbumid;
    protected TextBox txtpuid;
    protected TextBox txtphotourl;
    protected TextBox txtbrowsecount;
    protected TextBox txtdescr;
    protected TextBox txtgrade;
    protected LinkButton btnOK;
    /// <summary>
    /// A new details object is created with each request's page instance; edit mode replaces it
    /// with the stored record.
    /// </summary>
    protected Marry.DAL.Details.Mry_personphotoDetails _Mry_personphotoDetails = new Marry.DAL.Details.Mry_personphotoDetails();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            this.Title = "新增个人相片 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            this.Title = "修改个人相片 | " + ConfigurationManager.AppSettings["app_name"];
        }
        // Boxes are filled only on the first GET, so posted edits survive until btnOK_Click reads
        // them.
        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            using (Marry.DAL.Mry_personphoto _Mry_personphoto = new Marry.DAL.Mry_personphoto())
            {
                // A non-numeric id makes Convert.ToInt32 throw FormatException before the record
                // is read.
                _Mry_personphotoDetails = _Mry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                txtalbumid.Text = Convert.ToString(_Mry_personphotoDetails.albumid);
                txtpuid.Text = Convert.ToString(_Mry_personphotoDetails.puid);
                txtphotourl.Text = Convert.ToString(_Mry_personphotoDetails.photourl);
                txtbrowsecount.Text = Convert.ToString(_Mry_personphotoDetails.browsecount);
                txtdescr.Text = Convert.ToString(_Mry_personphotoDetails.descr);
                txtgrade.Text = Convert.ToString(_Mry_personphotoDetails.grade);
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_personphoto _Mry_personphoto = new Marry.DAL.Mry_personphoto())
        {
            if (Request.QueryString["id"] != null)
            {
                // The record is fetched again because the object from Page_Load belonged to an
                // earlier request.
                _Mry_personphotoDetails = _Mry_personphoto.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            // The clicks value has no box on the form, so it is passed from the object itself. On
            // edit this is the stored value; on add it is whatever the new object holds. The
            // integer boxes must parse, or Convert.ToInt32 throws FormatException and nothing is
            // saved.
            _Mry_personphotoDetails.Fill(Convert.ToInt32(txtalbumid.Text),Convert.ToInt32(txtpuid.Text),txtphotourl.Text,Convert.ToInt32(txtbrowsecount.Text),txtdescr.Text,Convert.ToInt32(txtgrade.Text),_Mry_personphotoDetails.clicks);
            if (Request.QueryString["id"] != null)
            {
                _Mry_personphoto.Update(_Mry_personphotoDetails);
            }
            else
            {
                _Mry_personphoto.Add(_Mry_personphotoDetails);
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
