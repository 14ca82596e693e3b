/*
 * Edits the person profile of the logged-in user: the engagement and marriage dates and a face
 * image. Page_Load shows only the dates that are set. btnOK_Click loads the record again, applies
 * any entered dates, resizes an uploaded face into a 150 by 150 bound and saves with Update.
 * Business users get a message as soon as the page loads.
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

public partial class lovecenter_PersonInfo : System.Web.UI.Page
{
    protected const string PageTitle = "个人资料";
    /// <summary>
    /// Each request gets a new instance, so btnOK_Click reads the record again and does not rely on
    /// this field.
    /// </summary>
    protected Marry.DAL.Details.Mry_personuserDetails _Mry_personuserDetails = new Marry.DAL.Details.Mry_personuserDetails();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Business)
            Utils.ShowUCenterMessage("抱歉，您不是个人用户。");

        Title = "修改个人资料 | " + ConfigurationManager.AppSettings["app_name"];

        if (!IsPostBack)
        {
            using (Marry.DAL.Mry_personuser DAL = new Marry.DAL.Mry_personuser())
            {
                _Mry_personuserDetails = DAL.GetDetails(Utils.GetLoginedUserDescr().uid);

                // A date whose year equals Utils.MinDate's year counts as unset, and its box stays
                // empty instead of showing that year.
                if (_Mry_personuserDetails.engagementdate.Year != Utils.MinDate.Year)
                    txtengagementdate.Text = _Mry_personuserDetails.engagementdate.ToString("yyyy-MM-dd");
                if (_Mry_personuserDetails.marrydate.Year != Utils.MinDate.Year)
                    txtmarrydate.Text = _Mry_personuserDetails.marrydate.ToString("yyyy-MM-dd");
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_personuser DAL = new Marry.DAL.Mry_personuser())
        {
            _Mry_personuserDetails = DAL.GetDetails(Utils.GetLoginedUserDescr().uid);
            // An empty box leaves the stored date as it is, so clearing a box on the form does not
            // clear the date.
            if (txtengagementdate.Text != "")
                _Mry_personuserDetails.engagementdate = Convert.ToDateTime(txtengagementdate.Text);
            if (txtmarrydate.Text != "")
                _Mry_personuserDetails.marrydate = Convert.ToDateTime(txtmarrydate.Text);

            if (_Mry_personuserDetails.face == "")
            {
                // The face name is made once and kept, so each new upload replaces the same file.
                _Mry_personuserDetails.face = Utils.GetTempFilename() + ".jpg";
            }

            if (FileUpload1.PostedFile.ContentLength > 0)
            {
                if (!Utils.IsImageUrl(FileUpload1.PostedFile.FileName))
                {
                    Utils.ShowUCenterMessage("错误的文件类型");
                    // Returning here skips Update, so date changes in the same submit are lost
                    // too.
                    return;
                }

                string imagePath = Server.MapPath("~/uploadfiles/") + _Mry_personuserDetails.face;
                // The upload is saved beside its target under a "_src" name, resized into the face
                // file, and the temporary copy is then removed.
                string srcFile = imagePath + "_src" + System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }

                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(srcFile)))
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(srcFile));
                FileUpload1.SaveAs(srcFile);

                Utils.ZoomImage(srcFile, imagePath, 150, 150);

                if (System.IO.File.Exists(srcFile))
                {
                    System.IO.File.Delete(srcFile);
                }
            }

            // Update runs after the image step, so a rejected file type leaves the record
            // unchanged.
            DAL.Update(_Mry_personuserDetails);

            Utils.ShowUCenterMessage("修改个人用户成功");
        }
    }
}
