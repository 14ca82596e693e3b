/*
 * Builds a business's home page. It loads the business details, fills the activity list and
 * slideshow string from up to seven activities, lists up to 999 albums and shows a paged list of
 * left questions. For a logged-in user it also prefills the question form from forum profile data.
 * All data loading runs on every request, postbacks included; only the prefill is limited to first
 * load. The submit handler checks the verification code, saves the question, sends a notification
 * mail and redirects with a success message.
 */
using System;
using System.Data;
using System.Configuration;

using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

public partial class ShopDetail : System.Web.UI.Page
{
    protected const int PAGESIZE = 10;
    protected int buid = 1;
    protected string Message = "";
    protected Mry_businessuserDetails details;

    /// <summary>
    /// Replaced on every request, because Page_Load rebuilds it before rendering.
    /// </summary>
    protected string ImageLinks = "aaa.jpg|bbb.jpg|ccc.swf&bcastr_link=http://www.baidu.com|http://www.nba.com|http://www.brimemex.com&bcastr_title=百度|NBA|Brimemex.com";
  
    protected int RecordCount;
    protected int PageCount;
    protected int PageIndex;
    protected void Page_Load(object sender, EventArgs e)
    {
        using (Mry_businessuser commonDal = new Mry_businessuser())
        {
            if (Request.QueryString["buid"] != null)
            {
                buid = Convert.ToInt32(Request.QueryString["buid"]);
            }
            details = commonDal.GetDetails(buid);

            // Used only to receive the discarded ref counts of the activity and album queries.
            int recordCount = 0;
            QueryParamsCollection QPC = new QueryParamsCollection();
            Mry_businessactivity businessdal = new Mry_businessactivity(commonDal.Conn);
            QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);

            // Picture paths are joined by "|", followed by "&bcastr_link=" and the detail-page
            // paths in row order. One row with picurl x.jpg, activityid 9 and buid 2 gives
            // "/uploadfiles/x.jpg&bcastr_link=/vip/2/act_9.html".
            ImageLinks = "";
             System.Data.DataTable dtActivities = businessdal.GetDataSource(1, 7, "activityname,startdate,enddate,activityid,picurl", ref recordCount, ref recordCount, QPC);
            for (int i = 0; i < dtActivities.Rows.Count; i++)
            {
                ImageLinks += "/uploadfiles/" + dtActivities.Rows[i]["picurl"];
                if (i < dtActivities.Rows.Count - 1)
                {
                    ImageLinks += "|";
                }
            }
            ImageLinks += "&bcastr_link=";
            for (int i = 0; i < dtActivities.Rows.Count; i++)
            {
                ImageLinks += string.Format("/vip/{1}/act_{0}.html", dtActivities.Rows[i]["activityid"], buid);
                if (i < dtActivities.Rows.Count - 1)
                {
                    ImageLinks += "|";
                }
            }

            // The same table feeds the list, so the list and the slideshow show the same rows.
            rptActivitys.DataSource = dtActivities;
            rptActivitys.DataBind();

            // Cleared before each reuse so that filters from the previous query do not carry over.
            QPC.Clear();
            Mry_businessalbum albumdal = new Mry_businessalbum(commonDal.Conn);
            QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);
            // One page of 999 rows shows every album of the business on page 1.
            rptAlbums.DataSource = albumdal.GetDataSource(1, 999, ref recordCount, ref recordCount, QPC);
            rptAlbums.DataBind();

            QPC.Clear();
            // PageIndex stays 0 when the query string has no page value.
            if (Request.QueryString["page"] != null)
            {
                PageIndex = Convert.ToInt32(Request.QueryString["page"]);
            }

            Mry_businessquestions questionsdal = new Mry_businessquestions(commonDal.Conn);
            QPC.Add("buid", buid, QueryMethodOperator.Equation, QueryDataType.Number);

            rptLevewords.DataSource = questionsdal.GetDataSource(PageIndex, PAGESIZE, ref RecordCount, ref PageCount, QPC);
            rptLevewords.DataBind();

           

            // The navigator is sized by the page count of the question query.
            ParamPageNavigator1.Bind(PageCount);
        }
        //检测用户是否已经登录
        using (DbObject dal = new DbObject(ConfigurationManager.ConnectionStrings["forum"].ConnectionString))
        {
            // The prefill runs only on first load, so a postback keeps what the user typed.
            if (!IsPostBack && Utils.IsLogined)
            {

                // A left join on uid still returns the user when there is no userfields row. The
                // missing columns come back as DBNull, whose ToString gives an empty string.
                DataTable dt = dal.SelectTable("SELECT nickname,email,qq,msn,phone,mobile FROM dnt_users AS T1 left join dnt_userfields AS T2 on t1.uid = t2.uid WHERE t1.uid = " + Utils.GetLoginedUserDescr().bbsUid);
                if (dt.Rows.Count > 0)
                {
                    txtpostuname.Text = dt.Rows[0]["nickname"].ToString().Trim();
                    txtmsn.Text = dt.Rows[0]["msn"].ToString().Trim();
                    txtEmail.Text = dt.Rows[0]["email"].ToString().Trim();
                    txtqq.Text = dt.Rows[0]["qq"].ToString().Trim();
                    // Phone and mobile are concatenated with no separator.
                    txttel.Text = dt.Rows[0]["phone"].ToString().Trim() + dt.Rows[0]["mobile"].ToString().Trim();
                }
            }
        }
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // On a mismatch nothing is saved; Page_Load has already run, so the page still renders
        // with its data bound.
        if (Utils.ValidateCodeValue != txtCheckcode.Text)
        {
            Message = "验证码错误";
            return;
        }

        int buid = 1;
        if (Request.QueryString["buid"] != null)
        {
            buid = Convert.ToInt32(Request.QueryString["buid"]);
        }
        Mry_businessquestionsDetails _Mry_businessquestionsDetails = new Mry_businessquestionsDetails();
        using (Mry_businessquestions commonDal = new Mry_businessquestions())
        {

            // Logged-in users are stored with their login userid and uname, anonymous ones with 0
            // and the typed name. The two trailing fields start as an empty string and
            // Utils.MinDate.
            _Mry_businessquestionsDetails.Fill(
            buid,
            Utils.IsLogined ? Utils.GetLoginedUserDescr().userid : 0,
            Utils.IsLogined ? Utils.GetLoginedUserDescr().uname : txtpostuname.Text,
            txttel.Text,
            txtqq.Text,
            txtmsn.Text,
            txtEmail.Text,

            txtcontent.Text,
            Request.ServerVariables["REMOTE_ADDR"],
            DateTime.Now,
            "",
            Utils.MinDate,
            false);

            commonDal.Add(_Mry_businessquestionsDetails);
            // The mail goes out only after Add returns, so an insert that throws sends no mail.
            Utils.SendMailForLeaveword(_Mry_businessquestionsDetails);

            // Response.Redirect ends the request here, so the posted form is not rendered again.
            Response.Redirect(string.Format("default.aspx?buid={0}&msg={1}", buid, Server.UrlEncode("发表成功")));

        }
    }
}
