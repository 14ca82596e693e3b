/*
 * Creates or edits one Mry_businessuser record, and the id query parameter chooses the mode. On
 * first load with an id, the stored record is read and its fields are copied into text boxes. On
 * OK, the text boxes are parsed and passed to Fill, together with counter and visit fields that
 * have no control on the form, and the record is saved with Update or Add. No message or redirect
 * follows the save, so the same page is rendered again after the postback.
 */
using System;
using System.Configuration;
using Marry.DAL.Details;
using Marry.DAL;
using Marry.DAL.EntityBase;

public partial class Mry_businessuserManage : System.Web.UI.Page
{
    //宏定义－页面标签，在页面中引用<%=PageTitle%>
    protected const string PageTitle = "商家用户";

    #region 页面私有变量

    //页面逻辑变量
    protected Mry_businessuserDetails _Mry_businessuserDetails = new Mry_businessuserDetails();
    #endregion

    #region 页面事件

    /// <summary>
    /// 页面加载
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    {

        //页眉显示
        if (Request.QueryString["id"] == null)
        {
            // The title only reflects whether an id is present, and it is set on every request,
            // postbacks included.
            Title = "新增商家用户 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改商家用户 | " + ConfigurationManager.AppSettings["app_name"];
        }
        // Loading happens only on the first GET, so the values the user typed survive the postback
        // to btnOK_Click.
        if (!IsPostBack)
        {
            //页面初始化
            if (Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_businessuser logic = new Marry.DAL.Mry_businessuser())
                {
                    // A non-numeric id makes Convert.ToInt32 throw before anything is loaded.
                    _Mry_businessuserDetails = logic.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    this.txtparentcid.Text = Convert.ToString(_Mry_businessuserDetails.parentcid);
                    this.txtcid.Text = Convert.ToString(_Mry_businessuserDetails.cid);
                    this.txtbbsuid.Text = Convert.ToString(_Mry_businessuserDetails.bbsuid);
                    this.txtcompanyname.Text = Convert.ToString(_Mry_businessuserDetails.companyname);
                    this.txtlogo.Text = Convert.ToString(_Mry_businessuserDetails.logo);
                    this.txtviplevel.Text = Convert.ToString(_Mry_businessuserDetails.viplevel);
                    this.txtofficetimes.Text = Convert.ToString(_Mry_businessuserDetails.officetimes);
                    this.txttel.Text = Convert.ToString(_Mry_businessuserDetails.tel);
                    this.txtmobile.Text = Convert.ToString(_Mry_businessuserDetails.mobile);
                    this.txtsiteurl.Text = Convert.ToString(_Mry_businessuserDetails.siteurl);
                    this.txtaddress.Text = Convert.ToString(_Mry_businessuserDetails.address);
                    this.txtprivince.Text = Convert.ToString(_Mry_businessuserDetails.privince);
                    this.txtcity.Text = Convert.ToString(_Mry_businessuserDetails.city);
                    this.txtqq.Text = Convert.ToString(_Mry_businessuserDetails.qq);
                    this.txtmsn.Text = Convert.ToString(_Mry_businessuserDetails.msn);
                    this.txtcontact.Text = Convert.ToString(_Mry_businessuserDetails.contact);
                    this.txtdescrfile.Text = Convert.ToString(_Mry_businessuserDetails.descrfile);
                    this.txtpricesfile.Text = Convert.ToString(_Mry_businessuserDetails.pricesfile);
                    this.txtsolutionsfile.Text = Convert.ToString(_Mry_businessuserDetails.solutionsfile);
                    this.txtjoindate.Text = Convert.ToString(_Mry_businessuserDetails.joindate);
                    // The txtaccesscount box is bound to gradevotes here, and btnOK_Click passes
                    // its parsed value to Fill right after the join date.
                    this.txtaccesscount.Text = Convert.ToString(_Mry_businessuserDetails.gradevotes);
                    this.txtgrade.Text = Convert.ToString(_Mry_businessuserDetails.grade);
                    this.txtFax.Text = Convert.ToString(_Mry_businessuserDetails.fax);
                    this.txtEmail.Text = Convert.ToString(_Mry_businessuserDetails.email);
                }
            }
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // The using block disposes the data object when the save finishes or throws.
        using (Marry.DAL.Mry_businessuser LogicMry_businessuser = new Marry.DAL.Mry_businessuser())
        {
            if (Request.QueryString["id"] != null)
            {
                // Re-reading the stored record matters here. totalgrade, visits, lastvisitIP,
                // lastvisits, albumcount, photocount and couponcount are passed to Fill from this
                // object, so in edit mode they keep their stored values rather than coming from
                // the form.
                _Mry_businessuserDetails = LogicMry_businessuser.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            // parentcid, cid, bbsuid, viplevel and the access count box must hold integers, and
            // joindate must hold a date. An empty or invalid entry makes Convert throw before Fill
            // runs, so nothing is saved. The grade box is passed as text, while the seven trailing
            // arguments come from the details object itself. In add mode these are whatever the
            // freshly constructed object holds.
            _Mry_businessuserDetails.Fill(
                Convert.ToInt32(this.txtparentcid.Text),
                Convert.ToInt32(this.txtcid.Text),
                Convert.ToInt32(this.txtbbsuid.Text),
                this.txtcompanyname.Text,
                this.txtlogo.Text,
                Convert.ToInt32(this.txtviplevel.Text),
                this.txtofficetimes.Text,
                this.txttel.Text,
                this.txtFax.Text,
                this.txtEmail.Text,
                this.txtmobile.Text,
                this.txtsiteurl.Text,
                this.txtaddress.Text,
                this.txtprivince.Text,
                this.txtcity.Text,
                this.txtqq.Text,
                this.txtmsn.Text,
                this.txtcontact.Text,
                this.txtdescrfile.Text,
                this.txtpricesfile.Text,
                this.txtsolutionsfile.Text,
                Convert.ToDateTime(this.txtjoindate.Text),
                Convert.ToInt32(this.txtaccesscount.Text),
                _Mry_businessuserDetails.totalgrade,
                this.txtgrade.Text,
                _Mry_businessuserDetails.visits,
                _Mry_businessuserDetails.lastvisitIP,
                _Mry_businessuserDetails.lastvisits,
                _Mry_businessuserDetails.albumcount,
                _Mry_businessuserDetails.photocount,
                _Mry_businessuserDetails.couponcount
                );

            if (Request.QueryString["id"] != null)
            {
                LogicMry_businessuser.Update(_Mry_businessuserDetails);
            }
            else
            {
                LogicMry_businessuser.Add(_Mry_businessuserDetails);
            }
        }
    }
    #endregion
}
