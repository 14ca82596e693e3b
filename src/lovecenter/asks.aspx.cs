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

public partial class lovecenter_Asks : System.Web.UI.Page
{
    protected const string PageTitle = "问答";
    protected int recordCount;
    protected int pageCount;
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Title = "问答列表 | " + ConfigurationManager.AppSettings["app_name"];
        if (!IsPostBack)
        {
            using (Marry.DAL.Mry_asktopics mry_asktopics = new Marry.DAL.Mry_asktopics())
            {
                QueryParamsCollection qparams = new QueryParamsCollection();
                if (Request.QueryString["keywords"] != null)
                {
                    this.txtKeywords.Text = Request.QueryString["keywords"];
                    qparams.Add("subject", "%" + Request.QueryString["keywords"] + "%", QueryMethodOperator.Like, QueryDataType.String);
                }
                if (Request.QueryString["act"] != "mypost")
                {
                    qparams.Add("uid", Utils.GetLoginedUserDescr().bbsUid, QueryMethodOperator.Equation, QueryDataType.Number);
                }
                else {
                    qparams.Add("topcid", "(SELECT topcid FROM mry_askposts where uid = " + Utils.GetLoginedUserDescr().bbsUid.ToString() + ")", QueryMethodOperator.In, QueryDataType.Number);
                }
                qparams.Add("ishide", 0, QueryMethodOperator.Equation, QueryDataType.Number);
                this.rptMain.DataSource = mry_asktopics.Page("Mry_asktopics", "topcid", "topcid,subcateid,subject,isbest,asks,hots,isdone,lastaskdate", "topcid desc", qparams.ToString(), this.ParamPageNavigator1.CurrentPageIndex, 10, ref recordCount, ref pageCount);
                this.rptMain.DataBind();
            }
            this.ParamPageNavigator1.Bind(pageCount);
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Response.Redirect("asks.aspx?keywords=" + Server.UrlEncode(this.txtKeywords.Text));
    }
}
