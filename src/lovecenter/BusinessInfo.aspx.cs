/*
 * Shows and saves the business profile of the logged-in user, including three long text fields
 * kept in data files and up to three uploaded images. Page_Load fills the form from the stored
 * record. btnOK_Click loads the record again, gives it file names where they are still empty and
 * writes the text files. It then refills every field with Fill, resizes any uploaded images into
 * files named after the logo or the user id, and saves with Update. An early return on a bad image
 * type skips Update, so none of the form changes are stored.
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
using System.Web.Profile;
using Marry.DAL.Details;
using Marry.DAL.Collection;
using Marry.DAL.Base;

public partial class lovecenter_BusinessInfo : System.Web.UI.Page
{
    protected const string PageTitle = "我的资料";
    /// <summary>
    /// Each request gets a new instance, so the record is read again on postback instead of relying
    /// on this field.
    /// </summary>
    protected Marry.DAL.Details.Mry_businessuserDetails _Mry_businessuserDetails = new Marry.DAL.Details.Mry_businessuserDetails();
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "修改我的资料 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            // Person users are sent a message here; business users go on to load their record.
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
                Utils.ShowUCenterMessage("非法操作，您是个人用户", "");

            using (Marry.DAL.Mry_businessuser DAL = new Marry.DAL.Mry_businessuser())
            {
                _Mry_businessuserDetails = DAL.GetDetails(Utils.GetLoginedUserDescr().uid);

                // The two category ids travel as one "parentcid,cid" string, e.g. "3,17", which
                // btnOK_Click splits back into two numbers.
                hidCid.Value = string.Format("{0},{1}", _Mry_businessuserDetails.parentcid, _Mry_businessuserDetails.cid);
                txtcompanyname.Text = _Mry_businessuserDetails.companyname;
                txtofficetimes.Text = _Mry_businessuserDetails.officetimes;
                txttel.Text = _Mry_businessuserDetails.tel;
                txtmobile.Text = _Mry_businessuserDetails.mobile;
                txtsiteurl.Text = _Mry_businessuserDetails.siteurl;
                txtaddress.Text = _Mry_businessuserDetails.address;
                // Province and city share one hidden value in the same comma-joined form, split
                // again on save.
                hidArea.Value = string.Format("{0},{1}", _Mry_businessuserDetails.privince, _Mry_businessuserDetails.city);

                txtqq.Text = _Mry_businessuserDetails.qq;
                txtmsn.Text = _Mry_businessuserDetails.msn;
                txtcontact.Text = _Mry_businessuserDetails.contact;

                // The record holds only file names; GetFileData turns each name into the file's
                // text for the editor.
                txtdescrfile.Value = Utils.GetFileData(_Mry_businessuserDetails.descrfile);
                txtpricesfile.Value = Utils.GetFileData(_Mry_businessuserDetails.pricesfile);
                txtsolutionsfile.Value = Utils.GetFileData(_Mry_businessuserDetails.solutionsfile);

                // When the profile has no email, the address is taken from the dnt_users row
                // matched by bbsuid; Rows[0] needs that row to exist.
                if(_Mry_businessuserDetails.email=="")
                    txtEmail.Text = DAL.SelectTable("select email from dbo.dnt_users where uid = " + _Mry_businessuserDetails.bbsuid).Rows[0][0].ToString();
                else
                    txtEmail.Text =_Mry_businessuserDetails.email;

                txtFax.Text = _Mry_businessuserDetails.fax;
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_businessuser DAL = new Marry.DAL.Mry_businessuser())
        {
            _Mry_businessuserDetails = DAL.GetDetails(Utils.GetLoginedUserDescr().uid);
            // A logo name is made once and kept. Later uploads reuse it as the base path, so new
            // images replace the old files.
            if (_Mry_businessuserDetails.logo == "")
                _Mry_businessuserDetails.logo = Utils.GetTempFilename() + ".jpg";
            // Each empty file name gets a new GUID-based file created by WriteDataFile, and the
            // returned name is stored in the record.
            if (_Mry_businessuserDetails.descrfile == "")
                _Mry_businessuserDetails.descrfile = Utils.WriteDataFile(Utils.GetGUID() + ".txt", "info", txtdescrfile.Value, true);
            if (_Mry_businessuserDetails.pricesfile == "")
                _Mry_businessuserDetails.pricesfile = Utils.WriteDataFile(Utils.GetGUID() + ".txt", "info", txtdescrfile.Value, true);
            if (_Mry_businessuserDetails.solutionsfile == "")
                _Mry_businessuserDetails.solutionsfile = Utils.WriteDataFile(Utils.GetGUID() + ".txt", "info", txtdescrfile.Value, true);

            // The files are always rewritten with the submitted text, whether or not they were
            // just created.
            Utils.WriteDataFile(_Mry_businessuserDetails.descrfile, txtdescrfile.Value);
            Utils.WriteDataFile(_Mry_businessuserDetails.pricesfile, txtpricesfile.Value);
            Utils.WriteDataFile(_Mry_businessuserDetails.solutionsfile, txtsolutionsfile.Value);

            // Both hidden values must hold two comma-separated parts. A value without a comma
            // makes index 1 throw, and an empty part makes Convert.ToInt32 throw.
            string[] cids = hidCid.Value.Split(',');
            string[] areas = hidArea.Value.Split(',');

            // Fill sets every column, so fields not on the form are passed back unchanged from the
            // record just loaded.
            _Mry_businessuserDetails.Fill(
                Convert.ToInt32(cids[0]),
                Convert.ToInt32(cids[1]),
                Utils.GetLoginedUserDescr().userid,
                txtcompanyname.Text,
                _Mry_businessuserDetails.logo,
                _Mry_businessuserDetails.viplevel,
                txtofficetimes.Text,
                txttel.Text,
                txtFax.Text,
                txtEmail.Text,
                txtmobile.Text,
                txtsiteurl.Text,
                txtaddress.Text,
                areas[0],
                areas[1],
                txtqq.Text,
                txtmsn.Text,
                txtcontact.Text,
                _Mry_businessuserDetails.descrfile,
                _Mry_businessuserDetails.pricesfile,
                _Mry_businessuserDetails.solutionsfile,
                _Mry_businessuserDetails.joindate,
                _Mry_businessuserDetails.gradevotes,
                _Mry_businessuserDetails.totalgrade,
                _Mry_businessuserDetails.grade,
                _Mry_businessuserDetails.visits,
                _Mry_businessuserDetails.lastvisitIP,
                _Mry_businessuserDetails.lastvisits,
                _Mry_businessuserDetails.albumcount,
                _Mry_businessuserDetails.photocount,
                _Mry_businessuserDetails.couponcount);

            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(FileUpload1.PostedFile.FileName))
                {
                    Utils.ShowUCenterMessage("错误的文件类型");
                    return;
                }

                // The upload is saved beside its target under a "_src" name. For a logo "a.jpg"
                // and an upload "b.png", it is saved as a.jpg_src.png and resized into a.jpg.
                string imagePath = Server.MapPath("~/uploadfiles/") + _Mry_businessuserDetails.logo;
                string srcFile = imagePath + "_src" + System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(srcFile)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(srcFile));
                FileUpload1.SaveAs(srcFile);

                // The main logo is scaled into a 200 by 200 bound.
                Utils.ZoomImage(srcFile, imagePath, 200, 200);
                //create small
                if (FileUpload3.PostedFile.ContentLength == 0)
                {
                    if (!System.IO.File.Exists(imagePath + "_small.jpg"))
                    {
                        Utils.ZoomImageCut(srcFile, imagePath + "_small.jpg", 120, 60);
                    }
                }

                // The "_src" copy is only temporary and is removed once the resized file exists.
                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }
            }

            //小图的生成
            if (FileUpload3.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(FileUpload3.PostedFile.FileName))
                {
                    Utils.ShowUCenterMessage("错误的文件类型");
                    return;
                }

                string imagePath = Server.MapPath("~/uploadfiles/") + _Mry_businessuserDetails.logo + "_small.jpg";
                string srcFile = imagePath + "_src" + System.IO.Path.GetExtension(FileUpload3.PostedFile.FileName);
                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(srcFile)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(srcFile));
                FileUpload3.SaveAs(srcFile);

                Utils.ZoomImageCut(srcFile, imagePath, 120, 60);

                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }
            }

            if (FileUpload2.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(FileUpload2.PostedFile.FileName))
                {
                    Utils.ShowUCenterMessage("错误的文件类型");
                    return;
                }

                // The sign banner is named by buid rather than the logo name and cut to 950 by
                // 150.
                string imagePath = Server.MapPath("~/uploadfiles/sign/") + _Mry_businessuserDetails.buid + ".jpg";
                string srcFile = imagePath + "_src" + System.IO.Path.GetExtension(FileUpload2.PostedFile.FileName);
                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(srcFile)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(srcFile));
                FileUpload2.SaveAs(srcFile);

                Utils.ZoomImageCut(srcFile, imagePath, 950, 150);

                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }
            }

            // Update runs only after all uploads succeed, so the stored record and the image files
            // change together.
            DAL.Update(_Mry_businessuserDetails);

            Utils.ShowUCenterMessage("修改我的资料成功");
        }
    }
}
