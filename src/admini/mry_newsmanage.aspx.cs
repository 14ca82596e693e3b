/*
 * Adds or edits a news item whose body is kept in a separate text file, with an optional list
 * image. On the first GET with an id, Page_Load fills the form from the record and its content
 * file. btnOK_Click can copy remote images in the body to local files through FilterContentImages,
 * then writes the content file and fills the record. It next stores an uploaded picture in up to
 * three sizes, or else takes the thumbnail from the first copied image, and finally updates or
 * adds the record.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Configuration;
using Marry.DAL;
using Marry.DAL.Generic;
using Marry.DAL.Construction;

public partial class admin_NewsManage : System.Web.UI.Page
{
    #region 页面参数
    protected const string PageTitle = "新闻";

    #endregion
    protected Marry.DAL.Details.Mry_newsDetails mry_newsDetails = new Marry.DAL.Details.Mry_newsDetails();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (Request.QueryString["id"] == null)
            Title = "新增新闻 | " + ConfigurationManager.AppSettings["app_name"];
        else
            Title = "修改新闻 | " + ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            Marry.DAL.Mry_news DAL = new Marry.DAL.Mry_news();
            mry_newsDetails = DAL.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            // The hidden field carries both category ids as "parentcid,cid", the format
            // btnOK_Click splits again.
            cIds.Value = string.Format("{0},{1}", mry_newsDetails.parentcid, mry_newsDetails.cid);
            txtTitle.Text = mry_newsDetails.title.ToString();
            txtdescr.Text = mry_newsDetails.descr.ToString();
            txtkeywords.Text = mry_newsDetails.keywords.ToString();
            txtnewssource.Text = mry_newsDetails.newssource.ToString();
            txteditorname.Text = mry_newsDetails.editorname.ToString();
            // The editor gets the body read from the content file named in the record, not from
            // the record itself.
            editContent.Value = Utils.GetFileData(mry_newsDetails.contentfile);
            chkrecommand.Checked = mry_newsDetails.recommand;
            DAL.Dispose();
        }
    }
    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        using (Marry.DAL.Mry_news DAL = new Marry.DAL.Mry_news())
        {
            string Content = editContent.Value;
            string SmallImage = "";
            if (chkAutoCopy.Checked)
            {
                Content = FilterContentImages(Content, ref SmallImage);
            }

            if (Request.QueryString["id"] != null)
            {
                mry_newsDetails = DAL.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                Utils.WriteDataFile(mry_newsDetails.contentfile, Content);
            }
            else
            {
                mry_newsDetails.picurl = "";
                // A new item gets a GUID-named .txt file under news, and the returned value is
                // kept as contentfile. picurl is blanked so the upload step below generates a new
                // image name.
                mry_newsDetails.contentfile = Utils.WriteDataFile(Utils.GetGUID() + ".txt", "news", Content, true);
                mry_newsDetails.postdate = DateTime.Now;
            }
            if (txtdescr.Text == "")
            {
                // An empty description is derived from the HTML-decoded body, shortened by
                // Utils.GetShortText to 200. The box is updated so that Fill picks up the result.
                txtdescr.Text = Utils.GetShortText(Utils.HtmlDecode(Content), 200);
            }

            // For "3,17" the parent category is 3 and the category is 17; a value without a comma
            // throws IndexOutOfRangeException at strIds[1].
            string[] strIds = cIds.Value.Split(',');
            // picurl is passed as it stands now. The upload or SmallImage steps below assign it
            // afterwards on the same object, and that later value is what gets saved.
            mry_newsDetails.Fill(
                Convert.ToInt32(strIds[0]),
                Convert.ToInt32(strIds[1]), 
                txtTitle.Text,
                txtdescr.Text, 
                txtkeywords.Text, 
                DateTime.Now, 
                txtnewssource.Text, 
                txteditorname.Text, 
                mry_newsDetails.contentfile, 
                mry_newsDetails.browsecount, 0, 
                mry_newsDetails.picurl, 
                chkrecommand.Checked);

            //如果上传图片
            if (FileUpload1.PostedFile.ContentLength > 0)
            {

                #region 图片上传
                if (!Utils.IsImageUrl(FileUpload1.PostedFile.FileName))
                {
                    // If Utils.IsImageUrl rejects the file name, the response ends here and the
                    // record is neither updated nor added.
                    Response.End();
                    return;
                }
                // 如果以前图片存在,则不修改新闻图片名称
                if (mry_newsDetails.picurl == "")
                    mry_newsDetails.picurl = Utils.GetTempFilename() + ".jpg";
                string realpath = Server.MapPath("~/uploadfiles/" + mry_newsDetails.picurl);

                // For picurl "a.jpg" and an upload "p.png", the temporary file is
                // ".../uploadfiles/a.jpg_src.png"; an earlier leftover with that name is removed
                // first.
                string TmpFile = realpath + "_src" + System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                // 删除已上传图片
                if (File.Exists(TmpFile))
                {
                    File.Delete(TmpFile);
                }

                if (!Directory.Exists(Path.GetDirectoryName(TmpFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(TmpFile));
                }
                // 上传新图片
                FileUpload1.SaveAs(TmpFile);

                // The 100x100 image is written under picurl itself. The two larger variants are
                // made only for recommended items, at the same path with a size suffix appended.
                Utils.ZoomImageCut(TmpFile, realpath, 100, 100);
                if (chkrecommand.Checked)
                {
                    Utils.ZoomImageCut(TmpFile, realpath + "_265x160.jpg", 265, 160);
                }
                if (chkrecommand.Checked)
                {
                    Utils.ZoomImageCut(TmpFile, realpath + "_190x100.jpg", 190, 100);
                }
                // 删除中间值
                if (File.Exists(TmpFile))
                {
                    File.Delete(TmpFile);
                }
                #endregion

            }
            else if (SmallImage != "")
            {
                // A thumbnail from copied content is used only when no file was uploaded, so an
                // upload takes precedence.
                mry_newsDetails.picurl = SmallImage;
            }
            
            if (Request.QueryString["id"] != null)
            {
                DAL.Update(mry_newsDetails);
                AdminUtils.ShowMessage("修改新闻资料成功", "mry_newslist.aspx");
            }
            else
            {
                DAL.Add(mry_newsDetails);
                AdminUtils.ShowMessage("添加新闻资料成功", "mry_newslist.aspx");
            }
        }
    }
    public string FilterContentImages(string Content, ref string SmallImage)
    {
        // Link tags are removed while their inner text stays.
        Content = System.Text.RegularExpressions.Regex.Replace(Content, @"<a.+?>", "", RegexOptions.IgnoreCase);
        Content = System.Text.RegularExpressions.Regex.Replace(Content, @"</a>", "", RegexOptions.IgnoreCase);
        bool IsFirstImage = true;
        // Matching runs on a copy with line breaks stripped, so tags split over lines still match,
        // but replacements are made in Content itself.
        System.Text.RegularExpressions.MatchCollection MatchImages = System.Text.RegularExpressions.Regex.Matches(Content.Replace("\n", "").Replace("\r", ""), @"<img.+?src\=[""']?(?<img>.+?)[""'>].*?\>", RegexOptions.IgnoreCase);
        if (MatchImages.Count > 0)
        {
            foreach (Match m in MatchImages)
            {
                string url = m.Groups["img"].Value;
                if (url.IndexOf(":") != -1 && url.ToLower().IndexOf("peldano.com") <= -1)
                {
                    string NewFileUrl = "/uploadfiles/" + Utils.GetTempFilename() + ".jpg";
                    string realpath = Server.MapPath("~" + NewFileUrl);
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(realpath)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(realpath));
                    }

                    // The URL is swapped for the local path before the download, and
                    // String.Replace changes every occurrence of it in the body.
                    Content = Content.Replace(m.Groups["img"].Value, NewFileUrl);
                    try
                    {
                        WebClient mywebclient = new WebClient();
                        mywebclient.Headers.Add("Referer", url);
                        mywebclient.Headers.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 2.0.50727;)");

                        mywebclient.DownloadFile(url, realpath + "_bak.jpg");
                        if (IsFirstImage)
                        {
                            Utils.ZoomImageCut(realpath + "_bak.jpg", realpath + "_100x100.jpg", 100, 100);
                            // For NewFileUrl "/uploadfiles/t.jpg" the thumbnail is
                            // t.jpg_100x100.jpg, stored relative to uploadfiles like picurl.
                            // IsFirstImage turns false only after this step succeeds.
                            SmallImage = NewFileUrl.Replace("/uploadfiles/", "") + "_100x100.jpg";
                            IsFirstImage = false;
                        }

                        // The file the body now points to is the download passed through
                        // Utils.ZoomImage with 560 for both width and height.
                        Utils.ZoomImage(realpath + "_bak.jpg", realpath, 560, 560, true);
                    }
                    catch (Exception ex)
                    {

                        // A failed download or resize reaches btnOK_Click before any content file
                        // is written, so nothing is saved.
                        throw ex;
                    }
                    finally
                    {
                        if (File.Exists(realpath + "_bak.jpg"))
                        {
                            File.Delete(realpath + "_bak.jpg");
                        }
                    }
                }

            }
        }
        return Content;
    }
}
