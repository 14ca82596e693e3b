/*
 * Add/edit form for a comment on a news item. On first load with an id, Page_Load copies the
 * comment's fields, including post date and IP, into text boxes. btnOK_Click parses them back
 * through Fill and calls Update when there is an id, or Add otherwise.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class Mry_newscommentManage : System.Web.UI.Page
{
	protected const string PageTitle = "资讯信息留言";
	protected Marry.DAL.Details.Mry_newscommentDetails _Mry_newscommentDetails = new Marry.DAL.Details.Mry_newscommentDetails();
	
    protected void Page_Load(object sender, EventArgs e)
	{
        if (Request.QueryString["id"] == null)
        {
            Title = "新增资讯信息留言 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改资讯信息留言 | " + ConfigurationManager.AppSettings["app_name"];
        }

        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_newscomment dal = new Marry.DAL.Mry_newscomment())
                {
                    _Mry_newscommentDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    
                    txtnewsid.Text = Convert.ToString(_Mry_newscommentDetails.newsid);
                    txtbbsuid.Text = Convert.ToString(_Mry_newscommentDetails.bbsuid);
                    txtpostname.Text = Convert.ToString(_Mry_newscommentDetails.postname);
                    txtcontent.Text = Convert.ToString(_Mry_newscommentDetails.content);
                    // The date is turned into text with the current culture, and btnOK_Click
                    // parses it back with that same culture.
                    txtpostdate.Text = Convert.ToString(_Mry_newscommentDetails.postdate);
                    txtip.Text = Convert.ToString(_Mry_newscommentDetails.ip);
                }
            }
        }
	}

	protected void btnOK_Click(object sender, EventArgs e)
	{
		using (Marry.DAL.Mry_newscomment dal = new Marry.DAL.Mry_newscomment())
		{
			if (Request.QueryString["id"] != null)
			{
				// The record is reloaded so Update acts on the stored row; a new comment fills the
				// empty field object instead.
				_Mry_newscommentDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
			}
					// txtnewsid and txtbbsuid must be integers and txtpostdate a date the current
					// culture can parse. Otherwise Convert throws before anything is saved.
					_Mry_newscommentDetails.Fill(Convert.ToInt32(txtnewsid.Text),Convert.ToInt32(txtbbsuid.Text),txtpostname.Text,txtcontent.Text,Convert.ToDateTime(txtpostdate.Text),txtip.Text);

			if (Request.QueryString["id"] != null)
			{
				dal.Update(_Mry_newscommentDetails);
			}
			else
			{
				dal.Add(_Mry_newscommentDetails);
			}
		}
	}
}
