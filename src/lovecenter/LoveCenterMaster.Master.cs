/*
 * Master page that makes sure a user is logged in before any page using it renders. Page_Init may
 * first sign in a configured test account, then loads the logged-in user, redirects anonymous
 * visitors to login, and sets IsBusiness and the lower-case PageFilename.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using Discuz.Toolkit;

public class lovecenter_LoveCenterMaster : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder head;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;
    protected DefaultProfile Profile { get { return (DefaultProfile)this.Context.Profile; } }
    protected HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }
    protected string PageFilename;
    protected bool IsBusiness;
    protected LoginedUserDescription LoginedUserDescr;
    protected void Page_Init(Object sender, EventArgs e)
    {
        // A missing setting converts to false, so the test login runs only when tst_istest is true
        // and nobody is logged in yet.
        if (Convert.ToBoolean(ConfigurationManager.AppSettings["tst_istest"]) && Utils.GetLoginedUserDescr() == null)
        {
            DiscuzSession ds = Utils.GetDiscuzSession();
            // Both branches log in the same account; only the user type passed to Utils.Login
            // differs, 0 for "0" and 1 for any other value.
            if (ConfigurationManager.AppSettings["tst_utype"] == "0")
            {
                ds.Login(Convert.ToInt32(ConfigurationManager.AppSettings["tst_bbsuid"]), ConfigurationManager.AppSettings["tst_password"], false, 1000, "");
                Utils.Login(Convert.ToInt32(ConfigurationManager.AppSettings["tst_bbsuid"]), 0, Convert.ToInt32(ConfigurationManager.AppSettings["tst_uid"]), "testuser", 1000);
            }
            else
            {
                ds.Login(Convert.ToInt32(ConfigurationManager.AppSettings["tst_bbsuid"]), ConfigurationManager.AppSettings["tst_password"], false, 1000, "");
                Utils.Login(Convert.ToInt32(ConfigurationManager.AppSettings["tst_bbsuid"]), 1, Convert.ToInt32(ConfigurationManager.AppSettings["tst_uid"]), "testuser", 1000);
            }
        }
        LoginedUserDescr = Utils.GetLoginedUserDescr();
        if (LoginedUserDescr == null)
        {
            // Redirect ends the response, so UserType below is never read from a null description;
            // requests for personplans.aspx add next=plans to the login link.
            if (Request.Url.AbsoluteUri.ToLower().IndexOf("personplans.aspx") > -1)
                Response.Redirect("~/login.aspx?next=plans");
            else
                Response.Redirect("~/login.aspx");
        }
        //业主为0，企业为1
        IsBusiness = LoginedUserDescr.UserType == LoginedUserDescription.EnumUserType.Business;

        // Example: .../Plans.aspx?id=3 gives plans.aspx?id=3, then plans.aspx once the query is
        // cut.
        PageFilename = Request.Url.AbsoluteUri.Substring(Request.Url.AbsoluteUri.LastIndexOf("/") + 1).ToLower();
        if (PageFilename.IndexOf("?") > 0)
            PageFilename = PageFilename.Substring(0, PageFilename.IndexOf("?"));
    }
}
