/*
 * Loads one topic by its id query value, closes it once it is more than fourteen days old, counts
 * the view, and exposes the topic, its content file text and an ownership flag to the page. Both
 * data sources get the topic's subcateid as a select parameter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Marry.DAL;
using Marry.DAL.Details;

public partial class ask_Detail : System.Web.UI.Page
{
    protected string content="";
    protected Mry_asktopicsDetails td;
    protected bool IsMyQuestion;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            using (Mry_asktopics a = new Mry_asktopics())
            {
                string topcid = Request.QueryString["id"];

                // Without an id, topic 3 is shown.
                if (topcid == null) topcid = "3";

                td = a.GetDetails(Convert.ToInt32(topcid));

                if (td == null)
                {
                    Utils.ShowMessage("抱歉，无法找到您要的问答内容。","/ask/");
                    Response.End();
                    return;
                }
                // Example: a question asked 15 days ago is past questiondate plus 14 and gets
                // isdone=1; td.isdone is set too so this render matches the database.
                if (td.questiondate.AddDays(14) <DateTime.Now)
                {
                    a.BuildCommand("update Mry_asktopics set isdone=1 where topcid = " + Convert.ToInt32(topcid)).ExecuteNonQuery();
                    td.isdone = true;
                }

                // False for visitors who are not logged in; otherwise compares the topic's uid
                // with the logged-in bbsUid.
                IsMyQuestion = Utils.IsLogined && (td.uid == Utils.GetLoginedUserDescr().bbsUid);

                content = Utils.GetFileData(td.contentfile);


                // Every first load, including by the owner, raises hots by one.
                a.BuildCommand("update Mry_asktopics set hots = hots + 1 where topcid = " + Convert.ToInt32(topcid)).ExecuteNonQuery();

                SqlDataSource8.SelectParameters.Add("subcateid", td.subcateid.ToString());
                SqlDataSource1.SelectParameters.Add("subcateid", td.subcateid.ToString());


            }
        }
    }
}
