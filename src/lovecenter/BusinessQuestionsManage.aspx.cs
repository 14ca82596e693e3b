using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using Marry.DAL.Details;

public partial class lovecenter_BusinessQuestionsManage : System.Web.UI.Page
{
    protected const string PageTitle = "咨询";
    protected bool IsMyPost;
    protected Mry_businessquestionsDetails _Mry_businessquestionsDetails = new Mry_businessquestionsDetails();
    protected string Comname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] == null)
        {
            this.Title = "新增咨询 | " + ConfigurationManager.AppSettings["app_name"];
        }
        else
        {
            this.Title = "查看/答复咨询 | " + ConfigurationManager.AppSettings["app_name"];
        }
        if (Request.QueryString["act"] == "mypost" || Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Person)
        {
            this.IsMyPost = true;
        }

        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                using (Mry_businessquestions mry_businessquestions = new Mry_businessquestions())
                {
                    _Mry_businessquestionsDetails = mry_businessquestions.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                    if (_Mry_businessquestionsDetails == null)
                    {
                        Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                    }
                    this.txtask.Text = _Mry_businessquestionsDetails.ask;
                    this.Comname = Convert.ToString(mry_businessquestions.BuildCommand("SELECT companyname FROM mry_businessuser WHERE buid = @buid ", new System.Data.SqlClient.SqlParameter("buid", _Mry_businessquestionsDetails.buid)).ExecuteScalar());
                    mry_businessquestions.BuildCommand("UPDATE Mry_businessquestions SET readed = 1 WHERE questionid = @questionid", new System.Data.SqlClient.SqlParameter("questionid", Request.QueryString["id"])).ExecuteNonQuery();
                }
            }
        }

    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        using (Mry_businessquestions mry_businessquestions = new Mry_businessquestions())
        {
            if (Request.QueryString["id"] != null)
            {
                //只有咨询的商家本人可以答复
                _Mry_businessquestionsDetails = mry_businessquestions.GetDetails(Convert.ToInt32(Request.QueryString["id"]));
                if (IsMyPost || _Mry_businessquestionsDetails == null || _Mry_businessquestionsDetails.buid != Utils.GetLoginedUserDescr().uid)
                {
                    Utils.ShowUCenterMessage("抱歉，非法操作。", "");
                }
                mry_businessquestions.BuildCommand("UPDATE Mry_businessquestions SET readed = 1,ask = @ask,askdate = getdate() WHERE questionid = @questionid"
                    , new System.Data.SqlClient.SqlParameter("ask", this.txtask.Text)
                    , new System.Data.SqlClient.SqlParameter("questionid", Request.QueryString["id"])).ExecuteNonQuery();
                Utils.ShowUCenterMessage("咨询信息答复成功");
            }
        }

    }
}
