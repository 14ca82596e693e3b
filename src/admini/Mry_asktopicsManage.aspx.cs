/*
 * Adds or edits one question-topic record through a form of text boxes and checkboxes. An id in
 * the query string selects edit mode. On the first GET, that record is loaded through
 * Mry_asktopics.GetDetails and each field is copied into its control; without an id the form
 * starts empty and the page acts as "new". On submit, btnOK_Click fetches the stored record again
 * when there is an id, overwrites it with the parsed control values through Fill, and calls Update
 * or Add. It then shows a message that names the list page.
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
using Marry.DAL.EntityBase;
using Marry.DAL.Entity;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public class Mry_asktopicsManage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string PageTitle = "问答主题";
    protected Label lblTitle;
    protected TextBox txtuid;
    protected TextBox txtposter;
    protected TextBox txtcateid;
    protected TextBox txtsubcateid;
    protected TextBox txtsubject;
    protected TextBox txttopicdescr;
    protected TextBox txtaskdescr;
    protected TextBox txtkeywords;
    protected TextBox txtcontentfile;
    protected TextBox txtstore;
    protected TextBox txtasks;
    protected TextBox txthots;
    protected TextBox txtquestiondate;
    protected TextBox txtappendcontentfile;
    protected TextBox txtdonedate;
    protected CheckBox chkisbest;
    protected CheckBox chkisquick;
    protected CheckBox chkisanonymity;
    protected CheckBox chkishide;
    protected CheckBox chkisdone;
    protected CheckBox chkissysget;
    protected TextBox txtlastaskdate;
    protected LinkButton btnOK;
    /// <summary>
    /// The page builds a new details object for each request. On add, this is the object Fill
    /// writes into; on edit, it is replaced by the stored record.
    /// </summary>
    protected Marry.DAL.Details.Mry_asktopicsDetails _Mry_asktopicsDetails = new Marry.DAL.Details.Mry_asktopicsDetails();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Whether id is present decides between add and edit, both here and in btnOK_Click.
        if (Request.QueryString["id"] == null)
        {
            this.Title = "新增问答主题 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            this.Title = "修改问答主题 | " + ConfigurationManager.AppSettings["app_name"];
        }
        // Controls are filled only on the first GET, so values the user typed are not overwritten
        // when the form posts back to btnOK_Click.
        if (!IsPostBack && Request.QueryString["id"] != null)
        {
            using (Marry.DAL.Mry_asktopics _Mry_asktopics = new Marry.DAL.Mry_asktopics())
            {
                // A non-numeric id makes Convert.ToInt32 throw FormatException before the record
                // is read.
                _Mry_asktopicsDetails = _Mry_asktopics.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                txtuid.Text = Convert.ToString(_Mry_asktopicsDetails.uid);
                txtposter.Text = Convert.ToString(_Mry_asktopicsDetails.poster);
                txtcateid.Text = Convert.ToString(_Mry_asktopicsDetails.cateid);
                txtsubcateid.Text = Convert.ToString(_Mry_asktopicsDetails.subcateid);
                txtsubject.Text = Convert.ToString(_Mry_asktopicsDetails.subject);
                txttopicdescr.Text = Convert.ToString(_Mry_asktopicsDetails.topicdescr);
                txtaskdescr.Text = Convert.ToString(_Mry_asktopicsDetails.askdescr);
                txtkeywords.Text = Convert.ToString(_Mry_asktopicsDetails.keywords);
                txtcontentfile.Text = Convert.ToString(_Mry_asktopicsDetails.contentfile);
                txtstore.Text = Convert.ToString(_Mry_asktopicsDetails.store);
                txtasks.Text = Convert.ToString(_Mry_asktopicsDetails.asks);
                txthots.Text = Convert.ToString(_Mry_asktopicsDetails.hots);
                txtquestiondate.Text = Convert.ToString(_Mry_asktopicsDetails.questiondate);
                txtappendcontentfile.Text = Convert.ToString(_Mry_asktopicsDetails.appendcontentfile);
                txtdonedate.Text = Convert.ToString(_Mry_asktopicsDetails.donedate);
                // Flag fields are shown as checkboxes through Convert.ToBoolean and written back
                // from Checked when the form is saved.
                chkisbest.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.isbest);
                chkisquick.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.isquick);
                chkisanonymity.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.isanonymity);
                chkishide.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.ishide);
                chkisdone.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.isdone);
                chkissysget.Checked = Convert.ToBoolean(_Mry_asktopicsDetails.issysget);
                txtlastaskdate.Text = Convert.ToString(_Mry_asktopicsDetails.lastaskdate);
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_asktopics _Mry_asktopics = new Marry.DAL.Mry_asktopics())
        {
            // The record is fetched again because the object loaded in Page_Load belonged to an
            // earlier request. Starting from the stored record keeps any properties that Fill does
            // not set.
            if (Request.QueryString["id"] != null)
            {
                _Mry_asktopicsDetails = _Mry_asktopics.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            // The argument order must match Fill's parameter order. Each numeric and date box must
            // hold parseable text: Convert.ToInt32 and Convert.ToDateTime throw FormatException on
            // empty or malformed input, and then nothing is saved. Dates are parsed with the
            // server's current culture.
            _Mry_asktopicsDetails.Fill(Convert.ToInt32(txtuid.Text),txtposter.Text,Convert.ToInt32(txtcateid.Text),Convert.ToInt32(txtsubcateid.Text),txtsubject.Text,txttopicdescr.Text,txtaskdescr.Text,txtkeywords.Text,txtcontentfile.Text,Convert.ToInt32(txtstore.Text),Convert.ToInt32(txtasks.Text),Convert.ToInt32(txthots.Text),Convert.ToDateTime(txtquestiondate.Text),txtappendcontentfile.Text,Convert.ToDateTime(txtdonedate.Text),chkisbest.Checked,chkisquick.Checked,chkisanonymity.Checked,chkishide.Checked,chkisdone.Checked,chkissysget.Checked,Convert.ToDateTime(txtlastaskdate.Text));
            if (Request.QueryString["id"] != null)
            {
                // Edit mode updates the re-fetched record; the second ShowMessage argument names
                // the list page.
                _Mry_asktopics.Update(_Mry_asktopicsDetails);
                AdminUtils.ShowMessage("修改问答主题成功", "Mry_asktopicslist.aspx");
            }
            else
            {
                // Without an id, the fresh object created with the page is inserted.
                _Mry_asktopics.Add(_Mry_asktopicsDetails);
                AdminUtils.ShowMessage("添加问答主题成功", "Mry_asktopicslist.aspx");
            }
        }
    }
    
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
