/*
 * Add/edit form for an advertisement, found either by id or by a keyword matched against its
 * keywords column. On first load Page_Load copies the record into text boxes and the rbl0/rbl1
 * pair, and for a news ad it shows the linked news title. btnOK_Click finds the record the same
 * way, picks a picture file name, saves any upload under ~/uploadfiles/, makes sure the URL has a
 * scheme, then calls Update or Add. btnFindNews_Click and rptFound_ItemCommand let the admin
 * search news by title and pick one into txtnewsid and txtNewsName.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Marry.DAL.Details;
using Marry.DAL;
using Marry.DAL.EntityBase;

public partial class Mry_adsManage : System.Web.UI.Page
{
	protected const string PageTitle = "广告信息";
	protected Marry.DAL.Details.Mry_adsDetails _Mry_adsDetails = new Marry.DAL.Details.Mry_adsDetails();
	
    protected void Page_Load(object sender, EventArgs e)
	{
        // A keyword in the query string counts as editing, exactly as an id does.
        if (Request.QueryString["id"] == null && Request.QueryString["keyword"] == null)
        {
            Title = "新增广告信息 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改广告信息 | " + ConfigurationManager.AppSettings["app_name"];
        }

        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null || Request.QueryString["keyword"] != null)
            {
                using (Mry_ads dal = new Mry_ads())
                {
                    DataRowCollection adRows;
                    // When both keyword and id are present, the keyword lookup is used and the id
                    // is ignored.
                    if (Request.QueryString["keyword"] != null)
                    {
                        adRows = FindAdsByKeyword(dal, Request.QueryString["keyword"]);

                        // Only the first matching row is used; with several matches, which one
                        // comes first depends on the database, since the query has no ORDER BY.
                        if (adRows.Count > 0)
                        {
                            _Mry_adsDetails = new Marry.DAL.Details.Mry_adsDetails(adRows[0]);
                        }
                        else
                        {
                            // Response.End stops the request here, so the field-filling code below
                            // never sees an empty record.
                            Response.Write("没有找到相应信息");
                            Response.End();
                        }
                    }
                    else
                    {
                        _Mry_adsDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    }
                    txtkeywords.Text = Convert.ToString(_Mry_adsDetails.keywords);
                    txtchsname.Text = Convert.ToString(_Mry_adsDetails.chsname);
                    txturl.Text = Convert.ToString(_Mry_adsDetails.url);

                    txtnewsid.Text = _Mry_adsDetails.newsid.ToString();
                    // rbl0 marks a news ad and rbl1 any other ad; exactly one of them is checked.
                    rbl0.Checked = _Mry_adsDetails.isnews;
                    rbl1.Checked = !_Mry_adsDetails.isnews;
                    txtDispText.Text = _Mry_adsDetails.disptext;

                    if (_Mry_adsDetails.isnews)
                    {
                        Mry_news mry_news = new Mry_news(dal.Conn);
                        Marry.DAL.Details.Mry_newsDetails news_detail = mry_news.GetDetails(_Mry_adsDetails.newsid);
                        // If the linked news item is not found, txtNewsName is left blank.
                        if (news_detail != null)
                        {
                            txtNewsName.Text = news_detail.title;
                        }
                    }
                }
            }
        }
	}

	protected void btnOK_Click(object sender, EventArgs e)
	{
		using (Mry_ads dal = new Mry_ads())
		{
            DataRowCollection adRows;
			if (Request.QueryString["id"] != null)
			{
				_Mry_adsDetails = dal.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
			}
            else if (Request.QueryString["keyword"] != null)
            {

                adRows = FindAdsByKeyword(dal, Request.QueryString["keyword"]);
                if (adRows.Count > 0)
                {
                    _Mry_adsDetails = new Marry.DAL.Details.Mry_adsDetails(adRows[0]);
                }
                else
                {
                    Response.Write("没有找到相应信息");
                    Response.End();
                }

            }
            else
            {
                // A new ad starts with an empty picurl, so the next condition always picks a fresh
                // file name when a file is uploaded.
                _Mry_adsDetails.picurl = "";
            }

            // A new file name is made when the stored name is missing, contains "adimage", or has
            // a different extension from the upload. Otherwise the upload overwrites the existing
            // file under its old name. Example: stored x.gif with upload b.jpg means the
            // extensions differ, so the file becomes a temp name plus ".jpg".
            if (_Mry_adsDetails.picurl == null || _Mry_adsDetails.picurl == "" || _Mry_adsDetails.picurl.IndexOf("adimage")>-1 || Path.GetExtension(_Mry_adsDetails.picurl) != Path.GetExtension(FileUpload1.PostedFile.FileName))
            {
                if (FileUpload1.PostedFile.ContentLength > 0)
                {
                    _Mry_adsDetails.picurl = Utils.GetTempFilename() + Path.GetExtension(FileUpload1.PostedFile.FileName);
                }
            }
            string filepath = Server.MapPath("~/uploadfiles/") + _Mry_adsDetails.picurl;
            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(FileUpload1.PostedFile.FileName))
                {
                    Response.End();
                    return;
                }
                // An old file at the target path is deleted before SaveAs writes there.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                if (!Directory.Exists(Path.GetDirectoryName(filepath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                }
                FileUpload1.SaveAs(filepath);
            }
            if (txturl.Text.ToLower().IndexOf("http://") == -1 && txturl.Text.ToLower().IndexOf("https://") == -1)
            {
                txturl.Text = "http://" + txturl.Text;
            }

            // txtnewsid is parsed only for news ads, so it may be empty otherwise. For a news ad,
            // non-numeric text makes Convert.ToInt32 throw FormatException before any save.
            _Mry_adsDetails.Fill(txtkeywords.Text, txtchsname.Text, txtDispText.Text, rbl0.Checked ? Convert.ToInt32(txtnewsid.Text) : 0, rbl0.Checked, _Mry_adsDetails.picurl, txturl.Text);

            if (Request.QueryString["id"] != null || Request.QueryString["keyword"] != null)            
			{
				dal.Update(_Mry_adsDetails);
                AdminUtils.ShowMessage("修改广告信息成功","Mry_adslist.aspx");
            }
			else
			{
				dal.Add(_Mry_adsDetails);
                AdminUtils.ShowMessage("添加广告信息成功", "Mry_adslist.aspx");
            }
		}
	}

    /// <summary>
    /// Returns every ad whose keywords contain the given text, using a LIKE pattern with % on both
    /// sides. The rows are copied into a DataTable, so the reader can be closed before they are
    /// used.
    /// </summary>
    private static DataRowCollection FindAdsByKeyword(Mry_ads dal, string keyword)
    {
        DataTable table = new DataTable();
        using (IDataReader reader = dal.BuildCommand("select * from Mry_ads where keywords like @keyword",
            new System.Data.SqlClient.SqlParameter("keyword", "%" + keyword + "%")).ExecuteReader())
        {
            table.Load(reader);
        }
        return table.Rows;
    }

    protected void btnFindNews_Click(object sender, EventArgs e)
    {
        using (Mry_news dal = new Mry_news())
        {
            QueryParamsCollection querys = new QueryParamsCollection();
            querys.Add("title", "%" + txtFindKeywords.Text + "%", QueryMethodOperator.Like, QueryDataType.String);
            int total = 0;

            // Binds at most the first 100 matches from page 1. One variable receives both ref
            // results because neither is read afterwards.
            rptFound.DataSource = dal.GetDataSource(1, 100, ref total, ref total, querys);
            rptFound.DataBind();
            rptFound.Visible = true;
        }
    }
    /// <summary>
    /// Picking a result stores its CommandArgument as the news id and its CommandName as the title,
    /// then hides the result list.
    /// </summary>
    protected void rptFound_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        txtnewsid.Text = e.CommandArgument.ToString();
        txtNewsName.Text = e.CommandName;
        rptFound.Visible = false;
    }
}
