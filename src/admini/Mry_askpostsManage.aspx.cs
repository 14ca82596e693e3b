/*
 * Creates or edits one Mry_askposts record, and the presence of the id query parameter chooses
 * between the two modes at every step. On first load with an id, the stored record is read and
 * copied into the form controls. On OK, the form is parsed into a details object with Fill and
 * saved by Update or Add, and a message page then sends the user back to the list.
 */
using System;
using System.Configuration;
using Marry.DAL.Details;
using Marry.DAL;
using Marry.DAL.EntityBase;

public partial class Mry_askpostsManage : System.Web.UI.Page
{
    //宏定义－页面标签，在页面中引用<%=PageTitle%>
    protected const string PageTitle = "问答回复";

    #region 页面私有变量

    //页面逻辑变量
    protected Mry_askpostsDetails _Mry_askpostsDetails = new Mry_askpostsDetails();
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
            Title = "新增问答回复 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            Title = "修改问答回复 | " + ConfigurationManager.AppSettings["app_name"];
        }
        // Controls are filled only on the first GET. On postback they keep the values the user
        // typed, which btnOK_Click then reads.
        if (!IsPostBack)
        {
            //页面初始化
            if (Request.QueryString["id"] != null)
            {
                using (Marry.DAL.Mry_askposts logic = new Marry.DAL.Mry_askposts())
                {
                    _Mry_askpostsDetails = logic.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    this.txttopcid.Text = Convert.ToString(_Mry_askpostsDetails.topcid);
                    this.txtuid.Text = Convert.ToString(_Mry_askpostsDetails.uid);
                    this.txtasker.Text = Convert.ToString(_Mry_askpostsDetails.asker);
                    this.txtcontent.Text = Convert.ToString(_Mry_askpostsDetails.content);
                    this.txtappendcontent.Text = Convert.ToString(_Mry_askpostsDetails.appendcontent);
                    this.txtaskdate.Text = Convert.ToString(_Mry_askpostsDetails.askdate);
                    this.chkisaccept.Checked = Convert.ToBoolean(_Mry_askpostsDetails.isaccept);
                    this.chkisanonymity.Checked = Convert.ToBoolean(_Mry_askpostsDetails.isanonymity);
                    this.chkissysget.Checked = Convert.ToBoolean(_Mry_askpostsDetails.issysget);
                    this.txtrecommands.Text = Convert.ToString(_Mry_askpostsDetails.recommands);
                }
            }
        }
    }

    /// <summary>
    /// An empty or non-numeric number field, or a date that cannot be parsed, makes Convert throw
    /// while Fill's arguments are built, so nothing is added or updated.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Marry.DAL.Mry_askposts LogicMry_askposts = new Marry.DAL.Mry_askposts())
        {
            if (Request.QueryString["id"] != null)
            {
                // The page object is new on each request, so in edit mode the record is fetched
                // again before Fill overwrites its fields. In add mode the fresh details object
                // from the field initializer is used.
                _Mry_askpostsDetails = LogicMry_askposts.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
            }
            _Mry_askpostsDetails.Fill(Convert.ToInt32(this.txttopcid.Text), Convert.ToInt32(this.txtuid.Text), this.txtasker.Text, this.txtcontent.Text, this.txtappendcontent.Text, Convert.ToDateTime(this.txtaskdate.Text), this.chkisaccept.Checked, this.chkisanonymity.Checked, this.chkissysget.Checked, Convert.ToInt32(this.txtrecommands.Text));
            if (Request.QueryString["id"] != null)
            {
                LogicMry_askposts.Update(_Mry_askpostsDetails);
                AdminUtils.ShowMessage("修改问答回复成功", "Mry_askpostslist.aspx");
            }
            else
            {
                LogicMry_askposts.Add(_Mry_askpostsDetails);
                AdminUtils.ShowMessage("添加问答回复成功", "Mry_askpostslist.aspx");
            }
        }
    }
    #endregion
}
