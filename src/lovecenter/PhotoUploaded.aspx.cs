/*
 * Lets the logged-in user add descriptions to the photos they just uploaded, then sends them to
 * the album page. Page_Load binds the photos whose ids come in the ids query value. It reads the
 * person or the business photo table according to the user type. btnOK_Click walks the repeater
 * rows and updates each description, with the owner id in the filter so only the user's own photos
 * change. It then shows a message that links to the album from the albumid query value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Marry.DAL.Details;
using Marry.DAL.Collection;
using Marry.DAL.Base;
using Marry.DAL;

public partial class lovecenter_PhotoUploaded : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
            {
                using (Mry_personphoto DAL = new Mry_personphoto())
                {
                    Marry.DAL.QueryParamsCollection Qparams = new Marry.DAL.QueryParamsCollection();
                    // IsIn with the Number type matches every photo whose id is in the ids value.
                    Qparams.Add("photoid", Request.QueryString["ids"], Marry.DAL.QueryMethodOperator.IsIn, Marry.DAL.QueryDataType.Number);

                    // The rows are bound only on first load; on postback the repeater's controls
                    // give btnOK_Click the ids and typed text.
                    rptMain.DataSource = DAL.GetDataSource(Qparams);
                    rptMain.DataBind();
                }
            }
            else
            {
                using (Mry_businessphoto DAL = new Mry_businessphoto())
                {
                    Marry.DAL.QueryParamsCollection Qparams = new Marry.DAL.QueryParamsCollection();
                    Qparams.Add("photoid", Request.QueryString["ids"], Marry.DAL.QueryMethodOperator.IsIn, Marry.DAL.QueryDataType.Number);

                    rptMain.DataSource = DAL.GetDataSource(Qparams);
                    rptMain.DataBind();
                }
            }
        }
    }

    /// <summary>
    /// The same loop runs against the person or the business photo table, chosen again by user
    /// type.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
        {
            using (Mry_personphoto DAL = new Mry_personphoto())
            {
                HiddenField hidID;
                TextBox txtDescr;
                Marry.DAL.SetParamsCollection Sparams;
                Marry.DAL.QueryParamsCollection Qparams;
                foreach (RepeaterItem item in rptMain.Items)
                {
                    hidID = item.FindControl("hidID") as HiddenField;
                    txtDescr = item.FindControl("txtDescr") as TextBox;

                    Sparams = new Marry.DAL.SetParamsCollection();
                    Qparams = new Marry.DAL.QueryParamsCollection();

                    // Only the descr column is set; the hidden id is used just for the filter.
                    Sparams.Add(new Marry.DAL.SetParameter("descr", txtDescr.Text, SetDataType.String));

                    Qparams.Add("photoid", hidID.Value);
                    // With the puid condition, a photoid owned by someone else matches no row and
                    // nothing is updated.
                    Qparams.Add("puid", Utils.GetLoginedUserDescr().uid);   //只改自己的照片

                    // Rows left blank are skipped, so an existing description is not wiped by an
                    // empty box.
                    if (txtDescr.Text != "")
                        DAL.Update(Sparams, Qparams);
                }
            }
        }
        else
        {
            // The try/finally disposes the data object just as the using blocks above do.
            Mry_businessphoto DAL = new Mry_businessphoto();
            try
            {
                HiddenField hidID;
                TextBox txtDescr;
                Marry.DAL.SetParamsCollection Sparams;
                Marry.DAL.QueryParamsCollection Qparams;
                foreach (RepeaterItem item in rptMain.Items)
                {
                    hidID = item.FindControl("hidID") as HiddenField;
                    txtDescr = item.FindControl("txtDescr") as TextBox;

                    Sparams = new Marry.DAL.SetParamsCollection();
                    Qparams = new Marry.DAL.QueryParamsCollection();

                    Sparams.Add(new Marry.DAL.SetParameter("descr", txtDescr.Text, SetDataType.String));

                    Qparams.Add("photoid", hidID.Value);
                    // Business photos are tied to their owner by buid instead of puid.
                    Qparams.Add("buid", Utils.GetLoginedUserDescr().uid);   //只改自己的照片

                    if (txtDescr.Text != "")
                        DAL.Update(Sparams, Qparams);
                }

            }
            finally
            {
                if (DAL != null)
                    DAL.Dispose();
            }
        }
        // albumid is passed through from the query string so the message links back to the same
        // album.
        Utils.ShowUCenterMessage("成功上传照片", "Photos.aspx?albumid=" + Request.QueryString["albumid"]);
    }
}
