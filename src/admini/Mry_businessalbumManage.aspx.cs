/*
 * Add/edit form for a business album. On first load with an id, Page_Load copies the record's
 * fields into text boxes. btnOK_Click reads the boxes back through Fill and calls Update when
 * there is an id, or Add otherwise.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class Mry_businessalbumManage : System.Web.UI.Page
{
	protected const string PageTitle = "商家相册";
	/// <summary>
	/// Starts empty, so when there is no id, btnOK_Click fills a new object and adds it.
	/// </summary>
	protected Marry.DAL.Details.Mry_businessalbumDetails _Mry_businessalbumDetails = new Marry.DAL.Details.Mry_businessalbumDetails();
	
    protected void Page_Load(object sender, EventArgs e)
	{
        if (Request.QueryString["id"] == null)
        {
            Title = "新增商家相册 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改商家相册 | " + ConfigurationManager.AppSettings["app_name"];
        }

        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_businessalbum dal = new Marry.DAL.Mry_businessalbum())
                {
                    _Mry_businessalbumDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    
                    txtbuid.Text = Convert.ToString(_Mry_businessalbumDetails.buid);
                    txtalbumname.Text = Convert.ToString(_Mry_businessalbumDetails.albumname);
                    // The thumbnail box shows and sets the album's picurl field.
                    txtthumbnailurl.Text = Convert.ToString(_Mry_businessalbumDetails.picurl);
                    txtphotocount.Text = Convert.ToString(_Mry_businessalbumDetails.photocount);
                    txtcid.Text = Convert.ToString(_Mry_businessalbumDetails.cid);
                    txtgrade.Text = Convert.ToString(_Mry_businessalbumDetails.grade);
                }
            }
        }
	}

	protected void btnOK_Click(object sender, EventArgs e)
	{
		using (Marry.DAL.Mry_businessalbum dal = new Marry.DAL.Mry_businessalbum())
		{
			if (Request.QueryString["id"] != null)
			{
				// The record is reloaded from the database on postback because page fields do not
				// keep their values between requests.
				_Mry_businessalbumDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
			}
					// Every numeric box must hold an integer. Convert.ToInt32 throws
					// FormatException on empty or non-numeric text, and that happens before Update
					// or Add runs.
					_Mry_businessalbumDetails.Fill(Convert.ToInt32(txtbuid.Text),txtalbumname.Text,txtthumbnailurl.Text,Convert.ToInt32(txtphotocount.Text),Convert.ToInt32(txtcid.Text),Convert.ToInt32(txtgrade.Text));

			// Neither branch redirects or shows a message, so the form posts back to itself after
			// saving.
			if (Request.QueryString["id"] != null)
			{
				dal.Update(_Mry_businessalbumDetails);
			}
			else
			{
				dal.Add(_Mry_businessalbumDetails);
			}
		}
	}
}
