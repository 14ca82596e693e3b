/*
 * Edits or creates a personal wedding album. On first load, business accounts are redirected to
 * the business album editor with the same id, and for an existing album every form field is filled
 * from the stored record. On submit, the record is either reloaded and checked against the
 * logged-in uid, or created fresh with an empty cover and the current time. Fill then rewrites it
 * from the form and the login, and it is updated or added before the user is sent to its photos
 * page.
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

public partial class lovecenter_PersonAlbumEdit : System.Web.UI.Page
{
    protected Mry_personalbumDetails _Mry_personalbumDetails = new Mry_personalbumDetails();
    protected const string PageTitle = "个人相册";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Business)
                Response.Redirect("BusinessAlbumEdit.aspx?id=" + Request.QueryString["id"]);
               
            // Only a missing id means a new album; an id that is present but empty goes down the
            // edit path.
            if (Request.QueryString["id"] == null)
                Title = "新增个人相册 | " + ConfigurationManager.AppSettings["app_name"];
            else
                Title = "修改个人相册 | " + ConfigurationManager.AppSettings["app_name"];

            if (Request.QueryString["id"] != null)
            using (Mry_personalbum bll = new Mry_personalbum())
            {
              _Mry_personalbumDetails = bll.GetDetails(Convert.ToInt32(Request.QueryString["id"]));           
              hidCid.Value = Convert.ToString(_Mry_personalbumDetails.cid);
              txtalbumname.Text = _Mry_personalbumDetails.albumname;            
              txtbride.Text = _Mry_personalbumDetails.bride;            
              txtbridegroom.Text = _Mry_personalbumDetails.bridegroom;            
              // A stored date whose year equals Utils.MinDate's year shows as an empty box. On
              // submit, an empty box is saved back as Utils.MinDate.
              txtengagementdate.Text = (_Mry_personalbumDetails.engagementdate.Year == Utils.MinDate.Year)? "" : _Mry_personalbumDetails.engagementdate.ToLongDateString();            
              txtmarrydate.Text = (_Mry_personalbumDetails.marrydate.Year == Utils.MinDate.Year)? "" : _Mry_personalbumDetails.marrydate.ToLongDateString();            
              txtphotographcom.Text = _Mry_personalbumDetails.photographcom;            
              txtcameraman.Text = _Mry_personalbumDetails.cameraman;            
              txtdescr.Text = _Mry_personalbumDetails.descr;
              // The bool is written as its text, True or False, so the drop-down values must match
              // those strings. The submit converts the value back with Convert.ToBoolean.
              ddlDisp.SelectedValue = _Mry_personalbumDetails.isopen.ToString();
      
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Mry_personalbum bll = new Mry_personalbum())
        {
            if (Request.QueryString["id"] != null)
            {
                _Mry_personalbumDetails = bll.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (_Mry_personalbumDetails == null || _Mry_personalbumDetails.puid != Utils.GetLoginedUserDescr().uid)
                {
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
            }
            else//add model
            {
                _Mry_personalbumDetails = new Mry_personalbumDetails();
                _Mry_personalbumDetails.picurl = "";
                _Mry_personalbumDetails.createdate = DateTime.Now;                
            }
           // Both owner ids come from the current login, not from the stored record. picurl,
           // createdate, photocount and clicks come from the object loaded or set above, so an
           // edit keeps them. Dates are parsed with Convert.ToDateTime from the box text, such as
           // the ToLongDateString output written on load.
           _Mry_personalbumDetails.Fill(Utils.GetLoginedUserDescr().uid, Utils.GetLoginedUserDescr().bbsUid, Convert.ToInt32(Utils.GetLastId(hidCid.Value)), txtalbumname.Text, txtbride.Text, txtbridegroom.Text, txtengagementdate.Text == "" ? Utils.MinDate : Convert.ToDateTime(txtengagementdate.Text), txtmarrydate.Text == "" ? Utils.MinDate : Convert.ToDateTime(txtmarrydate.Text), txtphotographcom.Text, txtcameraman.Text, _Mry_personalbumDetails.picurl, txtdescr.Text, _Mry_personalbumDetails.createdate, _Mry_personalbumDetails.photocount, _Mry_personalbumDetails.clicks, Convert.ToBoolean(ddlDisp.SelectedValue));
            if (Request.QueryString["id"] != null)
            {
                bll.Update(_Mry_personalbumDetails);
                Utils.ShowUCenterMessage("修改个人相册成功", "Photos.aspx?albumid=" + _Mry_personalbumDetails.albumid.ToString());
            }
            else
            {
                // The new albumid returned by Add is used in the redirect link.
                _Mry_personalbumDetails.albumid = (int)bll.Add(_Mry_personalbumDetails);                
                Utils.ShowUCenterMessage("添加个人相册成功", "Photos.aspx?albumid=" + _Mry_personalbumDetails.albumid.ToString());
            }
       }
    }
}
