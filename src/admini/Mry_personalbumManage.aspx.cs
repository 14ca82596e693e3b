/*
 * Adds or edits one personal album record through a form of text boxes. With an id in the query
 * string, the first GET copies the stored record into the boxes. On save, btnOK_Click reloads that
 * record, overwrites the editable fields from the boxes and updates it; without an id, it fills a
 * fresh details object and adds it. _Mry_personalbumDetails is created anew for each request, so
 * only the id in the URL links the load to the save.
 */
using System;
using System.Web;
using System.Configuration;
using Marry.DAL;
using Marry.DAL.Generic;
using Marry.DAL.Construction;

public partial class Mry_personalbumManage : System.Web.UI.Page
{
    #region 页面参数
	protected const string PageTitle = "个人相册";
	
	#endregion
	
	protected Marry.DAL.Details.Mry_personalbumDetails _Mry_personalbumDetails = new Marry.DAL.Details.Mry_personalbumDetails();
	
	
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (Request.QueryString["id"] == null)
            Title = "新增个人相册 | " + ConfigurationManager.AppSettings["app_name"];
        else
            Title = "修改个人相册 | " + ConfigurationManager.AppSettings["app_name"];
        //如果不是回发,并且ID号不为空
        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            using(Marry.DAL.Mry_personalbum DAL = new Marry.DAL.Mry_personalbum())
            {		
				// The id must parse as an integer. Dates and numbers are shown via
				// Convert.ToString in the server's culture format, which the save step parses back
				// with Convert.ToDateTime and Convert.ToInt32.
				_Mry_personalbumDetails = DAL.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
				txtpuid.Text = Convert.ToString(_Mry_personalbumDetails.puid);
				txtcid.Text = Convert.ToString(_Mry_personalbumDetails.cid);
				txtalbumname.Text = Convert.ToString(_Mry_personalbumDetails.albumname);
				txtbride.Text = Convert.ToString(_Mry_personalbumDetails.bride);
				txtbridegroom.Text = Convert.ToString(_Mry_personalbumDetails.bridegroom);
				txtengagementdate.Text = Convert.ToString(_Mry_personalbumDetails.engagementdate);
				txtmarrydate.Text = Convert.ToString(_Mry_personalbumDetails.marrydate);
				txtphotographcom.Text = Convert.ToString(_Mry_personalbumDetails.photographcom);
				txtcameraman.Text = Convert.ToString(_Mry_personalbumDetails.cameraman);
				txtpicurl.Text = Convert.ToString(_Mry_personalbumDetails.picurl);
				txtdescr.Text = Convert.ToString(_Mry_personalbumDetails.descr);
				txtcreatedate.Text = Convert.ToString(_Mry_personalbumDetails.createdate);
				txtphotocount.Text = Convert.ToString(_Mry_personalbumDetails.photocount);
			}
        }
    }

    /// <summary>
    /// 新增/修改按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        using(Marry.DAL.Mry_personalbum DAL = new Marry.DAL.Mry_personalbum())
        {
            if(Request.QueryString["id"] != null)
            {
				// Reloading the stored record lets bbsuid, clicks and isopen pass through Fill
				// unchanged, since the form has no boxes for them. When adding, they keep whatever
				// the new details object holds.
				_Mry_personalbumDetails= DAL.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            // Any box that fails Convert.ToInt32 or Convert.ToDateTime throws here, so neither
            // Update nor Add runs.
            _Mry_personalbumDetails.Fill(
				Convert.ToInt32(txtpuid.Text), 
				_Mry_personalbumDetails.bbsuid, 
				Convert.ToInt32(txtcid.Text), 
				txtalbumname.Text, 
				txtbride.Text, 
				txtbridegroom.Text, 
				Convert.ToDateTime(txtengagementdate.Text), 
				Convert.ToDateTime(txtmarrydate.Text), 
				txtphotographcom.Text, 
				txtcameraman.Text, 
				txtpicurl.Text, 
				txtdescr.Text, 
				Convert.ToDateTime(txtcreatedate.Text), 
				Convert.ToInt32(txtphotocount.Text), 
				_Mry_personalbumDetails.clicks, 
				_Mry_personalbumDetails.isopen);
		    // No redirect or message follows the save, so the form stays on screen.
		    if(Request.QueryString["id"] != null)
            {
                DAL.Update(_Mry_personalbumDetails);
            }
            else
            {
                DAL.Add(_Mry_personalbumDetails);
            }
        }
    }
}
