/*
 * Records a visit to a personal album owner's page and lists that owner's recent visitors. On the
 * first load with a positive uid, it fetches the owner's record. When the request comes from an IP
 * other than the last stored one, it appends the current visitor to the semicolon-separated
 * history, bumps the visit count and saves both. The history is then split into per-visitor
 * dictionaries and bound to rptMain.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;
using System.Collections.Generic;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.EntityBase;


public partial class personalbum_LeftInfos : System.Web.UI.UserControl
{
    protected Mry_personuserDetails detail = new Mry_personuserDetails();
    /// <summary>
    /// When this is zero or negative, nothing is loaded or bound.
    /// </summary>
    public int uid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && uid > 0)
        {
            using (Mry_personuser dal = new Mry_personuser())
            {
                detail = dal.GetDetails(uid);
                // Repeat requests from the same IP neither add an entry nor increment visits.
                if (detail.lastvisitIP != Request.ServerVariables["REMOTE_ADDR"])
                {
                    string[] visitArr = detail.lastvisits.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    // With six or more entries the oldest is dropped before the new one is added,
                    // so six stored entries become five plus the new visitor and the history stays
                    // at six.
                    if (visitArr.Length > 5)
                    {
                        detail.lastvisits = "";
                        for (int i = 1; i < visitArr.Length; i++)
                        {
                            detail.lastvisits += visitArr[i] + ";";
                        }
                    }

                    LoginedUserDescription user = Utils.GetLoginedUserDescr();

                    //更新访问统计
                    detail.lastvisits += string.Format("{0}|{1}|{2}", user == null ? "0" : user.userid.ToString(), user == null ? "访客" : Utils.GetShortText(user.uname, 10), DateTime.Now.ToString("yy-MM-dd HH:mm")) + ";";
                    detail.lastvisits = Utils.GetShortTextNotEx(detail.lastvisits, 255);

                    dal.BuildCommand("UPDATE Mry_personuser SET lastvisitIP = @lastvisitIP , visits = visits + 1,lastvisits = @lastvisits WHERE puid = @puid"
                    , new SqlParameter("lastvisitIP", Request.ServerVariables["REMOTE_ADDR"])
                    , new SqlParameter("lastvisits", detail.lastvisits)
                    , new SqlParameter("puid", detail.puid)
                    ).ExecuteNonQuery();
                }

                List<Dictionary<string, string>> visitors = new List<Dictionary<string, string>>();
                string[] recentVisits = detail.lastvisits.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string visit in recentVisits)
                {
                    string[] fields = visit.Split('|');

                    Dictionary<String, string> visitor = new Dictionary<String, string>();
                    // The picture field is always empty.
                    visitor.Add("pic", "");
                    visitor.Add("uid", fields[0]);
                    visitor.Add("name", fields[1]);
                    visitor.Add("date", fields[2]);
                    visitors.Add(visitor);
                }

                rptMain.DataSource = visitors;
                rptMain.DataBind();
            }
        }
    }
}
