/*
 * Edits or creates a business user's photo album. On first load it sends person accounts to the
 * personal album page and sets the title by whether an id is in the query string. For an existing
 * album it also fills the name box and the hidden category field. On submit, btnOK_Click either
 * reloads the album by id and compares its owner with the logged-in uid, or starts a new record
 * owned by that uid with an empty cover, zero photos and grade 0. It then fills the record from
 * the form, updates or adds it, and points the user to that album's photos page.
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
using Marry.DAL.Details;

public partial class lovecenter_BusinessAlbumEdit : System.Web.UI.Page
{
    /// <summary>
    /// A new instance is created for every request, including postbacks, so btnOK_Click has to
    /// reload it by id or set the owner fields itself before using it.
    /// </summary>
    protected Mry_businessalbumDetails _Mry_businessalbumDetails = new Mry_businessalbumDetails();
    protected const string PageTitle = "商家相册";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
                Response.Redirect("PersonAlbumEdit.aspx");
                
            if (Request.QueryString["id"] == null || Request.QueryString["id"] == "")
                Title = "新增商家相册 | " + ConfigurationManager.AppSettings["app_name"];
            else
                Title = "修改商家相册 | " + ConfigurationManager.AppSettings["app_name"];
              
            if (Request.QueryString["id"] != null && Request.QueryString["id"] != "")
            using (Mry_businessalbum bll = new Mry_businessalbum())
            {
              _Mry_businessalbumDetails = bll.GetDetails(Convert.ToInt32(Request.QueryString["id"]));           
              
              txtalbumname.Text = _Mry_businessalbumDetails.albumname;                                          
              // The category id is kept in a hidden field so the submit handler can read it back;
              // on submit it passes through Utils.GetLastId before conversion.
              hidCid.Value = Convert.ToString(_Mry_businessalbumDetails.cid);
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Mry_businessalbum bll = new Mry_businessalbum())
        {


            if (Request.QueryString["id"] != null && Request.QueryString["id"] != "")
            {
                _Mry_businessalbumDetails = bll.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (_Mry_businessalbumDetails == null || _Mry_businessalbumDetails.buid != Utils.GetLoginedUserDescr().uid)
                {
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
            }
            else//add model
            {                
                _Mry_businessalbumDetails.buid =Utils.GetLoginedUserDescr().uid;
                _Mry_businessalbumDetails.picurl = "";
                _Mry_businessalbumDetails.photocount = 0;
                _Mry_businessalbumDetails.grade = 0;
            }
            // Fill is given the record's own buid, picurl, photocount and grade, so an edit keeps
            // those stored values and only the name and category come from the form.
            _Mry_businessalbumDetails.Fill(_Mry_businessalbumDetails.buid,txtalbumname.Text,_Mry_businessalbumDetails.picurl,_Mry_businessalbumDetails.photocount,Convert.ToInt32(Utils.GetLastId(hidCid.Value)),_Mry_businessalbumDetails.grade);
            if (Request.QueryString["id"] != null && Request.QueryString["id"] != "")
            {
                bll.Update(_Mry_businessalbumDetails);
                Utils.ShowUCenterMessage("修改商家相册成功", "Photos.aspx?albumid=" + _Mry_businessalbumDetails.albumid.ToString());
            }
            else
            {
                // The value returned by Add, cast to int, becomes the albumid used in the redirect
                // link.
                _Mry_businessalbumDetails.albumid = (int)bll.Add(_Mry_businessalbumDetails);                
                Utils.ShowUCenterMessage("添加商家相册成功", "Photos.aspx?albumid=" + _Mry_businessalbumDetails.albumid.ToString());
            }
        }
    }
}
