/*
 * On every request, the master page takes a business user id from the "buid" query string, adds
 * one to that user's visit count, stores the caller's IP, and then loads the user's details. It
 * finds the category row that matches the user's cid in Utils.arrBusinessCategorys. The row's
 * grade items are split into id/text pairs and bound to rptStors. When the stored grade is empty,
 * a default JSON grade list is built for those items. The page title then gets the company name
 * and the app_name setting added to it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using Marry.DAL;
using Marry.DAL.Base;
using Newtonsoft.Json;

public partial class shopdetail_MasterPage : System.Web.UI.MasterPage
{
    protected System.Web.UI.WebControls.ContentPlaceHolder head;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Repeater rptStors;
    protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected inc_PageFooter PageFooter1;
    protected System.Web.UI.HtmlControls.HtmlForm form2;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Stays 1 when the query string has no buid; a non-numeric buid throws FormatException.
    /// </summary>
    protected int buid=1;
    protected Marry.DAL.Details.Mry_businessuserDetails details;
    protected string def_grade_json = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        using (Mry_businessuser user = new Mry_businessuser())
        {
            if (Request.QueryString["buid"] != null)
                buid = Convert.ToInt32(Request.QueryString["buid"]);
            string remoteAddr = Request.ServerVariables["REMOTE_ADDR"];
            IPAddress remoteIp;
            // Only text that parses as an IPAddress is put into the SQL as its normalized string;
            // anything else becomes an empty string, giving lastvisitIP = ''.
            remoteAddr = IPAddress.TryParse(remoteAddr, out remoteIp) ? remoteIp.ToString() : "";
            user.BuildCommand(
                string.Format("UPDATE Mry_businessuser SET visits = visits + 1,lastvisitIP = '{1}' WHERE BUID = {0} ",
                buid, remoteAddr)).
                ExecuteNonQuery();
            details = user.GetDetails(buid);
            //检查分数
            JsonSerializer jsonserializer = new JsonSerializer();
            List<JsonGradeItem> defaultGrades = new List<JsonGradeItem>();
            List<Dictionary<string, string>> gradeItems = new List<Dictionary<string, string>>();
            // category[0] is compared as text with cid, and category[3] holds "id,text" items
            // separated by '|'; for example "1,Service|2,Price" yields two dictionaries. Each item
            // needs a comma, or idAndText[1] throws. The break stops at the first matching row.
            foreach (string[] category in Utils.arrBusinessCategorys)
            {
                if (category[0] == details.cid.ToString())
                {
                    var gradeItemTexts = category[3].Split('|');
                    foreach (string gradeItemText in gradeItemTexts)
                    {
                        var gradeItem = new Dictionary<string, string>();
                        string[] idAndText = gradeItemText.Split(',');
                        gradeItem.Add("id",idAndText[0]);
                        gradeItem.Add("text", idAndText[1]);
                        gradeItems.Add(gradeItem);
                        // While no grade is stored, each item starts at value 4 with count 1; with
                        // no matching category the list stays empty and serializes to [].
                        if (details.grade == "")
                        {
                            defaultGrades.Add(new JsonGradeItem()
                            {
                                Name = idAndText[0],
                                Value = 4,
                                Count = 1
                            });
                        }
                    }
                    break;
                }
            }
            // The default JSON only replaces grade on the in-memory details object; this method
            // issues no update for it.
            if (details.grade == "")
            {
                using (var sw = new System.IO.StringWriter())
                {
                    using (JsonWriter writer = new JsonTextWriter(sw))
                    {
                        jsonserializer.Serialize(writer, defaultGrades);
                        sw.Flush();
                        details.grade = sw.ToString();
                        writer.Close();
                        sw.Close();
                    }
                }
            }
            this.rptStors.DataSource = gradeItems;
            this.rptStors.DataBind();
            // A title set by the content page stays first, so "Coupons" becomes "Coupons_" +
            // company name + "_" + app_name; otherwise only the last two segments are used.
            if (this.Page.Title != "" && this.Page.Title != null)
            {
                this.Page.Title = Page.Title + "_" + details.companyname + "_" + ConfigurationManager.AppSettings["app_name"];
            }
            else
            {
                this.Page.Title = details.companyname + "_" + ConfigurationManager.AppSettings["app_name"];
            }
        }

    }
}
