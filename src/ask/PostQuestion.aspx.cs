/*
 * Takes a new question and saves it as an Mry_asktopics row, with the full text written to a data
 * file and an eighty-character plain-text summary. The submitter's uid comes from the tst_bbsuid
 * setting when tst_istest is true, otherwise from the logged-in user. For logged-in users the
 * bounty chosen in ddlStore is charged against askstores, offset by a ten-point reward, before the
 * topic is added and its link is passed to ShowMessage.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class ask_PostQuestion : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!Utils.IsLogined) Utils.ShowMessage("抱歉，您必须登录后再继续", "/Login.aspx?returnurl=/ask/PostQuestion.aspx");
            // A keyword passed from the search list's redirect prefills the subject.
            if (Request.QueryString["keyword"] != null) txtSubject.Text = Request.QueryString["keyword"];
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        
        if (editContent.Value == "") Utils.ShowMessage("内容不允许为空");
        if (txtValidateCode.Text != Utils.ValidateCodeValue) Utils.ShowMessage("验证码错误");

        using (Mry_asktopics a = new Mry_asktopics())
        {
            int uid = 0;


            if (Convert.ToBoolean(ConfigurationManager.AppSettings["tst_istest"]))
            {
                uid = Convert.ToInt32(ConfigurationManager.AppSettings["tst_bbsuid"]);
            }
            else
            {
                uid = Utils.GetLoginedUserDescr().bbsUid;
            }

            // cIds holds comma-separated ids; empty entries are dropped, and the first two are
            // passed to Fill as the two category ids, so fewer than two throw.
            string[] cateIds = cIds.Value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            Mry_asktopicsDetails ad = new Mry_asktopicsDetails();
            // The literal fallback name is used when the nick box is checked or no user is logged
            // in.
            ad.Fill(uid, (Utils.IsLogined && !chkNick.Checked) ? Utils.GetLoginedUserDescr().uname : "匿名",
                Convert.ToInt32(cateIds[0]), Convert.ToInt32(cateIds[1]),
                txtSubject.Text, Utils.GetShortText(Utils.FilterHtml(editContent.Value), 80),
                "", txtKeywords.Text,
                Utils.WriteDataFile(Utils.GetGUID() + ".txt", "ask", editContent.Value, true), Convert.ToInt32(ddlStore.SelectedValue), 0, 0,
                DateTime.Now, "", Utils.MinDate, false, false,
                chkNick.Checked, false, false, false,
                DateTime.Now
                );
            if (Utils.IsLogined)
            {
                Utils.InitUserInfoExt(a); //防止用户没有积分资料表
                // Example: a bounty of 30 gives storeChange -20, so a user holding 15 points has
                // 15 + (-20) < 0 and gets the shortage message; a bounty of 0 gives +10.
                int storeChange = 10 - Convert.ToInt32(ddlStore.SelectedValue);
                int userStores = Convert.ToInt32(a.BuildCommand("SELECT askstores FROM mry_userinfoext WHERE uid = " + Utils.GetLoginedUserDescr().bbsUid).ExecuteScalar());
                if (userStores + storeChange < 0)
                {
                    Utils.ShowMessage(string.Format("抱歉，您的悬赏分数仅{0}，不足以支付。", userStores));
                }

                // The asktopics count rises by one along with the points change.
                a.BuildCommand("UPDATE mry_userinfoext SET askstores = askstores + " + storeChange + ",asktopics = asktopics + 1 WHERE uid = " + uid).ExecuteNonQuery();

            }
            // The new topic id from Add builds the link together with the sub-category id.
            long topcid = a.Add(ad);
            Utils.ShowMessage("恭喜您，问题提交成功。", Utils.GetAskItemLinkUrl(ad.subcateid, topcid));
        }
    }
}
