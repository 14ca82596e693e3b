/*
 * Restores the Discuz session details for each request from the auth token kept in ASP.NET session
 * state, and sends the user to the Discuz callback page when that fails.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Discuz.Toolkit;

public class lovecenter_SessionPage : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlForm form1;
    protected DefaultProfile Profile { get { return (DefaultProfile)this.Context.Profile; } }
    protected HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }

    private DiscuzSession ds;
    protected void Page_Load(object sender, EventArgs e)
    {
        ds = Utils.GetDiscuzSession();
        try
        {
            // A missing AuthToken makes ToString throw, so it also leads to the redirect.
            ds.session_info = ds.GetSessionFromToken(Session["AuthToken"].ToString());
        }
        catch
        {
            Response.Redirect("~/DiscuzCallback.aspx?next=tmp");
        }
    }
}
